// Stand-in for the vendor web API: the user that a bearer token names.
namespace VendorApi.Authentication;

/// <summary>
/// The user that a request's bearer token names, and that user's agency.
/// </summary>
public record SignedInUser(string Username, Guid AgencyId);
