/*
 * Feeds a non-motorist's SafetyEquipment items, typed as NonMotoristSafetyEquipment, to the shared
 * mutual-exclusion rule. FieldName tells the base class which field any record should target, and
 * GetList supplies the items to compare.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists;

public class SafetyEquipmentMustNotViolateMutualExclusion : MutualExclusionValidationRuleBase<NonMotorist, NonMotoristSafetyEquipment>
{
    public SafetyEquipmentMustNotViolateMutualExclusion(IMetadataProvider<NonMotorist> metadataProvider) : base(metadataProvider)
    {
    }

    protected override string FieldName => nameof(NonMotorist.SafetyEquipment);

    protected override IList<NonMotoristSafetyEquipment> GetList(NonMotorist target) => target.SafetyEquipment;
}
