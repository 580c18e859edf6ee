/*
 * Plugs a non-motorist's SafetyEquipment list into the shared cannot-contain-null rule. The field
 * name goes in through the constructor, and the list comes from GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists;

public class SafetyEquipmentCannotContainNull : ListCannotContainNullValidationRuleBase<NonMotorist>
{
    public SafetyEquipmentCannotContainNull(IMetadataProvider<NonMotorist> metadataProvider) : base(metadataProvider, nameof(NonMotorist.SafetyEquipment))
    {
    }

    protected override IList GetValue(NonMotorist target) => target.SafetyEquipment;
}
