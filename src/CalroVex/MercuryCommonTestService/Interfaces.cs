namespace CalroVex.MercuryCommonTestService
{
    /// <summary>A test procedure.</summary>
    public interface IProcedure
    {
    }

    /// <summary>A test of the test queue.</summary>
    public interface ITest
    {
    }

    /// <summary>The service that runs the tests.</summary>
    public interface ITestService
    {
    }
}
