/*
 * Reference-data entry for a junction location, with three tags shown as flags: IsIntersection,
 * IsRamp and HasTrafficControlDevices. Each is a Tags check on read and a SetTagPresence call on
 * write.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class JunctionLocation : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        /// <summary>
        /// These are the tag strings the three flags below match. The flags are independent, so one
        /// entry can report both an intersection and a ramp.
        /// </summary>
        public const string IntersectionTag = "Intersection";
        public const string RampTag = "Ramp";
        public const string TrafficControlDevicesTag = "TrafficControlDevices";

        #region Tags

        [Newtonsoft.Json.JsonIgnore]
        public bool IsIntersection
        {
            get { return Tags.Contains(IntersectionTag); }
            set { SetTagPresence(IntersectionTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsRamp
        {
            get { return Tags.Contains(RampTag); }
            set { SetTagPresence(RampTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool HasTrafficControlDevices
        {
            get { return Tags.Contains(TrafficControlDevicesTag); }
            set { SetTagPresence(TrafficControlDevicesTag, value); }
        }

        #endregion Tags

        public JunctionLocation(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
