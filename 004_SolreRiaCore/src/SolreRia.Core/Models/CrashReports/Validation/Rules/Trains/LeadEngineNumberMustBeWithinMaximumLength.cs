/*
 * Applies the shared maximum-length check to the lead engine number, passing its property name to
 * the base and returning the string to measure.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class LeadEngineNumberMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Train>
    {
        public LeadEngineNumberMustBeWithinMaximumLength(IMetadataProvider<Train> metadataProvider) : base(metadataProvider, nameof(Train.LeadEngineNumber))
        {
        }

        protected override string GetValue(Train target)
        {
            return target.LeadEngineNumber;
        }
    }
}
