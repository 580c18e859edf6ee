using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.SkidmarkLengthFrontLeft"/>, <see cref="Vehicle.SkidmarkLengthFrontRight"/>,
    /// <see cref="Vehicle.SkidmarkLengthRearLeft"/>, <see cref="Vehicle.SkidmarkLengthRearRight"/>,
    /// and <see cref="Vehicle.IsSkidmarkLengthUnknown"/> field
    /// should be cleared if the <see cref="Vehicle.IsSkidmarkLengthNotApplicable"/> is checked.
    /// </summary>
    public class ClearSkidmarkFieldsIfNotApplicable : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearSkidmarkFieldsIfNotApplicable(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.IsSkidmarkLengthNotApplicable))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            if (model.IsSkidmarkLengthNotApplicable)
            {
                // "Not applicable" and "unknown" exclude each other. This unchecks
                // IsSkidmarkLengthUnknown, and ClearSkidmarkFieldsIfUnknown does the reverse.
                // Setting the other flag to false cannot make that rule clear anything, since it
                // acts only when its flag is true.
                model.IsSkidmarkLengthUnknown = false;
                model.SkidmarkLengthFrontLeft = null;
                model.SkidmarkLengthFrontRight = null;
                model.SkidmarkLengthRearLeft = null;
                model.SkidmarkLengthRearRight = null;
            }
        }
    }
}
