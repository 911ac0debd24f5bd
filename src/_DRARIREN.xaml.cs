/*
 * Shows a modal message box that can also ask yes/no or prompt for text or a password, with an
 * icon chosen by the Image value. The constructor lays out the buttons, input and icon from its
 * arguments. Confirming or cancelling sets DialogResult, which starts a close; Event_Closing then
 * defers that close until the ZoomIn animation ends. The static helpers each build one dialog,
 * show it modally and turn a null result into false.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace QuameTia
{
    public partial class DRARIREN : System.Windows.Window
    {
        public enum Image
        {
            None,
            Info,
            Warning,
            Error,
            Success,
            Setting,
            Download,
            Question
        }

        public enum Type
        {
            Yes,
            YesNo,
            YesNoInput,
            YesNoPassword
        }

        /// <summary>
        /// The message also becomes the input's placeholder, so input modes show it there while the
        /// message text is collapsed.
        /// </summary>
        public DRARIREN(string message, Type type = Type.Yes, Image image = Image.Info)
        {
            InitializeComponent();

            //----Event
            this.Loaded += Event_Loaded;
            this.Closing += Event_Closing;
            this.KeyDown += Event_KeyDown;
            this.MouseLeftButtonDown += Event_HeaderDrag;

            _Yes.Click += Event_Submit;
            _No.Click += Event_Cancel;

            //----Component Visable
            _Message.Text = _Input.PlaceHolder = message;

            switch (type)
            {
                case Type.Yes:
                    // Zero-width middle and cancel columns leave only the confirm button.
                    _MiddleColumn.Width = new GridLength(0);
                    _CancelColumn.Width = new GridLength(0);
                    break;

                case Type.YesNo:
                    break;

                case Type.YesNoInput:
                    _Message.Visibility = Visibility.Collapsed;
                    _Input.Visibility = Visibility.Visible;
                    break;

                case Type.YesNoPassword:
                    _Message.Visibility = Visibility.Collapsed;
                    _Input.Visibility = Visibility.Visible;
                    _Input.Password = true;
                    break;
            }

            switch (image)
            {
                // None and Info keep the image's default style, so Info shows whatever that style
                // defines.
                case Image.None:
                    break;

                case Image.Info:
                    break;

                case Image.Warning:
                    _Image.Style = FindResource("Warning") as System.Windows.Style;
                    break;

                case Image.Error:
                    _Image.Style = FindResource("Error") as System.Windows.Style;
                    break;

                case Image.Success:
                    _Image.Style = FindResource("Success") as System.Windows.Style;
                    break;

                case Image.Question:
                    _Image.Style = FindResource("Question") as System.Windows.Style;
                    break;

                case Image.Setting:
                    _Image.Style = FindResource("Setting") as System.Windows.Style;
                    break;

                case Image.Download:
                    _Image.Style = FindResource("Download") as System.Windows.Style;
                    break;
            }

            // The image style's Tag must hold three comma-separated colours: button background,
            // Background2 and foreground. For example, "Red,DarkRed,White" gives both buttons a
            // red fill, a dark red second background and white text. Any other count leaves the
            // button colours unchanged.
            string[] color = _Image.Tag.ToString().Split(',');

            if (color.Length == 3 && image != Image.None)
            {
                _ImageBox.Visibility = Visibility.Visible;
                this._Yes.Background = new BrushConverter().ConvertFrom(color[0]) as SolidColorBrush;
                this._No.Background = new BrushConverter().ConvertFrom(color[0]) as SolidColorBrush;
                this._Yes.Background2 = new BrushConverter().ConvertFrom(color[1]) as SolidColorBrush;
                this._No.Background2 = new BrushConverter().ConvertFrom(color[1]) as SolidColorBrush;
                this._Yes.Foreground = new BrushConverter().ConvertFrom(color[2]) as SolidColorBrush;
                this._No.Foreground = new BrushConverter().ConvertFrom(color[2]) as SolidColorBrush;
            }
        }

        private void ShowAnimate()
        {
            Storyboard storyboard = this.FindResource("ZoomOut") as Storyboard;
            this.BeginStoryboard(storyboard);
        }

        private void CloseAnimate(bool result)
        {
            Storyboard storyboard = this.FindResource("ZoomIn") as Storyboard;
            storyboard.Completed += (s, e) => { this.DialogResult = result; };
            this.BeginStoryboard(storyboard);
        }

        private void Event_Loaded(object sender, EventArgs e)
        {
            try
            {
                // Centres over the main window. For example, a main window at Left 100 and Width
                // 800 with a dialog 400 wide gives Left = 100 + (800 − 400) / 2 = 300.
                this.Left = Application.Current.MainWindow.Left + (Application.Current.MainWindow.Width - this.ActualWidth) / 2;
                this.Top = Application.Current.MainWindow.Top + (Application.Current.MainWindow.Height - this.ActualHeight) / 2;
            }
            catch
            {
                // Reached when that positioning throws, for example when no main window exists.
                this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }

            ShowAnimate();

            //----首文字方塊元件要求輸入焦點
            if (_Input.Visibility == Visibility.Visible)
            {
                _Input.Focus();
            }
        }

        private void Event_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The handler removes itself first, so the close requested when the animation finishes
            // is not cancelled again.
            this.Closing -= Event_Closing;
            e.Cancel = true;
            // Closing without a button, for example from the title bar, leaves DialogResult null,
            // which is passed on as false.
            CloseAnimate(this.DialogResult ?? false);
        }

        private void Event_HeaderDrag(object sender, EventArgs e)
        {
            // Any left-button press on the window, not just a header, starts dragging it.
            this.DragMove();
        }

        private void Event_Submit(object sender, EventArgs e)
        {
            this.DialogResult = true;
        }

        private void Event_Cancel(object sender, EventArgs e)
        {
            this.DialogResult = false;
        }

        private void Event_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Return:
                    // The submit and cancel handlers ignore their arguments, so passing nulls is
                    // enough.
                    this.Event_Submit(null, null);
                    break;

                case Key.Escape:
                    this.Event_Cancel(null, null);
                    break;
            }
        }

        public static bool Show(string message, bool question = false, Image image = Image.None)
        {
            // When question is false, only a single confirm button is shown, so the result is true
            // only if the user confirms.
            return new DRARIREN(message, question ? Type.YesNo : Type.Yes, image).ShowDialog() ?? false;
        }

        public static bool Info(string message)
        {
            return new DRARIREN(message, Type.Yes, Image.Info).ShowDialog() ?? false;
        }

        public static bool Warning(string message)
        {
            return new DRARIREN(message, Type.Yes, Image.Warning).ShowDialog() ?? false;
        }

        public static bool Error(string message)
        {
            return new DRARIREN(message, Type.Yes, Image.Error).ShowDialog() ?? false;
        }

        public static bool Success(string message)
        {
            return new DRARIREN(message, Type.Yes, Image.Success).ShowDialog() ?? false;
        }

        public static bool Question(string message, Image image = Image.Question)
        {
            return new DRARIREN(message, Type.YesNo, image).ShowDialog() ?? false;
        }

        /// <summary>
        /// The placeholder text also serves as the prompt, because the message itself is hidden in
        /// input modes.
        /// </summary>
        public static string Input(string placeholder, bool isPassword = false, Image image = Image.Question)
        {
            DRARIREN dialog = new DRARIREN(placeholder, isPassword ? Type.YesNoPassword : Type.YesNoInput, image);
            if (dialog.ShowDialog() ?? false)
            {
                // A confirmed but empty entry returns the input's text rather than null. Null
                // means the dialog was cancelled or closed.
                return dialog._Input.Text;
            }
            return null;
        }
    }
}
