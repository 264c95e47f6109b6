/*
 * Gives every IParameter member a public setter, so tests can build a driver parameter with any
 * values in an initializer and change them afterwards, as the snapshot test does after copying
 * one.
 */
using NORVOLOR.Mustang.MicroscopeControl.Drivers.Interfaces;

namespace NORVOLOR.Mustang.MicroscopeControl.Interfaces.Tests
{
	/// <summary>
	/// The driver's part: a parameter as a driver hands it in.
	/// </summary>
	public class DriverParameter : IParameter
	{
		public string Name { get; set; }
		public double Value { get; set; }
		public MmcCapabilities Capabilities { get; set; }
		public double Max { get; set; }
		public double Min { get; set; }
		public double Resolution { get; set; }
		public MmcState State { get; set; }
		public double StepDown { get; set; }
		public double StepUp { get; set; }
		public double Target { get; set; }
		public double Tolerance { get; set; }
		public string Unit { get; set; }
	}
}
