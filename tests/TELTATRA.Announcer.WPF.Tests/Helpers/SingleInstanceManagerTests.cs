using TELTATRA.Announcer.WPF.Helpers;
using Xunit;

namespace TELTATRA.Announcer.WPF.Tests.Helpers
{
    public class SingleInstanceManagerTests
    {
        [Fact]
        public void TryTakeInstance_RefusesASecondStart_UntilTheFirstReleases()
        {
            Assert.True(SingleInstanceManager.TryTakeInstance());
            try
            {
                // A second start while the first holds the mutex; it must not take over the first one's hold.
                Assert.False(SingleInstanceManager.TryTakeInstance());
            }
            finally
            {
                SingleInstanceManager.Release();
            }

            Assert.True(SingleInstanceManager.TryTakeInstance());
            SingleInstanceManager.Release();
        }
    }
}
