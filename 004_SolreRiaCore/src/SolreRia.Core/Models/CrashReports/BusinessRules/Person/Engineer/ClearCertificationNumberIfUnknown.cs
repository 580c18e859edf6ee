/*
 * Nulls the engineer's certification number once it is flagged unknown, so a leftover number
 * cannot sit next to that flag.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.EngineerRules;

public class ClearCertificationNumberIfUnknown
    : CrashReportChildBusinessRuleBase<Engineer>
{
    public ClearCertificationNumberIfUnknown(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Engineer.IsCertificationNumberUnknown))
    {
    }

    protected override void ApplyRule(
        Engineer model,
        ReferenceDataFilter referenceData)
    {
        // With the flag false, the entered number is kept as is.
        if (model.IsCertificationNumberUnknown)
        {
            model.CertificationNumber = null;
        }
    }
}
