/*
 * Requires the train's hazardous materials placard status to be set, adding a user-facing Error
 * when it is null. The class and ID rules read this status to decide whether they apply, and a
 * null status does not exempt either of them.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class HazardousMaterialsPlacardStatusMustNotBeEmpty : ValidationRuleBase<Train>
    {
        public HazardousMaterialsPlacardStatusMustNotBeEmpty(IMetadataProvider<Train> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.HazardousMaterialsPlacardStatus == null)
            {
                report.AddRecord(ValidationStatus.Error)
                      .ForRule(this)
                      .AddTarget(target, nameof(Train.HazardousMaterialsPlacardStatus))
                      .Append("You must indicate whether " + MetadataProvider.GetHumanReadableDescription(target) + " displayed a hazardous materials placard.");
            }
        }
    }
}
