/*
 * Represents a train crossing type entry. IsPublic and IsPrivate report whether their tag strings
 * are in Tags, and their setters pass the tag and value to SetTagPresence.
 */
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

using System;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class TrainCrossingType : ReferenceDataBase
    {
        public const string PublicTag = "Public";
        public const string PrivateTag = "Private";

        public TrainCrossingType(int id, ECrash.Core.RowVersion version)
            : base(id, version) { }

        [JsonIgnore]
        public bool IsPublic
        {
            get
            {
                return Tags.Contains(PublicTag);
            }

            set
            {
                SetTagPresence(PublicTag, value);
            }
        }

        /// <summary>
        /// IsPrivate checks its own tag, so IsPublic being false does not make IsPrivate true.
        /// </summary>
        [JsonIgnore]
        public bool IsPrivate
        {
            get
            {
                return Tags.Contains(PrivateTag);
            }

            set
            {
                SetTagPresence(PrivateTag, value);
            }
        }
    }
}
