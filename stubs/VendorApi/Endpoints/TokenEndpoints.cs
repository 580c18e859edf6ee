// Stand-in for the vendor web API: its sign-in path, vendor/token/v1.
using VendorApi.Authentication;

namespace VendorApi.Endpoints;

/// <summary>
/// <c>POST vendor/token/v1 {Username, Password}</c>: the JWT of a user of the settings as a plain string; 401 for anyone else.
/// </summary>
public static class TokenEndpoints
{
    public static void MapTokenEndpoints(this IEndpointRouteBuilder routes)
    {
        routes.MapPost("vendor/token/v1", (TokenRequest request, TokenService tokens) =>
            tokens.CreateToken(request.Username, request.Password) is { } token
                ? Results.Text(token, "text/plain")
                : Results.Text("Unknown username or wrong password.", statusCode: StatusCodes.Status401Unauthorized));
    }
}
