// Stand-in for the SSI interfaces assembly (namespace Brimeto.Ssi.Interfaces.TotalStation): declarations and value
// carriers only, written from their callers in src/.
using System;
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.TotalStation.Corrections;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.Interfaces.TotalStation
{
    /// <summary>
    /// The interface types of a total station.
    /// </summary>
    public static class InterfaceTypeTotalStation
    {
        /// <summary>Tracking interface.</summary>
        public static readonly InterfaceType Tracking = new InterfaceType("Tracking");

        /// <summary>Search interface.</summary>
        public static readonly InterfaceType Search = new InterfaceType("Search");

        /// <summary>Multi-target search interface.</summary>
        public static readonly InterfaceType MultiTargetSearch = new InterfaceType("MultiTargetSearch");

        /// <summary>Measurement interface.</summary>
        public static readonly InterfaceType Measurement = new InterfaceType("Measurement");

        /// <summary>Radio configuration interface.</summary>
        public static readonly InterfaceType RadioConfigurationTS = new InterfaceType("RadioConfigurationTS");

        /// <summary>Target aiming interface.</summary>
        public static readonly InterfaceType TargetAiming = new InterfaceType("TargetAiming");

        /// <summary>Target selection interface.</summary>
        public static readonly InterfaceType Target = new InterfaceType("Target");

        /// <summary>Correction values interface.</summary>
        public static readonly InterfaceType CorrectionValues = new InterfaceType("CorrectionValues");

        /// <summary>Face interface.</summary>
        public static readonly InterfaceType Face = new InterfaceType("Face");

        /// <summary>Horizontal angle adjustment interface.</summary>
        public static readonly InterfaceType HorizontalAngleAdjustment = new InterfaceType("HorizontalAngleAdjustment");

        /// <summary>Idle angles interface.</summary>
        public static readonly InterfaceType IdleAngles = new InterfaceType("IdleAngles");

        /// <summary>Laser plummet interface.</summary>
        public static readonly InterfaceType LaserPlummet = new InterfaceType("LaserPlummet");

        /// <summary>Reference circle interface.</summary>
        public static readonly InterfaceType ReferenceCircle = new InterfaceType("ReferenceCircle");

        /// <summary>Reticle interface.</summary>
        public static readonly InterfaceType Reticle = new InterfaceType("Reticle");

        /// <summary>Servo focus interface.</summary>
        public static readonly InterfaceType ServoFocus = new InterfaceType("ServoFocus");

        /// <summary>Track light interface.</summary>
        public static readonly InterfaceType TrackLight = new InterfaceType("TrackLight");
    }

    #region Tracking

    /// <summary>
    /// Speed of the tracking.
    /// </summary>
    public enum TrackingMode
    {
        /// <summary>Normal tracking speed.</summary>
        Normal,

        /// <summary>Fast tracking speed.</summary>
        Fast
    }

    /// <summary>
    /// State of the tracking.
    /// </summary>
    public enum TrackingState
    {
        /// <summary>The tracking is stopped.</summary>
        Stopped,

        /// <summary>The instrument tracks a target.</summary>
        Tracking
    }

    /// <summary>
    /// Carries the new tracking state.
    /// </summary>
    public class TrackingStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the event data.
        /// </summary>
        /// <param name="state">The new tracking state.</param>
        public TrackingStateChangedEventArgs(TrackingState state)
        {
            State = state;
        }

        /// <summary>
        /// The new tracking state.
        /// </summary>
        public TrackingState State { get; private set; }
    }

    /// <summary>
    /// Carries new tracking observations.
    /// </summary>
    public class TrackingObservationsEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the event data.
        /// </summary>
        /// <param name="observations">The new observations.</param>
        public TrackingObservationsEventArgs(IObservationContainer observations)
        {
            Observations = observations;
        }

        /// <summary>
        /// The new observations.
        /// </summary>
        public IObservationContainer Observations { get; private set; }
    }

    /// <summary>
    /// Tracking of a target.
    /// </summary>
    public interface ISsiTracking : ISsiInterface
    {
        /// <summary>Fired when the tracking state changes.</summary>
        event EventHandler<TrackingStateChangedEventArgs> TrackingStateChanged;

        /// <summary>Fired when there are new observations to report.</summary>
        event EventHandler<TrackingObservationsEventArgs> NewTrackingObservations;

        /// <summary>Gets the current tracking state.</summary>
        TrackingState TrackingState { get; }

        /// <summary>Lists the supported tracking modes.</summary>
        IEnumerable<TrackingMode> ListSupportedTrackingModes();

        /// <summary>Determines whether the tracking mode is supported.</summary>
        bool IsSupported(TrackingMode mode);

        /// <summary>Determines whether the target is supported.</summary>
        bool IsTargetSupported(ITarget target);

        /// <summary>Determines whether the target is supported with the given speed.</summary>
        bool IsTargetSupported(ITarget target, TrackingMode speed);

        /// <summary>Starts the tracking.</summary>
        void StartTracking();

        /// <summary>Starts the tracking with the given speed.</summary>
        void StartTracking(TrackingMode speed);

        /// <summary>Stops the tracking.</summary>
        void StopTracking();

        /// <summary>Begins <see cref="StartTracking()"/>.</summary>
        IAsyncResult BeginStartTracking(AsyncCallback callback, object state);

        /// <summary>Begins <see cref="StartTracking()"/>.</summary>
        IAsyncResult BeginStartTracking(AsyncCallback callback);

        /// <summary>Begins <see cref="StartTracking(TrackingMode)"/>.</summary>
        IAsyncResult BeginStartTracking(TrackingMode speed, AsyncCallback callback, object state);

        /// <summary>Begins <see cref="StartTracking(TrackingMode)"/>.</summary>
        IAsyncResult BeginStartTracking(TrackingMode speed, AsyncCallback callback);

        /// <summary>Ends a start of the tracking.</summary>
        void EndStartTracking(IAsyncResult asyncResult);

        /// <summary>Begins <see cref="StopTracking"/>.</summary>
        IAsyncResult BeginStopTracking(AsyncCallback callback, object state);

        /// <summary>Begins <see cref="StopTracking"/>.</summary>
        IAsyncResult BeginStopTracking(AsyncCallback callback);

        /// <summary>Ends <see cref="StopTracking"/>.</summary>
        void EndStopTracking(IAsyncResult asyncResult);
    }

    #endregion

    #region Idle angles

    /// <summary>
    /// Carries new idle angles.
    /// </summary>
    public class IdleAnglesEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the event data.
        /// </summary>
        /// <param name="angles">The idle angles.</param>
        public IdleAnglesEventArgs(SphericalAngles angles)
        {
            Angles = angles;
        }

        /// <summary>
        /// The idle angles.
        /// </summary>
        public SphericalAngles Angles { get; private set; }
    }

    /// <summary>
    /// Angles of the instrument while it is idle.
    /// </summary>
    public interface ISsiIdleAngles : ISsiInterface
    {
        /// <summary>Fired when the streaming state changes.</summary>
        event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;

        /// <summary>Fired when new idle angles arrive.</summary>
        event EventHandler<IdleAnglesEventArgs> IdleAnglesChanged;

        /// <summary>Gets the current streaming state.</summary>
        StreamingState CurrentStreamingState { get; }

        /// <summary>Gets the idle angles.</summary>
        SphericalAngles GetIdleAngles();

        /// <summary>Begins <see cref="GetIdleAngles"/>.</summary>
        IAsyncResult BeginGetIdleAngles(AsyncCallback callback, object state);

        /// <summary>Begins <see cref="GetIdleAngles"/>.</summary>
        IAsyncResult BeginGetIdleAngles(AsyncCallback callback);

        /// <summary>Ends <see cref="GetIdleAngles"/>.</summary>
        SphericalAngles EndGetIdleAngles(IAsyncResult asyncResult);

        /// <summary>Starts the stream of idle angles.</summary>
        void StartStreamingIdleAngles();

        /// <summary>Begins <see cref="StartStreamingIdleAngles"/>.</summary>
        IAsyncResult BeginStartStreamingIdleAngles(AsyncCallback asyncCallback, object state);

        /// <summary>Begins <see cref="StartStreamingIdleAngles"/>.</summary>
        IAsyncResult BeginStartStreamingIdleAngles(AsyncCallback asyncCallback);

        /// <summary>Ends <see cref="StartStreamingIdleAngles"/>.</summary>
        void EndStartStreamingIdleAngles(IAsyncResult asyncResult);

        /// <summary>Stops the stream of idle angles.</summary>
        void StopStreamingIdleAngles();

        /// <summary>Begins <see cref="StopStreamingIdleAngles"/>.</summary>
        IAsyncResult BeginStopStreamingIdleAngles(AsyncCallback asyncCallback, object state);

        /// <summary>Begins <see cref="StopStreamingIdleAngles"/>.</summary>
        IAsyncResult BeginStopStreamingIdleAngles(AsyncCallback asyncCallback);

        /// <summary>Ends <see cref="StopStreamingIdleAngles"/>.</summary>
        void EndStopStreamingIdleAngles(IAsyncResult asyncResult);
    }

    #endregion

    #region Correction values

    /// <summary>
    /// Instrument errors of a total station.
    /// </summary>
    public interface ISsiCorrectionValues : ISsiInterface
    {
        /// <summary>Gets the instrument error of the given type.</summary>
        TInstrumentError GetError<TInstrumentError>() where TInstrumentError : IInstrumentError;

        /// <summary>Begins <see cref="GetError{TInstrumentError}"/>.</summary>
        IAsyncResult BeginGetError<TInstrumentError>(AsyncCallback callback, object state) where TInstrumentError : IInstrumentError;

        /// <summary>Begins <see cref="GetError{TInstrumentError}"/>.</summary>
        IAsyncResult BeginGetError<TInstrumentError>(AsyncCallback callback) where TInstrumentError : IInstrumentError;

        /// <summary>Ends <see cref="GetError{TInstrumentError}"/>.</summary>
        TInstrumentError EndGetError<TInstrumentError>(IAsyncResult asyncResult) where TInstrumentError : IInstrumentError;
    }

    #endregion

    #region Face

    /// <summary>
    /// Face of the instrument.
    /// </summary>
    public enum InstrumentFace
    {
        /// <summary>Face one.</summary>
        Face1,

        /// <summary>Face two.</summary>
        Face2
    }

    /// <summary>
    /// Face of the instrument.
    /// </summary>
    public interface ISsiFace : ISsiInterface
    {
        /// <summary>Lists the supported faces.</summary>
        IEnumerable<InstrumentFace> ListSupportedInstrumentFaces();

        /// <summary>Determines whether the face is supported.</summary>
        bool IsSupported(InstrumentFace face);

        /// <summary>Gets the current face.</summary>
        InstrumentFace GetFace();

        /// <summary>Changes the face.</summary>
        void ChangeFace();

        /// <summary>Begins <see cref="ChangeFace"/>.</summary>
        IAsyncResult BeginChangeFace(AsyncCallback callback, object state);

        /// <summary>Begins <see cref="ChangeFace"/>.</summary>
        IAsyncResult BeginChangeFace(AsyncCallback callback);

        /// <summary>Ends <see cref="ChangeFace"/>.</summary>
        void EndChangeFace(IAsyncResult asyncResult);

        /// <summary>Begins <see cref="GetFace"/>.</summary>
        IAsyncResult BeginGetFace(AsyncCallback callback, object state);

        /// <summary>Begins <see cref="GetFace"/>.</summary>
        IAsyncResult BeginGetFace(AsyncCallback callback);

        /// <summary>Ends <see cref="GetFace"/>.</summary>
        InstrumentFace EndGetFace(IAsyncResult asyncResult);
    }

    #endregion

    #region Horizontal angle adjustment and reference circle

    /// <summary>
    /// Offset of the horizontal angle.
    /// </summary>
    public interface ISsiHorizontalAngleAdjustment : ISsiInterface
    {
        /// <summary>Sets the horizontal angle offset.</summary>
        void SetHorizontalAngleOffset(double horizontalAngleOffset);

        /// <summary>Gets the horizontal angle offset.</summary>
        double GetHorizontalAngleOffset();

        /// <summary>Begins <see cref="SetHorizontalAngleOffset"/>.</summary>
        IAsyncResult BeginSetHorizontalAngleOffset(double horizontalAngleOffset, AsyncCallback callback, object state);

        /// <summary>Begins <see cref="SetHorizontalAngleOffset"/>.</summary>
        IAsyncResult BeginSetHorizontalAngleOffset(double horizontalAngleOffset, AsyncCallback callback);

        /// <summary>Ends <see cref="SetHorizontalAngleOffset"/>.</summary>
        void EndSetHorizontalAngleOffset(IAsyncResult asyncResult);

        /// <summary>Begins <see cref="GetHorizontalAngleOffset"/>.</summary>
        IAsyncResult BeginGetHorizontalAngleOffset(AsyncCallback callback, object state);

        /// <summary>Begins <see cref="GetHorizontalAngleOffset"/>.</summary>
        IAsyncResult BeginGetHorizontalAngleOffset(AsyncCallback callback);

        /// <summary>Ends <see cref="GetHorizontalAngleOffset"/>.</summary>
        double EndGetHorizontalAngleOffset(IAsyncResult asyncResult);
    }

    /// <summary>
    /// Horizontal reference circle.
    /// </summary>
    public interface ISsiReferenceCircle : ISsiInterface
    {
        /// <summary>Sets the horizontal angle.</summary>
        void SetHorizontalAngle(double horizontalAngle);

        /// <summary>Begins <see cref="SetHorizontalAngle"/>.</summary>
        IAsyncResult BeginSetHorizontalAngle(double horizontalAngle, AsyncCallback callback, object state);

        /// <summary>Begins <see cref="SetHorizontalAngle"/>.</summary>
        IAsyncResult BeginSetHorizontalAngle(double horizontalAngle, AsyncCallback callback);

        /// <summary>Ends <see cref="SetHorizontalAngle"/>.</summary>
        void EndSetHorizontalAngle(IAsyncResult asyncResult);
    }

    #endregion

    #region Laser plummet, reticle, servo focus and track light

    /// <summary>
    /// Brightness of the laser plummet.
    /// </summary>
    public interface ISsiLaserPlummet : ISsiInterface
    {
        /// <summary>Sets the brightness.</summary>
        void SetBrightness(int brightness);

        /// <summary>Gets the brightness.</summary>
        int GetBrightness();

        /// <summary>Begins <see cref="SetBrightness"/>.</summary>
        IAsyncResult BeginSetBrightness(int brightness, AsyncCallback callback, object state);

        /// <summary>Begins <see cref="SetBrightness"/>.</summary>
        IAsyncResult BeginSetBrightness(int brightness, AsyncCallback callback);

        /// <summary>Ends <see cref="SetBrightness"/>.</summary>
        void EndSetBrightness(IAsyncResult asyncResult);

        /// <summary>Begins <see cref="GetBrightness"/>.</summary>
        IAsyncResult BeginGetBrightness(AsyncCallback callback, object state);

        /// <summary>Begins <see cref="GetBrightness"/>.</summary>
        IAsyncResult BeginGetBrightness(AsyncCallback callback);

        /// <summary>Ends <see cref="GetBrightness"/>.</summary>
        int EndGetBrightness(IAsyncResult asyncResult);
    }

    /// <summary>
    /// Brightness of the reticle.
    /// </summary>
    public interface ISsiReticle : ISsiInterface
    {
        /// <summary>Sets the reticle brightness.</summary>
        void SetReticleBrightness(int level);

        /// <summary>Gets the reticle brightness.</summary>
        int GetReticleBrightness();

        /// <summary>Begins <see cref="SetReticleBrightness"/>.</summary>
        IAsyncResult BeginSetReticleBrightness(int level, AsyncCallback callback, object state);

        /// <summary>Begins <see cref="SetReticleBrightness"/>.</summary>
        IAsyncResult BeginSetReticleBrightness(int level, AsyncCallback callback);

        /// <summary>Ends <see cref="SetReticleBrightness"/>.</summary>
        void EndSetReticleBrightness(IAsyncResult asyncResult);

        /// <summary>Begins <see cref="GetReticleBrightness"/>.</summary>
        IAsyncResult BeginGetReticleBrightness(AsyncCallback callback, object state);

        /// <summary>Begins <see cref="GetReticleBrightness"/>.</summary>
        IAsyncResult BeginGetReticleBrightness(AsyncCallback callback);

        /// <summary>Ends <see cref="GetReticleBrightness"/>.</summary>
        int EndGetReticleBrightness(IAsyncResult asyncResult);
    }

    /// <summary>
    /// Focus of the telescope.
    /// </summary>
    public interface ISsiServoFocus : ISsiInterface
    {
        /// <summary>Focuses to the given slope distance.</summary>
        void SetFocusDistance(double slopeDistance);

        /// <summary>Begins <see cref="SetFocusDistance"/>.</summary>
        IAsyncResult BeginSetFocusDistance(double slopeDistance, AsyncCallback asyncCallback, object state);

        /// <summary>Begins <see cref="SetFocusDistance"/>.</summary>
        IAsyncResult BeginSetFocusDistance(double slopeDistance, AsyncCallback callback);

        /// <summary>Ends <see cref="SetFocusDistance"/>.</summary>
        void EndSetFocusDistance(IAsyncResult asyncResult);
    }

    /// <summary>
    /// State of the track light.
    /// </summary>
    public enum TrackLightState
    {
        /// <summary>The track light is off.</summary>
        Off,

        /// <summary>The track light is on.</summary>
        On
    }

    /// <summary>
    /// Track light of the instrument.
    /// </summary>
    public interface ISsiTrackLight : ISsiInterface
    {
        /// <summary>Lists the supported track light states.</summary>
        IEnumerable<TrackLightState> ListSupportedTrackLightStates();

        /// <summary>Determines whether the track light state is supported.</summary>
        bool IsSupported(TrackLightState state);

        /// <summary>Gets the track light state.</summary>
        TrackLightState GetTrackLightState();

        /// <summary>Sets the track light state.</summary>
        void SetTrackLightState(TrackLightState state);

        /// <summary>Begins <see cref="GetTrackLightState"/>.</summary>
        IAsyncResult BeginGetTrackLightState(AsyncCallback callback, object state);

        /// <summary>Begins <see cref="GetTrackLightState"/>.</summary>
        IAsyncResult BeginGetTrackLightState(AsyncCallback callback);

        /// <summary>Ends <see cref="GetTrackLightState"/>.</summary>
        TrackLightState EndGetTrackLightState(IAsyncResult asyncResult);

        /// <summary>Begins <see cref="SetTrackLightState"/>.</summary>
        IAsyncResult BeginSetTrackLightState(TrackLightState trackLightState, AsyncCallback callback, object state);

        /// <summary>Begins <see cref="SetTrackLightState"/>.</summary>
        IAsyncResult BeginSetTrackLightState(TrackLightState trackLightState, AsyncCallback callback);

        /// <summary>Ends <see cref="SetTrackLightState"/>.</summary>
        void EndSetTrackLightState(IAsyncResult asyncResult);
    }

    #endregion
}
