using System;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Default Direct Reflex advanced target representation
    /// </summary>
    public class DefaultDirectReflexAdvancedTarget : DefaultDirectReflexTarget, IDirectReflexAdvancedTarget
    {
        #region Privates
        /// <summary>
        /// These stay zero until the constructor runs. The range setters compare against them, so
        /// the limits must be stored before any range value.
        /// </summary>
        private double _range_min;
        private double _range_max;
        private bool _use_weak_signal;
        private double _range_min_limit;
        private double _range_max_limit;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="searchRangeMinLimit">Minimum distance of the search range minimum.</param>
        /// <param name="searchRangeMaxLimit">Maximum distance of the search range maximum.</param>
        /// <param name="initialSearchRangeMin">Initial search range minimum in meters.</param>
        /// <param name="initialSearchRangeMax">Initial search range maximum in meters.</param>
        public DefaultDirectReflexAdvancedTarget(double searchRangeMinLimit,
                                                 double searchRangeMaxLimit,
                                                 double initialSearchRangeMin,
                                                 double initialSearchRangeMax)
            : base(TargetType.DirectReflexAdvanced)
        {
            // Limits go first because the min and max setters below validate against them. Their
            // setters are private, so they are fixed after construction.
            DRSearchRangeMinLimit = searchRangeMinLimit;
            DRSearchRangeMaxLimit = searchRangeMaxLimit;
            // The maximum is still zero here, so any positive minimum also raises the maximum to
            // match. Example: limits 0..100, min 5, max 3 gives 5..5 after this line, then setting
            // the maximum lowers both to 3.
            DRSearchRangeMin = initialSearchRangeMin;
            DRSearchRangeMax = initialSearchRangeMax;
        }

        #endregion

        /// <summary>
        /// Use Weak Signal
        /// </summary>
        public bool UseWeakSignal
        {
            get
            {
                return _use_weak_signal;
            }
            set
            {
                _use_weak_signal = value;
            }
        }

        /// <summary>
        /// Direct Reflex Search Range Minimum Limit
        /// </summary>
        /// <remarks>
        /// (Initialized via constructor)
        /// </remarks>
        public double DRSearchRangeMinLimit
        {
            get
            {
                return _range_min_limit;
            }
            private set
            {
                _range_min_limit = value;
            }
        }

        /// <summary>
        /// Direct Reflex Search Range Maximum Limit
        /// </summary>
        /// <remarks>
        /// (Initialized via constructor)
        /// </remarks>
        public double DRSearchRangeMaxLimit
        {
            get
            {
                return _range_max_limit;
            }
            private set
            {
                _range_max_limit = value;
            }
        }

        /// <summary>
        /// Direct Reflex Search Range Minimum
        /// </summary>
        /// <remarks>
        /// The value must lie within the <see cref="DRSearchRangeMinLimit"/> and <see cref="DRSearchRangeMaxLimit"/> interval.
        /// </remarks>
        public double DRSearchRangeMin
        {
            get
            {
                return _range_min;
            }
            set
            {
                // Both bounds are inclusive, so a value equal to a limit is accepted. Nothing
                // changes when either check throws.
                if (value < DRSearchRangeMinLimit)
                    throw new ArgumentOutOfRangeException("value", "Value must not be smaller than DR search range min limit.");
                if (value > DRSearchRangeMaxLimit)
                    throw new ArgumentOutOfRangeException("value", "Value must not be bigger than DR search range max limit.");

                // Clip maximum
                if (value > this.DRSearchRangeMax)
                    this.DRSearchRangeMax = value;

                // The minimum is stored after the clip, so the nested max setter still sees the
                // old minimum and does not clip back. This keeps min <= max: with max 10, setting
                // min 15 yields 15..15.
                _range_min = value;
            }
        }

        /// <summary>
        /// Direct Reflex Search Range Maximum
        /// </summary>
        /// <remarks>
        /// The value must lie within the <see cref="DRSearchRangeMinLimit"/> and <see cref="DRSearchRangeMaxLimit"/> interval.
        /// </remarks>
        public double DRSearchRangeMax
        {
            get
            {
                return _range_max;
            }
            set
            {
                if (value > DRSearchRangeMaxLimit)
                    throw new ArgumentOutOfRangeException("value", "Value must not be bigger than DR search range max limit.");
                if (value < DRSearchRangeMinLimit)
                    throw new ArgumentOutOfRangeException("value", "Value must not be smaller than DR search range min limit.");

                // Clip minimum
                if (value < this.DRSearchRangeMin)
                    this.DRSearchRangeMin = value;

                // The maximum is stored after the clip, as in the min setter. With min 20, setting
                // max 12 yields 12..12.
                _range_max = value;
            }
        }
    }
}
