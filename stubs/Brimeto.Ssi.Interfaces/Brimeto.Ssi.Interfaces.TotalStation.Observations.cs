// Stand-in for the SSI interfaces assembly (namespace Brimeto.Ssi.Interfaces.TotalStation.Observations): declarations
// and value carriers only, written from their callers in src/.
using System;
using System.Collections.Generic;

namespace Brimeto.Ssi.Interfaces.TotalStation.Observations
{
    #region Measurement

    /// <summary>
    /// Type of a measurement.
    /// </summary>
    public enum MeasurementType
    {
        /// <summary>Angles only.</summary>
        Angles,

        /// <summary>Angles and distance.</summary>
        AnglesAndDistance
    }

    /// <summary>
    /// State of the measurement interface.
    /// </summary>
    public enum MeasurementState
    {
        /// <summary>The state is not known.</summary>
        Unknown,

        /// <summary>Ready to measure.</summary>
        Ready,

        /// <summary>A measurement is running.</summary>
        Active
    }

    /// <summary>
    /// Carries the new measurement state.
    /// </summary>
    public class MeasurementStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the event data.
        /// </summary>
        /// <param name="state">The new measurement state.</param>
        public MeasurementStateChangedEventArgs(MeasurementState state)
        {
            State = state;
        }

        /// <summary>
        /// The new measurement state.
        /// </summary>
        public MeasurementState State { get; private set; }
    }

    /// <summary>
    /// What a measurement is asked for: its type and its parameters.
    /// </summary>
    public class MeasurementSettings
    {
        /// <summary>
        /// Creates measurement settings.
        /// </summary>
        /// <param name="measurementType">Type of the measurement.</param>
        /// <param name="parameters">Parameters of the measurement.</param>
        public MeasurementSettings(MeasurementType measurementType, IEnumerable<IMeasurementParameter> parameters)
        {
            MeasurementType = measurementType;
            Parameters = parameters;
        }

        /// <summary>
        /// Type of the measurement.
        /// </summary>
        public MeasurementType MeasurementType { get; private set; }

        /// <summary>
        /// Parameters of the measurement.
        /// </summary>
        public IEnumerable<IMeasurementParameter> Parameters { get; private set; }
    }

    /// <summary>
    /// Station measurements.
    /// </summary>
    public interface ISsiMeasurement : ISsiInterface
    {
        /// <summary>Fired when the measurement state changes.</summary>
        event EventHandler<MeasurementStateChangedEventArgs> MeasurementStateChanged;

        /// <summary>Gets the measurement state.</summary>
        MeasurementState MeasurementState { get; }

        /// <summary>Lists the supported measurement types.</summary>
        IEnumerable<MeasurementType> ListSupportedMeasurementTypes();

        /// <summary>Lists the parameter types supported with a measurement type.</summary>
        IEnumerable<MeasurementParameterType> ListSupportedMeasurementParameterTypes(MeasurementType measurementType);

        /// <summary>Determines whether the measurement type is supported.</summary>
        bool IsSupported(MeasurementType measurementType);

        /// <summary>Determines whether the parameter type is supported with the measurement type.</summary>
        bool IsSupported(MeasurementType measurementType, MeasurementParameterType measurementParameterType);

        /// <summary>Creates a measurement parameter.</summary>
        IMeasurementParameter CreateMeasurementParameter(MeasurementParameterType measurementParameterType);

        /// <summary>Measures and returns the observations.</summary>
        IObservationContainer Measure(MeasurementSettings measurementSettings);

        /// <summary>Cancels the measurement.</summary>
        void CancelMeasure();

        /// <summary>Begins <see cref="Measure"/>.</summary>
        IAsyncResult BeginMeasure(MeasurementSettings measurementSettings, AsyncCallback callback, object state);

        /// <summary>Begins <see cref="Measure"/>.</summary>
        IAsyncResult BeginMeasure(MeasurementSettings measurementSettings, AsyncCallback callback);

        /// <summary>Ends <see cref="Measure"/>.</summary>
        IObservationContainer EndMeasure(IAsyncResult asyncResult);

        /// <summary>Begins <see cref="CancelMeasure"/>.</summary>
        IAsyncResult BeginCancelMeasure(AsyncCallback callback, object state);

        /// <summary>Begins <see cref="CancelMeasure"/>.</summary>
        IAsyncResult BeginCancelMeasure(AsyncCallback callback);

        /// <summary>Ends <see cref="CancelMeasure"/>.</summary>
        void EndCancelMeasure(IAsyncResult asyncResult);
    }

    #endregion

    #region Measurement parameters

    /// <summary>
    /// Speed of a measurement.
    /// </summary>
    public enum MeasurementMode
    {
        /// <summary>Normal speed.</summary>
        Normal,

        /// <summary>Slow speed.</summary>
        Slow
    }

    /// <summary>
    /// Type of a measurement parameter.
    /// </summary>
    public enum MeasurementParameterType
    {
        /// <summary>Measurement speed.</summary>
        Speed,

        /// <summary>Distance precision.</summary>
        DistancePrecision,

        /// <summary>Directional precision.</summary>
        DirectionalPrecision
    }

    /// <summary>
    /// A measurement parameter.
    /// </summary>
    public interface IMeasurementParameter
    {
        /// <summary>Type of the parameter.</summary>
        MeasurementParameterType Type { get; }
    }

    /// <summary>
    /// A measurement parameter that selects a measurement mode.
    /// </summary>
    public interface IMeasurementParameterMode : IMeasurementParameter
    {
        /// <summary>Lists the supported measurement modes.</summary>
        IEnumerable<MeasurementMode> ListSupportedMeasurementModes();

        /// <summary>The measurement mode.</summary>
        MeasurementMode Mode { get; set; }
    }

    /// <summary>
    /// A measurement parameter with the distance precision.
    /// </summary>
    public interface IMeasurementParameterDistancePrecision : IMeasurementParameter
    {
        /// <summary>Standard deviation of the distance.</summary>
        double StandardDeviation { get; set; }

        /// <summary>Minimum standard deviation.</summary>
        double StandardDeviationMinLimit { get; }

        /// <summary>Maximum standard deviation.</summary>
        double StandardDeviationMaxLimit { get; }
    }

    /// <summary>
    /// A measurement parameter with the directional precision.
    /// </summary>
    public interface IMeasurementParameterDirectionalPrecision : IMeasurementParameter
    {
        /// <summary>Standard deviation of the directions.</summary>
        double StandardDeviation { get; set; }

        /// <summary>Minimum standard deviation.</summary>
        double StandardDeviationMinLimit { get; }

        /// <summary>Maximum standard deviation.</summary>
        double StandardDeviationMaxLimit { get; }
    }

    #endregion

    #region Observations

    /// <summary>
    /// An observation.
    /// </summary>
    public interface IObservation
    {
    }

    /// <summary>
    /// A container of observations.
    /// </summary>
    public interface IObservationContainer
    {
        /// <summary>Gets the observation of the given type, or the default when there is none.</summary>
        T GetObservation<T>() where T : IObservation;

        /// <summary>Determines whether the container holds an observation of the given type.</summary>
        bool HasObservation<T>() where T : IObservation;

        /// <summary>Number of observations.</summary>
        int Count { get; }
    }

    /// <summary>
    /// Horizontal and vertical angle.
    /// </summary>
    public interface IAngleObservation : IObservation
    {
        /// <summary>Angles in radians.</summary>
        SphericalAngles Angles { get; }
    }

    /// <summary>
    /// Accuracy of the angles.
    /// </summary>
    public interface IAngleAccuracyObservation : IObservation
    {
        /// <summary>Horizontal angle accuracy.</summary>
        double HorizontalAngleAccuracy { get; }

        /// <summary>Vertical angle accuracy.</summary>
        double VerticalAngleAccuracy { get; }
    }

    /// <summary>
    /// Precision of the angles.
    /// </summary>
    public interface IAnglePrecisionObservation : IObservation
    {
        /// <summary>Horizontal angle precision.</summary>
        double HorizontalAnglePrecision { get; }

        /// <summary>Vertical angle precision.</summary>
        double VerticalAnglePrecision { get; }
    }

    /// <summary>
    /// Directional precision.
    /// </summary>
    public interface IDirectionalPrecisionObservation : IObservation
    {
        /// <summary>Directional precision in radians.</summary>
        double DirectionalPrecision { get; }
    }

    /// <summary>
    /// Slope distance.
    /// </summary>
    public interface IDistanceObservation : IObservation
    {
        /// <summary>Slope distance in meters.</summary>
        double SlopeDistance { get; }
    }

    /// <summary>
    /// Accuracy of the slope distance.
    /// </summary>
    public interface IDistanceAccuracyObservation : IObservation
    {
        /// <summary>Slope distance accuracy.</summary>
        double SlopeDistanceAccuracy { get; }
    }

    /// <summary>
    /// Precision of the slope distance.
    /// </summary>
    public interface IDistancePrecisionObservation : IObservation
    {
        /// <summary>Slope distance precision.</summary>
        double SlopeDistancePrecision { get; }
    }

    /// <summary>
    /// Tilt of the instrument.
    /// </summary>
    public interface ITiltObservation : IObservation
    {
        /// <summary>Trunnion tilt.</summary>
        double Trunnion { get; }

        /// <summary>Sighting tilt.</summary>
        double Sighting { get; }
    }

    /// <summary>
    /// Time of an observation.
    /// </summary>
    public interface ITimeObservation : IObservation
    {
        /// <summary>Time in UTC.</summary>
        DateTime TimeUtc { get; }
    }

    #endregion
}
