/*
 * Reference-data entry for a contributing factor, sorted by ten tag strings that each name a
 * category. Each category has a boolean property: its getter tests Tags for the matching constant,
 * and its setter passes the constant and the new value to SetTagPresence. The properties keep no
 * fields, so a read always reflects the current Tags. Several categories can be true at once,
 * because nothing here clears the others.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class ContributingFactor : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        #region Tag values

        /// <summary>
        /// The flags match tags by this stored text. Changing a constant's value changes which
        /// existing entries report the flag. Each property below pairs with exactly one of these
        /// constants.
        /// </summary>
        public const string DriverConditionTag = "DriverCondition";
        public const string LightConditionTag = "LightCondition";
        public const string NonMotoristActionTag = "NonMotoristAction";
        public const string NonMotoristConditionTag = "NonMotoristCondition";
        public const string RoadwayConditionTag = "RoadwayCondition";
        public const string RoadSurfaceTag = "RoadSurface";
        public const string TrafficControlTag = "TrafficControl";
        public const string VehicleConditionTag = "VehicleCondition";
        public const string VisionObscurementTag = "VisionObscurement";
        public const string WeatherConditionTag = "WeatherCondition";
        #endregion Tag values

        #region Tags

        /// <summary>
        /// Marked JsonIgnore so Newtonsoft skips the computed flag. Its value is derived from Tags,
        /// not stored in the property.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool IsDriverCondition
        {
            get { return Tags.Contains(DriverConditionTag); }
            set { SetTagPresence(DriverConditionTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsLightCondition
        {
            get { return Tags.Contains(LightConditionTag); }
            set { SetTagPresence(LightConditionTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsNonMotoristAction
        {
            get { return Tags.Contains(NonMotoristActionTag); }
            set { SetTagPresence(NonMotoristActionTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsNonMotoristCondition
        {
            get { return Tags.Contains(NonMotoristConditionTag); }
            set { SetTagPresence(NonMotoristConditionTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsRoadwayCondition
        {
            get { return Tags.Contains(RoadwayConditionTag); }
            set { SetTagPresence(RoadwayConditionTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsRoadSurface
        {
            get { return Tags.Contains(RoadSurfaceTag); }
            set { SetTagPresence(RoadSurfaceTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsVehicleCondition
        {
            get { return Tags.Contains(VehicleConditionTag); }
            set { SetTagPresence(VehicleConditionTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsVisionObscurement
        {
            get { return Tags.Contains(VisionObscurementTag); }
            set { SetTagPresence(VisionObscurementTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsWeatherCondition
        {
            get { return Tags.Contains(WeatherConditionTag); }
            set { SetTagPresence(WeatherConditionTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsTrafficControl
        {
            get { return Tags.Contains(TrafficControlTag); }
            set { SetTagPresence(TrafficControlTag, value); }
        }
        #endregion Tags

        /// <summary>
        /// Passes the id and row version straight to ReferenceDataBase. Tags are set later, through
        /// the properties or through Tags.
        /// </summary>
        public ContributingFactor(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
