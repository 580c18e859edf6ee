namespace ECrash.Core.Database;

/// <summary>
/// Executes the queries of one kind against the program's store.
/// </summary>
public interface IDatabaseQueryExecutor
{
}
