/*
 * Validation rule for citations. When there is no violation code, or the code lacks
 * RequiresDescription, ViolationCodeDescription must be null. Any other value is recorded as Fatal
 * against that property.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Citations
{
    public class ViolationCodeDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Citation>
    {
        public ViolationCodeDescriptionMustBeNullIfNotRequired(IMetadataProvider<Citation> metadataProvider) : 
            base(metadataProvider)
        {
          
        }

        protected override void ValidateCore(Citation target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.ViolationCode == null || !target.ViolationCode.RequiresDescription)
            {
                // Only null passes: an empty or whitespace string still counts as set and produces
                // the Fatal record.
                if (target.ViolationCodeDescription != null)
                {
                    report.AddRecord(ValidationStatus.Fatal)
                        .ForRule(this)
                        .AddTarget(target, nameof(Citation.ViolationCodeDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Citation.ViolationCodeDescription)} must be null if {nameof(Citation.ViolationCode)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
