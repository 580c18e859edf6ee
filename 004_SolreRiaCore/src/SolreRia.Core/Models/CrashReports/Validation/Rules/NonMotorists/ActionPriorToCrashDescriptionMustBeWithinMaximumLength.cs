/*
 * Applies the shared maximum-length rule to a non-motorist's ActionPriorToCrashDescription. The
 * constructor gives the base class the field name, and GetValue supplies the string to measure.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists;

public class ActionPriorToCrashDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<NonMotorist>
{
    public ActionPriorToCrashDescriptionMustBeWithinMaximumLength(IMetadataProvider<NonMotorist> metadataProvider) : base(metadataProvider, nameof(NonMotorist.ActionPriorToCrashDescription))
    {
    }

    protected override string GetValue(NonMotorist target) => target.ActionPriorToCrashDescription;
}
