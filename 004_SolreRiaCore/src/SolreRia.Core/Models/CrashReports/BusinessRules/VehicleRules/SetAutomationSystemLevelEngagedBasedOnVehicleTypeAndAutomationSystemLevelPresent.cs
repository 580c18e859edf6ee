using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    /// <summary>
    /// <para>
    /// Set the <see cref="Vehicle.AutomationSystemLevelEngaged"/> based on the
    /// <see cref="Vehicle.Type"/> and <see cref="Vehicle.AutomationSystemLevelPresent"/> selections.
    /// </para>
    /// <para>
    /// If this vehicle was parked, the <see cref="Vehicle.AutomationSystemLevelEngaged"/> will be set to
    /// no, because something parked couldn't be engaged. 
    /// </para>
    /// <para>
    /// Otherwise, try matching the <see cref="Vehicle.AutomationSystemLevelPresent"/> to the engaged value.
    /// This will work if present is yes or no. If present was unknown, the method will try to find a
    /// match that is unknown with the same yes/no setting.
    /// </para>
    /// </summary>
    public class SetAutomationSystemLevelEngagedBasedOnVehicleTypeAndAutomationSystemLevelPresent : CrashReportChildBusinessRuleBase<Vehicle>
    {
        /// <inheritdoc cref="BusinessRuleBase{TModel}.BusinessRuleBase(IReferenceDataCache, string[])" />
        public SetAutomationSystemLevelEngagedBasedOnVehicleTypeAndAutomationSystemLevelPresent(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Vehicle.AutomationSystemLevelPresent), nameof(Vehicle.Type))
        {
        }

        /// <inheritdoc />
        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // The finally block runs after every return below, so whatever a branch sets is
            // checked once more against CanBeEngaged.
            try
            {
                // Parked takes priority over AutomationSystemLevelPresent: the engaged value is
                // forced to No whatever is present.
                if (model.Type?.IsParked == true)
                {
                    model.AutomationSystemLevelEngaged = referenceData.GetNo<VehicleAutomationSystemLevel>();
                    return;
                }

                // If nothing is present or there is a definite Yes, a No or unknown engaged value
                // is cleared. A specific engaged level that was already chosen is kept.
                if (model.AutomationSystemLevelPresent is null || (model.AutomationSystemLevelPresent.IsYes && !model.AutomationSystemLevelPresent.IsUnknown))
                {
                    ClearNoOrUnknown(
                        () => model.AutomationSystemLevelEngaged,
                        (v) => model.AutomationSystemLevelEngaged = v);

                    return;
                }

                if (model.AutomationSystemLevelPresent.IsNo)
                {
                    model.AutomationSystemLevelEngaged = referenceData.GetFirstOrDefault<VehicleAutomationSystemLevel>(v => v.IsNo);
                    return;
                }

                // Here the present value is unknown, and the match keeps its yes/no side. Example:
                // an unknown-yes present value maps to the first engaged entry that is both
                // unknown and yes.
                if (model.AutomationSystemLevelPresent.IsUnknown)
                {
                    model.AutomationSystemLevelEngaged = referenceData.GetFirstOrDefault<VehicleAutomationSystemLevel>(
                        v => v.IsUnknown && v.IsYes == model.AutomationSystemLevelPresent.IsYes);

                }
            }
            finally
            {
                // With `== false`, the value is cleared only on an explicit incompatibility; a
                // null engaged value stays null.
                if (model.AutomationSystemLevelEngaged?.CanBeEngaged(model.AutomationSystemLevelPresent) == false)
                {
                    model.AutomationSystemLevelEngaged = null;
                }
            }
        }

        /// <summary>
        /// Clears the value only if it is a No or an unknown entry. A null value and any other
        /// entry are left as they are.
        /// </summary>
        private void ClearNoOrUnknown<T>(Func<T> getter, Action<T> setter)
            where T : ReferenceDataBase
        {
            var value = getter();
            if (value is not null)
            {
                if (value.IsNo || value.IsUnknown)
                {
                    // T is constrained to ReferenceDataBase, a class, so default here is null.
                    setter(default);
                }
            }
        }
    }
}
