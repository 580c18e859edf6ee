/*
 * Warns when at least one of the non-motorist's safety equipment entries has RequiresDescription
 * but SafetyEquipmentDescription is null, empty or whitespace.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class SafetyEquipmentDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<NonMotorist>
    {
        public SafetyEquipmentDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            // With an empty SafetyEquipment collection, Any returns false and the rule exits. With
            // entries A (no tag) and B (tagged), the one tagged entry is enough to demand the
            // description.
            if (!target.SafetyEquipment.Any(x => x.RequiresDescription))
            {
                return;
            }

            // Whitespace-only text counts as blank, so a single space still adds one Warning
            // record on SafetyEquipmentDescription.
            if (string.IsNullOrWhiteSpace(target.SafetyEquipmentDescription))
            {
                report
                    .AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.SafetyEquipmentDescription))
                    .Append($"You must describe the safety equipment used by {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
