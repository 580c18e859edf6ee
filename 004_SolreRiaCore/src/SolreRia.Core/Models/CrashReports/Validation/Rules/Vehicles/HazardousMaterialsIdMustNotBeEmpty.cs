/*
 * Requires a hazardous materials placard ID unless the ID is marked unknown or not applicable, or
 * the placard status says there was no placard.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class HazardousMaterialsIdMustNotBeEmpty : ValidationRuleBase<Vehicle>
{
    public HazardousMaterialsIdMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // Any one of these three answers exempts the ID. A null placard status does not, because
        // null == false is false.
        if (target.IsHazardousMaterialsIdUnknown ||
            target.IsHazardousMaterialsIdNotApplicable ||
            target.HazardousMaterialsPlacardStatus?.HadPlacard == false)
        {
            return;
        }

        // Text made only of whitespace, such as "  ", counts as empty, as does null.
        if (string.IsNullOrWhiteSpace(target.HazardousMaterialsId))
        {
            report.AddRecord()
                .ForRule(this)
                .AddTarget(target, nameof(Vehicle.HazardousMaterialsId))
                .Append($"You must enter the ID of hazardous material placard carried by {this.MetadataProvider.GetHumanReadableDescription(target)} or select Unknown or Not Applicable.");
        }
    }
}
