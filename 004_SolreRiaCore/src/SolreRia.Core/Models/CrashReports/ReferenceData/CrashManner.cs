/*
 * Reference-data entry for a manner of crash, with two kinds of attribute: eight boolean flags
 * backed by Tags and two text values backed by Fields. Flag getters test Tags for a constant, and
 * flag setters pass the constant and the value to SetTagPresence. Text getters read Fields through
 * GetFieldValue with null as the fallback. Text setters assign Fields under the same key constant.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class CrashManner : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        #region Tag values

        /// <summary>
        /// Each tag is an independent string, so an entry can carry both SameDirection and Passing,
        /// for example. Nothing here keeps the tags mutually exclusive.
        /// </summary>
        public const string BackingTag = "Backing";
        public const string CollisionBetweenTwoMotorVehiclesTag = "CollisionBetweenTwoMotorVehicles";
        public const string LeftTag = "Left";
        public const string OppositeDirectionTag = "OppositeDirection";
        public const string PassingTag = "Passing";
        public const string PerpendicularDirectionTag = "PerpendicularDirection";
        public const string RightTag = "Right";
        public const string SameDirectionTag = "SameDirection";

        #endregion Tag values

        /// <summary>
        /// These are field keys, not tag strings. They name entries in Fields, not members of Tags.
        /// </summary>
        public const string HelpTextField = "HelpText";
        public const string HelpTopicField = "HelpTopic";

        public CrashManner(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }


        #region Tags

        [Newtonsoft.Json.JsonIgnore]
        public bool IsBacking
        {
            get { return Tags.Contains(BackingTag); }
            set { SetTagPresence(BackingTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsCollisionBetweenTwoMotorVehicles
        {
            get { return Tags.Contains(CollisionBetweenTwoMotorVehiclesTag); }
            set { SetTagPresence(CollisionBetweenTwoMotorVehiclesTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsLeft
        {
            get { return Tags.Contains(LeftTag); }
            set { SetTagPresence(LeftTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsOppositeDirection
        {
            get { return Tags.Contains(OppositeDirectionTag); }
            set { SetTagPresence(OppositeDirectionTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsPassing
        {
            get { return Tags.Contains(PassingTag); }
            set { SetTagPresence(PassingTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsPerpendicularDirection
        {
            get { return Tags.Contains(PerpendicularDirectionTag); }
            set { SetTagPresence(PerpendicularDirectionTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsRight
        {
            get { return Tags.Contains(RightTag); }
            set { SetTagPresence(RightTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsSameDirection
        {
            get { return Tags.Contains(SameDirectionTag); }
            set { SetTagPresence(SameDirectionTag, value); }
        }

        #endregion Tags

        /// <summary>
        /// Returns null when the HelpText key is absent, because of the null fallback. The setter
        /// writes through the Fields indexer, so the getter and setter stay paired only through
        /// HelpTextField.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string HelpText
        {
            get { return GetFieldValue<string>(HelpTextField, null); }
            set { Fields[HelpTextField] = value; }
        }

        /// <summary>
        /// Follows the same read and write pattern as HelpText, keyed by HelpTopicField.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string HelpTopic
        {
            get { return GetFieldValue<string>(HelpTopicField, null); }
            set { Fields[HelpTopicField] = value; }
        }
    }
}
