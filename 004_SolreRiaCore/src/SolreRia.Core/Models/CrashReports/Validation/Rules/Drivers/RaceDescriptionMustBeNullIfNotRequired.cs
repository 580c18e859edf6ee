/*
 * Reports an Errored record when a driver has a race description that the selected race value does
 * not call for. A null race and a race without RequiresDescription both fall into this branch.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class RaceDescriptionMustBeNullIfNotRequired
        : ValidationRuleBase<Driver>
    {
        public RaceDescriptionMustBeNullIfNotRequired(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.Race == null || !target.Race.RequiresDescription)
            {
                // The test is against null only, so an empty string still triggers the error. For
                // example, Race null and RaceDescription "" is reported.
                if (target.RaceDescription != null)
                {
                    report.AddRecord(ValidationStatus.Errored)
                        .ForRule(this)
                        .AddTarget(target, nameof(Driver.RaceDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Driver.RaceDescription)} must be null if {nameof(Driver.Race)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
