/*
 * Reports a SystemError when the train's make is set while IsMakeUnknown is true.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class MakeMustBeNullIfUnknown : ValidationRuleBase<Train>
    {
        public MakeMustBeNullIfUnknown(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // With the flag set only a null make passes, so an empty string is still reported.
            if (target.Make != null && target.IsMakeUnknown)
            {
                report.AddRecord(ValidationStatus.SystemError)
                      .ForRule(this)
                      .AddTarget(target, nameof(Train.Make))
                      .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Train.Make)} must be null when {nameof(Train.IsMakeUnknown)} is true.");
            }
        }
    }
}
