/*
 * Computes SM3 digests as 64-character uppercase hex, either of a string's UTF-8 bytes or of raw
 * bytes. For the same bytes, both methods return the same hex.
 */
using Org.BouncyCastle.Crypto.Digests;
using System.Text;

namespace FenmeVan.GmSdk.Crypto;

public static class Sm3Digest
{
    public static string Hash(string data)
    {
        var digest = new SM3Digest();
        var input = Encoding.UTF8.GetBytes(data);
        // SM3 output is always 32 bytes.
        var output = new byte[32];
        digest.BlockUpdate(input, 0, input.Length);
        digest.DoFinal(output, 0);
        return Convert.ToHexString(output);
    }

    public static string HashBytes(byte[] data)
    {
        var digest = new SM3Digest();
        var output = new byte[32];
        digest.BlockUpdate(data, 0, data.Length);
        digest.DoFinal(output, 0);
        return Convert.ToHexString(output);
    }
}
