/*
 * Raises an Error when the passenger has an air bag deployment description but none of the
 * selected deployments carries the RequiresDescription flag.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class AirBagDeploymentsDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Passenger>
    {
        public AirBagDeploymentsDescriptionMustBeNullIfNotRequired(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Passenger target, ValidationReport report, IDictionary<string, object> context)
        {
            // Any scans the whole list, so one flagged entry among several is enough to allow a
            // description. An empty list gives false, so with no deployments any non-null
            // description is reported, even an empty string.
            if (!target.AirBagDeployments.Any(x => x.RequiresDescription))
            {
                if (target.AirBagDeploymentsDescription != null)
                {
                    report.AddRecord(ValidationStatus.Error).
                           ForRule(this).
                           AddTarget(target, "AirBagDeploymentsDescription").
                           Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.AirBagDeploymentsDescription)} must be null if {nameof(target.AirBagDeployments)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
