/*
 * Represents a tow-status reference entry. IsDueToDisablingDamage reads true when the
 * DueToDisablingDamage tag is in Tags, and its setter passes that tag and the value to
 * SetTagPresence.
 */
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

using System;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class TowStatus : ReferenceDataBase
    {
        public const string DueToDisablingDamageTag = "DueToDisablingDamage";

        public TowStatus(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }

        [JsonIgnore]
        public bool IsDueToDisablingDamage
        {
            get
            {
                return Tags.Contains(DueToDisablingDamageTag);
            }

            set
            {
                SetTagPresence(DueToDisablingDamageTag, value);
            }
        }
    }
}
