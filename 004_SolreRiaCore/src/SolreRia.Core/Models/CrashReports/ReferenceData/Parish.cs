/*
 * Parish lookup entry exposing one string field, GeographicLocatorCode, read with
 * GetFieldValue<string> and written by assigning Fields under its key.
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class Parish : ReferenceDataBase
    {
        #region Field Keys

        /// <summary>
        /// Same key text as ParishBorder.GeographicLocatorCodeKey, declared separately in each
        /// class.
        /// </summary>
        public const string GeographicLocatorCodeKey = "GeographicLocatorCode";

        #endregion Field Keys

        #region JsonIgnored Properties

        [JsonIgnore]
        public string GeographicLocatorCode
        {
            get { return GetFieldValue<string>(GeographicLocatorCodeKey); }
            set { Fields[GeographicLocatorCodeKey] = value; }
        }

        #endregion JsonIgnored Properties

        public Parish(int id, RowVersion version) : base(id, version) { }
    }
}
