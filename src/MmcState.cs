using System.Runtime.Serialization;
using System.Diagnostics.Contracts;

namespace NORVOLOR.Mustang.MicroscopeControl.Interfaces
{
	/// <summary>
	/// State of microscope actions.
	/// </summary>
	[DataContract( Namespace = "http://vendor.example/microscope-control" )]
	public enum MmcState
	{
		/// <summary>
		/// Not busy, nothing happening.
		/// </summary>
		[EnumMember]
		Idle,

		/// <summary>
		/// Parameters are being adjusted such as movement, beam change etc
		/// </summary>
		[EnumMember]
		Changing,

		/// <summary>
		/// Completed parameter adjustment.
		/// </summary>
		[EnumMember]
		Finished,

		/// <summary>
		/// Error occurred.
		/// </summary>
		[EnumMember]
		Error
	}
}
