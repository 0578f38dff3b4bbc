/*
 * Round-trip tests for the SM2, SM3, SM4 and certificate helpers, using the key files that
 * TestKeys finds beside the test binaries. Each test checks one helper by feeding its output back
 * into the opposite call (encrypt then decrypt, sign then verify), or by comparing it with a fixed
 * expected value.
 */
using FenmeVan.GmSdk.Crypto;
using System.Text;
using Xunit;

namespace FenmeVan.GmSdk.Tests;

public class CryptoTests
{
    [Fact]
    public void Sm2EncryptsDecryptsSignsAndVerifies()
    {
        // ParseSm2File returns a tuple of hex strings (private, public), which is unpacked here;
        // the same tuple type is compared whole further down.
        var (privateKey, publicKey) = CertParser.ParseSm2File(TestKeys.File("gateway.p12"), TestKeys.Password);
        var cert = File.ReadAllBytes(TestKeys.File("gateway.cer"));

        Assert.Equal("sm4 key 0123456", Sm2Crypto.Decrypt(Sm2Crypto.Encrypt("sm4 key 0123456", publicKey), privateKey));
        // Sm2Crypto.Encrypt takes either a hex public key or raw certificate bytes. Multibyte
        // UTF-8 text has to survive the round trip as well as ASCII.
        Assert.Equal("密钥", Sm2Crypto.Decrypt(Sm2Crypto.Encrypt("密钥", cert), privateKey));

        var digest = Sm3Digest.Hash("{\"orderId\":\"1\"}");
        var sign = Sm2Crypto.Sign(digest, privateKey, publicKey);
        Assert.True(Sm2Crypto.Verify(digest, sign, publicKey));
        // A signature made with the key pair must also verify against the certificate bytes. A
        // different digest must fail.
        Assert.True(Sm2Crypto.Verify(digest, sign, cert));
        Assert.False(Sm2Crypto.Verify(Sm3Digest.Hash("{\"orderId\":\"2\"}"), sign, publicKey));
    }

    [Fact]
    public void Sm3GivesTheStandardVector()
    {
        // Uppercase hex is expected, so Hash and HashBytes must return uppercase digests, and the
        // string and UTF-8 byte overloads must agree.
        const string abc = "66C7F0F462EEEDD9D1F2D46BDC10E4E24167C4875CF2F7A2297DA02B8F4BA8E0";
        Assert.Equal(abc, Sm3Digest.Hash("abc"));
        Assert.Equal(abc, Sm3Digest.HashBytes(Encoding.UTF8.GetBytes("abc")));
    }

    [Theory]
    [InlineData("short")]
    [InlineData("a key longer than sixteen bytes")]
    public void Sm4RoundTripsWithAnyKeyLength(string key)
    {
        const string plain = "{\"merchantId\":\"商户\",\"requestId\":\"1779720083620\"}";
        var cipher = Sm4Crypto.EncryptEcb(plain, key);
        Assert.NotEqual(plain, cipher);
        Assert.Equal(plain, Sm4Crypto.DecryptEcb(cipher, key));
    }

    [Fact]
    public void CertParserReadsTheMerchantKeyPairFromEveryForm()
    {
        var p12 = TestKeys.File("merchant.p12");
        var cer = File.ReadAllBytes(TestKeys.File("merchant.cer"));
        var pair = CertParser.ParseSm2File(p12, TestKeys.Password);

        Assert.Equal(CertParser.ExtractPublicKeyFromCer(TestKeys.File("merchant.cer")), pair.publicKeyHex);
        Assert.Equal(pair.publicKeyHex, CertParser.ExtractPublicKeyFromDer(cer));
        // ParseSm2Data takes the Base64 of a PKCS#12 file plus its password and must yield the
        // same (private, public) pair as ParseSm2File.
        Assert.Equal(pair, CertParser.ParseSm2Data(Convert.ToBase64String(File.ReadAllBytes(p12)), TestKeys.Password));
        var pem = Convert.ToBase64String(File.ReadAllBytes(TestKeys.File("merchant.key.pem")));
        // The Base64 of the PEM private key is read with an empty password and must give the same
        // private key.
        Assert.Equal(pair.privateKeyHex, CertParser.ParseSm2Data(pem, string.Empty).privateKeyHex);
        Assert.Equal("密钥", Sm2Crypto.Decrypt(Sm2Crypto.Encrypt("密钥", cer), pair.privateKeyHex));
    }
}
