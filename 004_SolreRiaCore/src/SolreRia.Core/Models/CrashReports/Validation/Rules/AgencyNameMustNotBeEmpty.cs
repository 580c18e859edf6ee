/*
 * Adds an Error record against AgencyName when the report has no usable agency name.
 */
using ECrash.Core.Ioc;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
	public class AgencyNameMustNotBeEmpty : ValidationRuleBase<CrashReport>
	{
		public AgencyNameMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
		{ }

		protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
		{
			// As with the agency code rule, IsNullOrWhiteSpace makes a whitespace-only name count
			// as empty.
			if (String.IsNullOrWhiteSpace(target.AgencyName))
			{
				report
					.AddRecord(ValidationStatus.Error)
						.ForRule(this)
						.AddTarget(target, nameof(CrashReport.AgencyName))
						.Append("You must enter the name of your agency.");
			}
		}
	}
}
