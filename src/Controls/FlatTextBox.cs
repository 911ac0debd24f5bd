using System;
using System.Windows;

namespace QuameTia.Controls
{
    public partial class FlatTextBox : System.Windows.Controls.UserControl
    {
        //----Public Property
        public string PlaceHolder
        {
            get => this._PlaceHolder.Text;
            set => this._PlaceHolder.Text = value;
        }

        //----Public Property
        public bool Password
        {
            // The box in use is the visible one: a PasswordBox masks what is typed.
            get => this._PasswordBox.Visibility == Visibility.Visible;
            set
            {
                this._PasswordBox.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                this._TextBox.Visibility = value ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        public string Text => this.Password ? this._PasswordBox.Password : this._TextBox.Text;

        public FlatTextBox()
        {
            InitializeComponent();

            //----Event
            _TextBox.TextChanged += Event_Changed;
            _PasswordBox.PasswordChanged += Event_Changed;
        }

        // The UserControl itself is not focusable, so focus goes to the inner box in use.
        public new bool Focus()
        {
            return this.Password ? this._PasswordBox.Focus() : this._TextBox.Focus();
        }

        private void Event_Changed(object sender, EventArgs e)
        {
            this._PlaceHolder.Visibility = this.Text.Length == 0 ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
