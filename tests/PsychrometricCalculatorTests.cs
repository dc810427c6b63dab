namespace Psychrometrics.Tests
{
	using Xunit;

	// Expected figures come from psychrometric tables (inHg, °F, Btu/lb) and hand arithmetic.
	public class PsychrometricCalculatorTests
	{
		private PsychrometricCalculator p = new PsychrometricCalculator();

		[Fact]
		public void MoistAirStateFromDryBulbWetBulbAndPressure()
		{
			Assert.Equal( 29.921, p.SaturationVaporPressure( 212 ), 3 );
			Assert.Equal( 0.1805, p.SaturationVaporPressure( 32 ), 0.0005 );
			// 80 °F DB, 67 °F WB at sea level: about 51 % RH, pv 0.528 inHg, W 0.0112,
			// h 31.5 Btu/lb, v 13.85 ft³/lb.
			Assert.Equal( 0.528, p.VaporPressure( 80, 67, 29.92 ), 0.003 );
			Assert.Equal( 0.51, p.RelativeHumidity( 80, 67, 29.92 ), 0.01 );
			Assert.Equal( 0.0112, p.HumidityRatio( 80, 67, 29.92 ), 0.0002 );
			Assert.Equal( 31.5, p.Enthalpy( 80, 67, 29.92 ), 0.2 );
			Assert.Equal( 13.85, p.SpecificVolume( 80, 67, 29.92 ), 0.05 );
		}

		[Theory]
		// Saturated enthalpy 31.63 Btu/lb is 67 °F; 7.10 is 20 °F over ice.
		[InlineData( 31.63, 67 )]
		[InlineData( 7.10, 20 )]
		public void WetBulbTemperatureFromEnthalpyOnEachSideOf32F( double H, double WB )
		{
			Assert.Equal( WB, p.WetBulbTemperature( H ), 0.3 );
		}

		[Theory]
		// Saturation pressure 0.522 inHg is 60 °F; 0.1 inHg lies between 18 °F (0.0929) and
		// 20 °F (0.1032) over ice.
		[InlineData( 0.522, 60 )]
		[InlineData( 0.1, 19.4 )]
		public void DewPointFromVaporPressureOnEachSideOf32F( double PV, double DP )
		{
			Assert.Equal( DP, p.DewPointFromVaporPressure( PV ), 0.3 );
		}

		[Fact]
		public void EnthalpyFromDewPoint()
		{
			// W = .622 × 0.522 / (29.92 − 0.522) = 0.01104; h = 19.2 + 1096.5 W.
			Assert.Equal( 31.31, p.EnthalpyFromDewPoint( 80, 60, 29.92 ), 0.05 );
		}

		[Fact]
		public void AtmosphericPressureFromAltitudeInPsi()
		{
			Assert.Equal( 14.696, p.AtmosphericPressureFromAltitude( 0 ), 0.01 );
			Assert.Equal( 12.23, p.AtmosphericPressureFromAltitude( 5000 ), 0.02 );
		}

		[Fact]
		public void CoilRatingFactors()
		{
			// Colder water or warmer air raises cooling capacity.
			Assert.True( p.CoolingCapacityFactor( 80, 45 ) > 1 );
			Assert.True( p.CoolingCapacityFactor( 75, 48 ) < 1 );
			Assert.Equal( 1, p.CoolingCapacityFactor( 80, 48 ), 9 );
			Assert.Equal( 1.5, p.TemperatureDifferenceFactor( 70, 145 ), 9 );
			// −.96 / 1.05^1.32 + 1.0729
			Assert.Equal( 0.1728, p.Mdot( 0 ), 0.0005 );
			Assert.Equal( 1.0729, p.Mdot( 1e6 ), 0.0005 );
			// Rated at 80/67 with 48 °F water; drier air lowers it.
			Assert.Equal( 1, p.WaterSideFactor( 80, 67, 29.92, 48 ), 0.005 );
			Assert.True( p.WaterSideFactor( 80, 62, 29.92, 48 ) < 1 );
			Assert.Equal( 100, p.MeanTemperatureDifference( 180, 160, 60, 80 ), 9 );
			// 500 fpm face velocity; 20 GPM in four 0.5 in circuits is 8.17 ft/s: BRCW 5.3614.
			Assert.Equal( 186.5, p.CoilWaterResistance( 2000, 4, 20, 4, 0.5 ), 0.1 );
		}
	}
}
