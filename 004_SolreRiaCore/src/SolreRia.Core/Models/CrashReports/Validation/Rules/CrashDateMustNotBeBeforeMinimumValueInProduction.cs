/*
 * Warns when a crash date falls before the minimum date configured for the report's agency, but
 * only while the static Production flag is set. It returns without a record when the flag is off,
 * the configuration is absent, the agency code is blank, no minimum applies, or the crash date is
 * missing.
 */
using ECrash.Core.Ioc;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
	public class CrashDateMustNotBeBeforeMinimumValueInProduction : ValidationRuleBase<CrashReport>
	{
		private readonly IMinimumCrashDateConfiguration _configuration;

		/// <summary>
		/// Static, so one setting governs every instance of this rule.
		/// </summary>
		public static bool Production { get; set; }

		public CrashDateMustNotBeBeforeMinimumValueInProduction(IMetadataProvider<CrashReport> metadataProvider, IMinimumCrashDateConfiguration configuration) : base(metadataProvider)
		{
			_configuration = configuration;
		}

		protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
		{
			if (!Production)
				return;

			if (_configuration == null)
				return;

			if (String.IsNullOrWhiteSpace(target.AgencyCode))
				return;

			// The agency's own key wins and "*" is the fallback. If the map holds only "*", every
			// agency gets that date; adding an entry for one agency code overrides it for that
			// agency alone.
			if (!_configuration.MinimumCrashDate.TryGetValue(target.AgencyCode, out DateTime minimumCrashDate) &&
				!_configuration.MinimumCrashDate.TryGetValue("*", out minimumCrashDate))
				return;

			if (target.CrashDate.HasValue == false)
				return;

			// Strict comparison: a crash dated exactly on the minimum passes.
			if (target.CrashDate.Value < minimumCrashDate)
			{
				report
					.AddRecord(ValidationStatus.Warning)
						.ForRule(this)
						.AddTarget(target, nameof(CrashReport.CrashDate))
						.Append($"Your agency cannot submit crash reports for crashes that occurred before {minimumCrashDate:D} to the production eCrash server.");
			}
		}
	}
}
