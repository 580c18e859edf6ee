/*
 * Maximum-length rule for Citation.TicketNumber. The base class receives the property name, and
 * this override supplies the string to check.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Citations
{
    public class TicketNumberMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Citation>
    {
        public TicketNumberMustBeWithinMaximumLength(IMetadataProvider<Citation> metadataProvider) : base(metadataProvider, nameof(Citation.TicketNumber))
        {

        }

        protected override string GetValue(Citation target)
        {
            return target.TicketNumber;
        }
    }
}
