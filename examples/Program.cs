/*
 * Runs a WPF application whose window, once loaded, asks through DRARIREN for a name, a masked
 * password, a yes/no answer and a confirmation. It then reports each result in its own message,
 * treating a null name or password as cancelled, and shuts the application down.
 */
using System;
using System.Windows;

namespace QuameTia.Example
{
    public static class Program
    {
        /// <summary>
        /// WPF requires its UI thread to be single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application application = new Application();
            Window window = new Window { Title = "QuameTia", Width = 640, Height = 480 };

            //----Event
            window.Loaded += (s, e) =>
            {
                string name = DRARIREN.Input("Your name");
                string password = DRARIREN.Input("Your password", isPassword: true);
                bool yes = DRARIREN.Question("Is this your first visit?");
                bool ok = DRARIREN.Show("Confirm to go on.", true, DRARIREN.Image.Setting);

                DRARIREN.Info(name == null ? "The name was cancelled (null)." : "Name: " + name);
                DRARIREN.Warning(password == null ? "The password was cancelled (null)." : "Password length: " + password.Length);
                DRARIREN.Error("First visit: " + (yes ? "Yes" : "No"));
                DRARIREN.Success("Show confirmed: " + ok);
                // Shutdown makes application.Run return, so Main ends after the last message call.
                application.Shutdown();
            };

            // Run shows the window and pumps messages, and only then does Loaded fire and start
            // the prompts.
            application.Run(window);
        }
    }
}
