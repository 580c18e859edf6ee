/*
 * Lookup entry for roadway environmental contributing circumstances with four tag-backed flags:
 * road surface condition, traffic control device, weather conditions and work zone. Reading a flag
 * checks Tags, and writing hands it to SetTagPresence.
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class RoadwayEnvironmentalContributingCircumstance : ReferenceDataBase
    {
        #region Tags

        /// <summary>
        /// The four tags are independent; an entry may carry any combination, and nothing here
        /// picks one of them as its category.
        /// </summary>
        public const string RoadSurfaceConditionTag = "RoadSurfaceCondition";
        public const string TrafficControlDeviceTag = "TrafficControlDevice";
        public const string WeatherConditionsTag = "WeatherConditions";
        public const string WorkZoneTag = "WorkZone";

        #endregion Tags

        #region JsonIgnored Properties

        /// <summary>
        /// Views only, ignored by Json.NET; removing a tag string from Tags turns the matching
        /// property false.
        /// </summary>
        [JsonIgnore]
        public bool IsRoadSurfaceCondition
        {
            get { return Tags.Contains(RoadSurfaceConditionTag); }
            set { SetTagPresence(RoadSurfaceConditionTag, value); }
        }

        [JsonIgnore]
        public bool IsTrafficControlDevice
        {
            get { return Tags.Contains(TrafficControlDeviceTag); }
            set { SetTagPresence(TrafficControlDeviceTag, value); }
        }

        [JsonIgnore]
        public bool IsWeatherConditions
        {
            get { return Tags.Contains(WeatherConditionsTag); }
            set { SetTagPresence(WeatherConditionsTag, value); }
        }

        [JsonIgnore]
        public bool IsWorkZone
        {
            get { return Tags.Contains(WorkZoneTag); }
            set { SetTagPresence(WorkZoneTag, value); }
        }

        #endregion JsonIgnored Properties

        public RoadwayEnvironmentalContributingCircumstance(int id, RowVersion version) : base(id, version) { }
    }
}
