/*
 * Base Windsor installer giving subclasses a descriptor that limits convention registration to the
 * precomputed ECrash classes.
 */
using Castle.MicroKernel.Registration;

namespace ECrash.Core.Ioc;

public abstract class InstallerBase : IWindsorInstaller
{
    protected readonly ECrashClassesDescriptor ECrashClasses = new ECrashClassesDescriptor();

    public abstract void Install(Castle.Windsor.IWindsorContainer container, Castle.MicroKernel.SubSystems.Configuration.IConfigurationStore store);
}
