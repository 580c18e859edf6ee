/*
 * Adds an Information note when an occupant has airbag deployments recorded, none of them marked
 * Not Applicable, and the parent vehicle's model year is before 1998. Subclasses choose the
 * occupant type. A second metadata provider describes the vehicle, while the base provider
 * describes the occupant in the two-line message.
 */
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;

public abstract class AirbagDeploymentShouldBeNotApplicableIfModelYearIsBefore1998Base<T> : ValidationRuleBase<T>
    where T : Occupant
{
    /// <summary>
    /// Describes the parent vehicle in the first message line, because the inherited
    /// MetadataProvider only handles the occupant type.
    /// </summary>
    protected IMetadataProvider<Vehicle> vehicleMetadataProvider;
    
    protected AirbagDeploymentShouldBeNotApplicableIfModelYearIsBefore1998Base(IMetadataProvider<T> metadataProvider, IMetadataProvider<Vehicle> vehicleMetadataProvider)
        : base(metadataProvider) 
    {
        this.vehicleMetadataProvider = vehicleMetadataProvider;
    }
    
    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object?> context)
    {
        // There is nothing to suggest when the list is null or empty, or when any entry is already
        // Not Applicable.
        if (target.AirBagDeployments == null || target.AirBagDeployments.Count == 0 || target.AirBagDeployments.Any(x => x.IsNotApplicable))
        {
            return;
        }

        var parent = target.GetParentVehicle();
        // A missing parent or model year skips the note. For example, 1997 is reported and 1998 is
        // not.
        if (parent == null || parent.ModelYear == null || parent.ModelYear >= 1998)
        {
            return;
        }

        report.AddRecord(ValidationStatus.Information)
            .ForRule(this)
            .AddTarget(target, nameof(target.AirBagDeployments))
            .AppendLine($"{vehicleMetadataProvider.GetHumanReadableDescription(parent)}'s model year is {parent.ModelYear}, but US cars were not required to have airbags until 1998.")
            .Append($"Choose \"Not Applicable\" if {MetadataProvider.GetHumanReadableDescription(target)} has no airbags.");
    }
}
