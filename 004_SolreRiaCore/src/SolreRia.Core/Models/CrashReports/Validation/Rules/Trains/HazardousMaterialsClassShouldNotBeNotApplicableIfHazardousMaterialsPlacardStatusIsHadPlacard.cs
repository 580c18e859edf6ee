/*
 * Suggests an improvement when the train had a placard but its hazardous material class is Not
 * applicable.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class HazardousMaterialsClassShouldNotBeNotApplicableIfHazardousMaterialsPlacardStatusIsHadPlacard : ValidationRuleBase<Train>
    {
        public HazardousMaterialsClassShouldNotBeNotApplicableIfHazardousMaterialsPlacardStatusIsHadPlacard(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // Both values must be set. If either is missing, the not-empty rules report it and
            // this rule stays silent.
            if (target.HazardousMaterialsPlacardStatus == null || target.HazardousMaterialClass == null)
            {
                return;
            }
            // Only the pairing of HadPlacard true with IsNotApplicable true is reported. It is a
            // SuggestedImprovement, not an Error, so the combination is questioned rather than
            // rejected.
            if (target.HazardousMaterialsPlacardStatus.HadPlacard && target.HazardousMaterialClass.IsNotApplicable)
            {
                report.AddRecord(ValidationStatus.SuggestedImprovement)
                      .ForRule(this)
                      .AddTarget(target, nameof(Train.HazardousMaterialClass))
                      .Append(MetadataProvider.GetHumanReadableDescription(target) + "'s Hazardous Materials Class should not be \"Not applicable\" if the train has a placard.");
            }
        }
    }
}
