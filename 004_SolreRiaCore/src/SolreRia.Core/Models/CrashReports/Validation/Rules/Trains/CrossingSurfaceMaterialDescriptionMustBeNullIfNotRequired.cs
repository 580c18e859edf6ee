/*
 * Flags a train that has a crossing surface material description although the chosen material does
 * not call for one. A missing material is treated the same as a material without
 * RequiresDescription.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class CrossingSurfaceMaterialDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Train>
    {
        public CrossingSurfaceMaterialDescriptionMustBeNullIfNotRequired(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // The null test comes first so RequiresDescription is never read from a null material.
            // With no material chosen, any non-null description text, even "", gives an Error.
            if (target.CrossingSurfaceMaterial == null || !target.CrossingSurfaceMaterial.RequiresDescription)
            {
                if (target.CrossingSurfaceMaterialDescription != null)
                {
                    report.AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .AddTarget(target, nameof(Train.CrossingSurfaceMaterialDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Train.CrossingSurfaceMaterialDescription)} must be null if {nameof(Train.CrossingSurfaceMaterial)} does not have the RequiresDescription tag.")
                        ;
                }
            }
        }
    }
}
