/*
 * Stores and reads named string settings in the current AppDomain's data slots, so all code loaded
 * into the same domain shares the product, language, help-link and library-path values. SetValue
 * and GetValue wrap AppDomain.SetData and GetData, and the other getters and setters go through
 * them with a fixed key; a getter returns its default when the slot is unset or reading fails.
 * InitAppDomain fills the core keys at startup. The product-mode checks compare the sub-product
 * keys with fixed words, and ApplicationData reads the same keys to build its AppData folders.
 */
using System;
using Ac.Products;
using RenraTo.ProgressBar;
using RenraTo.Utilities.WebUtils;

namespace RenraTo.Utilities.AppDomainUtils
{
    public class ConfigAppDomain
    {
        /// <summary>
        /// Reads the key "LibraryPathFull", which differs from the "LibraryPath" key written by
        /// SetComponentLibaryPath and has no setter in this class, so it returns "" unless some
        /// other code stored it.
        /// </summary>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            return GetValue("PelreLiaRevitBidExtentionsG59.LibraryPathFull", "");
        }

        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsG59.LibraryPath", path);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Возвращает путь из настроек AppDomain от корневой папки T4 RevitDocumentation
        /// </summary>
        /// <returns></returns>
        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsG59.LibraryPath", "");
        }

        /// <summary>
        /// Установка пути в настройках AppDomain для папки элементов семейств от корневой папки T4 RevitDocumentation
        /// </summary>
        /// <param name="path">Путь</param>
        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                // This key is separate from the one GetComponentLibaryPath reads, so the two
                // library paths are stored and read independently.
                SetValue("RenraTo.Domain.LibraryPath", path);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Возвращает путь из настроек AppDomain от корневой папки T4 RevitDocumentation
        /// </summary>
        /// <returns></returns>
        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("RenraTo.Domain.LibraryPath", "");
            }
            catch
            {
            }

            return "";
        }
        
        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                // No setter in this class writes this key; an unset slot yields "".
                return GetValue("Ac.Domain.DataFolderPath", "");
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// Установка значения по кододвому слову в AppDomain ключа code, value
        /// </summary>
        /// <param name="code">Кодовое слово для доступа</param>
        /// <param name="value">Сохраняемое значение</param>
        public static void SetValue(string code, string value)
        {
            try
            {
                // The value lives only in the current AppDomain. Storing null makes GetValue
                // return its default afterwards, which acts as clearing the key.
                AppDomain.CurrentDomain.SetData(code, value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Возвращает значение переменной value по ключу code из AppDomain
        /// </summary>
        /// <param name="code">Кодовое слово для доступа</param>
        /// <param name="defaulValue">Значение по умолчанию</param>
        /// <returns></returns>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                // GetData returns an object, and ToString turns a non-string value into text. Null
                // means the key was never set or was set to null; for example, GetValue("X", "en")
                // with nothing stored returns "en".
                object value = AppDomain.CurrentDomain.GetData(code);
                if (value != null)
                {
                    return value.ToString();
                }
                else return defaulValue;
            }
            catch
            {
            }

            return defaulValue;
        }

        public static bool IsSmartDocumentation()
        {
            // True when either sub-product key is exactly "DOCUMENTATION". The == comparison is
            // ordinal and case-sensitive, so "documentation" does not match.
            if (GetValue("ApplicationData_SubProductG59", "") == "DOCUMENTATION")
                return true;
            if (GetValue("ApplicationData_SubProductG59CLT", "") == "DOCUMENTATION")
                return true;
            return false;
        }

        public static bool IsWoodFramingClt()
        {
            // Only the main sub-product key is checked here, and it must equal "CLT" or "OAK"; the
            // separate CLT key used by IsSmartDocumentation is ignored.
            if (GetValue("ApplicationData_SubProductG59", "") == "CLT")
                return true;
            if (GetValue("ApplicationData_SubProductG59", "") == "OAK")
                return true;
            return false;
        }
        
        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            // ApplicationData uses this combined test to choose the "StaticFolder" sub-product key
            // when it builds file paths and checks write permissions.
            if (IsWoodFramingClt())
                return true;
            if (IsSmartDocumentation())
                return true;
            return false;
        }

        public static void InitAppDomain(
            string LocalizationLanguage,
            string ApplicationData_ProductG59,
            string ApplicationData_SubProductG59,
            string HelpURL)
        {
            // SetValue swallows its own errors, so only Progress.HideCancelButton can throw here.
            // If it does, the ActiveFunction reset below is skipped and the exception is
            // swallowed.
            try
            {
                SetValue("PelreLiaRevitBidExtentionsG59.LocalizationLanguage", LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsG59.HelpURL", HelpURL);

                // ApplicationData builds its AppData folder from these two keys, so they must be
                // set before any file path is requested; until then it uses its resource defaults.
                SetValue("ApplicationData_ProductG59", ApplicationData_ProductG59);
                SetValue("ApplicationData_SubProductG59", ApplicationData_SubProductG59);

                Progress.HideCancelButton();

                SetValue("PelreLiaRevitBidExtentionsG59.ActiveFunction", "");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This is a mutable static field, so assigning it moves SetDesiredLanguage and
        /// GetDesiredLanguage to another slot, and values under the old key are no longer read.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";

        public static void InitAppDomain(
            string LocalizationLanguage,
            string ApplicationData_ProductG59,
            string ApplicationData_SubProductG59,
            string HelpURL,
            string ComponentDisplayName)
        {
            // The base initialisation runs first. The display name is written afterwards, even if
            // that step swallowed an exception.
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductG59, ApplicationData_SubProductG59, HelpURL);
            SetComponentDisplayName(ComponentDisplayName);
        }

        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsG59.ComponentDisplayName", ComponentDisplayName);
        }

        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsG59.ComponentName", componentName);
        }

        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";

        public static string GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsG59.ComponentDisplayName", "");
        }

        public static void SetActiveFunction(string value)
        {
            SetValue("PelreLiaRevitBidExtentionsG59.ActiveFunction", value);
        }

        public static string GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsG59.ActiveFunction", "");
        }

        public static string GetComponentName()
        {
            // With no stored name, callers get "tools4revit" rather than an empty string.
            return GetValue("PelreLiaRevitBidExtentionsG59.ComponentName", "tools4revit");
        }

        /// <summary>
        /// Отображаемая в будущем заанимеванная версия Component
        /// </summary>
        /// <param name="displayVersion"></param>
        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsG59.DisplayVersion", displayVersion);
        }

        /// <summary>
        /// Отображаемая в будущем заанимеванная версия Component
        /// </summary>
        public static string GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsG59.DisplayVersion", "");
        }

        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsG59.ProgramDataForlder", programDataForlder);
        }

        public static string GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsG59.ProgramDataForlder", "");
        }

        public static void ShowHelp()
        {
            try
            {
                var url = GetHelpUrl();
                // GetHelpUrl defaults to an empty string, so an empty link is not opened either.
                if (!string.IsNullOrEmpty(url))
                {
                    HttpLinkLauncher.OpenLink(url);
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// The caller's defaultValue is returned only when the help URL key is unset.
        /// </summary>
        public static string GetHelpUrl(string defaultValue = "")
        {
            return GetValue(
                "PelreLiaRevitBidExtentionsG59.HelpURL",
                defaultValue);
        }

        /// <summary>
        /// Установка значения типа размера для библиотечных плагинов
        /// </summary>
        /// <param name="unitType">Тип размера в метрику или в инчи</param>
        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Возвращает значение типізразмера для библиотечных плагинов
        /// </summary>
        /// 
        public static string GetComponentLibraryUnitType()
        {
            try
            {
                return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
            }
            catch
            {
            }

            return "";
        }

        public static string GetHelpAdress(Component component)
        {
            try
            {
                // The help key is the component's AppGuid value with "HelpUrl" appended; for a
                // value "abc" the key read is "abcHelpUrl".
                var parameterGuid = component.Parameters.Find(x => x.Key == "AppGuid");
                if (parameterGuid != null &&
                    !string.IsNullOrWhiteSpace(parameterGuid.Value))
                {
                    string url = ConfigAppDomain.GetValue(parameterGuid.Value + "HelpUrl", "");
                    if (!string.IsNullOrWhiteSpace(url))
                    {
                        return url;
                    }
                }
            }
            catch
            {
            }

            return string.Empty;
        }

        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            // A null, empty or whitespace argument is stored as "en", so this setter never stores
            // a blank language.
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en";
            }

            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            // The default "en" matches the fallback SetDesiredLanguage uses for blank input.
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }

        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

        /// <summary>
        /// No setter in this class writes this key, so the caller's default is returned unless some
        /// other code has stored a value.
        /// </summary>
        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }

        public static string GetPanelNameBySmartDock()
        {
            // When no panel name is stored, the fixed text "TOOLS 4 BIM" is returned.
            return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }
    }
}
