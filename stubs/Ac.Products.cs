// Stand-in for the suite's product description library (Ac.Products): a component and its parameters.
using System.Collections.Generic;

namespace Ac.Products
{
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
