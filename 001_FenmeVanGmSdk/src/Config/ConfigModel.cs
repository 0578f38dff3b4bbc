/*
 * Describes the shape of config1.json: dotted JSON keys for the content types and the server
 * certificate path, plus a clients map from merchant id to a key file path and password.
 */
using System.Text.Json.Serialization;

namespace FenmeVan.GmSdk.Config;

public class SdkConfig
{
    [JsonPropertyName("http.content.type")]
    public string? HttpContentType { get; set; }

    [JsonPropertyName("http.content.type.v4")]
    public string? HttpContentTypeV4 { get; set; }

    [JsonPropertyName("server.public.key.path")]
    public string? ServerPublicKeyPath { get; set; }

    [JsonPropertyName("clients")]
    public Dictionary<string, ClientKeyConfig>? Clients { get; set; }

    /// <summary>
    /// Uses the v4 type first, then the plain type, then application/json. The serializer ignores
    /// this property, so it is never read from or written to the file.
    /// </summary>
    [JsonIgnore]
    public string EffectiveHttpContentType => HttpContentTypeV4 ?? HttpContentType ?? "application/json";
}

public class ClientKeyConfig
{
    [JsonPropertyName("path")]
    public string? Path { get; set; }

    [JsonPropertyName("password")]
    public string? Password { get; set; }
}
