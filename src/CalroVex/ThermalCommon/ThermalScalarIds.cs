/*
 * Holds fixed Guid ids only; most come in pairs of a plain id and a User-prefixed id for the same
 * quantity, such as DimensionChangeOffset and UserDimensionChangeOffset.
 */
using System;

namespace CalroVex.ThermalCommon
{
    /// <summary>
    /// The ids of the TMA scalars of a results file.
    /// </summary>
    public static class ThermalScalarIds
    {
        /// <summary>
        /// The ids are static readonly because a Guid cannot be a C# const; each is parsed from its
        /// string once, when the class is first used.
        /// </summary>
        public static readonly Guid DimensionChangeOffset = new Guid("8af46454-092a-4732-8917-dcb0992898b3");
        public static readonly Guid UserDimensionChangeOffset = new Guid("6203d2cd-2b92-4c3c-9744-7535f512ff01");
        public static readonly Guid SampleSize1mm = new Guid("1d8ad43f-9981-463d-a58e-e60e0e14a64d");
        public static readonly Guid SampleSize2mm = new Guid("f7eee45e-50de-44c4-9d93-690e7b2aba1c");
        public static readonly Guid SampleSize3mm = new Guid("ca3ce6c5-f799-43e0-83d7-2a3dab1fda58");
        public static readonly Guid UserSampleSize1mm = new Guid("cb9572df-ce7c-4b3c-b038-e38cf11a12d1");
        public static readonly Guid UserSampleSize2mm = new Guid("9bc72f74-0bfd-4e07-9ff2-8947e1720c98");
        public static readonly Guid UserSampleSize3mm = new Guid("7363e118-f14f-4ce8-a4cb-0020ccc3acea");
        public static readonly Guid InstrumentInitialLengthMeters = new Guid("1a075f6a-068c-4789-8ce2-25a6936e22cf");
        public static readonly Guid UserInitialLengthMeters = new Guid("33f68389-a1a6-4a67-80f5-8b41cec2da42");
        /// <summary>
        /// Only the CTE constant and initial length have Instrument-prefixed ids; the other pairs
        /// use a plain name for the non-User side.
        /// </summary>
        public static readonly Guid InstrumentCTEConstant = new Guid("8657f3e5-4fa2-4f23-b524-3d026d2cde68");
        public static readonly Guid UserCteConstant = new Guid("bd68dd3c-e507-4f9b-aee0-705e69ff1ba1");
        public static readonly Guid DimensionAt25C = new Guid("2d681220-6396-46fb-bbc1-85fbcdb52ae5");
    }
}
