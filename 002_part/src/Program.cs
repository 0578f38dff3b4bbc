using System;
using System.Collections.Generic;
using System.Text.Json;
using FenmeVan.GmSdk;

class Program
{
    static void Main(string[] args)
    {
        // 固定参数
        string apiUrl = args.Length > 0 ? args[0] : "https://apis.5upay.com/onlinePay/query";
        // The same value is sent as merchantId in the JSON body and as CallApi's merchantId argument.
        string appId = "YOUR_MERCHANT_ID";
        string requestId = "1779720083620";

        // 组装请求体
        var data = new Dictionary<string, string>
        {
            { "merchantId", appId },  // 和上面统一 appId
            { "requestId", requestId }
        };

        // 转成JSON
        string requestData = JsonSerializer.Serialize(data);

        // 调用5U国密接口
        try
        {
            // The first argument is the request's SM4 key, fresh for each call; any exception from the
            // SDK call is caught below, so the demo prints the message instead of terminating.
            string sm4Key = Guid.NewGuid().ToString("N").Substring(0, 16);
            string result = FenmeVanGmSdk.CallApi(sm4Key, appId, apiUrl, requestData);
            Console.WriteLine("接口返回明文: " + result);
        }
        catch (Exception e)
        {
            Console.WriteLine("调用失败: " + e.Message);
        }
    }
}
