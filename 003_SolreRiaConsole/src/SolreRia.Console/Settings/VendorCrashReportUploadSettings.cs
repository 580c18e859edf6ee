/*
 * Upload options: the inherited crash report path and credentials plus optional reviewing-officer
 * details. Each detail is an independent long-only option that holds a nullable string. None of
 * these options is checked or combined here, so a missing value stays null for the command to
 * handle.
 */
using Spectre.Console.Cli;
using System.ComponentModel;

namespace SolreRia.Console.Settings;

public class VendorCrashReportUploadSettings: VendorCrashReportSettings
{
    [Description("The reviewing officer's rank."),
     CommandOption("--rank <rank>")]
    public string? ReviewingOfficerRank { get; set; }
    
    [Description("The reviewing officer's first name."),
     CommandOption("--first-name <first-name>")]
    public string? ReviewingOfficerFirstName { get; set; }
    
    [Description("The reviewing officer's middle name."),
     CommandOption("--middle-name <middle-name>")]
    public string? ReviewingOfficerMiddleName { get; set; }
    
    [Description("The reviewing officer's last name."),
     CommandOption("--last-name <last-name>")]
    public string? ReviewingOfficerLastName { get; set; }
    
    [Description("The reviewing officer's name suffix."),
     CommandOption("--name-suffix <name-suffix>")]
    public string? ReviewingOfficerNameSuffix { get; set; }

    [Description("The reviewing officer's badge number."),
     CommandOption("--officer-id <badge-number>")]
    public string? ReviewingOfficerId { get; set; }
}
