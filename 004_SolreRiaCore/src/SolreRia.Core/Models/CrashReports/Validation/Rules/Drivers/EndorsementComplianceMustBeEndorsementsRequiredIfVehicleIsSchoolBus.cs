using ECrash.Core.Models.Document;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using Humanizer;
using System.Collections.Generic;
using System.Linq;
using To = Humanizer.To;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class EndorsementComplianceMustBeEndorsementsRequiredIfVehicleIsSchoolBus : ValidationRuleBase<Driver>
    {
        private static readonly System.Version IgnoreDriverLicenseStatusAfterVersion = new(1, 6, 0, 0);

        public EndorsementComplianceMustBeEndorsementsRequiredIfVehicleIsSchoolBus(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.Root.LastUpdatedWithVersion < IgnoreDriverLicenseStatusAfterVersion)
            {
                if (target.DriverLicenseStatus == null || !target.DriverLicenseStatus.RequiresLicenseInformation)
                {
                    return;
                }
            }
            
            // Nothing to check when compliance is unset or already requires endorsements.
            if (target.EndorsementCompliance == null || target.EndorsementCompliance.AreEndorsementsRequired)
            {
                return;
            }

            // The as cast gives null when the parent is not a Vehicle, and then no record is
            // produced.
            var vehicle = target.Parent as Vehicle;

            if (vehicle != null)
            {
                // && binds tighter than ||, so this reads as (usage set and school bus) or (body
                // type set and school bus); either one is enough.
                if (vehicle.VehicleUsage != null && vehicle.VehicleUsage.IsSchoolBus || vehicle.BodyType != null && vehicle.BodyType.IsSchoolBus)
                {
                    // SentenceCase capitalises the driver description because it starts the
                    // message.
                    report
                        .AddRecord(ValidationStatus.Severe)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.EndorsementCompliance))
                        .Append($"{MetadataProvider.GetHumanReadableDescription(target).Transform(To.SentenceCase)}'s license must require endorsements if the vehicle is a school bus.");
                }
            }
        }
    }
}
