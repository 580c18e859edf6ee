/*
 * Warns when a vehicle's tag state requires a description and none has been entered.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TagStateDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Vehicle>
    {
        public TagStateDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing tag state, or one that does not require a description, ends the check. The
            // opposite case is covered by TagStateDescriptionMustBeNullIfNotRequired.
            if (target.TagState == null)
                return;

            if (target.TagState.RequiresDescription == false)
                return;

            // the tagstate requires a description

            if (string.IsNullOrWhiteSpace(target.TagStateDescription))
            {
                // IsNullOrWhiteSpace means a blank or whitespace-only description also triggers
                // the warning, not just a null one.
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.TagStateDescription))
                    .Append("You must describe the state that issued the license plate for " + MetadataProvider.GetHumanReadableDescription(target) + ".");
            }
        }
    }
}
