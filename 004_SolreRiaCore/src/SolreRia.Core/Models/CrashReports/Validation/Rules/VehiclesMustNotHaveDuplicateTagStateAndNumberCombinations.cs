/*
 * Fails a crash report when two or more vehicles carry the same tag state and tag number. Vehicles
 * marked tag-missing, state-unknown or number-unknown are left out first. Each duplicate group
 * yields one record that flags both tag fields on every vehicle in it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using Humanizer;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class VehiclesMustNotHaveDuplicateTagStateAndNumberCombinations : ValidationRuleBase<CrashReport>
    {
        private readonly IMetadataProvider<Vehicle> _vehicleMetadataProvider;

        public VehiclesMustNotHaveDuplicateTagStateAndNumberCombinations(IMetadataProvider<CrashReport> metadataProvider, IMetadataProvider<Vehicle> vehicleMetadataProvider)
            : base(metadataProvider)
        {
            _vehicleMetadataProvider = vehicleMetadataProvider;
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // Anonymous-type keys compare state and number member by member, the number as an
            // exact string, so "ABC1" and "abc1" do not collide; groups with a null state or a
            // blank number are then dropped, so vehicles with empty tags never count as
            // duplicates.
            foreach (var check in target.Vehicles
                .Where(x => !x.IsTagMissing && !x.IsTagStateUnknown && !x.IsTagNumberUnknown)
                .GroupBy(x => new { x.TagState, x.TagNumber })
                .Where(x => x.Key.TagState != null && !String.IsNullOrWhiteSpace(x.Key.TagNumber) && x.Count() > 1))
            {
                IEnumerable<String> names = check.Select(x => _vehicleMetadataProvider.GetHumanReadableDescription(x));

                report.AddRecord(ValidationStatus.Failure)
                    .ForRule(this)
                    .AddTargets(check, "TagNumber")
                    .AddTargets(check, "TagState")
                    .AppendLine("Multiple vehicles cannot have the same combination of tag state and tag number.")
                    .Append($"({names.Humanize()})");
            }
        }
    }
}
