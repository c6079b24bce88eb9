using RenraTo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using RenraTo.Wpf.Extensions.ObservableCollections;

namespace RenraTo.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// A rule parameter; its value may hold nested rule-parameter providers.
    /// </summary>
    public class RuleParameterExtended
    {
        public object ValueObject { get; set; }
    }

    /// <summary>
    /// An entry of a configuration tab, captioned from its stud type or its group.
    /// </summary>
    public interface IRuleParameterExtendedProvider
    {
        string TAG { get; }
        string GroupName { get; }
        StudType StudsType { get; }
        string DisplayName { get; set; }
    }

    public class RuleParameterExtendedProvider : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; }
        public string DisplayName { get; set; }
    }

    /// <summary>
    /// A tab of the framing configuration tree with its entries.
    /// </summary>
    public class NameIRuleParameterProviderExtended
    {
        public string TAG { get; set; }
        public string Name { get; set; }
        public string ImageResourceName { get; set; }
        public bool IsVisible { get; set; } = true;
        public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; set; }
    }
}
