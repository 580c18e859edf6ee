// Stand-in for the vendor web API: the settings of its sign-in tokens.
namespace VendorApi.Settings;

/// <summary>
/// How the stand-in API signs and checks its JWTs.
/// </summary>
public class TokenSettings
{
    public string Issuer { get; set; } = "vendor-api-stand-in";

    public string Audience { get; set; } = "solreria-console";

    /// <summary>
    /// The HMAC-SHA256 key (its UTF-8 bytes; at least 32 of them).
    /// </summary>
    public string SigningKey { get; set; } = string.Empty;

    public int LifetimeMinutes { get; set; } = 60;
}
