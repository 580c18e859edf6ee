// Stand-in for the vendor web API: the installer of its Windsor container.
using System.Reflection;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using ECrash.Core.Ioc;

namespace VendorApi.Ioc;

/// <summary>
/// Installs the framework and SolreRia.Core's components (rules, business rules, metadata providers, serializer, PDF
/// renderers, diagram filters, reference data updates, ...), whose services the stand-in API resolves.
/// </summary>
public class VendorApiInstaller : CoreInstaller
{
    public override void Install(IWindsorContainer container, IConfigurationStore store)
    {
        // before anything scans the assemblies: SolreRia's assemblies hold components too
        ECrashTypeLists.IsECrashAssembly = IsECrashOrSolreRiaAssembly;

        base.Install(container, store);
    }

    private static bool IsECrashOrSolreRiaAssembly(AssemblyName assemblyName)
    {
        return ECrashTypeLists.DefaultIsECrashAssembly(assemblyName)
               || (assemblyName.Name ?? string.Empty).StartsWith("SolreRia", StringComparison.Ordinal);
    }
}
