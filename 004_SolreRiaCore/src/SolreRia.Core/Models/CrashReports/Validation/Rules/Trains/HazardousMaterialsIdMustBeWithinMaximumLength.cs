/*
 * Applies the shared maximum-length check to the hazardous materials ID, giving the base the
 * property name for its records and the string to measure.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class HazardousMaterialsIdMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Train>
    {
        public HazardousMaterialsIdMustBeWithinMaximumLength(IMetadataProvider<Train> metadataProvider) : base(metadataProvider, nameof(Train.HazardousMaterialsId))
        {
        }

        protected override string GetValue(Train target)
        {
            return target.HazardousMaterialsId;
        }
    }
}
