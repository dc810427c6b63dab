/*
 * Computes moist-air properties from dry bulb, wet bulb and barometric pressure in Fahrenheit and
 * inches of mercury, and uses them to scale water-coil capacity. SaturationVaporPressure underlies
 * VaporPressure, which feeds HumidityRatio and through it Enthalpy, SpecificVolume and
 * RelativeHumidity; the other methods are self-contained curve fits. CoilData owns a calculator,
 * multiplies its factors into a capacity and leaves intermediate values in its public fields.
 * aboutbox is a borderless window with a Close button.
 */
namespace Psychrometrics
{
	using System;

	public class PsychrometricCalculator
	{
		public PsychrometricCalculator()
		{
			
		}

		/// <summary>
		/// Temp is Fahrenheit, and the first step converts it to kelvin. At 212, f is 1, so b
		/// through e are all zero and the result is 29.921, which puts the output in inches of
		/// mercury.
		/// </summary>
		public double SaturationVaporPressure( double Temp )
		{
			double a;
			double b;
			double c;
			double d;
			double e;
			double f;
			double TEMPR = ( Temp + 459.688 ) / 1.8;

			f = 373.16 / TEMPR;
			b = -7.90298*(f-1);
			c = 5.02808 * Math.Log10(f);
			d = Math.Pow( 10, 11.344 * ( 1 - 1 / f ) );
			d = -1.3816e-7*(d-1);
			e = 0.0081328 * ( Math.Pow( 10, -3.49149 * ( f - 1 ) )-1 );
			a = b + c + d + e;
			return 29.921 * Math.Pow( 10, a ); 
		}

		/// <summary>
		/// Turns the saturation pressure at the wet bulb into a saturated humidity ratio b. It
		/// lowers b by the dry-to-wet-bulb difference to get the actual ratio e, then converts e
		/// back to a pressure. When DB equals WB, e equals b and the result is the saturation
		/// pressure.
		/// </summary>
		public double VaporPressure( double DB, double WB, double PB )
		{
			double a = SaturationVaporPressure( WB );
			double b = 0.622  * a / ( PB - a );
			double c = 1093.049 + .441 * DB - WB;
			double d = .24 + .441 * b;
			double e = b - d * ( DB - WB ) / c;
			return PB * e / ( .622 + e );

		}

		public double HumidityRatio(double db,double wb, double PB)
		{
			double a = VaporPressure( db, wb, PB );
			// Inverts the last step of VaporPressure, returning its e.
			return .622 * a / ( PB - a ) ;
		}

		public double Enthalpy( double DB, double WB, double PB)
		{
			return .24 * DB + ( 1061 + .444 * DB ) * HumidityRatio( DB ,WB, PB);
		}

		public double SpecificVolume( double DB ,double WB, double PB)
		{

			return .754 * ( DB + 459.7 ) * ( 1 + 7000 * HumidityRatio( DB , WB, PB )/ 4360 )/PB;

		}

		public double EnthalpyFromDewPoint( double DB , double DP , double PB )
		{
			double w= .622 * SaturationVaporPressure( DP ) / ( PB - SaturationVaporPressure( DP ) );
			return .24 * DB + ( 1061+ .444 * DB ) * w;
		}
	

		/// <summary>
		/// Two cubic fits in ln H that meet at 11.758; H must be positive for Math.Log to return a
		/// number.
		/// </summary>
		public double WetBulbTemperature( double H )
		{
			double L= Math.Log( H );
			if(H < 11.758) 
			{
				return .604 + 3.4841 * L + 1.3601 * L * L + .9731 * L * L * L;

			}

			else
				return 30.9185-39.682*L+20.5841*L*L-1.758*L*L*L;


		}

		public double DewPointFromVaporPressure( double PV )
		{
			double L= Math.Log( PV );
			if( PV < .18036) 
				return 71.98 + 24.873 * L + 0.8927 * L * L;
			else
				return 79.047 + 30.579 * L + 1.8893 * L * L;
			
		}

		public double RelativeHumidity ( double DB , double WB, double pb )
		{
			// The result is a fraction that is 1 at saturation, not a percent.
			return VaporPressure( DB, WB, pb ) / SaturationVaporPressure( DB );
		}

		/// <summary>
		/// When the dew point equals EWT, every term but the first vanishes and the result is
		/// 1.0007596/1.17783518505293, about 0.8497.
		/// </summary>
		public double WaterSideFactor( double DB,
			double WB,
			double pb,
			double EWT)
		{
			double DP = this.DewPointFromVaporPressure( VaporPressure( DB, WB, pb ) );
			double DPMEWT = DP - EWT;
			double DBMEWT = DB -  EWT;
			return (1.0007596 + 0.04265272*DPMEWT 
		- 0.0022742528*DPMEWT*DBMEWT 
		+ 0.0016232278 * DPMEWT * DPMEWT
		+ 0.000041384645 * DBMEWT * DBMEWT * DPMEWT
		- 0.000024564063 * DBMEWT * DPMEWT * DPMEWT
		- 0.00000024092761 * DBMEWT *  DBMEWT * DBMEWT * DPMEWT
		- 0.0000000011066765 * DBMEWT * DBMEWT * DBMEWT * DPMEWT * DPMEWT
		+ 0.000000000054302870 * DBMEWT * DBMEWT * DBMEWT * DPMEWT * DPMEWT * DPMEWT) / 1.17783518505293; 
		}

	
	
		/// <summary>
		/// PSIZE is an inside diameter in inches, so TP is in square feet. GPM divided by 7.48 and
		/// by 60 gives cubic feet per second, and dividing by TP and CIR gives water velocity per
		/// circuit. That velocity and the face velocity FPM drive the fit BRCW.
		/// </summary>
		public double CoilWaterResistance(int CFM , double AREA , double GPM , int CIR , double PSIZE)
		{
			double FPM = CFM / AREA;// FACE VEL
			double FPS;
			double TP = PSIZE * PSIZE / 144 * Math.PI / 4;//TUBE AREA
			FPS = GPM / 7.48 / 60;// GED FLOW
			FPS /= TP;
			FPS /= CIR;
			double BRCW = 2.2074304 + 1417.8455 / FPM +3.3925943 / FPS;
			BRCW = BRCW- 0.55238537 / FPS / FPS - 11071271.0 / FPM / FPM / FPM;
			BRCW -= 392885790.0 / FPS / FPS / FPM / FPM / FPM / FPM;
			return 1000 / BRCW; 
		}

		public double MeanTemperatureDifference( double TEMP1 , double TEMP2 ,double TEMP3,double TEMP4)
		{
			// For inputs 80, 60, 45 and 55 it returns (35 + 5) / 2 = 20.
			return Math.Abs(( TEMP1 - TEMP3 + ( TEMP2 - TEMP4 )) / 2 );
		}

		/// <summary>
		/// Returns the polynomial's value at db and AWT divided by its value at 80 and 48, so those
		/// two inputs give exactly 1 and denom cancels.
		/// </summary>
		public double CoolingCapacityFactor(double db,double AWT)
		{
			double DBREF = 80;	// 80 degrees
			double AWTREF = 48;	// design AWT
			double c = 214460.64 ;
			double d = -6007.32;
			double e = 47.94 ;
			double f = 1547.06;
			double g = -30.37;
			double h = .029729;
			double i = -86.54;
			double j = 2.1233;
			double k = -.012681961;
			double denom=12440;

			double zw = (c 
				+ d * DBREF
				+ e * DBREF * DBREF
				+ f * AWTREF
				+ g * DBREF * AWTREF
				+ h * DBREF * DBREF * AWTREF
				+ i * AWTREF* AWTREF
				+ j * DBREF * AWTREF * AWTREF
				+ k * DBREF * DBREF * AWTREF * AWTREF) / denom;
			
			
			double z= (c 
				+ d * db
				+ e * db * db
				+ f * AWT
				+ g * db * AWT
				+ h * db * db * AWT
				+ i *AWT * AWT
				+ j * db * AWT * AWT
				+ k * db* db * AWT * AWT) / denom;

			return z / zw ;
	
		}
		public double TemperatureDifferenceFactor(double db,double AWT)
		{
			return (AWT - db) / 50 ;
		}
		 public double Mdot(double FPS)
		{
			// Rises toward 1.0729 as FPS grows; at FPS 0 it is about 0.17.
			return -.96/Math.Pow(FPS+1.05,1.32)+1.0729;
		}

		public double AtmosphericPressureFromAltitude( double alt)
		{
			// At altitude 0 this is about 14.70, which is 29.92 inHg converted to pounds per
			// square inch.
			return 29.92*Math.Pow(1-6.8753e-6*alt,5.2559)*.4911537;
		}

	}

	/// <summary>
	/// Four 2-pixel black labels along the edges draw the border that the form itself does not
	/// have.
	/// </summary>
	public class aboutbox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Label lblBorderTop;
		private System.Windows.Forms.Label lblBorderLeft;
		private System.Windows.Forms.Label lblBorderRight;
		private System.Windows.Forms.Label lblBorderBottom;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.TextBox edtAbout;
		private System.ComponentModel.Container components;
	
		public aboutbox()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public void HideButton(){button2.Visible=false;}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(aboutbox));
			this.button2 = new System.Windows.Forms.Button();
			this.lblBorderTop = new System.Windows.Forms.Label();
			this.lblBorderLeft = new System.Windows.Forms.Label();
			this.lblBorderRight = new System.Windows.Forms.Label();
			this.lblBorderBottom = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.edtAbout = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// button2
			// 
			this.button2.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.button2.Location = new System.Drawing.Point(197, 287);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(82, 24);
			this.button2.TabIndex = 2;
			this.button2.Text = "Close";
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// lblBorderTop
			// 
			this.lblBorderTop.BackColor = System.Drawing.Color.Black;
			this.lblBorderTop.ForeColor = System.Drawing.Color.White;
			this.lblBorderTop.Location = new System.Drawing.Point(0, 0);
			this.lblBorderTop.Name = "lblBorderTop";
			this.lblBorderTop.Size = new System.Drawing.Size(287, 2);
			this.lblBorderTop.TabIndex = 3;
			// 
			// lblBorderLeft
			// 
			this.lblBorderLeft.BackColor = System.Drawing.Color.Black;
			this.lblBorderLeft.ForeColor = System.Drawing.Color.White;
			this.lblBorderLeft.Location = new System.Drawing.Point(0, 0);
			this.lblBorderLeft.Name = "lblBorderLeft";
			this.lblBorderLeft.Size = new System.Drawing.Size(2, 323);
			this.lblBorderLeft.TabIndex = 4;
			// 
			// lblBorderRight
			// 
			this.lblBorderRight.BackColor = System.Drawing.Color.Black;
			this.lblBorderRight.ForeColor = System.Drawing.Color.White;
			this.lblBorderRight.Location = new System.Drawing.Point(285, 0);
			this.lblBorderRight.Name = "lblBorderRight";
			this.lblBorderRight.Size = new System.Drawing.Size(2, 323);
			this.lblBorderRight.TabIndex = 5;
			// 
			// lblBorderBottom
			// 
			this.lblBorderBottom.BackColor = System.Drawing.Color.Black;
			this.lblBorderBottom.ForeColor = System.Drawing.Color.White;
			this.lblBorderBottom.Location = new System.Drawing.Point(0, 321);
			this.lblBorderBottom.Name = "lblBorderBottom";
			this.lblBorderBottom.Size = new System.Drawing.Size(287, 2);
			this.lblBorderBottom.TabIndex = 6;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(2, 2);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(283, 85);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 7;
			this.pictureBox1.TabStop = false;
			// 
			// edtAbout
			// 
			this.edtAbout.BackColor = System.Drawing.Color.White;
			this.edtAbout.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.edtAbout.ForeColor = System.Drawing.Color.Black;
			this.edtAbout.Location = new System.Drawing.Point(12, 129);
			this.edtAbout.Multiline = true;
			this.edtAbout.Name = "edtAbout";
			this.edtAbout.ReadOnly = true;
			this.edtAbout.ShortcutsEnabled = false;
			this.edtAbout.Size = new System.Drawing.Size(267, 149);
			this.edtAbout.TabIndex = 9;
			this.edtAbout.TabStop = false;
			this.edtAbout.Text = resources.GetString("edtAbout.Text");
			this.edtAbout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// aboutbox
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(287, 323);
			this.Controls.Add(this.edtAbout);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.lblBorderBottom);
			this.Controls.Add(this.lblBorderRight);
			this.Controls.Add(this.lblBorderLeft);
			this.Controls.Add(this.lblBorderTop);
			this.Controls.Add(this.button2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "aboutbox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "aboutbox";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void button2_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}

	/// <summary>
	/// Each call to partt or parth overwrites FPS, pdpunit and the text fields, so read them
	/// straight after the call. parth leaves WfsText from an earlier call.
	/// </summary>
	public class CoilData
	{
		private PsychrometricCalculator p = new PsychrometricCalculator();
		public string[] Model = new string[4];
		public double[] AirFlows = new double[4];
		public double[] RequiredTotalLoad = new double[4];//rated capacity total
		public double[] RequiredSensibleLoad = new double[4];//rated capacity sensible
		public double[] AvailableTotalLoad = new double[4];//actual total capacity
		public double[] AvailableSensibleLoad = new double[4];// actual sensible capacity
		public double[] E_cuse = new double[4];//refrigerant usage
		public double x;
		public double[] Diameters = new double[4];
		public double[] MaxTotalLoad = new double[4];
		public double[] HeatTotalLoad = new double[4];
		public double[] TotalFlow = new double[4];
		public double[] SensibleFlow = new double[4];
		public double[] head = new double[4];
		private double airz;
		public double pdpunit;
		public double FPS;
		public string ZText;
		public string MdotText;
		public string WfsText;
		public double GallonsPerMinute;

		public CoilData()
		{
		}
		/// <summary>
		/// Returns rate scaled by the capacity, velocity and water-side factors and by cfm/rcfm,
		/// using a fixed barometric pressure of 29.92. TUB raises the computed water velocity by 25
		/// percent before the velocity factor and pressure drop use it.
		/// </summary>
		public double partt(double rate,// rate
			double pipe, // pipe i.d. size
			double GPM,// gpm 
			double rcfm,//rated CFM
			double cfm,//actual CFM
			double DB,
			double WB,
			double AWT,
			bool TUB)
		{
			FPS = GPM / 7.48 / 60 / (pipe*pipe/144*Math.PI/4);
			if(TUB)FPS *=1.25;
			pdpunit = pipepd(FPS,pipe) * 18;
			ZText=p.CoolingCapacityFactor(DB,AWT).ToString();
			MdotText=p.Mdot(FPS).ToString();
			WfsText=p.WaterSideFactor(DB,WB,29.92,AWT).ToString();
			return p.CoolingCapacityFactor(DB,AWT)*p.Mdot(FPS)*p.WaterSideFactor(DB,WB,29.92,AWT)*rate*(cfm/rcfm);
		}

		/// <summary>
		/// Works like partt, with the temperature difference factor in place of the capacity and
		/// water-side factors.
		/// </summary>
		public double parth(double rate,// rate
			double pipe, //pipe i.d.
			double GPM,
			double rcfm, // rated cfm
			double cfm,// actual CFM
			double DB,
			double AWT,
			bool TUB)

		{
			FPS = GPM / 7.48 / 60 / (pipe*pipe/144*Math.PI/4);
			if(TUB)FPS *=1.25;
			pdpunit = pipepd(FPS,pipe) * 18;
			ZText=p.TemperatureDifferenceFactor(DB,AWT).ToString();
			MdotText=p.Mdot(FPS).ToString();
			return p.TemperatureDifferenceFactor(DB,AWT) * p.Mdot(FPS) * rate * (cfm/rcfm);
		}
		/// <summary>
		/// Friction factor .3164 over the fourth root of the Reynolds number, with diameter in feet
		/// and viscosity .000013, times V²/2g per foot of diameter, giving head loss per foot of
		/// pipe.
		/// </summary>
		public double pipepd( double FPS , double ID)
	{
		return .3164 / Math.Pow( FPS * ID / 12 / .000013  , .25 ) * 1 / ID * 12 * Math.Pow( FPS , 2 ) / 2 / 32.2;
	}
	}

	public class UnusedPlaceholder
	{
		public UnusedPlaceholder()
		{
		}
	}
}
