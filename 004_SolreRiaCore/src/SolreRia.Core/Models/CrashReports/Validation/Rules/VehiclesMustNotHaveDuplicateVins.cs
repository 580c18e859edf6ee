/*
 * Fails a crash report when two or more vehicles share a VIN, adding one record per shared VIN
 * that flags the Vin field on each of those vehicles and lists their descriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using Humanizer;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class VehiclesMustNotHaveDuplicateVins : ValidationRuleBase<CrashReport>
    {
        private readonly IMetadataProvider<Vehicle> _vehicleMetadataProvider;

        public VehiclesMustNotHaveDuplicateVins(IMetadataProvider<CrashReport> metadataProvider, IMetadataProvider<Vehicle> vehicleMetadataProvider)
            : base(metadataProvider)
        {
            _vehicleMetadataProvider = vehicleMetadataProvider;
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // VINs are grouped by exact string, so a difference in case or surrounding spaces
            // keeps them apart; null or whitespace VINs are skipped, so any number of vehicles may
            // leave the VIN blank.
            foreach (var check in target.Vehicles.GroupBy(x => x.Vin)
                                              .Where(x => !String.IsNullOrWhiteSpace(x.Key) && x.Count() > 1))
            {
                IEnumerable<String> names = check.Select(x => _vehicleMetadataProvider.GetHumanReadableDescription(x));

                report.AddRecord(ValidationStatus.Failure)
                    .ForRule(this)
                    .AddTargets(check, "Vin")
                    .AppendLine("Multiple vehicles cannot have the same VIN.")
                    .Append($"({names.Humanize()})");
            }
        }
    }
}
