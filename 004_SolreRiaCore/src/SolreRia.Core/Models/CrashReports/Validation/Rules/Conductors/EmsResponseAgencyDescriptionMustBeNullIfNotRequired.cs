/*
 * Reports a Fatal record when a Conductor has an EmsResponseAgencyDescription but its
 * EmsResponseAgency is null or lacks RequiresDescription. It is the counterpart of the rule that
 * demands a description when the agency code requires one.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class EmsResponseAgencyDescriptionMustBeNullIfNotRequired
        : ValidationRuleBase<Conductor>
    {
        public EmsResponseAgencyDescriptionMustBeNullIfNotRequired(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }

        
        protected override void ValidateCore(Conductor target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only a null description passes this branch. For example, an untagged agency with
            // description "" or "  " still produces the Fatal record, whose message names the
            // properties through the code-oriented description.
            if (target.EmsResponseAgency == null || !target.EmsResponseAgency.RequiresDescription)
            {
                if (target.EmsResponseAgencyDescription != null)
                {
                    report
                        .AddRecord(ValidationStatus.Fatal)
                        .ForRule(this)
                        .AddTarget(target, nameof(Conductor.EmsResponseAgencyDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Conductor.EmsResponseAgencyDescription)} must be null if {nameof(Conductor.EmsResponseAgency)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
