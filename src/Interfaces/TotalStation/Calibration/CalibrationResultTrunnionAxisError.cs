using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.InstrumentErrors;
using Brimeto.Ssi.Interfaces.Calibration;
using Brimeto.Ssi.Interfaces.TotalStation.Calibration;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Calibration
{
    /// <summary>
    /// Implements the result interface for trunnion axis error calibration.
    /// </summary>
    public class CalibrationResultTrunnionAxisError : TrunnionAxisError, ICalibrationResultTrunnionAxisError
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationResultTrunnionAxisError"/> class with
        /// the given angle.
        /// </summary>
        /// <param name="angle">The angle that is the TA error, in radians.</param>
        public CalibrationResultTrunnionAxisError(double angle) : base(angle)
        {
        }

        /// <summary>
        /// Gets the calibration type.
        /// </summary>
        public CalibrationResultType CalibrationResultType
        {
            get
            {
                // Always the trunnion axis error type, whatever the angle, so code holding only
                // the result interface can tell which calibration produced it. The angle in
                // radians is passed to the base class.
                return CalibrationResultTypeTotalStation.TrunnionAxisError;
            }
        }
    }
}
