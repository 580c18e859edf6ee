// Stand-in for the vendor web API: the RowVersion that If-None-Match sends and ETag answers.
using ECrash.Core;
using Microsoft.Net.Http.Headers;

namespace VendorApi.Endpoints;

/// <summary>
/// Reads the RowVersion of a request's If-None-Match header and writes one as a response's ETag (quoted).
/// </summary>
public static class RowVersionHeaders
{
    /// <summary>
    /// The If-None-Match RowVersion (weak or strong, quoted or not); <see cref="RowVersion.Empty" /> when there is none; false
    /// when the header holds something else.
    /// </summary>
    public static bool TryGetIfNoneMatch(HttpRequest request, out RowVersion rowVersion)
    {
        var header = request.Headers[HeaderNames.IfNoneMatch].ToString().Trim();
        if (header.Length == 0)
        {
            rowVersion = RowVersion.Empty;
            return true;
        }

        if (header.StartsWith("W/", StringComparison.Ordinal))
        {
            header = header.Substring(2);
        }

        return RowVersion.TryParse(header, out rowVersion);
    }

    public static void SetETag(HttpResponse response, RowVersion rowVersion)
    {
        response.Headers[HeaderNames.ETag] = $"\"{rowVersion}\"";
    }

    public static IResult BadIfNoneMatch()
    {
        return Results.Text("If-None-Match must hold a RowVersion (16 hexadecimal digits).", statusCode: StatusCodes.Status400BadRequest);
    }
}
