/*
 * Records an Error when no upper-clothing brightness is selected for a non-motorist. The record
 * targets UpperClothingBrightness, and the message uses the non-motorist's human-readable
 * description.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists;

public class UpperClothingBrightnessMustNotBeEmpty : ValidationRuleBase<NonMotorist>
{
    public UpperClothingBrightnessMustNotBeEmpty(IMetadataProvider<NonMotorist> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
    {
        // Null is the only failing value. Any selected brightness passes, with no further check on
        // which one it is.
        if (target.UpperClothingBrightness == null)
        {
            report.AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(NonMotorist.UpperClothingBrightness))
                .Append($"You must select the brightness of the clothing worn on the upper body by {MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
