/*
 * Flags a train whose advance warning device description is set while none of its selected devices
 * carries RequiresDescription. The message uses code-level names from GetCodeDescription instead
 * of user-facing text.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class AdvanceWarningDevicesDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Train>
    {
        public AdvanceWarningDevicesDescriptionMustBeNullIfNotRequired(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // An empty device list makes Any false, so it counts as not requiring text. Only null
            // passes, so a description of "" is still reported as an Error.
            if (!target.AdvanceWarningDevices.Any(x => x.RequiresDescription) && target.AdvanceWarningDevicesDescription != null)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Train.AdvanceWarningDevicesDescription))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Train.AdvanceWarningDevicesDescription)} must be null if {nameof(Train.AdvanceWarningDevices)} does not have the RequiresDescription tag.")
                    ;
            }
        }
    }
}
