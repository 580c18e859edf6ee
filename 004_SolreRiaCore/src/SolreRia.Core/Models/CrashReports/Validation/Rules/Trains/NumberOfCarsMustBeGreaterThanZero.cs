/*
 * Reports a SystemError when the train's number of cars is zero or negative, using the code
 * description and the property name in the message.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class NumberOfCarsMustBeGreaterThanZero : ValidationRuleBase<Train>
    {
        public NumberOfCarsMustBeGreaterThanZero(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing count is skipped, so this rule on its own never requires a value.
            if (!target.NumberOfCars.HasValue)
            {
                return;
            }
            // The comparison includes zero: 0 and -3 are reported, while 1 is not.
            if (target.NumberOfCars <= 0)
            {
                report.AddRecord(ValidationStatus.SystemError)
                      .ForRule(this)
                      .AddTarget(target, nameof(Train.NumberOfCars))
                      .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Train.NumberOfCars)} must be greater than zero.");
            }
        }
    }
}
