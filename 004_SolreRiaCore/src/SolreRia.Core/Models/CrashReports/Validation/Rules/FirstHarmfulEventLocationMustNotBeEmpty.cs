/*
 * Adds a Warning, with a message for the person entering the report, when no location is selected
 * for the first harmful event. It only checks for null; whether the location fits the event is
 * judged by the road-boundary rule.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class FirstHarmfulEventLocationMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public FirstHarmfulEventLocationMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.FirstHarmfulEventLocation == null)
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.FirstHarmfulEventLocation))
                    .Append("You must select the location of the first harmful event for the crash.");
            }
        }
    }
}
