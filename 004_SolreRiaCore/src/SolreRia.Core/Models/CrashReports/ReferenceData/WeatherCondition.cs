using Newtonsoft.Json;
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    /// <summary>
    ///     A description of a WeatherCondition
    /// </summary>
    public class WeatherCondition : ReferenceDataBase
    {
        /// <summary>
        ///     A tag to indicate valid choice for wet weather condition
        /// </summary>
        public const string WetTag = "Wet";

        /// <summary>
        ///     A tag to indicate valid choice for clear weather condition
        /// </summary>
        public const string ClearTag = "Clear";

        /// <summary>
        /// Constructs a new instance
        /// </summary>
        public WeatherCondition(int id, RowVersion version)
            : base(id, version)
        {
        }

        /// <summary>
        ///     Gets or sets indication this weather condition is wet
        /// </summary>
        [JsonIgnore]
        public bool IsWet
        {
            // Wet and Clear are independent tags, so a condition can be both or neither.
            get => Tags.Contains(WetTag);
            set => SetTagPresence(WetTag, value);
        }

        /// <summary>
        ///     Gets or sets indication this weather condition is clear
        /// </summary>
        [JsonIgnore]
        public bool IsClear
        {
            // Reads only the Clear tag; setting it does not clear IsWet.
            get => Tags.Contains(ClearTag);
            set => SetTagPresence(ClearTag, value);
        }
    }
}
