/*
 * Hands the Train's WarningDevices list of TrainWarningDevice values to
 * MutualExclusionValidationRuleBase, which receives the list through GetList and the field name
 * through FieldName rather than through its constructor.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
	public class WarningDevicesMustNotViolateMutualExclusion : MutualExclusionValidationRuleBase<Train, TrainWarningDevice>
	{
		public WarningDevicesMustNotViolateMutualExclusion(IMetadataProvider<Train> metadataProvider)
			: base(metadataProvider)
		{
		}

		/// <summary>
		/// This rule supplies its name as an overridden property, while the CannotContainNull rule
		/// on the same list passes it through the constructor.
		/// </summary>
		protected override string FieldName
		{
			get { return "WarningDevices"; }
		}

		/// <summary>
		/// Returned as a typed IList&lt;TrainWarningDevice&gt;, so the base can work with the
		/// device values directly.
		/// </summary>
		protected override IList<TrainWarningDevice> GetList(Train target)
		{
			return target.WarningDevices;
		}
	}
}
