/*
 * Reads dry-bulb and wet-bulb temperatures in °F and barometric pressure in inHg from the command
 * line, then prints relative humidity, humidity ratio, enthalpy, specific volume and dew point
 * from PsychrometricCalculator; a lone "about" argument shows the about box instead.
 */
namespace Psychrometrics
{
	using System;
	using System.Globalization;

	public class Program
	{
		public static void Main( string[] args )
		{
			if( args.Length == 1 && args[0] == "about" )
			{
				System.Windows.Forms.Application.Run( new aboutbox() );
				return;
			}
			if( args.Length != 3 )
			{
				Console.WriteLine( "usage: Example.exe DB WB PB  (°F, °F, inHg)  |  Example.exe about" );
				return;
			}
			// Invariant culture fixes the decimal separator as a point whatever the machine's
			// locale.
			double DB = double.Parse( args[0], CultureInfo.InvariantCulture );
			double WB = double.Parse( args[1], CultureInfo.InvariantCulture );
			double PB = double.Parse( args[2], CultureInfo.InvariantCulture );
			PsychrometricCalculator p = new PsychrometricCalculator();
			Console.WriteLine( "Relative humidity: {0:P1}", p.RelativeHumidity( DB, WB, PB ) );
			Console.WriteLine( "Humidity ratio:    {0:F5} lb/lb", p.HumidityRatio( DB, WB, PB ) );
			Console.WriteLine( "Enthalpy:          {0:F2} Btu/lb", p.Enthalpy( DB, WB, PB ) );
			Console.WriteLine( "Specific volume:   {0:F2} ft³/lb", p.SpecificVolume( DB, WB, PB ) );
			// Dew point comes from the computed vapor pressure, not directly from the three
			// inputs.
			Console.WriteLine( "Dew point:         {0:F1} °F", p.DewPointFromVaporPressure( p.VaporPressure( DB, WB, PB ) ) );
		}
	}
}
