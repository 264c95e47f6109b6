using System.Runtime.Serialization;
using System.Diagnostics.Contracts;

namespace NORVOLOR.Mustang.MicroscopeControl.Interfaces
{
	/// <summary>
	/// Possible causes of a fault.
	/// </summary>
	[DataContract(Namespace = "http://vendor.example/microscope-control")]
	public enum MmcFaultReason
	{
		/// <summary>
		/// No fault.
		/// </summary>
		[EnumMember]
		NoFault,

		/// <summary>
		/// Requested function is not implemented by the driver.
		/// </summary>
		[EnumMember]
		NotImplemented,

		/// <summary>
		/// Target value is greater than maximum allowed.
		/// </summary>
		[EnumMember]
		TargetTooHigh,

		/// <summary>
		/// Target value is less than minimum allowed.
		/// </summary>
		[EnumMember]
		TargetTooLow,

		/// <summary>
		/// Operation timed out.
		/// </summary>
		[EnumMember]
		Timeout,

		/// <summary>
		/// In instances when a microscope fails to set a value due to incorrect microscope operating conditions.
		/// </summary>
		[EnumMember]
		CannotBeSet,

		/// <summary>
		/// Attempt to set a value outside its limits.
		/// </summary>
		[EnumMember]
		OutOfRange,

		/// <summary>
		/// Microscope control signalled error.
		/// </summary>
		[EnumMember]
		MicroscopeError,

		/// <summary>
		/// We are not connected.
		/// </summary>
		[EnumMember]
		NotConnected
	}
}
