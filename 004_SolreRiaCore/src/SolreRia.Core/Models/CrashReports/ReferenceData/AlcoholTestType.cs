/*
 * Reference-data entry for an alcohol test type that exposes three independent tags as boolean
 * flags. Each flag reads Tags.Contains for its tag, and its setter passes the wanted presence to
 * SetTagPresence.
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using System;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class AlcoholTestType : ReferenceDataBase
    {
        public const string FatalTag = "Fatal";

        public const string NonFatalTag = "NonFatal";

        public const string CanHaveActualValueTag = "CanHaveActualValue";

        public AlcoholTestType(int id, RowVersion version) : base(id, version)
        {

        }

        /// <summary>
        /// Fatal and NonFatal are separate tags, so one, both or neither can be set; nothing in
        /// this class keeps them exclusive.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool Fatal
        {
            get => Tags.Contains(FatalTag);
            set => SetTagPresence(FatalTag, value);
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool NonFatal
        {
            get => Tags.Contains(NonFatalTag);
            set => SetTagPresence(NonFatalTag, value);
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool CanHaveActualValue
        {
            get => Tags.Contains(CanHaveActualValueTag);
            set => SetTagPresence(CanHaveActualValueTag, value);
        }
    }
}
