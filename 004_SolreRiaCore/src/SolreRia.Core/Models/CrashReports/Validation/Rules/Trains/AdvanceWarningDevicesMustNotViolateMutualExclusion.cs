/*
 * Connects the train's advance warning device list to the shared mutual exclusion rule. Only the
 * field name and the list come from here; the base does the checking.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class AdvanceWarningDevicesMustNotViolateMutualExclusion : MutualExclusionValidationRuleBase<Train, TrainAdvanceWarningDevice>
    {
        public AdvanceWarningDevicesMustNotViolateMutualExclusion(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        /// <summary>
        /// nameof keeps this string tied to the property if it is renamed.
        /// </summary>
        protected override string FieldName => nameof(Train.AdvanceWarningDevices);

        protected override IList<TrainAdvanceWarningDevice> GetList(Train target)
        {
            return target.AdvanceWarningDevices;
        }
    }
}
