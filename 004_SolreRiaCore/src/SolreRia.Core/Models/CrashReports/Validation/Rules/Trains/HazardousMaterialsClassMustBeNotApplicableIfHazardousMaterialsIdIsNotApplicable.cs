/*
 * Issues a SystemWarning when the hazardous materials ID is flagged not applicable but the chosen
 * class is not the Not applicable option.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class HazardousMaterialsClassMustBeNotApplicableIfHazardousMaterialsIdIsNotApplicable : ValidationRuleBase<Train>
    {
        public HazardousMaterialsClassMustBeNotApplicableIfHazardousMaterialsIdIsNotApplicable(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // Because && binds tighter than ||, this returns early when the ID is null without the
            // not-applicable flag, or when no class is set. The second condition also ensures the
            // class is not null when it is dereferenced below.
            if ((target.HazardousMaterialsId == null && !target.IsHazardousMaterialsIdNotApplicable) && !target.IsHazardousMaterialsIdNotApplicable || target.HazardousMaterialClass == null)
            {
                return;
            }

            // When an ID is present and the flag is false, the early return is skipped, but this
            // test is false, so nothing is reported.
            if (target.IsHazardousMaterialsIdNotApplicable && !target.HazardousMaterialClass.IsNotApplicable)
            {
                report.AddRecord(ValidationStatus.SystemWarning)
                      .ForRule(this)
                      .AddTarget(target, nameof(Train.HazardousMaterialClass))
                      .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Train.HazardousMaterialClass)} needs to be \"Not applicable\" if {nameof(Train.HazardousMaterialsId)} is not applicable.");
            }
        }
    }
}
