/*
 * Reports an Errored record when a driver has a pre-collision stability description that the
 * selected stability value does not call for. It is the reverse of the rule that requires text
 * when RequiresDescription is set.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class PreCollisionStabilityDescriptionMustBeNullIfNotRequired
        : ValidationRuleBase<Driver>
    {
        public PreCollisionStabilityDescriptionMustBeNullIfNotRequired(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null stability is treated the same as a value without the flag.
            if (target.PreCollisionStability == null || !target.PreCollisionStability.RequiresDescription)
            {
                // The test is against null only, so "" or "   " is still reported here.
                if (target.PreCollisionStabilityDescription != null)
                {
                    // The message uses the code-level description and property names, so it reads
                    // as a data error rather than a prompt to the user.
                    report.AddRecord(ValidationStatus.Errored)
                        .ForRule(this)
                        .AddTarget(target, nameof(Driver.PreCollisionStabilityDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Driver.PreCollisionStabilityDescription)} must be null if {nameof(Driver.PreCollisionStability)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
