/*
 * Reports an engineer whose EMS response agency description is filled in although the chosen
 * agency does not ask for a description. The record is at Information level, targets
 * EmsResponseAgencyDescription, and names the field in code form through GetCodeDescription.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers;

public class EmsResponseAgencyDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Engineer>
{
    public EmsResponseAgencyDescriptionMustBeNullIfNotRequired(IMetadataProvider<Engineer> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Engineer target, ValidationReport report, IDictionary<string, object> context)
    {
        // A null agency counts as not requiring a description, so a description left behind after
        // the agency is cleared is still reported.
        if (target.EmsResponseAgency == null || !target.EmsResponseAgency.RequiresDescription)
        {
            // Any non-null value fails here, including "" and whitespace.
            if (target.EmsResponseAgencyDescription is not null)
            {
                report.AddRecord(ValidationStatus.Information)
                    .ForRule(this)
                    .AddTarget(target, nameof(Engineer.EmsResponseAgencyDescription))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Engineer.EmsResponseAgencyDescription)} must be null if {nameof(Engineer.EmsResponseAgency)} does not have the RequiresDescription tag.");
            }
        }
    }
}
