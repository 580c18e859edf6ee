namespace ECrash.Core;

/// <summary>
/// Named values handed along with a call (e.g. an upload's token, url and reviewer).
/// </summary>
public class ContextDictionary : Dictionary<string, object?>
{
}
