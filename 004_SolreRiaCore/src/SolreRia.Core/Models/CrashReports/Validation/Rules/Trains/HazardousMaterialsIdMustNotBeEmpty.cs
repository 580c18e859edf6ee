/*
 * Requires a hazardous materials ID unless it is flagged unknown or not applicable, or the placard
 * status explicitly records that there was no placard.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class HazardousMaterialsIdMustNotBeEmpty : ValidationRuleBase<Train>
    {
        public HazardousMaterialsIdMustNotBeEmpty(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // Each of the three conditions alone skips the check. A null placard status does not
            // exempt the ID, because null == false evaluates to false.
            if (target.IsHazardousMaterialsIdUnknown || target.IsHazardousMaterialsIdNotApplicable || target.HazardousMaterialsPlacardStatus?.HadPlacard == false)
            {
                return;
            }
            // Whitespace-only IDs count as missing.
            if (string.IsNullOrWhiteSpace(target.HazardousMaterialsId))
            {
                report.AddRecord(ValidationStatus.Error)
                      .ForRule(this)
                      .AddTarget(target, nameof(Train.HazardousMaterialsId))
                      .Append("You must enter the ID of the hazardous material placard carried by " + MetadataProvider.GetHumanReadableDescription(target) + " or select Unknown or Not Applicable.");
            }
        }
    }
}
