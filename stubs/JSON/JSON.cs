// Stand-in for the JSON helper class that TCoreJsonProtocol and the Splunk service call (outside code; no registry
// serves it under this name): JsonEncode writes a value (a Hashtable or dictionary, strings, numbers, booleans) as
// JSON, handing the work on to System.Text.Json. Characters are escaped only where JSON needs it.
using System.Text.Encodings.Web;
using System.Text.Json;

public static class JSON
{
    private static readonly JsonSerializerOptions options = new JsonSerializerOptions
    {
        Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
    };

    public static string JsonEncode(object json)
    {
        return JsonSerializer.Serialize(json, options);
    }
}
