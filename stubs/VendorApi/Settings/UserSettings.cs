// Stand-in for the vendor web API: a user of its sign-in stand-in.
namespace VendorApi.Settings;

/// <summary>
/// A user who may sign in, and the agency whose reports the user uploads and downloads.
/// </summary>
public class UserSettings
{
    public string Username { get; set; } = string.Empty;

    public string Password { get; set; } = string.Empty;

    public Guid AgencyId { get; set; }
}
