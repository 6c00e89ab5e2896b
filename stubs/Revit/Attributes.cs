// Stand-in for the host's API (Revit): the attribute that tells the host how a command's transactions are run.
using System;

namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode
    {
        Manual
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionMode mode)
        {
            Mode = mode;
        }

        public TransactionMode Mode { get; }
    }
}
