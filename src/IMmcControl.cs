using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace NORVOLOR.Mustang.MicroscopeControl.Interfaces
{
    /// <summary>
    /// Operations MMC service provides.
    /// </summary>
    [ServiceContract(Namespace = "http://vendor.example/microscope-control", SessionMode = SessionMode.Required, CallbackContract = typeof(IMmcNotify))]
    public interface IMmcControl
    {
        /// <summary>
        /// Connect to hardware.
        /// </summary>
        [OperationContract]
        string Connect();

        /// <summary>
        /// Load the driver again.
        /// </summary>
        [OperationContract]
        void ReloadDriver();

        /// <summary>
        /// Name
        /// </summary>
        string Name { [OperationContract] get; }

        /// <summary>
        /// Get parameter list. 
        /// </summary>
        /// <returns>List of parameter names.</returns>
        /// <remarks> Each parameter implies G, S and D give a know set of signals.
        /// G = Get, S = Set, D = Done, ie, G[Magnification], S[Magnification], D[Magnification]
        /// Returned values will respond indication their current individual status, ie 
        /// if a set is taking some time D[] can be monitored to indicate completion as can
        /// other future parameters.
        /// </remarks>
        [OperationContract]
        IList<MmcParameter> GetParameters();

        /// <summary>
        /// Get values.
        /// </summary>
        /// <returns>List of values.</returns>
        [OperationContract]
        IList<MmcValue> GetValues();

        /// <summary>
        /// Get a single value.
        /// Not async, could fail with an exception if the value doesnt exist, or some other if the value cant be obtained.
        /// </summary>
        /// <param name="name">The name of the value to get.</param>
        /// <returns>Value.</returns>
        [OperationContract]
        [FaultContract(typeof(MmcFault))]
        MmcValue GetValue(string name);

        /// <summary>
        /// Set values. Asynchronous.
        /// </summary>
        /// <param name="values">List of values.</param>
        /// <param name="commandId">Command Id.</param>
        [OperationContract]
        [FaultContract(typeof(MmcFault))]
        void SetValues(Guid commandId, IList<MmcValue> values);
    }
}
