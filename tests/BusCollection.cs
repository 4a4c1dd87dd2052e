using Xunit;

namespace Tests
{
    /// <summary>Every test class that touches the stand-in line (static state) joins this collection.</summary>
    [CollectionDefinition("Bus", DisableParallelization = true)]
    public class BusCollection { }
}
