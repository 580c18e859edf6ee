/*
 * Plugs the train's active warning device status list into the shared mutual exclusion rule. The
 * base class does the checking; this subclass only names the field and hands over the list.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class ActiveWarningDeviceStatusesMustNotViolateMutualExclusion : MutualExclusionValidationRuleBase<Train, TrainActiveWarningDeviceStatus>
    {
        public ActiveWarningDeviceStatusesMustNotViolateMutualExclusion(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        /// <summary>
        /// Field name handed to the base, taken with nameof so that a rename of the property keeps
        /// it in step.
        /// </summary>
        protected override string FieldName => nameof(Train.ActiveWarningDeviceStatuses);

        protected override IList<TrainActiveWarningDeviceStatus> GetList(Train target)
        {
            return target.ActiveWarningDeviceStatuses;
        }
    }
}
