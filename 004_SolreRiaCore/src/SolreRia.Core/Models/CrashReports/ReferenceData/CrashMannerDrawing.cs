/*
 * Reference-data entry holding a drawing as two text fields, Xaml and Svg. Each is read from
 * Fields with a null fallback and written to Fields under its own key constant, so setting one
 * leaves the other unchanged.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class CrashMannerDrawing : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        #region Field values

        public const string XamlField = "Xaml";
        public const string SvgField = "Svg";

        #endregion Field values

        public CrashMannerDrawing(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }


        #region Fields

        [Newtonsoft.Json.JsonIgnore]
        public string Xaml
        {
            get { return GetFieldValue<string>(XamlField, null); }
            set { Fields[XamlField] = value; }
        }

        [Newtonsoft.Json.JsonIgnore]
        public string Svg
        {
            get { return GetFieldValue<string>(SvgField, null); }
            set { Fields[SvgField] = value; }
        }

        #endregion Fields
    }
}
