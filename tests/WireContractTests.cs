/*
 * Tests the service contract three ways. Data contract types must round-trip through
 * DataContractSerializer inside the contract namespace. The contract description must declare its
 * namespace, callback contract, required sessions, MmcFault fault details and one-way callbacks. A
 * service hosted on a free loopback port must answer calls over a duplex net.tcp channel. The last
 * test uses its own MicroscopeService and a Notify that queues each callback as a string, so
 * callbacks can be compared in order of arrival under a timeout.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Text;
using Xunit;

namespace NORVOLOR.Mustang.MicroscopeControl.Interfaces.Tests
{
	public class WireContractTests
	{
		const string ContractNamespace = "http://vendor.example/microscope-control";

		/// <summary>
		/// Writes a graph with the DataContractSerializer, reads it back and checks every member.
		/// </summary>
		static void AssertRoundTrips(object graph)
		{
			// Built for the graph's runtime type, so ReadObject returns that same type for the
			// member comparison.
			var serializer = new DataContractSerializer(graph.GetType());
			using (var stream = new MemoryStream())
			{
				serializer.WriteObject(stream, graph);
				// The written XML must contain the contract namespace, which shows the data
				// contracts are bound to it.
				Assert.Contains(ContractNamespace, Encoding.UTF8.GetString(stream.ToArray()));
				stream.Position = 0;
				AssertSameMembers(graph, serializer.ReadObject(stream));
			}
		}

		static void AssertSameMembers(object expected, object actual)
		{
			foreach (var property in expected.GetType().GetProperties())
			{
				// An MmcValue member, as in MmcFault, is compared by recursing into its
				// properties; every other property goes straight to Assert.Equal.
				if (property.PropertyType == typeof(MmcValue))
					AssertSameMembers(property.GetValue(expected), property.GetValue(actual));
				else
					Assert.Equal(property.GetValue(expected), property.GetValue(actual));
			}
		}

		[Fact]
		public void DataContractsCrossTheWire()
		{
			AssertRoundTrips(new MmcParameter
			{
				Name = "StageX", Value = 1.5, Capabilities = MmcCapabilities.Read | MmcCapabilities.Write | MmcCapabilities.Poll,
				Max = 50, Min = -50, Resolution = 0.001, State = MmcState.Finished, StepDown = 0.1, StepUp = 0.2,
				Target = 2.5, Tolerance = 0.01, Unit = "mm"
			});
			AssertRoundTrips(new MmcValue("Magnification", 5000));
			AssertRoundTrips(new MmcFault(MmcFaultReason.TargetTooHigh, new MmcValue("HighVoltage", 40000)));
		}

		[Fact]
		public void ContractDeclaresFaultDetailAndOneWayCallbacks()
		{
			var contract = ContractDescription.GetContract(typeof(IMmcControl));
			Assert.Equal(ContractNamespace, contract.Namespace);
			Assert.Equal(typeof(IMmcNotify), contract.CallbackContractType);
			Assert.Equal(SessionMode.Required, contract.SessionMode);
			// Both operations must list a fault whose detail type is MmcFault, so clients can
			// catch it as a typed FaultException.
			foreach (var name in new[] { "GetValue", "SetValues" })
				Assert.Contains(contract.Operations.Find(name).Faults, fault => fault.DetailType == typeof(MmcFault));

			var callbacks = ContractDescription.GetContract(typeof(IMmcNotify)).Operations;
			// All five IMmcNotify operations (Changed, Finished, Fault, Connected and
			// Disconnected) must be one-way, so the service does not wait on the client while
			// calling back.
			Assert.Equal(5, callbacks.Count);
			Assert.All(callbacks, operation => Assert.True(operation.IsOneWay));
		}

		[Fact]
		public void ServiceIsHostedAndCalledDuplex()
		{
			var service = new MicroscopeService();
			// Port 0 lets the system pick a free port; the listener is stopped at once so the
			// service host can bind that same port.
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			var port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			var address = "net.tcp://127.0.0.1:" + port + "/mmc";
			var host = new ServiceHost(service);
			host.AddServiceEndpoint(typeof(IMmcControl), new NetTcpBinding(SecurityMode.None), address);
			host.Open();
			var notify = new Notify();
			var factory = new DuplexChannelFactory<IMmcControl>(new InstanceContext(notify), new NetTcpBinding(SecurityMode.None), address);
			var client = factory.CreateChannel();
			try
			{
				// Next waits up to ten seconds for the Connected callback, which the service sends
				// from inside Connect.
				Assert.Equal("Test microscope", client.Connect());
				Assert.Equal("Connected True Column Test microscope", notify.Next());

				var parameters = client.GetParameters();
				Assert.Equal(new[] { "Magnification", "WorkingDistance" }, parameters.Select(p => p.Name));
				Assert.Equal(new[] { 100.0, 10.0 }, parameters.Select(p => p.Value));
				Assert.Equal(MmcCapabilities.Read | MmcCapabilities.Write, parameters[0].Capabilities);
				Assert.Equal("mm", parameters[1].Unit);

				var commandId = Guid.NewGuid();
				client.SetValues(commandId, new[] { new MmcValue("Magnification", 2000), new MmcValue("WorkingDistance", 5) });
				// SetValues sends one Finished per value, in the order given, each carrying the
				// same command id.
				Assert.Equal("Finished Magnification 2000 " + commandId, notify.Next());
				Assert.Equal("Finished WorkingDistance 5 " + commandId, notify.Next());
				Assert.Equal(new[] { 2000.0, 5.0 }, client.GetValues().Select(v => v.Value));
			}
			finally
			{
				// Closing the factory closes its channel; on Mono a channel's own Close waits out its timeout.
				factory.Close();
				host.Close();
			}
		}

		/// <summary>
		/// The service's part, answering from its driver's parameters.
		/// </summary>
		[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
		class MicroscopeService : IMmcControl
		{
			readonly List<DriverParameter> driver = new List<DriverParameter>
			{
				new DriverParameter { Name = "Magnification", Value = 100, Capabilities = MmcCapabilities.Read | MmcCapabilities.Write },
				new DriverParameter { Name = "WorkingDistance", Value = 10, Unit = "mm" }
			};

			/// <summary>
			/// Read from the current operation's context, so it is only valid inside a service
			/// call.
			/// </summary>
			static IMmcNotify Client => OperationContext.Current.GetCallbackChannel<IMmcNotify>();

			public string Name => "Test microscope";

			public string Connect()
			{
				Client.Connected(true, MmcSource.Column, Name);
				return Name;
			}

			public void ReloadDriver() { }

			public IList<MmcParameter> GetParameters() => driver.Select(p => new MmcParameter(p)).ToList();

			public IList<MmcValue> GetValues() => driver.Select(p => new MmcValue(p.Name, p.Value)).ToList();

			public MmcValue GetValue(string name) => GetValues().Single(v => v.Name == name);

			public void SetValues(Guid commandId, IList<MmcValue> values)
			{
				foreach (var value in values)
				{
					// Single throws for an unknown or duplicated name; values earlier in the list
					// stay set.
					driver.Single(p => p.Name == value.Name).Value = value.Value;
					Client.Finished(value.Name, value, commandId);
				}
			}
		}

		/// <summary>
		/// The client's part, recording each callback as it arrives.
		/// </summary>
		[CallbackBehavior(UseSynchronizationContext = false)]
		class Notify : IMmcNotify
		{
			/// <summary>
			/// BlockingCollection lets callback threads add while the test thread takes, in arrival
			/// order.
			/// </summary>
			readonly BlockingCollection<string> calls = new BlockingCollection<string>();

			public string Next()
			{
				// TryTake gives up after ten seconds without a callback, so a missing callback
				// becomes an assertion failure instead of a hang.
				Assert.True(calls.TryTake(out var call, TimeSpan.FromSeconds(10)), "no callback arrived");
				return call;
			}

			public void Changed(string name, MmcValue value) => calls.Add("Changed " + name + " " + value.Value);

			public void Finished(string name, MmcValue value, Guid id) => calls.Add("Finished " + name + " " + value.Value + " " + id);

			public void Fault(string name, MmcValue value, Guid id, MmcFaultReason faultReason, string message) => calls.Add("Fault " + name + " " + faultReason);

			public void Connected(bool isConnected, MmcSource source, string name) => calls.Add("Connected " + isConnected + " " + source + " " + name);

			public void Disconnected() => calls.Add("Disconnected");
		}
	}
}
