namespace ECrash.Core.Ioc.Bootstrap;

/// <summary>
/// Contributes to the configuration of type <typeparamref name="T" /> when it is built.
/// </summary>
public interface IConfigurationContributor<in T>
{
    void Contribute(T configuration);
}
