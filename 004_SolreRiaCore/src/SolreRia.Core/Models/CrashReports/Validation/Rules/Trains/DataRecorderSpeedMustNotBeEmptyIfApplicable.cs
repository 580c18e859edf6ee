/*
 * Requires a data recorder speed only when some equipment status says an event data recorder was
 * fitted. Marking the speed pending excuses the missing value, so the other rules decide what
 * pending may coexist with.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class DataRecorderSpeedMustNotBeEmptyIfApplicable : ValidationRuleBase<Train>
    {
        public DataRecorderSpeedMustNotBeEmptyIfApplicable(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // With no equipment status showing a recorder, including an empty list, no speed is
            // demanded at all.
            if (!target.EquipmentStatuses.Any(x => x.IsEventDataRecorderEquipped))
            {
                return;
            }

            // A pending speed is allowed to be empty; only a non-pending, valueless speed is
            // reported as a Failure.
            if (!target.IsDataRecorderSpeedPending)
            {
                if (!target.DataRecorderSpeed.HasValue)
                {
                    report.AddRecord(ValidationStatus.Failure)
                        .ForRule(this)
                        .AddTarget(target, nameof(Train.DataRecorderSpeed))
                        .Append($"You must enter the data recorder speed for {MetadataProvider.GetHumanReadableDescription(target)} or select Unknown.")
                        ;
                }
            }
        }
    }
}
