/*
 * Assembly-level attribute whose constructor takes a type and stores nothing.
 */
namespace ECrash.Core.Ioc;

[AttributeUsage(AttributeTargets.Assembly)]
public class AssemblyDependencyAttribute : Attribute
{
    public AssemblyDependencyAttribute(Type type)
    {
    }
}
