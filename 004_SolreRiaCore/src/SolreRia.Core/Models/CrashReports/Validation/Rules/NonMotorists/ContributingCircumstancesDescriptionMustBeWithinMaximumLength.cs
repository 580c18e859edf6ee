/*
 * Applies the shared maximum-length rule to a non-motorist's ContributingCircumstancesDescription.
 * The constructor names the field for the base class, and GetValue returns the string it measures.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists;

public class ContributingCircumstancesDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<NonMotorist>
{
    public ContributingCircumstancesDescriptionMustBeWithinMaximumLength(IMetadataProvider<NonMotorist> metadataProvider) : base(metadataProvider, nameof(NonMotorist.ContributingCircumstancesDescription))
    {
    }

    protected override string GetValue(NonMotorist target) => target.ContributingCircumstancesDescription;
}
