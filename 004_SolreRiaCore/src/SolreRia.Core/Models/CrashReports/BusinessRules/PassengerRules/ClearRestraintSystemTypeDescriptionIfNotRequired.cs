/*
 * Removes a passenger's restraint system type description unless a restraint type is chosen and
 * its reference entry requires a description.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.PassengerRules
{
    public class ClearRestraintSystemTypeDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Passenger>
    {
        public ClearRestraintSystemTypeDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Passenger.RestraintSystemType))
        {
        }

        protected override void ApplyRule(Passenger model, ReferenceDataFilter referenceData)
        {
            // A null restraint type counts as not requiring one, so clearing or switching to a
            // plain entry also drops the text.
            if (model.RestraintSystemType == null || !model.RestraintSystemType.RequiresDescription)
            {
                model.RestraintSystemTypeDescription = null;
            }
        }
    }
}
