/*
 * Requires a non-blank EMS response agency description when the engineer's selected agency carries
 * RequiresDescription. When it is blank, an Error is recorded with a user-facing message.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers;

public class EmsResponseAgencyDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Engineer>
{
    public EmsResponseAgencyDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Engineer> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Engineer target, ValidationReport report, IDictionary<string, object> context)
    {
        // Check for null before reading RequiresDescription. Without an agency there is nothing to
        // describe, and whether an agency must be chosen is left to
        // EmsResponseAgencyMustNotBeEmpty.
        if (target.EmsResponseAgency == null)
        {
            return;
        }

        if (!target.EmsResponseAgency.RequiresDescription)
        {
            return;
        }

        // Null, empty and whitespace-only text all count as missing. For example, "  " produces
        // the Error.
        if (string.IsNullOrWhiteSpace(target.EmsResponseAgencyDescription))
        {
            report.AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(Engineer.EmsResponseAgencyDescription))
                .Append($"You must describe the EMS agency that transported {MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }

}
