/*
 * Reference-data entry for a highway, with three route-class tag flags backed by Tags and a
 * BypassCodes list kept in Fields as a JSON array.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class Highway : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        #region Tag values

        /// <summary>
        /// The three tags are independent strings, and nothing here stops an entry from carrying
        /// more than one.
        /// </summary>
        public const string InterstateTag = "Interstate";
        public const string USHighwayTag = "USHighway";
        public const string StateTag = "State";

        #endregion Tag values

        #region Field keys

        public const string BypassCodesField = "BypassCodes";

        #endregion Field keys

        public Highway(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }


        #region Tags

        [Newtonsoft.Json.JsonIgnore]
        public bool IsInterstate
        {
            get { return Tags.Contains(InterstateTag); }
            set { SetTagPresence(InterstateTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsUSHighway
        {
            get { return Tags.Contains(USHighwayTag); }
            set { SetTagPresence(USHighwayTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsState
        {
            get { return Tags.Contains(StateTag); }
            set { SetTagPresence(StateTag, value); }
        }

        #endregion Tags

        #region Fields

        [Newtonsoft.Json.JsonIgnore]
        public System.Collections.Generic.IEnumerable<string> BypassCodes
        {
            get { return GetFieldValues<string>(BypassCodesField); }
            // A null sequence stores null under the key, not an empty JArray. Any other sequence
            // is stored as a new JArray built from the codes, which the getter reads back through
            // GetFieldValues.
            set { Fields[BypassCodesField] = value != null ? new Newtonsoft.Json.Linq.JArray(value) : null; }
        }

        #endregion Fields
    }
}
