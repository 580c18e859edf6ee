/*
 * Represents a sex reference-data entry with two tag-backed flags. Each getter tests Tags for its
 * string, and each setter passes the tag and the new value to SetTagPresence.
 */
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

using System;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class Sex : ReferenceDataBase
    {
        public const string MaleTag = "Male";

        public const string FemaleTag = "Female";

        public Sex(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }

        [JsonIgnore]
        public bool IsMale
        {
            get
            {
                return Tags.Contains(MaleTag);
            }

            set
            {
                SetTagPresence(MaleTag, value);
            }
        }

        /// <summary>
        /// IsFemale and IsMale check separate tags, so nothing here stops an entry from having both
        /// tags or neither.
        /// </summary>
        [JsonIgnore]
        public bool IsFemale
        {
            get
            {
                return Tags.Contains(FemaleTag);
            }

            set
            {
                SetTagPresence(FemaleTag, value);
            }
        }
    }
}
