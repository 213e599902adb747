using HashCheck.Services;

namespace HashCheck.Tests;

public sealed class HashingServiceTests : IDisposable
{
    private readonly string path = Path.GetTempFileName();

    public HashingServiceTests() => File.WriteAllText(path, "abc");

    public void Dispose() => File.Delete(path);

    [Theory]
    [InlineData("SHA256", "ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad")]
    [InlineData("SHA512", "ddaf35a193617abacc417349ae20413112e6fa4e89a97ea20a9eeee64b55d39a2192992a274fc1a836ba3c23a3feebbd454d4423643ce80e2a9ac94fa54ca49f")]
    [InlineData("SHA3-256", "3a985da74fe225b2045c172d6bd390bd855f086e3e9d525b46bfe24511431532")]
    [InlineData("SHA3-512", "b751850b1a57168a5693cd924b6b096e08f621827444f70d884f5d0240d2712e10e116e9192af3c91a7ec57647e3934057340b4cf408d5a56592f8274eec53f0")]
    [InlineData("MD5", "900150983cd24fb0d6963f7d28e17f72")]
    [InlineData("SHA1", "a9993e364706816aba3e25717850c26c9cd0d89d")]
    [InlineData("CRC32", "352441c2")]
    public async Task ComputesKnownDigest(string id, string expected)
    {
        var algorithm = HashAlgorithmOption.All.Single(option => option.Id == id);
        Assert.Equal(expected, await HashingService.ComputeAsync(path, algorithm, null, CancellationToken.None));
    }

    [Fact]
    public async Task FailsOnMissingFileCancellationAndChange()
    {
        var sha256 = HashAlgorithmOption.Sha256;
        await Assert.ThrowsAsync<FileNotFoundException>(() => HashingService.ComputeAsync(path + ".missing", sha256, null, CancellationToken.None));
        await Assert.ThrowsAnyAsync<OperationCanceledException>(() => HashingService.ComputeAsync(path, sha256, null, new CancellationToken(true)));
        var touch = new Progress(() => File.SetLastWriteTimeUtc(path, DateTime.UnixEpoch));
        await Assert.ThrowsAsync<FileChangedException>(() => HashingService.ComputeAsync(path, sha256, touch, CancellationToken.None));
    }

    private sealed class Progress(Action onReport) : IProgress<double>
    {
        public void Report(double value) => onReport();
    }
}
