/*
 * Builds a CrashMannerDrawing for every CrashManner already in the list. Each drawing reuses the
 * manner's Id and copies its code, name, category, order and effective and expiration fields, then
 * gets XAML and SVG text from embedded resources chosen by the manner's code. The result goes to
 * AddOrReplace.
 */
using ECrash.Core;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V005
{
	public class AddCrashMannerDrawings : ReferenceDataDatabaseUpdateBase
	{
		public override string Id => "005.002 Add CrashMannerDrawing values";

		protected override void ApplyUpdate(ReferenceDataList referenceData)
		{
			var updateType = this.GetType();
			foreach (var origItem in referenceData.GetAllDataOfType<CrashManner>())
			{
				var newItem = new CrashMannerDrawing(origItem.Id, RowVersion.Empty)
				{
					Code = origItem.Code,
					Name = origItem.Name,
					Category = origItem.Category,
					Order = origItem.Order,
					EffectiveDate = origItem.EffectiveDate,
					ExpirationDate = origItem.ExpirationDate,
					EffectiveVersion = origItem.EffectiveVersion,
					ExpirationVersion = origItem.ExpirationVersion,
					Xaml = updateType.GetEmbeddedResourceString($"CrashMannerDrawings.{origItem.Code}.xaml"),
					Svg = updateType.GetEmbeddedResourceString($"CrashMannerDrawings.{origItem.Code}.svg")
				};
				referenceData.AddOrReplace(newItem);
			}
		}
	}
}
