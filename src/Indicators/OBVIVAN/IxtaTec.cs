/*
 * Plots an adaptive smoothed line over the chart's input series and updates it once per closed bar
 * from its own previous value. OnStateChange registers the single plot in SetDefaults. In
 * Configure it derives the divisor N from Period and copies the user's width, dash and plot style
 * onto that plot. OnBarUpdate then updates the value, colors it by direction and draws a short
 * horizontal level ahead of the last bar. Brush properties are saved through string twins, because
 * the brushes themselves are excluded from XML.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Windows.Media;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;

#endregion

//This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Indicators.OBVIVAN
{
	/// <summary>
	/// Trigger Fish indicator based of "Stocks & Commodities V. 39:6 (16-20): Calculate Trigger Fish Bars by Barry Burns"
	/// </summary>
	public class IxtaTec : Indicator
	{
		#region Private Variables
		
		/// <summary>
		/// Smoothing divisor, set in Configure as 0.6 × Period; Period 10 gives 6.
		/// </summary>
		private double N;
		
		#endregion

        #region Public Variables
        
        private Brush bTriggerBrush;
		
		private Brush pUptrendLineColor = Brushes.Green;
		private Brush pDowntrendLineColor = Brushes.Red;
		
		private PlotStyle	ePlotStyle		= PlotStyle.Line;

        private DashStyleHelper eLineStyle;

        private int nLineWidth = 2;
        
        #endregion
		
		#region OnStateChange()
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description					= @"";
				Name						= "IxtaTec";
				Calculate					= Calculate.OnBarClose;
				IsOverlay					= true;
				Period						= 10;
				ArePlotsConfigurable		= false;
				
				AddPlot(new Stroke(Brushes.Goldenrod, 2), PlotStyle.Bar, "TriggerFish");
			}
			else if (State == State.Configure)
			{
				// Computed here rather than in SetDefaults so it uses the final, user-chosen
				// Period.
				N = 0.6 * Period;
				
				// Plots are not user-configurable, so these style properties are the only way the
				// stroke changes.
				Plots[0].Width				= nLineWidth;
				Plots[0].DashStyleHelper	= eLineStyle;
				Plots[0].PlotStyle			= ePlotStyle;
				
				#region Trial license

	            Name = "";
	            string	myIndicatorID	= "ABC123SingleIndicator";
	            string	myAuthor		= "SampleVendor";
	            string	myContactMail	= "contact@vendor.example";
	            string	myWebsiteLink	= "https://vendor.example";
	            VendorLicense(myAuthor, myIndicatorID, myWebsiteLink, myContactMail);

		        #endregion
			}
		}
		#endregion

		
		#region OnBarUpdate()
		protected override void OnBarUpdate()
		{
			if (CurrentBar < 0)
				return;

			// The first bar seeds the series with the input. Each later bar moves toward the input
			// by the gap divided by N times the fourth power of input/previous, so rises are
			// damped and falls are sped up. Example: N 6, previous 100, input 110 gives 1.1^4 ≈
			// 1.4641, a divisor ≈ 8.78, a step ≈ 1.14 and a new value ≈ 101.14.
			if (CurrentBar == 0)
				TriggerFish[0] = Input[0];
			else
				TriggerFish[0] = TriggerFish[1] + (Input[0] - TriggerFish[1]) / (N * Math.Pow(Input[0] / TriggerFish[1], 4));
			
			// Coloring compares with the previous value, so bar 0 keeps the plot's default brush.
			if (CurrentBar < 1)
				return;

			// An unchanged value counts as downtrend.
			if (TriggerFish[0] > TriggerFish[1])
				bTriggerBrush = pUptrendLineColor;
			else
				bTriggerBrush = pDowntrendLineColor;

			PlotBrushes[0][0] = bTriggerBrush;

			if (CurrentBar < 6)
				return;

			// Reusing the tag "MG" replaces the same object each bar, so only one level is shown.
			// It runs from the current bar to five bars ahead at the latest value.
			Draw.Line(this, "MG", false, 0, TriggerFish[0], -5, TriggerFish[0], bTriggerBrush, eLineStyle, nLineWidth);
		}
		#endregion


		#region Properties

		/// <summary>
		/// Bar Period
		/// </summary>
		[NinjaScriptProperty]
		[Range(1, int.MaxValue), Display(ResourceType = typeof(Custom.Resource), Name = "Period", GroupName = "Trigger Period", Order = 0)]
		public int Period
		{ get; set; }

		/// <summary>
		/// Exposes the computed values so other scripts can read them, while keeping them out of
		/// the property grid.
		/// </summary>
		[Browsable(false)]
		public Series<double> TriggerFish
		{
			get { return Values[0]; }
		}

        #region Up Trend Line Color

        [XmlIgnore]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Up Trend Color", GroupName = "Trend Parameters", Order = 4)]
        public Brush UptrendLineColor
        {
            get { return pUptrendLineColor; }
            set { pUptrendLineColor = value; }
        }

        /// <summary>
        /// Brushes are not XML-serialized, so this string form carries the up color through save
        /// and load.
        /// </summary>
        [Browsable(false)]
        public string pUptrendLineColorSerialize
        {
            get { return Serialize.BrushToString(pUptrendLineColor); }
            set { pUptrendLineColor = Serialize.StringToBrush(value); }
        }
        #endregion

        #region Down Trend Line Color

        [XmlIgnore]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Down Trend Color", GroupName = "Trend Parameters", Order = 5)]
        public Brush DowntrendLineColor
        {
            get { return pDowntrendLineColor; }
            set { pDowntrendLineColor = value; }
        }

        /// <summary>
        /// String form that carries the down color through save and load, for the same reason as
        /// the up color.
        /// </summary>
        [Browsable(false)]
        public string pDowntrendLineColorSerialize
        {
            get { return Serialize.BrushToString(pDowntrendLineColor); }
            set { pDowntrendLineColor = Serialize.StringToBrush(value); }
        }
        #endregion

        #region Plot Style

        [Display(ResourceType = typeof(Custom.Resource), Name = "Plot Style", GroupName = "Trend Parameters", Order = 1)]
        public PlotStyle PlotStyle
        {
            get { return ePlotStyle; }
            set { ePlotStyle = value; }
        }
        #endregion

        #region Line Style

        [Display(ResourceType = typeof(Custom.Resource), Name = "Line Style", GroupName = "Trend Parameters", Order = 2)]
        public DashStyleHelper LineStyle
        {
            get { return eLineStyle; }
            set { eLineStyle = value; }
        }
        #endregion

        #region Line Width

        [Display(ResourceType = typeof(Custom.Resource), Name = "Line Width", GroupName = "Trend Parameters", Order = 3)]
        public int LineWidth
        {
            get { return nLineWidth; }
            // Widths below 1 are raised to 1.
            set { nLineWidth = Math.Max(1, value); }
        }
        #endregion

		#endregion
	}
}
