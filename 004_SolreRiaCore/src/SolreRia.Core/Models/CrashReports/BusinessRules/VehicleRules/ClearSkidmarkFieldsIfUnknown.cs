using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.SkidmarkLengthFrontLeft"/>, <see cref="Vehicle.SkidmarkLengthFrontRight"/>,
    /// <see cref="Vehicle.SkidmarkLengthRearLeft"/>, and <see cref="Vehicle.SkidmarkLengthRearRight"/> field
    /// should be null if the <see cref="Vehicle.IsSkidmarkLengthUnknown"/> is checked.
    /// </summary>
    public class ClearSkidmarkFieldsIfUnknown : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearSkidmarkFieldsIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.IsSkidmarkLengthUnknown))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            if (model.IsSkidmarkLengthUnknown)
            {
                // This is the mirror of ClearSkidmarkFieldsIfNotApplicable: it unchecks
                // IsSkidmarkLengthNotApplicable and nulls all four lengths. The other rule acts
                // only on a true flag, so setting it false here starts nothing further.
                model.IsSkidmarkLengthNotApplicable = false;
                model.SkidmarkLengthFrontLeft = null;
                model.SkidmarkLengthFrontRight = null;
                model.SkidmarkLengthRearLeft = null;
                model.SkidmarkLengthRearRight = null;
            }
        }
    }
}
