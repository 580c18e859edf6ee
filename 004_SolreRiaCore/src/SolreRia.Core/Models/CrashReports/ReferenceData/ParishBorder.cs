/*
 * Parish-border lookup entry storing a locator code and a UtmGeographicBorder in Fields, and
 * testing coordinates against that border.
 */
using ECrash.Core;
using ECrash.Core.Models;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class ParishBorder : ReferenceDataBase
    {
        #region Field Keys

        public const string GeographicLocatorCodeKey = "GeographicLocatorCode";

        public const string BorderKey = "Border";

        #endregion Field Keys

        #region JsonIgnored Properties

        [JsonIgnore]
        public string GeographicLocatorCode
        {
            get { return GetFieldValue<string>(GeographicLocatorCodeKey); }
            set { Fields[GeographicLocatorCodeKey] = value; }
        }

        [JsonIgnore]
        public UtmGeographicBorder Border
        {
            get { return GetFieldObject<UtmGeographicBorder>(BorderKey); }
            // JObject.FromObject serializes the border into JSON, so later changes to the passed
            // object are not seen; assign the property again to update it.
            set { Fields[BorderKey] = JObject.FromObject(value); }
        }

        #endregion JsonIgnored Properties

        public bool? IsWithinBorders(decimal latitude, decimal longitude)
        {
            // The null-conditional call yields null, not false, when no border is stored; the
            // decimals are converted to double, latitude first, before the check.
            return Border?.IsCoordinateWithin((double)latitude, (double)longitude);
        }

        public ParishBorder(int id, RowVersion version) : base(id, version) { }
    }
}
