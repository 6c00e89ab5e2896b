using MiroFen.Wpf.Extensions.Base;

namespace MiroFen.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// One rule parameter; its value may be a plain value or a list of further rows.
    /// </summary>
    public class RuleParameterExtended : NotifyPropertyChangedBase
    {
        private object _valueObject;

        public object ValueObject { get => _valueObject; set => SetProperty(ref _valueObject, value); }
    }
}
