/*
 * Motor-carrier-type lookup entry with three tag-backed flags: one marking that carrier details
 * are required and two for interstate versus intrastate operation. Each getter checks Tags for its
 * string and each setter hands the flag to SetTagPresence.
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class MotorCarrierType : ReferenceDataBase
    {
        #region Tags

        public const string RequiresMotorCarrierDetailsTag = "RequiresMotorCarrierDetails";
        /// <summary>
        /// Interstate and Intrastate are separate tags, so an entry may carry both or neither; the
        /// class does not tie them together.
        /// </summary>
        public const string InterstateTag = "Interstate";
        public const string IntrastateTag = "Intrastate";

        #endregion Tags

        #region JsonIgnored Properties

        [JsonIgnore]
        public bool RequiresMotorCarrierDetails
        {
            get { return Tags.Contains(RequiresMotorCarrierDetailsTag); }
            set { SetTagPresence(RequiresMotorCarrierDetailsTag, value); }
        }

        [JsonIgnore]
        public bool IsInterstate
        {
            get { return Tags.Contains(InterstateTag); }
            set { SetTagPresence(InterstateTag, value); }
        }

        [JsonIgnore]
        public bool IsIntrastate
        {
            get { return Tags.Contains(IntrastateTag); }
            set { SetTagPresence(IntrastateTag, value); }
        }

        #endregion JsonIgnored Properties

        public MotorCarrierType(int id, RowVersion version) : base(id, version) { }
    }
}
