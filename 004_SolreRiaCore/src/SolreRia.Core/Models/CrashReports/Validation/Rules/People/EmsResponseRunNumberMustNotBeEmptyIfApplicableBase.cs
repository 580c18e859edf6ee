/*
 * Reports an Error when a person taken by emergency medical service has no EMS response run number
 * and the number was not marked Unknown. Derived classes only fix the person type; the message
 * names the person through the metadata provider.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People
{
  /// <summary>
  /// Provides a default validation rule to ensure that <see cref="Person.EmsResponseRunNumber"/> is not empty if applicable.
  /// </summary>
  public abstract class EmsResponseRunNumberMustNotBeEmptyIfApplicableBase<T>
    : ValidationRuleBase<T>
    where T : Person
  {
    #region Constructors

    /// <summary>
    /// Returns a new instance of <see cref="EmsResponseRunNumberMustNotBeEmptyIfApplicableBase{T}"/>.
    /// </summary>
    protected EmsResponseRunNumberMustNotBeEmptyIfApplicableBase(IMetadataProvider<T> metadataProvider)
      : base(metadataProvider)
    {
    }

    #endregion

    #region Instance methods

    protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
    {
      // The Unknown flag exempts the person entirely, so a blank run number is accepted whenever
      // it is set.
      if (target.IsEmsResponseRunNumberUnknown) return;
      // A null transportation type makes the expression null, and null != true holds, so the rule
      // also returns when no type has been chosen.
      if (target.MedicalTransportationType?.IsEmergencyMedicalService != true) return;

      // Whitespace-only values count as empty, so "   " fails just as null or "" do.
      if (string.IsNullOrWhiteSpace(target.EmsResponseRunNumber))
        report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, nameof(target.EmsResponseRunNumber)).Append(
          $"You must enter the EMS response run number for {MetadataProvider.GetHumanReadableDescription(target)} or select Unknown if it is not known.");
    }

    #endregion
  }
}
