using Newtonsoft.Json;
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    /// <summary>
    ///     A description of a unique vehicle event
    /// </summary>
    public class VehicleEvent : ReferenceDataBase
    {
        /// <summary>
        ///     A tag to indicate an event is non-collision and harmful
        /// </summary>
        public const string HarmfulTag = "Harmful";

        /// <summary>
        ///     A tag to indicate a vehicle event is a collision
        /// </summary>
        public const string CollisionTag = "Collision";

        /// <summary>
        ///     A tag to indicate a vehicle event is a fixed-object collision
        /// </summary>
        public const string FixedObjectTag = "FixedObject";

        /// <summary>
        ///     A tag to indicate a vehicle event is a road boundary
        /// </summary>
        public const string RoadBoundaryTag = "RoadBoundary";

        /// <summary>
        ///     A tag to indicate a vehicle event is a non-motorist involved
        /// </summary>
        public const string NonMotoristTag = "NonMotorist";

        /// <summary>
        ///     A tag to indicate a vehicle event is a Cyclist involved
        /// </summary>
        public const string CyclistTag = "Cyclist";

        /// <summary>
        ///     A tag to indicate a vehicle event is a Pedestrian involved
        /// </summary>
        public const string PedestrianTag = "Pedestrian";

        /// <summary>
        ///     A tag to indicate a vehicle event is a Motor Vehicle In Transport involved
        /// </summary>
        public const string MotorVehicleInTransportTag = "MotorVehicleInTransport";

        /// <summary>
        ///     A tag to indicate a vehicle event is a Parked Motor Vehicle involved
        /// </summary>
        public const string ParkedMotorVehicleTag = "ParkedMotorVehicle";

        /// <summary>
        ///     A tag to indicate a vehicle event is a Traffic Control Support involved
        /// </summary>
        public const string TrafficControlSupportTag = "TrafficControlSupport";

        /// <summary>
        ///     A tag to indicate a vehicle event is a Cross Centerline event
        /// </summary>
        public const string CrossCenterlineTag = "CrossCenterline";

        /// <summary>
        ///     A tag to indicate a vehicle event is a Cross Median event
        /// </summary>
        public const string CrossMedianTag = "CrossMedian";

        /// <summary>
        ///     A tag to indicate a vehicle event is a Work Zone Equipment event
        /// </summary>
        public const string WorkZoneEquipmentTag = "WorkZoneEquipment";

        /// <summary>
        ///     A tag to indicate a vehicle event is a Object From Vehicle event
        /// </summary>
        public const string ObjectFromVehicleTag = "ObjectFromVehicle";

        /// <summary>
        ///     A tag to indicate a vehicle event is a Non-Collision event
        /// </summary>
        public const string NonCollisionCategory = "Non-Collision";

        /// <summary>
        ///     A tag to indicate a vehicle event is a Collision With Person, Motor Vehicle, or Non-Fixed Object event
        /// </summary>
        public const string CollisionWithNonFixedObjectCategory = "Collision With Person, Motor Vehicle, or Non-Fixed Object";

        /// <summary>
        ///     A tag to indicate a vehicle event is a Collision With Fixed Object event
        /// </summary>
        public const string CollisionWithFixedObjectCategory = "Collision With Fixed Object";

        /// <summary>
        ///     Constructs a new instance
        /// </summary>
        public VehicleEvent(int id, RowVersion version)
            : base(id, version)
        {
        }

        /// <summary>
        ///     Gets or sets declaration that the event is Harmful
        /// </summary>
        [JsonIgnore]
        public bool IsHarmful
        {
            // Each flag in this class is only the presence of a tag string in Tags. The getter
            // tests membership, and the setter adds or removes the tag through SetTagPresence. The
            // flag is not written to JSON itself; its state lives in Tags. Renaming a tag constant
            // makes existing data that holds the old string read as false.
            get => Tags.Contains(HarmfulTag);
            set => SetTagPresence(HarmfulTag, value);
        }

        /// <summary>
        ///     Gets or sets declaration the event is a Collision
        /// </summary>
        [JsonIgnore]
        public bool IsCollision
        {
            // Flags are independent, and nothing here keeps them consistent; an event can carry
            // both Harmful and Collision.
            get => Tags.Contains(CollisionTag);
            set => SetTagPresence(CollisionTag, value);
        }

        /// <summary>
        ///     Gets or sets declaration the event involved a Fixed Object.
        /// </summary>
        [JsonIgnore]
        public bool IsFixedObject
        {
            // FixedObject does not set or imply Collision; each flag reads its own tag.
            get => Tags.Contains(FixedObjectTag);
            set => SetTagPresence(FixedObjectTag, value);
        }

        /// <summary>
        ///     Gets or sets declaration the event involved a Road Boundary.
        /// </summary>
        [JsonIgnore]
        public bool IsRoadBoundary
        {
            // Uses the same string as VehicleEventLocation.RoadBoundaryTag, but the two constants
            // are declared separately.
            get => Tags.Contains(RoadBoundaryTag);
            set => SetTagPresence(RoadBoundaryTag, value);
        }

        /// <summary>
        ///     Gets or sets declaration a Non-Motorist was involved in the event
        /// </summary>
        [JsonIgnore]
        public bool IsNonMotorist
        {
            // NonMotorist is separate from Cyclist and Pedestrian; setting IsCyclist or
            // IsPedestrian does not set this flag.
            get => Tags.Contains(NonMotoristTag);
            set => SetTagPresence(NonMotoristTag, value);
        }

        /// <summary>
        ///     Gets or sets declaration a Cyclist was involved in the event
        /// </summary>
        [JsonIgnore]
        public bool IsCyclist
        {
            // Reads only the Cyclist tag, independent of IsNonMotorist.
            get => Tags.Contains(CyclistTag);
            set => SetTagPresence(CyclistTag, value);
        }

        /// <summary>
        ///     Gets or sets declaration a Pedestrian was involved in the event
        /// </summary>
        [JsonIgnore]
        public bool IsPedestrian
        {
            // Reads only the Pedestrian tag, independent of IsNonMotorist.
            get => Tags.Contains(PedestrianTag);
            set => SetTagPresence(PedestrianTag, value);
        }

        /// <summary>
        ///     Gets or sets declaration a Motor Vehicle In Transport was involved in the event
        /// </summary>
        [JsonIgnore]
        public bool IsMotorVehicleInTransport
        {
            // In-transport and parked vehicle tags are separate, and both may be present at once.
            get => Tags.Contains(MotorVehicleInTransportTag);
            set => SetTagPresence(MotorVehicleInTransportTag, value);
        }

        /// <summary>
        ///     Gets or sets declaration a Parked Motor Vehicle was involved in the event
        /// </summary>
        [JsonIgnore]
        public bool IsParkedMotorVehicle
        {
            get => Tags.Contains(ParkedMotorVehicleTag);
            set => SetTagPresence(ParkedMotorVehicleTag, value);
        }

        /// <summary>
        ///     Gets or sets declaration a Work Zone Equipment was involved in the event
        /// </summary>
        [JsonIgnore]
        public bool IsWorkZoneEquipment
        {
            get => Tags.Contains(WorkZoneEquipmentTag);
            set => SetTagPresence(WorkZoneEquipmentTag, value);
        }

        /// <summary>
        ///     Gets or sets declaration a Object From Vehicle was involved in the event
        /// </summary>
        [JsonIgnore]
        public bool IsObjectFromVehicle
        {
            get => Tags.Contains(ObjectFromVehicleTag);
            set => SetTagPresence(ObjectFromVehicleTag, value);
        }

        /// <summary>
        ///     Gets or sets declaration a Traffic Control Support was involved in the event
        /// </summary>
        [JsonIgnore]
        public bool IsTrafficControlSupport
        {
            // The three Category constants above are not read by any property in this class; only
            // the tag flags are.
            get => Tags.Contains(TrafficControlSupportTag);
            set => SetTagPresence(TrafficControlSupportTag, value);
        }

        /// <summary>
        ///     Gets or sets declaration a Cross Centerline event occurred
        /// </summary>
        [JsonIgnore]
        public bool IsCrossCenterline
        {
            get => Tags.Contains(CrossCenterlineTag);
            set => SetTagPresence(CrossCenterlineTag, value);
        }

        /// <summary>
        ///     Gets or sets declaration a Cross Median event occurred
        /// </summary>
        [JsonIgnore]
        public bool IsCrossMedian
        {
            get => Tags.Contains(CrossMedianTag);
            set => SetTagPresence(CrossMedianTag, value);
        }
    }
}
