/*
 * Records an Error when no property type is selected for a damaged non-vehicular property, naming
 * the property through the metadata provider's human-readable description.
 */
using System.Collections.Generic;

using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonVehicularProperties
{
    public class PropertyTypeMustNotBeEmpty : ValidationRuleBase<NonVehicularProperty>
    {
        public PropertyTypeMustNotBeEmpty(IMetadataProvider<NonVehicularProperty> metadataProvider)

            : base(metadataProvider)

        {
        }

        protected override void ValidateCore(NonVehicularProperty target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null fails. A chosen type that needs a description is checked further by the
            // type description rules.
            if (target.PropertyType == null)
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(NonVehicularProperty.PropertyType))
                    .Append($"You must indicate what type of property was damaged for {MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
