/*
 * Adds a record when a witness's AddressState has RequiresDescription set but
 * AddressStateDescription is null, empty or whitespace only. IsAddressUnknown is not consulted
 * here.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Witnesses
{
    public class AddressStateDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Witness>
    {
        public AddressStateDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Witness> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Witness target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing state is reported by AddressStateMustNotBeEmptyIfApplicable, so it is
            // skipped here.
            if (target.AddressState is null)
                return;

            if (!target.AddressState.RequiresDescription)
                return;

            // For example, a description made only of spaces fails, because IsNullOrWhiteSpace
            // treats it as empty.
            if (string.IsNullOrWhiteSpace(target.AddressStateDescription))
            {
                report.AddRecord()
                      .ForRule(this)
                      .AddTarget(target, nameof(target.AddressStateDescription))
                      .Append($"You must describe the state from the address of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
