// Stand-in for the vendor web API: the body of vendor/token/v1.
namespace VendorApi.Authentication;

/// <summary>
/// What the console posts to sign in (<c>{Username, Password}</c>).
/// </summary>
public record TokenRequest(string? Username, string? Password);
