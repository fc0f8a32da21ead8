using FTDI_Interface_Class;
using PN034_ProgrammingDLL;
using Xunit;

namespace FenroVio.Tests
{
    public class ProgrammerTests
    {
        [Fact]
        public void ConnectsToTheProgrammerAndSelectsItsStartChannel()
        {
            var massCal = new ProgrammingDLL();
            massCal.Initialisation(_ => { }, _ => { }, _ => { });
            Assert.Equal(FTDI_Interface.FTDI_Info.OK, massCal.TimerEvent());
            Assert.False(massCal.SetBoardStartChannel(3));
            Assert.False(massCal.ReadBoardStartChannel(out int channel));
            Assert.Equal(3, channel);
            Assert.False(massCal.SetChannel(channel));
        }
    }
}
