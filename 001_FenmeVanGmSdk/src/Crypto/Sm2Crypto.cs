/*
 * Performs SM2 encryption, decryption, signing and verification on the SM2P256V1 curve, with all
 * binary values passed as hex strings. Public keys come either from an uncompressed-point hex
 * string or from DER certificate bytes, and both routes funnel into the private overloads of
 * Encrypt and Verify. Private keys are the scalar D in hex. Signatures use plain r||s encoding (64
 * bytes), and ciphertexts use the SM2Engine's default component layout. Output hex is uppercase.
 */
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.GM;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using System.Text;

namespace FenmeVan.GmSdk.Crypto;

public static class Sm2Crypto
{
    public static string Encrypt(string plainText, string publicKeyHex)
    {
        var param = BuildPublicKeyFromHex(publicKeyHex);
        return Encrypt(plainText, param);
    }

    public static string Encrypt(string plainText, byte[] certDerData)
    {
        var cert = new X509CertificateParser().ReadCertificate(certDerData);
        var pubKey = (ECPublicKeyParameters)cert.GetPublicKey();
        return Encrypt(plainText, pubKey);
    }

    public static string Decrypt(string cipherText, string privateKeyD)
    {
        var dHex = privateKeyD.PadLeft(64, '0');
        var curve = GMNamedCurves.GetByName("SM2P256V1");
        var domain = new ECDomainParameters(curve.Curve, curve.G, curve.N);
        var d = new BigInteger(dHex, 16);
        var param = new ECPrivateKeyParameters(d, domain);

        // cipherText must be hex as produced by Encrypt; FromHexString throws on odd length or on
        // non-hex characters.
        var cipherData = Convert.FromHexString(cipherText);
        var engine = new SM2Engine();
        // Passing false selects decryption. ProcessBlock throws InvalidCipherTextException when
        // the embedded hash check fails, for example under the wrong key.
        engine.Init(false, param);
        var decrypted = engine.ProcessBlock(cipherData, 0, cipherData.Length);
        return Encoding.UTF8.GetString(decrypted);
    }

    public static string Sign(string dataHex, string privateKeyD, string publicKeyHex)
    {
        var dHex = privateKeyD.PadLeft(64, '0');
        var curve = GMNamedCurves.GetByName("SM2P256V1");
        var domain = new ECDomainParameters(curve.Curve, curve.G, curve.N);
        var d = new BigInteger(dHex, 16);
        var param = new ECPrivateKeyParameters(d, domain);

        // PlainDsaEncoding yields r and s as two fixed 32-byte halves rather than DER, so Verify
        // must use the same encoding.
        var signer = new SM2Signer(PlainDsaEncoding.Instance);
        signer.Init(true, param);
        // dataHex.Length / 2 equals the decoded byte count for valid hex. The signer applies SM2's
        // Z-value preprocessing with its default user ID.
        signer.BlockUpdate(Convert.FromHexString(dataHex), 0, dataHex.Length / 2);
        var sig = signer.GenerateSignature();

        return Convert.ToHexString(sig);
    }

    public static bool Verify(string dataHex, string signHex, string publicKeyHex)
    {
        var param = BuildPublicKeyFromHex(publicKeyHex);
        return Verify(dataHex, signHex, param);
    }

    public static bool Verify(string dataHex, string signHex, byte[] certDerData)
    {
        var cert = new X509CertificateParser().ReadCertificate(certDerData);
        var pubKey = (ECPublicKeyParameters)cert.GetPublicKey();
        return Verify(dataHex, signHex, pubKey);
    }

    private static string Encrypt(string plainText, ECPublicKeyParameters pubKey)
    {
        var engine = new SM2Engine();
        // SM2 encryption is randomised, so the same plaintext gives a different ciphertext on each
        // call.
        engine.Init(true, new ParametersWithRandom(pubKey, new SecureRandom()));
        var plainBytes = Encoding.UTF8.GetBytes(plainText);
        var cipher = engine.ProcessBlock(plainBytes, 0, plainBytes.Length);
        return Convert.ToHexString(cipher);
    }

    private static ECPublicKeyParameters BuildPublicKeyFromHex(string hex)
    {
        var curve = GMNamedCurves.GetByName("SM2P256V1");
        var domain = new ECDomainParameters(curve.Curve, curve.G, curve.N);
        // DecodePoint accepts the 04-prefixed uncompressed form that CertParser produces, and also
        // compressed points.
        var q = curve.Curve.DecodePoint(Convert.FromHexString(hex));
        return new ECPublicKeyParameters(q, domain);
    }

    private static bool Verify(string dataHex, string signHex, ECPublicKeyParameters pubKey)
    {
        var signer = new SM2Signer(PlainDsaEncoding.Instance);
        signer.Init(false, pubKey);
        signer.BlockUpdate(Convert.FromHexString(dataHex), 0, dataHex.Length / 2);

        // Returns false on a mismatch, while malformed hex throws instead; Notify catches that
        // exception.
        return signer.VerifySignature(Convert.FromHexString(signHex));
    }
}
