/*
 * Reports, at Information level, an engineer who has a certification number stored while also
 * being flagged as having an unknown certification number. The record targets the
 * CertificationNumber field.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers;

public class CertificationNumberMustBeNullIfUnknown : ValidationRuleBase<Engineer>
{
    public CertificationNumberMustBeNullIfUnknown(IMetadataProvider<Engineer> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Engineer target, ValidationReport report, IDictionary<string, object> context)
    {
        // Both conditions must hold for a record to be added. A null number with the flag set
        // passes, and so does any number with the flag false. An empty string with the flag set is
        // still reported.
        if (target.CertificationNumber is not null && target.IsCertificationNumberUnknown)
        {
            report.AddRecord(ValidationStatus.Information)
                .ForRule(this)
                .AddTarget(target, nameof(Engineer.CertificationNumber))
                .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Engineer.CertificationNumber)} must be null when {nameof(Engineer.IsCertificationNumberUnknown)} is true.");
        }
    }
}
