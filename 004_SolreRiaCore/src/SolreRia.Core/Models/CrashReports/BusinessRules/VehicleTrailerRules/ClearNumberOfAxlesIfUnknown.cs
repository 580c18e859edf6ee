/*
 * Sets a trailer's NumberOfAxles to null whenever IsNumberOfAxlesUnknown is true, so an axle count
 * never sits beside an unknown mark.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleTrailerRules
{
    public class ClearNumberOfAxlesIfUnknown : CrashReportChildBusinessRuleBase<VehicleTrailer>
    {
        public ClearNumberOfAxlesIfUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(VehicleTrailer.IsNumberOfAxlesUnknown))
        {
        }

        protected override void ApplyRule(VehicleTrailer model, ReferenceDataFilter referenceData)
        {
            // Clear the number of axles
            if (model.IsNumberOfAxlesUnknown)
            {
                // A false flag leaves the count, including null, unchanged.
                model.NumberOfAxles = null;
            }
        }
    }
}
