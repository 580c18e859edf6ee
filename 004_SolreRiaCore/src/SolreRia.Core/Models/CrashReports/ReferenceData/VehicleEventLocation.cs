using Newtonsoft.Json;
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    /// <summary>
    ///     A description of a unique event location
    /// </summary>
    public class VehicleEventLocation : ReferenceDataBase
    {
        /// <summary>
        ///     Tag indicating if this event location is a road boundary
        /// </summary>
        public const string RoadBoundaryTag = "RoadBoundary";

        /// <summary>
        ///     Tag indicating if this event location is a parking lane
        /// </summary>
        public const string ParkingLaneTag = "ParkingLane";

        /// <summary>
        ///     Constructs a new instance
        /// </summary>
        public VehicleEventLocation(int id, RowVersion version)
            : base(id, version)
        {
        }

        /// <summary>
        ///     Gets or sets declaration this location is at the road boundary
        /// </summary>
        [JsonIgnore]
        public bool IsRoadBoundary
        {
            // The flag is stored as tag presence. The string matches VehicleEvent.RoadBoundaryTag,
            // but the constant is separate.
            get => Tags.Contains(RoadBoundaryTag);
            set => SetTagPresence(RoadBoundaryTag, value);
        }

        /// <summary>
        ///     Gets or sets declaration this location is in the parking lane
        /// </summary>
        [JsonIgnore]
        public bool IsParkingLane
        {
            // Independent of IsRoadBoundary; both tags may be set at once.
            get => Tags.Contains(ParkingLaneTag);
            set => SetTagPresence(ParkingLaneTag, value);
        }
    }
}
