/*
 * Adds a Blocking record when an occupant's parent vehicle body type carries IsNoEjection and the
 * occupant's ejection is anything other than Not Applicable. Subclasses choose the occupant type.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;

using ECrash.Core.Models.Validation;

public abstract class EjectionMustBeNotApplicableIfVehicleBodyTypeIsMotorcycleBase<T> :
    ValidationRuleBase<T>
    where T : Occupant
{
    protected EjectionMustBeNotApplicableIfVehicleBodyTypeIsMotorcycleBase(IMetadataProvider<T> metadataProvider)
        : base(metadataProvider)
    { }

    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object?> context)
    {
        var parent = target.GetParentVehicle();

        // The rule can only be decided when both the ejection and the body type are set. Otherwise
        // it stays silent.
        if (target.Ejection == null || parent.BodyType == null)
        {
            return;
        }

        // The check uses the body type's IsNoEjection flag. Any ejection value without
        // IsNotApplicable is then reported.
        if (parent.BodyType.IsNoEjection && !target.Ejection.IsNotApplicable)
        {
            report.AddRecord(ValidationStatus.Blocking)
                .ForRule(this)
                .AddTarget(target, nameof(target.Ejection))
                .Append($"{MetadataProvider.GetCodeDescription(target)} must have Ejection as Not Applicable if parent vehicle is motorcycle");
        }
    }
}
