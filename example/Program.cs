/*
 * Runs a service and its client in one process. Main hosts a single Microscope on a net.tcp
 * endpoint with no security, then opens a duplex channel to it with a Client as the callback
 * object. Main connects, lists each parameter with its description, sets the magnification and
 * reads back all values. Client signals an AutoResetEvent from its Connected and Finished
 * callbacks, and Main waits on that event after Connect and after SetValues, so each later step
 * follows the callback it depends on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;

using NORVOLOR.Mustang.MicroscopeControl.Drivers.Interfaces;
using NORVOLOR.Mustang.MicroscopeControl.Interfaces;

namespace MmcExample
{
	/// <summary>
	/// Hosts a small MMC service on net.tcp and calls it duplex as a client.
	/// </summary>
	static class Program
	{
		static void Main()
		{
			const string address = "net.tcp://127.0.0.1:8735/mmc";
			// Passing an instance to ServiceHost needs InstanceContextMode.Single on the service,
			// so every call on every channel shares this one parameter list.
			var host = new ServiceHost(new Microscope());
			host.AddServiceEndpoint(typeof(IMmcControl), new NetTcpBinding(SecurityMode.None), address);
			host.Open();

			var client = new Client();
			// The InstanceContext wraps client, so callbacks the service sends over this channel
			// reach the same Client whose event Main waits on.
			var factory = new DuplexChannelFactory<IMmcControl>(new InstanceContext(client), new NetTcpBinding(SecurityMode.None), address);
			var mmc = factory.CreateChannel();
			mmc.Connect();
			client.Callback.WaitOne();

			foreach (var parameter in mmc.GetParameters())
			{
				// Item returns the matching well-known key; for a name it does not know, it
				// returns a new description whose display name marks the name unrecognised and
				// whose short name is the raw name.
				var description = MicroscopeParameterKeys.Item(parameter.Name);
				Console.WriteLine("{0} ({1}): {2} {3}", description.DisplayName, description.ShortDisplayName, parameter.Value, parameter.Unit);
			}

			// Mag.Name is Magnification, which matches the first parameter; the service echoes
			// this Guid back in Finished.
			mmc.SetValues(Guid.NewGuid(), new[] { new MmcValue(MicroscopeParameterKeys.Mag.Name, 5000) });
			client.Callback.WaitOne();

			foreach (var value in mmc.GetValues())
				Console.WriteLine("{0} = {1}", value.Name, value.Value);

			factory.Close();
			host.Close();
		}
	}

	/// <summary>
	/// A driver parameter.
	/// </summary>
	class Parameter : IParameter
	{
		public Parameter(string name, double value, string unit)
		{
			Name = name;
			Value = value;
			Unit = unit;
		}

		public string Name { get; }
		public double Value { get; set; }
		public MmcCapabilities Capabilities => MmcCapabilities.Read | MmcCapabilities.Write;
		public double Max => 1000000;
		public double Min => 0;
		public double Resolution => 1;
		public MmcState State => MmcState.Idle;
		public double StepDown => 1;
		public double StepUp => 1;
		public double Target => Value;
		public double Tolerance => 0;
		public string Unit { get; }
	}

	/// <summary>
	/// The service: answers from its driver's parameters.
	/// </summary>
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
	class Microscope : IMmcControl
	{
		readonly List<Parameter> parameters = new List<Parameter>
		{
			new Parameter("Magnification", 1000, "x"),
			new Parameter("HighVoltage", 20000, "V"),
			new Parameter("Aperture", 30, "um")
		};

		/// <summary>
		/// The callback channel comes from the current operation's context, so it can only be read
		/// while a service operation is running.
		/// </summary>
		static IMmcNotify Notify => OperationContext.Current.GetCallbackChannel<IMmcNotify>();

		public string Name => "Example microscope";

		public string Connect()
		{
			Notify.Connected(true, MmcSource.Column, Name);
			return Name;
		}

		public void ReloadDriver() { }

		public IList<MmcParameter> GetParameters() => parameters.Select(p => new MmcParameter(p)).ToList();

		public IList<MmcValue> GetValues() => parameters.Select(p => new MmcValue(p.Name, p.Value)).ToList();

		public MmcValue GetValue(string name) => GetValues().Single(v => v.Name == name);

		public void SetValues(Guid commandId, IList<MmcValue> values)
		{
			foreach (var value in values)
			{
				// Single throws if no parameter or more than one has the name, which leaves
				// earlier values in the list set and later ones untouched; each value is stored
				// before Finished reports it.
				parameters.Single(p => p.Name == value.Name).Value = value.Value;
				Notify.Finished(value.Name, value, commandId);
			}
		}
	}

	/// <summary>
	/// The client: prints each callback.
	/// </summary>
	[CallbackBehavior(UseSynchronizationContext = false)]
	class Client : IMmcNotify
	{
		/// <summary>
		/// Only Connected and Finished set it. Each Set releases one WaitOne, and several Sets made
		/// before a wait count as one.
		/// </summary>
		public readonly AutoResetEvent Callback = new AutoResetEvent(false);

		public void Changed(string name, MmcValue value) => Console.WriteLine("Changed: {0} = {1}", name, value.Value);

		public void Finished(string name, MmcValue value, Guid id)
		{
			Console.WriteLine("Finished: {0} = {1} ({2})", name, value.Value, id);
			Callback.Set();
		}

		public void Fault(string name, MmcValue value, Guid id, MmcFaultReason faultReason, string message) => Console.WriteLine("Fault: {0} {1} {2}", name, faultReason, message);

		public void Connected(bool isConnected, MmcSource source, string name)
		{
			Console.WriteLine("Connected: {0} {1} {2}", isConnected, source, name);
			Callback.Set();
		}

		public void Disconnected() => Console.WriteLine("Disconnected");
	}
}
