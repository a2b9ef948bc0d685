using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Observations
{
    /// <summary>
    ///     This class defines the container for the measurement results.
    /// </summary>
    public class ObservationContainer : IObservationContainer
    {
        private readonly List<IObservation> _observations;

        /// <summary>
        ///     Default constructor for <see cref="DriverCommon.Interfaces.TotalStation.Observations.ObservationContainer" />
        /// </summary>
        /// <param name="observations"><see cref="Interfaces.TotalStation.Observations.Observation" />'s to contain</param>
        public ObservationContainer(IEnumerable<IObservation> observations)
        {
            // The input is copied, so later changes to the passed sequence do not affect the
            // container. A null sequence makes the List constructor throw ArgumentNullException,
            // while null elements are kept.
            _observations = new List<IObservation>(observations);
        }

        /// <summary>
        ///     Get the <see cref="Interfaces.TotalStation.Observations.IObservation" /> within this container
        /// </summary>
        /// <typeparam name="T">Type of <see cref="Interfaces.TotalStation.Observations.IObservation" /> to retrieve</typeparam>
        /// <returns><see cref="Interfaces.TotalStation.Observations.IObservation" /> within this container</returns>
        public T GetObservation<T>() where T : IObservation
        {
            // This returns the first match in construction order. Further observations of the same
            // type cannot be reached. Null entries never match.
            foreach (IObservation observation in _observations)
                if (observation is T)
                    return (T) observation;
            // This gives null for reference and interface types. For a value-type T it gives a
            // default instance, so use HasObservation to tell "absent" apart.
            return default(T);
        }


        /// <summary>
        ///     Does this container have a <see cref="Interfaces.TotalStation.Observations.IObservation" />?
        /// </summary>
        /// <typeparam name="T">Type of <see cref="Interfaces.TotalStation.Observations.IObservation" /> to check.</typeparam>
        /// <returns><c>True</c> if the container contains the desired observation type</returns>
        public bool HasObservation<T>() where T : IObservation
        {
            // OfType skips null entries, in line with GetObservation.
            return _observations.OfType<T>().Any();
        }


        /// <summary>
        ///     The number of <see cref="Interfaces.TotalStation.Observations.IObservation" />'s in this container
        /// </summary>
        public int Count
        {
            // Null entries are counted, so this can exceed the number of retrievable observations.
            get { return _observations.Count; }
        }
    }
}
