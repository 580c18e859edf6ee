/*
 * Reports an Error when the selected make requires a description and the description is blank. It
 * does nothing when no make is selected or the make does not require one.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MakeDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Vehicle>
    {
        public MakeDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing make is left to the rule that requires a make.
            if (target.Make == null)
                return;

            if (!target.Make.RequiresDescription)
                return;

            // Null, an empty string and whitespace-only text all fail.
            if (string.IsNullOrWhiteSpace(target.MakeDescription))
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.MakeDescription))
                    .Append($"You must describe the make of {MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
