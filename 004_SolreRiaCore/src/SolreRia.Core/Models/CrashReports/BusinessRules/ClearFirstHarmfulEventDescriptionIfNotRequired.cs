/*
 * Clears the first harmful event description whenever no first harmful event is chosen or the
 * chosen event does not require a description, so the text only stays while it applies.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules;

public class
    ClearFirstHarmfulEventDescriptionIfNotRequired : CrashReportBusinessRuleBase
{
    public ClearFirstHarmfulEventDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(CrashReport.FirstHarmfulEvent))
    {
    }

    protected override void ApplyRule(CrashReport model, ReferenceDataFilter referenceData,
        DocumentPropertyChangedEventArgs? change)
    {
        if (model.FirstHarmfulEvent == null || !model.FirstHarmfulEvent.RequiresDescription)
            model.FirstHarmfulEventDescription = null;
    }
}
