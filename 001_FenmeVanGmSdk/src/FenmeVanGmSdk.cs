/*
 * Provides client entry points for an encrypted, signed JSON API. CallApi encrypts the request
 * with SM4 using partnerId as the key, wraps that key with SM2 under the server certificate, and
 * posts both. BuildResponse then unwraps the reply key, decrypts data and verifies the server's
 * SM2 signature over the SM3 hash. Notify verifies the signature on an inbound callback's raw data
 * first, and only then decrypts it using the encryptKey and merchantId headers. Results are JSON
 * strings with code "00" or "99", and config and certificates are reread from disk on each call.
 */
using FenmeVan.GmSdk.Config;
using FenmeVan.GmSdk.Crypto;
using FenmeVan.GmSdk.Json;
using FenmeVan.GmSdk.Web;
using System.Collections.Concurrent;
using System.Text;
using System.Text.Json;

namespace FenmeVan.GmSdk;

public static class FenmeVanGmSdk
{
    public static string CallApi(
        string partnerId,
        string merchantId,
        string url,
        string requestData)
    {
        var config = ConfigLoader.Load();
        var clientKey = ConfigLoader.GetClientKey(merchantId);

        var encryptedData = Sm4Crypto.EncryptEcb(requestData, partnerId);
        var encryptKey = GetEncryptKey(partnerId);

        // Deleting the empty key leaves the template unchanged, so the body becomes
        // {"data":"<hex>","encryptKey":"<hex>"}, with both values as JSON strings.
        var bodyJson = JsonSortHelper.AddField(
            JsonSortHelper.DelField("{\"data\":\"{}\"}", string.Empty),
            "data", encryptedData);
        bodyJson = JsonSortHelper.AddField(bodyJson, "encryptKey", encryptKey);

        var headers = new Dictionary<string, string>
        {
            ["content-type"] = config.EffectiveHttpContentType
        };
        var response = SdkHttpClient.Post(url, bodyJson, headers);

        // partnerId is passed as the fallback SM4 key. It is used when the reply has no encryptKey
        // header or the merchant has no configured key file.
        return BuildResponse(response, partnerId, clientKey);
    }

    public static string Notify(
        Dictionary<string, string> httpHeaders,
        Dictionary<string, string> httpBody)
    {
        var config = ConfigLoader.Load();
        var serverPubCertPath = config.ServerPublicKeyPath;
        var serverPubKey = CertParser.ExtractPublicKeyFromCer(
            FindCertPath(serverPubCertPath));

        // Missing fields become empty strings, which then fail verification rather than throwing.
        var dataStr = httpBody.TryGetValue("data", out var dv) ? dv : "";
        var signStr = httpBody.TryGetValue("sign", out var sv) ? sv : "";

        bool verified;
        try
        {
            // Here the signature covers the SM3 hash of the data field as received, whereas
            // BuildResponse hashes the decrypted text.
            verified = Sm2Crypto.Verify(
                Sm3Digest.HashBytes(Encoding.UTF8.GetBytes(dataStr)),
                signStr, serverPubKey);
        }
        catch
        {
            // Malformed hex or signature bytes are counted as a failed verification.
            verified = false;
        }

        if (!verified)
            return BuildNotifyResult(Signature.Error);

        // A missing merchantId or encryptKey header throws KeyNotFoundException. Nothing is
        // decrypted until the signature has passed.
        var clientKey = ConfigLoader.GetClientKey(httpHeaders["merchantId"]);
        var clientKeys = CertParser.ParseSm2File(
            FindCertPath(clientKey!.Path), clientKey.Password ?? string.Empty);
        // The string unwrapped by SM2 is the SM4 key for the data field.
        var sm4Key = Sm2Crypto.Decrypt(httpHeaders["encryptKey"], clientKeys.privateKeyHex);
        return BuildNotifyResult(Signature.Success, Sm4Crypto.DecryptEcb(dataStr, sm4Key));
    }

    private static string GetEncryptKey(string sm4Key)
    {
        var config = ConfigLoader.Load();
        var serverPubKey = CertParser.ExtractPublicKeyFromCer(
            FindCertPath(config.ServerPublicKeyPath));
        return Sm2Crypto.Encrypt(sm4Key, serverPubKey);
    }

    private static string BuildResponse(SdkHttpResponse response, string requestSm4Key, ClientKeyConfig? clientKey)
    {
        var encryptKey = response.EncryptKey;
        var body = response.Body ?? "{}";
        string sm4Key;

        if (string.IsNullOrEmpty(encryptKey) || clientKey?.Path == null)
        {
            sm4Key = requestSm4Key;
        }
        else
        {
            var clientKeys = CertParser.ParseSm2File(
                FindCertPath(clientKey.Path), clientKey.Password ?? string.Empty);
            sm4Key = Sm2Crypto.Decrypt(encryptKey, clientKeys.privateKeyHex);
        }

        // The signature is read from the reply before encryptKey is removed. A missing sign yields
        // an empty string.
        var responseSign = JsonSortHelper.GetValue(body, "sign");

        var resultBuilder = new StringBuilder();
        resultBuilder.Append("{");

        var result = JsonSortHelper.DelField(body, "encryptKey");
        var dataJson = JsonSortHelper.GetSortString(result);
        // GetValue returns a string field's raw text, so data is the hex ciphertext without
        // quotes.
        var data = JsonSortHelper.GetValue(dataJson, "data");

        if (!string.IsNullOrEmpty(data))
        {
            try
            {
                var config = ConfigLoader.Load();
                var serverPubKey = CertParser.ExtractPublicKeyFromCer(
                    FindCertPath(config.ServerPublicKeyPath));
                var decryptedData = Sm4Crypto.DecryptEcb(data, sm4Key);
                var verified = Sm2Crypto.Verify(
                    Sm3Digest.Hash(decryptedData), responseSign, serverPubKey);

                if (!verified)
                {
                    decryptedData = string.Format(
                        Signature.ErrorDataFormat, Signature.Error);
                }

                // decryptedData is inserted unquoted, so it must itself be JSON text. On failed
                // verification it has already been replaced by the error object built from
                // ErrorDataFormat.
                resultBuilder.Append($"\"data\":{decryptedData},");
                resultBuilder.Append($"\"code\":\"{(verified ? "00" : "99")}\",");
                resultBuilder.Append($"\"message\":\"{(verified ? Signature.Success : Signature.Error)}\"");
                resultBuilder.Append("}");
            }
            catch (Exception ex)
            {
                // Any failure in decryption, certificate loading or verification discards the
                // partial output. It reports the exception message, JSON-escaped, with code 99.
                resultBuilder.Clear();
                resultBuilder.Append("{\"code\":\"99\",\"message\":\"");
                resultBuilder.Append(JsonEncodedText.Encode(ex.Message).ToString());
                resultBuilder.Append("\"}");
            }
        }
        else
        {
            // An absent or empty data field gives code 99 with an empty message.
            resultBuilder.Clear();
            resultBuilder.Append("{\"code\":\"99\",\"message\":\"");
            resultBuilder.Append("\"}");
        }

        return resultBuilder.ToString();
    }

    private static string BuildNotifyResult(string notice, string? data = null)
    {
        // data is inserted raw, as in BuildResponse. Without data, the result is just the code and
        // message fields.
        var dataField = data == null ? string.Empty : $"\"data\":{data},";
        return $"{{{dataField}\"code\":\"{(notice == Signature.Success ? "00" : "99")}\",\"message\":\"{notice}\"}}";
    }

    private static string FindCertPath(string? relativePath)
    {
        // Relative paths resolve under the application base directory. Path.Combine returns an
        // absolute relativePath unchanged, and null gives the base directory itself.
        return Path.Combine(
            AppDomain.CurrentDomain.BaseDirectory, relativePath ?? string.Empty);
    }
}

/// <summary>
/// Message strings shared by the result builders. ErrorDataFormat doubles its braces so that
/// string.Format fills only {0}, giving {"code":"99","message":"&lt;Error&gt;"}.
/// </summary>
internal static class Signature
{
    public const string Success = "验签成功";
    public const string Error = "验签失败";
    public const string ErrorDataFormat = "{{\"code\":\"99\",\"message\":\"{0}\"}}";
}
