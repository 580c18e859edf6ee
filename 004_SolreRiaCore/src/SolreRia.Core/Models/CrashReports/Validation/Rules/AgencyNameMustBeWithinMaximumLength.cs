/*
 * Hands the crash report's AgencyName to MaximumLengthValidationRuleBase, which gets the metadata
 * provider and the property name through the constructor; returning the value is all this class
 * adds.
 */
using ECrash.Core.Ioc;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
	public class AgencyNameMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<CrashReport>
	{
		public AgencyNameMustBeWithinMaximumLength(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider, nameof(CrashReport.AgencyName))
		{ }

		protected override string GetValue(CrashReport target)
		{
			return target.AgencyName;
		}
	}
}
