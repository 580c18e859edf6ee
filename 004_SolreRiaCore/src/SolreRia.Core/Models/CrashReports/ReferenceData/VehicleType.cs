using Newtonsoft.Json;
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    /// <summary>
    ///     A description of a VehicleType
    /// </summary>
    public class VehicleType : ReferenceDataBase
    {
        /// <summary>
        ///     A tag to indicate a parked Vehicle
        /// </summary>
        public const string ParkedTag = "Parked";

        /// <summary>
        ///     A tag to indicate a Vehicle in Transport
        /// </summary>
        public const string InTransportTag = "InTransport";

        /// <summary>
        ///     A tag to indicate a Working Vehicle
        /// </summary>
        public const string WorkingTag = "Working";

        /// <summary>
        ///     Gets or sets IsParked
        /// </summary>
        [JsonIgnore]
        public bool IsParked
        {
            // Parked, InTransport and Working are independent tags; a type can carry any
            // combination, including none.
            get => Tags.Contains(ParkedTag);
            set => SetTagPresence(ParkedTag, value);
        }

        /// <summary>
        ///     Gets or sets IsInTransport
        /// </summary>
        [JsonIgnore]
        public bool IsInTransport
        {
            // Reads only the InTransport tag, independent of IsParked.
            get => Tags.Contains(InTransportTag);
            set => SetTagPresence(InTransportTag, value);
        }

        /// <summary>
        ///     Gets or sets IsWorking
        /// </summary>
        [JsonIgnore]
        public bool IsWorking
        {
            // Reads only the Working tag; it does not change the parked or in-transport state.
            get => Tags.Contains(WorkingTag);
            set => SetTagPresence(WorkingTag, value);
        }

        /// <summary>
        ///     Constructs a new instance
        /// </summary>
        public VehicleType(int id, RowVersion version)
            : base(id, version)
        {
        }
    }
}
