/*
 * Simulates a total-station driver over one shared SimulatedInstrument that holds the pointing
 * angles, the slope distance and the current target. SimulatedTargets reads and writes that
 * target, and SimulatedMeasurement turns the stored values into observations. Main parses three
 * command-line numbers into the instrument and builds both driver objects over it, so that a
 * measurement reports exactly what was parsed. It then sets a prism, reads the target back,
 * measures angles and distance, and prints the results.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace SimulatedStation
{
    /// <summary>
    /// The simulated instrument: it points where the command line says and keeps the target it is given.
    /// </summary>
    internal class SimulatedInstrument
    {
        /// <summary>
        /// These are public fields so that Main can pass them directly as out arguments to
        /// double.TryParse; the usage text gives their units as radians and metres.
        /// </summary>
        public double HorizontalAngle;
        public double VerticalAngle;
        public double SlopeDistance;
        /// <summary>
        /// This stays null until a target is set; GetTarget returns it as stored.
        /// </summary>
        public ITarget Target;
    }

    /// <summary>
    /// The driver's target selection over the simulated instrument.
    /// </summary>
    internal class SimulatedTargets : SsiTargetsBase
    {
        private readonly SimulatedInstrument _instrument;

        public SimulatedTargets(SimulatedInstrument instrument)
        {
            _instrument = instrument;
        }

        public override IEnumerable<TargetType> ListSupportedTargetTypes()
        {
            return new[] { TargetType.PrismAdvanced };
        }

        public override ITarget GetTarget()
        {
            return _instrument.Target;
        }

        public override void SetTarget(ITarget target)
        {
            _instrument.Target = target;
            // The target is stored first, so a GetTarget call made from within OnTargetChanged
            // already sees the new target.
            OnTargetChanged(target);
        }

        public override ITarget CreateTarget(TargetType targetType)
        {
            // targetType is ignored, and the prism built here offers only Standard mode, whereas
            // the prism Main builds offers Standard and LongRange.
            return new DefaultPrismAdvancedTarget(new[] { WorkingMode.Standard }, WorkingMode.Standard);
        }
    }

    /// <summary>
    /// The driver's measurement over the simulated instrument.
    /// </summary>
    internal class SimulatedMeasurement : SsiMeasurementBase
    {
        private readonly SimulatedInstrument _instrument;

        public SimulatedMeasurement(SimulatedInstrument instrument)
        {
            _instrument = instrument;
        }

        public override IEnumerable<MeasurementType> ListSupportedMeasurementTypes()
        {
            return new[] { MeasurementType.Angles, MeasurementType.AnglesAndDistance };
        }

        public override IEnumerable<MeasurementParameterType> ListSupportedMeasurementParameterTypes(MeasurementType measurementType)
        {
            // Every measurement type gets the same single parameter type.
            return new[] { MeasurementParameterType.Speed };
        }

        public override IMeasurementParameter CreateMeasurementParameter(MeasurementParameterType measurementParameterType)
        {
            return new MeasurementParameterSpeed();
        }

        public override IObservationContainer Measure(MeasurementSettings measurementSettings)
        {
            // Active lasts only for this synchronous body, and the method returns with the state
            // back at Ready.
            MeasurementState = MeasurementState.Active;
            var observations = new List<IObservation> { new AngleObservation(_instrument.HorizontalAngle, _instrument.VerticalAngle) };
            // Any other type, such as Angles, leaves the list with only the angle observation.
            if (measurementSettings.MeasurementType == MeasurementType.AnglesAndDistance)
            {
                observations.Add(new DistanceObservation(_instrument.SlopeDistance));
            }
            MeasurementState = MeasurementState.Ready;
            return new ObservationContainer(observations);
        }

        public override void CancelMeasure()
        {
            MeasurementState = MeasurementState.Ready;
        }
    }

    /// <summary>
    /// The host: selects a prism, measures to it and prints what the driver returns.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var instrument = new SimulatedInstrument();
            // The || chain stops at the first check that fails, so a missing argument or a bad
            // number gives the usage line and exit code 2. Parsing uses the invariant culture, so
            // "1.5" parses in any locale but "1,5" fails.
            if (args.Length != 3
                || !double.TryParse(args[0], NumberStyles.Float, CultureInfo.InvariantCulture, out instrument.HorizontalAngle)
                || !double.TryParse(args[1], NumberStyles.Float, CultureInfo.InvariantCulture, out instrument.VerticalAngle)
                || !double.TryParse(args[2], NumberStyles.Float, CultureInfo.InvariantCulture, out instrument.SlopeDistance))
            {
                Console.Error.WriteLine("usage: SimulatedStation <horizontal angle rad> <vertical angle rad> <slope distance m>");
                return 2;
            }

            var targets = new SimulatedTargets(instrument);
            var prism = new DefaultPrismAdvancedTarget(new[] { WorkingMode.Standard, WorkingMode.LongRange }, WorkingMode.Standard);
            // Each Begin call gets a null callback, and its matching End call is made at once on
            // the returned handle.
            targets.EndSetTarget(targets.BeginSetTarget(prism, null));
            ITarget target = targets.EndGetTarget(targets.BeginGetTarget(null));

            var measurement = new SimulatedMeasurement(instrument);
            // The parameter array is empty, so no Speed parameter is supplied.
            var settings = new MeasurementSettings(MeasurementType.AnglesAndDistance, new IMeasurementParameter[0]);
            IObservationContainer observations = measurement.EndMeasure(measurement.BeginMeasure(settings, null));

            var angles = observations.GetObservation<IAngleObservation>().Angles;
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "Target: {0}", target.TargetType));
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "Horizontal angle: {0} rad", angles.HorizontalAngle));
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "Vertical angle: {0} rad", angles.VerticalAngle));
            // A distance observation exists only because the settings ask for AnglesAndDistance.
            // For example, the arguments 1.2 1.5 100.5 end with the line "Slope distance: 100.5
            // m".
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "Slope distance: {0} m", observations.GetObservation<IDistanceObservation>().SlopeDistance));
            return 0;
        }
    }
}
