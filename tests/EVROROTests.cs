using EVRORO;
using Xunit;

namespace Tests
{
    public class EVROROTests
    {
        [Fact]
        public void Placeholder()
        {
            Assert.NotNull(new atg429());
        }
    }
}
