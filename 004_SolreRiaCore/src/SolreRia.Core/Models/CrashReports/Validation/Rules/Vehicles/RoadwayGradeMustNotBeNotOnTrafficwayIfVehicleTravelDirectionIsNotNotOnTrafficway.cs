using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    /// <summary>
    /// Represents a validation rule to ensure that <see cref="Vehicle.RoadwayGrade"/>
    /// must not be "NotOnTrafficway" if <see cref="Vehicle.TravelDirection"/> is not "NotOnTrafficway".
    /// </summary>
    public class RoadwayGradeMustNotBeNotOnTrafficwayIfVehicleTravelDirectionIsNotNotOnTrafficway : ValidationRuleBase<Vehicle>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="RoadwayGradeMustNotBeNotOnTrafficwayIfVehicleTravelDirectionIsNotNotOnTrafficway"/> for a specified metadata provider.
        /// </summary>
        /// <param name="metadataProvider">The metadata provider to be used for property descriptions.</param>
        public RoadwayGradeMustNotBeNotOnTrafficwayIfVehicleTravelDirectionIsNotNotOnTrafficway(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        { }

        /// <summary>
        /// Performs the validation of the target object.
        /// </summary>
        /// <param name="target">The target object to be validated.</param>
        /// <param name="report">The current report in which to report a validation record if the target object fails validation.</param>
        /// <param name="context">A dictionary of relevant user-defined parameters.</param>
        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // This validation rule cascades.
            // If the questions occurring prior to this one weren't answered correctly then this answer won't be either.
            if (target.TravelDirection == null || target.RoadwayGrade == null)
            {
                    // A null grade is skipped, unlike in the counterpart rule. Null never counts
                    // as NotOnTrafficway, and RoadwayGradeMustNotBeEmpty reports it.
                    return;
            }

            // This one is special and occurs for both directions for a reason.
            if (target.TravelDirection.IsNotOnTrafficway == false)
            {
                // This is reached only with both values set: a direction lacking the
                // NotOnTrafficway tag paired with a NotOnTrafficway grade.
                if (target.RoadwayGrade.IsNotOnTrafficway)
                {
                    // This mirrors the rule that requires NotOnTrafficway, so a mismatch either
                    // way becomes an Error.
                    report.AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .AddTarget(target, nameof(Vehicle.RoadwayGrade))
                        .Append(MetadataProvider.GetCodeDescription(target) + "." + nameof(Vehicle.RoadwayGrade) + " must not be NotOnTrafficway if " + nameof(Vehicle.TravelDirection) + " is not NotOnTrafficway.");
                }
            }
        }
    }
}
