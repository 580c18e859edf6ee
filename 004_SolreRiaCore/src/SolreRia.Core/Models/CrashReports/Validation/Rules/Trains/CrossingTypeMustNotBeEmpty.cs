/*
 * Reports a Failure when the crossing type of a train is still null. Any chosen value passes, and
 * the record targets the CrossingType property.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class CrossingTypeMustNotBeEmpty : ValidationRuleBase<Train>
    {
        public CrossingTypeMustNotBeEmpty(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only a null value is reported; nothing about the chosen crossing type is inspected.
            if (target.CrossingType == null)
            {
                report.AddRecord(ValidationStatus.Failure)
                    .ForRule(this)
                    .AddTarget(target, nameof(Train.CrossingType))
                    .Append($"You must select the type of crossing that {MetadataProvider.GetHumanReadableDescription(target)} was on at the time of the crash.")
                    ;
            }
        }
    }
}
