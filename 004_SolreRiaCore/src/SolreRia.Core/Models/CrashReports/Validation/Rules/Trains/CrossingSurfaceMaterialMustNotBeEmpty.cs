/*
 * Reports a Failure when no crossing surface material has been selected for a train. The
 * description rules depend on this value and treat null as "no description required".
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class CrossingSurfaceMaterialMustNotBeEmpty : ValidationRuleBase<Train>
    {
        public CrossingSurfaceMaterialMustNotBeEmpty(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // Null is the only state reported here; a chosen material passes regardless of its
            // tags.
            if (target.CrossingSurfaceMaterial == null)
            {
                report.AddRecord(ValidationStatus.Failure)
                    .ForRule(this)
                    .AddTarget(target, nameof(Train.CrossingSurfaceMaterial))
                    .Append($"You must select the surface material for the train crossing that {MetadataProvider.GetHumanReadableDescription(target)} was on at the time of the crash.")
                    ;
            }
        }
    }
}
