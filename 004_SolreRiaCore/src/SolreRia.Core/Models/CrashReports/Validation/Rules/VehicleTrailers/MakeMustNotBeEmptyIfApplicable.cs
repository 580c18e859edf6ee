/*
 * Requires a trailer make unless the make is marked unknown. When it is missing, the rule adds an
 * error record on Make asking the user to enter it or select Unknown.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleTrailers;

public class MakeMustNotBeEmptyIfApplicable : ValidationRuleBase<VehicleTrailer>
{
    public MakeMustNotBeEmptyIfApplicable(IMetadataProvider<VehicleTrailer> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(VehicleTrailer target,
                                         ValidationReport report,
                                         IDictionary<string, object> context)
    {
        // An unknown make skips the requirement here. MakeMustBeNullIfUnknown checks that state
        // instead.
        if (target.IsMakeUnknown)
        {
            // do not validate
            return;
        }

        // Null, empty and whitespace-only makes all fail, so a value of three spaces still
        // produces the error.
        if (string.IsNullOrWhiteSpace(target.Make))
        {
            report.AddRecord(ValidationStatus.Error)
                  .ForRule(this)
                  .AddTarget(target,
                             nameof(target.Make))
                  .Append($"You must enter the make of {this.MetadataProvider.GetHumanReadableDescription(target)} or select Unknown.");
        }
    }
}
