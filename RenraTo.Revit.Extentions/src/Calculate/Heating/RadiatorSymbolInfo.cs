/*
 * Holds a Revit family type with its power and length, and formats all three as one
 * semicolon-separated key=value string.
 */
using Autodesk.Revit.DB;
namespace RenraTo.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo
    {
        public FamilySymbol symbol;
        public double Power;
        public double Length;

        public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }
        public override string ToString()
        {
            // Numbers use current-culture formatting, and a null symbol throws here because the
            // constructor stores it unchecked.
            return "symbolId=" + symbol.Id.ToString() + ";Power=" + Power.ToString() + ";Length=" + Length.ToString();
        }
    }
}
