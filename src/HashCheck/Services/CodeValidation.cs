using HashCheck.Localization;

namespace HashCheck.Services;

internal static class CodeValidation
{
    public static bool IsValid(string code, HashAlgorithmOption algorithm)
    {
        code = code.Trim();
        return code.Length == algorithm.HexLength && code.All(Uri.IsHexDigit);
    }

    public static string Describe(string code, HashAlgorithmOption algorithm)
    {
        code = code.Trim();
        if (code.Length == 0)
        {
            return Texts.Get("ValidationEmpty");
        }
        if (IsValid(code, algorithm))
        {
            return Texts.Get("ValidationValid");
        }

        string message = string.Format(Texts.Get("ValidationInvalid"), algorithm.DisplayName, algorithm.HexLength);
        var other = code.All(Uri.IsHexDigit)
            ? HashAlgorithmOption.All.FirstOrDefault(option => option.HexLength == code.Length)
            : null;
        return other is null ? message : $"{message} {string.Format(Texts.Get("LengthHint"), other.DisplayName)}";
    }
}
