/*
 * Warns when an engineer carries a race description that the chosen race does not call for. The
 * description is unneeded when Race is null or lacks the RequiresDescription flag. The companion
 * rule below errors when a required description is blank.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class RaceDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Engineer>
    {
        public RaceDescriptionMustBeNullIfNotRequired(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Engineer target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing race counts the same as an untagged one.
            if (target.Race == null || !target.Race.RequiresDescription)
            {
                // Only null passes, so an empty or whitespace string still draws the warning.
                if (target.RaceDescription != null)
                {
                    // The status is Warning, with a message built from the code description and
                    // property names.
                    report
                        .AddRecord(ValidationStatus.Warning)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.RaceDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.RaceDescription)} must be null if {nameof(target.Race)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
