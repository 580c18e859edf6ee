/*
 * Adds an Error record against AgencyId when the report has not been tied to an agency.
 */
using System;
using System.Collections.Generic;
using ECrash.Core.Ioc;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
	public class AgencyIdMustNotBeEmpty : ValidationRuleBase<CrashReport>
	{
		public AgencyIdMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
		{ }

		protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
		{
			// Only Guid.Empty counts as missing; any other Guid passes this rule whether or not it
			// matches a known agency.
			if (target.AgencyId == Guid.Empty)
			{
				report
					.AddRecord(ValidationStatus.Error)
						.ForRule(this)
						.AddTarget(target, nameof(CrashReport.AgencyId))
						.Append("You must select the agency that is responsible for this crash report.");
			}
		}
	}
}
