/*
 * Warns when a recorded data recorder speed is negative. Zero and positive values pass, and an
 * empty speed is skipped here.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class DataRecorderSpeedMustNotBeLessThanZero : ValidationRuleBase<Train>
    {
        public DataRecorderSpeedMustNotBeLessThanZero(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // The early return leaves empty speeds to the emptiness rules, so this rule only ever
            // judges real numbers.
            if (!target.DataRecorderSpeed.HasValue)
            {
                return;
            }

            // Zero is allowed because the test is strictly less than zero; -1 gives a Warning.
            if (target.DataRecorderSpeed < 0)
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(Train.DataRecorderSpeed))
                    .Append($"\"Data Recorder Speed\" must not be less than zero for {MetadataProvider.GetHumanReadableDescription(target)}.")
                    ;
            }
        }
    }
}
