using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace QualeNor.Tests
{
    public class EventNotifyTests
    {
        /// <summary>
        /// eventType is a JSON number here and shows in the grid as the string "131329".
        /// </summary>
        private const string SampleEvent = "{\"method\":\"OnEventNotify\",\"params\":{\"ability\":\"event_vss\",\"events\":[{\"eventId\":\"E1\",\"srcType\":\"camera\","
            + "\"srcName\":\"Gate 1\",\"eventType\":131329,\"happenTime\":\"2026-12-10T10:00:00.000+08:00\"}]}}";

        private static int Listen(FormDriver d)
        {
            int port = ApiTestTests.FreePort();
            d.Get<TextBox>("listenPortTextBox").Text = port.ToString();
            d.Click("listenButton");
            // "Listening" on the button is the sign that the form's listener started.
            Assert.Equal("Listening", d.Get<Button>("listenButton").Text);
            return port;
        }

        private static void Post(FormDriver d, int port, string body)
        {
            // Posted from a worker thread while WaitFor pumps messages, so the form's message loop
            // keeps running while the post is pending.
            Task post = Task.Run(() => new WebClient().UploadString("http://127.0.0.1:" + port + "/eventRcv", body));
            Assert.True(d.WaitFor(() => post.IsCompleted));
            // Rethrows a failed upload.
            post.Wait();
        }

        [Fact]
        public void PostedEventsAreListedWithTheirDetails()
        {
            FormDriver.Run(d =>
            {
                int port = Listen(d);
                Assert.EndsWith(":" + port + "/eventRcv", d.Get<TextBox>("localUrlTextBox").Text);
                Post(d, port, SampleEvent);
                DataGridView grid = d.Get<DataGridView>("EventDataGridView");
                Assert.True(d.WaitFor(() => d.Get<Label>("eventsCount").Text == "1"));
                Assert.Equal("Gate 1", grid.Rows[0].Cells["srcName"].Value);
                Assert.Equal("131329", grid.Rows[0].Cells["eventType"].Value);
                Assert.Equal("2026-12-10T10:00:00.000+08:00", grid.Rows[0].Cells["time"].Value);

                // Column 5 is made current, as a click on it would leave it, before the handler is
                // called.
                grid.CurrentCell = grid.Rows[0].Cells[5];
                d.Call("EventDataGridView_CellContentClick", grid, new DataGridViewCellEventArgs(5, 0));
                Assert.NotNull(MainForm.g_detailForm);
                string details = FormDriver.Field<TextBox>(MainForm.g_detailForm, "detailTextBox").Text;
                Assert.Contains("\"srcName\": \"Gate 1\",", details);
                Assert.Contains("\"happenTime\": \"2026-12-10T10:00:00.000+08:00\"", details);
                MainForm.g_detailForm.Close();
                // Closing the detail form must clear the static g_detailForm.
                Assert.Null(MainForm.g_detailForm);

                d.Click("listenButton");
                Assert.Equal("Listen", d.Get<Button>("listenButton").Text);
                // Stopping saves the port to the INI file.
                Assert.Contains("ListenPort=" + port, d.Ini());
                // Listen takes a new free port. Starting again after a stop must give no message.
                Listen(d);
                d.Click("listenButton");
                Assert.Empty(d.Messages);
            });
        }

        [Fact]
        public void BadOrBusyPortsAreRefused()
        {
            // Bound on all addresses, so the form can't open this port.
            TcpListener busy = new TcpListener(IPAddress.Any, 0);
            busy.Start();
            FormDriver.Run(d =>
            {
                // The inputs are not a number, below 1, above 65535, and a port in use. The first
                // three have fixed texts; the last shows whatever error text the form gets.
                foreach (string port in new[] { "abc", "0", "65536", ((IPEndPoint)busy.LocalEndpoint).Port.ToString() })
                {
                    d.Get<TextBox>("listenPortTextBox").Text = port;
                    d.Click("listenButton");
                }
                Assert.True(d.WaitFor(() => d.Messages.Count == 4));
                Assert.Equal("Listen Port Input Error!", d.Messages[0]);
                Assert.Equal("Please Input Port in 1 ~ 65535", d.Messages[1]);
                Assert.Equal("Please Input Port in 1 ~ 65535", d.Messages[2]);
                Assert.False(string.IsNullOrEmpty(d.Messages[3]));
                Assert.Equal("Listen", d.Get<Button>("listenButton").Text);
            });
            busy.Stop();
        }

        [Fact]
        public void ABodyWithoutEventsIsListedRawAndClearEmptiesTheList()
        {
            FormDriver.Run(d =>
            {
                int port = Listen(d);
                Post(d, port, "not json");
                Post(d, port, "{\"method\":\"OnEventNotify\"}");
                // An empty body is listed too, which makes three rows.
                Post(d, port, "");
                Assert.True(d.WaitFor(() => d.Get<Label>("eventsCount").Text == "3"));
                DataGridView grid = d.Get<DataGridView>("EventDataGridView");
                // A body that isn't JSON is kept as it is. JSON without events is indented.
                Assert.Equal("not json", ((EventsItem)grid.Rows[0].DataBoundItem).eventDetails);
                Assert.Equal("{\n  \"method\": \"OnEventNotify\"\n}", ((EventsItem)grid.Rows[1].DataBoundItem).eventDetails.Replace("\r", ""));
                d.Click("ClearListButton");
                Assert.Equal(0, grid.Rows.Count);
                Assert.Equal("0", d.Get<Label>("eventsCount").Text);
                d.Click("listenButton");
            });
        }
    }
}
