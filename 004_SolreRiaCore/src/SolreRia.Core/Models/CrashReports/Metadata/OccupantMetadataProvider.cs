/*
 * Sends every metadata request for an occupant to the driver provider or the passenger provider,
 * chosen by the occupant's runtime type. The occupant's labels are therefore exactly those of the
 * concrete provider, because this class does no formatting of its own. Any other occupant type,
 * and a null target, ends in an ArgumentException.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Metadata;

public class OccupantMetadataProvider : MetadataProviderBase<Occupant>
{
    private readonly IMetadataProvider<Driver> _driverMetadataProvider;
    private readonly IMetadataProvider<Passenger> _passengerMetadataProvider;

    public OccupantMetadataProvider(IMetadataProvider<Driver> driverMetadataProvider, IMetadataProvider<Passenger> passengerMetadataProvider)
    {
        _driverMetadataProvider = driverMetadataProvider;
        _passengerMetadataProvider = passengerMetadataProvider;
    }

    public override Version? GetVersion(Occupant target)
    {
        // Type patterns never match null, so a null occupant falls through to the throw instead of
        // reaching DriverMetadataProvider.GetVersion, which would return null.
        switch (target)
        {
            case Driver driver:
                return _driverMetadataProvider.GetVersion(driver);
            case Passenger passenger:
                return _passengerMetadataProvider.GetVersion(passenger);
        }

        // This is reached for a null target or for any Occupant that is neither a Driver nor a
        // Passenger.
        throw new ArgumentException($"{nameof(target)} must be a {nameof(Driver)} or {nameof(Passenger)}", nameof(target));
    }

    /// <summary>
    /// This uses the same dispatch as GetVersion. For a Driver in vehicle Index 0, the concrete
    /// providers produce "CrashReport.Vehicles[0].Driver".
    /// </summary>
    public override string GetCodeDescription(Occupant target)
    {
        switch (target)
        {
            case Driver driver:
                return _driverMetadataProvider.GetCodeDescription(driver);
            case Passenger passenger:
                return _passengerMetadataProvider.GetCodeDescription(passenger);
        }

        throw new ArgumentException($"{nameof(target)} must be a {nameof(Driver)} or {nameof(Passenger)}", nameof(target));
    }

    /// <summary>
    /// This uses the same two-way dispatch; a Passenger gives text such as "Passenger 2 of Vehicle
    /// 1".
    /// </summary>
    public override string GetHumanReadableDescription(Occupant target)
    {
        switch (target)
        {
            case Driver driver:
                return _driverMetadataProvider.GetHumanReadableDescription(driver);
            case Passenger passenger:
                return _passengerMetadataProvider.GetHumanReadableDescription(passenger);
        }

        throw new ArgumentException($"{nameof(target)} must be a {nameof(Driver)} or {nameof(Passenger)}", nameof(target));
    }

    /// <summary>
    /// This uses the same two-way dispatch; unmatched types throw exactly as the other methods do.
    /// </summary>
    public override string GetHeaderDescription(Occupant target)
    {
        switch (target)
        {
            case Driver driver:
                return _driverMetadataProvider.GetHeaderDescription(driver);
            case Passenger passenger:
                return _passengerMetadataProvider.GetHeaderDescription(passenger);
        }

        throw new ArgumentException($"{nameof(target)} must be a {nameof(Driver)} or {nameof(Passenger)}", nameof(target));
    }
}
