using Newtonsoft.Json;
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    /// <summary>
    ///     A description of a vehicle travel direction
    /// </summary>
    public class VehicleTravelDirection : ReferenceDataBase
    {
        /// <summary>
        ///     A key for the directional arrow character
        /// </summary>
        public const string ArrowKey = "Arrow";

        /// <summary>
        ///     Flag if vehicle is not on trafficway
        /// </summary>
        public const string NotOnTrafficwayTag = "NotOnTrafficway";

        /// <summary>
        ///     Gets or sets the direction arrow
        /// </summary>
        [JsonIgnore]
        public string Arrow
        {
            // A missing field reads as null; the value is stored as given, with no check that it
            // is a single character.
            get => GetFieldValue(ArrowKey, (string)null);
            set => Fields[ArrowKey] = value;
        }

        /// <summary>
        ///     Gets or sets flag vehicle is not on trafficway
        /// </summary>
        [JsonIgnore]
        public bool IsNotOnTrafficway
        {
            // The flag is stored as tag presence; the setter adds or removes the tag.
            get => Tags.Contains(NotOnTrafficwayTag);
            set => SetTagPresence(NotOnTrafficwayTag, value);
        }

        /// <summary>
        ///     Constructs a new instance
        /// </summary>
        public VehicleTravelDirection(int id, RowVersion version)
            : base(id, version)
        {
        }

    }
}
