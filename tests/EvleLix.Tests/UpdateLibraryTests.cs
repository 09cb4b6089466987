using System.Collections.Generic;
using System.IO;
using Xunit;

namespace EvleLix.Tests
{
    /// <summary>
    /// The rules of the update library's replacement, through the program's own wrapper.
    /// </summary>
    public class UpdateLibraryTests
    {
        static List<string> Releases(string serial, string model)
        {
            List<string> versions = new List<string>();
            FsUtpDeviceInfo info = new FsUtpDeviceInfo { serial = serial, platform_name = model };
            int count = FsupdDll.FsupdFgtFirmwareEnum(ref info, (i, id, version, build, image) => versions.Add(version + "/" + build));
            Assert.Equal(versions.Count, count);
            return versions;
        }

        [Fact]
        public void ReleasesComeNewestFirstAndUploadsListTheImportedImages()
        {
            using (UpdateFolders folders = new UpdateFolders())
            {
                Assert.Equal(new[] { "5.2.0/0589", "5.0.2/0228", "5.0.1/0179", "4.3.9/0672" }, Releases("online", "ZalnoFen-60C"));
                Assert.Empty(Releases("upload", "ZalnoFen-60C"));

                string image = Path.Combine(folders.Root, "mine.out");
                UpdateFolders.WriteImage(image, "FGT60C", "5.2.1", "0600");
                Assert.Equal(0, FsupdDll.FsupdFgtFirmwareUpload("ZalnoFen-60C", image, 0));
                Assert.Equal(new[] { "5.2.1/0600" }, Releases("upload", "ZalnoFen-60C"));
                Assert.Equal(0, FsupdDll.FsupdFgtFirmwareUpload("ZalnoFen-60C", "mine.out", 1));
                Assert.Empty(Releases("upload", "ZalnoFen-60C"));
            }
        }

        static int PollUntilEnd(string firmwareId)
        {
            int progress;
            for (int i = 0; i < 200 && (progress = FsupdDll.FsupdFgtFirmwareDownload(firmwareId, "", 1)) >= 0 && progress < 500; i++)
                System.Threading.Thread.Sleep(50);
            return FsupdDll.FsupdFgtFirmwareDownload(firmwareId, "", 1);
        }

        [Fact]
        public void DownloadEndsAt500WithTheImageInTheStoreAndCancelLeavesNone()
        {
            using (UpdateFolders folders = new UpdateFolders())
            {
                string downloaded = Path.Combine(folders.Store, "downloads", "FGT60C-5.0.2.out");

                Assert.Equal(0, FsupdDll.FsupdFgtFirmwareDownload("FGT60C-5.0.2", "", 0));
                Assert.Equal(500, PollUntilEnd("FGT60C-5.0.2"));
                Assert.True(File.Exists(downloaded));

                Assert.Equal(0, FsupdDll.FsupdFgtFirmwareDownload("FGT60C-5.0.2", "", 3));
                Assert.False(File.Exists(downloaded));

                Assert.Equal(0, FsupdDll.FsupdFgtFirmwareDownload("FGT60C-5.0.2", "", 0));
                FsupdDll.FsupdFgtFirmwareDownload("FGT60C-5.0.2", "", 2);
                Assert.True(PollUntilEnd("FGT60C-5.0.2") < 0);
                Assert.False(File.Exists(downloaded));
            }
        }

        [Fact]
        public void WhatTheLibraryRemembersLivesInTheStoreFolder()
        {
            using (UpdateFolders folders = new UpdateFolders())
            {
                FsUtpDeviceInfo device = new FsUtpDeviceInfo { serial = "FGT60C3G10000001", platform_id = "FGT60C", firmware = "v5.0.2", fw_ver = 0x050000E4 };
                Assert.Equal(0, FsupdDll.FsupdFgtRememberDevice(ref device, 1));
                Assert.Equal(0, FsupdDll.FsupdFgtFirmwareMonitor("ZalnoFen-100D", 0));
                Assert.Equal(0, FsupdDll.FsupdFgtFirmwareMonitor("ZalnoFen-100D", 0));

                // A fresh copy of the store answers the same: nothing was kept in memory.
                string copy = Path.Combine(folders.Root, "copy");
                Directory.CreateDirectory(copy);
                foreach (string file in Directory.GetFiles(folders.Store))
                    File.Copy(file, Path.Combine(copy, Path.GetFileName(file)));
                UpdateFolders.Use(folders.Server, copy);

                Assert.Equal(1, FsupdDll.FsupdFgtIsRemembered(ref device));
                List<string> monitored = new List<string>();
                FsupdDll.FsupdFgtModelEnum(1, (count, index, name) => monitored.Add(name));
                Assert.Equal(new[] { "ZalnoFen-100D" }, monitored);

                Assert.Equal(0, FsupdDll.FsupdFgtUnrememberDevice("FGT60C3G10000001"));
                Assert.Equal(0, FsupdDll.FsupdFgtIsRemembered(ref device));
            }
        }

        [Fact]
        public void ErrorsAnswerWithTheirCodesAndDescriptions()
        {
            using (UpdateFolders folders = new UpdateFolders())
            {
                Assert.Equal(-2, FsupdDll.FsupdFgtFirmwareDownload("no-such-firmware", "", 0));
                Assert.Equal(-4, FsupdDll.FsupdFgtFirmwareDownload("FG100D-5.0.2", "", 1));
                FsFgtModelInfo model;
                Assert.Equal(-2, FsupdDll.FsupdFgtModelInfo("no-such-model", out model));
                Assert.Equal(0, FsupdDll.FsupdFgtModelInfo("$FG100D", out model));
                Assert.Equal("ZalnoFen-100D", model.Name);

                UpdateFolders.Use(Path.Combine(folders.Root, "missing"), folders.Store);
                Assert.Equal(-1, FsupdDll.FsupdFgtModelEnum(0, (count, index, name) => { }));
                FsFxpUpdateContext program = new FsFxpUpdateContext { Version = "", InstallerFile = "" };
                FsUtpProgressStatus status = new FsUtpProgressStatus { MsgStr = "" };
                Assert.Equal(-1, FsupdDll.FsupdFxpCheckForUpdate(ref program, null, ref status));
                FsupdErrorInfo error;
                Assert.Equal(0, FsupdDll.FsupdGetErrorInfo(-1, out error));
                Assert.Equal("Cannot read the update server folder", error.ErrorDesc);
            }
        }

        [Fact]
        public void ANewerProgramIsFoundAndItsInstallerDownloadedIntoTheStore()
        {
            using (UpdateFolders folders = new UpdateFolders("1.1.0"))
            {
                FsFxpUpdateContext program = new FsFxpUpdateContext { Version = "", InstallerFile = "" };
                FsUtpProgressStatus status = new FsUtpProgressStatus { MsgStr = "" };
                Assert.Equal(0, FsupdDll.FsupdFxpCheckForUpdate(ref program, null, ref status));
                Assert.Equal("1.1.0", program.Version);
                Assert.Equal("", program.InstallerFile);

                program.OptionsFlag = 1;
                uint done = 0;
                Assert.Equal(0, FsupdDll.FsupdFxpCheckForUpdate(ref program, (ref FsUtpProgressStatus s) => done = s.TotalDoneA, ref status));
                Assert.Equal(Path.Combine(folders.Store, "installers", "setup.exe"), program.InstallerFile);
                Assert.Equal(3000u, done);
            }
        }
    }
}
