using NORVOLOR.Mustang.MicroscopeControl.Interfaces;

namespace NORVOLOR.Mustang.MicroscopeControl.Drivers.Interfaces
{
	/// <summary>
	/// A parameter of a driver, handed in by the driver.
	/// </summary>
	public interface IParameter : IValue
	{
		/// <summary>
		/// Capabilities
		/// </summary>
		MmcCapabilities Capabilities { get; }

		/// <summary>
		/// Max
		/// </summary>
		double Max { get; }

		/// <summary>
		/// Min
		/// </summary>
		double Min { get; }

		/// <summary>
		/// Resolution
		/// </summary>
		double Resolution { get; }

		/// <summary>
		/// State
		/// </summary>
		MmcState State { get; }

		/// <summary>
		/// StepDown
		/// </summary>
		double StepDown { get; }

		/// <summary>
		/// StepUp
		/// </summary>
		double StepUp { get; }

		/// <summary>
		/// Target
		/// </summary>
		double Target { get; }

		/// <summary>
		/// Tolerance
		/// </summary>
		double Tolerance { get; }

		/// <summary>
		/// Unit
		/// </summary>
		string Unit { get; }
	}
}
