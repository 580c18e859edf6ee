/*
 * Requires the advance warning device description whenever at least one selected device carries
 * RequiresDescription. It mirrors the rule that demands null when no device does.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class AdvanceWarningDevicesDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Train>
    {
        public AdvanceWarningDevicesDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // Leaves early when nothing asks for a description, so an empty list or untagged
            // devices never produce a record here.
            if (!target.AdvanceWarningDevices.Any(x => x.RequiresDescription))
            {
                return;
            }

            // Null, empty and whitespace-only descriptions all fail the same way.
            if (string.IsNullOrWhiteSpace(target.AdvanceWarningDevicesDescription))
            {
                report.AddRecord(ValidationStatus.Failure)
                    .ForRule(this)
                    .AddTarget(target, nameof(Train.AdvanceWarningDevicesDescription))
                    .Append($"You must describe the advance warning devices of {MetadataProvider.GetHumanReadableDescription(target)}.")
                    ;
            }
        }
    }
}
