// Stand-in for the vendor web API: an upload it refuses, with the HTTP status it answers.
namespace VendorApi.Uploads;

/// <summary>
/// An upload that the API refuses (another agency's report, an unknown pending upload, an attachment not asked for).
/// </summary>
public class UploadRejectedException : Exception
{
    public UploadRejectedException(int statusCode, string message)
        : base(message)
    {
        StatusCode = statusCode;
    }

    public int StatusCode { get; }
}
