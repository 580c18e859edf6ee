/*
 * Type source for Windsor convention registration that draws on the precomputed ECrash classes
 * instead of scanning assemblies.
 */
using Castle.MicroKernel;
using Castle.MicroKernel.Registration;

namespace ECrash.Core.Ioc;

public class ECrashClassesDescriptor : FromDescriptor
{
    public ECrashClassesDescriptor()
        : base(t => true)
    {
    }

    protected override IEnumerable<Type> SelectedTypes(IKernel kernel)
    {
        return ECrashTypeLists.Classes;
    }
}
