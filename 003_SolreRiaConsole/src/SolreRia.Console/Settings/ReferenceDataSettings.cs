/*
 * Reference-data options: indented JSON output and an optional ETag, which must be sixteen
 * hexadecimal digits.
 */
using Spectre.Console;
using Spectre.Console.Cli;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace SolreRia.Console.Settings;

public class ReferenceDataSettings: WebApiSettings
{
    /// <summary>
    /// Anchored at both ends, so "00ff00FF00ff00ff" passes, while a "0x" prefix or a fifteen-digit
    /// value fails.
    /// </summary>
    public static readonly Regex EtagRegex = new("^[0-9a-fA-F]{16}$");
    
    [CommandOption("-i|--indent"), Description("Indents the JSON output.")]
    public bool Indent { get; set; }
    
    [CommandOption("--etag <etag>"), Description("The ETag to use when checking for updated reference data.")]
    public string? ETag { get; set; }

    public override ValidationResult Validate()
    {
        var parentResult = base.Validate();
        
        // The ETag is checked only when the base validation succeeded and an ETag was given. An
        // omitted ETag is always accepted.
        if (parentResult.Successful && ETag is not null && !EtagRegex.IsMatch(ETag))
        {
            parentResult = ValidationResult.Error("etag parameter should be 16 hexadecimal digits");
        }

        return parentResult;
    }
}
