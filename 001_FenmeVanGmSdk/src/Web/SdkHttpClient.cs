/*
 * Posts a string body over HTTP and captures the status, body and any encryptKey response header
 * in an SdkHttpResponse. Post blocks on PostAsync for synchronous callers.
 */
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace FenmeVan.GmSdk.Web;

public class SdkHttpResponse
{
    public int StatusCode { get; set; }
    public string? Body { get; set; }
    public string? EncryptKey { get; set; }
    public Dictionary<string, string>? Headers { get; set; }
}

public static class SdkHttpClient
{
    public static async Task<SdkHttpResponse> PostAsync(
        string url,
        string data,
        Dictionary<string, string>? headers)
    {
        // A new client is created and disposed on each call.
        using var httpClient = new HttpClient(new HttpClientHandler());
        var request = new HttpRequestMessage(HttpMethod.Post, url);
        // StringContent starts with a text/plain UTF-8 content type, which is replaced below when
        // a content-type header is supplied.
        request.Content = new StringContent(data, Encoding.UTF8);

        if (headers != null)
        {
            foreach (var header in headers)
            {
                // Content headers such as content-type are refused on the request headers. They
                // are moved onto the content instead, replacing any existing value.
                if (!request.Headers.TryAddWithoutValidation(header.Key, header.Value))
                {
                    request.Content.Headers.Remove(header.Key);
                    request.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }
        }

        // The status code is recorded but not checked, so error bodies are returned like any other
        // body.
        var response = await httpClient.SendAsync(request);
        var responseBody = await response.Content.ReadAsStringAsync();

        // Only response headers are searched for encryptKey, not content headers. Several values
        // are joined with commas, and if the header is absent, EncryptKey stays null.
        return new SdkHttpResponse
        {
            StatusCode = (int)response.StatusCode,
            Body = responseBody,
            EncryptKey = response.Headers.TryGetValues("encryptKey", out var values)
                ? string.Join(",", values) : null
        };
    }

    // Synchronous wrapper for compatibility
    public static SdkHttpResponse Post(string url, string data, Dictionary<string, string>? headers)
    {
        // GetResult rethrows the original exception rather than an AggregateException.
        return PostAsync(url, data, headers).GetAwaiter().GetResult();
    }
}
