/*
 * Drives an indicator the way a host would: set defaults, configure, then load one bar for each
 * command-line closing price and print each bar's results, ending with the line tagged MG if one
 * was drawn.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.Globalization;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators.OBVIVAN;
#endregion

namespace Example
{
	/// <summary>
	/// Does the host's part: loads IxtaTec, configures it and feeds it the closing prices given on the command line.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			IxtaTec indicator = new IxtaTec();
			indicator.SetState(State.SetDefaults);
			Console.WriteLine("{0}: Period {1}, plot {2}", indicator.Name, indicator.Period, indicator.Plots[0].Name);

			// Configure must come before AdvanceBar, which throws otherwise; a refused licence
			// ends the run with exit code 1.
			try
			{
				indicator.SetState(State.Configure);
			}
			catch (LicenseException e)
			{
				Console.Error.WriteLine(e.Message);
				return 1;
			}

			foreach (string arg in args)
			{
				// Invariant culture reads "101.25" alike in any locale; an unparsable argument
				// throws uncaught.
				indicator.AdvanceBar(double.Parse(arg, CultureInfo.InvariantCulture));
				// Each new bar's brush starts null, so the plot's default brush shows unless
				// OnBarUpdate set one.
				Console.WriteLine("bar {0}: close {1}, TriggerFish {2}, brush {3}", indicator.CurrentBar, indicator.Input[0], indicator.TriggerFish[0], indicator.PlotBrushes[0][0] ?? indicator.Plots[0].Brush);
			}

			Line line;
			// Line ends are absolute bar numbers, converted from bars-ago by Draw.Line.
			if (indicator.DrawObjects.TryGetValue("MG", out line))
				Console.WriteLine("MG: bar {0} at {1} to bar {2} at {3}, brush {4}", line.StartBar, line.StartY, line.EndBar, line.EndY, line.Brush);
			return 0;
		}
	}
}
