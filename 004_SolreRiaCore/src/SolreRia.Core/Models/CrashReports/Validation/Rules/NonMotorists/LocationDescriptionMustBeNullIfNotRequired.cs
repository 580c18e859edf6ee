/*
 * Reports an Error when a non-motorist has a location description although the location is unset
 * or its value lacks RequiresDescription. It is the strict counterpart of the blank-description
 * Warning rule.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class LocationDescriptionMustBeNullIfNotRequired : ValidationRuleBase<NonMotorist>
    {
        public LocationDescriptionMustBeNullIfNotRequired(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
        {
            // Both a null Location and a non-requiring one demand a null description. An empty
            // string is not null, so "" in either case adds the Error.
            if (target.Location == null ||
                 !target.Location.RequiresDescription)
            {
                if (target.LocationDescription != null)
                {
                    report
                       .AddRecord(ValidationStatus.Error)
                       .ForRule(this)
                       .AddTarget(target, nameof(target.LocationDescription))
                       .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.LocationDescription)} must be null if {nameof(target.Location)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
