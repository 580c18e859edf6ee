/*
 * Sets LicensePlateType from IsTagMissing, the property registered with the base.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class SetLicensePlateTypeBasedOnIsTagMissing : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public SetLicensePlateTypeBasedOnIsTagMissing(IReferenceDataCache referenceDataCache, params string[] properties) : base(referenceDataCache, nameof(Vehicle.IsTagMissing)) { }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            if (model == null) return;

            // This branch owns the field outright. A missing tag gives NotApplicable, and a
            // present tag clears the type to null even if it held a real value.
            if (model.IsTagMissing)
                model.LicensePlateType = referenceData.GetNotApplicable<LicensePlateType>();
            else
                model.LicensePlateType = null;
        }
    }
}
