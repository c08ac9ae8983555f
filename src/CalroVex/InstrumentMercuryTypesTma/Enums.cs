/*
 * Values are implicit from 0; the probe type response casts its int32 straight to ProbeTypeEnum.
 */
namespace CalroVex.InstrumentMercuryTypesTma
{
    public enum ProbeTypeEnum
    {
        ProbeNone,
        Expansion,
        Penetration,
        Flexure,
        FilmFiber
    }

    public enum ProcedureParameterTypeEnum
    {
        None,
        Force,
        Length,
        Stress
    }
}
