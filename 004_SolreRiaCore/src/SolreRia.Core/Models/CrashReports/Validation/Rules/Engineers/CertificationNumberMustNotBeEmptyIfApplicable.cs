/*
 * Requires a non-blank certification number for every engineer who is not flagged as having an
 * unknown number. When it is blank, an Error is recorded with a message built from the engineer's
 * human-readable description.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers;

public class CertificationNumberMustNotBeEmptyIfApplicable : ValidationRuleBase<Engineer>
{
    public CertificationNumberMustNotBeEmptyIfApplicable(IMetadataProvider<Engineer> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Engineer target, ValidationReport report, IDictionary<string, object> context)
    {
        // The unknown flag exempts the engineer entirely. In that case the paired must-be-null
        // rule governs the field instead.
        if (target.IsCertificationNumberUnknown)
        {
            return;
        }

        // Null, empty and whitespace-only values all fail this check.
        if (string.IsNullOrWhiteSpace(target.CertificationNumber))
        {
            report.AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(Engineer.CertificationNumber))
                .Append($"You must enter the certification number for {MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
