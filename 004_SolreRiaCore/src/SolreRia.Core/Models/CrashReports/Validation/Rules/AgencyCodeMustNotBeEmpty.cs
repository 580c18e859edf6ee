/*
 * Adds an Error record against AgencyCode when the crash report has no usable agency code.
 */
using ECrash.Core.Ioc;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
	public class AgencyCodeMustNotBeEmpty : ValidationRuleBase<CrashReport>
	{
		public AgencyCodeMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
		{ }

		protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
		{
			// IsNullOrWhiteSpace treats null, empty and spaces-only alike, so a code of "   "
			// still raises the error.
			if (String.IsNullOrWhiteSpace(target.AgencyCode))
			{
				report
					.AddRecord(ValidationStatus.Error)
						.ForRule(this)
						.AddTarget(target, nameof(CrashReport.AgencyCode))
						.Append("You must enter the ID number of your agency.");
			}
		}
	}
}
