using System.Windows;
using HashCheck.Localization;

namespace HashCheck;

internal partial class InfoDialog : Window
{
    public InfoDialog(Window owner, string title, string text)
    {
        InitializeComponent();
        Owner = owner;
        Title = Texts.Get(title);
        Body.Text = Texts.Get(text);
    }
}
