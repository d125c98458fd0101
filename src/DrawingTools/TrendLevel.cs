#region Using declarations
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Windows;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion
namespace NinjaTrader.NinjaScript.DrawingTools
{
    /// <summary>
    /// Adds no members; all behaviour and settings come from PriceLevel.
    /// </summary>
    public class TrendLevel : PriceLevel
    {
        public TrendLevel()
        {
        }
    }
}
namespace NinjaTrader.NinjaScript.DrawingTools
{
		/// <summary>
		/// The converter is named by string and resolved at runtime, not at compile time.
		/// </summary>
		[TypeConverter("NinjaTrader.Custom.ResourceEnumConverter")]
		public enum TextPosition
		{
				BottomLeft,
				BottomRight,
				Center,
				TopLeft,
				TopRight,
		}
		/// <summary>
		/// Highlight region starting and ending based on it's time or between a price region
		/// </summary>
		internal enum RegionHighlightMode
		{
				Time,
				Price,
		}
}
