/*
 * Reference-data entry for a driver action, with Backing and Turning tags shown as two JsonIgnore
 * flags. The getters test Tags, and the setters call SetTagPresence.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class DriverAction : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        #region Tag values

        /// <summary>
        /// Backing has the same text as CrashManner's BackingTag, but each class declares its own
        /// constant.
        /// </summary>
        public const string BackingTag = "Backing";
        public const string TurningTag = "Turning";

        #endregion Tag values

        #region Tags

        [Newtonsoft.Json.JsonIgnore]
        public bool IsBacking
        {
            get { return Tags.Contains(BackingTag); }
            set { SetTagPresence(BackingTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsTurning
        {
            get { return Tags.Contains(TurningTag); }
            set { SetTagPresence(TurningTag, value); }
        }

        #endregion Tags

        public DriverAction(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
