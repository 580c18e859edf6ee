/*
 * Option set for getting a token: the web API URL plus a username and password, with no token
 * option and no added validation.
 */
using Spectre.Console.Cli;
using System.ComponentModel;

namespace SolreRia.Console.Settings;

/// <summary>
/// Repeats the two credential options itself instead of deriving from AuthenticationSettings.
/// </summary>
public class GetTokenSettings: WebApiSettings
{
    [Description("The username to use when authenticating with the web API."),
     CommandOption("-u|--user <username>")]
    public string? Username { get; set; }

    [Description("The password to use when authenticating with the web API."),
     CommandOption("-p|--password <password>")]
    public string? Password { get; set; }
}
