/*
 * Records a Critical result when a vehicle has a make description even though no make is selected
 * or the selected make does not require one.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MakeDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Vehicle>
    {
        public MakeDescriptionMustBeNullIfNotRequired(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // The inner if, which has no braces, belongs to the outer one. The description is
            // tested against null only, so an empty string also triggers the record. A null make
            // makes any description invalid.
            if (target.Make == null || !target.Make.RequiresDescription)
                if (target.MakeDescription != null)
                    report.AddRecord(ValidationStatus.Critical).ForRule(this).AddTarget(target, nameof(target.MakeDescription)).Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.MakeDescription)} must be null if {nameof(target.Make)} does not have the RequiresDescription tag.");
        }
    }
}
