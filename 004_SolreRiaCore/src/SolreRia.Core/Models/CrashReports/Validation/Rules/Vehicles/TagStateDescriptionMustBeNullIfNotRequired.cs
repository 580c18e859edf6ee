/*
 * Reports an error when a vehicle has a tag state description even though its tag state is missing
 * or does not require one. This is the counterpart of TagStateDescriptionMustNotBeEmptyIfRequired.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TagStateDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Vehicle>
    {
        public TagStateDescriptionMustBeNullIfNotRequired(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // if the state is null, or the state doesn't require a description, ensure the description is empty.

            if (target.TagState == null
                || target.TagState.RequiresDescription == false)
            {
                // The check is for null only, so a non-null description of any length fails.
                // Example: TagState null with any description gives an error, and so does a tag
                // state with RequiresDescription false.
                if (target.TagStateDescription != null)
                {
                    report.AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.TagStateDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.TagStateDescription)} must be null if {nameof(target.TagState)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
