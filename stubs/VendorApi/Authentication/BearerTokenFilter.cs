// Stand-in for the vendor web API: the bearer token check of every vendor path but the sign-in.
namespace VendorApi.Authentication;

/// <summary>
/// Answers 401 unless the request carries "Authorization: Bearer &lt;token&gt;" with a valid token of this API; keeps the
/// signed-in user for the endpoint (<see cref="GetUser" />).
/// </summary>
public class BearerTokenFilter : IEndpointFilter
{
    private const string UserKey = "VendorApi.User";

    private readonly TokenService _tokens;

    public BearerTokenFilter(TokenService tokens)
    {
        _tokens = tokens;
    }

    /// <summary>
    /// The user whose token the request carries.
    /// </summary>
    public static SignedInUser GetUser(HttpContext context)
    {
        return context.Items[UserKey] as SignedInUser
               ?? throw new InvalidOperationException("The request has no signed-in user: the endpoint is not behind the bearer token filter.");
    }

    public async ValueTask<object?> InvokeAsync(EndpointFilterInvocationContext context, EndpointFilterDelegate next)
    {
        var header = context.HttpContext.Request.Headers.Authorization.ToString();
        const string scheme = "Bearer ";

        if (!header.StartsWith(scheme, StringComparison.OrdinalIgnoreCase)
            || await _tokens.ValidateTokenAsync(header.Substring(scheme.Length).Trim()) is not { } user)
        {
            context.HttpContext.Response.Headers.WWWAuthenticate = "Bearer";
            return Results.Text("A valid bearer token of vendor/token/v1 is required.", statusCode: StatusCodes.Status401Unauthorized);
        }

        context.HttpContext.Items[UserKey] = user;
        return await next(context);
    }
}
