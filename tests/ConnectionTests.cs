using Xunit;

namespace Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void ProgramConnectsAndListsChannels()
        {
            using (SellezoSession session = new SellezoSession())
            {
                Assert.Contains("TX1", session.Form.myTxChannels.ToArray());
            }
        }
    }
}
