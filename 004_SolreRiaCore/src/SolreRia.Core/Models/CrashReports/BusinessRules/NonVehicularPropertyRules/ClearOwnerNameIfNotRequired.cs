/*
 * Clears the property owner's name once the owner name is flagged unknown.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonVehicularPropertyRules
{
    public class ClearOwnerNameIfNotRequired : CrashReportChildBusinessRuleBase<NonVehicularProperty>
    {
        public ClearOwnerNameIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(NonVehicularProperty.IsOwnerNameUnknown))
        {
        }

        protected override void ApplyRule(NonVehicularProperty model, ReferenceDataFilter referenceData)
        {
            // A false flag leaves the entered name as it is, and this rule never sets the flag.
            if (model.IsOwnerNameUnknown)
            {
                model.OwnerName = null;
            }
        }
    }
}
