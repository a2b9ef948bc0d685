/*
 * Tests instrument control drivers, correction values and the plain value types for calibration,
 * service information and accuracy. The control drivers are driven through Begin/End pairs and
 * then read back through either a get pair or the driver's field. The correction test preloads one
 * error of each kind and looks each one up by interface type. The value tests check that each
 * constructor stores its arguments in order, and that each value carries the right type instance.
 */
using System;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Calibration;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Corrections;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.InstrumentAccuracies;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.InstrumentErrors;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.ServiceInfo;
using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.TotalStation.Calibration;
using Brimeto.Ssi.Interfaces.TotalStation.Corrections;
using Brimeto.Ssi.Interfaces.TotalStation.ServiceInfo;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    /// <summary>
    /// Instrument controls, correction values and calibration, service and accuracy values.
    /// </summary>
    public class InstrumentTests
    {
        #region Instrument controls

        [Fact]
        public void InstrumentControlsRunThroughBeginEnd()
        {
            ISsiFace face = new TestFace();
            // TestFace starts on Face1, so one ChangeFace call should read back as Face2.
            face.EndChangeFace(face.BeginChangeFace(null));
            Assert.Equal(InstrumentFace.Face2, face.EndGetFace(face.BeginGetFace(null)));

            ISsiHorizontalAngleAdjustment adjustment = new TestHorizontalAngleAdjustment();
            adjustment.EndSetHorizontalAngleOffset(adjustment.BeginSetHorizontalAngleOffset(0.5, null));
            Assert.Equal(0.5, adjustment.EndGetHorizontalAngleOffset(adjustment.BeginGetHorizontalAngleOffset(null)));

            // ReferenceCircle and ServoFocus have no get pair here, so these results are read from
            // the test drivers' fields.
            var circle = new TestReferenceCircle();
            circle.EndSetHorizontalAngle(circle.BeginSetHorizontalAngle(1.5, null));
            Assert.Equal(1.5, circle.HorizontalAngle);

            ISsiLaserPlummet plummet = new TestLaserPlummet();
            plummet.EndSetBrightness(plummet.BeginSetBrightness(3, null));
            Assert.Equal(3, plummet.EndGetBrightness(plummet.BeginGetBrightness(null)));

            ISsiReticle reticle = new TestReticle();
            reticle.EndSetReticleBrightness(reticle.BeginSetReticleBrightness(2, null));
            Assert.Equal(2, reticle.EndGetReticleBrightness(reticle.BeginGetReticleBrightness(null)));

            var focus = new TestServoFocus();
            focus.EndSetFocusDistance(focus.BeginSetFocusDistance(42.5, null));
            Assert.Equal(42.5, focus.Distance);

            ISsiTrackLight trackLight = new TestTrackLight();
            // On is set even though TestTrackLight lists only Off, and the test expects the value
            // to go through and read back unchanged.
            trackLight.EndSetTrackLightState(trackLight.BeginSetTrackLightState(TrackLightState.On, null));
            Assert.Equal(TrackLightState.On, trackLight.EndGetTrackLightState(trackLight.BeginGetTrackLightState(null)));

            // InterfaceType does not override Equals, so this comparison, element by element,
            // checks that each driver returns the same instance as the one on
            // InterfaceTypeTotalStation.
            Assert.Equal(
                new[] { InterfaceTypeTotalStation.Face, InterfaceTypeTotalStation.HorizontalAngleAdjustment, InterfaceTypeTotalStation.ReferenceCircle, InterfaceTypeTotalStation.LaserPlummet, InterfaceTypeTotalStation.Reticle, InterfaceTypeTotalStation.ServoFocus, InterfaceTypeTotalStation.TrackLight },
                new[] { face.InterfaceType, adjustment.InterfaceType, circle.InterfaceType, plummet.InterfaceType, reticle.InterfaceType, focus.InterfaceType, trackLight.InterfaceType });
        }

        [Fact]
        public void FacesAndTrackLightStatesAreSupportedAsTheDriverLists()
        {
            // Support follows the drivers' lists alone: Face2 is reachable through ChangeFace but
            // not listed, and On can be stored but is not listed.
            Assert.True(new TestFace().IsSupported(InstrumentFace.Face1));
            Assert.False(new TestFace().IsSupported(InstrumentFace.Face2));
            Assert.True(new TestTrackLight().IsSupported(TrackLightState.Off));
            Assert.False(new TestTrackLight().IsSupported(TrackLightState.On));
        }

        #endregion

        #region Correction values

        [Fact]
        public void GetErrorReturnsTheDriversErrorOfEachType()
        {
            var optical = new OpticalCollimationError(0.001, 0.002);
            var tracker = new TrackerCollimationError(0.003, 0.004);
            var green = new GreenHighPowerLaserCollimationError(0.005, 0.006);
            var trunnion = new TrunnionAxisError(0.0007);
            var tilt = new TiltOffset(0.0008, 0.0009);
            // The errors are stored in a different order from the lookups below, so each lookup
            // has to match on interface type and cannot depend on position.
            ISsiCorrectionValues values = new TestCorrectionValues { Errors = new IInstrumentError[] { tilt, trunnion, green, tracker, optical } };

            // Assert.Same shows that the driver's own instance comes back through Begin/End and is
            // not copied.
            Assert.Same(optical, values.EndGetError<IOpticalCollimationError>(values.BeginGetError<IOpticalCollimationError>(null)));
            Assert.Same(tracker, values.EndGetError<ITrackerCollimationError>(values.BeginGetError<ITrackerCollimationError>(null)));
            Assert.Same(green, values.EndGetError<IGreenHighPowerLaserCollimationError>(values.BeginGetError<IGreenHighPowerLaserCollimationError>(null)));
            Assert.Same(trunnion, values.EndGetError<ITrunnionAxisError>(values.BeginGetError<ITrunnionAxisError>(null)));
            // The tilt offset is checked by value, which shows that the first constructor argument
            // lands in Trunnion and the second in Sighting.
            ITiltOffset offset = values.EndGetError<ITiltOffset>(values.BeginGetError<ITiltOffset>(null));
            Assert.Equal(0.0008, offset.Trunnion);
            Assert.Equal(0.0009, offset.Sighting);
            // Checks the argument order of the optical error: its second argument, 0.002, is the
            // vertical angle.
            Assert.Equal(0.002, optical.VerticalAngle);
            Assert.Same(InterfaceTypeTotalStation.CorrectionValues, values.InterfaceType);
        }

        #endregion

        #region Calibration, service and accuracy values

        [Fact]
        public void ValuesReportTheirTypeAndValues()
        {
            // Each calibration requirement keeps its minimum and maximum in argument order, for
            // example 2 and 100 for the slope distance.
            var slope = new CalibrationRequirementSlopeDistance(2, 100);
            Assert.Same(CalibrationRequirementTypeTotalstation.SlopeDistance, slope.Type);
            Assert.Equal(new[] { 2.0, 100.0 }, new[] { slope.SlopeDistanceMin, slope.SlopeDistanceMax });
            var vertical = new CalibrationRequirementVerticalAngle(1.4, 1.7);
            Assert.Same(CalibrationRequirementTypeTotalstation.VerticalAngle, vertical.Type);
            Assert.Equal(new[] { 1.4, 1.7 }, new[] { vertical.VerticalAngleMin, vertical.VerticalAngleMax });

            // The auto-focus offsets go in as face 1 first and face 2 second.
            var focus = new CalibrationResultAutoFocusOffset(0.1, 0.2);
            Assert.Same(CalibrationResultTypeTotalStation.AutoFocusOffset, focus.CalibrationResultType);
            Assert.Equal(new[] { 0.1, 0.2 }, new[] { focus.OffsetFace1, focus.OffsetFace2 });
            // Collimation results are read through their interface, which shows that the interface
            // exposes both angles and the result type.
            ICalibrationResultCollimationError collimation = new CalibrationResultCollimationError(0.01, 0.02);
            Assert.Same(CalibrationResultTypeTotalStation.CollimationError, collimation.CalibrationResultType);
            Assert.Equal(new[] { 0.01, 0.02 }, new[] { collimation.HorizontalAngle, collimation.VerticalAngle });
            var green = new CalibrationResultGreenHighPowerLaserCollimationError(0.03, 0.04);
            Assert.Same(CalibrationResultTypeTotalStation.GreenHighPowerLaserCollimationError, green.CalibrationResultType);
            Assert.Equal(new[] { 0.03, 0.04 }, new[] { green.HorizontalAngle, green.VerticalAngle });
            ICalibrationResultTrunnionAxisError trunnion = new CalibrationResultTrunnionAxisError(0.005);
            Assert.Same(CalibrationResultTypeTotalStation.TrunnionAxisError, trunnion.CalibrationResultType);
            Assert.Equal(0.005, trunnion.Angle);

            // Each runtime value goes back out as the same TimeSpan it was given; the service flag
            // goes back out as its bool.
            ILaserHighPowerRuntimeInfo high = new LaserHighPowerRuntimeInfo(TimeSpan.FromHours(12));
            Assert.Same(ServiceInfoTypeTotalStation.LaserHighPowerRuntime, high.ServiceInfoType);
            Assert.Equal(TimeSpan.FromHours(12), high.Value);
            ILaserLowPowerRuntimeInfo low = new LaserLowPowerRuntimeInfo(TimeSpan.FromHours(30));
            Assert.Same(ServiceInfoTypeTotalStation.LaserLowPowerRuntime, low.ServiceInfoType);
            Assert.Equal(TimeSpan.FromHours(30), low.Value);
            ILaserNeedsServiceInfo service = new LaserNeedsServiceInfo(true);
            Assert.Same(ServiceInfoTypeTotalStation.LaserNeedsService, service.ServiceInfoType);
            Assert.True(service.Value);

            // The four constructor arguments map in order to horizontal angle accuracy, vertical
            // angle accuracy, the EDM addition constant and the EDM scale factor.
            var accuracy = new InstrumentAccuracyTotalStation(0.5, 0.6, 0.002, 2e-6);
            Assert.Equal(new[] { 0.5, 0.6, 0.002, 2e-6 },
                new[] { accuracy.HorizontalAngleAccuracy, accuracy.VerticalAngleAccuracy, accuracy.EDMAccuracyAdditionConstant, accuracy.EDMAccuracyScaleFactor });
        }

        #endregion
    }
}
