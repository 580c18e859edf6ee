/*
 * Warns when a driver has an air bag deployment description although no selected deployment
 * carries the RequiresDescription flag. A single flagged entry anywhere in the list is enough to
 * allow the description. The companion rule below turns the same Any test into a requirement.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using System.Linq;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;
    using SolreRia.Core.Models.CrashReports.ReferenceData;

    public class AirBagDeploymentsDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Driver>
    {
        public AirBagDeploymentsDescriptionMustBeNullIfNotRequired(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            // An empty list makes Any false, so with no deployments any non-null description, even
            // an empty string, is flagged. The list is read directly and must be non-null.
            if (!target.AirBagDeployments.Any(x => x.RequiresDescription) && target.AirBagDeploymentsDescription != null)
            {
                report
                    .AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.AirBagDeploymentsDescription))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.AirBagDeploymentsDescription)} must be null if {nameof(target.AirBagDeployments)} does not have the RequiresDescription tag.");
            }
        }
    }
}
