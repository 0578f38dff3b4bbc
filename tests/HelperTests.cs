/*
 * Tests for the JSON helper and the configuration loader. The JSON test checks key sorting, adding
 * and deleting fields, and dotted-path reads. The configuration test reads config1.json from the
 * binaries folder and looks up a client key by merchant id.
 */
using FenmeVan.GmSdk.Config;
using FenmeVan.GmSdk.Json;
using Xunit;

namespace FenmeVan.GmSdk.Tests;

public class HelperTests
{
    [Fact]
    public void JsonSortHelperSortsEditsAndReadsPaths()
    {
        // Nested objects are sorted too, while arrays keep their content. The output is compact,
        // with no spaces.
        Assert.Equal("{\"a\":[1],\"b\":{\"c\":\"x\"}}", JsonSortHelper.GetSortString("{\"b\":{\"c\":\"x\"},\"a\":[1]}"));
        // Sorting is by ordinal character code: "B" (0x42) comes before "_c" (0x5F), which comes
        // before "a" (0x61).
        Assert.Equal("{\"B\":2,\"_c\":3,\"a\":1}", JsonSortHelper.GetSortString("{\"a\":1,\"_c\":3,\"B\":2}"));

        var added = JsonSortHelper.AddField("{\"a\":1}", "b", "2");
        // AddField writes its value as a JSON string, so "2" arrives quoted.
        Assert.Equal("{\"a\":1,\"b\":\"2\"}", added);
        Assert.Equal("{\"b\":\"2\"}", JsonSortHelper.DelField(added, "a"));

        const string nested = "{\"a\":{\"b\":{\"c\":\"v\"}}}";
        Assert.Equal("v", JsonSortHelper.GetValue(nested, "a.b.c"));
        // A path that ends on an object returns its compact JSON text; a missing segment returns
        // an empty string.
        Assert.Equal("{\"c\":\"v\"}", JsonSortHelper.GetValue(nested, "a.b"));
        Assert.Equal(string.Empty, JsonSortHelper.GetValue(nested, "a.x"));
    }

    [Fact]
    public void ConfigLoaderReadsDottedKeysAndClients()
    {
        var path = Path.Combine(AppContext.BaseDirectory, "config1.json");
        var config = ConfigLoader.Load(path);
        Assert.Equal("keys/gateway.cer", config.ServerPublicKeyPath);
        Assert.Equal("application/json", config.EffectiveHttpContentType);
        Assert.Equal(config.ServerPublicKeyPath, ConfigLoader.Reload(path).ServerPublicKeyPath);

        Assert.Equal("keys/merchant.p12", ConfigLoader.GetClientKey("YOUR_MERCHANT_ID")?.Path);
        // An unknown merchant id gives null rather than throwing.
        Assert.Null(ConfigLoader.GetClientKey("NO_SUCH_MERCHANT"));
    }
}
