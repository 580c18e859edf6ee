/*
 * Drops the operator address state description unless a state is selected and that state requires
 * a description.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainRules;

public class ClearOperatorAddressStateDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Train>
{
    public ClearOperatorAddressStateDescriptionIfNotRequired(IReferenceDataCache referenceDataCache) : base(referenceDataCache,
        nameof(Train.OperatorAddressState))
    {
    }

    protected override void ApplyRule(Train model, ReferenceDataFilter referenceData)
    {
        // A null state also clears the description, for example after the address-unknown rule has
        // removed the state.
        if (model.OperatorAddressState == null || !model.OperatorAddressState.RequiresDescription)
        {
            model.OperatorAddressStateDescription = null;
        }
    }
}
