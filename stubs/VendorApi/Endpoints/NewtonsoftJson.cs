// Stand-in for the vendor web API: its JSON answers, written by Newtonsoft.Json as the console reads them.
using Newtonsoft.Json;

namespace VendorApi.Endpoints;

/// <summary>
/// Answers JSON written by Newtonsoft.Json (the serializer of SolreRia.Core's models and of the console).
/// </summary>
public static class NewtonsoftJson
{
    public static IResult Result(object? value)
    {
        return Results.Content(JsonConvert.SerializeObject(value), "application/json; charset=utf-8");
    }
}
