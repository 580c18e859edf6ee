/*
 * Reference-data entry for a drug test result. Two tags mark it as valid for fatal or non-fatal
 * crashes, and it carries a FarsCode text field kept in Fields.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class DrugTestResult : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        #region Tag values

        /// <summary>
        /// The tags are separate, so one result may be valid for both kinds of crash, for one, or
        /// for neither.
        /// </summary>
        public const string ValidForFatalCrashTag = "ValidForFatalCrash";
        public const string ValidForNonFatalCrashTag = "ValidForNonFatalCrash";

        #endregion Tag values

        #region Field keys

        public const string FarsCodeKey = "FarsCode";

        #endregion Field keys

        public DrugTestResult(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }


        #region Tags

        [Newtonsoft.Json.JsonIgnore]
        public bool IsValidForFatalCrash
        {
            get { return Tags.Contains(ValidForFatalCrashTag); }
            set { SetTagPresence(ValidForFatalCrashTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsValidForNonFatalCrash
        {
            get { return Tags.Contains(ValidForNonFatalCrashTag); }
            set { SetTagPresence(ValidForNonFatalCrashTag, value); }
        }

        #endregion Tags

        #region Properties

        /// <summary>
        /// Read from Fields under FarsCodeKey, with null when the key is absent. The setter writes
        /// to the same key.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string FarsCode
        {
            get { return GetFieldValue<string>(FarsCodeKey, null); }
            set { Fields[FarsCodeKey] = value; }
        }

        #endregion Properties
    }
}
