/*
 * Property-ownership lookup entry with IsPublic and IsPrivate flags, each reading its tag from
 * Tags and writing it through SetTagPresence.
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class PropertyOwnership : ReferenceDataBase
    {
        #region Tags

        /// <summary>
        /// The class keeps no rule between these two tags, so an entry can carry both or neither.
        /// </summary>
        public const string PublicTag = "Public";
        public const string PrivateTag = "Private";

        #endregion Tags

        #region JsonIgnored Properties

        [JsonIgnore]
        public bool IsPublic
        {
            get { return Tags.Contains(PublicTag); }
            set { SetTagPresence(PublicTag, value); }
        }

        [JsonIgnore]
        public bool IsPrivate
        {
            get { return Tags.Contains(PrivateTag); }
            set { SetTagPresence(PrivateTag, value); }
        }

        #endregion JsonIgnored Properties

        public PropertyOwnership(int id, RowVersion version) : base(id, version) { }
    }
}
