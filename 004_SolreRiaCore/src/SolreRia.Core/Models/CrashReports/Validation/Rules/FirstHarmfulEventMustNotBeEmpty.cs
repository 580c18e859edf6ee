/*
 * Warns, with a message addressed to the person filling in the report, when no first harmful event
 * is selected. The other rules here that read FirstHarmfulEvent return early or pass on a null
 * event, so none of them reports it missing.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class FirstHarmfulEventMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public FirstHarmfulEventMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.FirstHarmfulEvent == null)
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.FirstHarmfulEvent))
                    .Append("You must select the first harmful event that occurred during the crash.");
            }
        }
    }
}
