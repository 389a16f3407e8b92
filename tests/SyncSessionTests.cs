/*
 * Checks how a sync session decides whether it can go on and how it seeds its per-kind upload
 * counts.
 */
using System.Collections.Generic;
using DeviceConfig;
using WelteVio.Media;
using Xunit;

namespace Tests
{
    public class SyncSessionTests
    {
        [Fact]
        public void CanContinueNeedsMoreFreeSpaceThanRemains()
        {
            // With 500 free and 500 left CanContinue is false; at 501 it turns true, so free space
            // must strictly exceed what remains.
            var session = new SyncSession(1000) { DeviceFreeByteSize = 500, RemainingBytesToUpload = 500 };
            session.UpdateCanContinue();
            Assert.False(session.CanContinue);
            session.DeviceFreeByteSize = 501;
            session.UpdateCanContinue();
            Assert.True(session.CanContinue);
        }

        [Fact]
        public void UploadedItemsDataSeedsTenKinds()
        {
            var session = new SyncSession(1000);
            Assert.Equal(10, session.UploadedItemsData.Count);
            Assert.All(session.UploadedItemsData.Values, count => Assert.Equal(0u, count));
            session.UploadedItemsData[TracksSectionType.Audio]++;
            Assert.Equal(1u, session.UploadedItemsData[TracksSectionType.Audio]);
            // HomeVideos is not among the ten seeded kinds, so reading it throws.
            Assert.Throws<KeyNotFoundException>(() => session.UploadedItemsData[TracksSectionType.HomeVideos]);
        }
    }
}
