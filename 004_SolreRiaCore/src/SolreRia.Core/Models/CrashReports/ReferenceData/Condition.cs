/*
 * Reference-data entry for a condition, with three tags shown as boolean properties. Each getter
 * checks Tags for its constant, and each setter hands the constant and the flag to SetTagPresence.
 * The flags keep no state of their own.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class Condition : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        #region Tag values

        public const string NormalTag = "Normal";
        public const string InattentiveTag = "Inattentive";
        public const string UnderTheInfluenceTag = "UnderTheInfluence";

        #endregion Tag values

        /// <summary>
        /// JsonIgnore stops Newtonsoft from writing this flag. Its value lives only in Tags, so
        /// reading it after a set reflects whatever Tags now holds.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool IsNormal
        {
            get { return Tags.Contains(NormalTag); }
            set { SetTagPresence(NormalTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsInattentive
        {
            get { return Tags.Contains(InattentiveTag); }
            set { SetTagPresence(InattentiveTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsUnderTheInfluence
        {
            get { return Tags.Contains(UnderTheInfluenceTag); }
            set { SetTagPresence(UnderTheInfluenceTag, value); }
        }

        public Condition(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
