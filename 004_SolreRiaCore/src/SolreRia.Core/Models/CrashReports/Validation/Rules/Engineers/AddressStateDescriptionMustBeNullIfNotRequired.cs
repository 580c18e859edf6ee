/*
 * Reports an engineer whose address state description is set while the selected state does not ask
 * for one. The finding is recorded as Information rather than Error, targets the
 * AddressStateDescription field, and names it in code form via GetCodeDescription.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers;

public class AddressStateDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Engineer>
{
    public AddressStateDescriptionMustBeNullIfNotRequired(IMetadataProvider<Engineer> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Engineer target, ValidationReport report, IDictionary<string, object> context)
    {
        // A missing state is treated the same as a state without RequiresDescription, so a
        // leftover description after the state is cleared is reported too.
        if (target.AddressState == null || !target.AddressState.RequiresDescription)
        {
            // The test is "not null" rather than IsNullOrWhiteSpace, so an empty string such as ""
            // is also reported.
            if (target.AddressStateDescription is not null)
            {
                report.AddRecord(ValidationStatus.Information)
                    .ForRule(this)
                    .AddTarget(target, nameof(Engineer.AddressStateDescription))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Engineer.AddressStateDescription)} must be null if {nameof(Engineer.AddressState)} does not have the RequiresDescription tag.");
            }
        }
    }
}
