/*
 * Minimal instrument-side drivers for the tests, each built on a DriverCommon base class and
 * filling in only its abstract members. Most of them store what they are given in public fields,
 * so a test can preset return values and later check what arrived. A few add hooks for the timing
 * and failure cases: a gate that holds a call for up to five seconds, an exception to throw, and
 * methods that raise the base class's events on demand. Several of them return fixed lists and
 * values, chosen so that the tests can check support lookups, events and the order of calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.RadioConfigurationTS;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Search;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.TargetAiming;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.TotalStation.Corrections;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.Interfaces.TotalStation.RadioConfigurationTS;
using Brimeto.Ssi.Interfaces.TotalStation.Search;
using Brimeto.Ssi.Interfaces.TotalStation.TargetAiming;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    // The instrument side of a driver, as small as the tests need: each keeps what it is given.

    internal class TestTargets : SsiTargetsBase
    {
        /// <summary>
        /// Returned by GetTarget and replaced by each successful SetTarget.
        /// </summary>
        public ITarget Target;
        /// <summary>
        /// When set, SetTarget blocks on it, so a test can keep a set in progress while it makes
        /// other calls.
        /// </summary>
        public ManualResetEvent Gate;
        /// <summary>
        /// When set, SetTarget throws it instead of storing the target.
        /// </summary>
        public Exception Failure;

        public override IEnumerable<TargetType> ListSupportedTargetTypes() { return new[] { TargetType.Prism, TargetType.PrismId }; }

        public override ITarget GetTarget() { return Target; }

        public override void SetTarget(ITarget target)
        {
            // The five-second cap keeps a test that never opens the gate from hanging; the result
            // of WaitOne is ignored, so after a timeout the set carries on.
            if (Gate != null) Gate.WaitOne(5000);
            // The throw comes before the assignment and the event, so a failed set keeps the old
            // target and raises no change.
            if (Failure != null) throw Failure;
            Target = target;
            // The event is raised only after the field is updated, so a handler that calls
            // GetTarget sees the new target.
            OnTargetChanged(target);
        }

        /// <summary>
        /// The requested type is ignored: every call returns a new DefaultPrismTarget.
        /// </summary>
        public override ITarget CreateTarget(TargetType targetType) { return new DefaultPrismTarget(); }
    }

    internal class TestTracking : SsiTrackingBase
    {
        /// <summary>
        /// Nullable so that a test can tell the two start overloads apart: it stays null unless the
        /// overload that takes a speed ran.
        /// </summary>
        public TrackingMode? Mode;

        public override IEnumerable<TrackingMode> ListSupportedTrackingModes() { return new[] { TrackingMode.Normal }; }
        public override bool IsTargetSupported(ITarget target) { return true; }
        public override bool IsTargetSupported(ITarget target, TrackingMode speed) { return true; }
        public override void StartTracking() { TrackingState = TrackingState.Tracking; }
        /// <summary>
        /// Records the speed and then delegates, so both overloads end in the Tracking state.
        /// </summary>
        public override void StartTracking(TrackingMode speed) { Mode = speed; StartTracking(); }
        public override void StopTracking() { TrackingState = TrackingState.Stopped; }
        /// <summary>
        /// Lets a test push observations as though they came from the instrument.
        /// </summary>
        public void Report(IObservationContainer observations) { OnNewTrackingObservations(new TrackingObservationsEventArgs(observations)); }
    }

    internal class TestSearch : SsiSearchBase
    {
        public ISearchParameter Parameter;

        public override IEnumerable<SearchParameterType> ListSupportedParameterTypes() { return new[] { SearchParameterType.RelativeAngles }; }
        /// <summary>
        /// The requested type is ignored; every call returns a new relative-angles parameter.
        /// </summary>
        public override ISearchParameter CreateParameter(SearchParameterType parameterType) { return new SearchParameterRelativeAngles(-1, 1, -1, 1); }
        public override bool IsTargetSupported(ITarget target) { return true; }

        /// <summary>
        /// Stores the parameter, switches to Running and raises one angle observation of 0.5 and
        /// 1.5 before returning, so only handlers attached before the call receive it; the state
        /// stays Running until CancelSearch.
        /// </summary>
        public override void Search(ISearchParameter parameter)
        {
            Parameter = parameter;
            SearchState = SearchState.Running;
            OnNewSearchObservations(new SearchObservationsEventArgs(new ObservationContainer(new IObservation[] { new AngleObservation(0.5, 1.5) })));
        }

        public override void CancelSearch() { SearchState = SearchState.Stopped; }
    }

    internal class TestMultiTargetSearch : SsiMultiTargetSearchBase
    {
        public List<ISearchParameter> Parameters;

        /// <summary>
        /// Supplies the supported types through a protected property and does not override a list
        /// method.
        /// </summary>
        protected override IEnumerable<SearchParameterType> SupportedTypes { get { return new[] { SearchParameterType.HorizontalAngle, SearchParameterType.View }; } }
        public override ISearchParameter CreateParameter(SearchParameterType parameterType) { return new SearchParameterView(SearchView.Wide); }

        public override void Search(IEnumerable<ISearchParameter> parameter)
        {
            // ToList enumerates the caller's sequence once and keeps a snapshot, so a lazy
            // sequence or one changed later leaves the recorded parameters unchanged.
            Parameters = parameter.ToList();
            SearchState = SearchState.Running;
            // Progress of 50 is raised before the single distance observation of 12, which fixes
            // the order in which handlers see them.
            OnNewSearchProgress(new SearchProgressEventArgs(50));
            OnNewSearchObservations(new SearchObservationsEventArgs(new ObservationContainer(new IObservation[] { new DistanceObservation(12) })));
        }

        public override void CancelSearch() { SearchState = SearchState.Stopped; }
    }

    internal class TestMeasurement : SsiMeasurementBase
    {
        /// <summary>
        /// Returned by every Measure call that does not fail; it may be null.
        /// </summary>
        public IObservationContainer Result;
        /// <summary>
        /// The settings of the last Measure call that did not fail.
        /// </summary>
        public MeasurementSettings Settings;
        /// <summary>
        /// When set, Measure throws it before doing anything else.
        /// </summary>
        public Exception Failure;

        public override IEnumerable<MeasurementType> ListSupportedMeasurementTypes() { return new[] { MeasurementType.AnglesAndDistance }; }

        public override IEnumerable<MeasurementParameterType> ListSupportedMeasurementParameterTypes(MeasurementType measurementType)
        {
            // Only AnglesAndDistance has a parameter type, Speed; every other measurement type
            // gets an empty array, never null.
            return measurementType == MeasurementType.AnglesAndDistance ? new[] { MeasurementParameterType.Speed } : new MeasurementParameterType[0];
        }

        public override IMeasurementParameter CreateMeasurementParameter(MeasurementParameterType measurementParameterType) { return new MeasurementParameterSpeed(); }

        public override IObservationContainer Measure(MeasurementSettings measurementSettings)
        {
            // Throwing first leaves Settings and MeasurementState as they were before the call.
            if (Failure != null) throw Failure;
            Settings = measurementSettings;
            // The state goes to Active and back to Ready within the call, so the state setter
            // receives both values in order and the call always ends Ready.
            MeasurementState = MeasurementState.Active;
            MeasurementState = MeasurementState.Ready;
            return Result;
        }

        public override void CancelMeasure() { MeasurementState = MeasurementState.Ready; }
    }

    internal class TestRadio : SsiRadioConfigurationTSBase
    {
        public IRadioConfigurationTS Configuration;

        public override IEnumerable<RadioMode> ListSupportedRadioModes() { return new[] { RadioMode.Internal }; }
        /// <summary>
        /// Every configuration comes with the same fixed ranges for any mode: channel 1 to 10 and
        /// network id 0 to 255, as ConfigurationTests shows.
        /// </summary>
        public override IRadioConfigurationTS CreateRadioConfiguration(RadioMode mode) { return new RadioConfiguration(mode, 1, 10, 0, 255, 1, 0); }
        public override IRadioConfigurationTS GetRadioConfiguration() { return Configuration; }
        public override void SetRadioConfiguration(IRadioConfigurationTS radioConfiguration) { Configuration = radioConfiguration; }
    }

    internal class TestTargetAiming : SsiTargetAimingBase
    {
        public ITargetAimingParameter Parameter;

        public override IEnumerable<TargetAimingParameterType> ListSupportedParameterTypes() { return new[] { TargetAimingParameterType.LostTargetFollowTime }; }
        /// <summary>
        /// The requested type is ignored; the follow-time parameter always gets the bounds 0 and
        /// 60.
        /// </summary>
        public override ITargetAimingParameter CreateParameter(TargetAimingParameterType parameterType) { return new TargetAimingParameterLostTargetFollowTime(0, 60); }
        public override void SetTargetAimingParameter(ITargetAimingParameter parameter) { Parameter = parameter; }
        /// <summary>
        /// Returns the stored parameter only when its type matches the one asked for, and otherwise
        /// returns null.
        /// </summary>
        public override ITargetAimingParameter GetTargetAimingParameter(TargetAimingParameterType parameter) { return Parameter.Type == parameter ? Parameter : null; }
    }

    internal class TestIdleAngles : SynchronizedSsiIdleAnglesBase
    {
        /// <summary>
        /// Records "start" and "stop" in the order the synchronized methods run; writes take a lock
        /// on the list so that calls made on other threads add to it one at a time.
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        /// <summary>
        /// When set, the start blocks on it, so a test can issue a stop while the start is still
        /// held.
        /// </summary>
        public ManualResetEvent StartGate;

        protected override SphericalAngles GetIdleAnglesSynchronized() { return new SphericalAngles(0.25, 1.25); }

        protected override void StartStreamingIdleAnglesSynchronized()
        {
            // The wait comes before "start" is recorded, so the list shows when the start actually
            // finishes, not when it was asked for.
            if (StartGate != null) StartGate.WaitOne(5000);
            lock (Calls) Calls.Add("start");
            // The state becomes Streaming first and then exactly one angles event is raised with
            // the fixed angles 0.25 and 1.25.
            CurrentStreamingState = StreamingState.Streaming;
            OnIdleAnglesChanged(this, new IdleAnglesEventArgs(GetIdleAnglesSynchronized()));
        }

        protected override void StopStreamingIdleAnglesSynchronized()
        {
            lock (Calls) Calls.Add("stop");
            // A stop only changes the state; no angles event follows it.
            CurrentStreamingState = StreamingState.Disconnected;
        }
    }

    internal class TestCorrectionValues : SsiCorrectionValuesBase
    {
        public IInstrumentError[] Errors;

        /// <summary>
        /// OfType keeps the errors that implement the requested interface, and First returns the
        /// earliest such error in array order; with no match, First throws
        /// InvalidOperationException.
        /// </summary>
        public override TInstrumentError GetError<TInstrumentError>() { return Errors.OfType<TInstrumentError>().First(); }
    }

    internal class TestFace : SsiFaceBase
    {
        /// <summary>
        /// Starts on Face1; ChangeFace toggles it between Face1 and Face2.
        /// </summary>
        public InstrumentFace Face = InstrumentFace.Face1;

        /// <summary>
        /// Face2 is left out of the list even though ChangeFace reaches it, which lets a test tell
        /// reachable faces apart from listed ones.
        /// </summary>
        public override IEnumerable<InstrumentFace> ListSupportedInstrumentFaces() { return new[] { InstrumentFace.Face1 }; }
        public override InstrumentFace GetFace() { return Face; }
        public override void ChangeFace() { Face = Face == InstrumentFace.Face1 ? InstrumentFace.Face2 : InstrumentFace.Face1; }
    }

    internal class TestHorizontalAngleAdjustment : SsiHorizontalAngleAdjustmentBase
    {
        public double Offset;

        public override void SetHorizontalAngleOffset(double horizontalAngleOffset) { Offset = horizontalAngleOffset; }
        public override double GetHorizontalAngleOffset() { return Offset; }
    }

    internal class TestReferenceCircle : SsiReferenceCircleBase
    {
        /// <summary>
        /// No getter is overridden, so tests read this field directly.
        /// </summary>
        public double HorizontalAngle;

        public override void SetHorizontalAngle(double horizontalAngle) { HorizontalAngle = horizontalAngle; }
    }

    internal class TestLaserPlummet : SsiLaserPlummetBase
    {
        public int Brightness;

        public override void SetBrightness(int brightness) { Brightness = brightness; }
        public override int GetBrightness() { return Brightness; }
    }

    internal class TestReticle : SsiReticleBase
    {
        public int Level;

        public override void SetReticleBrightness(int level) { Level = level; }
        public override int GetReticleBrightness() { return Level; }
    }

    internal class TestServoFocus : SsiServoFocusBase
    {
        public double Distance;

        /// <summary>
        /// No getter is overridden, so tests read Distance directly.
        /// </summary>
        public override void SetFocusDistance(double slopeDistance) { Distance = slopeDistance; }
    }

    internal class TestTrackLight : SsiTrackLightBase
    {
        public TrackLightState State;

        /// <summary>
        /// Only Off is listed, yet SetTrackLightState stores any state it is given, On included.
        /// </summary>
        public override IEnumerable<TrackLightState> ListSupportedTrackLightStates() { return new[] { TrackLightState.Off }; }
        public override TrackLightState GetTrackLightState() { return State; }
        public override void SetTrackLightState(TrackLightState state) { State = state; }
    }
}
