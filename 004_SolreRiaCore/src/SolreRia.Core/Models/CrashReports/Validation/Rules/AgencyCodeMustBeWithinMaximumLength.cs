/*
 * Hands the crash report's AgencyCode to MaximumLengthValidationRuleBase, which receives the
 * metadata provider and the property name through the constructor; returning the value is all this
 * class adds.
 */
using ECrash.Core.Ioc;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
	public class AgencyCodeMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport>
	{
		public AgencyCodeMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.AgencyCode))
		{ }

		protected override string GetValue(CrashReport target)
		{
			return target.AgencyCode;
		}
	}
}
