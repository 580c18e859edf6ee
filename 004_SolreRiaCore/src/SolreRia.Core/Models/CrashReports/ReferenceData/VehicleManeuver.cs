using Newtonsoft.Json;
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    /// <summary>
    ///     A description of a vehicle maneuver
    /// </summary>
    public class VehicleManeuver : ReferenceDataBase
    {
        /// <summary>
        ///     Indicates this maneuver was a back up
        /// </summary>
        public const string BackingTag = "Backing";

        /// <summary>
        ///     Indicates this maneuver was to the left
        /// </summary>
        public const string LeftTag = "Left";

        /// <summary>
        ///     Indicates this maneuver was to parked
        /// </summary>
        public const string ParkedTag = "Parked";

        /// <summary>
        ///     Indicates this maneuver was to passing
        /// </summary>
        public const string PassingTag = "Passing";

        /// <summary>
        ///     Indicates this maneuver was to the right
        /// </summary>
        public const string RightTag = "Right";

        /// <summary>
        ///     Indicates this maneuver was a turning
        /// </summary>
        public const string TurningTag = "Turning";

        /// <summary>
        ///     Gets or sets declaration this maneuver was a back up
        /// </summary>
        [JsonIgnore]
        public bool IsBacking
        {
            // Each maneuver flag is only the presence of its tag in Tags; the getter tests
            // membership, and the setter adds or removes the tag.
            get => Tags.Contains(BackingTag);
            set => SetTagPresence(BackingTag, value);
        }

        /// <summary>
        ///     Gets or sets declaration this maneuver was to the left
        /// </summary>
        [JsonIgnore]
        public bool IsLeft
        {
            // Left and Right are separate tags; nothing here prevents both from being set.
            get => Tags.Contains(LeftTag);
            set => SetTagPresence(LeftTag, value);
        }

        /// <summary>
        ///     Gets or sets declaration this maneuver was to parked
        /// </summary>
        [JsonIgnore]
        public bool IsParked
        {
            // Same string as VehicleType.ParkedTag, but declared separately on a different
            // reference type.
            get => Tags.Contains(ParkedTag);
            set => SetTagPresence(ParkedTag, value);
        }

        /// <summary>
        ///     Gets or sets declaration this maneuver was to passing
        /// </summary>
        [JsonIgnore]
        public bool IsPassing
        {
            // Reads only the Passing tag; it does not imply Left or Right.
            get => Tags.Contains(PassingTag);
            set => SetTagPresence(PassingTag, value);
        }

        /// <summary>
        ///     Gets or sets declaration this maneuver was to the right
        /// </summary>
        [JsonIgnore]
        public bool IsRight
        {
            // Independent of IsLeft; both or neither may be true.
            get => Tags.Contains(RightTag);
            set => SetTagPresence(RightTag, value);
        }

        /// <summary>
        ///     Gets or sets declaration this maneuver was a turning
        /// </summary>
        [JsonIgnore]
        public bool IsTurning
        {
            // Turning does not imply Left or Right; each is read from its own tag.
            get => Tags.Contains(TurningTag);
            set => SetTagPresence(TurningTag, value);
        }

        /// <summary>
        ///     Constructs a new instance
        /// </summary>
        public VehicleManeuver(int id, RowVersion version)
            : base(id, version)
        {
        }
    }
}
