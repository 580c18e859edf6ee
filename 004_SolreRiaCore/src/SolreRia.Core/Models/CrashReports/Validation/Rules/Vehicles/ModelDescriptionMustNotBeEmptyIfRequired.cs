/*
 * Adds a missing record when the vehicle's selected model is tagged as requiring a description but
 * the description is null, empty or whitespace.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class ModelDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Vehicle>
    {
        public ModelDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // With no model selected nothing is required; ModelMustNotBeEmpty reports that case
            // separately.
            if (target.Model == null)
            {
                return;
            }

            if (!target.Model.RequiresDescription)
            {
                return;
            }

            // Whitespace counts as empty here, so a description of only spaces is reported as
            // missing.
            if (string.IsNullOrWhiteSpace(target.ModelDescription))
            {
                report.AddRecord(ValidationStatus.Missing)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.ModelDescription))
                    .Append($"You must describe the model of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
