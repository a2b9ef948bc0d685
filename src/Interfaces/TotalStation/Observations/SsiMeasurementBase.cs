using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>This class defines a generic command for station measurements.</summary>
    /// <remarks>
    /// @since 2016.0
    /// </remarks>
    ///////////////////////////////////////////////////////////////////////////////
    /// This class provides a set of commands and controls to execute a station measurement.
    /// A measurement request can only be executed, if the instrument is geodetic prepared.
    /// This type of instrument must have a valid inclination correction. That means that 
    /// the instrument must be leveled, or the instrument orientation is known by an internal 
    /// service. \n
    /// The commands, which are part of this interface, allow a synchronous and an asynchronous
    /// measurement. The methods <see cref="Brimeto.Ssi.Interfaces.TotalStation.Observations.SsiMeasurementBase.Measure(MeasurementSettings )"/>
    /// and <see cref="Brimeto.Ssi.Interfaces.TotalStation.Observations.SsiMeasurementBase.BeginMeasure(MeasurementSettings,AsyncCallback,object)"/> 
    /// execute a synchronous measurement and return a result container.\n
    /// The result container holds a set of observation objects, which depends on the characteristics of the measurement
    /// @remarks \n
    /// Restriction:\n
    /// Only one command at a time can be executed. If a command is running the service will
    /// not accept a new command request. The synchronous methods <see cref="Interfaces.TotalStation.Observations.SsiMeasurementBase.Measure(MeasurementSettings)"/> 
    /// and <see cref="Interfaces.TotalStation.Observations.SsiMeasurementBase.EndMeasure"/> block while 
    /// another thread has already started a command on the same serial line.\n
    /// Possible exceptions:\n
    /// A synchronous method may only throw a <see cref="Interfaces.TotalStation.CommandException"/>, 
    /// if the measurement aborts. An asynchronous method may throw another exceptions in case
    /// of unexpected state transitions.\n
    ///</remarks>
    public abstract class SsiMeasurementBase : ISsiMeasurement
    {


        /// <summary>
        /// This field is only ever replaced through Interlocked.CompareExchange in the accessors
        /// below, never assigned directly.
        /// </summary>
        private EventHandler<MeasurementStateChangedEventArgs> _measurementStateChangedEventHandler;

        /// <summary>
        /// @copydoc ISsiMeasurement::MeasurementStateChanged
        /// </summary>
        /// <remarks>
        /// @since 2016.0
        /// </remarks>
        public virtual event EventHandler<MeasurementStateChangedEventArgs> MeasurementStateChanged
        {
            // This is a lock-free subscribe. Read the current delegate, build a combined one, and
            // publish it only if the field still holds what was read. Otherwise retry with the
            // newer value, so concurrent subscribers are not lost.
            add { EventHandler<MeasurementStateChangedEventArgs> eventHandler, eventHandlerAssumption;
                
                eventHandler = _measurementStateChangedEventHandler; 
                do
                {
                    eventHandlerAssumption = eventHandler;

                    // CompareExchange returns the value it found. When that equals the assumption,
                    // the new delegate was written and the loop ends.
                    eventHandler = System.Threading.Interlocked.CompareExchange(
                        ref _measurementStateChangedEventHandler, 
                        (EventHandler<MeasurementStateChangedEventArgs>)System.Delegate.Combine(eventHandlerAssumption, value), 
                        eventHandlerAssumption);
                }
                while (eventHandler != eventHandlerAssumption);
            }

            // This is a lock-free unsubscribe using the same retry scheme. Removing a handler that
            // is not subscribed leaves the delegate unchanged. Removing the last handler leaves
            // the field null.
            remove { EventHandler<MeasurementStateChangedEventArgs> eventHandler, eventHandlerAssumption;
                
                eventHandler = _measurementStateChangedEventHandler;
                do
                {
                    eventHandlerAssumption = eventHandler;
						
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref _measurementStateChangedEventHandler, 
                    (EventHandler<MeasurementStateChangedEventArgs>)System.Delegate.Remove(eventHandlerAssumption, value), 
                eventHandlerAssumption);
                }
                while (eventHandler != eventHandlerAssumption); 
            }
        }

        /// <summary>
        /// Gets the state of a measurement.
        /// Switch to state <see cref="Interfaces.TotalStation.Observations.MeasurementState.Active"/> automatically, when calling <see cref="Interfaces.TotalStation.Observations.ISsiMeasurement.BeginMeasure(MeasurementSettings, AsyncCallback, object)"/> 
        /// and <see cref="Interfaces.TotalStation.Observations.ISsiMeasurement.Measure(MeasurementSettings)"/>.
        /// Switch to state <see cref="Interfaces.TotalStation.Observations.MeasurementState.Ready"/> automatically, when calling <see cref="Interfaces.TotalStation.Observations.ISsiMeasurement.EndMeasure"/> 
        /// and <see cref="Interfaces.TotalStation.Observations.ISsiMeasurement.BeginCancelMeasure(AsyncCallback, object)"/> canceled the measurement.
        /// </summary>
        /// <remarks>
        /// @since 2016.0
        /// </remarks>
        public MeasurementState MeasurementState
        {
            get { return _measurementState; }
            protected set
            {
                // The state is stored before the event is raised, so handlers reading
                // MeasurementState see the new value. The event fires on every assignment, even
                // when the value is unchanged. A handler exception propagates out of the setter
                // after the state has already changed.
                _measurementState = value; 
                OnMeasurementStateChanged(this, new MeasurementStateChangedEventArgs(value));
                }
        }

        /// <summary>
        /// The state stays Unknown until a derived class assigns it.
        /// </summary>
        private MeasurementState _measurementState = MeasurementState.Unknown;

        private void OnMeasurementStateChanged(object sender, MeasurementStateChangedEventArgs e)
        {
            // The delegate is copied to a local, so a concurrent unsubscribe that nulls the field
            // between check and call cannot cause a NullReferenceException. Handlers run
            // synchronously on the thread that set the state.
            var handler = _measurementStateChangedEventHandler;
            if (handler != null) handler(sender, e);
        }

        /// <summary>Lists the supported <see cref="Interfaces.TotalStation.Observations.MeasurementType"/>.</summary>
        /// <returns>A list of supported <see cref="Interfaces.TotalStation.Observations.MeasurementType"/>.</returns>
        /// <remarks>
        /// @since 2016.0
        /// </remarks>
        public abstract IEnumerable<MeasurementType> ListSupportedMeasurementTypes();

        /// <summary>Lists the supported <see cref="Interfaces.TotalStation.Observations.MeasurementParameterType"/>.</summary>
        /// <param name="measurementType">The specified <see cref="Interfaces.TotalStation.Observations.MeasurementType"/>.</param>
        /// <returns>A list of supported <see cref="Interfaces.TotalStation.Observations.MeasurementParameterType"/>.</returns>
        /// <remarks>
        /// @since 2016.0
        /// </remarks>
        public abstract IEnumerable<MeasurementParameterType> ListSupportedMeasurementParameterTypes(MeasurementType measurementType);

        /// <summary>Creates a <see cref="Interfaces.TotalStation.Observations.IMeasurementParameter"/>.</summary>
        /// <param name="measurementParameterType">The specified <see cref="Interfaces.TotalStation.Observations.MeasurementParameterType"/>.</param>
        /// <returns>An instance of <see cref="Interfaces.TotalStation.Observations.IMeasurementParameter"/>.</returns>
        /// <remarks>
        /// @since 2016.0
        /// </remarks>
        public abstract IMeasurementParameter CreateMeasurementParameter(MeasurementParameterType measurementParameterType);

        /// <summary>Starts a synchronous station measurement and waits for the result data.</summary>
        /// <param name="measurementSettings">The parameters that specify the measurement type.</param>
        /// <returns>The result data.</returns>
        /// For an interaction with other commands, refer to #AsyncMeasurementService.
        /// @exception Brimeto::Ssi::Exception Unexpected error on command channel.
        /// @exception Brimeto::Ssi::Interfaces::TotalStation::CommandException Measurement was disturbed or aborted (Generic part of error code will match MeasurementError class).
        /// @remarks
        /// @since 2016.0
        /// Supported since Ssi version 2016.0
        /// The measurement mode cannot be deselected with this method.
        /// </remarks>
        public abstract IObservationContainer Measure(MeasurementSettings measurementSettings);

        /// <summary>
        /// @copydoc MeasurementCommand::CancelMeasure
        /// </summary>
        public abstract void CancelMeasure();

        /// <summary>
        /// @copydoc MeasurementCommand::BeginMeasure(MeasurementSettings,AsyncCallback,object)
        /// @remarks
        /// @since 2016.0
        /// Supported since Ssi version 2016.0
        /// The measurement mode cannot be deselected with this method.
        /// </summary>
        public virtual IAsyncResult BeginMeasure(MeasurementSettings measurementSettings, AsyncCallback callback, object state)
        {
            // The asynchronous path runs the abstract Measure, so a derived class only implements
            // Measure to get both forms. Overrides of Measure affect both.
            return AsyncHelper.BeginMethod(Measure, measurementSettings, callback, state);
        }

        /// <summary>
        /// @copydoc MeasurementCommand::BeginMeasure(MeasurementSettings, AsyncCallback)
        /// @remarks
        /// @since 2016.0
        /// Supported since Ssi version 2016.0
        /// The measurement mode cannot be deselected with this method.
        /// </summary>
        public virtual IAsyncResult BeginMeasure(MeasurementSettings measurementSettings, AsyncCallback callback)
        {
            // This passes a null user state.
            return BeginMeasure(measurementSettings, callback, null);
        }

        /// <summary>
        /// @copydoc MeasurementCommand::EndMeasure
        /// @remarks
        /// @since 2016.0
        /// Supported since Ssi version 2016.0
        /// The measurement mode cannot be deselected with this method.
        /// </summary>
        public virtual IObservationContainer EndMeasure(IAsyncResult asyncResult)
        {
            // The result is typed as IObservationContainer, matching the return type of Measure
            // that BeginMeasure wraps.
            return AsyncHelper.EndMethod<IObservationContainer>(asyncResult);
        }

        /// <summary>
        /// @copydoc MeasurementCommand::BeginCancelMeasure(AsyncCallback,object)
        /// @remarks
        /// @since 2016.0
        /// Supported since Ssi version 2016.0
        /// Cancellation without inbuilt power save mode is possible.
        /// </summary>
        public virtual IAsyncResult BeginCancelMeasure(AsyncCallback callback, object state)
        {
            // Cancellation runs the abstract CancelMeasure through the same helper as
            // BeginMeasure.
            return AsyncHelper.BeginMethod(CancelMeasure, callback, state);
        }

        /// <summary>
        /// @copydoc MeasurementCommand::BeginCancelMeasure(AsyncCallback)
        /// @remarks
        /// @since 2016.0
        /// Supported since Ssi version 2016.0
        /// Cancellation without inbuilt power save mode is possible.
        /// </summary>
        public virtual IAsyncResult BeginCancelMeasure(AsyncCallback callback)
        {
            // This passes a null user state.
            return BeginCancelMeasure(callback, null);
        }

        /// <summary>
        /// @copydoc MeasurementCommand::EndCancelMeasure
        /// @remarks
        /// @since 2016.0
        /// Supported since Ssi version 2016.0
        /// Without power save mode the measurement is possibly still not finished, if the EndCancelMeasure method has been finished.
        /// In this case the lens should not be moved until the measurement is finished.
        /// </summary>
        public virtual void EndCancelMeasure(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }


        /// <summary>
        ///     Is the specified <see cref="T:Brimeto.Ssi.Interfaces.TotalStation.Observations.MeasurementType" /> supported by
        ///     this instance?
        /// </summary>
        /// <param name="measurementType"> <see cref="Brimeto.Ssi.Interfaces.TotalStation.Observations.MeasurementType" /> to query.</param>
        /// <returns><c>True</c> if the specified <see cref="Brimeto.Ssi.Interfaces.TotalStation.Observations.MeasurementType" /> is supported.</returns>
        public virtual bool IsSupported(MeasurementType measurementType)
        {
            // Every call enumerates the derived list again, so its cost is paid per query.
            return ListSupportedMeasurementTypes().Contains(measurementType);
        }

        /// <summary>
        ///     Is the specified <see cref="Brimeto.Ssi.Interfaces.TotalStation.Observations.MeasurementParameterType" />
        ///     supported by
        ///     this instance?
        /// </summary>
        /// <param name="measurementType">
        ///     <see cref="Brimeto.Ssi.Interfaces.TotalStation.Observations.MeasurementType" /> to
        ///     check.
        /// </param>
        /// <param name="measurementParameterType">
        ///     <see cref="Brimeto.Ssi.Interfaces.TotalStation.Observations.MeasurementParameterType" />
        ///     to query.
        /// </param>
        /// <returns>
        ///     <c>True</c> if the specified
        ///     <see cref="Brimeto.Ssi.Interfaces.TotalStation.Observations.MeasurementParameterType" />
        ///     is supported with the given <see cref="Brimeto.Ssi.Interfaces.TotalStation.Observations.MeasurementType" />.
        /// </returns>
        public virtual bool IsSupported(MeasurementType measurementType,
            MeasurementParameterType measurementParameterType)
        {
            // This is true only if the derived list for this measurement type contains the
            // parameter type. It does not check whether the measurement type itself is supported.
            return ListSupportedMeasurementParameterTypes(measurementType).Contains(measurementParameterType);
        }

        /// <summary>
        ///     Type of device interface type. Returns a set of flags which describe the interface.
        /// </summary>
        public InterfaceType InterfaceType
        {
            // This is constant and does not depend on the derived class.
            get { return InterfaceTypeTotalStation.Measurement; }
        }
    }
}
