/*
 * Warns when a passenger's air bag deployment list has no entries, asking the user to record which
 * air bags deployed, if any.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class AirBagDeploymentsMustNotBeEmpty : ValidationRuleBase<Passenger>
    {
        public AirBagDeploymentsMustNotBeEmpty(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Passenger target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only a Count of zero triggers the warning. The contents of a non-empty list are left
            // to the other deployment rules.
            if (target.AirBagDeployments.Count == 0)
            {
                report.AddRecord(ValidationStatus.Warning)
                      .ForRule(this)
                      .AddTarget(target, nameof(target.AirBagDeployments))
                      .Append($"You must indicate which air bags, if any, deployed for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
