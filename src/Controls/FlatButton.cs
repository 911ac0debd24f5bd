/*
 * Extends the standard WPF button with two styling properties, a corner radius and a second
 * background brush, for its XAML template to bind. The constructor loads the button's markup
 * through the partial class. The corner radius has no registered default, so it stays at zero
 * until set. The second background starts as White.
 */
using System.Windows;

namespace QuameTia.Controls
{
    public partial class FlatButton : System.Windows.Controls.Button
    {
        //----Public Property
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(
             "CornerRadius",
             typeof(CornerRadius),
             typeof(FlatButton));

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)this.GetValue(CornerRadiusProperty);
            set => this.SetValue(CornerRadiusProperty, value);
        }

        //----Public Property
        public static readonly DependencyProperty Background2Property = DependencyProperty.Register(
             "Background2",
             typeof(System.Windows.Media.Brush),
             typeof(FlatButton),
             new PropertyMetadata(System.Windows.Media.Brushes.White));

        public System.Windows.Media.Brush Background2
        {
            get => (System.Windows.Media.Brush)this.GetValue(Background2Property);
            set => this.SetValue(Background2Property, value);
        }

        public FlatButton()
        {
            InitializeComponent();
        }
    }
}
