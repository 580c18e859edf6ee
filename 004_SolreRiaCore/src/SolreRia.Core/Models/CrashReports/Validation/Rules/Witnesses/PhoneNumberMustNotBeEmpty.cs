/*
 * Requires every witness to have a phone number. A blank one adds an error record on PhoneNumber
 * that names the witness by its human-readable description.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Witnesses;

public class PhoneNumberMustNotBeEmpty : ValidationRuleBase<Witness>
{
    public PhoneNumberMustNotBeEmpty(IMetadataProvider<Witness> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Witness target,
                                         ValidationReport report,
                                         IDictionary<string, object> context)
    {
        // Null, empty and whitespace-only numbers all fail. Only presence is checked, not format;
        // length is left to PhoneNumberMustBeWithinMaximumLength.
        if (string.IsNullOrWhiteSpace(target.PhoneNumber))
        {
            report.AddRecord(ValidationStatus.Error)
                  .ForRule(this)
                  .AddTarget(target,
                             nameof(target.PhoneNumber))
                  .Append($"You must enter the phone number of {this.MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
