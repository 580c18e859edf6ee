using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    /// <summary>
    ///     A description of a vehicle weight rating
    /// </summary>
    public class WeightRating : ReferenceDataBase
    {
        /// <summary>
        ///     A tag used to indicate a weight rating is light weight
        /// </summary>
        public const string LightWeightTag = "LightWeight";

        /// <summary>
        ///     A tag used to indicate a weight rating is medium weight
        /// </summary>
        public const string MediumWeightTag = "MediumWeight";

        /// <summary>
        ///     A tag used to indicate a weight rating is heavy weight
        /// </summary>
        public const string HeavyWeightTag = "HeavyWeight";

        /// <summary>
        ///     Key for storing NHTSA value ids in fields
        /// </summary>
        public const string NhtsaValueIdsField = "NhtsaValueIds";

        /// <summary>
        ///     Gets or sets declaration a weight rating is light weight
        /// </summary>
        [JsonIgnore]
        public bool IsLightWeight
        {
            // The three weight tags are independent; nothing here enforces that exactly one is
            // set.
            get => Tags.Contains(LightWeightTag);
            set => SetTagPresence(LightWeightTag, value);
        }

        /// <summary>
        ///     Gets or sets declaration a weight rating is medium weight
        /// </summary>
        [JsonIgnore]
        public bool IsMediumWeight
        {
            // Reads only the MediumWeight tag, independent of the light and heavy flags.
            get => Tags.Contains(MediumWeightTag);
            set => SetTagPresence(MediumWeightTag, value);
        }

        /// <summary>
        ///     Gets or sets declaration a weight rating is heavy weight
        /// </summary>
        [JsonIgnore]
        public bool IsHeavyWeight
        {
            // Reads only the HeavyWeight tag; the setter adds or removes it without touching the
            // other weight tags.
            get => Tags.Contains(HeavyWeightTag);
            set => SetTagPresence(HeavyWeightTag, value);
        }

        /// <summary>
        ///     Gets or sets the list of NHTSA value ids for vehicle decoding.
        /// </summary>
        [JsonIgnore]
        public IEnumerable<string> NhtsaValueIds
        {
            // Null is stored as an empty JSON array. Read failures are not caught, unlike
            // VehicleMake.Abbreviation.
            get => GetFieldValues<string>(NhtsaValueIdsField);
            set => Fields[NhtsaValueIdsField] = JArray.FromObject(value ?? Array.Empty<string>());
        }

        /// <summary>
        ///     Constructs a new instance
        /// </summary>
        public WeightRating(int id, RowVersion version)
            : base(id, version)
        {
        }
    }
}
