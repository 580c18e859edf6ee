using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    /// <summary>
    /// Represents a validation rule to ensure that <see cref="Vehicle.RoadwayAlignment"/>
    /// must not be <see langword="null"/>.
    /// </summary>
    public class RoadwayAlignmentMustNotBeEmpty : ValidationRuleBase<Vehicle>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="RoadwayAlignmentMustNotBeEmpty"/> for a specified metadata provider.
        /// </summary>
        /// <param name="metadataProvider">The metadata provider to be used for property descriptions.</param>
        public RoadwayAlignmentMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider)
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
            // This check ignores travel direction, so it applies even when the direction is
            // NotOnTrafficway.
            if (target.RoadwayAlignment == null)
            {
                // A null alignment is Incomplete here, but can also raise an Error in the
                // NotOnTrafficway rule for the same vehicle.
                report.AddRecord(ValidationStatus.Incomplete)
                    .ForRule(this)
                    .AddTarget(target, nameof(Vehicle.RoadwayAlignment))
                    .Append("You must select the alignment of the roadway on which " + MetadataProvider.GetHumanReadableDescription(target) + " was traveling.");
            }
        }
    }
}
