/*
 * Medical-transportation lookup entry with one flag, IsEmergencyMedicalService, which reads its
 * tag from Tags and writes it through SetTagPresence.
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class MedicalTransportationType : ReferenceDataBase
    {
        #region Tags

        public const string EmergencyMedicalServiceTag = "EmergencyMedicalService";

        #endregion Tags

        #region JsonIgnored Properties

        /// <summary>
        /// Ignored by Json.NET; the flag exists only as the tag string inside Tags.
        /// </summary>
        [JsonIgnore]
        public bool IsEmergencyMedicalService
        {
            get { return Tags.Contains(EmergencyMedicalServiceTag); }
            set { SetTagPresence(EmergencyMedicalServiceTag, value); }
        }

        #endregion JsonIgnored Properties

        public MedicalTransportationType(int id, RowVersion version) : base(id, version) { }
    }
}
