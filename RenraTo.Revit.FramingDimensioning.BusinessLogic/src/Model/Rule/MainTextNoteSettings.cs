/*
 * Holds the main text note's formula and general settings, and synchronizes a formula whenever one
 * is assigned.
 */
using RenraTo.WorkshopDrawings.TextNote.TextNoteFormula;
using RenraTo.WorkshopDrawings.TextNote;

namespace RenraTo.Revit.FramingDimensioning.BusinessLogic.Model.Rule;

public class MainTextNoteSettings
{
    private TextNoteFormula _formula;

    public TextNoteFormula Formula
    {
        get => _formula;
        
        set
        {
            _formula= value;
            // A null formula is stored without a call, and each non-null assignment triggers the
            // sync.
            _formula?.SynchronizeSelectedWithAvailabale();
        }
       
    }
    public TextNoteGeneralSettings TextNoteSettings { get; set; }

    

}
