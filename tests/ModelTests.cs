/*
 * Tests for the request and reply models. Request objects are serialised with JObject.FromObject
 * to check their JSON property names. Each reply type is built from one shared JSON text, and
 * every constructor must pick out its own fields plus the status and hmac that ResponseObject
 * reads. The entity types must round-trip unchanged through Newtonsoft.
 */
using com.caltazo;
using com.caltazo.Declaration;
using com.caltazo.Entity;
using com.caltazo.OnlinePay;
using com.caltazo.Order;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace FenmeVan.GmSdk.Tests;

public class ModelTests
{
    /// <summary>
    /// A single reply carries the union of the fields every reply type reads. This lets each
    /// constructor below be fed the same text, and status and hmac are present for the base class.
    /// </summary>
    private const string Reply = "{\"merchantId\":\"M1\",\"requestId\":\"R1\",\"subMerchantId\":\"S1\","
        + "\"serialNumber\":\"N1\",\"errorMessage\":\"E1\",\"subMerchantReviewStatus\":\"PASS\","
        + "\"subMerchantReviewRemark\":\"ok\",\"orderId\":\"O1\",\"amount\":\"100\",\"currency\":\"CNY\","
        + "\"completeDateTime\":\"20261218120000\",\"status\":\"SUCCESS\",\"hmac\":\"H1\"}";

    [Fact]
    public void RequestsSerialiseWithTheirWireNames()
    {
        // FromObject follows the JsonProperty names, so each nested object and each element of the
        // risk-docs array must come out under its wire name.
        var declare = JObject.FromObject(new SubMerchantDeclare
        {
            MerchantId = "M1",
            SignedName = "店",
            DeclarationSubMerchantCertificate = new DeclarationSubMerchantCertificate { RegisterRole = "E", EffectiveDateEnd = "20301231" },
            DeclarationSubMerchantRiskDocs = [new DeclarationSubMerchantRiskDocs { DocCode = "D1", Answer = "yes" }],
            hmac = "H1",
        });
        Assert.Equal("店", (string?)declare["signedName"]);
        Assert.Equal("E", (string?)declare["declarationSubMerchantCertificate"]!["registerRole"]);
        Assert.Equal("20301231", (string?)declare["declarationSubMerchantCertificate"]!["effectiveDateEnd"]);
        Assert.Equal("yes", (string?)declare["declarationSubMerchantRiskDocs"]![0]!["answer"]);
        // This request's own lowercase hmac property must also land on "hmac".
        Assert.Equal("H1", (string?)declare["hmac"]);

        var billing = JObject.FromObject(new BillingOrder { FeeType = "R", MinFeeAmout = "1", MaxFeeAmount = "9", Hmac = "H2" });
        // The property MinFeeAmout is expected on the wire exactly as "minFeeAmout".
        Assert.Equal("1", (string?)billing["minFeeAmout"]);
        Assert.Equal("9", (string?)billing["maxFeeAmount"]);
        Assert.Equal("H2", (string?)billing["hmac"]);

        var settlement = JObject.FromObject(new SettlementOrder { CycleType = "T", RecAccountType = "1" });
        Assert.Equal("T", (string?)settlement["cycleType"]);
        Assert.Equal("1", (string?)settlement["recAccountType"]);
        // Both query requests must emit subMerchantId; each is checked in one expression.
        Assert.Equal("S1", (string?)JObject.FromObject(new SettlementRuleQuery { SubMerchantId = "S1" })["subMerchantId"]);
        Assert.Equal("S2", (string?)JObject.FromObject(new SubMerchantQuery { SubMerchantId = "S2" })["subMerchantId"]);
    }

    [Fact]
    public void RepliesFillTheirFieldsWithStatusAndHmac()
    {
        // Each reply constructor parses the text itself, so the tuple comparisons below catch any
        // field read under the wrong name.
        var declare = new SubMerchantDeclareBacks(Reply);
        Assert.Equal(("M1", "S1", "R1"), (declare.MerchantId, declare.SubMerchantId, declare.RequestId));
        var query = new SubMerchantQueryBack(Reply);
        Assert.Equal(("M1", "S1", "PASS", "ok"),
            (query.MerchantId, query.SubMerchantId, query.SubMerchantReviewStatus, query.SubMerchantReviewRemark));
        var settlement = new SettlementOrderBack(Reply);
        Assert.Equal(("M1", "R1", "N1", "S1", "E1"),
            (settlement.MerchantId, settlement.RequestId, settlement.SerialNumber, settlement.SubMerchantId, settlement.ErrorMessage));
        var rule = new SettlementRuleQueryBack(Reply);
        Assert.Equal("M1", rule.MerchantId);
        var billing = new BillingOrderBack(Reply);
        Assert.Equal(("M1", "R1", "N1", "S1", "E1"),
            (billing.MerchantId, billing.RequestId, billing.SerialNumber, billing.SubMerchantId, billing.ErrorMessage));
        var refund = new OnlineRefundBack(Reply);
        Assert.Equal(("M1", "R1", "N1", "O1", "E1", "100", "CNY", "20261218120000"),
            (refund.MerchantId, refund.RequestId, refund.SerialNumber, refund.OrderId, refund.ErrorMessage,
             refund.Amount, refund.Currency, refund.CompleteDateTime));

        // Every reply type derives from ResponseObject, whose constructor fills Status and Hmac
        // from "status" and "hmac"; each one must show "SUCCESS" and "H1".
        foreach (ResponseObject reply in new ResponseObject[] { declare, query, settlement, rule, billing, refund })
            Assert.Equal(("SUCCESS", "H1"), (reply.Status, reply.Hmac));

        // OrderBack only needs a "data" field to be read from its text.
        Assert.Equal("D1", new OrderBack("{\"data\":\"D1\"}").Data);
    }

    [Theory]
    [InlineData(typeof(Payment), "{\"amount\":\"1.00\",\"currency\":\"CNY\",\"status\":\"SUCCESS\",\"completeDateTime\":\"20261218\"}")]
    [InlineData(typeof(ProductDetail), "{\"name\":\"n\",\"quantity\":2,\"amount\":300,\"receiver\":\"r\",\"description\":\"d\"}")]
    [InlineData(typeof(ForeignExchange), "{\"amount\":\"1\",\"currency\":\"USD\",\"status\":\"S\",\"listprice\":\"7.1\",\"deductionAmount\":\"7\",\"completeDateTime\":\"t\"}")]
    [InlineData(typeof(ForeignExchangeResponse), "{\"amount\":\"1\",\"currency\":\"USD\",\"status\":\"S\",\"listprice\":\"7.1\",\"deductionAmount\":\"7\",\"completeDateTime\":\"t\"}")]
    public void EntitiesMapTheirJsonNamesBothWays(Type entity, string json)
    {
        // Equal text holds only if each serialised member appears in the input with the same name,
        // order and JSON type. That is why ProductDetail keeps quantity and amount as numbers; an
        // extra member or a reordered one changes the output.
        Assert.Equal(json, JsonConvert.SerializeObject(JsonConvert.DeserializeObject(json, entity)));
    }
}
