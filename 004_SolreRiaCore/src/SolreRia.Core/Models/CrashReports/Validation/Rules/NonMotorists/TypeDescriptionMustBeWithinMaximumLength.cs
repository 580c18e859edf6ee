/*
 * Applies the shared maximum-length rule to a non-motorist's TypeDescription. The constructor
 * names the field, and GetValue supplies the string to measure.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists;

public class TypeDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<NonMotorist>
{
    public TypeDescriptionMustBeWithinMaximumLength(IMetadataProvider<NonMotorist> metadataProvider) : base(metadataProvider, nameof(NonMotorist.TypeDescription))
    {
    }

    protected override string GetValue(NonMotorist target) => target.TypeDescription;
}
