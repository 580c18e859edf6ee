/*
 * Reports an Error when SafetyEquipmentDescription is set but none of the non-motorist's safety
 * equipment entries has RequiresDescription. Unlike the single-value rules, this test spans a
 * collection.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class SafetyEquipmentDescriptionMustBeNullIfNotRequired : ValidationRuleBase<NonMotorist>
    {
        public SafetyEquipmentDescriptionMustBeNullIfNotRequired(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            // Any is true if at least one entry requires text. An empty list counts as not
            // requiring, so any non-null description, even "", is an error. SafetyEquipment itself
            // must not be null, because Any throws on a null source.
            if (!target.SafetyEquipment.Any(x => x.RequiresDescription))
            {
                if (target.SafetyEquipmentDescription != null)
                {
                    report
                       .AddRecord(ValidationStatus.Error)
                       .ForRule(this)
                       .AddTarget(target, nameof(target.SafetyEquipmentDescription))
                       .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.SafetyEquipmentDescription)} must be null if {nameof(target.SafetyEquipment)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
