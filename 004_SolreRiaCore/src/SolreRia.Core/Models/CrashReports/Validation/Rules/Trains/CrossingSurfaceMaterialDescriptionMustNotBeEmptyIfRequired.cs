/*
 * Requires a crossing surface material description only when a material is chosen and that
 * material carries RequiresDescription. A missing material is left to the separate not-empty rule,
 * so no duplicate record appears.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class CrossingSurfaceMaterialDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Train>
    {
        public CrossingSurfaceMaterialDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // Both guards must run in this order: checking for null first keeps the
            // RequiresDescription read below from dereferencing a missing material.
            if (target.CrossingSurfaceMaterial == null)
            {
                return;
            }

            if (!target.CrossingSurfaceMaterial.RequiresDescription)
            {
                return;
            }

            // Whitespace-only text counts as empty, so "   " is reported as a Failure just like
            // null.
            if (string.IsNullOrWhiteSpace(target.CrossingSurfaceMaterialDescription))
            {
                report.AddRecord(ValidationStatus.Failure)
                    .ForRule(this)
                    .AddTarget(target, nameof(Train.CrossingSurfaceMaterialDescription))
                    .Append($"You must describe the surface material of the track crossing for {MetadataProvider.GetHumanReadableDescription(target)}.")
                    ;
            }
        }
    }
}
