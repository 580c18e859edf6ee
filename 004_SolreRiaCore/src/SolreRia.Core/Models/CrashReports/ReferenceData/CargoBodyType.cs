/*
 * Reference-data entry for a cargo body type with two tag-backed flags, Bus and
 * EndorsementRequired. Each flag reads Tags.Contains for its tag and is set through
 * SetTagPresence.
 */
using ECrash.Core;
using System;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class CargoBodyType : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        public const string BusTag = "Bus";

        public const string EndorsementRequiredTag = "EndorsementRequired";

        /// <summary>
        /// If true, the cargo body type represents a bus.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool IsBus
        {
            get => Tags.Contains(BusTag);
            set => SetTagPresence(BusTag, value);
        }

        /// <summary>
        /// This flag is independent of IsBus, because each flag reads and writes only its own tag.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool IsEndorsementRequired
        {
            get => Tags.Contains(EndorsementRequiredTag);
            set => SetTagPresence(EndorsementRequiredTag, value);
        }

        public CargoBodyType(int id, RowVersion version) : base(id, version)
        {

        }
    }
}
