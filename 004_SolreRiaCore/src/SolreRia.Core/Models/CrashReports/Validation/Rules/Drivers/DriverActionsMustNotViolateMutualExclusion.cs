/*
 * Supplies the shared mutual-exclusion rule base with the driver's action list and the field name
 * for it; the exclusion check itself is inherited.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
	public class DriverActionsMustNotViolateMutualExclusion : MutualExclusionValidationRuleBase<Driver, DriverAction> 
	{
		public DriverActionsMustNotViolateMutualExclusion(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
		{
			
		}

		/// <summary>
		/// This name should match the property GetList reads, so that records point at the list
		/// that was checked.
		/// </summary>
		protected override string FieldName
		{
			get { return "DriverActions"; }
		}

		protected override System.Collections.Generic.IList<DriverAction> GetList(Driver target)
		{
			return target.DriverActions;
		}


	}
}
