// Stand-in for the vendor web API: its validation path, vendor/validate/v1.
using ECrash.Core.Models.Document.Serialization;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports;

namespace VendorApi.Endpoints;

/// <summary>
/// <c>POST vendor/validate/v1</c> (body: the report's ZIP): the report read by SolreRia.Core's serializer (bound to the API's
/// reference data, its business rules applied) and validated; answers the <see cref="ValidationReport" />.
/// </summary>
public static class ValidateEndpoints
{
    public static void MapValidateEndpoints(this IEndpointRouteBuilder routes)
    {
        routes.MapPost("vendor/validate/v1", async (HttpRequest request, IDocumentSerializer<CrashReport> serializer, IValidator<CrashReport> validator) =>
        {
            using var body = new MemoryStream();
            await request.Body.CopyToAsync(body);
            body.Position = 0;

            CrashReport crashReport;
            try
            {
                crashReport = await serializer.DeserializeAsync(body);
            }
            catch (Exception ex) when (ex is InvalidDataException or Newtonsoft.Json.JsonException)
            {
                return Results.Text($"The body is not a crash report's ZIP: {ex.Message}", statusCode: StatusCodes.Status400BadRequest);
            }

            return NewtonsoftJson.Result(validator.Validate(crashReport, new Dictionary<string, object>()));
        });
    }
}
