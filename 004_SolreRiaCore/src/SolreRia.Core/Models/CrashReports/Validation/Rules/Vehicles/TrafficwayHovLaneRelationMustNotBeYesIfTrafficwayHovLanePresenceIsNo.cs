using System.Collections.Generic;
using System.Linq;


namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;
    using SolreRia.Core.Models.CrashReports.ReferenceData;

    /// <summary>
    /// Cross-field check: a relation flagged Yes contradicts a presence flagged No. Every other
    /// pairing passes, including values that carry neither flag.
    /// </summary>
    public class TrafficwayHovLaneRelationMustNotBeYesIfTrafficwayHovLanePresenceIsNo : ValidationRuleBase<Vehicle>
    {
        public TrafficwayHovLaneRelationMustNotBeYesIfTrafficwayHovLanePresenceIsNo(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }


        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // If TrafficwayHovLanePresence have not yet been entered, bail out here since we can't check anything.
            // Tests 78000200 and 78000100 will tell the user that they need to provide this information.
            if ((target.TrafficwayHovLanePresence == null) || (target.TrafficwayHovLaneRelation == null))
            {
                // Both fields must be present. The two empty-field rules already report a missing
                // value, so reporting it here too would duplicate the record.
                return;
            }

            // If the selected TrafficwayHovLanePresence has the No tag, this test fails (see PCRS Doc ID 78000300)
            if ( target.TrafficwayHovLanePresence.IsNo && target.TrafficwayHovLaneRelation.IsYes )
            {
                // Only the relation field is added as a target, although presence is part of the
                // condition.
                report.AddRecord(ValidationStatus.NotApplicable)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.TrafficwayHovLaneRelation))
                    .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.TrafficwayHovLaneRelation)} must not be Yes when {nameof(Vehicle.TrafficwayHovLanePresence)} has the {ReferenceDataBase.TagNames.No} tag.");
            }
        }
    }
}
