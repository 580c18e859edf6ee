/*
 * Gives the generic maximum-length rule a witness's MiddleName. The constructor passes that
 * property name to the base, and this class holds no length logic of its own.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Witnesses;

public class MiddleNameMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Witness>
{
    public MiddleNameMustBeWithinMaximumLength(IMetadataProvider<Witness> metadataProvider)
        : base(metadataProvider,
               nameof(Witness.MiddleName))
    {
    }

    protected override string GetValue(Witness target)
    {
        return target.MiddleName;
    }
}
