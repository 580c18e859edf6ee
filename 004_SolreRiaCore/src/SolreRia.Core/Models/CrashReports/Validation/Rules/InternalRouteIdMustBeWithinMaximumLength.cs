/*
 * Applies the shared maximum-length rule to InternalRouteId; the base is given the property name
 * via nameof and reads the value through GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class InternalRouteIdMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport>
    {
        public InternalRouteIdMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.InternalRouteId))
        {
        }

        protected override string GetValue(CrashReport target)
        {
            return target.InternalRouteId;
        }
    }
}
