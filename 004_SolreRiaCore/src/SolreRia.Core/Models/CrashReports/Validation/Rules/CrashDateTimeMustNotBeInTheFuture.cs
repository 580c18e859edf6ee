/*
 * Warns when the combined crash date and time lies after the current local time; a missing
 * CrashDateTime is skipped and left to CrashDateMustNotBeEmpty.
 */
using ECrash.Core.Ioc;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
	public class CrashDateTimeMustNotBeInTheFuture : ValidationRuleBase<CrashReport>
	{
		public CrashDateTimeMustNotBeInTheFuture(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
		{ }

		protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
		{
			if (target.CrashDateTime.HasValue == false)
				return;

			// DateTime.Now is read at each validation, so a value slightly ahead of the clock
			// warns now and stops warning once that moment has passed.
			if (target.CrashDateTime.Value > DateTime.Now)
			{
				report
					.AddRecord(ValidationStatus.Warning)
						.ForRule(this)
						.AddTarget(target, nameof(CrashReport.CrashDate))
						.AddTarget(target, nameof(CrashReport.CrashTime))
						.AddTarget(target, nameof(CrashReport.CrashDateTime))
						.Append("The date and time of the crash cannot be in the future.");
			}
		}
	}
}
