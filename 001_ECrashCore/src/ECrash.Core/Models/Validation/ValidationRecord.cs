using System.Text;
using Newtonsoft.Json;

namespace ECrash.Core.Models.Validation;

/// <summary>
/// One finding of a validation rule: its status, the rule, the node properties it is about and its text; built by chained calls.
/// </summary>
public class ValidationRecord
{
    private readonly StringBuilder _text = new();

    private readonly ValidationReport? _report;

    public ValidationRecord(ValidationStatus status)
    {
        Status = status;
    }

    internal ValidationRecord(ValidationReport report, ValidationStatus status)
        : this(status)
    {
        _report = report;
    }

    public ValidationStatus Status { get; }

    /// <summary>
    /// Whether this record blocks the submission of the report (its status is <see cref="ValidationStatus.Incomplete" /> or worse).
    /// </summary>
    public bool BlocksSubmission => Status >= ValidationStatus.Incomplete;

    /// <summary>
    /// The type name of the rule that added the record.
    /// </summary>
    [JsonProperty]
    public string? Rule { get; private set; }

    /// <summary>
    /// The node properties the record is about.
    /// </summary>
    public IList<ValidationTarget> Targets { get; } = new List<ValidationTarget>();

    /// <summary>
    /// The text of the record, for people.
    /// </summary>
    [JsonProperty]
    public string Text
    {
        get => _text.ToString();
        private set
        {
            _text.Clear();
            _text.Append(value);
        }
    }

    /// <summary>
    /// Names the rule that adds the record.
    /// </summary>
    public ValidationRecord ForRule(IValidationRule rule)
    {
        Rule = rule?.GetType().Name;
        return this;
    }

    /// <summary>
    /// Adds a property of a node that the record is about.
    /// </summary>
    public ValidationRecord AddTarget(object? node, string? propertyName)
    {
        Targets.Add(new ValidationTarget(DescribeNode(node), propertyName) { Node = node });
        return this;
    }

    /// <summary>
    /// Adds the same property of each of several nodes.
    /// </summary>
    public ValidationRecord AddTargets(IEnumerable<object?> nodes, string? propertyName)
    {
        foreach (var node in nodes)
        {
            AddTarget(node, propertyName);
        }

        return this;
    }

    /// <summary>
    /// Appends text to the record.
    /// </summary>
    public ValidationRecord Append(string? text)
    {
        _text.Append(text);
        return this;
    }

    /// <summary>
    /// Appends text and a line break to the record.
    /// </summary>
    public ValidationRecord AppendLine(string? text)
    {
        _text.AppendLine(text);
        return this;
    }

    /// <summary>
    /// Appends a line break to the record.
    /// </summary>
    public ValidationRecord AppendLine()
    {
        _text.AppendLine();
        return this;
    }

    private string? DescribeNode(object? node)
    {
        if (node == null)
        {
            return null;
        }

        return _report?.MetadataProvider?.GetCodeDescription(node) ?? node.GetType().Name;
    }
}
