/*
 * Checks that closing iTunes ends a running process of that name and that the popup view model
 * announces ItunesLoaded changes.
 */
using System.Diagnostics;
using System.IO;
using DeviceConfig;
using WALTR.CommonTypes;
using Xunit;

namespace Tests
{
    public class ItunesPopupTests
    {
        [Fact]
        public void CloseItunesEndsProcessesNamedItunes()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string program = Path.Combine(folder, "iTunes");
            // A copy of sleep named iTunes gives a process the close call will find by name; this
            // needs /bin/sleep to exist.
            File.Copy("/bin/sleep", program);
            using (Process itunes = Process.Start(program, "60"))
            {
                ItunesConnection.CloseItunes_Execute();
                Assert.True(itunes.WaitForExit(5000));
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void SettingItunesLoadedRaisesPropertyChanged()
        {
            var viewModel = new ItunesPopupViewModel();
            Assert.PropertyChanged(viewModel, "ItunesLoaded", () => viewModel.ItunesLoaded = true);
        }
    }
}
