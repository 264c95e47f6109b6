/*
 * Carries one named double reading as a data contract, the form in which values pass through the
 * service and callback operations.
 */
using System.Runtime.Serialization;

using NORVOLOR.Mustang.MicroscopeControl.Drivers.Interfaces;

namespace NORVOLOR.Mustang.MicroscopeControl.Interfaces
{
	/// <summary>
	/// A value.
	/// </summary>
	[DataContract(Namespace = "http://vendor.example/microscope-control")]
    public class MmcValue: IValue
    {
        private string name;
        private double value;

	    /// <summary>
	    /// Constructor.
	    /// </summary>
	    /// <param name="name">The name.</param>
	    /// <param name="value">The value.</param>
		public MmcValue( string name, double value )
		{
			this.name = name;
			this.value = value;
		}

		[DataMember]
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		[DataMember]
		public double Value
		{
			get { return value; }
			// Here the bare word value is the setter argument, so this. is needed to reach the
			// field; in the getter, value is the field itself.
			set { this.value = value; }
		}
	}
}
