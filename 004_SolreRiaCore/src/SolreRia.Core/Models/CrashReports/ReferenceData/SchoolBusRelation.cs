/*
 * School-bus-relation lookup entry with one flag, IsDirect, read from Tags and written through
 * SetTagPresence.
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class SchoolBusRelation : ReferenceDataBase
    {
        #region Tags

        /// <summary>
        /// An entry lacking the Direct tag reports IsDirect as false; there is no separate tag for
        /// the opposite case.
        /// </summary>
        public const string DirectTag = "Direct";

        #endregion Tags

        #region JsonIgnored Properties

        [JsonIgnore]
        public bool IsDirect
        {
            get { return Tags.Contains(DirectTag); }
            set { SetTagPresence(DirectTag, value); }
        }

        #endregion JsonIgnored Properties

        public SchoolBusRelation(int id, RowVersion version) : base(id, version) { }
    }
}
