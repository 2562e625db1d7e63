using Xunit;

namespace xlAutoMacroCodeBuilder.Tests
{
    public class StartTests
    {
    }
}
