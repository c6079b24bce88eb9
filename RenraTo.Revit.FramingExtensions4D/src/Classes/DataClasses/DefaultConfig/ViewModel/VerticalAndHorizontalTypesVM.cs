/*
 * Holds settings in two plain classes: one pairs a vertical and a horizontal TypeSettingsVM, and
 * each TypeSettingsVM groups five RuleParameterExtended values.
 */
using RenraTo.Revit.FramingExtensions4D.Forms.RP;

namespace RenraTo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
public class VerticalAndHorizontalTypesVM {
    public TypeSettingsVM VerticalElementsSettings { get; set; }
    public TypeSettingsVM HorizontalElementsSettings { get; set; }

    /// <summary>
    /// The constructor assigns nothing, so both settings stay null until a caller sets them.
    /// </summary>
    public VerticalAndHorizontalTypesVM() {

    }
}

public class TypeSettingsVM {
    public RuleParameterExtended SelectedType { get; set; }
    public RuleParameterExtended Width { get; set; }
    public RuleParameterExtended Depth { get; set; }
    public RuleParameterExtended DepthByLayer { get; set; }
    public RuleParameterExtended UseForAll { get; set; }
    public TypeSettingsVM() {

    }
}
