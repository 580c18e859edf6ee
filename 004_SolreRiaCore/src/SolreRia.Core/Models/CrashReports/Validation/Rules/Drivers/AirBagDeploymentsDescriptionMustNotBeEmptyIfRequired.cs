/*
 * Raises an error when at least one selected air bag deployment is flagged RequiresDescription but
 * the description text is blank. There is no single choice to null-check; instead the flag is
 * searched across the whole deployment list.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using System.Linq;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;
    using SolreRia.Core.Models.CrashReports.ReferenceData;

    public class AirBagDeploymentsDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Driver>
    {
        public AirBagDeploymentsDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            // For example, [untagged, tagged] gets past this guard, while [untagged] or an empty
            // list returns without a record.
            if (!target.AirBagDeployments.Any(x => x.RequiresDescription))
            {
                return;
            }

            // Whitespace-only text counts as missing, just like null.
            if (string.IsNullOrWhiteSpace(target.AirBagDeploymentsDescription))
            {
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.AirBagDeploymentsDescription))
                    .Append($"You must describe the air bags that deployed for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
