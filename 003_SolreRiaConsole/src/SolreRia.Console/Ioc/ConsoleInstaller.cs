/*
 * Extends the core installer for the console program. It widens the assembly filter that component
 * scanning uses, so that assemblies whose names start with SolreRia are scanned too, then adds the
 * Spectre commands and the console's own services. The filter must be replaced before base.Install
 * runs, because scanning happens during that call.
 */
using System.Reflection;
using Castle.MicroKernel.Registration;
using Castle.MicroKernel.SubSystems.Configuration;
using Castle.Windsor;
using ECrash.Core.Ioc;
using ECrash.Core.Models.Document.Upload;
using SolreRia.Console.Services.Rendering.Validation;
using SolreRia.Console.Services.Serialization;
using SolreRia.Console.Services.Upload;
using SolreRia.Core.Models.CrashReports;
using Spectre.Console.Cli;

namespace SolreRia.Console.Ioc;

/// <summary>
/// Installs the console program: the framework and SolreRia.Core's components (rules, business rules, metadata providers,
/// serializer, ...), the commands and the console's services.
/// </summary>
public class ConsoleInstaller : CoreInstaller
{
    public override void Install(IWindsorContainer container, IConfigurationStore store)
    {
        // before anything scans the assemblies: SolreRia's assemblies hold components too
        ECrashTypeLists.IsECrashAssembly = IsECrashOrSolreRiaAssembly;

        // Runs after the filter hook is set; reversing the two lines would leave SolreRia's
        // components unregistered.
        base.Install(container, store);
    }

    protected override void InstallServices(IWindsorContainer container)
    {
        // The core services are registered first, and the console's own components are added
        // afterwards.
        base.InstallServices(container);

        // Commands are registered as their own concrete types and are transient, so each
        // resolution builds a fresh command. The serializer, the renderer and the uploader are
        // singletons shared by all commands.
        container.Register(
            Classes.FromAssemblyContaining<ConsoleInstaller>().BasedOn<ICommand>().WithServiceSelf().LifestyleTransient(),
            Component.For<ICrashReportSerializer>().ImplementedBy<CrashReportFileSerializer>().LifestyleSingleton(),
            Component.For<IValidationReportRenderer>().ImplementedBy<ValidationReportRenderer>().LifestyleSingleton(),
            Component.For<IDocumentUploader<CrashReport, CrashReportStatus>>().ImplementedBy<VendorCrashReportUploader>().LifestyleSingleton());
    }

    private static bool IsECrashOrSolreRiaAssembly(AssemblyName assemblyName)
    {
        // Uses an ordinal, case-sensitive prefix test on the full assembly name:
        // "SolreRia.Console" and "SolreRia.Core" match, while "solreria.x" does not.
        return ECrashTypeLists.DefaultIsECrashAssembly(assemblyName)
               || assemblyName.FullName.StartsWith("SolreRia", StringComparison.Ordinal);
    }
}
