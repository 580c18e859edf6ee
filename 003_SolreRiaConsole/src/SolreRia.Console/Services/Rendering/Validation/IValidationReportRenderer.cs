using ECrash.Core.Models.Validation;
using SolreRia.Console.Settings;

namespace SolreRia.Console.Services.Rendering.Validation;

/// <summary>
/// Writes a validation report to the console's standard output.
/// </summary>
public interface IValidationReportRenderer
{
    Task RenderAsync(ValidationReport report, ValidationReportFormat format);
}
