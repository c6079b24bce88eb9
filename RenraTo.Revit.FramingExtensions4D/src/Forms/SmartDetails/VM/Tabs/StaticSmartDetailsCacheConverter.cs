/*
 * Supplies the items for a XAML multi-binding. Convert reads a category name from the first bound
 * value, chooses smart-details or point-based filtering from
 * SmartDetailsGlobalSettings.SmartDetailsToolType, and returns that category's cached family types
 * from SmartDetailsCacheController, led by a "none" entry. The class is also a MarkupExtension
 * whose ProvideValue returns itself, so it can be written inline in XAML as a converter.
 * GetDetailPlacementType is a separate static helper that maps a type's family placement to a
 * DetailPlacementType.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.DB;
using RenraTo.ElementUtils;
using RenraTo.Revit.FramingExtensions4D.Classes.Utils;
using RenraTo.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers;
using RenraTo.Revit.FramingExtensions4D.Forms.SmartDetails.Model;
using RenraTo.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations;

namespace RenraTo.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    /// <summary>
    /// Converter for static smart details cache values
    /// </summary>
    public class StaticSmartDetailsCacheConverter : System.Windows.Markup.MarkupExtension, System.Windows.Data.IMultiValueConverter
    {
        /// <summary>
        /// Convert method for static smart details cache
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Any exception from the parsing, the cache lookup or the filters yields null, so the
            // binding gets no list instead of an exception. The filters run lazily until ToList.
            try
            {
                // Enum.TryParse also accepts numeric strings. A null first value throws on
                // ToString and is caught below.
                if (Enum.TryParse<SelectCategory>(values[0].ToString(), out var res))
                {
                    if (SmartDetailsGlobalSettings.SmartDetailsToolType.IsSmartDetails())
                    {
                        return GetValidTypes(res);
                    }
                    else
                    {
                        return GetPointBasedTypes(res);
                    }
                }
            }
            catch { return null; }

            return null;
        }

        /// <summary>
        /// Get valid family types for smart details
        /// </summary>
        private List<Classes.WorkShop.VM.ElementAndIdAndName> GetValidTypes(SelectCategory selectedCategory)
        {
            var types = SmartDetailsCacheController.GetNonFilteredElementsByCategory(
                DetailSettings.doc, selectedCategory.ToBuiltinCategories(), true);
                
            // Keeps only family symbols placed on a work plane or along a curve; elements that are
            // not a FamilySymbol give null and drop out.
            var filteredTypes = types.Where(fs =>
                (fs.Elem as FamilySymbol)?.Family?.FamilyPlacementType == FamilyPlacementType.WorkPlaneBased ||
                (fs.Elem as FamilySymbol)?.Family?.FamilyPlacementType == FamilyPlacementType.CurveBased
            ).ToList();
            
            // The none entry has no element, InvalidElementId and a localized label, and it goes
            // first so it is the first choice.
            var noneOption = new Classes.WorkShop.VM.ElementAndIdAndName(null, Autodesk.Revit.DB.ElementId.InvalidElementId, Ac.Mui.Localization.GetString("cNone"));
            return new List<Classes.WorkShop.VM.ElementAndIdAndName> { noneOption }.Concat(filteredTypes).ToList();
        }

        /// <summary>
        /// Get point-based family types
        /// </summary>
        private List<Classes.WorkShop.VM.ElementAndIdAndName> GetPointBasedTypes(SelectCategory selectedCategory)
        {
            var types = SmartDetailsCacheController.GetNonFilteredElementsByCategory(
                DetailSettings.doc, selectedCategory.ToBuiltinCategories(), true);
                
            // The default filter keeps work-plane-based symbols. The two checks below can replace
            // it, and because the fitting check runs last it wins if both match.
            var filteredTypes = types.Where(fs => 
                (fs.Elem as FamilySymbol)?.Family.FamilyPlacementType == FamilyPlacementType.WorkPlaneBased);
                
            if (selectedCategory == SelectCategory.FabricationDuctwork)
            {
                // Fabrication ductwork keeps every cached type, with no placement check.
                filteredTypes = types.Where(fs => true);
            }
            
            if (selectedCategory.IsFitting())
            {
                filteredTypes = types.Where(fs =>
                    (fs.Elem as FamilySymbol)?.Family.FamilyPlacementType == FamilyPlacementType.OneLevelBased &&
                    SmartDetailSupportedCategories.IsValidFittingPartType(PartTypeUtils.GetPartType(fs.Elem as FamilySymbol)));
            }

            var noneOption = new Classes.WorkShop.VM.ElementAndIdAndName(null, Autodesk.Revit.DB.ElementId.InvalidElementId, Ac.Mui.Localization.GetString("cNone"));
            // The Where queries are deferred, so the filters actually run here during ToList.
            return new List<Classes.WorkShop.VM.ElementAndIdAndName> { noneOption }.Concat(filteredTypes).ToList();
        }

        /// <summary>
        /// Get detail placement type from element type
        /// </summary>
        public static DetailPlacementType GetDetailPlacementType(ElementType fs)
        {
            // Example: a curve-based family symbol gives LineBased and a work-plane-based one
            // gives PointBased; a null, a non-FamilySymbol or any other placement gives Undefined.
            var placementType = (fs as FamilySymbol)?.Family?.FamilyPlacementType;
            
            if (placementType == FamilyPlacementType.CurveBased) return DetailPlacementType.LineBased;
            if (placementType == FamilyPlacementType.WorkPlaneBased) return DetailPlacementType.PointBased;
            
            return DetailPlacementType.Undefined;
        }

        /// <summary>
        /// Convert back method (not supported, returns null)
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // No reverse conversion is done; callers always get null.
            return null;
        }

        /// <summary>
        /// Provide value method
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
