/*
 * Reports a Failure when a train's collision type has not been chosen. Null is the only state
 * checked; any non-null value passes whatever it holds.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class CollisionTypeMustNotBeEmpty : ValidationRuleBase<Train>
    {
        public CollisionTypeMustNotBeEmpty(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null is reported; the record targets the CollisionType property so the failure
            // attaches to that field.
            if (target.CollisionType == null)
            {
                report.AddRecord(ValidationStatus.Failure)
                    .ForRule(this)
                    .AddTarget(target, nameof(Train.CollisionType))
                    .Append($"You must indicate how the vehicle struck by {MetadataProvider.GetHumanReadableDescription(target)} was moving with regards to the crossing at the time of the crash.")
                    ;
            }
        }
    }
}
