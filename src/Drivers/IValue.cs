namespace NORVOLOR.Mustang.MicroscopeControl.Drivers.Interfaces
{
	/// <summary>
	/// A named value of a driver.
	/// </summary>
	public interface IValue
	{
		/// <summary>
		/// Name
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Value
		/// </summary>
		double Value { get; }
	}
}
