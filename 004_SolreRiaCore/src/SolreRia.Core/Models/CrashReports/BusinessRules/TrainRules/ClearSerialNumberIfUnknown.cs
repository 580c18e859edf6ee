/*
 * Nulls the serial number when it is flagged unknown, so the flag and a stored number never appear
 * together.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearSerialNumberIfUnknown : CrashReportChildBusinessRuleBase<Train>
{
    public ClearSerialNumberIfUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Train.IsSerialNumberUnknown))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        if (model.IsSerialNumberUnknown)
        {
            model.SerialNumber = null;
        }
    }
}
