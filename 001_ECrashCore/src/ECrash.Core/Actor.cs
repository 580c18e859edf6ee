namespace ECrash.Core;

/// <summary>
/// A person who acts on a document: a user of the system, or an officer named by rank and name.
/// </summary>
public class Actor
{
    public Actor(
        Guid userId,
        string? username,
        string? rank,
        string? firstName,
        string? middleName,
        string? lastName,
        string? nameSuffix,
        string? officerId)
    {
        UserId = userId;
        Username = username;
        Rank = rank;
        FirstName = firstName;
        MiddleName = middleName;
        LastName = lastName;
        NameSuffix = nameSuffix;
        OfficerId = officerId;
    }

    /// <summary>
    /// The user's id; <see cref="Guid.Empty" /> for an officer who is not a user.
    /// </summary>
    public Guid UserId { get; }

    public string? Username { get; }

    public string? Rank { get; }

    public string? FirstName { get; }

    public string? MiddleName { get; }

    public string? LastName { get; }

    public string? NameSuffix { get; }

    /// <summary>
    /// The officer's id (badge) number.
    /// </summary>
    public string? OfficerId { get; }

    /// <summary>
    /// Rank and name (or the username when no name is known).
    /// </summary>
    public override string ToString()
    {
        var name = " ".ImprovedJoin(Rank, FirstName, MiddleName, LastName, NameSuffix);
        return string.IsNullOrEmpty(name) ? Username ?? string.Empty : name;
    }
}
