/*
 * Abstract Windsor installer that wires up the core container in four ordered steps: collection
 * sub-resolver, facilities and converters, database components, then attribute- and
 * convention-based services. Each step and each facility setup is virtual, so derived installers
 * can adjust or replace them.
 */
using Castle.Facilities.Logging;
using Castle.Facilities.Startable;
using Castle.Facilities.TypedFactory;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.Resolvers.SpecializedResolvers;
using Castle.MicroKernel.SubSystems.Conversion;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using ECrash.Core.Database;
using ECrash.Core.Database.Updater;
using ECrash.Core.Ioc.Configuration;
using ECrash.Core.Ioc.EventAggregation;

namespace ECrash.Core.Ioc;

/// <summary>
/// Installs interceptors and logging adapters
/// </summary>
public abstract class CoreInstaller : InstallerBase
{
    public override void Install(IWindsorContainer container, IConfigurationStore store)
    {
        // Facilities are added before any component is registered, so they can hook into every
        // component registered after them.
        InstallSubResolvers(container);
        InstallFacilities(container);
        InstallDatabase(container);
        InstallServices(container);
    }

    protected virtual void InstallSubResolvers(IWindsorContainer container)
    {
        // Lets constructors take arrays or enumerables of every registered implementation of a
        // service; with empty collections allowed, a service with no implementations gives an
        // empty collection instead of a resolution failure.
        container.Kernel.Resolver.AddSubResolver(new CollectionResolver(container.Kernel, allowEmptyCollections: true));
    }

    protected virtual void InstallFacilities(IWindsorContainer container)
    {
        container.AddFacility<LoggingFacility>(ConfigureLoggingFacility);
        container.AddFacility<StartableFacility>(ConfigureStartableFacility);
        container.AddFacility<TypedFactoryFacility>(ConfigureTypedFactoryFacility);
        container.AddFacility<AutoEventWiringFacility>(ConfigureAutoEventWiringFacility);
        container.AddFacility<ConfigurationFacility>(ConfigureConfigurationFacility);

        // The converter is added only after the facilities, so components built from configuration
        // can turn connection-string names into settings objects.
        var converter = container.Resolve<IConversionManager>();
        converter.Add(new ConnectionStringTypeConverter());
    }

    protected virtual void ConfigureAutoEventWiringFacility(AutoEventWiringFacility facility)
    {
    }

    protected virtual void ConfigureTypedFactoryFacility(TypedFactoryFacility facility)
    {
    }

    protected virtual void ConfigureStartableFacility(StartableFacility facility)
    {
        // Startable components are started once installation has finished rather than as soon as
        // their dependencies become available.
        facility.DeferredStart();
    }

    protected virtual void ConfigureLoggingFacility(LoggingFacility facility)
    {
        // Routes container logging through NLog, configured from the NLog.config file.
        facility.LogUsing<Castle.Services.Logging.NLogIntegration.ExtendedNLogFactory>()
            .WithConfig("NLog.config");
    }

    protected virtual void ConfigureConfigurationFacility(ConfigurationFacility facility)
    {
        facility.CacheSettings();
    }

    protected virtual void InstallServices(IWindsorContainer container)
    {
        // Only the first registration attribute found on a type produces its registration; any
        // further ones on the same type are ignored.
        var localComponents = ECrashTypeLists.Types.Where(type => type.HasCustomAttribute<RegistrationAttributeBase>()).Select(type =>
            type.GetCustomAttributes<RegistrationAttributeBase>().First().GetRegistration(type)).ToArray();

        container.Register(localComponents.Cast<IRegistration>().ToArray());

        // Convention registrations are all singletons; validation rules are also exposed under the
        // non-generic IValidationRule, and metadata providers under their base type.
        container.Register(
            ECrashClasses.BasedOn(typeof(Models.Document.IBusinessRule<>)).WithServiceFromInterface().LifestyleSingleton(),
            ECrashClasses.BasedOn(typeof(Models.Validation.IValidationRule<>)).WithServiceFromInterface().WithServices(typeof(Models.Validation.IValidationRule)).LifestyleSingleton(),
            ECrashClasses.BasedOn<Models.Metadata.IMetadataProvider>().WithServiceFromInterface().WithServiceBase().LifestyleSingleton(),
            ECrashClasses.BasedOn<IConfigurationValueConverter>().WithServiceFromInterface().LifestyleSingleton(),
            ECrashClasses.BasedOn(typeof(Bootstrap.IConfigurationContributor<>)).WithServiceFromInterface().LifestyleSingleton());
    }

    protected virtual void InstallDatabase(IWindsorContainer container)
    {
        // Database updates and query executors are registered under their base service, so all of
        // them can be resolved as a collection.
        container.Register(
            ECrashClasses.BasedOn<IDatabaseUpdate>().WithServiceBase().LifestyleSingleton(),
            ECrashClasses.BasedOn<IDatabaseQueryExecutor>().WithServiceBase().LifestyleSingleton());
    }
}
