using System;
using System.Runtime.Serialization;

namespace NORVOLOR.Mustang.MicroscopeControl.Interfaces
{
	/// <summary>
	/// Parameter capabilities.
	/// Used to indicate if Read or Write are allowed for a parameter, and to flag simulated values.
	/// </summary>
	[Flags]
	[DataContract( Namespace = "http://vendor.example/microscope-control" )]
	public enum MmcCapabilities
	{
		/// <summary>
		/// None.
		/// </summary>
		[EnumMember]
		None = 0,
		
		/// <summary>
		/// Read allowed.
		/// </summary>
		[EnumMember]
		Read = 1,

		/// <summary>
		/// Write allowed.
		/// </summary>
		[EnumMember] 
		Write = 2,

		/// <summary>
		/// Fake value.
		/// </summary>
		[EnumMember]
		Simulated = 4,

		/// <summary>
		/// Poll for changed value.
		/// </summary>
		[EnumMember]
		Poll = 8,

		/// <summary>
		/// Preserve value across sessions.
		/// </summary>
		[EnumMember]
		Preserve = 16,

		/// <summary>
		/// Hide the parameter from the UX.
		/// </summary>
		[EnumMember]
		Hidden = 32
	}
}
