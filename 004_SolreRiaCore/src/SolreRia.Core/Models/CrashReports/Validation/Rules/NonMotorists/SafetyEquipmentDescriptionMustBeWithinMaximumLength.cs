/*
 * Applies the shared maximum-length rule to a non-motorist's SafetyEquipmentDescription. The
 * constructor names the field, and GetValue returns the string to measure.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists;

public class SafetyEquipmentDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<NonMotorist>
{
    public SafetyEquipmentDescriptionMustBeWithinMaximumLength(IMetadataProvider<NonMotorist> metadataProvider) : base(metadataProvider, nameof(NonMotorist.SafetyEquipmentDescription))
    {
    }

    protected override string GetValue(NonMotorist target) => target.SafetyEquipmentDescription;
}
