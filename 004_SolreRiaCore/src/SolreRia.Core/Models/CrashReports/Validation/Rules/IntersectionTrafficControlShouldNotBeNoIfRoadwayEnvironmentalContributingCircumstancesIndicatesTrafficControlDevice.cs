/*
 * Warns when a crash report lists a roadway environmental contributing circumstance marked as a
 * traffic control device, but its intersection traffic control is answered No or Not Applicable.
 * ValidateCore first returns early when there is nothing to compare. It then adds at most one
 * Warning record, targeting IntersectionTrafficControl, to the report passed in.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using System.Collections.Generic;
    using System.Linq;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class IntersectionTrafficControlShouldNotBeNoIfRoadwayEnvironmentalContributingCircumstancesIndicatesTrafficControlDevice : ValidationRuleBase<CrashReport>
    {
        public IntersectionTrafficControlShouldNotBeNoIfRoadwayEnvironmentalContributingCircumstancesIndicatesTrafficControlDevice(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // An empty circumstances list or an unanswered traffic control question cannot
            // conflict, so neither produces a record.
            if (target.RoadwayEnvironmentalContributingCircumstances.Count == 0)
            {
                return;
            }

            if (target.IntersectionTrafficControl == null)
            {
                return;
            }

            if (target.RoadwayEnvironmentalContributingCircumstances.Any(x => x.IsTrafficControlDevice))
            {
                // Both IsNo and IsNotApplicable trigger the warning, and the message quotes the
                // selected value's Name so the user sees which answer conflicts.
                if (target.IntersectionTrafficControl.IsNo || target.IntersectionTrafficControl.IsNotApplicable)
                {
                    report.AddRecord(ValidationStatus.Warning)
                        .ForRule(this)
                        .AddTarget(target, nameof(CrashReport.IntersectionTrafficControl))
                        .Append("Intersection traffic control should not be \"" + target.IntersectionTrafficControl.Name + "\" if environmental conditions includes \"traffic control device\".");
                }
            }
        }
    }
}
