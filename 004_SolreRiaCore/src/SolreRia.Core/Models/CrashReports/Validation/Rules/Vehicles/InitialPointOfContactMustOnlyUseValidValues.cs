/*
 * Marks a vehicle's initial point of contact invalid when the chosen vehicle area lacks the
 * IsValidForInitialContactPoint tag.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class InitialPointOfContactMustOnlyUseValidValues : ValidationRuleBase<Vehicle>
{
    public InitialPointOfContactMustOnlyUseValidValues(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // A null value is left to InitialPointOfContactMustNotBeEmpty. Without this return, the
        // tag read below would throw.
        if (target.InitialPointOfContact == null)
        {
            return;
        }

        if (!target.InitialPointOfContact.IsValidForInitialContactPoint)
        {
            // The message names the property and the required tag through nameof, so renaming
            // either in code also updates the text.
            report.AddRecord(ValidationStatus.Invalid)
                  .ForRule(this)
                  .AddTarget(target, nameof(Vehicle.InitialPointOfContact))
                  .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.InitialPointOfContact)} can only use {nameof(VehicleArea)} values with the {nameof(VehicleArea.IsValidForInitialContactPoint)} tag.");
        }
    }
}
