namespace CalroVex.InstrumentSupport
{
    public enum MercuryNodeRole
    {
        GDM,
        Cortex,
        FEP
    }

    /// <summary>
    /// The gas sources a gas port can be connected to.
    /// </summary>
    public enum MercurySourceTwoGasType
    {
        PurgeGas1,
        PurgeGas2,
        BalGas1,
        BalGas2,
        UnKnown
    }

    /// <summary>
    /// The offset applied to the dimension change; the values are the options combo's order.
    /// </summary>
    public enum DimensionChangeOffsetEnum
    {
        None = 0,
        Zero = 1,
        SizeAt25C = 2
    }

    public enum CalibrationTypes
    {
        CTE,
        MechanicalModulatedAlpha,
        TMATemperature
    }

    /// <summary>
    /// How alpha is analysed. The short names are aliases of the full names.
    /// </summary>
    public enum CTEAnalysisModelSelection
    {
        AlphaAtOneTemperature = 0,
        AlphaBetweenTemperatures = 1,
        LeastSquaresFitOfAlphaBetweenTemperatures = 2,
        AlphaAtX = AlphaAtOneTemperature,
        AlphaX1ToX2 = AlphaBetweenTemperatures,
        AlphaFitX1ToX2 = LeastSquaresFitOfAlphaBetweenTemperatures
    }

    /// <summary>
    /// The kind of a CTE standard: a user's own, or one that ships with the instrument.
    /// </summary>
    public enum DefaultStandardsEnum
    {
        CTE,
        Aluminum
    }
}
