// Stand-in for the payment gateway, which can't be reached from here; for tries and tests on this
// machine only. It does the gateway's half of FenmeVanGmSdk.CallApi with the SDK's own crypto and
// the test keys of stubs/keys (copied beside the binaries as keys/):
//   dotnet run --project stubs/Gateway -- http://127.0.0.1:8090/
using System.Net;
using System.Text;
using FenmeVan.GmSdk.Crypto;
using FenmeVan.GmSdk.Json;

namespace Gateway;

public static class GatewayStub
{
    private const string KeyPassword = "123456";

    public static void Main(string[] args)
    {
        var listener = Start(args.Length > 0 ? args[0] : "http://127.0.0.1:8090/");
        Console.WriteLine("Gateway stand-in listening on " + string.Join(" ", listener.Prefixes));
        Serve(listener);
    }

    public static HttpListener Start(string url)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add(url);
        listener.Start();
        return listener;
    }

    public static void Serve(HttpListener listener)
    {
        var keys = Path.Combine(AppContext.BaseDirectory, "keys");
        var gateway = CertParser.ParseSm2File(Path.Combine(keys, "gateway.p12"), KeyPassword);
        var merchantPublicKey = CertParser.ExtractPublicKeyFromCer(Path.Combine(keys, "merchant.cer"));
        while (true)
        {
            var context = listener.GetContext();
            try
            {
                using var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8);
                var body = reader.ReadToEnd();
                // The request: encryptKey is its SM4 key, SM2-encrypted to the gateway's certificate.
                var requestKey = Sm2Crypto.Decrypt(JsonSortHelper.GetValue(body, "encryptKey"), gateway.privateKeyHex);
                var request = Sm4Crypto.DecryptEcb(JsonSortHelper.GetValue(body, "data"), requestKey);

                // The reply: the request's fields and a status, under a fresh SM4 key for the merchant.
                var reply = JsonSortHelper.AddField(request, "status", "SUCCESS");
                var replyKey = Guid.NewGuid().ToString("N")[..16];
                var replyBody = JsonSortHelper.AddField("{}", "data", Sm4Crypto.EncryptEcb(reply, replyKey));
                replyBody = JsonSortHelper.AddField(replyBody, "sign",
                    Sm2Crypto.Sign(Sm3Digest.Hash(reply), gateway.privateKeyHex, gateway.publicKeyHex));
                context.Response.Headers["encryptKey"] = Sm2Crypto.Encrypt(replyKey, merchantPublicKey);
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(replyBody));
            }
            catch (Exception ex)
            {
                Console.WriteLine("Bad request: " + ex.Message);
                context.Response.StatusCode = 400;
            }
            context.Response.Close();
        }
    }
}
