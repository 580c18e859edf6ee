/*
 * Holds the command-line credentials that web API commands add to the inherited API URL option,
 * and rejects a username given together with a token.
 */
using Spectre.Console;
using Spectre.Console.Cli;
using System.ComponentModel;

namespace SolreRia.Console.Settings;

public class AuthenticationSettings: WebApiSettings
{
    [Description("The username to use when authenticating with the web API."),
     CommandOption("-u|--user <username>")]
    public string? Username { get; set; }

    [Description("The password to use when authenticating with the web API."),
     CommandOption("-p|--password <password>")]
    public string? Password { get; set; }

    [Description("The token to use when authenticating with the web API."),
     CommandOption("-t|--token <token>")]
    public string? Token { get; set; }

    /// <summary>
    /// Takes the base result first, then replaces it with an error whenever both Username and Token
    /// are set, whatever the base returned. The password is not part of this check.
    /// </summary>
    public override ValidationResult Validate()
    {
        var result = base.Validate();

        if (Username is not null && Token is not null)
        {
            result = ValidationResult.Error("You cannot specify both a username and a token.");
        }

        return result;
    }
}
