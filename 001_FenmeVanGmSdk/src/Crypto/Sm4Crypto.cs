/*
 * Implements SM4 in ECB mode with zero padding, keyed from a text string and exchanging ciphertext
 * as hex. EncryptEcb and DecryptEcb share the same key derivation, so each undoes the other. The
 * exception is that DecryptEcb drops all trailing zero bytes, including any that belonged to the
 * plaintext.
 */
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using System.Text;

namespace FenmeVan.GmSdk.Crypto;

public static class Sm4Crypto
{
    public static string EncryptEcb(string plainText, string key)
    {
        // The key's UTF-8 bytes are fitted to 16 bytes. For example, "abc" becomes 3 bytes plus 13
        // zeros, and a longer key keeps only its first 16 bytes.
        var keyBytes = Encoding.UTF8.GetBytes(key);
        if (keyBytes.Length < 16)
            keyBytes = keyBytes.Concat(new byte[16 - keyBytes.Length]).ToArray();
        else if (keyBytes.Length > 16)
            keyBytes = keyBytes.Take(16).ToArray();

        var engine = new SM4Engine();
        engine.Init(true, new KeyParameter(keyBytes));

        var input = Encoding.UTF8.GetBytes(plainText);

        var blockSize = 16;
        // Rounds up to whole blocks: 20 bytes becomes 32, 16 stays 16, and empty input gives no
        // blocks and an empty hex string.
        var paddedLength = ((input.Length + blockSize - 1) / blockSize) * blockSize;
        var padded = new byte[paddedLength];
        Array.Copy(input, padded, input.Length);

        var encrypted = new byte[padded.Length];
        for (var i = 0; i < padded.Length / blockSize; i++)
        {
            engine.ProcessBlock(padded, i * blockSize, encrypted, i * blockSize);
        }

        return Convert.ToHexString(encrypted);
    }

    public static string DecryptEcb(string cipherHex, string key)
    {
        var keyBytes = Encoding.UTF8.GetBytes(key);
        if (keyBytes.Length < 16)
            keyBytes = keyBytes.Concat(new byte[16 - keyBytes.Length]).ToArray();
        else if (keyBytes.Length > 16)
            keyBytes = keyBytes.Take(16).ToArray();

        var engine = new SM4Engine();
        engine.Init(false, new KeyParameter(keyBytes));

        var input = Convert.FromHexString(cipherHex);

        var blockSize = 16;
        var decrypted = new byte[input.Length];
        // Only complete blocks are decrypted. Any leftover bytes stay zero and are stripped below.
        for (var i = 0; i < input.Length / blockSize; i++)
        {
            engine.ProcessBlock(input, i * blockSize, decrypted, i * blockSize);
        }

        var endPos = decrypted.Length;
        while (endPos > 0 && decrypted[endPos - 1] == 0)
            endPos--;

        var result = new byte[endPos];
        Array.Copy(decrypted, result, endPos);
        return Encoding.UTF8.GetString(result);
    }
}
