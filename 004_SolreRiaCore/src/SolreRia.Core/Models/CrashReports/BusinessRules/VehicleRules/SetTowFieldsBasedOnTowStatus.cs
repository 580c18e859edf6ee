/*
 * Keeps the tow fields in step with TowStatus, the property registered with the base.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class SetTowFieldsBasedOnTowStatus : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public SetTowFieldsBasedOnTowStatus(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Vehicle.TowStatus)) { }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // Any status other than Yes, null included, resets the service, its unknown flag and
            // the description, and marks the authority NotApplicable.
            if (model.TowStatus == null || !model.TowStatus.IsYes)
            {
                model.TowService = null;
                model.IsTowServiceUnknown = false;
                model.TowAuthority = referenceData.GetNotApplicable<TowAuthority>();
                model.TowAuthorityDescription = null;
            }
            else if (model.TowAuthority != null)
            {
                // With Yes, only a leftover NotApplicable authority is cleared, so a real
                // authority is kept.
                if (model.TowAuthority.IsNotApplicable)
                    model.TowAuthority = null;
            }
        }
    }
}
