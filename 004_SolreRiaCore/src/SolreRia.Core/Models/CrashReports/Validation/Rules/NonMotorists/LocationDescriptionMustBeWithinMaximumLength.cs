/*
 * Applies the shared maximum-length rule to a non-motorist's LocationDescription. The constructor
 * names the field, and GetValue supplies the string to measure.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists;

public class LocationDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<NonMotorist>
{
    public LocationDescriptionMustBeWithinMaximumLength(IMetadataProvider<NonMotorist> metadataProvider) : base(metadataProvider, nameof(NonMotorist.LocationDescription))
    {
    }

    protected override string GetValue(NonMotorist target) => target.LocationDescription;
}
