using System.Collections.Generic;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People;

/// <summary>
/// The EMS agency must not be empty.
/// </summary>
public abstract class EmsResponseAgencyMustNotBeEmptyBase<T> : ValidationRuleBase<T>
    where T : Person
{
    ///<summary>
    ///The constructor.
    ///</summary>
    ///<param name="metadataProvider"> An <see cref="IMetadataProvider{T}"/>. </param>
    // ReSharper disable once NotNullOrRequiredMemberIsNotInitialized
    protected EmsResponseAgencyMustNotBeEmptyBase(IMetadataProvider<T> metadataProvider)
        : base(metadataProvider)
    {
    }

    ///<inheritdoc/>
    protected override void ValidateCore(T target, ValidationReport report,
        IDictionary<string, object> context)
    {
        // There is no unknown flag to escape this rule, so the Warning is raised whenever no
        // agency is selected, whatever other fields hold.
        if (target.EmsResponseAgency == null)
        {
            report.AddRecord(ValidationStatus.Warning)
                .ForRule(this)
                .AddTarget(target, nameof(target.EmsResponseAgency))
                .Append(
                    $"You must select the EMS agency that transported {MetadataProvider.GetHumanReadableDescription(target)}, if any.");
        }
    }
}
