/*
 * Reassigns the Order value of four existing motor carrier types, selected by identifiers 3
 * through 6, through Update calls on the reference data.
 */
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

// ReSharper disable InconsistentNaming
namespace SolreRia.Core.Database.Updater.Updates.V003
{
	public class UpdateMotorCarrierTypeOrder : ReferenceDataDatabaseUpdateBase
	{
		public override string Id => "003.04 Update motor carrier type order";

		protected override void ApplyUpdate(ReferenceDataList referenceData)
		{
			// Orders 1001, 1002, 1005 and 1098 keep identifiers 3 to 6 in that relative sequence.
			referenceData.Update<MotorCarrierType>(3, x => x.Order = 1001);
			referenceData.Update<MotorCarrierType>(4, x => x.Order = 1002);
			referenceData.Update<MotorCarrierType>(5, x => x.Order = 1005);
			referenceData.Update<MotorCarrierType>(6, x => x.Order = 1098);
		}
	}
}
