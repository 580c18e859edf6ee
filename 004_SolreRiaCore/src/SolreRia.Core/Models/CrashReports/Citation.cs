using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// A citation issued to a driver: the ticket number and the violation.
/// </summary>
public class Citation : DocumentNode<CrashReport>
{
    private string? _ticketNumber;
    private ViolationCode? _violationCode;
    private string? _violationCodeDescription;
    private ViolationCategory? _violationCategory;

    /// <summary>
    /// The citation's number: its position in the driver's citations, from 1.
    /// </summary>
    [JsonIgnore]
    public int Number => Index + 1;

    [MaxLength(50)]
    public string? TicketNumber
    {
        get => _ticketNumber;
        set => SetProperty(ref _ticketNumber, value);
    }

    public ViolationCode? ViolationCode
    {
        get => _violationCode;
        set => SetProperty(ref _violationCode, value);
    }

    [MaxLength(255)]
    public string? ViolationCodeDescription
    {
        get => _violationCodeDescription;
        set => SetProperty(ref _violationCodeDescription, value);
    }

    public ViolationCategory? ViolationCategory
    {
        get => _violationCategory;
        set => SetProperty(ref _violationCategory, value);
    }
}
