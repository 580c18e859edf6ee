/*
 * Clears the train's advance warning devices description when no selected device requires a
 * description, keeping the text tied to a selection that needs it.
 */
using System.Linq;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearAdvanceWarningDevicesDescriptionIfNotRequired : CrashReportValueCollectionBusinessRuleBase<Train, TrainAdvanceWarningDeviceList, TrainAdvanceWarningDevice>
{
    public ClearAdvanceWarningDevicesDescriptionIfNotRequired(IReferenceDataCache referenceDataCache) : base(referenceDataCache)
    {
    }

    protected override void ApplyRule(Train model, TrainAdvanceWarningDeviceList collection, ReferenceDataFilter referenceData)
    {
        // An empty device list counts as "none requires it", so the description is cleared.
        if (!collection.Any(x => x.RequiresDescription))
        {
            model.AdvanceWarningDevicesDescription = null;
        }
    }
}
