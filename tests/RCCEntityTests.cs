using RCCEntity;
using Xunit;

namespace Tests
{
    public class RCCEntityTests
    {
        [Fact]
        public void Entities_KeepTheirNameAndConnections()
        {
            // Name is the full type name.
            Assert.Equal("RCCEntity.MakeCall", new MakeCall().Name);

            TransferedEvent transfered = new TransferedEvent();
            transfered.TransferredConnections.Add(new NewConnection { DeviceID = "2002", CallID = "19" });
            transfered.TransferredConnections.Add(new NewConnection { DeviceID = "2003", CallID = "19" });
            // Connections keep the order they were added in.
            Assert.Equal(new[] { "2002", "2003" }, transfered.TransferredConnections.ConvertAll(c => c.DeviceID).ToArray());
        }
    }
}
