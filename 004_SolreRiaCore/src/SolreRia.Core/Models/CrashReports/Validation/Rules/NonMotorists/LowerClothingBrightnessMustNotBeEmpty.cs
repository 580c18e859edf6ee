/*
 * Adds one Warning record when a non-motorist has no lower clothing brightness selected. The
 * record is attached to LowerClothingBrightness, and the message names the person via
 * GetHumanReadableDescription.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class LowerClothingBrightnessMustNotBeEmpty : ValidationRuleBase<NonMotorist>
    {
        public LowerClothingBrightnessMustNotBeEmpty(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            // Null is the only failing case. Any selected value is accepted, and no description
            // field is checked for this property.
            if (target.LowerClothingBrightness == null)
            {
                report
                    .AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.LowerClothingBrightness))
                    .Append($"You must select the brightness of the clothing worn on the lower body by {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
