/*
 * Adds an Error when an occupant sits in an exterior seating position but the ejection is neither
 * Unknown nor Not Applicable. Subclasses choose the occupant type.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;

using ECrash.Core.Models.Validation;

public abstract class EjectionMustBeUnknownOrNotApplicableIfSeatingPositionIsOnVehicleExteriorBase<T> :
    ValidationRuleBase<T>
    where T : Occupant
{
    protected EjectionMustBeUnknownOrNotApplicableIfSeatingPositionIsOnVehicleExteriorBase(IMetadataProvider<T> metadataProvider)
        : base(metadataProvider)
    { }

    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object?> context)
    {
        // Both the seating position and the ejection must be chosen before they can be compared.
        if (target.SeatingPosition == null || target.Ejection == null)
        {
            return;
        }

        // An exterior seat is accepted with either Unknown or Not Applicable. For example, an
        // exterior seat with any other ejection value is reported.
        if (target.SeatingPosition.IsExteriorSeat && !target.Ejection.IsUnknown && !target.Ejection.IsNotApplicable)
        {
            report.AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(target.Ejection))
                .Append($"{MetadataProvider.GetHumanReadableDescription(target)}'s ejection must be \"Unknown\" or \"Not applicable\" if " +
                        $"{MetadataProvider.GetHumanReadableDescription(target)}'s seating position is on the vehicle exterior.");
        }
    }
}
