/*
 * Hooks a vehicle's DamagedAreas list of VehicleArea items into MutualExclusionValidationRuleBase,
 * giving it the field name through FieldName and the list through GetList; this class adds no
 * checking of its own.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class DamagedAreasMustNotViolateMutualExclusion : MutualExclusionValidationRuleBase<Vehicle, VehicleArea>
	{
		public DamagedAreasMustNotViolateMutualExclusion(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
		{
		}

		protected override string FieldName => nameof(Vehicle.DamagedAreas);

		protected override IList<VehicleArea> GetList(Vehicle target)
		{
			return target.DamagedAreas;
		}
	}
}
