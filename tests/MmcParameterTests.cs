/*
 * Checks that MmcParameter copies each member of a driver's IParameter when it is constructed, and
 * keeps those copies after the driver's own values change.
 */
using Xunit;

namespace NORVOLOR.Mustang.MicroscopeControl.Interfaces.Tests
{
	public class MmcParameterTests
	{
		[Fact]
		public void SnapshotCarriesEveryDriverValueAndKeepsThem()
		{
			var driver = new DriverParameter
			{
				Name = "HighVoltage", Value = 20000, Capabilities = MmcCapabilities.Read | MmcCapabilities.Write | MmcCapabilities.Hidden,
				Max = 30000, Min = 200, Resolution = 10, State = MmcState.Changing, StepDown = 100, StepUp = 500,
				Target = 25000, Tolerance = 50, Unit = "V"
			};

			var parameter = new MmcParameter(driver);
			// Changing the driver after construction shows the parameter holds a copy: Value stays
			// 20000 and State stays Changing instead of following to 1 and Error.
			driver.Value = 1;
			driver.State = MmcState.Error;

			Assert.Equal("HighVoltage", parameter.Name);
			Assert.Equal(20000, parameter.Value);
			Assert.Equal(MmcCapabilities.Read | MmcCapabilities.Write | MmcCapabilities.Hidden, parameter.Capabilities);
			Assert.Equal(30000, parameter.Max);
			Assert.Equal(200, parameter.Min);
			Assert.Equal(10, parameter.Resolution);
			Assert.Equal(MmcState.Changing, parameter.State);
			Assert.Equal(100, parameter.StepDown);
			Assert.Equal(500, parameter.StepUp);
			Assert.Equal(25000, parameter.Target);
			Assert.Equal(50, parameter.Tolerance);
			Assert.Equal("V", parameter.Unit);
		}
	}
}
