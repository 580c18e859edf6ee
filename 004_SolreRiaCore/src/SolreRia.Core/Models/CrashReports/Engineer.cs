using System.ComponentModel.DataAnnotations;

namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The engineer of a train involved in the crash.
/// </summary>
public class Engineer : Person
{
    private string? _certificationNumber;
    private bool _isCertificationNumberUnknown;

    /// <summary>
    /// The engineer's certification number.
    /// </summary>
    [MaxLength(50)]
    public string? CertificationNumber
    {
        get => _certificationNumber;
        set => SetProperty(ref _certificationNumber, value);
    }

    public bool IsCertificationNumberUnknown
    {
        get => _isCertificationNumberUnknown;
        set => SetProperty(ref _isCertificationNumberUnknown, value);
    }
}
