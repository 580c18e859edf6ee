/*
 * Reports an Invalid record when the driver's selected race requires a description and the
 * description is blank. It stays silent when Race is null or lacks RequiresDescription.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class RaceDescriptionMustNotBeEmptyIfRequired
        : ValidationRuleBase<Driver>
    {
        public RaceDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.Race == null)
            {
                return; // the upstream validation rule ensures that this will be filled out
            }

            // Values without the flag need no description. The companion null rule handles
            // unwanted text.
            if (!target.Race.RequiresDescription)
            {
                return;
            }

            // Null, empty and whitespace-only descriptions all produce the record.
            if (string.IsNullOrWhiteSpace(target.RaceDescription))
            {
                report.AddRecord(ValidationStatus.Invalid)
                    .ForRule(this)
                    .AddTarget(target, nameof(Driver.RaceDescription))
                    .Append($"You must describe the race of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
