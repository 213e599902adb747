using System.Windows.Markup;
using HashCheck.Localization;

namespace HashCheck;

[MarkupExtensionReturnType(typeof(string))]
internal sealed class TextExtension(string key) : MarkupExtension
{
    public override object ProvideValue(IServiceProvider serviceProvider) => Texts.Get(key);
}
