// Stand-in for the vendor web API: its upload paths, vendor/upload/v1 and vendor/upload/v1/{id}/attachment/...
using ECrash.Core;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Document.Upload;
using Newtonsoft.Json;
using VendorApi.Authentication;
using VendorApi.Uploads;

namespace VendorApi.Endpoints;

/// <summary>
/// <c>POST vendor/upload/v1</c> (multipart: "crashReport" the ZIP, "reviewer" the reviewer's <see cref="Actor" /> JSON) and
/// <c>POST vendor/upload/v1/{id}/attachment/{token}/{hash}/{filename}</c> (body: the attachment's content): each answers the
/// upload's result as <c>{"Type": "&lt;class name&gt;", "Result": {...}}</c>.
/// </summary>
public static class UploadEndpoints
{
    public static void MapUploadEndpoints(this IEndpointRouteBuilder routes)
    {
        routes.MapPost("vendor/upload/v1", async (HttpContext context, CrashReportUploads uploads) =>
        {
            if (!context.Request.HasFormContentType)
            {
                return Results.Text("The upload must be multipart/form-data with a \"crashReport\" part.", statusCode: StatusCodes.Status400BadRequest);
            }

            var form = await context.Request.ReadFormAsync();
            if (form.Files.GetFile("crashReport") is not { } file)
            {
                return Results.Text("The upload has no \"crashReport\" part.", statusCode: StatusCodes.Status400BadRequest);
            }

            using var zip = new MemoryStream();
            await file.CopyToAsync(zip);

            Actor? reviewer;
            try
            {
                reviewer = form.TryGetValue("reviewer", out var reviewerJson) && !string.IsNullOrWhiteSpace(reviewerJson)
                    ? JsonConvert.DeserializeObject<Actor>(reviewerJson.ToString())
                    : null;
            }
            catch (JsonException ex)
            {
                return Results.Text($"The \"reviewer\" part is not an actor's JSON: {ex.Message}", statusCode: StatusCodes.Status400BadRequest);
            }

            return await AnswerAsync(() => uploads.UploadAsync(BearerTokenFilter.GetUser(context), zip.ToArray(), reviewer));
        });

        routes.MapPost("vendor/upload/v1/{id:guid}/attachment/{token}/{hash}/{filename}",
            async (HttpContext context, Guid id, string token, string hash, string filename, CrashReportUploads uploads) =>
            {
                using var data = new MemoryStream();
                await context.Request.Body.CopyToAsync(data);

                return await AnswerAsync(() => uploads.AddAttachmentAsync(BearerTokenFilter.GetUser(context), id, token, new AttachmentKey(hash, filename), data.ToArray()));
            });
    }

    private static async Task<IResult> AnswerAsync(Func<Task<IUploadResult>> upload)
    {
        try
        {
            var result = await upload();
            return NewtonsoftJson.Result(new { Type = result.GetType().Name, Result = result });
        }
        catch (UploadRejectedException ex)
        {
            return Results.Text(ex.Message, statusCode: ex.StatusCode);
        }
        catch (Exception ex) when (ex is InvalidDataException or JsonException)
        {
            return Results.Text($"The \"crashReport\" part is not a crash report's ZIP: {ex.Message}", statusCode: StatusCodes.Status400BadRequest);
        }
    }
}
