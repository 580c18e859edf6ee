/*
 * Adds a record when the report's AlcoholInvolvement has not been set.
 */
using ECrash.Core.Ioc;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
	public class AlcoholInvolvementMustNotBeEmpty : ValidationRuleBase<CrashReport>
	{
		public AlcoholInvolvementMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
		{ }

		protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
		{
			if (target.AlcoholInvolvement == null)
			{
				// Uses Debug rather than Error, with a message aimed at developers: it says the
				// value is expected to come from business rules, not from the user.
				report
					.AddRecord(ValidationStatus.Debug)
						.ForRule(this)
						.AddTarget(target, nameof(CrashReport.AlcoholInvolvement))
						.Append("CrashReport.AlcoholInvolvement should be set automatically by business rules.");
			}
		}
	}
}
