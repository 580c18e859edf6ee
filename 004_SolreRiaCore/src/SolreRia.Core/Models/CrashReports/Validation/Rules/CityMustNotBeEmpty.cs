/*
 * Adds an Error record against City when no city has been chosen on the report.
 */
using ECrash.Core.Ioc;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
	public class CityMustNotBeEmpty : ValidationRuleBase<CrashReport>
	{
		public CityMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
		{ }

		protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
		{
			// Only null counts as empty; the "Rural <parish>" wording is appended exactly as
			// written, with no parish name filled in.
			if (target.City == null)
			{
				report
					.AddRecord(ValidationStatus.Error)
						.ForRule(this)
						.AddTarget(target, nameof(CrashReport.City))
						.Append("You must select the city in which the crash occurred, or select \"Rural <parish>\" if it did not occur within a city.");
			}
		}
	}
}
