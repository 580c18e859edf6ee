using System.Collections;
using System.Collections.Specialized;

namespace ECrash.Core.Models.Document;

/// <summary>
/// The items of a list of a document have changed.
/// </summary>
public class DocumentCollectionChangedEventArgs : EventArgs
{
    public DocumentCollectionChangedEventArgs(object source, NotifyCollectionChangedAction action, IList? newItems = null, IList? oldItems = null)
    {
        Source = source;
        Action = action;
        NewItems = newItems ?? Array.Empty<object>();
        OldItems = oldItems ?? Array.Empty<object>();
    }

    /// <summary>
    /// The list that changed.
    /// </summary>
    public object Source { get; }

    public NotifyCollectionChangedAction Action { get; }

    public IList NewItems { get; }

    public IList OldItems { get; }
}
