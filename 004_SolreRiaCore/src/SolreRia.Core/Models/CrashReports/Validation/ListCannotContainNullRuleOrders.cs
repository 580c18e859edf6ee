/*
 * Registers a default order value of 0.000 with ValidationComparer for each rule type that rejects
 * null entries in a crash report's lists. These cover report-level lists such as vehicles,
 * witnesses and diagrams, and lists held by drivers, occupants, trains and vehicles. The
 * constructor runs the registration, and the static DefineRuleOrder can also be called on its own
 * without an instance. SetDefaultOrder is a static call, so the values are held by
 * ValidationComparer rather than by this object, and they must be set before any comparison that
 * reads them.
 */
using ECrash.Core.Ioc;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.Validation.Rules;
using SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos;
using SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers;
using SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists;
using SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;
using SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;
using SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

namespace SolreRia.Core.Models.CrashReports.Validation
{
	/// <summary>
	/// Holds no state of its own; creating it has only one effect, the registration below.
	/// </summary>
	[Startable]
	[Singleton]
	public class ListCannotContainNullRuleOrders
	{
		public ListCannotContainNullRuleOrders()
		{
			DefineRuleOrder();
		}

		/// <summary>
		/// Every type gets the same 0.000, so reordering these calls does not change any value; a
		/// rule that is meant to sort apart needs a different number.
		/// </summary>
		public static void DefineRuleOrder()
		{
			ValidationComparer.SetDefaultOrder(typeof(ConditionsCannotContainNull), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(DrugTestResultsCannotContainNull), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(WeatherConditionsCannotContainNull), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(RoadwayEnvironmentalContributingCircumstancesCannotContainNull), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(VehiclesCannotContainNull), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(NonMotoristsCannotContainNull), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(TrainsCannotContainNull), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(DamagedNonVehicularPropertyCannotContainNull), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(WitnessesCannotContainNull), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(AttachmentsCannotContainNull), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(DiagramsCannotContainNull), 0.000);

			ValidationComparer.SetDefaultOrder(typeof(DriverLicenseEndorsementsCannotContainNull), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(DriverLicenseRestrictionsCannotContainNull), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(DriverActionsCannotContainNull), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(CitationsCannotContainNull), 0.000);

			ValidationComparer.SetDefaultOrder(typeof(ContributingCircumstancesCannotContainNull), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(SafetyEquipmentCannotContainNull), 0.000);

			ValidationComparer.SetDefaultOrder(typeof(AirBagDeploymentsCannotContainNull), 0.000);

			ValidationComparer.SetDefaultOrder(typeof(WarningDevicesCannotContainNull), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(AdvanceWarningDevicesCannotContainNull), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(ActiveWarningDeviceStatusesCannotContainNull), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(EquipmentStatusesCannotContainNull), 0.000);
			// Qualified because the Trains and Vehicles namespaces are both imported and each
			// holds a PassengersCannotContainNull, so the bare name would be ambiguous and would
			// not compile.
			ValidationComparer.SetDefaultOrder(typeof(Rules.Trains.PassengersCannotContainNull), 0.000);

			ValidationComparer.SetDefaultOrder(typeof(TrafficControlDevicesPresentCannotContainNull), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(TrafficControlDevicesInoperativeOrMissingCannotContainNull), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(DamagedAreasCannotContainNull), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(SequenceOfEventsCannotContainNull), 0.000);
			// The Vehicles counterpart of the train rule registered above; each needs its own
			// entry because they are separate types.
			ValidationComparer.SetDefaultOrder(typeof(Rules.Vehicles.PassengersCannotContainNull), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(TrailersCannotContainNull), 0.000);
			ValidationComparer.SetDefaultOrder(typeof(VehicleSpecialSizingsCannotContainNull), 0.000);
		}
	}
}
