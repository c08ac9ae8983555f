/*
 * Fixed Guid ids for TMA signals, held as static readonly fields since a Guid cannot be a const.
 */
using System;

namespace CalroVex.ThermalCommon
{
    /// <summary>
    /// The ids of the TMA signals. Normalised dimension changes are in % of the initial length.
    /// </summary>
    public static class ThermalVariableConstants
    {
        public static readonly Guid NormalizedDimensionChange = new Guid("2aa9e5e1-6a80-459b-8a0d-915f1d4531b6");
        /// <summary>
        /// Calibrated and Uncalibrated variants of the normalised dimension change have separate
        /// ids, so the two signals are told apart by id alone.
        /// </summary>
        public static readonly Guid NormalizedDimensionChangeUncalibrated = new Guid("d758755d-56dc-4f50-b0d4-5dfd2f8acda3");
        public static readonly Guid NormalizedReversingModulatedDimensionChangeUncalibrated = new Guid("724cd18e-77f2-41cb-9348-d1fddb280aaf");
        public static readonly Guid IdFepDeltaLengthAvg_um_without_CTE = new Guid("38f6ac6b-fe9b-4fd9-b816-f3a7e72acfdc");
        public static readonly Guid IdFepSampleTemperatureUncal_C = new Guid("a0dc9231-d03c-433d-aa47-e4c5a52bb822");
        public static readonly Guid IdDimensionChange_um = new Guid("c98cc8b0-3d67-44b2-9a46-8fa4ca46146f");
    }
}
