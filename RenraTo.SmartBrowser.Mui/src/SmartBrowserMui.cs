using System.Runtime.CompilerServices;

namespace RenraTo.SmartBrowser.Mui
{
  /// <summary>
  /// Each lookup passes an assembly along with the code, so the same code can resolve differently
  /// per assembly.
  /// </summary>
  public static class SmartBrowserMui
  {
    #region MUI [GetString]
    // Localized GetString method for this library
    // MethodImpl( MethodImplOptions.NoInlining ) ensures that the assembly calling this method is not inlined,
    // preventing compilers from optimizing or replacing the call with a constant, which would hide the actual source assembly.

    [MethodImpl( MethodImplOptions.NoInlining )]
    public static string GetString( string mlCode, string defaultValue = "" ) => Ac.Mui.Localization.GetString( System.Reflection.Assembly.GetExecutingAssembly(), mlCode, defaultValue );

    /// <summary>
    /// This overload resolves strings against the assembly that calls it, found with
    /// GetCallingAssembly. NoInlining keeps that caller from being folded into another method,
    /// which would change the assembly that is seen.
    /// </summary>
    [MethodImpl( MethodImplOptions.NoInlining )]
    public static string GetString( string name, object[] arguments ) => Ac.Mui.Localization.GetString( System.Reflection.Assembly.GetCallingAssembly(), name, arguments );
    #endregion MUI [GetString]

    #region MUI [SetFormsText]                            =============================================================

    public static void SetControlsText( System.Windows.Forms.Control container ) => Ac.Mui.Localization.SetControlsText( container );
    #endregion MUI [SetFormsText]                         -------------------------------------------------------------
  }
}
