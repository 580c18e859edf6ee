// Stand-in for the vendor web API: its reference data path, vendor/referenceData/v1.
using VendorApi.Storage;

namespace VendorApi.Endpoints;

/// <summary>
/// <c>GET vendor/referenceData/v1</c>: the reference data that SolreRia.Core's updates built, with its version as ETag; 304 when
/// If-None-Match holds that version. Needs no token: <c>refdata get</c> signs in with nothing.
/// </summary>
public static class ReferenceDataEndpoints
{
    public static void MapReferenceDataEndpoints(this IEndpointRouteBuilder routes)
    {
        routes.MapGet("vendor/referenceData/v1", (HttpContext context, ReferenceDataStore referenceData) =>
        {
            var hasVersion = context.Request.Headers.IfNoneMatch.Count > 0;
            if (!RowVersionHeaders.TryGetIfNoneMatch(context.Request, out var version))
            {
                return RowVersionHeaders.BadIfNoneMatch();
            }

            RowVersionHeaders.SetETag(context.Response, referenceData.Version);
            return hasVersion && version == referenceData.Version
                ? Results.StatusCode(StatusCodes.Status304NotModified)
                : Results.Content(referenceData.Json, "application/json; charset=utf-8");
        });
    }
}
