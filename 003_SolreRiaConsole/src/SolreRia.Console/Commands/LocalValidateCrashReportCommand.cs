/*
 * Validates a crash report file offline against reference data read from a second JSON file and
 * prints the outcome. ExecuteAsync loads the report and stores the reference data in the shared
 * cache. It then refreshes the report from that cache and the injected business rules, runs the
 * validator and renders its report in the requested format. The cache must be updated before
 * FreshenCrashReport, because that method reads it back through GetAll.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;
using SolreRia.Console.Services.Rendering.Validation;
using SolreRia.Console.Services.Serialization;
using SolreRia.Console.Settings;
using SolreRia.Core.Models.CrashReports;
using Newtonsoft.Json.Linq;
using Spectre.Console.Cli;

namespace SolreRia.Console.Commands;

public class LocalValidateCrashReportCommand : AsyncCommand<ValidateLocalCrashReportSettings>
{
    private readonly ICrashReportSerializer _serializer;
    private readonly IValidator<CrashReport> _validator;
    private readonly IValidationReportRenderer _renderer;
    private readonly IReferenceDataCache _referenceDataCache;
    private readonly IList<IBusinessRule<CrashReport>> _businessRules;

    public LocalValidateCrashReportCommand(
        ICrashReportSerializer serializer,
        IValidator<CrashReport> validator,
        IValidationReportRenderer renderer,
        IReferenceDataCache referenceDataCache,
        IList<IBusinessRule<CrashReport>> businessRules)
    {
        _serializer = serializer;
        _validator = validator;
        _renderer = renderer;
        _referenceDataCache = referenceDataCache;
        _businessRules = businessRules;
    }

    public override async Task<int> ExecuteAsync(CommandContext context, ValidateLocalCrashReportSettings settings)
    {
        var crashReport = await _serializer.LoadAsync(settings.CrashReportPath);
        // The reference data file must hold a JSON object at the top level; an array or a plain
        // value throws here.
        if (JToken.Parse(await File.ReadAllTextAsync(settings.ReferenceDataPath)) is not JObject referenceDataJObject)
        {
            throw new Exception("No valid reference data JSON data found");
        }

        // Accepts either a bare reference data object or one wrapped under a ReferenceData
        // property, which is the shape the crash report download command prints.
        if (referenceDataJObject.ContainsKey("ReferenceData"))
        {
            referenceDataJObject = (JObject)referenceDataJObject["ReferenceData"]!;
        }

        var referenceData = referenceDataJObject.ToObject<ReferenceDataList>();

        _referenceDataCache.Update(referenceData);
        FreshenCrashReport(crashReport);

        // A fresh, empty state dictionary for each run, passed to the validator.
        var state = new Dictionary<string, object>();

        var validationReport = _validator.Validate(crashReport, state);
        await _renderer.RenderAsync(validationReport, settings.Format);
        // Exits with 0 when the report is valid; otherwise the exit code is the validation status
        // converted to its integer value.
        return validationReport.IsValid ? 0 : (int)validationReport.Status;
    }

    private void FreshenCrashReport(CrashReport crashReport)
    {
        // Both steps run inside the scope returned by SuspendNotifications, which is disposed only
        // after the business rules have been applied.
        using (crashReport.SuspendNotifications())
        {
            crashReport.SynchronizeReferenceData(_referenceDataCache.GetAll());
            crashReport.ApplyBusinessRulesOnce(_businessRules);
        }
    }
}
