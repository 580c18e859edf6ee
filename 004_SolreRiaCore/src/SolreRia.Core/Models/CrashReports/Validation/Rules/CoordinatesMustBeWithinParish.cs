/*
 * Warns when a crash report's latitude and longitude fall outside the border of its selected
 * parish. It skips the check when the parish or either coordinate is missing. Otherwise it takes
 * reference data for the report's ReferenceDataEpoch from the cache and finds the first
 * ParishBorder for the parish code. It then asks that border whether the point lies inside.
 */
using ECrash.Core.Ioc;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
	public class CoordinatesMustBeWithinParish : ValidationRuleBase<CrashReport>
	{
		/// <summary>
		/// Source of the parish borders; assigned once in the constructor.
		/// </summary>
		private readonly IReferenceDataCache _referenceDataCache;


		public CoordinatesMustBeWithinParish(IMetadataProvider<CrashReport> metadataProvider, IReferenceDataCache referenceDataCache) : base(metadataProvider)
		{
			_referenceDataCache = referenceDataCache;
		}


		protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
		{
			// All three values are needed; with any one missing there is nothing to compare, so no
			// record is added.
			if ((target.Parish == null) || (target.Latitude.HasValue == false) || (target.Longitude.HasValue == false))
				return;

			// The border comes from the reference data selected by the report's own
			// ReferenceDataEpoch.
			var referenceData = _referenceDataCache.GetFiltered(target.ReferenceDataEpoch);
			var border = referenceData.GetFirstOrDefault<ParishBorder>(target.Parish.Code);

			// No border for that parish code means the rule stays silent instead of warning.
			if (border == null)
				return;

			// Argument order matters: latitude first, then longitude; swapping them would test a
			// different point.
			var isWithinBounds = border.IsWithinBorders(target.Latitude.Value, target.Longitude.Value);

			// A Warning rather than an Error, attached to Parish, Latitude and Longitude together,
			// since any of the three may be the wrong one.
			if (isWithinBounds == false)
			{
				report
					.AddRecord(ValidationStatus.Warning)
						.ForRule(this)
						.AddTarget(target, nameof(CrashReport.Parish))
						.AddTarget(target, nameof(CrashReport.Latitude))
						.AddTarget(target, nameof(CrashReport.Longitude))
						.AppendLine("The latitude and longitude coordinates you have entered do not fall within the bounds of " + target.Parish.Name + " Parish.")
						.Append("Please double-check the parish you have selected and the location you have imported.");
			}
		}

	}
}
