/*
 * Requires a latitude, adding one Error record targeting Latitude when the nullable value has
 * none.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class LatitudeMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public LatitudeMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, System.Collections.Generic.IDictionary<string, object> context)
        {
            // Only a missing value is reported. A latitude of zero has a value and passes this
            // rule.
            if (!target.Latitude.HasValue)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.Latitude))
                    .Append("You must provide a latitude coordinate by populating a location from a GPS device or from MapClick.");
            }
        }
    }
}
