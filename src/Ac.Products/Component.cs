using System.Collections.Generic;

namespace Ac.Products
{
    /// <summary>
    /// An installed add-in and its key/value parameters (for example its AppGuid).
    /// </summary>
    public class Component
    {
        public List<ComponentParameter> Parameters { get; set; } = new List<ComponentParameter>();
    }

    public class ComponentParameter
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
