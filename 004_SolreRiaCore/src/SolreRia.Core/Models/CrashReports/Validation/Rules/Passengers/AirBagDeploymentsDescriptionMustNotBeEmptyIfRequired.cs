/*
 * Warns when at least one selected air bag deployment has the RequiresDescription flag and the
 * passenger's deployment description is null, empty or only whitespace.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class AirBagDeploymentsDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Passenger>
    {
        public AirBagDeploymentsDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Passenger target, ValidationReport report, IDictionary<string, object> context)
        {
            // Example: with two deployments where only the second is flagged, Any returns true,
            // execution continues, and the description becomes mandatory. With an empty list the
            // method returns here.
            if (!target.AirBagDeployments.Any(x => x.RequiresDescription))
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(target.AirBagDeploymentsDescription))
            {
                report.AddRecord(ValidationStatus.Warning).
                       ForRule(this).
                       AddTarget(target, "AirBagDeploymentsDescription").
                       Append($"You must describe the air bags that deployed for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
