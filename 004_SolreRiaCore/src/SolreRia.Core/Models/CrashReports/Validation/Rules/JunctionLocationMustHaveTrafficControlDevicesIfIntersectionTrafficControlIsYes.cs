/*
 * Raises an Alert when intersection traffic control is Yes but the selected junction location is
 * not one flagged HasTrafficControlDevices. Both properties are targeted in the record.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class JunctionLocationMustHaveTrafficControlDevicesIfIntersectionTrafficControlIsYes : ValidationRuleBase<CrashReport>
    {
        public JunctionLocationMustHaveTrafficControlDevicesIfIntersectionTrafficControlIsYes(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // Either field being unanswered skips the check, so a partly filled report produces no
            // alert here.
            if (target.JunctionLocation == null || target.IntersectionTrafficControl == null)
            {
                return;
            }

            // Only IsYes triggers the check. Other traffic control answers never alert here,
            // whatever the junction location.
            if (target.IntersectionTrafficControl.IsYes && !target.JunctionLocation.HasTrafficControlDevices)
            {
                report.AddRecord(ValidationStatus.Alert)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.JunctionLocation))
                    .AddTarget(target, nameof(CrashReport.IntersectionTrafficControl))
                    .Append("Relation to Junction must be either \"Crossover Related\", \"Driveway/Access Related\", \"Entrance/Exit Ramp Related\", \"Intersection Related\" or \"Other\" if Intersection Traffic Control is not \"No Control\".");
            }
        }
    }
}
