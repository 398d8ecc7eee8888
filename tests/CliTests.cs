#pragma warning disable 1591

#region Using Directives

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Mars.inPhoto.Core;
using Mars.inPhoto.Core.Cli;
using Mars.inPhoto.Core.Messaging;
using Mars.inPhoto.Core.Profiles;
using Mars.inPhoto.Core.Protection;
using Mars.inPhoto.Devices;
using Xunit;
using Settings = Mars.inPhoto.Core.Properties.Settings;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Tests
{
    public class CliTests
    {
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        #region Constructors
        public CliTests()
        {
            Settings.Default.SaveFolder = Path.Combine(folder, "captures");
            Settings.Default.ResultImageSavingOption = ResultImageSavingOption.OriginalImageOnly;
            Settings.Default.ExternalTools = null;
            Settings.Default.Profile = "";
            Settings.Default.MessengerPort = 51763;
            Settings.Default.TwainPort = 51764;
            string picture = Path.Combine(folder, "camera.png");
            using (var bitmap = new Bitmap(40, 30))
            {
                bitmap.Save(picture, ImageFormat.Png);
            }
            Environment.SetEnvironmentVariable("INPHOTO_CAMERA", picture);
        }
        #endregion Constructors

        [Fact]
        public void CapturesACameraFrameToAJpegFile()
        {
            Run();

            // Assert.Single also requires exactly one JPEG, and the camera's size shows that it
            // holds the camera frame.
            using (var saved = new Bitmap(Assert.Single(Directory.GetFiles(Settings.Default.SaveFolder, "*.jpg"))))
            {
                Assert.Equal(ImageFormat.Jpeg, saved.RawFormat);
                Assert.Equal(new Size(40, 30), saved.Size);
            }
        }

        [Fact]
        public void SecondStartWhileACliRunsCapturesNothing()
        {
            // This is a master with no handlers that answers IsCli with True; Run is expected to
            // find it and capture nothing, so the save folder is never created.
            var master = new InphotoMessenger(new Application { IsCli = true }, new IMessageHandler[0]);
            master.Start();
            try
            {
                Run();
            }
            finally
            {
                // Stopping in finally frees the port even when Run throws.
                master.Stop();
            }

            Assert.False(Directory.Exists(Settings.Default.SaveFolder));
        }

        private static void Run()
        {
            // GuardantCheck.License is static, so every run sets it.
            GuardantCheck.License = new GuardantLicense();
            var application = new Application { IsCli = true };
            application.AddModule(new FileCameraModule());
            application.Run<ConsoleBootstrapper>(new string[0]);
        }
    }
}
