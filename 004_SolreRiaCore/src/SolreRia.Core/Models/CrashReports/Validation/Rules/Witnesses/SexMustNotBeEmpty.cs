/*
 * Requires a witness's sex to be selected. When it is missing, the rule adds an error record on
 * Sex that names the witness by its human-readable description.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Witnesses;

public class SexMustNotBeEmpty : ValidationRuleBase<Witness>
{
    public SexMustNotBeEmpty(IMetadataProvider<Witness> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Witness target,
                                         ValidationReport report,
                                         IDictionary<string, object> context)
    {
        // Only null fails. Any selected value passes, because this rule does not look at which
        // value was chosen.
        if (target.Sex == null)
        {
            report.AddRecord(ValidationStatus.Error)
                  .ForRule(this)
                  .AddTarget(target,
                             nameof(Witness.Sex))
                  .Append($"You must select the sex of {this.MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
