/*
 * Gives the generic maximum-length rule a witness's PhoneNumber. The constructor passes that
 * property name to the base, and this class holds no length logic of its own.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Witnesses;

public class PhoneNumberMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Witness>
{
    public PhoneNumberMustBeWithinMaximumLength(IMetadataProvider<Witness> metadataProvider)
        : base(metadataProvider,
               nameof(Witness.PhoneNumber))
    {
    }

    protected override string GetValue(Witness target)
    {
        return target.PhoneNumber;
    }
}
