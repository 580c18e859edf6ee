/*
 * Plugs a non-motorist's ContributingCircumstances list into the shared cannot-contain-null rule.
 * The constructor passes the field name to the base class, and GetValue hands it the list as a
 * non-generic IList.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists;

public class ContributingCircumstancesCannotContainNull : ListCannotContainNullValidationRuleBase<NonMotorist>
{
    public ContributingCircumstancesCannotContainNull(IMetadataProvider<NonMotorist> metadataProvider) : base(metadataProvider, nameof(NonMotorist.ContributingCircumstances))
    {
    }

    protected override IList GetValue(NonMotorist target) => target.ContributingCircumstances;
}
