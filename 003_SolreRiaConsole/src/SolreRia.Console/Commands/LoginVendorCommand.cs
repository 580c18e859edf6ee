/*
 * Exchanges a vendor username and password for a token by posting them to the token endpoint, and
 * writes the raw response body to standard output.
 */
using SolreRia.Console.Settings;
using Flurl;
using Flurl.Http;
using Spectre.Console;
using Spectre.Console.Cli;

namespace SolreRia.Console.Commands;

public class LoginVendorCommand : AsyncCommand<GetTokenSettings>
{
    public override async Task<int> ExecuteAsync(CommandContext context, GetTokenSettings settings)
    {
        try
        {
            var body = new { settings.Username, settings.Password };

            // Passing false as fullyEncode keeps the slashes in the segment as path separators.
            var token = await settings.Url
                .AppendPathSegment("vendor/token/v1", false)
                .PostJsonAsync(body)
                .ReceiveString();

            await System.Console.Out.WriteLineAsync(token);

            return 0;
        }
        catch (FlurlHttpException ex)
        {
            AnsiConsole.WriteException(ex);
            // An HTTP failure exits with the response status code, or with -1 when no response was
            // received.
            return ex.StatusCode ?? -1;
        }
        catch (Exception ex)
        {
            AnsiConsole.WriteException(ex);
            return -1;
        }
    }
}
