/*
 * Resolves labels for any person in a crash report by matching its runtime type against six
 * concrete kinds and forwarding to that kind's provider. Those providers in turn may climb up to
 * the vehicle or train provider. GetVersion does not dispatch; it reads the version directly from
 * the document root, as each concrete provider shown here also does. Person types outside the six
 * throw InvalidOperationException.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Metadata;

public class PersonMetadataProvider : MetadataProviderBase<Person>
{
    /// <summary>
    /// There is one injected provider per supported Person subtype, and the constructor stores each
    /// one without checks.
    /// </summary>
    private readonly IMetadataProvider<Driver> _driver;
    private readonly IMetadataProvider<Passenger> _passenger;
    private readonly IMetadataProvider<NonMotorist> _nonMotorist;
    private readonly IMetadataProvider<Engineer> _engineer;
    private readonly IMetadataProvider<Conductor> _conductor;
    private readonly IMetadataProvider<TrainPassenger> _trainPassenger;

    public PersonMetadataProvider(IMetadataProvider<Driver> driver, IMetadataProvider<Passenger> passenger, IMetadataProvider<NonMotorist> nonMotorist, IMetadataProvider<Engineer> engineer, IMetadataProvider<Conductor> conductor, IMetadataProvider<TrainPassenger> trainPassenger)
    {
        _driver = driver;
        _passenger = passenger;
        _nonMotorist = nonMotorist;
        _engineer = engineer;
        _conductor = conductor;
        _trainPassenger = trainPassenger;
    }

    /// <summary>
    /// Null returns null here, whereas OccupantMetadataProvider throws for a null target.
    /// </summary>
    public override Version? GetVersion(Person target)
    {
        if (target == null)
            return null;

        return target.Root?.LastUpdatedWithVersion;
    }

    public override string GetCodeDescription(Person target)
    {
        // Cases are tested in order and the first matching type wins. A new Person subtype needs a
        // case here and in the two methods below; otherwise it reaches the default.
        switch (target)
        {
            case Driver driver:
                return _driver.GetCodeDescription(driver);
            case Passenger passenger:
                return _passenger.GetCodeDescription(passenger);
            case NonMotorist nonMotorist:
                return _nonMotorist.GetCodeDescription(nonMotorist);
            case Engineer engineer:
                return _engineer.GetCodeDescription(engineer);
            case Conductor conductor:
                return _conductor.GetCodeDescription(conductor);
            case TrainPassenger trainPassenger:
                return _trainPassenger.GetCodeDescription(trainPassenger);
            // Thrown for any Person subtype without a case; the message names its runtime type.
            default:
                throw new InvalidOperationException("Unrecognized Person type " + target.GetType().Name);
        }
    }

    /// <summary>
    /// Dispatch follows the same order as GetCodeDescription. For a Driver whose vehicle has Number
    /// 2, this returns "the driver of Vehicle 2".
    /// </summary>
    public override string GetHumanReadableDescription(Person target)
    {
        switch (target)
        {
            case Driver driver:
                return _driver.GetHumanReadableDescription(driver);
            case Passenger passenger:
                return _passenger.GetHumanReadableDescription(passenger);
            case NonMotorist nonMotorist:
                return _nonMotorist.GetHumanReadableDescription(nonMotorist);
            case Engineer engineer:
                return _engineer.GetHumanReadableDescription(engineer);
            case Conductor conductor:
                return _conductor.GetHumanReadableDescription(conductor);
            case TrainPassenger trainPassenger:
                return _trainPassenger.GetHumanReadableDescription(trainPassenger);
            default:
                throw new InvalidOperationException("Unrecognized Person type " + target.GetType().Name);
        }
    }

    /// <summary>
    /// Header text follows the same dispatch. A TrainPassenger with Number 4 on Train Number 1
    /// gives "Train 1 Passenger 4".
    /// </summary>
    public override string GetHeaderDescription(Person target)
    {
        switch (target)
        {
            case Driver driver:
                return _driver.GetHeaderDescription(driver);
            case Passenger passenger:
                return _passenger.GetHeaderDescription(passenger);
            case NonMotorist nonMotorist:
                return _nonMotorist.GetHeaderDescription(nonMotorist);
            case Engineer engineer:
                return _engineer.GetHeaderDescription(engineer);
            case Conductor conductor:
                return _conductor.GetHeaderDescription(conductor);
            case TrainPassenger trainPassenger:
                return _trainPassenger.GetHeaderDescription(trainPassenger);
            default:
                throw new InvalidOperationException("Unrecognized Person type " + target.GetType().Name);
        }
    }
}
