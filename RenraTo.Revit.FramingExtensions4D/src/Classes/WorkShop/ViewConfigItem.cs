/*
 * Renames a Revit view to a prefixed name and reports whether the rename took effect. With the
 * retry option it tries up to 50 numbered variants, rebuilt from the name's non-digit stem. It
 * checks each attempt by reading the name back. A rename that doesn't stick is logged through the
 * assembly error log with a localized message.
 */
using RenraTo.ElementUtils;
using RenraTo.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using RenraTo.Revit.FramingExtensions4D.Resources.ML;
using RenraTo.WorkshopDrawings.Assembly.CommonControlItem;
using RenraTo.WorkshopDrawings.Assembly.Log;
using RenraTo.WorkshopDrawings.Repository.Entities;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;
using System;
using System.CodeDom;
using static RenraTo.WorkshopDrawings.Assembly.CommonControlItem.ViewConfigControlItem;

namespace RenraTo.Revit.FramingExtensions4D.Classes.WorkShop
{
    public class ViewConfigItem
    {

        /// <summary>
        /// The prefix is added to every candidate name, but digits are stripped only from the name
        /// part.
        /// </summary>
        public bool SetViewName(View view, string name, string viewNamePrefix = "", bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
        {
            try
            {
                if (view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
                {
                    string viewName = name;
                    if (tryToSetOtherNameIfFailedToSetPassedOne)
                    {
                        // Trailing digits are stripped but at least one character is kept, so
                        // "Section 3" gives the stem "Section " and a name of only digits, such as
                        // "123", keeps its first digit, "1".
                        string addedSymbol = viewName;

                        while (addedSymbol.Length > 1 && Char.IsDigit(addedSymbol[addedSymbol.Length - 1]))
                            addedSymbol = addedSymbol.Substring(0, addedSymbol.Length - 1);

                        // A candidate counts as set only when reading the name back returns it
                        // exactly, and the loop stops at the first one that does.
                        for (int i = 1; i <= 50; i++)
                        {
                            try
                            {
                                view.SetViewName(viewNamePrefix + viewName);
                                if (view.GetViewName() == viewNamePrefix + viewName)
                                    break;

                                // A space is added to the stem only if it lacks one, so "Beam"
                                // becomes "Beam 1", "Beam 2", and "Section " is not doubled.
                                if (addedSymbol[addedSymbol.Length - 1] != ' ')
                                    addedSymbol += " ";

                                viewName = addedSymbol + i;
                            }
                            catch
                            {
                                // When the rename throws, the next candidate is the full original
                                // name with the counter appended, with no space and no stripping:
                                // "Section 3" becomes "Section 31".
                                viewName = name + i;
                            }
                        }
                    }
                    else
                        view.SetViewName(viewNamePrefix + name);

                    // This compares against the last candidate, so a view renamed to a numbered
                    // alternative returns true.
                    if (view.GetViewName() != viewNamePrefix + viewName)
                    {
                        // The message is formatted with the requested prefixed name, not the last
                        // candidate tried.
                        if (addErrorsToLog)
                            AssemblyErrorLoger.Log(ReportItemType.Error, view,
                            string.Format(SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));

                        return false;
                    }
                }
            }
            catch { return false; }
            // A null view and a blank name return true; an escaped exception returns false.
            return true;
        }
    }
}
