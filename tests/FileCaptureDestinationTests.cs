/*
 * Checks that saving follows ResultImageSavingOption, that saved files reach the post-process
 * tools, and that a folder which cannot be created ends in a printed error. Each test gets a fresh
 * temporary folder with a shell script as the only post-process tool. The save folder is a
 * subfolder that does not exist yet.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using Mars.inPhoto.Core.CaptureDestinations;
using Mars.inPhoto.Core.Cli;
using Mars.inPhoto.Core.Processing;
using Mars.inPhoto.Core.Profiles;
using Mars.inPhoto.Core.Services;
using Xunit;
using Settings = Mars.inPhoto.Core.Properties.Settings;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Tests
{
    public class FileCaptureDestinationTests
    {
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        private readonly string tool;

        #region Constructors
        public FileCaptureDestinationTests()
        {
            tool = Path.Combine(folder, "tool.sh");
            // The script writes each argument on a line of its own into its own path plus .args,
            // replacing that file on every run; it needs sh and chmod.
            File.WriteAllText(tool, "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"$0.args\"\n");
            // Waiting here makes the script executable before any capture runs it.
            Process.Start("chmod", "+x " + tool).WaitForExit();
            Settings.Default.ExternalTools = new List<ExternalTool> { new ExternalTool { Name = "record", Path = tool, PostProcess = true } };
            Settings.Default.SaveFolder = Path.Combine(folder, "captures");
        }
        #endregion Constructors

        [Theory]
        [InlineData(ResultImageSavingOption.OriginalImageOnly, 1)]
        [InlineData(ResultImageSavingOption.ImageWithAnnotationsOnly, 0)]
        public void WithoutExtraOnlyTheOriginalIsSaved(ResultImageSavingOption option, int files)
        {
            Capture(option, null);

            // With no extra image, ImageWithAnnotationsOnly is expected to save nothing, and the
            // folder may not exist at all, hence the check.
            Assert.Equal(files, Directory.Exists(Settings.Default.SaveFolder) ? Directory.GetFiles(Settings.Default.SaveFolder, "*.jpg").Length : 0);
        }

        [Fact]
        public void SaveBothSavesTheOriginalAndTheResultedAndPostProcessesBoth()
        {
            using (var extra = new Bitmap(8, 6))
            {
                Capture(ResultImageSavingOption.SaveBoth, extra);
            }

            string original = Directory.GetFiles(Settings.Default.SaveFolder, "*.jpg").Single();
            string resulted = FileCaptureDestination.CreateExtraFileName(original);
            Assert.True(File.Exists(resulted));
            // The tool is not waited for, so this polls for up to five seconds. Since each run
            // replaces the file, two lines mean one call with both files, the original first.
            Assert.True(SpinWait.SpinUntil(() => File.Exists(tool + ".args") && File.ReadAllLines(tool + ".args").Length == 2, 5000));
            Assert.Equal(new[] { original, resulted }, File.ReadAllLines(tool + ".args"));
        }

        [Fact]
        public void FolderThatCannotBeCreatedEndsInAnErrorMessage()
        {
            // The folder lies under the script file, so creating it must fail; the error is
            // expected as printed text, not as an exception.
            Settings.Default.SaveFolder = Path.Combine(tool, "captures");

            Assert.Contains("Error: Can not create the folder", Capture(ResultImageSavingOption.OriginalImageOnly, null));
        }

        /// <returns>What was printed.</returns>
        private static string Capture(ResultImageSavingOption option, Bitmap extra)
        {
            Settings.Default.ResultImageSavingOption = option;
            var output = new StringWriter();
            var console = Console.Out;
            // Anything printed during Receive is collected and returned.
            Console.SetOut(output);
            using (var preview = new Bitmap(8, 6))
            {
                new FileCaptureDestination(() => new ImageSaver(new FileNameProvider()), new ConsoleMessagingService(), new ExternalToolsService())
                    .Receive(new ProcessorContext { Preview = preview, Extra = extra });
            }
            Console.SetOut(console);
            return output.ToString();
        }
    }
}
