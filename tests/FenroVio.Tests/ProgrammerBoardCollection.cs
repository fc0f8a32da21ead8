using Xunit;

namespace FenroVio.Tests
{
    [CollectionDefinition("Programmer board", DisableParallelization = true)]
    public class ProgrammerBoardCollection { }
}
