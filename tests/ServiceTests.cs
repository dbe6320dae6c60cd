/*
 * Starts the activatews.py script once for the class, waits until it accepts connections on port
 * 8719, then drives Service's event-based call against the URL from the program's config and
 * against a closed port.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using GPAutoPDFInvoices;
using Xunit;

public class ServiceTests : IClassFixture<ServiceTests.Stub>
{
    // Runs stubs/activatews.py, the stand-in for the activation web service, for these tests.
    public class Stub : IDisposable
    {
        readonly Process prcStub = Process.Start("python3", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "activatews.py"));

        public Stub()
        {
            // Fifty tries 100 ms apart give about five seconds; if the port never opens, the
            // constructor still returns and the calls fail instead.
            for (int i = 0; i < 50; i++)
            {
                try { new TcpClient("127.0.0.1", 8719).Close(); return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
        }

        public void Dispose() { prcStub.Kill(); }
    }

    // The service address as the program's GPAutoPDFInvoices.exe.config sets it.
    static string ConfiguredUrl()
    {
        Configuration cfg = ConfigurationManager.OpenExeConfiguration(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GPAutoPDFInvoices.exe"));
        ClientSettingsSection css = (ClientSettingsSection)cfg.GetSectionGroup("applicationSettings").Sections["GPAutoPDFInvoices.Properties.Settings"];
        return css.Settings.Get("GPAutoPrintInvoices_com_garvazo_activatews_Service").Value.ValueXml.InnerText;
    }

    static GetCurrentDateTimeCompletedEventArgs CallAsync(string sUrl)
    {
        Service ws = new Service();
        ws.Url = sUrl;
        GetCurrentDateTimeCompletedEventArgs eArgs = null;
        ManualResetEvent mreDone = new ManualResetEvent(false);
        // The handler records the arguments and releases the wait; WaitOne fails the test if no
        // completion arrives within 20 seconds.
        ws.GetCurrentDateTimeCompleted += (s, e) => { eArgs = e; mreDone.Set(); };
        ws.GetCurrentDateTimeAsync();
        Assert.True(mreDone.WaitOne(20000));
        return eArgs;
    }

    [Fact]
    public void AsyncCallGivesTodaysDate()
    {
        Assert.Equal(DateTime.Today, CallAsync(ConfiguredUrl()).Result.Date);
    }

    [Fact]
    public void UnreachableServiceCarriesTheError()
    {
        // Nothing listens on port 1, so the call completes with Error set, and reading Result then
        // throws TargetInvocationException.
        GetCurrentDateTimeCompletedEventArgs e = CallAsync("http://127.0.0.1:1/service.asmx");
        Assert.NotNull(e.Error);
        Assert.Throws<TargetInvocationException>(() => e.Result);
    }
}
