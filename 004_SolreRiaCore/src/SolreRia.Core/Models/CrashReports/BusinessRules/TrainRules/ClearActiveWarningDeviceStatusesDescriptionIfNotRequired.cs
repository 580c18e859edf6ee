/*
 * Clears the train's free-text description of active warning device statuses when none of the
 * selected statuses requires a description, so the text never outlives the choice that called for
 * it.
 */
using System.Linq;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearActiveWarningDeviceStatusesDescriptionIfNotRequired : CrashReportValueCollectionBusinessRuleBase<Train, TrainActiveWarningDeviceStatusList, TrainActiveWarningDeviceStatus>
{
    public ClearActiveWarningDeviceStatusesDescriptionIfNotRequired(IReferenceDataCache referenceDataCache) : base(referenceDataCache)
    {
    }

    protected override void ApplyRule(Train model, TrainActiveWarningDeviceStatusList collection, ReferenceDataFilter referenceData)
    {
        // Any returns false for an empty list, so removing every status also clears the
        // description.
        if (!collection.Any(x => x.RequiresDescription))
        {
            model.ActiveWarningDeviceStatusesDescription = null;
        }
    }
}
