/*
 * Computes a file's digest as lowercase hex on a thread-pool task, feeding pooled 128 KiB chunks
 * into an IncrementalHash or a bitwise CRC-32 and reporting percent progress per chunk. Size and
 * last write time are snapshotted before reading and rechecked afterwards; any difference fails
 * the computation. Failures surface as exceptions on the returned task.
 */
using System.Buffers;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;

namespace HashCheck.Services;

internal static class HashingService
{
    public static Task<string> ComputeAsync(
        string path,
        HashAlgorithmOption algorithm,
        IProgress<double>? progress,
        CancellationToken token)
    {
        return Task.Run(async () =>
        {
            token.ThrowIfCancellationRequested();

            if (!algorithm.IsAvailable)
            {
                throw new NotSupportedException(algorithm.DisplayName);
            }

            var file = new FileInfo(path);
            if (!file.Exists)
            {
                throw new FileNotFoundException("File not found.", path);
            }

            // The snapshot is the baseline for the change check after the loop and the denominator
            // for progress.
            long originalSize = file.Length;
            DateTime originalModified = file.LastWriteTimeUtc;

            await using var stream = new FileStream(
                path,
                FileMode.Open,
                FileAccess.Read,
                FileShare.Read,
                bufferSize: 128 * 1024,
                FileOptions.SequentialScan | FileOptions.Asynchronous);

            // CRC32 goes through AppendCrc32 because ToCryptoName has no mapping for it; crypto
            // then stays null, and a using on null does nothing.
            IncrementalHash? crypto = algorithm.Id == "CRC32"
                ? null
                : IncrementalHash.CreateHash(algorithm.ToCryptoName());
            using (crypto)
            {
                uint crc = 0xFFFFFFFF;
                byte[] buffer = ArrayPool<byte>.Shared.Rent(128 * 1024);
                long total = 0;

                try
                {
                    int read;
                    while ((read = await stream.ReadAsync(buffer.AsMemory(0, buffer.Length), token).ConfigureAwait(false)) > 0)
                    {
                        token.ThrowIfCancellationRequested();
                        if (crypto is not null)
                        {
                            crypto.AppendData(buffer, 0, read);
                        }
                        else
                        {
                            crc = AppendCrc32(crc, buffer, read);
                        }

                        total += read;
                        // Example: for a 1,000,000-byte file, after 262,144 bytes the report is
                        // 26.2144. Math.Min caps a file that grew past its snapshot, and the
                        // zero-size branch avoids dividing by zero.
                        progress?.Report(originalSize == 0
                            ? 100
                            : Math.Min(100, total * 100.0 / originalSize));
                    }

                    token.ThrowIfCancellationRequested();
                    // FileInfo caches its attributes, so without Refresh the check would compare
                    // the snapshot with itself and never detect a change.
                    file.Refresh();
                    if (!file.Exists ||
                        total != originalSize ||
                        file.Length != originalSize ||
                        file.LastWriteTimeUtc != originalModified)
                    {
                        throw new FileChangedException();
                    }
                    progress?.Report(100);
                    return crypto is not null
                        ? Convert.ToHexString(crypto.GetHashAndReset()).ToLowerInvariant()
                        : (~crc).ToString("x8", CultureInfo.InvariantCulture);
                }
                finally
                {
                    ArrayPool<byte>.Shared.Return(buffer);
                }
            }
        }, token);
    }

    private static uint AppendCrc32(uint state, byte[] data, int count)
    {
        for (int i = 0; i < count; i++)
        {
            byte value = data[i];
            state ^= value;
            for (int bit = 0; bit < 8; bit++)
            {
                // Reflected polynomial 0xEDB88320, initial value 0xFFFFFFFF and the final
                // complement give standard CRC-32: "123456789" yields cbf43926.
                state = (state >> 1) ^ ((state & 1) != 0 ? 0xEDB88320 : 0);
            }
        }
        return state;
    }
}

internal sealed class FileChangedException : IOException
{
    public FileChangedException()
        : base("File changed during hashing.")
    {
    }
}
