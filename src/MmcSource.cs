using System.Runtime.Serialization;
using System.Diagnostics.Contracts;

namespace NORVOLOR.Mustang.MicroscopeControl.Interfaces
{
	/// <summary>
	/// Source of connection information.
	/// </summary>
	[DataContract(Namespace = "http://vendor.example/microscope-control")]
	public enum MmcSource
	{
		/// <summary>
		/// Column control.
		/// </summary>
		[EnumMember]
		Column,

		/// <summary>
		/// Stage control.
		/// </summary>
		[EnumMember]
		Stage
	}
}
