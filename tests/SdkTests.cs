/*
 * End-to-end tests of FenmeVanGmSdk. The gateway from stubs/Gateway is started once per test run
 * on a free loopback port and served on a background thread. CallApi and the sample program talk
 * to it over HTTP. Notify is tested without the gateway, on a notification built here with the
 * test keys.
 */
using FenmeVan.GmSdk.Crypto;
using Gateway;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.Json.Nodes;
using Xunit;

namespace FenmeVan.GmSdk.Tests;

public class SdkTests
{
    private const string Merchant = "YOUR_MERCHANT_ID";

    // The stand-in gateway of stubs/Gateway, on a free port of this machine.
    private static readonly Lazy<string> GatewayUrl = new(() =>
    {
        // Port 0 lets the operating system pick a free port. The probe is stopped so the
        // HttpListener can bind that port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
        probe.Stop();
        var listener = GatewayStub.Start(url);
        // Serve loops forever, so the thread is a background thread; otherwise the test process
        // could not exit.
        new Thread(() => GatewayStub.Serve(listener)) { IsBackground = true }.Start();
        return url;
    });

    [Fact]
    public void OrderQuerySamplePrintsTheVerifiedReply()
    {
        // The sample's Main is non-public and static, so it can only be found with the NonPublic
        // flag and is invoked through reflection with the gateway URL as its only argument.
        var main = Assembly.Load("OrderQuerySample").GetType("Program")!
            .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)!;
        var output = new StringWriter();
        var console = Console.Out;
        // Console output is captured to read what the sample prints. It is restored in finally so
        // a failure does not leave later tests writing into this writer.
        Console.SetOut(output);
        try { main.Invoke(null, [new[] { GatewayUrl.Value }]); }
        finally { Console.SetOut(console); }

        var printed = output.ToString().Trim();
        Assert.StartsWith("接口返回明文: ", printed);
        var reply = JsonNode.Parse(printed["接口返回明文: ".Length..])!;
        Assert.Equal("00", (string?)reply["code"]);
        Assert.Equal("验签成功", (string?)reply["message"]);
        Assert.Equal(Merchant, (string?)reply["data"]!["merchantId"]);
        // The gateway copies the request's fields into its reply, so the requestId seen here is
        // the one the sample sent.
        Assert.Equal("1779720083620", (string?)reply["data"]!["requestId"]);
    }

    [Fact]
    public void CallApiForAMerchantWithoutKeysFailsTheSignatureCheck()
    {
        // This merchant has no client key in the configuration. The gateway still answers, but the
        // reply can't be verified, so the SDK returns code "99" and its failure message.
        var result = FenmeVanGmSdk.CallApi("0123456789abcdef", "NO_SUCH_MERCHANT", GatewayUrl.Value,
            "{\"merchantId\":\"NO_SUCH_MERCHANT\",\"requestId\":\"1\"}");

        var reply = JsonNode.Parse(result)!;
        Assert.Equal("99", (string?)reply["code"]);
        Assert.Equal("验签失败", (string?)reply["message"]);
        Assert.Equal("验签失败", (string?)reply["data"]!["message"]);
    }

    [Fact]
    public void NotifyDecryptsOnlyAWellSignedNotification()
    {
        const string json = "{\"orderId\":\"1780373095745\",\"status\":\"SUCCESS\"}";
        const string key = "notify-key-0001";
        var data = Sm4Crypto.EncryptEcb(json, key);
        var gateway = CertParser.ParseSm2File(TestKeys.File("gateway.p12"), TestKeys.Password);
        // The signature covers the SM3 digest of the UTF-8 bytes of the encrypted data string, not
        // of the plaintext.
        string Sign(string text) => Sm2Crypto.Sign(
            Sm3Digest.HashBytes(Encoding.UTF8.GetBytes(text)), gateway.privateKeyHex, gateway.publicKeyHex);
        var headers = new Dictionary<string, string>
        {
            ["merchantId"] = Merchant,
            ["encryptKey"] = Sm2Crypto.Encrypt(key, File.ReadAllBytes(TestKeys.File("merchant.cer"))),
        };

        // On success Notify embeds the decrypted JSON as an object under "data", followed by code
        // "00" and its message.
        Assert.Equal("{\"data\":" + json + ",\"code\":\"00\",\"message\":\"验签成功\"}",
            FenmeVanGmSdk.Notify(headers, new() { ["data"] = data, ["sign"] = Sign(data) }));

        const string failed = "{\"code\":\"99\",\"message\":\"验签失败\"}";
        // A signature over other text and a missing sign field both give the same failure text,
        // with no data field.
        Assert.Equal(failed, FenmeVanGmSdk.Notify(headers, new() { ["data"] = data, ["sign"] = Sign("other") }));
        Assert.Equal(failed, FenmeVanGmSdk.Notify(headers, new() { ["data"] = data }));
    }
}
