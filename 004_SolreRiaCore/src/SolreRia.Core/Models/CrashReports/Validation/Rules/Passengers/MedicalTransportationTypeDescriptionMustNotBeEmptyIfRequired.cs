/*
 * Warns when the chosen medical transportation type has the RequiresDescription flag and the
 * passenger's description is null, empty or only whitespace.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class MedicalTransportationTypeDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Passenger>
    {
        public MedicalTransportationTypeDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Passenger target, ValidationReport report, IDictionary<string, object> context)
        {
            // With no transportation type chosen there is nothing to describe. Returning here
            // keeps the flag check below from reading a null reference.
            if (target.MedicalTransportationType == null)
            {
                return;
            }

            if (!target.MedicalTransportationType.RequiresDescription)
            {
                return;
            }

            // This raises a Warning, not an Error. Together with the must-be-null rule, a
            // description is expected only when the type is flagged.
            if (string.IsNullOrWhiteSpace(target.MedicalTransportationTypeDescription))
            {
                report.AddRecord(ValidationStatus.Warning).
                       ForRule(this).
                       AddTarget(target, "MedicalTransportationTypeDescription").
                       Append($"You must describe the type of medical transportation used for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
