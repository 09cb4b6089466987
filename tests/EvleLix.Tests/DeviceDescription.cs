using System;
using System.IO;

namespace EvleLix.Tests
{
    /// <summary>
    /// Describes devices to the device library's stand-in for one test: a description file in the
    /// update folders' root, named to the library through its setting.
    /// </summary>
    sealed class DeviceDescription : IDisposable
    {
        public readonly UpdateFolders Folders = new UpdateFolders();
        public readonly string Path;

        public const string Sample =
            "platform_id = FGT60C\nserial = FGT60C3G10000001\nplatform_name = ZalnoFen 60C\n" +
            "firmware = v4.3.9,build0672 (GA)\nversion = 4.3.9\nbuild = 672\nadmin = admin\npassword = admin\n" +
            "web_port = 18080\ntelnet_port = 12323\nreboot_seconds = 1\n";

        public DeviceDescription(params string[] devices)
        {
            Path = System.IO.Path.Combine(Folders.Root, "devices.ini");
            File.WriteAllText(Path, "[device]\n" + string.Join("\n[device]\n", devices) +
                "\n[registration]\ncountry = 124|Canada\ncountry = 840|United States\nreseller = 840|1001|Example Reseller\nregion = 840|California|CA\n");
            Environment.SetEnvironmentVariable("EVLANIA_DEVICES", Path);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("EVLANIA_DEVICES", null);
            Folders.Dispose();
        }
    }
}
