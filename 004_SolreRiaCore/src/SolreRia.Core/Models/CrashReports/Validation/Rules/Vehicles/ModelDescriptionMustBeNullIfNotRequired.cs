/*
 * Reports an error when a vehicle holds a model description while its model is absent or is not
 * tagged as requiring a description.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class ModelDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Vehicle>
    {
        public ModelDescriptionMustBeNullIfNotRequired(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // A description is allowed only for a selected model that requires one; a null model
            // falls through, so a description with no model is reported.
            if (target.Model != null && target.Model.RequiresDescription)
            {
                return;
            }

            // An empty string is not null and is still reported;
            // ModelDescriptionMustNotBeEmptyIfRequired covers the opposite case.
            if (target.ModelDescription != null)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.ModelDescription))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.ModelDescription)} must be null if {nameof(target.Model)} does not have the RequiresDescription tag.");
            }
        }
    }
}
