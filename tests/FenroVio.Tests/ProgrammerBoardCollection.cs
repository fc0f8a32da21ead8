using Xunit;

namespace FenroVio.Tests
{
    /// <summary>
    /// The tests that talk to the stand-in programmer board. They share one board, whose channel and
    /// chip memories carry over from test to test, so they run one at a time.
    /// </summary>
    [CollectionDefinition("Programmer board", DisableParallelization = true)]
    public class ProgrammerBoardCollection
    {
    }
}
