/*
 * Reports an Error when a non-motorist has a race description although Race is unset or lacks
 * RequiresDescription. It pairs with the Warning rule for a blank required race description.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class RaceDescriptionMustBeNullIfNotRequired : ValidationRuleBase<NonMotorist>
    {
        public RaceDescriptionMustBeNullIfNotRequired(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null Race is treated as needing no text. Only a null RaceDescription passes, so ""
            // in that case still adds one Error.
            if (target.Race == null ||
                 !target.Race.RequiresDescription)
            {
                if (target.RaceDescription != null)
                {
                    report
                       .AddRecord(ValidationStatus.Error)
                       .ForRule(this)
                       .AddTarget(target, nameof(target.RaceDescription))
                       .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.RaceDescription)} must be null if {nameof(target.Race)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
