using Newtonsoft.Json;
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    /// <summary>
    ///     A description of all the usages of a vehicle
    /// </summary>
    public class VehicleUsage : ReferenceDataBase
    {
        /// <summary>
        ///     Bus vehicle tag.
        /// </summary>
        public const string BusTag = "Bus";

        /// <summary>
        ///     School Bus vehicle tag.
        /// </summary>
        public const string SchoolBusTag = "SchoolBus";

        /// <summary>
        ///     Emergency vehicle usage
        /// </summary>
        public const string EmergencyTag = "Emergency";

        /// <summary>
        /// Constructs a new instance
        /// </summary>
        public VehicleUsage(int id, RowVersion version)
            : base(id, version)
        {
        }

        /// <summary>
        ///     Vehicle is a bus.
        /// </summary>
        [JsonIgnore]
        public bool IsBus
        {
            // Each usage flag is only the presence of its tag; the setter adds or removes the tag.
            get => Tags.Contains(BusTag);
            set => SetTagPresence(BusTag, value);
        }

        /// <summary>
        ///     Vehicle is a school bus.
        /// </summary>
        [JsonIgnore]
        public bool IsSchoolBus
        {
            // SchoolBus does not imply Bus; each flag reads its own tag, so both must be set if
            // both apply.
            get => Tags.Contains(SchoolBusTag);
            set => SetTagPresence(SchoolBusTag, value);
        }

        /// <summary>
        ///     Vehicle is an emergency vehicle.
        /// </summary>
        [JsonIgnore]
        public bool IsEmergency
        {
            // Reads only the Emergency tag, independent of the bus flags.
            get => Tags.Contains(EmergencyTag);
            set => SetTagPresence(EmergencyTag, value);
        }
    }
}
