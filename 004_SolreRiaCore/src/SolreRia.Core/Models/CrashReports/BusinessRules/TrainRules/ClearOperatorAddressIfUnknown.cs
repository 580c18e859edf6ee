/*
 * Wipes every operator address field, including the state description, once the operator address
 * is flagged unknown.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearOperatorAddressIfUnknown : CrashReportChildBusinessRuleBase<Train>
{
    public ClearOperatorAddressIfUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Train.IsOperatorAddressUnknown))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        if (model.IsOperatorAddressUnknown)
        {
            model.OperatorAddressStreet = null;
            model.OperatorAddressCity = null;
            model.OperatorAddressState = null;
            // The state description is cleared here too, since it depends on the state that was
            // just removed.
            model.OperatorAddressStateDescription = null;
            model.OperatorAddressPostalCode = null;
        }
    }
}
