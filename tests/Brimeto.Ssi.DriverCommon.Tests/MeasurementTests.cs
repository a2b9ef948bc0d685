/*
 * Tests the measurement wrapper through its ISsiMeasurement interface, with TestMeasurement as the
 * driver behind it. Each Begin call is paired at once with its End call, so every test makes a
 * full asynchronous round trip before it asserts anything. Other tests check which measurement and
 * parameter types count as supported, the value and range checks on measurement parameters, and
 * lookup of observations in a container by interface type.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    /// <summary>
    /// Measurement, its parameters and its observations.
    /// </summary>
    public class MeasurementTests
    {
        [Fact]
        public void MeasureReturnsTheDriversContainerAndReportsEachState()
        {
            // The driver hands back this prepared container, and the later Assert.Same checks that
            // the caller gets this very instance.
            var driver = new TestMeasurement
            {
                Result = new ObservationContainer(new IObservation[] { new AngleObservation(1.2, 1.5), new DistanceObservation(25.3), new AnglePrecisionObservation(0.00001, 0.00002) })
            };
            ISsiMeasurement measurement = driver;
            // A fresh measurement reports Unknown before any measure call.
            Assert.Equal(MeasurementState.Unknown, measurement.MeasurementState);
            var states = new List<MeasurementState>();
            // Collects every state change in order, so the final assertion also catches extra or
            // missing events.
            measurement.MeasurementStateChanged += (sender, e) => states.Add(e.State);
            var speed = new MeasurementParameterSpeed { Mode = MeasurementMode.Slow };
            // One Speed parameter set to Slow; the driver must receive this same settings object,
            // not a copy.
            var settings = new MeasurementSettings(MeasurementType.AnglesAndDistance, new IMeasurementParameter[] { speed });

            IObservationContainer result = measurement.EndMeasure(measurement.BeginMeasure(settings, null));
            // Cancel runs after the measurement has already finished; the test expects it to
            // complete and to report Ready again.
            measurement.EndCancelMeasure(measurement.BeginCancelMeasure(null));

            Assert.Same(driver.Result, result);
            Assert.Same(settings, driver.Settings);
            Assert.Equal(1.2, result.GetObservation<IAngleObservation>().Angles.HorizontalAngle);
            Assert.Equal(25.3, result.GetObservation<IDistanceObservation>().SlopeDistance);
            // Active when the measurement starts, Ready when it ends, and a second Ready from the
            // cancel; the repeated Ready is expected and not filtered out.
            Assert.Equal(new[] { MeasurementState.Active, MeasurementState.Ready, MeasurementState.Ready }, states);
            Assert.Same(InterfaceTypeTotalStation.Measurement, measurement.InterfaceType);
        }

        [Fact]
        public void IsSupportedFollowsTheDriversTypesAndParameterTypes()
        {
            var measurement = new TestMeasurement();
            // The driver supports only AnglesAndDistance, and with it only the Speed parameter; a
            // supported parameter still fails for an unsupported measurement type, as the last
            // check shows.
            Assert.True(measurement.IsSupported(MeasurementType.AnglesAndDistance));
            Assert.False(measurement.IsSupported(MeasurementType.Angles));
            Assert.True(measurement.IsSupported(MeasurementType.AnglesAndDistance, MeasurementParameterType.Speed));
            Assert.False(measurement.IsSupported(MeasurementType.AnglesAndDistance, MeasurementParameterType.DistancePrecision));
            Assert.False(measurement.IsSupported(MeasurementType.Angles, MeasurementParameterType.Speed));
        }

        [Fact]
        public void SpeedAcceptsNormalAndSlowOnly()
        {
            var speed = new MeasurementParameterSpeed();
            // The supported list is exactly Normal, then Slow, in that order.
            Assert.Equal(new[] { MeasurementMode.Normal, MeasurementMode.Slow }, speed.ListSupportedMeasurementModes());
            speed.Mode = MeasurementMode.Slow;
            Assert.Equal(MeasurementMode.Slow, speed.Mode);
            speed.Mode = MeasurementMode.Normal;
            // A cast to a value outside the supported list throws ArgumentException, and the
            // previous Normal stays in place.
            Assert.Throws<ArgumentException>(() => speed.Mode = (MeasurementMode)2);
            Assert.Equal(MeasurementMode.Normal, speed.Mode);
        }

        [Fact]
        public void PrecisionOutsideItsLimitsIsRefused()
        {
            // Arguments are the value, then the lower and upper limit, here 0.002 within 0.001 to
            // 0.01.
            var distance = new MeasurementParameterDistancePrecision(0.002, 0.001, 0.01);
            // 0.011 above the upper limit and 0.0009 below the lower limit are both refused.
            Assert.Throws<ArgumentOutOfRangeException>(() => distance.StandardDeviation = 0.011);
            Assert.Throws<ArgumentOutOfRangeException>(() => distance.StandardDeviation = 0.0009);
            // The upper limit itself is accepted, so the range includes that end.
            distance.StandardDeviation = 0.01;
            Assert.Equal(0.01, distance.StandardDeviation);

            // A starting value of 0.02, above the 0.01 limit, is already refused in the
            // constructor.
            Assert.Throws<ArgumentOutOfRangeException>(() => new MeasurementParameterDirectionalPrecision(0.02, 0.001, 0.01));
            var directional = new MeasurementParameterDirectionalPrecision(0.005, 0.001, 0.01);
            Assert.Throws<ArgumentOutOfRangeException>(() => directional.StandardDeviation = 0.0005);
            // The lower limit 0.001 is accepted, so the range includes the bottom end too.
            directional.StandardDeviation = 0.001;
            Assert.Equal(0.001, directional.StandardDeviation);
        }

        [Fact]
        public void ContainerFindsObservationsByType()
        {
            var accuracy = new AngleAccuracyObservation(1, 2);
            var container = new ObservationContainer(new IObservation[]
            {
                accuracy, new DistanceAccuracyObservation(0.003), new DistancePrecisionObservation(0.001), new DirectionalPrecisionObservation(0.0001)
            });

            Assert.Equal(4, container.Count);
            Assert.Same(accuracy, container.GetObservation<IAngleAccuracyObservation>());
            Assert.Equal(0.003, container.GetObservation<IDistanceAccuracyObservation>().SlopeDistanceAccuracy);
            Assert.Equal(0.0001, container.GetObservation<IDirectionalPrecisionObservation>().DirectionalPrecision);
            Assert.True(container.HasObservation<IDistancePrecisionObservation>());
            // No distance observation was added, so HasObservation is false and GetObservation
            // returns null rather than throwing.
            Assert.False(container.HasObservation<IDistanceObservation>());
            Assert.Null(container.GetObservation<IDistanceObservation>());
        }
    }
}
