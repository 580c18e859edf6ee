/*
 * Seeds expired placeholder reference data through AddIfNotPresent: two license plate types, one
 * vehicle make with seven models tied to it, and a block of violation codes. Every item is built
 * with an empty RowVersion and the same expiration timestamp. The models take their ids, codes and
 * sort orders from shared counters that step once per model.
 */
using System;
using ECrash.Core;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V004
{
	public class AddDummyReferenceDataValues : ReferenceDataDatabaseUpdateBase
	{
		public override string Id => "004.001 Add dummy reference data values";

		protected override void ApplyUpdate(ReferenceDataList referenceData)
		{
			// One fixed past date shared by every item below, so all of them carry the same
			// expiration.
			var timestamp = new DateTime(2000, 1, 1);
			referenceData.AddIfNotPresent(new LicensePlateType(274, RowVersion.Empty)
			{
				Name = "Apportioned (deprecated; select equivalent value)",
				Code = "102",
				Order = 2.6,
				IsDorneto = true,
				ExpirationDate = timestamp
			});
			referenceData.AddIfNotPresent(new LicensePlateType(275, RowVersion.Empty)
			{
				Name = "Public (deprecated; select equivalent value)",
				Code = "103",
				Order = 2.7,
				IsDorneto = true,
				ExpirationDate = timestamp
			});

			// Every model below copies these two values, which links it to the make added next
			// through its Code.
			var make = "Ram";
			var makeCode = "135";
			int id, code;
			double order;
			referenceData.AddIfNotPresent(new VehicleMake(136, RowVersion.Empty)
			{
				Name = "Ram (deprecated; select equivalent value)",
				Code = makeCode,
				Abbreviation = new[] { "RAM" },
				NhtsaValueIds = new[] { "496" },
				FarsCode = "07",
				Order = 19750,
				ExpirationDate = timestamp
			});

			// Each model pre-increments id and code and adds 1000 to order before use, so the
			// seven models get ids 1470 to 1476, codes "1463" to "1469" and orders 1563000 to
			// 1569000.
			id = 1469;
			code = 1462;
			order = 1562000;
			// Order = order += 1000 stores the already incremented value, so the first model gets
			// 1563000, not 1562000.
			referenceData.AddIfNotPresent(new VehicleModel(++id, RowVersion.Empty)
			{
				Name = "1500 (deprecated; select equivalent value)",
				NhtsaValueIds = new[] { "13620" },
				Code = (++code).ToString(),
				Make = make,
				MakeCode = makeCode,
				Order = order += 1000,
				ExpirationDate = timestamp
			});
			referenceData.AddIfNotPresent(new VehicleModel(++id, RowVersion.Empty)
			{
				Name = "2500 (deprecated; select equivalent value)",
				NhtsaValueIds = new[] { "13621" },
				Code = (++code).ToString(),
				Make = make,
				MakeCode = makeCode,
				Order = order += 1000,
				ExpirationDate = timestamp
			});
			referenceData.AddIfNotPresent(new VehicleModel(++id, RowVersion.Empty)
			{
				Name = "3500 (deprecated; select equivalent value)",
				NhtsaValueIds = new[] { "13622" },
				Code = (++code).ToString(),
				Make = make,
				MakeCode = makeCode,
				Order = order += 1000,
				ExpirationDate = timestamp
			});
			referenceData.AddIfNotPresent(new VehicleModel(++id, RowVersion.Empty)
			{
				Name = "Promaster City (deprecated; select equivalent value)",
				NhtsaValueIds = new[] { "2050" },
				Code = (++code).ToString(),
				Make = make,
				MakeCode = makeCode,
				Order = order += 1000,
				ExpirationDate = timestamp
			});
			// Unlike the other models, this one maps to three NHTSA value ids.
			referenceData.AddIfNotPresent(new VehicleModel(++id, RowVersion.Empty)
			{
				Name = "Promaster (deprecated; select equivalent value)",
				NhtsaValueIds = new[] { "13627", "13628", "13629" },
				Code = (++code).ToString(),
				Make = make,
				MakeCode = makeCode,
				Order = order += 1000,
				ExpirationDate = timestamp
			});
			// Other and Unknown carry FarsCodes instead of NhtsaValueIds; this one also sets
			// RequiresDescription.
			referenceData.AddIfNotPresent(new VehicleModel(++id, RowVersion.Empty)
			{
				Name = "Other (deprecated; select equivalent value)",
				RequiresDescription = true,
				Code = (++code).ToString(),
				Make = make,
				MakeCode = makeCode,
				Order = order += 1000,
				FarsCodes = new[] { "498", "998" },
				ExpirationDate = timestamp
			});
			referenceData.AddIfNotPresent(new VehicleModel(++id, RowVersion.Empty)
			{
				Name = "Unknown (deprecated; select equivalent value)",
				IsUnknown = true,
				Code = (++code).ToString(),
				Make = make,
				MakeCode = makeCode,
				Order = order += 1000,
				FarsCodes = new[] { "499", "999" },
				ExpirationDate = timestamp
			});

			// The bounds are inclusive, giving 42 violation codes with ids 110 to 151. Each one
			// shares Code "000", and each has Order double.MaxValue, so an ascending sort by Order
			// puts them after every other value.
			for (var i = 110; i <= 151; i++)
			{
				referenceData.AddIfNotPresent(new ViolationCode(i, RowVersion.Empty)
				{
					Name = "Dummy value - do not use",
					Code = "000",
					Category = "Dummy values",
					Order = double.MaxValue,
					ExpirationDate = timestamp,
					CodeNumber = ""
				});
			}
		}
	}
}
