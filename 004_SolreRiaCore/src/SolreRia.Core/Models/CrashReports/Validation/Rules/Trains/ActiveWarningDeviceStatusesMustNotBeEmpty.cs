/*
 * Reports a Failure when a train has no active warning device statuses selected at all. The record
 * points at the list property itself, not at any single entry.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class ActiveWarningDeviceStatusesMustNotBeEmpty : ValidationRuleBase<Train>
    {
        public ActiveWarningDeviceStatusesMustNotBeEmpty(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // Count is read without a null check, so the list must exist when this runs. An empty
            // list is the only case reported.
            if (target.ActiveWarningDeviceStatuses.Count == 0)
            {
                report.AddRecord(ValidationStatus.Failure)
                    .ForRule(this)
                    .AddTarget(target, nameof(Train.ActiveWarningDeviceStatuses))
                    .Append($"You must select which warning devices were functional for {MetadataProvider.GetHumanReadableDescription(target)}, if any.")
                    ;
            }
        }
    }
}
