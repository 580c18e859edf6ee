/*
 * Clears the event data recorder speed and its pending flag when no equipment status on the train
 * reports an event data recorder.
 */
using System.Linq;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearDataRecorderSpeedIfNotEquipped : CrashReportValueCollectionBusinessRuleBase<Train, TrainEquipmentStatusList, TrainEquipmentStatus>
{
    public ClearDataRecorderSpeedIfNotEquipped(IReferenceDataCache referenceDataCache) : base(referenceDataCache)
    {
    }

    protected override void ApplyRule(Train model, TrainEquipmentStatusList collection, ReferenceDataFilter referenceData)
    {
        // An empty status list has no equipped entry, so it also clears both fields.
        if (!collection.Any(x => x.IsEventDataRecorderEquipped))
        {
            model.DataRecorderSpeed = null;
            // The pending flag is reset as well, so it does not stay true once the speed itself is
            // gone.
            model.IsDataRecorderSpeedPending = false;
        }
    }
}
