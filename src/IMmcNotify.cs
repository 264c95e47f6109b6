using System.ServiceModel;

namespace NORVOLOR.Mustang.MicroscopeControl.Interfaces
{
	/// <summary>
	/// Callbacks needed by MMC client.
	/// </summary>
    [ServiceContract(Namespace = "http://vendor.example/microscope-control")]
    public interface IMmcNotify
    {
        /// <summary>
        /// Notification of a parameter change.
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="value">Value</param>
        [OperationContract(IsOneWay = true)]
        void Changed(string name, MmcValue value);

        /// <summary>
        /// Notification of a successful asynchronous change.
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="value">Value</param>
        /// <param name="id">Id</param>
        [OperationContract(IsOneWay = true)]
        void Finished(string name, MmcValue value, System.Guid id);

        /// <summary>
        /// Notification of a fault.
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="value">Value</param>
        /// <param name="id">Id</param>
        /// <param name="faultReason">Reason.</param>
        /// <param name="message">Message.</param>
        [OperationContract(IsOneWay = true)]
        void Fault(string name, MmcValue value, System.Guid id, MmcFaultReason faultReason, string message);

        /// <summary>
        /// Connected state.
        /// </summary>
        /// <param name="isConnected">Is connected.</param>
        /// <param name="source">Source.</param>
        /// <param name="name">Name.</param>
        [OperationContract(IsOneWay = true)]
        void Connected(bool isConnected, MmcSource source, string name);

        /// <summary>
        /// Disconnected
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void Disconnected();
    }
}
