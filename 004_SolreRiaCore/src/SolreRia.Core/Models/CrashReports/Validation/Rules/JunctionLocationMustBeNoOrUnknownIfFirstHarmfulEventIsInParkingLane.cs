/*
 * Raises an Alert when the first harmful event happened in a parking lane but the junction
 * location is neither No nor Unknown. Both values must be present before any comparison is made.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class JunctionLocationMustBeNoOrUnknownIfFirstHarmfulEventIsInParkingLane : ValidationRuleBase<CrashReport>
    {
        public JunctionLocationMustBeNoOrUnknownIfFirstHarmfulEventIsInParkingLane(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.FirstHarmfulEventLocation == null)
            {
                return;
            }

            if (target.JunctionLocation == null)
            {
                return;
            }

            // The two accepted values are IsNo and IsUnknown. For example, parking lane with a
            // junction location that is No passes, while parking lane with any other known
            // junction location gets an Alert on JunctionLocation quoting the event location's
            // Name.
            if (target.FirstHarmfulEventLocation.IsParkingLane && (!target.JunctionLocation.IsUnknown && !target.JunctionLocation.IsNo))
            {
                report.AddRecord(ValidationStatus.Alert)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.JunctionLocation))
                    .Append("Relation to Junction must be \"Not an interchange area\" or \"Unknown\" if the Location of First Harmful Event is \"" + target.FirstHarmfulEventLocation.Name + ".\"");
            }
        }
    }
}
