using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

/// <summary>
/// Sets the Driver's <see cref="Driver.DriverLicenseType"/> to an applicable value based on the Driver's class. For non-licensed classes, the type is set to <see cref="DriverLicenseType.IsNotApplicable"/>. If the class is always commercial, the first commercial type is chosen. For other-licensed classes, the type cannot be any commercial type. If the Driver has a commercial license type and changes to a non-commercial class, the type is re-set to none and needs to be re-selected by the user. If a commercial class has no type, the first commercial type is chosen.
/// </summary>
public class SetDriverLicenseTypeBasedOnDriverLicenseClass : CrashReportChildBusinessRuleBase<Driver>
{
	public SetDriverLicenseTypeBasedOnDriverLicenseClass(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Driver.DriverLicenseClass)) { }

	protected override void ApplyRule(Driver model, ReferenceDataFilter referenceData)
	{
		// The null-conditional also returns early for a null model.
		if (model?.DriverLicenseClass == null)
		{
			return;
		}
		
		// non-licensed

		if(model.DriverLicenseClass.IsNo || model.DriverLicenseClass.IsNotApplicable)
		{
			model.DriverLicenseType = referenceData.GetNotApplicable<DriverLicenseType>();
			return;
		}

		// always commercial

		if(model.DriverLicenseClass.IsAlwaysCommercial)
		{
			// This replaces any chosen type, even a different commercial one, with the first
			// commercial type.
			model.DriverLicenseType = referenceData.GetFirst<DriverLicenseType>(x => x.IsCommercial);
			return;
		}

		// other-licensed

		if (!model.DriverLicenseClass.IsCommercial)
		{
			// if the driver has a commercial license type, tell them to re-pick it
			if (model.DriverLicenseType?.IsCommercial == true)
			{
				model.DriverLicenseType = null;
				return;
			}
		}

		// clear not applicable if it was just applied
		if (model.DriverLicenseType?.IsNotApplicable == true)
		{
			// This must run before the commercial default below. For example, if the class changes
			// from No to a commercial class, the Not Applicable type is cleared here and then
			// replaced below.
			model.DriverLicenseType = null;
		}
		
		// use a commercial choice if the class is commercial and no type is picked
		if (model.DriverLicenseClass.IsCommercial && model.DriverLicenseType == null)
		{
			// The type is only filled when empty, so a type already picked for a commercial class
			// is kept.
			model.DriverLicenseType = referenceData.GetFirst<DriverLicenseType>(x => x.IsCommercial);
		}
	}
}
