/*
 * Reports an error when a vehicle's hazardous materials ID is flagged not applicable but its
 * hazardous materials class is set to something other than "Not applicable". The checks run in
 * order as early exits, so a record is added only when a class is present and the flag is set.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class HazardousMaterialsClassMustBeNotApplicableIfHazardousMaterialsIdIsNotApplicable : ValidationRuleBase<Vehicle>
{
    public HazardousMaterialsClassMustBeNotApplicableIfHazardousMaterialsIdIsNotApplicable(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // Returns when no ID was entered and the not-applicable flag is clear, because then there
        // is no ID state to compare the class against.
        if (target.HazardousMaterialsId is null &&
            !target.IsHazardousMaterialsIdNotApplicable &&
            !target.IsHazardousMaterialsIdNotApplicable)
        {
            return;
        }

        // A missing class is not this rule's concern. Returning here also keeps the
        // IsNotApplicable read below from dereferencing null.
        if (target.HazardousMaterialClass == null)
        {
            return;
        }

        const string idPropertyName = nameof(Vehicle.HazardousMaterialsId);
        const string classPropertyName = nameof(Vehicle.HazardousMaterialClass);

        if (target.IsHazardousMaterialsIdNotApplicable && !target.HazardousMaterialClass.IsNotApplicable)
        {
            report.AddRecord(ValidationStatus.Error)
                  .ForRule(this)
                  .AddTarget(target, classPropertyName)
                  .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{classPropertyName} needs to be \"Not applicable\" if {idPropertyName} is not applicable.");
        }
    }
}
