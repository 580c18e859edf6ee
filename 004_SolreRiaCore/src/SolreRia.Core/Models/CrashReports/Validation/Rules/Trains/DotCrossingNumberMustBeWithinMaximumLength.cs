/*
 * Applies the shared maximum-length check to the train's DOT crossing number, passing the property
 * name to the base and supplying the value to measure from GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class DotCrossingNumberMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Train>
    {
        public DotCrossingNumberMustBeWithinMaximumLength(IMetadataProvider<Train> metadataProvider) : base(metadataProvider, nameof(Train.DotCrossingNumber))
        {
        }

        protected override string GetValue(Train target)
        {
            return target.DotCrossingNumber;
        }
    }
}
