using System;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// This class represents a measurement parameter which includes the distance precision.
    /// </summary>
    public class MeasurementParameterDistancePrecision : IMeasurementParameterDistancePrecision
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="standardDeviation">The standard deviation of the distance measurement.</param>
        /// <param name="standardDeviationMinLimit">The minimum valid value of standardDeviation.</param>
        /// <param name="standardDeviationMaxLimit">The maximum valid value of standardDeviation.</param>
        public MeasurementParameterDistancePrecision(double standardDeviation, double standardDeviationMinLimit, double standardDeviationMaxLimit)
        {
            // The limits have private setters, so they stay fixed for the life of the instance.
            StandardDeviationMinLimit = standardDeviationMinLimit;

            StandardDeviationMaxLimit = standardDeviationMaxLimit;

            // This writes the field directly, so the initial value is not checked against the
            // limits and no exception is raised here. Only later writes through StandardDeviation
            // are range-checked.
            _mStandardDeviation = standardDeviation;
        }

        /// <summary>
        /// The measurement parameter type.
        /// </summary>
        public MeasurementParameterType Type 
        { 
            // This is fixed and identifies the concrete parameter class to callers that only hold
            // the interface.
            get { return MeasurementParameterType.DistancePrecision; } 
        }

        private double _mStandardDeviation;

        /// <summary>
        /// The precision of the distance measurement. Lower values define a higher precision but may raise the measurement duration.
        /// </summary>
        public virtual double StandardDeviation 
        {
            get { return _mStandardDeviation; }
            set
            {
                // Both bounds are inclusive. The property is virtual, so an override decides
                // whether these checks still run. If min exceeds max, every assignment throws.
                if (value > StandardDeviationMaxLimit)
                    throw new ArgumentOutOfRangeException("MeasurementParameterDistancePrecision", String.Format("Standard deviation ({0} m) must not be bigger than standard deviation maximum ({1} m).", value, StandardDeviationMaxLimit));
                if (value < StandardDeviationMinLimit)
                    throw new ArgumentOutOfRangeException("MeasurementParameterDistancePrecision", String.Format("Standard deviation ({0} m) must not be smaller than standard deviation minimum ({1} m).", value, StandardDeviationMinLimit));
                // This is reached only when neither comparison is true. A NaN value fails both
                // comparisons and is stored.
                _mStandardDeviation = value;
            }
        }
		
        /// <summary>
        /// For sighting with an accuracy higher than long range, a higher flexibility on standard deviation is required.
        /// </summary>
        /// <remarks>
        /// @since 2018.0
        /// </remarks>
        public double StandardDeviationMinLimit { get; private set; }

        /// <summary>
        /// For sighting with an accuracy higher than long range, a higher flexibility of standard deviation is required.
        /// </summary>
        /// <remarks>
        /// @since 2018.0
        /// </remarks>
        public double StandardDeviationMaxLimit { get; private set; }
    }
}
