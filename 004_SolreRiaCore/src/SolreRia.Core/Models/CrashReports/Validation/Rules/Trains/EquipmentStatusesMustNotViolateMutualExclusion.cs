/*
 * Applies the shared mutual-exclusion check to the train's equipment statuses. The base gets the
 * list from GetList and reports against the field named by FieldName.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class EquipmentStatusesMustNotViolateMutualExclusion : MutualExclusionValidationRuleBase<Train, TrainEquipmentStatus>
    {
        public EquipmentStatusesMustNotViolateMutualExclusion(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        /// <summary>
        /// Must name the same property that GetList reads, so that records target the right field.
        /// </summary>
        protected override string FieldName => nameof(Train.EquipmentStatuses);

        protected override IList<TrainEquipmentStatus> GetList(Train target)
        {
            return target.EquipmentStatuses;
        }
    }
}
