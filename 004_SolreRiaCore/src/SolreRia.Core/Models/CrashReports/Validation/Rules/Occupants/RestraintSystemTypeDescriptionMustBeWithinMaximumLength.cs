/*
 * Applies the shared maximum-length check to an occupant's restraint system type description. The
 * base class gets the property name and reads the value through GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;

public class RestraintSystemTypeDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Occupant>
{
    public RestraintSystemTypeDescriptionMustBeWithinMaximumLength(IMetadataProvider<Occupant> metadataProvider)
        : base(metadataProvider, nameof(Occupant.RestraintSystemTypeDescription))
    { }
    
    protected override string? GetValue(Occupant target)
    {
        return target.RestraintSystemTypeDescription;
    }
}
