/*
 * Extracts SM2 key material with BouncyCastle, returning the private scalar as 64 hex digits and
 * the public key as an uncompressed EC point in uppercase hex. ParseSm2File and the PKCS#12 branch
 * of ParseSm2Data take the private key of the first key entry and the certificate public key under
 * that same alias. The PEM branch of ParseSm2Data yields only a private key. The two Extract
 * methods read only the public key from an X.509 certificate. Non-EC keys are rejected, either by
 * the explicit RSA check in ParseSm2Data or otherwise by a failing cast.
 */
using Org.BouncyCastle.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using System.IO;
using System.Text;

namespace FenmeVan.GmSdk.Crypto;

public static class CertParser
{
    public static (string privateKeyHex, string publicKeyHex) ParseSm2File(string sm2FilePath, string password)
    {
        using var fs = File.OpenRead(sm2FilePath);
        var store = new Pkcs12StoreBuilder().Build();
        store.Load(fs, password.ToCharArray());

        string? alias = null;
        // Only the first alias that holds a private key is used, and any later key entries are
        // ignored.
        foreach (string certAlias in store.Aliases)
        {
            if (store.IsKeyEntry(certAlias))
            {
                alias = certAlias;
                break;
            }
        }

        if (alias == null)
            throw new Exception("P12逻辑深类型找不到私钥。");

        var keyEntry = store.GetKey(alias);
        if (keyEntry == null)
            throw new Exception("P12逻辑深类型找不到私钥。");

        var privKey = (ECPrivateKeyParameters)keyEntry.Key;
        // D is printed in lowercase and may have fewer than 64 digits when its leading bits are
        // zero. For example, a 63-digit value gains one leading '0', keeping a fixed 32-byte
        // width.
        var privHex = privKey.D.ToString(16).PadLeft(64, '0');

        var cert = store.GetCertificate(alias);
        if (cert == null)
            throw new Exception("P12逻辑深类型找不到证书。");

        var pubKey = (ECPublicKeyParameters)cert.Certificate.GetPublicKey();
        // GetEncoded(false) gives the uncompressed point 04||X||Y, which is 65 bytes or 130 hex
        // digits on a 256-bit curve.
        var pubHex = Convert.ToHexString(pubKey.Q.GetEncoded(false));

        return (privHex, pubHex);
    }

    public static (string privateKeyHex, string publicKeyHex) ParseSm2Data(string base64OrPemData, string password)
    {
        // Input must be Base64 even for PEM, because the PEM text itself is Base64-encoded before
        // it is passed in.
        var data = Convert.FromBase64String(base64OrPemData);
        using var ms = new MemoryStream(data);

        Pkcs12Store store;
        // The bytes 0x30 0x82 mark a DER SEQUENCE with a two-byte length, which is treated here as
        // PKCS#12. Anything else is decoded as UTF-8 PEM text.
        if (data.Length >= 2 && data[0] == 0x30 && data[1] == 0x82)
        {
            store = new Pkcs12StoreBuilder().Build();
            store.Load(ms, password.ToCharArray());
        }
        else
        {
            using var reader = new StringReader(Encoding.UTF8.GetString(data));
            var pemReader = new PemReader(reader);
            var pemObj = pemReader.ReadObject();

            if (pemObj is AsymmetricKeyParameter privParam)
            {
                if (privParam is RsaKeyParameters)
                    throw new Exception("不支持RSA私匙。");

                var ecPriv = (ECPrivateKeyParameters)privParam;
                var privHex = ecPriv.D.ToString(16).PadLeft(64, '0');
                // The PEM branch has no certificate, so the public key half of the tuple is null.
                return (privHex, null!);
            }
            throw new Exception("深类型找不到私匙。");
        }

        string? alias = null;
        foreach (string certAlias in store.Aliases)
        {
            if (store.IsKeyEntry(certAlias))
            {
                alias = certAlias;
                break;
            }
        }

        if (alias == null)
            throw new Exception("P12逻辑深类型找不到私钥。");

        var keyEntry = store.GetKey(alias);
        if (keyEntry == null)
            throw new Exception("P12逻辑深类型找不到私钥。");

        // RSA entries are rejected before the EC cast, so the caller gets a specific message
        // instead of a cast exception.
        if (keyEntry.Key is RsaKeyParameters)
            throw new Exception("不支持RSA私匙。");

        var privKey = (ECPrivateKeyParameters)keyEntry.Key;
        var privHexVal = privKey.D.ToString(16).PadLeft(64, '0');

        var cert = store.GetCertificate(alias);
        if (cert == null)
            throw new Exception("P12逻辑深类型找不到证书。");

        var pubKey = (ECPublicKeyParameters)cert.Certificate.GetPublicKey();
        var pubHex = Convert.ToHexString(pubKey.Q.GetEncoded(false));

        return (privHexVal, pubHex);
    }

    public static string ExtractPublicKeyFromCer(string cerFilePath)
    {
        var cert = new X509CertificateParser().ReadCertificate(File.ReadAllBytes(cerFilePath));
        var pubKey = (ECPublicKeyParameters)cert.GetPublicKey();
        return Convert.ToHexString(pubKey.Q.GetEncoded(false));
    }

    public static string ExtractPublicKeyFromDer(byte[] derData)
    {
        // Same as ExtractPublicKeyFromCer, but takes certificate bytes already in memory.
        var cert = new X509CertificateParser().ReadCertificate(derData);
        var pubKey = (ECPublicKeyParameters)cert.GetPublicKey();
        return Convert.ToHexString(pubKey.Q.GetEncoded(false));
    }
}
