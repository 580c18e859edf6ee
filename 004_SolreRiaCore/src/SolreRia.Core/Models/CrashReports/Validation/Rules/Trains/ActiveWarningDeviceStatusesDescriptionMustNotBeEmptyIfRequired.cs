/*
 * Demands a description of the active warning device statuses once any selected status carries
 * RequiresDescription. It is the counterpart of the rule that demands null when none does, so
 * between them every combination is covered.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class ActiveWarningDeviceStatusesDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Train>
    {
        public ActiveWarningDeviceStatusesDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // When no status needs a description there is nothing to demand here, and the
            // null-if-not-required rule takes over.
            if (!target.ActiveWarningDeviceStatuses.Any(x => x.RequiresDescription))
            {
                return;
            }

            // Whitespace-only text such as "  " fails here just as null or empty does.
            if (string.IsNullOrWhiteSpace(target.ActiveWarningDeviceStatusesDescription))
            {
                report.AddRecord(ValidationStatus.Failure)
                    .ForRule(this)
                    .AddTarget(target, nameof(Train.ActiveWarningDeviceStatusesDescription))
                    .Append($"You must describe the status of the active warning devices for {MetadataProvider.GetHumanReadableDescription(target)}.")
                    ;
            }
        }
    }
}
