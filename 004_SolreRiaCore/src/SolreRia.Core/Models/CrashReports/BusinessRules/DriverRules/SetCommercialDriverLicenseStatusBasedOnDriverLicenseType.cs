using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

/// <summary>
/// Sets the Driver's <see cref="Driver.CommercialDriverLicenseStatus"/> based on whether the Driver's <see cref="Driver.DriverLicenseType"/> is commercial or not. Forces the status to be <see cref="CommercialDriverLicenseStatus.IsNotApplicable"/> if the Driver's license is not commercial, otherwise the status must have a value.
/// </summary>
public class SetCommercialDriverLicenseStatusBasedOnDriverLicenseType : CrashReportChildBusinessRuleBase<Driver>
{
	public SetCommercialDriverLicenseStatusBasedOnDriverLicenseType(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Driver.DriverLicenseType)) { }

	protected override void ApplyRule(Driver model, ReferenceDataFilter referenceData)
	{
		// With no license type, CommercialDriverLicenseStatus is left as entered.
		if (model.DriverLicenseType == null)
		{
			return;
		}

		if (!model.DriverLicenseType.IsCommercial)
		{
			// A non-commercial type always gets Not Applicable, which replaces any status already
			// chosen.
			model.CommercialDriverLicenseStatus = referenceData.GetNotApplicable<CommercialDriverLicenseStatus>();
			return;
		}

		// A commercial type drops a leftover Not Applicable so a real status must be picked. A
		// status already picked is kept.
		if (model.DriverLicenseType.IsCommercial && model.CommercialDriverLicenseStatus != null && model.CommercialDriverLicenseStatus.IsNotApplicable)
		{
			model.CommercialDriverLicenseStatus = null;
		}
	}
}
