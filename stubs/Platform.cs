// Stand-in for the trading platform that loads the scripts in src/ (its NinjaTrader.* API). The platform
// can't be had here: this file holds only the members that the scripts call, written from those calls,
// and the two calls by which the host drives an indicator. It has no chart, rendering or property grid.
// Its licence check stands for the platform's licence server and refuses every call.
#region Using declarations
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators;
#endregion

namespace NinjaTrader.Custom
{
	/// <summary>
	/// The ResourceType of the scripts' Display attributes; with no property grid, nothing reads it.
	/// </summary>
	public class Resource
	{
	}
}

namespace NinjaTrader.Gui
{
	public enum PlotStyle
	{
		Bar,
		Line,
	}

	public enum DashStyleHelper
	{
		Solid,
	}

	public class Stroke
	{
		public Stroke(Brush brush, int width)
		{
			Brush = brush;
			Width = width;
		}

		public Brush Brush { get; private set; }

		public int Width { get; private set; }
	}

	public class Plot
	{
		public Plot(Stroke stroke, PlotStyle plotStyle, string name)
		{
			Brush		= stroke.Brush;
			Width		= stroke.Width;
			PlotStyle	= plotStyle;
			Name		= name;
		}

		public Brush Brush { get; private set; }

		public DashStyleHelper DashStyleHelper { get; set; }

		public string Name { get; private set; }

		public PlotStyle PlotStyle { get; set; }

		public int Width { get; set; }
	}

	public static class Serialize
	{
		public static string BrushToString(Brush brush)
		{
			return new BrushConverter().ConvertToInvariantString(brush);
		}

		public static Brush StringToBrush(string value)
		{
			return (Brush)new BrushConverter().ConvertFromInvariantString(value);
		}
	}
}

namespace NinjaTrader.Gui.Tools
{
}

namespace NinjaTrader.NinjaScript
{
	public enum Calculate
	{
		OnBarClose,
	}

	public enum State
	{
		SetDefaults,
		Configure,
	}

	[AttributeUsage(AttributeTargets.Property)]
	public sealed class NinjaScriptPropertyAttribute : Attribute
	{
	}

	/// <summary>
	/// One value a bar, indexed by bars ago: [0] is the current bar, [1] the one before it.
	/// </summary>
	public class Series<T>
	{
		private readonly List<T> values = new List<T>();

		public T this[int barsAgo]
		{
			get { return values[values.Count - 1 - barsAgo]; }
			set { values[values.Count - 1 - barsAgo] = value; }
		}

		internal void Add(T value)
		{
			values.Add(value);
		}
	}
}

namespace NinjaTrader.NinjaScript.Indicators
{
	public abstract class Indicator
	{
		private bool isConfigured;

		protected Indicator()
		{
			CurrentBar	= -1;
			DrawObjects	= new Dictionary<string, Line>();
			Input		= new Series<double>();
			PlotBrushes	= new List<Series<Brush>>();
			Plots		= new List<Plot>();
			Values		= new List<Series<double>>();
		}

		#region Script's side

		public bool ArePlotsConfigurable { get; set; }

		public Calculate Calculate { get; set; }

		public int CurrentBar { get; private set; }

		public string Description { get; set; }

		/// <summary>
		/// What Draw has drawn for this indicator, by tag.
		/// </summary>
		public Dictionary<string, Line> DrawObjects { get; private set; }

		public Series<double> Input { get; private set; }

		public bool IsOverlay { get; set; }

		public string Name { get; set; }

		public List<Series<Brush>> PlotBrushes { get; private set; }

		public List<Plot> Plots { get; private set; }

		public State State { get; private set; }

		public List<Series<double>> Values { get; private set; }

		protected void AddPlot(Stroke stroke, PlotStyle plotStyle, string name)
		{
			Plots.Add(new Plot(stroke, plotStyle, name));
			Values.Add(new Series<double>());
			PlotBrushes.Add(new Series<Brush>());
		}

		protected virtual void OnBarUpdate()
		{
		}

		protected virtual void OnStateChange()
		{
		}

		/// <summary>
		/// Stands for the platform's licence server, which can't be reached: it refuses every call.
		/// </summary>
		protected void VendorLicense(string vendor, string product, string url, string email)
		{
			throw new LicenseException(GetType(), this, string.Format("The licence of {0} is refused: no licence server is reached. Contact {1} at {2} or {3}.", product, vendor, email, url));
		}

		#endregion

		#region Host's side

		/// <summary>
		/// Sets the state and calls OnStateChange; the script is configured once OnStateChange has returned in Configure.
		/// </summary>
		public void SetState(State state)
		{
			State = state;
			OnStateChange();
			isConfigured = state == State.Configure;
		}

		/// <summary>
		/// Loads one bar with its input value into a configured script and calls OnBarUpdate.
		/// </summary>
		public void AdvanceBar(double input)
		{
			if (!isConfigured)
				throw new InvalidOperationException("No bar is loaded before the script is configured.");

			CurrentBar++;
			Input.Add(input);
			foreach (Series<double> series in Values)
				series.Add(0);
			foreach (Series<Brush> series in PlotBrushes)
				series.Add(null);

			OnBarUpdate();
		}

		#endregion
	}
}

namespace NinjaTrader.NinjaScript.DrawingTools
{
	public static class Draw
	{
		/// <summary>
		/// Records on its owner, under the tag, a line between two bars given as bars ago (a negative one lies to the right
		/// of the current bar); a later line with the same tag replaces it.
		/// </summary>
		public static Line Line(Indicator owner, string tag, bool isAutoScale, int startBarsAgo, double startY, int endBarsAgo, double endY, Brush brush, DashStyleHelper dashStyle, int width)
		{
			Line line = new Line
			{
				StartBar		= owner.CurrentBar - startBarsAgo,
				StartY			= startY,
				EndBar			= owner.CurrentBar - endBarsAgo,
				EndY			= endY,
				Brush			= brush,
				DashStyleHelper	= dashStyle,
				Width			= width,
			};
			owner.DrawObjects[tag] = line;
			return line;
		}
	}

	public class Line
	{
		public Brush Brush { get; set; }

		public DashStyleHelper DashStyleHelper { get; set; }

		public int EndBar { get; set; }

		public double EndY { get; set; }

		public int StartBar { get; set; }

		public double StartY { get; set; }

		public int Width { get; set; }
	}

	/// <summary>
	/// TrendLevel's base: a drawn price level. The scripts call none of its members.
	/// </summary>
	public class PriceLevel
	{
	}
}
