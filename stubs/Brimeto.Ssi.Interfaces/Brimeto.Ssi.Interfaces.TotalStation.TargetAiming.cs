// Stand-in for the SSI interfaces assembly (namespace Brimeto.Ssi.Interfaces.TotalStation.TargetAiming): declarations
// only, written from their callers in src/.
using System;
using System.Collections.Generic;

namespace Brimeto.Ssi.Interfaces.TotalStation.TargetAiming
{
    /// <summary>
    /// Type of a target aiming parameter.
    /// </summary>
    public enum TargetAimingParameterType
    {
        /// <summary>Time the instrument follows a lost target.</summary>
        LostTargetFollowTime
    }

    /// <summary>
    /// A target aiming parameter.
    /// </summary>
    public interface ITargetAimingParameter
    {
        /// <summary>Type of the parameter.</summary>
        TargetAimingParameterType Type { get; }
    }

    /// <summary>
    /// Time the instrument follows a lost target.
    /// </summary>
    public interface ITargetAimingParameterLostTargetFollowTime : ITargetAimingParameter
    {
        /// <summary>Lost target follow time in seconds.</summary>
        double LostTargetFollowTime { get; set; }

        /// <summary>Minimum lost target follow time in seconds.</summary>
        double LostTargetFollowTimeMinimum { get; }

        /// <summary>Maximum lost target follow time in seconds.</summary>
        double LostTargetFollowTimeMaximum { get; }
    }

    /// <summary>
    /// Parameters of the target aiming.
    /// </summary>
    public interface ISsiTargetAimingBeta : ISsiInterface
    {
        /// <summary>Lists the supported parameter types.</summary>
        IEnumerable<TargetAimingParameterType> ListSupportedParameterTypes();

        /// <summary>Determines whether the parameter type is supported.</summary>
        bool IsSupported(TargetAimingParameterType type);

        /// <summary>Creates a parameter of the type.</summary>
        ITargetAimingParameter CreateParameter(TargetAimingParameterType parameterType);

        /// <summary>Sets the parameter.</summary>
        void SetTargetAimingParameter(ITargetAimingParameter parameter);

        /// <summary>Gets the parameter of the type.</summary>
        ITargetAimingParameter GetTargetAimingParameter(TargetAimingParameterType parameter);

        /// <summary>Begins <see cref="SetTargetAimingParameter"/>.</summary>
        IAsyncResult BeginSetTargetAimingParameter(ITargetAimingParameter parameter, AsyncCallback callback, object state);

        /// <summary>Begins <see cref="SetTargetAimingParameter"/>.</summary>
        IAsyncResult BeginSetTargetAimingParameter(ITargetAimingParameter parameter, AsyncCallback callback);

        /// <summary>Ends <see cref="SetTargetAimingParameter"/>.</summary>
        void EndSetTargetAimingParameter(IAsyncResult asyncResult);

        /// <summary>Begins <see cref="GetTargetAimingParameter"/>.</summary>
        IAsyncResult BeginGetTargetAimingParameter(TargetAimingParameterType parameter, AsyncCallback callback, object state);

        /// <summary>Begins <see cref="GetTargetAimingParameter"/>.</summary>
        IAsyncResult BeginGetTargetAimingParameter(TargetAimingParameterType parameter, AsyncCallback callback);

        /// <summary>Ends <see cref="GetTargetAimingParameter"/>.</summary>
        ITargetAimingParameter EndGetTargetAimingParameter(IAsyncResult asyncResult);
    }
}
