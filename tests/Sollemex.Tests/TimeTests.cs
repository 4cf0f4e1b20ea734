using Sollemex.Utils;
using Sollemex.UtilsBase;
using Xunit;

namespace Sollemex.Tests
{
    public class TimeTests
    {
        [Fact]
        public void TimeSpanModFormats()
        {
            TimeSpanMod span = new TimeSpanMod(0);
            span.SetTime(83000);
            Assert.Equal("01:23", span.ToString());
            Assert.Equal("01:23", SSUtils.TimeTextGet(83000, false));
        }
    }
}
