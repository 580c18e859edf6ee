/*
 * Fails a crash report when vision obscurement is the primary or secondary contributing factor yet
 * every driver's Vision Obscurement is set to No.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class VisionObscurementMustNotBeNoIfVisionObstructionIsAContributingFactor : ValidationRuleBase<CrashReport>
    {
        public VisionObscurementMustNotBeNoIfVisionObstructionIsAContributingFactor(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if ((target.PrimaryContributingFactor != null && target.PrimaryContributingFactor.IsVisionObscurement) ||
                (target.SecondaryContributingFactor != null && target.SecondaryContributingFactor.IsVisionObscurement))
            {
                List<Driver> drivers = target.EnumeratePersons().OfType<Driver>().ToList();

                // One driver with a blank or non-No value is enough to pass, so a missing entry is
                // not treated as No here; with no drivers at all, Any is false and the failure is
                // still recorded, with an empty target list.
                if (drivers.Any(d => d.VisionObscurement == null || !d.VisionObscurement.IsNo))
                {
                    return;
                }

                report.AddRecord(ValidationStatus.Failure)
                    .ForRule(this)
                    .AddTargets(drivers, "VisionObscurement")
                    .Append("At least one Driver must have Vision Obscurement if \"Vision Obstruction\" is a Contributing Factor.");
            }
        }
    }
}
