using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// The <see cref="Vehicle.TagStateDescription"/> should be null if
    /// <see cref="Vehicle.TagState"/> is null or not a valid
    /// other state that requires a description.
    /// </summary>
    public class ClearTagStateDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public ClearTagStateDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.TagState))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // A null TagState counts as not requiring a description, so clearing the state always
            // clears TagStateDescription. The null test guards the RequiresDescription read.
            if (model.TagState is null || !model.TagState.RequiresDescription)
            {
                model.TagStateDescription = null;
            }
        }
    }
}
