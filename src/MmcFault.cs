using System.Runtime.Serialization;
using System.Diagnostics.Contracts;

namespace NORVOLOR.Mustang.MicroscopeControl.Interfaces
{
	/// <summary>
	/// Container for microscope fault detail.
	/// </summary>
	[DataContract(Namespace = "http://vendor.example/microscope-control")]
	public class MmcFault
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="reason">Fault reason</param>
		/// <param name="value">value container.</param>
		public MmcFault( MmcFaultReason reason, MmcValue value )
		{
			// Neither argument is checked, so a fault can carry a null Value even though the data
			// member is marked as required for serialization.
			Reason = reason;
			Value = value;
		}

		/// <summary>
		/// The reason for the fault.
		/// </summary>
		[DataMember(Name = "reason", IsRequired = true)]
		public MmcFaultReason Reason { get; set; }

		/// <summary>
		/// The value that caused the fault.
		/// </summary>
		[DataMember(Name = "value", IsRequired = true)]
		public MmcValue Value { get; set; }
	}
}
