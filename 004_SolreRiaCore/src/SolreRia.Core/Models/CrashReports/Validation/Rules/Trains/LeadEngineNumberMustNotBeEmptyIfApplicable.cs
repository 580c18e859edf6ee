/*
 * Requires a lead engine number unless the train marks it unknown. A missing number adds a
 * user-facing Error that offers the Unknown option.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class LeadEngineNumberMustNotBeEmptyIfApplicable : ValidationRuleBase<Train>
    {
        public LeadEngineNumberMustNotBeEmptyIfApplicable(IMetadataProvider<Train> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // Unlike the DOT crossing number, this field has no not-applicable flag, so unknown is
            // the only exemption.
            if (target.IsLeadEngineNumberUnknown)
            {
                return;
            }

            // Null, empty and whitespace-only values are all reported.
            if (string.IsNullOrWhiteSpace(target.LeadEngineNumber))
            {
                report.AddRecord(ValidationStatus.Error)
                      .ForRule(this)
                      .AddTarget(target, nameof(Train.LeadEngineNumber))
                      .Append("You must enter the ID number of the lead engine for " + MetadataProvider.GetHumanReadableDescription(target) + " or select Unknown.");
            }
        }
    }
}
