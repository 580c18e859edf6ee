using System.Reflection;

namespace ECrash.Core.Ioc;

/// <summary>
/// ECrash types (classes and interfaces) and assemblies that we use for IOC registration.
/// </summary>
public static class ECrashTypeLists
{
    private static readonly Lazy<IList<Assembly>> _assemblies;
    private static readonly Lazy<IList<Type>> _types;
    private static readonly Lazy<IList<Type>> _classes;

    /// <summary>
    /// All three lists are built once, on first access; IsECrashAssembly must be set before then or
    /// the change has no effect.
    /// </summary>
    static ECrashTypeLists()
    {
        _assemblies = new Lazy<IList<Assembly>>(() => EnumerateECrashAssemblies().ToList());
        // GetTypes throws ReflectionTypeLoadException if any type in a scanned assembly cannot be
        // loaded.
        _types = new Lazy<IList<Type>>(() => Assemblies.SelectMany(asm => asm.GetTypes()).ToList());
        _classes = new Lazy<IList<Type>>(() => Types.Where(type => type.IsClass && !type.IsAbstract).ToList());
    }

    /// <summary>
    /// List of ECrash assemblies.
    /// </summary>
    public static IEnumerable<Assembly> Assemblies => _assemblies.Value;

    /// <summary>
    /// List of ECrash Types (classes and interfaces).
    /// </summary>
    public static IEnumerable<Type> Types => _types.Value;

    /// <summary>
    /// List of ECrash Classes.
    /// </summary>
    public static IEnumerable<Type> Classes => _classes.Value;

    /// <summary>
    /// Delegate to determine if an assembly is an ECrash assembly (we need it because naming conventions differ among build configurations).
    /// </summary>
    public static Func<AssemblyName, bool> IsECrashAssembly { get; set; } = DefaultIsECrashAssembly;

    /// <summary>
    /// Depth-first walk over matching references, starting from loaded matching assemblies plus the
    /// entry assembly.
    /// </summary>
    private static IEnumerable<Assembly> EnumerateECrashAssemblies()
    {
        var assemblies = new HashSet<Assembly>();
        var unanalyzedAssemblyNames = new Stack<AssemblyName>();

        foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
        {
            var assemblyName = assembly.GetName();
            if (IsECrashAssembly.Invoke(assemblyName))
            {
                unanalyzedAssemblyNames.Push(assemblyName);
            }
        }

        // also analyze the entry assembly (if any), to find ECrash core references
        var entryAssembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
        // Pushed regardless of the predicate, so the entry assembly's own types are always
        // scanned.
        unanalyzedAssemblyNames.Push(entryAssembly.GetName());

        while (unanalyzedAssemblyNames.Count > 0)
        {
            var assemblyName = unanalyzedAssemblyNames.Pop();
            // Throws if a referenced ECrash assembly cannot be located.
            var assembly = Assembly.Load(assemblyName);
            // Add returns false for an assembly already seen, which ends reference cycles and
            // repeated visits.
            if (assemblies.Add(assembly))
            {
                foreach (AssemblyName referencedName in assembly.GetReferencedAssemblies().Where(IsECrashAssembly))
                {
                    unanalyzedAssemblyNames.Push(referencedName);
                }
            }
        }

        return assemblies;
    }

    public static bool DefaultIsECrashAssembly(AssemblyName assemblyName)
    {
        // Ordinal and case-sensitive; any name starting with "ECrash", such as "ECrashTools", also
        // matches.
        return assemblyName.FullName.StartsWith("ECrash", StringComparison.Ordinal);
    }
}
