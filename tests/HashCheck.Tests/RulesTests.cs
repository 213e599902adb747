using System.Globalization;
using HashCheck.Localization;
using HashCheck.Services;

namespace HashCheck.Tests;

public sealed class RulesTests
{
    [Fact]
    public void TextsFollowTheUiLanguage()
    {
        var culture = CultureInfo.CurrentUICulture;
        try
        {
            CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
            Assert.Equal("Coller", Texts.Get("Paste"));
            CultureInfo.CurrentUICulture = new CultureInfo("en-US");
            Assert.Equal("Paste", Texts.Get("Paste"));
            Assert.Equal("NoSuchKey", Texts.Get("NoSuchKey"));
        }
        finally
        {
            CultureInfo.CurrentUICulture = culture;
        }
    }

    [Fact]
    public void ValidatesTheCode()
    {
        var sha256 = HashAlgorithmOption.Sha256;
        string invalid = string.Format(Texts.Get("ValidationInvalid"), "SHA-256", 64);
        Assert.Equal(Texts.Get("ValidationEmpty"), CodeValidation.Describe("  ", sha256));
        Assert.Equal(Texts.Get("ValidationValid"), CodeValidation.Describe($" {new string('A', 63)}f \n", sha256));
        Assert.Equal($"{invalid} {string.Format(Texts.Get("LengthHint"), "SHA-512")}", CodeValidation.Describe(new string('a', 128), sha256));
        Assert.Equal(invalid, CodeValidation.Describe(new string('g', 64), sha256));
    }
}
