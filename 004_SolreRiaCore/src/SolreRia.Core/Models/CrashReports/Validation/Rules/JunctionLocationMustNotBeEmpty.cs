/*
 * Requires a junction location selection, adding one Error record targeting JunctionLocation when
 * it is null.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class JunctionLocationMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public JunctionLocationMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.JunctionLocation == null)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.JunctionLocation))
                    .Append("You must select the specific location of the crash with respect to a junction or interchange.");
            }
        }
    }
}
