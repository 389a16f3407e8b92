/*
 * Takes a settings folder and device names from the command line, adds each name to the stored
 * device list, saves it back and prints it, then bumps a run counter in the app settings and saves
 * those too.
 */
using System;
using App.Collections;
using Common.Core.Serialization;
using DeviceConfig;

namespace Example
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: Example <settings folder> <device name>...");
                return 1;
            }
            var saver = new XmlSettingsSaver(args[0]);

            // Load gives null when no saved store exists, so a fresh store with an empty list is
            // made instead.
            DeviceStore store = DeviceStore.Load(saver) ?? new DeviceStore { DevicesData = new DeviceInfoList() };
            for (int i = 1; i < args.Length; i++)
            {
                store.DevicesData.Add(new DeviceInfo { DeviceName = args[i] });
            }
            Report(store.Save(saver));
            foreach (DeviceInfo device in store.DevicesData)
            {
                Console.WriteLine("device: " + device.DeviceName);
            }

            AppSettings settings = AppSettings.Load(saver) ?? new AppSettings();
            settings.ProgramRunNumber++;
            settings.LastLaunchTimeValue = DateTime.Now;
            Report(settings.Save(saver));
            Console.WriteLine("run number: " + settings.ProgramRunNumber);

            // UnknownArtist made without text prints its own label.
            Console.WriteLine("artist of a track with none: " + new UnknownArtist());
            return 0;
        }

        private static void Report(bool saved)
        {
            if (!saved)
            {
                Console.WriteLine("Nothing was saved.");
            }
        }
    }
}
