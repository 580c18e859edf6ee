// Stand-in for the vendor web API: its sign-in, which issues JWTs to the users in its settings.
using System.Security.Claims;
using System.Text;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;
using VendorApi.Settings;

namespace VendorApi.Authentication;

/// <summary>
/// Signs users in (the users of the settings) with HMAC-signed JWTs, and reads the user back from a token.
/// </summary>
public class TokenService
{
    private const string AgencyIdClaim = "agency_id";

    private readonly TokenSettings _settings;
    private readonly IReadOnlyList<UserSettings> _users;
    private readonly SymmetricSecurityKey _key;
    private readonly JsonWebTokenHandler _handler = new();

    public TokenService(VendorApiSettings settings)
    {
        _settings = settings.Token;
        _users = settings.Users;
        _key = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(_settings.SigningKey));

        if (_key.KeySize < 256)
        {
            throw new InvalidOperationException($"The token signing key ({VendorApiSettings.SectionName}:Token:SigningKey) must have at least 32 bytes.");
        }
    }

    /// <summary>
    /// A token for the user of that name and password; null for anyone else.
    /// </summary>
    public string? CreateToken(string? username, string? password)
    {
        var user = _users.FirstOrDefault(u => string.Equals(u.Username, username, StringComparison.Ordinal)
                                              && string.Equals(u.Password, password, StringComparison.Ordinal));
        if (user == null)
        {
            return null;
        }

        var now = DateTime.UtcNow;
        return _handler.CreateToken(new SecurityTokenDescriptor
        {
            Issuer = _settings.Issuer,
            Audience = _settings.Audience,
            Subject = new ClaimsIdentity(new[]
            {
                new Claim(JwtRegisteredClaimNames.Sub, user.Username),
                new Claim(AgencyIdClaim, user.AgencyId.ToString())
            }),
            NotBefore = now,
            IssuedAt = now,
            Expires = now.AddMinutes(_settings.LifetimeMinutes),
            SigningCredentials = new SigningCredentials(_key, SecurityAlgorithms.HmacSha256)
        });
    }

    /// <summary>
    /// The user that a valid, unexpired token of this API names; null for any other token.
    /// </summary>
    public async Task<SignedInUser?> ValidateTokenAsync(string token)
    {
        var result = await _handler.ValidateTokenAsync(token, new TokenValidationParameters
        {
            ValidIssuer = _settings.Issuer,
            ValidAudience = _settings.Audience,
            IssuerSigningKey = _key,
            ValidateLifetime = true,
            ClockSkew = TimeSpan.FromSeconds(30)
        });

        if (!result.IsValid
            || !result.Claims.TryGetValue(JwtRegisteredClaimNames.Sub, out var subject)
            || !result.Claims.TryGetValue(AgencyIdClaim, out var agencyClaim)
            || !Guid.TryParse(agencyClaim as string, out var agencyId))
        {
            return null;
        }

        return new SignedInUser((string)subject, agencyId);
    }
}
