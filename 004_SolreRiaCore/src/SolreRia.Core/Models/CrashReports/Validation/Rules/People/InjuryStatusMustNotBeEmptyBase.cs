using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People
{
  /// <summary>
  /// Provides a default validation rule to ensure that <see cref="Person.InjuryStatus"/> is not empty.
  /// </summary>
  public abstract class InjuryStatusMustNotBeEmptyBase<T>
    : ValidationRuleBase<T>
    where T : Person
  {
    #region Constructors

    /// <summary>
    /// Returns a new instance of <see cref="InjuryStatusMustNotBeEmptyBase{T}"/>.
    /// </summary>
    protected InjuryStatusMustNotBeEmptyBase(IMetadataProvider<T> metadataProvider)
      : base(metadataProvider)
    {
    }

    #endregion

    #region ValidationRuleBase<T>

    /// <summary>
    /// An uninjured person still needs an explicit injury status, as the "if any" in the message
    /// implies.
    /// </summary>
    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
    {
      // Only null fails. The injury cross-check rule skips a null status, so this is the only rule
      // here that reports one.
      if (target.InjuryStatus == null)
        report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, nameof(target.InjuryStatus)).Append(
          $"You must select the severity of the injury to {MetadataProvider.GetHumanReadableDescription(target)}, if any.");
    }

    #endregion
  }
}
