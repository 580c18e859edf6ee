/*
 * Raises an Error when a passenger has an EMS response agency description but no agency is chosen,
 * or the chosen agency lacks the RequiresDescription flag.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class EmsResponseAgencyDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Passenger>
    {
        public EmsResponseAgencyDescriptionMustBeNullIfNotRequired(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Passenger target, ValidationReport report, IDictionary<string, object> context)
        {
            // The null test comes first so that short-circuiting never reads RequiresDescription
            // on a missing agency. An empty or whitespace description still counts as present and
            // is flagged, because only null passes.
            if (target.EmsResponseAgency == null || !target.EmsResponseAgency.RequiresDescription)
            {
                if (target.EmsResponseAgencyDescription != null)
                {
                    report.AddRecord(ValidationStatus.Error).
                           ForRule(this).
                           AddTarget(target, "EmsResponseAgencyDescription").
                           Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.EmsResponseAgencyDescription)} must be null if {nameof(target.EmsResponseAgency)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
