/*
 * Requires a hazardous material class on the train unless the placard status explicitly says there
 * was no placard.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class HazardousMaterialClassMustNotBeEmpty : ValidationRuleBase<Train>
    {
        public HazardousMaterialClassMustNotBeEmpty(IMetadataProvider<Train> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // The null-conditional makes a null placard status compare as null rather than false.
            // The class is therefore still required when the status is unset, and only HadPlacard
            // == false exempts it.
            if (target.HazardousMaterialsPlacardStatus?.HadPlacard == false)
            {
                return;
            }

            // Only null is tested, so a class that is Not applicable counts as present.
            if (target.HazardousMaterialClass == null)
            {
                report.AddRecord(ValidationStatus.Error)
                      .ForRule(this)
                      .AddTarget(target, nameof(Train.HazardousMaterialClass))
                      .Append("You must enter the class of hazardous material carried by " + MetadataProvider.GetHumanReadableDescription(target) + ".");
            }
        }
    }
}
