/// <summary>
/// Builds a header dictionary and a body with one hex-encoded data field, passes both to a single
/// Notify call, and prints the returned text or the exception message. A closing line is printed in
/// either case.
/// </summary>
class Program {
    static void Main(string[] args) {
        var headers = new System.Collections.Generic.Dictionary<string, string>{{"Content-Type","application/vnd.5upay-v4.0+json"},{"merchantId","<MERCHANT_ID>"},{"requestId","1780373095745"},{"encryptKey","<ENCRYPT_KEY>"}};
        // The data value is one long hex string under the single key "data". It is handed over as
        // given, with nothing here parsing it.
        var body = new System.Collections.Generic.Dictionary<string, string>{{"data","efda5cbf4ebd5d74b21849d90b9c2d7bf40e256cd250bfb281ff5daf680d5f210f787bcc179a7697adffce27d5a237adcca569f6897722a6589bad97e3af1e26cffbd3f13de0add9ff5448b94e35fcd199d1f8ea8b8b2dc64712bb0a01dd9725a66e6187a2aaf434573b2351d877c08fbe366d00b29e4aa21819aa1b2809151afaa5b9c1bf07d0708aa840115df9f2d9f61515834dd4d2452966f9645dde964c3c05119c73b3f604ac59cb9ff28ed571f41144a8419176dea12b5c26e816c07bb7720dc95a1f7eef0206942cc46a58572bb7cb263a3dde6b20839af62c36143418f5f3435b4b9ffefb2604710b802619038815ac24710f75df569d2db6c7609c02381d1736f01a5ae91cc7cdd1a54c23126ce87d7a515c3c0d48e9bae4d09f24d446cbcf6abd8bfc56f925b36ac63df1970f989171c85423f80aea95d3679cf4aa5fcf8fce884693438edbd62570a1f5a69e2214dbd3f28ef3f01a780755c471d5359a9e96653033cfb86315bcdc49589823707cb304e02e7b8cdbd28822f0625668d02a5a9539e82855bfe03cbaa5187abed4b978ba7b7ad28a921d21287cf8d188dbc55269e765409ec2be35a625592416cd7d9b3a82fd130215ff67d49f9d3a72779a7eb4fe8ce33f08ac7db0eb07bb01af38a9acef735635931d775ac3d8b564fee0bab92e4f71fc63a8a406e50f"}};
        try {
            // Headers go first and body second. The returned string is printed under a label
            // calling it the notification's plaintext.
            string plain = FenmeVan.GmSdk.FenmeVanGmSdk.Notify(headers, body);
            System.Console.WriteLine("异步通知返回明文: " + plain);
        } catch (System.Exception e) {
            // Every exception type ends up here. Only its message is printed, so the stack trace
            // is lost, but Main still goes on to the final line.
            System.Console.WriteLine("通知处理失败: " + e.Message);
        }
        // Runs after both the success path and the failure path.
        System.Console.WriteLine("结束");
    }
}
