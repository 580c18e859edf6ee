/*
 * Enforces that a pending data recorder speed carries no value. Having a speed and the pending
 * flag both set is reported as an Error phrased in code-level names.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class DataRecorderSpeedMustBeNullIfPending : ValidationRuleBase<Train>
    {
        public DataRecorderSpeedMustBeNullIfPending(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // Both conditions must hold: a value with pending false, or pending true with no
            // value, passes. For example, 35 with pending true is reported.
            if (target.DataRecorderSpeed.HasValue && target.IsDataRecorderSpeedPending)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Train.DataRecorderSpeed))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Train.DataRecorderSpeed)} must be null when {nameof(Train.IsDataRecorderSpeedPending)} is true.");
            }
        }
    }
}
