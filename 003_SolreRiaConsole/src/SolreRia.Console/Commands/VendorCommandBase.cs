/*
 * Base class for vendor commands. ExecuteAsync obtains a usable bearer token and hands it to the
 * subclass's ExecuteAsyncCore. Any exception is printed and turned into an exit code. Subclasses
 * only implement ExecuteAsyncCore and share the Logger.
 */
using Castle.Core.Logging;
using SolreRia.Console.Settings;
using Flurl;
using Flurl.Http;
using Microsoft.IdentityModel.JsonWebTokens;
using Spectre.Console;
using Spectre.Console.Cli;

namespace SolreRia.Console.Commands;

public abstract class VendorCommandBase<T> : AsyncCommand<T> where T : AuthenticationSettings
{
    protected VendorCommandBase(ILogger logger)
    {
        Logger = logger;
    }

    protected ILogger Logger { get; }

    public override async Task<int> ExecuteAsync(CommandContext context, T settings)
    {
        try
        {
            var token = await RenewTokenAsync(settings.Token, settings);
            return await ExecuteAsyncCore(context, settings, token);
        }
        catch (FlurlHttpException ex)
        {
            AnsiConsole.WriteException(ex);
            // HTTP failures exit with the response status code, or with -1 if none was received;
            // any other exception gives -1.
            return ex.StatusCode ?? -1;
        }
        catch (Exception ex)
        {
            AnsiConsole.WriteException(ex);
            return -1;
        }
    }

    protected abstract Task<int> ExecuteAsyncCore(CommandContext context, T settings, string token);

    protected async Task<string?> RenewTokenAsync(string? token, T settings)
    {
        // Without both a username and a password no renewal is possible, so the supplied token,
        // possibly null, is returned unchanged.
        if (settings.Username is null || settings.Password is null)
        {
            return token;
        }

        if (token is not null)
        {
            // A token is reused only when more than ten minutes remain before its expiry; a token
            // expiring in eight minutes is renewed.
            if (new JsonWebToken(token).ValidTo - DateTime.UtcNow > TimeSpan.FromMinutes(10))
            {
                return token;
            }

            Logger.Debug("Renewing token...");
        }
        else
        {
            Logger.Debug("Acquiring token...");
        }

        // Posts the same credentials as the login command; the response body is the new token.
        return await settings.Url
            .AppendPathSegment("vendor/token/v1", false)
            .PostJsonAsync(new { settings.Username, settings.Password })
            .ReceiveString();
    }
}
