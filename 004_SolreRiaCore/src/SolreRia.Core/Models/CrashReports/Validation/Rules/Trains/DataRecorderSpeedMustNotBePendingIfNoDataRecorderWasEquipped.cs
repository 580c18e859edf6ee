/*
 * Warns when a train's data recorder speed is marked pending although no equipment status shows an
 * event data recorder. The record targets the pending flag itself, not the speed value.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class DataRecorderSpeedMustNotBePendingIfNoDataRecorderWasEquipped : ValidationRuleBase<Train>
    {
        public DataRecorderSpeedMustNotBePendingIfNoDataRecorderWasEquipped(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // An empty equipment status list makes Any false, so a pending flag with no statuses
            // at all is also reported.
            if (!target.EquipmentStatuses.Any(x => x.IsEventDataRecorderEquipped) &&
                target.IsDataRecorderSpeedPending)
            {
                // AppendLine then Append gives a two-line message: the rule itself, then a hint
                // that toggling the recorder box clears the flag.
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(Train.IsDataRecorderSpeedPending))
                    .AppendLine($"Data recorder speed value must not be pending if {MetadataProvider.GetHumanReadableDescription(target)} has no event data recorder.")
                    .Append($"(This error could be an artifact from an older crash report version; check/uncheck the event data recorder box to fix it quickly.)")
                    ;
            }
        }
    }
}
