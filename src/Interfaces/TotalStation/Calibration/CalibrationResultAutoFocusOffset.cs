/*
 * Calibration result holding one auto-focus offset per telescope face. Both offsets are set once
 * by the constructor, and CalibrationResultType always reports the auto-focus offset result kind.
 */
namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Calibration
{
    using Brimeto.Ssi.Interfaces.Calibration;
    using Brimeto.Ssi.Interfaces.TotalStation.Calibration;

    /// <summary>
    /// Class that implements ICalibrationResultAutoFocusOffset
    /// </summary>
    public class CalibrationResultAutoFocusOffset : ICalibrationResultAutoFocusOffset
    {
        /// <summary>
        /// Face 1 offset comes first and face 2 second. Swapping the arguments would silently
        /// exchange the two faces.
        /// </summary>
        public CalibrationResultAutoFocusOffset(double offsetFace1, double offsetFace2)
        {
            OffsetFace1 = offsetFace1;
            OffsetFace2 = offsetFace2;
        }

        public double OffsetFace1 { get; private set; }

        public double OffsetFace2 { get; private set; }

        /// <summary>
        /// The value is the same for every instance, whatever offsets it holds.
        /// </summary>
        public CalibrationResultType CalibrationResultType
        {
            get
            {
                return CalibrationResultTypeTotalStation.AutoFocusOffset;
            }
        }
    }
}
