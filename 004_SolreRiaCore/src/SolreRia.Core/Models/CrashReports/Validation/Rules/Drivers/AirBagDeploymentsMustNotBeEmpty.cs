/*
 * Raises an error when a driver's air bag deployment list has no entries, so some selection must
 * always be recorded rather than left blank.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class AirBagDeploymentsMustNotBeEmpty : ValidationRuleBase<Driver>
    {
        public AirBagDeploymentsMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only the entry count is checked, so the list must be non-null. What the entries are
            // and whether they conflict is left to other rules.
            if (target.AirBagDeployments.Count == 0)
            {
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.AirBagDeployments))
                    .Append($"You must indicate which air bags, if any, deployed for { MetadataProvider.GetHumanReadableDescription(target) }.");
            }
        }
    }
}
