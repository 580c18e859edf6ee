/*
 * Reports a SystemError when the lead engine number is set while it is flagged unknown.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class LeadEngineNumberMustBeNullIfUnknown : ValidationRuleBase<Train>
    {
        public LeadEngineNumberMustBeNullIfUnknown(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // Under the unknown flag only null passes, so an empty string is still reported. With
            // the flag false, any value is accepted here and is checked by the not-empty rule
            // instead.
            if (target.LeadEngineNumber != null && target.IsLeadEngineNumberUnknown)
            {
                report.AddRecord(ValidationStatus.SystemError)
                      .ForRule(this)
                      .AddTarget(target, nameof(Train.LeadEngineNumber))
                      .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Train.LeadEngineNumber)} must be null when {nameof(Train.IsLeadEngineNumberUnknown)} is true.");
            }
        }
    }
}
