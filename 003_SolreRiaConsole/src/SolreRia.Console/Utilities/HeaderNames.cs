namespace SolreRia.Console.Utilities;

/// <summary>
/// Names of the HTTP headers that the commands read.
/// </summary>
public static class HeaderNames
{
    /// <summary>
    /// The header that carries the version (a RowVersion) of the data in a response.
    /// </summary>
    public const string ETag = "ETag";
}
