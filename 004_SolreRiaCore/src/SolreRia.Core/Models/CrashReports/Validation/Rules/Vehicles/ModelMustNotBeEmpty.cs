/*
 * Adds a missing record targeting Model when a vehicle has no model selected, with a message that
 * names the vehicle through the metadata provider.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class ModelMustNotBeEmpty : ValidationRuleBase<Vehicle>
    {
        public ModelMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null counts as empty; any selected model passes, whatever its tags.
            if (target.Model == null)
            {
                report.AddRecord(ValidationStatus.Missing)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.Model))
                    .Append($"You must select the model of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
