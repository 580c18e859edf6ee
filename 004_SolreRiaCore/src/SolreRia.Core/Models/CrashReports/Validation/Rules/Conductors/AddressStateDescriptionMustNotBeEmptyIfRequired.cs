/*
 * Reports an Error when the Conductor's AddressState has RequiresDescription but
 * AddressStateDescription is null, empty or whitespace. With the must-be-null rule, this means a
 * description is present exactly when the chosen state calls for one.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class AddressStateDescriptionMustNotBeEmptyIfRequired
        : ValidationRuleBase<Conductor>
    {
        public AddressStateDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }

        
        protected override void ValidateCore(Conductor target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing state or an untagged state raises nothing here. For example, "  " with a
            // tagged state fails, while "  " with no state is left to the must-be-null rule.
            if (target.AddressState == null)
            {
                return;
            }
            if (!target.AddressState.RequiresDescription)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(target.AddressStateDescription))
            {
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Conductor.AddressStateDescription))
                    .Append($"You must describe the state from the address of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
