/*
 * Derives LicensePlateType from TagState and IsTagStateUnknown, the two properties registered with
 * the base.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class SetLicensePlateTypeBasedOnTagState : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public SetLicensePlateTypeBasedOnTagState(IReferenceDataCache referenceDataCache, params string[] properties) : base(referenceDataCache, nameof(Vehicle.TagState), nameof(Vehicle.IsTagStateUnknown)) { }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // A missing tag takes precedence, so the NotApplicable type set for a missing tag is
            // left alone here.
            if (model == null || model.IsTagMissing) return;

            // The unknown flag is tested before TagState, so it wins over any state. A null state
            // or the code "LA" clears the type, and any other code picks the first out-of-state
            // type.
            if (model.IsTagStateUnknown)
                model.LicensePlateType = referenceData.GetUnknown<LicensePlateType>();
            else if (model.TagState == null || model.TagState.Code == "LA")
                model.LicensePlateType = null;
            else
                model.LicensePlateType = referenceData.GetFirst<LicensePlateType>(x => x.IsOutOfState);
        }
    }
}
