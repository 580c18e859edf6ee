using System.Reflection;

namespace ECrash.Core.Ioc;

public static class TypeExtensions
{
    /// <summary>
    /// Tells whether a type is marked with an attribute of the given type (or one derived from it).
    /// </summary>
    public static bool HasCustomAttribute<T>(this Type type) where T : Attribute
    {
        return type.GetCustomAttributes<T>().Any();
    }
}
