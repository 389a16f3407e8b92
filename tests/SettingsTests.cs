/*
 * Saves and loads device and app settings through XmlSettingsSaver in a temporary folder, checking
 * round trips, defaults for missing elements, and null results for missing files or unreadable
 * text.
 */
using System;
using System.IO;
using Common.Core.Serialization;
using DeviceConfig;
using Xunit;

namespace Tests
{
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own random folder, which Dispose deletes when a test created
        /// it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public void Dispose()
        {
            if (Directory.Exists(folder)) { Directory.Delete(folder, true); }
        }

        [Fact]
        public void DeviceStoreRoundTripsThroughXml()
        {
            var store = new DeviceStore
            {
                DevicesData = new DeviceInfoList { new DeviceInfo { Udid = "u1", DeviceName = "Phone", WakeupToken = new byte[] { 1, 2, 3 } } },
                ClassicDevicesData = new ClassicDeviceList { new DeviceInfo { Udid = "u2", DeviceName = "Classic" } }
            };
            Assert.True(store.Save(new XmlSettingsSaver(folder)));

            var loaded = DeviceStore.Load(new XmlSettingsSaver(folder));
            var device = Assert.Single(loaded.DevicesData);
            Assert.Equal("u1", device.Udid);
            Assert.Equal("Phone", device.DeviceName);
            Assert.Equal(new byte[] { 1, 2, 3 }, device.WakeupToken);
            var classic = Assert.Single(loaded.ClassicDevicesData);
            Assert.Equal("u2", classic.Udid);
            Assert.Equal("Classic", classic.DeviceName);
        }

        [Fact]
        public void DeviceWithoutEnableAcrElementLoadsWithItOn()
        {
            Directory.CreateDirectory(folder);
            // The file name matches the saver's default of type name plus .xml, and the device
            // element has no EnableAcr.
            File.WriteAllText(Path.Combine(folder, "DeviceStore.xml"),
                "<PSData><DevicesData><UDID>u1</UDID></DevicesData></PSData>");
            Assert.True(Assert.Single(DeviceStore.Load(new XmlSettingsSaver(folder)).DevicesData).EnableAcr);
        }

        [Fact]
        public void DeviceStoreLoadsNullAndSavesNothingWithoutFileOrSaver()
        {
            Assert.Null(DeviceStore.Load(new XmlSettingsSaver(folder)));
            // SettingsSaver is static, so this change stays in place for later code that uses
            // DeviceStore's default saver.
            DeviceStore.SettingsSaver = null;
            Assert.False(new DeviceStore().Save());
        }

        [Fact]
        public void AppSettingsRoundTripsThroughXml()
        {
            // The 750 milliseconds do not survive the round trip; the loaded time below keeps only
            // whole seconds.
            var settings = new AppSettings { LastLaunchTimeValue = new DateTime(2026, 12, 13, 10, 15, 30, 750), ProgramVersion = "2.1.3" };
            Assert.True(settings.Save(new XmlSettingsSaver(folder)));

            var loaded = AppSettings.Load(new XmlSettingsSaver(folder));
            Assert.Equal(new DateTime(2026, 12, 13, 10, 15, 30), loaded.LastLaunchTimeValue);
            // The version text "2.1.3" comes back parsed as a Version.
            Assert.Equal(new Version(2, 1, 3), loaded.ProgramVersionValue);
        }

        [Fact]
        public void AppSettingsReadsBadTextAsNull()
        {
            // A version with one part and a time that cannot be parsed both read as null rather
            // than throwing.
            var settings = new AppSettings { ProgramVersion = "1", LastLaunchTime = "not a time" };
            Assert.Null(settings.ProgramVersionValue);
            Assert.Null(settings.LastLaunchTimeValue);
        }
    }
}
