/*
 * Records an Error when the chosen property type of a non-vehicular property carries
 * RequiresDescription but the type description is null, empty or whitespace.
 */
using System.Collections.Generic;

using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonVehicularProperties
{
    public class PropertyTypeDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<NonVehicularProperty>
    {
        public PropertyTypeDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<NonVehicularProperty> metadataProvider)

            : base(metadataProvider)

        {
        }

        protected override void ValidateCore(NonVehicularProperty target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing or unflagged type ends the check with no record. A missing type is the
            // concern of PropertyTypeMustNotBeEmpty.
            if (target.PropertyType == null || !target.PropertyType.RequiresDescription) return;
            if (string.IsNullOrWhiteSpace(target.PropertyTypeDescription))
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(NonVehicularProperty.PropertyTypeDescription))
                    .Append($"You must describe the type of the damaged property for {MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
