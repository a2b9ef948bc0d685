using System;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;
namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// This class represents a measurement parameter which includes the directional precision.
    /// </summary>
    public class MeasurementParameterDirectionalPrecision :  IMeasurementParameterDirectionalPrecision
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="standardDeviation">The standard deviation of the horizontal and vertical direction values.</param>
        /// <param name="standardDeviationMinLimit">The minimum valid value of standardDeviation.</param>
        /// <param name="standardDeviationMaxLimit">The maximum valid value of standardDeviation.</param>
        public MeasurementParameterDirectionalPrecision(double standardDeviation, double standardDeviationMinLimit, double standardDeviationMaxLimit)
        {
            // The limits are assigned first because the StandardDeviation setter checks against
            // them. Set earlier, both limits would still be 0 and any non-zero value would throw.
            // The initial value is therefore range-checked, and out of range it throws
            // ArgumentOutOfRangeException from the constructor.
            StandardDeviationMinLimit = standardDeviationMinLimit;

            StandardDeviationMaxLimit = standardDeviationMaxLimit;

            StandardDeviation = standardDeviation;
        }

        /// <summary>
        /// The measurement parameter type.
        /// </summary>
        public MeasurementParameterType Type 
        { 
            // This is fixed and identifies the concrete parameter class to callers that only hold
            // the interface.
            get { return MeasurementParameterType.DirectionalPrecision; } 
        }
		
        private double _mStandardDeviation;

        /// <summary>
        /// The precision of the directional measurement. Lower values define a higher precision but may raise the measurement duration.
        /// </summary>
        public double StandardDeviation 
        {
            get { return _mStandardDeviation; }
            set
            {
                // Both bounds are inclusive, so a value equal to either limit is accepted. The
                // limits are never compared with each other, so if min exceeds max every value
                // throws.
                if (value > StandardDeviationMaxLimit)
                    throw new ArgumentOutOfRangeException("MeasurementParameterDirectionalPrecision", String.Format("Standard deviation ({0} m) must not be bigger than standard deviation maximum ({1} m).", value, StandardDeviationMaxLimit));
                if (value < StandardDeviationMinLimit)
                    throw new ArgumentOutOfRangeException("MeasurementParameterDirectionalPrecision", String.Format("Standard deviation ({0} m) must not be smaller than standard deviation minimum ({1} m).", value, StandardDeviationMinLimit));
                // This is reached only when neither comparison is true. A NaN value fails both
                // comparisons and is stored.
                _mStandardDeviation = value;
            }
        }

        /// <summary>
        /// The minimum <seealso cref="StandardDeviation"/> value that the instrument supports.
        /// </summary>
        public double StandardDeviationMinLimit { get; private set; }

        /// <summary>
        /// The maximum <seealso cref="StandardDeviation"/> value that the instrument supports.
        /// </summary>
        public double StandardDeviationMaxLimit { get; private set; }
    }
}
