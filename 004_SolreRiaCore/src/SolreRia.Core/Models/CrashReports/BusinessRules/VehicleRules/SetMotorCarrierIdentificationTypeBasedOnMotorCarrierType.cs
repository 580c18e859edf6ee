/*
 * Sets MotorCarrierIdentificationType to NotApplicable when MotorCarrierType, the property
 * registered with the base, becomes No.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class SetMotorCarrierIdentificationTypeBasedOnMotorCarrierType : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public SetMotorCarrierIdentificationTypeBasedOnMotorCarrierType(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(Vehicle.MotorCarrierType)) { }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter referenceData)
        {
            // The second test skips the write when the type is already NotApplicable. Carrier
            // types other than No leave the identification type unchanged.
            if (model.MotorCarrierType?.IsNo == true && (model.MotorCarrierIdentificationType == null || !model.MotorCarrierIdentificationType.IsNotApplicable))
                model.MotorCarrierIdentificationType = referenceData.GetFirstOrDefault<MotorCarrierIdentificationType>(x => x.IsNotApplicable);
        }
    }
}
