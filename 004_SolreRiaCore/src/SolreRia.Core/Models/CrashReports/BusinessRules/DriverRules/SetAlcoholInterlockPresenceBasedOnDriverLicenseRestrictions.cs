using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

/// <summary>
/// If a driver's ListOfDriverLicenseRestrictions does not have a restriction with 
/// IsAlcoholInterlockDevice = true, then AlcoholInterlockPresence must be IsNotApplicable,
/// otherwise it must not be IsNotApplicable.
/// </summary>
public class SetAlcoholInterlockPresenceBasedOnDriverLicenseRestrictions : CrashReportValueCollectionBusinessRuleBase<Driver, DriverLicenseRestrictionList, DriverLicenseRestriction>
{
	public SetAlcoholInterlockPresenceBasedOnDriverLicenseRestrictions(IReferenceDataCache referenceDataCache) : base(referenceDataCache)
	{
	}

	protected override void ApplyRule(Driver model, DriverLicenseRestrictionList collection, ReferenceDataFilter referenceData)
	{
		// An empty restriction list leaves AlcoholInterlockPresence untouched. Only a non-empty
		// list without an interlock restriction forces Not Applicable.
		if (collection.Count == 0)
		{
			return;
		}

		bool hasAlcoholInterlockDevice = collection.Any(x => x.IsAlcoholInterlockDevice);

		// With an interlock restriction, a leftover Not Applicable is cleared so it must be
		// re-selected. Any other chosen presence is kept.
		if(hasAlcoholInterlockDevice && model.AlcoholInterlockPresence != null && model.AlcoholInterlockPresence.IsNotApplicable)
		{
			model.AlcoholInterlockPresence = null;
			return;
		}

		if(!hasAlcoholInterlockDevice)
		{
			model.AlcoholInterlockPresence = referenceData.GetNotApplicable<AlcoholInterlockPresence>();
		}
	}
}
