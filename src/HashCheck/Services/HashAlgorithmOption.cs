/*
 * Describes each digest algorithm offered to the user: its expected hex length, a legacy flag,
 * whether this platform can run it, and its .NET hash name. All fixes the listing order.
 */
using System.Security.Cryptography;

namespace HashCheck.Services;

internal sealed record HashAlgorithmOption(
    string Id,
    string DisplayName,
    int HexLength,
    bool IsLegacy = false)
{
    /// <summary>
    /// Only the SHA-3 variants depend on the operating system; every other id, CRC32 included,
    /// reports available.
    /// </summary>
    public bool IsAvailable => Id switch
    {
        "SHA3-256" => SHA3_256.IsSupported,
        "SHA3-512" => SHA3_512.IsSupported,
        _ => true
    };

    /// <summary>
    /// CRC32 has no HashAlgorithmName and throws here, so callers must branch on the id first.
    /// </summary>
    public HashAlgorithmName ToCryptoName() => Id switch
    {
        "SHA256" => HashAlgorithmName.SHA256,
        "SHA512" => HashAlgorithmName.SHA512,
        "SHA3-256" => HashAlgorithmName.SHA3_256,
        "SHA3-512" => HashAlgorithmName.SHA3_512,
        "MD5" => HashAlgorithmName.MD5,
        "SHA1" => HashAlgorithmName.SHA1,
        _ => throw new NotSupportedException(Id)
    };

    /// <summary>
    /// HexLength is two hex digits per digest byte: SHA-256's 32 bytes give 64, the same length as
    /// SHA3-256.
    /// </summary>
    public static readonly HashAlgorithmOption Sha256 = new("SHA256", "SHA-256", 64);
    public static readonly HashAlgorithmOption Sha512 = new("SHA512", "SHA-512", 128);
    public static readonly HashAlgorithmOption Sha3256 = new("SHA3-256", "SHA3-256", 64);
    public static readonly HashAlgorithmOption Sha3512 = new("SHA3-512", "SHA3-512", 128);
    public static readonly HashAlgorithmOption Md5 = new("MD5", "MD5", 32, true);
    public static readonly HashAlgorithmOption Sha1 = new("SHA1", "SHA-1", 40, true);
    public static readonly HashAlgorithmOption Crc32 = new("CRC32", "CRC32", 8, true);

    public static readonly IReadOnlyList<HashAlgorithmOption> All =
    [
        Sha256,
        Sha512,
        Sha3256,
        Sha3512,
        Md5,
        Sha1,
        Crc32
    ];
}
