/*
 * Clears the free-text crash manner description whenever no crash manner is selected or the
 * selected one does not require a description, so leftover text cannot outlast the choice that
 * allowed it.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules;

public class
    ClearCrashMannerDescriptionIfNotRequired : CrashReportBusinessRuleBase
{
    public ClearCrashMannerDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(CrashReport.CrashManner))
    {
    }

    protected override void ApplyRule(CrashReport model, ReferenceDataFilter referenceData,
        DocumentPropertyChangedEventArgs? change)
    {
        if (model.CrashManner == null || !model.CrashManner.RequiresDescription)
            model.CrashMannerDescription = null;
    }
}
