/*
 * Flags a property type description as Disallowed on a non-vehicular property when no property
 * type is chosen or the chosen type lacks RequiresDescription.
 */
using System.Collections.Generic;

using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonVehicularProperties
{
    public class PropertyTypeDescriptionMustBeNullIfNotRequired : ValidationRuleBase<NonVehicularProperty>
    {
        public PropertyTypeDescriptionMustBeNullIfNotRequired(IMetadataProvider<NonVehicularProperty> metadataProvider)

            : base(metadataProvider)

        {
        }

        protected override void ValidateCore(NonVehicularProperty target, ValidationReport report, IDictionary<string, object> context)
        {
            // Returning on a null description first means only a set description can fail. A
            // missing type then counts as not requiring one, so any non-null text, even empty,
            // with no type or an unflagged type yields one Disallowed record.
            if (target.PropertyTypeDescription == null) return;
            if (target.PropertyType == null || !target.PropertyType.RequiresDescription)
                report.AddRecord(ValidationStatus.Disallowed)
                    .ForRule(this)
                    .AddTarget(target, nameof(NonVehicularProperty.PropertyTypeDescription))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(NonVehicularProperty.PropertyTypeDescription)} must be null if {nameof(NonVehicularProperty.PropertyType)} does not have the RequiresDescription tag.");
        }
    }
}
