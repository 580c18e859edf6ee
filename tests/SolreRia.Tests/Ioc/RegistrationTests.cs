/*
 * Checks the attribute-driven registration that a CoreInstaller subclass brings in. A [Singleton]
 * class resolves as its interface and as itself to one instance. The open generic PDF exporter
 * closes over a new options type. A [Startable] class is created during install.
 */
using Castle.Windsor;
using ECrash.Core.Ioc;
using ECrash.Pdf;

namespace SolreRia.Tests.Ioc;

public interface ISampleService
{
}

[Singleton]
public class SampleService : ISampleService
{
}

public class SampleOptions
{
}

[Singleton]
[Startable]
public class SampleStartable
{
    /// <summary>
    /// The bag is static and outlives each container. It is concurrent because xUnit may run test
    /// classes in parallel, and each test looks only for its own container's kernel.
    /// </summary>
    public static readonly System.Collections.Concurrent.ConcurrentBag<Castle.MicroKernel.IKernel> StartedIn = new();

    public SampleStartable(Castle.MicroKernel.IKernel kernel)
    {
        StartedIn.Add(kernel);
    }
}

public class TestInstaller : CoreInstaller
{
}

public class RegistrationTests
{
    private static IWindsorContainer CreateContainer()
    {
        var container = new WindsorContainer();
        container.Install(new TestInstaller());
        return container;
    }

    [Fact]
    public void SingletonResolvesAsItsServiceAndItselfOnce()
    {
        using var container = CreateContainer();

        var asService = container.Resolve<ISampleService>();

        Assert.IsType<SampleService>(asService);
        Assert.Same(asService, container.Resolve<SampleService>());
        // One result shows the class is registered once, not once per way it can be resolved.
        Assert.Single(container.ResolveAll<ISampleService>());
    }

    [Fact]
    public void OpenGenericServiceCloses()
    {
        using var container = CreateContainer();

        // SampleOptions is unknown to the PDF library, so the generic exporter registration must
        // close over any type argument.
        Assert.IsType<PdfExporter<SampleOptions>>(container.Resolve<IPdfExporter<SampleOptions>>());
    }

    [Fact]
    public void StartableComponentIsStartedByTheInstall()
    {
        using var container = CreateContainer();

        // The constructor has already run by the time Install returns; no Resolve call is needed.
        Assert.Single(SampleStartable.StartedIn, kernel => kernel == container.Kernel);
    }
}
