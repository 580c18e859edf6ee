/*
 * Removes any recorded data recorder speed while the speed is marked as pending, so a pending
 * speed and an actual value never coexist.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearDataRecorderSpeedIfPending : CrashReportChildBusinessRuleBase<Train>
{
    public ClearDataRecorderSpeedIfPending(IReferenceDataCache referenceDataCache) : base(referenceDataCache,
        nameof(Train.IsDataRecorderSpeedPending))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        if (model.IsDataRecorderSpeedPending)
        {
            model.DataRecorderSpeed = null;
        }
    }
}
