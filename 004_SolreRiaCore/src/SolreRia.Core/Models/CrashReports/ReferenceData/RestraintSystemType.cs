/*
 * Restraint-system-type lookup entry with one flag, IsMotorcycle, read from Tags and written
 * through SetTagPresence.
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class RestraintSystemType : ReferenceDataBase
    {
        #region Tags

        /// <summary>
        /// An entry without this tag reports IsMotorcycle as false; no other tag is exposed here.
        /// </summary>
        public const string MotorcycleTag = "Motorcycle";

        #endregion Tags

        #region JsonIgnored Properties

        [JsonIgnore]
        public bool IsMotorcycle
        {
            get { return Tags.Contains(MotorcycleTag); }
            set { SetTagPresence(MotorcycleTag, value); }
        }

        #endregion JsonIgnored Properties

        public RestraintSystemType(int id, RowVersion version) : base(id, version) { }
    }
}
