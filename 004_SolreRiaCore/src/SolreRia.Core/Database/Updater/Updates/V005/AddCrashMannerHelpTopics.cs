/*
 * Sets HelpTopic on the CrashManner entries with ids 1 through 22, one Update call per id. Most
 * entries get "Manner" plus a three-digit number. Ids 9, 10, 18 and 19 get the general
 * "CrashManner" topic instead. These are the same four ids that UpdateCrashMannerValues gives an
 * expiration version.
 */
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V005
{
	public class AddCrashMannerHelpTopics : ReferenceDataDatabaseUpdateBase
	{
		public override string Id => "005.002 Add CrashManner help topics";

		protected override void ApplyUpdate(ReferenceDataList referenceData)
		{
			// The first argument is the record Id. The topic number does not follow the id: for
			// example, id 1 gets 000 and id 8 gets 200.
			referenceData.Update<CrashManner>(1, x => x.HelpTopic = "Manner000");
			referenceData.Update<CrashManner>(2, x => x.HelpTopic = "Manner100");
			referenceData.Update<CrashManner>(3, x => x.HelpTopic = "Manner101");
			referenceData.Update<CrashManner>(4, x => x.HelpTopic = "Manner102");
			referenceData.Update<CrashManner>(5, x => x.HelpTopic = "Manner103");
			referenceData.Update<CrashManner>(6, x => x.HelpTopic = "Manner104");
			referenceData.Update<CrashManner>(7, x => x.HelpTopic = "Manner105");
			referenceData.Update<CrashManner>(8, x => x.HelpTopic = "Manner200");
			// Ids 9 and 10 get no entry-specific topic and fall back to the general one.
			referenceData.Update<CrashManner>(9, x => x.HelpTopic = "CrashManner");
			referenceData.Update<CrashManner>(10, x => x.HelpTopic = "CrashManner");
			referenceData.Update<CrashManner>(11, x => x.HelpTopic = "Manner300");
			referenceData.Update<CrashManner>(12, x => x.HelpTopic = "Manner400");
			referenceData.Update<CrashManner>(13, x => x.HelpTopic = "Manner401");
			referenceData.Update<CrashManner>(14, x => x.HelpTopic = "Manner402");
			referenceData.Update<CrashManner>(15, x => x.HelpTopic = "Manner500");
			referenceData.Update<CrashManner>(16, x => x.HelpTopic = "Manner501");
			referenceData.Update<CrashManner>(17, x => x.HelpTopic = "Manner502");
			// Ids 18 and 19 also use the general topic, like 9 and 10.
			referenceData.Update<CrashManner>(18, x => x.HelpTopic = "CrashManner");
			referenceData.Update<CrashManner>(19, x => x.HelpTopic = "CrashManner");
			referenceData.Update<CrashManner>(20, x => x.HelpTopic = "Manner505");
			// The last two ids use topics 980 and 999, outside the 100 to 505 range above.
			referenceData.Update<CrashManner>(21, x => x.HelpTopic = "Manner980");
			referenceData.Update<CrashManner>(22, x => x.HelpTopic = "Manner999");
		}
	}
}
