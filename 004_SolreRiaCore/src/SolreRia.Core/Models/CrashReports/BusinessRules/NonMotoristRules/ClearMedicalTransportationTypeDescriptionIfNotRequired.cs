/*
 * Drops a non-motorist's medical transportation type description unless a transportation type is
 * chosen and its reference entry requires a description.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonMotoristRules
{
    public class ClearMedicalTransportationTypeDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<NonMotorist>
    {
        public ClearMedicalTransportationTypeDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(NonMotorist.MedicalTransportationType))
        {
        }

        protected override void ApplyRule(NonMotorist model, ReferenceDataFilter referenceData)
        {
            // A null type counts as not requiring one, so clearing the transportation type also
            // clears this free-text description.
            if (model.MedicalTransportationType == null || !model.MedicalTransportationType.RequiresDescription)
            {
                model.MedicalTransportationTypeDescription = null;
            }
        }
    }
}
