/*
 * A WPF user control with Title and Description as dependency properties, so XAML can bind or
 * style them; both default to an empty string, and the CLR properties only forward to GetValue and
 * SetValue.
 */
using System.Windows;
using System.Windows.Controls;

namespace OptimizadorGamer.Controls;

public partial class ActionCard : UserControl
{
    /// <summary>
    /// The empty-string default means the getter's cast yields "" rather than null until a value is
    /// set.
    /// </summary>
    public static readonly DependencyProperty TitleProperty =
        DependencyProperty.Register(nameof(Title), typeof(string), typeof(ActionCard), new PropertyMetadata(""));

    public static readonly DependencyProperty DescriptionProperty =
        DependencyProperty.Register(nameof(Description), typeof(string), typeof(ActionCard), new PropertyMetadata(""));

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public string Description
    {
        get => (string)GetValue(DescriptionProperty);
        set => SetValue(DescriptionProperty, value);
    }

    public ActionCard() { InitializeComponent(); }
}
