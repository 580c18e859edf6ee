using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;


namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    /// <summary>
    /// Flags a vehicle whose sequence of events includes a cross-centerline event but whose
    /// trafficway division does not carry the No flag. An empty division is left to
    /// TrafficwayDivisionMustNotBeEmpty, and an empty event list means there is nothing to check.
    /// </summary>
    public class TrafficwayDivisionMustNotBeDividedIfSequenceOfEventsInvolvesCrossCenterline : ValidationRuleBase<Vehicle>
    {
        public TrafficwayDivisionMustNotBeDividedIfSequenceOfEventsInvolvesCrossCenterline(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }


        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // We can't check this unless the trafficway division is non-empty.
            if (target.TrafficwayDivision == null) return;

            // We can't check this unless the sequence of events is non-empty.
            if (target.SequenceOfEvents == null || target.SequenceOfEvents.Count == 0) return;

            // We only need to check this if one of the events has CrossCenterline=true
            if (target.SequenceOfEvents.Any((ve) => ve.Event != null && ve.Event.IsCrossCenterline))
            {
                // Only a division flagged No passes. Any() stops at the first crossing event, and
                // entries with a null Event are ignored rather than throwing.
                if (!target.TrafficwayDivision.IsNo)
                {
                    report.AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .AddTarget(target, nameof(Vehicle.TrafficwayDivision))
                        .Append($"The traffic division for {this.MetadataProvider.GetHumanReadableDescription(target)} must be \"Not Divided\" if the sequence of events includes \"Cross centerline.\"");
                }
            }
        }
    }
}
