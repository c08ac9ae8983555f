namespace CalroVex.TmaTestService
{
    /// <summary>A TMA test.</summary>
    public interface ITmaTest
    {
    }
}
