/*
 * Reports an Error when DrugInvolvement is null. Unlike the neighbouring not-empty rules, which
 * raise Warnings with instructions for the user, this one uses Error status and a message naming
 * the property path built with nameof.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class DrugInvolvementMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public DrugInvolvementMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null fails; any set value passes.
            if (target.DrugInvolvement == null)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DrugInvolvement))
                    .Append($"{nameof(CrashReport)}.{nameof(target.DrugInvolvement)} should be set automatically by business rules.");
            }
        }
    }
}
