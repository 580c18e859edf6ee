/*
 * Drops a property's type description unless a property type is chosen and its reference entry
 * requires a description.
 */
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonVehicularPropertyRules
{
    public class ClearPropertyTypeDescriptionIfNotRequired :
        CrashReportChildBusinessRuleBase<NonVehicularProperty>
    {
        public ClearPropertyTypeDescriptionIfNotRequired(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(NonVehicularProperty.PropertyType))
        {
        }

        protected override void ApplyRule(NonVehicularProperty model, ReferenceDataFilter referenceData)
        {
            // A null property type counts as not requiring one, so clearing the type also clears
            // its free-text description.
            if (model.PropertyType == null || !model.PropertyType.RequiresDescription)
            {
                model.PropertyTypeDescription = null;
            }
        }
    }
}
