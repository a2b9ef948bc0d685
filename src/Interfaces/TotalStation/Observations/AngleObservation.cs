using Brimeto.Ssi;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Angle observation
    /// </summary>
    public class AngleObservation : IAngleObservation
    {
        /// <summary>
        /// Returns a new instance of AngleObservation
        /// </summary>
        /// <param name="horizontalAngle">Horizontal angle in radians</param>
        /// <param name="verticalAngle">Vertical angle in radians</param>
        public AngleObservation(double horizontalAngle, double verticalAngle)
        {
            // Both constructors only fill Angles. The two radian values go into SphericalAngles in
            // this order, horizontal first, and are not checked here.
            Angles = new SphericalAngles(horizontalAngle, verticalAngle);
        }

        /// <summary>
        /// Returns a new instance of AngleObservation
        /// </summary>
        /// <param name="sphericalAngles"></param>
        public AngleObservation(SphericalAngles sphericalAngles)
        {
            // The given value is kept as it is. Angles has a private setter, so it is fixed once
            // the object is built.
            Angles = sphericalAngles;
        }

        #region Properties

        /// <summary>
        /// Horizontal and vertical angle in radians
        /// </summary>
        public SphericalAngles Angles { get; private set; }
        #endregion
    }
}
