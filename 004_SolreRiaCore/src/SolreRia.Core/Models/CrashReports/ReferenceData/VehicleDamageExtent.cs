/*
 * Represents a vehicle damage extent entry. IsDisablingDamage reads true when the DisablingDamage
 * tag is in Tags, and its setter passes that tag and the value to SetTagPresence.
 */
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

using System;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class VehicleDamageExtent : ReferenceDataBase
    {
        public const string DisablingDamageTag = "DisablingDamage";

        [JsonIgnore]
        public bool IsDisablingDamage
        {
            get
            {
                return Tags.Contains(DisablingDamageTag);
            }

            set
            {
                SetTagPresence(DisablingDamageTag, value);
            }
        }


        public VehicleDamageExtent(int id, ECrash.Core.RowVersion version)
            : base(id, version) { }
    }
}
