/*
 * Checks the TWAIN and clipboard capture destinations against real resources: a TCP listener on
 * the loopback port playing the data source, and the system clipboard. xUnit makes a new instance
 * for each test, so the constructor runs before every test.
 */
#pragma warning disable 1591

#region Using Directives

using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reactive.Concurrency;
using System.Windows.Forms;
using Mars.Common;
using Mars.inPhoto.Core;
using Mars.inPhoto.Core.CaptureDestinations;
using Mars.inPhoto.Core.Cli;
using Mars.inPhoto.Core.Messaging.Twain;
using Mars.inPhoto.Core.Processing;
using Mars.inPhoto.Core.Profiles;
using Xunit;
using Settings = Mars.inPhoto.Core.Properties.Settings;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Tests
{
    public class CaptureDestinationsTests
    {
        #region Constructors
        public CaptureDestinationsTests()
        {
            new ApplicationInformation().Initialize();
            Settings.Default.ResultImageSavingOption = ResultImageSavingOption.OriginalImageOnly;
        }
        #endregion Constructors

        [Fact]
        public void TwainSavesInTheImagesOwnFormatAndNotifiesTheDataSource()
        {
            Settings.Default.TwainPort = 51761;
            string jpeg = Path.Combine(AppInfo.TempDir, "camera.jpg");
            // The listener must be running before TwainMessenger starts, because AcceptTcpClient
            // blocks until the messenger connects to it.
            var dataSource = new TcpListener(IPAddress.Loopback, Settings.Default.TwainPort);
            dataSource.Start();
            TwainMessenger.Instance.Start();
            using (var connection = dataSource.AcceptTcpClient())
            {
                // Earlier twain files are deleted first, so each File.Exists check sees only this
                // run's output.
                foreach (string file in Directory.GetFiles(AppInfo.TempDir, "twain.*"))
                {
                    File.Delete(file);
                }

                using (var inMemory = new Bitmap(8, 6))
                {
                    new TwainCaptureDestination().Receive(new ProcessorContext { Preview = inMemory });
                    // The picture is saved as JPEG after the first Receive, so a bitmap loaded
                    // from that file can be sent next; the name is expected to follow the format,
                    // bmp for the in-memory image and jpg for the loaded one.
                    inMemory.Save(jpeg, ImageFormat.Jpeg);
                }
                Assert.True(File.Exists(Path.Combine(AppInfo.TempDir, "twain.bmp")));
                using (var loaded = new Bitmap(jpeg))
                {
                    new TwainCaptureDestination().Receive(new ProcessorContext { Preview = loaded });
                }
                Assert.True(File.Exists(Path.Combine(AppInfo.TempDir, "twain.jpg")));

                TwainMessenger.Instance.NotifyTwainClose();
                TwainMessenger.Instance.Stop();
                // ReadToEnd returns once the messenger closes the connection: one Transfer for
                // each Receive, then Close. Carriage returns are dropped so that either line
                // ending matches.
                Assert.Equal("Transfer\nTransfer\nClose\n", new StreamReader(connection.GetStream()).ReadToEnd().Replace("\r", ""));
            }
            dataSource.Stop();
        }

        [Fact]
        public void ClipboardGetsTheImage()
        {
            // The clipboard is cleared first, so ContainsImage shows that this Receive put the
            // image there.
            Clipboard.Clear();
            using (var bitmap = new Bitmap(8, 6))
            {
                // ImmediateScheduler runs scheduled work at once on this thread, so the clipboard
                // is set before the assert.
                new ClipboardCaptureDestination(ImmediateScheduler.Instance, new ConsoleMessagingService())
                    .Receive(new ProcessorContext { Preview = bitmap });
                Assert.True(Clipboard.ContainsImage());
            }
        }
    }
}
