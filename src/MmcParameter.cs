using System.Linq;
using System.Runtime.Serialization;

using NORVOLOR.Mustang.MicroscopeControl.Drivers.Interfaces;

namespace NORVOLOR.Mustang.MicroscopeControl.Interfaces
{
	/// <summary>
	/// Parameter wrapper.
	/// </summary>
	[DataContract( Namespace = "http://vendor.example/microscope-control" )]
	public class MmcParameter
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parameter">Parameter to copy from.</param>
		public MmcParameter( IParameter parameter )
		{
			// This copies a snapshot of the driver parameter, so later changes on the driver side
			// are not reflected here. A null parameter throws on this first read.
			Name = parameter.Name;
			Capabilities = parameter.Capabilities;
			Max = parameter.Max;
			Min = parameter.Min;
			Resolution = parameter.Resolution;
			State = parameter.State;
			StepDown = parameter.StepDown;
			StepUp = parameter.StepUp;
			Target = parameter.Target;
			Unit = parameter.Unit;
			Tolerance = parameter.Tolerance;
			Value = parameter.Value;
		}

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public MmcParameter() { }

		/// <summary>
		/// Name
		/// </summary>
		[DataMember]
		public string Name { get; set; }

		/// <summary>
		/// Value
		/// </summary>
		[DataMember]
		public double Value { get; set; }

		/// <summary>
		/// Min
		/// </summary>
		[DataMember]
		public double Min { get; set; }

		/// <summary>
		/// Max
		/// </summary>
		[DataMember]
		public double Max { get; set; }

		/// <summary>
		/// Target
		/// </summary>
		[DataMember]
		public double Target { get; set; }

		/// <summary>
		/// Tolerance
		/// </summary>
		[DataMember]
		public double Tolerance { get; set; }

		/// <summary>
		/// Resolution
		/// </summary>
		[DataMember]
		public double Resolution { get; set; }

		/// <summary>
		/// StepUp
		/// </summary>
		[DataMember]
		public double StepUp { get; set; }

		/// <summary>
		/// StepDown
		/// </summary>
		[DataMember]
		public double StepDown { get; set; }

		/// <summary>
		/// Unit
		/// </summary>
		[DataMember]
		public string Unit { get; set; }

		/// <summary>
		/// Capabilities
		/// </summary>
		[DataMember]
		public MmcCapabilities Capabilities { get; set; }

		/// <summary>
		/// State
		/// </summary>
		[DataMember]
		public MmcState State { get; set; }
	}
}
