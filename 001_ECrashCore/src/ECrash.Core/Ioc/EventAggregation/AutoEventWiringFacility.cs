using Castle.MicroKernel.Facilities;

namespace ECrash.Core.Ioc.EventAggregation;

/// <summary>
/// Facility that wires the events of components to their subscribers; no component of this build publishes or subscribes to one, so it adds nothing to the kernel.
/// </summary>
public class AutoEventWiringFacility : AbstractFacility
{
    protected override void Init()
    {
    }
}
