namespace Psychrometrics.Tests
{
	using Xunit;

	public class CoilDataTests
	{
		private CoilData coil = new CoilData();

		[Fact]
		public void CoolingCapacityAtActualConditions()
		{
			// 10 GPM in a 1 in bore is 4.085 ft/s, so Mdot is 0.9621; at the rating point 80/67
			// with 48 °F water the other factors are 1, and 800 of 1000 cfm gives 0.8.
			double capacity = coil.partt( 10000, 1, 10, 1000, 800, 80, 67, 48, false );
			Assert.Equal( 7697, capacity, 1.0 );
			Assert.Equal( 4.085, coil.FPS, 0.001 );
			Assert.Equal( 18 * 0.07734, coil.pdpunit, 0.002 );
			Assert.Equal( 1, double.Parse( coil.ZText ), 9 );
			Assert.Equal( 0.9621, double.Parse( coil.MdotText ), 0.0001 );
			Assert.Equal( 1, double.Parse( coil.WfsText ), 0.005 );
		}

		[Fact]
		public void HeatingCapacityAtActualConditions()
		{
			// 120 °F water and 70 °F air is the 50 degree rating difference.
			double capacity = coil.parth( 10000, 1, 10, 1000, 1000, 70, 120, false );
			Assert.Equal( 9621.5, capacity, 1.0 );
			Assert.Equal( 1, double.Parse( coil.ZText ), 9 );
			Assert.Equal( 0.9621, double.Parse( coil.MdotText ), 0.0001 );
		}

		[Fact]
		public void TubFlagRaisesVelocityByAQuarter()
		{
			coil.partt( 10000, 1, 10, 1000, 1000, 80, 67, 48, true );
			Assert.Equal( 4.085 * 1.25, coil.FPS, 0.002 );
			coil.parth( 10000, 1, 10, 1000, 1000, 70, 120, true );
			Assert.Equal( 4.085 * 1.25, coil.FPS, 0.002 );
		}

		[Fact]
		public void PipePressureDropPerFoot()
		{
			// Re = 4.085 × (1/12) / 0.000013 = 26186, f = 0.3164 / Re^0.25 = 0.02487,
			// f × 12 × 4.085² / 64.4 = 0.07734 ft of head per ft.
			Assert.Equal( 0.07734, coil.pipepd( 4.085, 1 ), 0.0001 );
		}
	}
}
