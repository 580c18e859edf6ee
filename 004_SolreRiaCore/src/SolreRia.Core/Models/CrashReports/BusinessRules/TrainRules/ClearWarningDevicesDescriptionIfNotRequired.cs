/*
 * Clears the warning devices description when no selected warning device requires one, so free
 * text stays only while a selection calls for it.
 */
using System.Linq;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearWarningDevicesDescriptionIfNotRequired : CrashReportValueCollectionBusinessRuleBase<Train, TrainWarningDeviceList, TrainWarningDevice>
{
    public ClearWarningDevicesDescriptionIfNotRequired(IReferenceDataCache referenceDataCache) : base(referenceDataCache)
    {
    }

    protected override void ApplyRule(Train model, TrainWarningDeviceList collection, ReferenceDataFilter referenceData)
    {
        // Any returns false on an empty list, so deselecting every device also clears the
        // description.
        if (!collection.Any(x => x.RequiresDescription))
        {
            model.WarningDevicesDescription = null;
        }
    }
}
