/*
 * Represents a tow-authority reference entry. IsLawEnforcement and IsOwner each report whether
 * their tag string is in Tags, and their setters pass the tag and value to SetTagPresence.
 */
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

using System;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class TowAuthority : ReferenceDataBase
    {
        public const string LawEnforcementTag = "LawEnforcement";
        public const string OwnerTag = "Owner";

        public TowAuthority(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }

        [JsonIgnore]
        public bool IsLawEnforcement
        {
            get
            {
                return Tags.Contains(LawEnforcementTag);
            }

            set
            {
                SetTagPresence(LawEnforcementTag, value);
            }
        }

        /// <summary>
        /// IsOwner and IsLawEnforcement check separate tags, so one entry can have both true or
        /// both false.
        /// </summary>
        [JsonIgnore]
        public bool IsOwner
        {
            get
            {
                return Tags.Contains(OwnerTag);
            }

            set
            {
                SetTagPresence(OwnerTag, value);
            }
        }
    }
}
