/*
 * Declares an empty, public, instantiable class in the Mui namespace.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace RenraTo.SmartBrowser.Mui
{
  public class SmartBrowserMuiHack
  {
  }
}
