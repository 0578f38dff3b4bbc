/*
 * Locates and reads config1.json into an SdkConfig, using FindConfigPath when the caller passes no
 * path. Every Load, Reload and GetClientKey call rereads and deserializes the file, and the static
 * fields record only the most recent path and result.
 */
using System.Text.Json;

namespace FenmeVan.GmSdk.Config;

public static class ConfigLoader
{
    private static SdkConfig? _config;
    private static string? _configPath;

    public static SdkConfig Load(string? configPath = null)
    {
        _configPath = configPath ?? FindConfigPath();
        var json = File.ReadAllText(_configPath);
        // A file containing the literal JSON null deserializes to null, so an empty SdkConfig is
        // returned in its place.
        _config = JsonSerializer.Deserialize<SdkConfig>(json,
            new JsonSerializerOptions { PropertyNameCaseInsensitive = true })
            ?? new SdkConfig();
        return _config;
    }

    public static SdkConfig Reload(string? configPath = null)
    {
        return Load(configPath);
    }

    public static ClientKeyConfig? GetClientKey(string merchantId)
    {
        // Load() with no argument searches the default candidates again, even if an earlier Load
        // used an explicit path. merchantId must match a clients key exactly.
        var config = Load();
        return config.Clients?.TryGetValue(merchantId, out var cfg) == true ? cfg : null;
    }

    private static string FindConfigPath()
    {
        var candidates = new[]
        {
            "config1.json",
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config1.json"),
            Path.Combine(Directory.GetCurrentDirectory(), "config1.json"),
        };

        foreach (var path in candidates)
        {
            if (File.Exists(path))
                return path;
        }

        throw new FileNotFoundException("config1.json not found in expected paths.");
    }
}
