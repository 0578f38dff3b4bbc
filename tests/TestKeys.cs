namespace FenmeVan.GmSdk.Tests;

// The test keys of stubs/keys, copied beside the test binaries as keys/.
internal static class TestKeys
{
    public const string Password = "123456";

    public static string File(string name) => Path.Combine(AppContext.BaseDirectory, "keys", name);
}
