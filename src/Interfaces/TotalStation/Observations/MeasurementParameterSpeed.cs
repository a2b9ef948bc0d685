using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;

namespace Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Observations
{

    /// <summary>
    /// A class that holds information about measurement speed.
    /// </summary>
    public class MeasurementParameterSpeed : IMeasurementParameterMode
    {
        /// <summary>
        /// @copydoc Brimeto::Ssi::Interfaces::IMeasurementParameter::Type
        /// </summary>
        public MeasurementParameterType Type
        {
            get { return MeasurementParameterType.Speed; }
        }

        /// <summary>
        /// @copydoc Brimeto::Ssi::Interfaces::IMeasurementParameterMode::ListSupportedMeasurementModes
        /// </summary>
        public IEnumerable<MeasurementMode> ListSupportedMeasurementModes()
        {
            // This sequence also serves as the validation set for Mode. Adding a mode here makes
            // it assignable.
            yield return MeasurementMode.Normal; //normal mode always supported.
            yield return MeasurementMode.Slow;
            yield break;
        }

        /// <summary>
        /// @copydoc Brimeto::Ssi::Interfaces::IMeasurementParameterMode::Mode
        /// </summary>
        private MeasurementMode _mMode;

        /// <summary>
        /// Precision related measurement speed.
        /// </summary>
        public virtual MeasurementMode Mode
        {
            get { return _mMode; }
            set
            {
                // Each assignment enumerates the iterator again. The backing field starts at the
                // enum's zero value without ever passing this check.
                if (!ListSupportedMeasurementModes().Contains(value)) { throw new ArgumentException("Speed is not supported.", "value"); }

                _mMode = value;
            }
        } 

    }
}
