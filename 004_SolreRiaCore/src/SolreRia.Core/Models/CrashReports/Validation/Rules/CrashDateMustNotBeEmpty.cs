/*
 * Adds an Error record against CrashDate when no date has been entered.
 */
using ECrash.Core.Ioc;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
	public class CrashDateMustNotBeEmpty : ValidationRuleBase<CrashReport>
	{
		public CrashDateMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
		{ }

		protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
		{
			// Only presence is checked; how early a date may be is left to
			// CrashDateMustNotBeBeforeMinimumValueInProduction.
			if (target.CrashDate.HasValue == false)
			{
				report
					.AddRecord(ValidationStatus.Error)
						.ForRule(this)
						.AddTarget(target, nameof(CrashReport.CrashDate))
						.Append("You must enter the estimated date on which the crash occurred.");
			}
		}
	}
}
