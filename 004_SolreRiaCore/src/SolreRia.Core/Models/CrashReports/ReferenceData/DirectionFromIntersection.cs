/*
 * Reference-data entry for a direction from an intersection, with one text field, Arrow. It is
 * read from Fields under ArrowKey, with null when the key is absent, and written back under the
 * same key.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class DirectionFromIntersection : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        #region Field keys

        public const string ArrowKey = "Arrow";

        #endregion Field keys

        public DirectionFromIntersection(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }


        #region Properties

        [Newtonsoft.Json.JsonIgnore]
        public string Arrow
        {
            get { return GetFieldValue<string>(ArrowKey, null); }
            set { Fields[ArrowKey] = value; }
        }

        #endregion Properties
    }
}
