/*
 * Defines logging categories, each tagged with a Description attribute holding its uppercase
 * display text.
 */
using System.ComponentModel;

namespace MiroFen.LoggingUtility.Enums;

public enum LoggingType
{
    /// <summary>
    /// Zero is the default value, so an uninitialized LoggingType reads as Empty.
    /// </summary>
    [Description("EMPTY")]
    Empty = 0,

    [Description("DEBUG")]
    Debug = 1,

    [Description("ERROR")]
    Error = 2,

    [Description("SOFT ERROR")]
    SoftError = 3,

    [Description("HARD ERROR")]
    HardError = 4
}
