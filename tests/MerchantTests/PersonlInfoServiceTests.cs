using System.Net;
using System.Net.Sockets;
using System.Threading;
using MerchantEmpty;
using PersonlInfoStub;
using Xunit;

namespace MerchantTests
{
	public class PersonlInfoServiceTests
	{
		private static void AssertPerson(PersonlInfoStatus status, string statusCode, string firstName)
		{
			Assert.Equal(statusCode, status.statusCode);
			Assert.Equal(firstName, status.FirstName);
			Assert.Equal("Citizen", status.LastName);
			Assert.Equal("111", status.SenderId);
			Assert.Equal("E100", status.EmpId);
			Assert.Equal("Customer", status.Role);
			Assert.Equal("1980-01-31", status.Dob);
			Assert.Equal("0400000000", status.ContactDetails.MobileNumber);
		}

		[Fact]
		public void GetPersonlInfoReturnsThePersonSentWithStatusBothDirectlyAndThroughCompletedEvent()
		{
			// Binding port 0 gets a free port from the system; the probe is stopped so
			// HttpListener can take that port.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			HttpListener server = PersonlInfoServer.Start("http://127.0.0.1:" + port + "/");
			try
			{
				PersonlInfoService service = new PersonlInfoService();
				// The stub listens on the root prefix, so it also serves this longer path.
				service.Url = "http://127.0.0.1:" + port + "/PersonlInfoService/services/PersonlInfoService";
				ContactDetails contact = new ContactDetails();
				contact.MobileNumber = "0400000000";

				PersonlInfoStatus status = service.GetPersonlInfo("Jane", "Mary", "Citizen", "111", "E100", "Customer", "1980-01-31", contact);
				AssertPerson(status, "0", "Jane");
				Assert.Equal("Mary", status.MiddleName);

				GetPersonlInfoCompletedEventArgs completed = null;
				ManualResetEvent done = new ManualResetEvent(false);
				service.GetPersonlInfoCompleted += (sender, e) => { completed = e; done.Set(); };
				// An empty first name makes the stub answer statusCode 1, and FirstName comes back
				// as "".
				service.GetPersonlInfoAsync("", null, "Citizen", "111", "E100", "Customer", "1980-01-31", contact);
				// Waits up to 10 seconds; the handler sets completed before signalling.
				Assert.True(done.WaitOne(10000));
				AssertPerson(completed.Result, "1", "");
			}
			finally
			{
				// Stopping the listener ends the stub's GetContext loop.
				server.Stop();
			}
		}
	}
}
