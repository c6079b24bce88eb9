using System.Collections.Generic;
using RenraTo.Revit.FramingExtensions4D.Forms.RP;

namespace RenraTo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
    /// <summary>
    /// An opening entry shown on two tabs, whose rule parameters hold further entries.
    /// </summary>
    public class DoubleTabOpeningRuleParameterProviderBase : RuleParameterExtendedProvider
    {
        public List<RuleParameterExtended> RuleParameters { get; set; } = new List<RuleParameterExtended>();
    }
}
