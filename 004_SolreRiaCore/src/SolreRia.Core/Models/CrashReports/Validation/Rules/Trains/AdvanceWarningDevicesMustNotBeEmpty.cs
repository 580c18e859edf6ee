/*
 * Reports a Failure when no advance warning device types were selected for a train. The message
 * tells the user to choose devices even if there were none.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class AdvanceWarningDevicesMustNotBeEmpty : ValidationRuleBase<Train>
    {
        public AdvanceWarningDevicesMustNotBeEmpty(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // The list is read via Count with no null guard, so it must be non-null by the time
            // this runs.
            if (target.AdvanceWarningDevices.Count == 0)
            {
                report.AddRecord(ValidationStatus.Failure)
                    .ForRule(this)
                    .AddTarget(target, nameof(Train.AdvanceWarningDevices))
                    .Append($"You must select the types of advance warning devices that were present for {MetadataProvider.GetHumanReadableDescription(target)}, if any.")
                    ;
            }
        }
    }
}
