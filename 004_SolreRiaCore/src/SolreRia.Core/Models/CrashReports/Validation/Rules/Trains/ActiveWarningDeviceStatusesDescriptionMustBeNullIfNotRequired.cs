/*
 * Flags a train whose active warning device description is filled in although none of its selected
 * statuses carries RequiresDescription. Stray text left behind after the selections change is
 * reported with code-level names instead of the human-readable description.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class ActiveWarningDeviceStatusesDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Train>
    {
        public ActiveWarningDeviceStatusesDescriptionMustBeNullIfNotRequired(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // Any over an empty list is false, so no statuses counts as "not required". Only null
            // passes, so an empty string is still set: statuses that all lack RequiresDescription
            // plus a description of "" give an Error.
            if (!target.ActiveWarningDeviceStatuses.Any(x => x.RequiresDescription) && target.ActiveWarningDeviceStatusesDescription != null)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Train.ActiveWarningDeviceStatusesDescription))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Train.ActiveWarningDeviceStatusesDescription)} must be null if {nameof(Train.ActiveWarningDeviceStatuses)} does not have the RequiresDescription tag.")
                    ;
            }
        }
    }
}
