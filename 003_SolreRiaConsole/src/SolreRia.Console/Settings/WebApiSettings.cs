/*
 * Base for every web API option set. It supplies the -a URL option, whose default is also built
 * into the help text.
 */
using Spectre.Console;
using Spectre.Console.Cli;
using System.ComponentModel;

namespace SolreRia.Console.Settings;

public class WebApiSettings: CommandSettings
{
    private const string DefaultUrl = "https://crashreports.example/api/";

    /// <summary>
    /// The description is an interpolated constant, so the help text shows the same URL as
    /// DefaultValue.
    /// </summary>
    [Description($"The URL of the web API. (default: \"{DefaultUrl}\")"), CommandOption("-a|--api <url>")]
    [DefaultValue(DefaultUrl)]
    public string? Url { get; set; }
}
