// Stand-in for the SSI interfaces assembly (namespace Brimeto.Ssi.Interfaces.TotalStation.Targets): declarations and
// value carriers only, written from their callers in src/.
using System;
using System.Collections.Generic;

namespace Brimeto.Ssi.Interfaces.TotalStation.Targets
{
    #region Enums

    /// <summary>
    /// Type of a target.
    /// </summary>
    public enum TargetType
    {
        /// <summary>Prism.</summary>
        Prism,

        /// <summary>Direct reflex.</summary>
        DirectReflex,

        /// <summary>Prism with working modes.</summary>
        PrismAdvanced,

        /// <summary>Prism, long range.</summary>
        PrismLongRange,

        /// <summary>Prism with target ID.</summary>
        PrismId = 4,

        /// <summary>Prism, finelock.</summary>
        PrismFinelock,

        /// <summary>Prism, finelock long range.</summary>
        PrismFinelockLongRange,

        /// <summary>Direct reflex with search range.</summary>
        DirectReflexAdvanced,

        /// <summary>Direct reflex, high power laser.</summary>
        DirectReflexHighPower,

        /// <summary>Green high power laser.</summary>
        GreenHighPowerLaser,

        /// <summary>Brimeto 360° target.</summary>
        Brimeto360Target,

        /// <summary>Brimeto 360° passive target.</summary>
        Brimeto360Passive,

        /// <summary>Brimeto active track 360° target.</summary>
        BrimetoActiveTrack360Target,

        /// <summary>Brimeto multi-track target.</summary>
        BrimetoMultiTrackTarget,

        /// <summary>Brimeto multi-track passive target.</summary>
        BrimetoMultiTrackPassiveTarget,

        /// <summary>Brimeto multi-track machine control target.</summary>
        BrimetoMultiTrackMachineControlTarget,

        /// <summary>Prism with target size.</summary>
        PrismWithTargetSize = 16,

        /// <summary>Reflective foil sticker.</summary>
        ReflectiveFoilSticker = 17,

        /// <summary>Cat eye sticker.</summary>
        CateyeSticker,

        /// <summary>360° prism.</summary>
        Prism360Degree = 19,

        /// <summary>Cat eye 360° prism.</summary>
        Cateye360DegreePrism
    }

    /// <summary>
    /// Working mode of a prism target.
    /// </summary>
    public enum WorkingMode
    {
        /// <summary>Standard mode.</summary>
        Standard,

        /// <summary>Long range mode.</summary>
        LongRange
    }

    /// <summary>
    /// State of a target.
    /// </summary>
    public enum TargetState
    {
        /// <summary>The target is tracked.</summary>
        Tracking,

        /// <summary>The target is lost.</summary>
        Lost
    }

    /// <summary>
    /// Lock mode of a 360° prism.
    /// </summary>
    public enum Prism360DegreeTargetLockMode
    {
        /// <summary>Lock off.</summary>
        Off,

        /// <summary>Lock on.</summary>
        On
    }

    /// <summary>
    /// Check-ID mode of a Brimeto 360° target.
    /// </summary>
    public enum Brimeto360CheckIdMode
    {
        /// <summary>ID not checked.</summary>
        Off,

        /// <summary>ID checked.</summary>
        On
    }

    /// <summary>
    /// Check-ID mode of a Brimeto multi-track target.
    /// </summary>
    public enum BrimetoMultiTrackCheckIdMode
    {
        /// <summary>ID not checked.</summary>
        Off,

        /// <summary>ID checked.</summary>
        On
    }

    /// <summary>
    /// Mode of the green high power laser.
    /// </summary>
    public enum GreenHighPowerLaserMode
    {
        /// <summary>Continuous beam.</summary>
        Continuous,

        /// <summary>Blinking beam.</summary>
        Blinking
    }

    /// <summary>
    /// State of the green high power laser.
    /// </summary>
    public enum GreenHighPowerLaserState
    {
        /// <summary>Laser off.</summary>
        Off,

        /// <summary>Laser on.</summary>
        On
    }

    #endregion

    #region Targets

    /// <summary>
    /// A target.
    /// </summary>
    public interface ITarget
    {
        /// <summary>Type of the target.</summary>
        TargetType TargetType { get; }
    }

    /// <summary>
    /// A prism target.
    /// </summary>
    public interface IPrismTarget : ITarget
    {
    }

    /// <summary>
    /// A prism target with working modes and a state.
    /// </summary>
    public interface IPrismAdvancedTarget : IPrismTarget
    {
        /// <summary>Working mode.</summary>
        WorkingMode WorkingMode { get; set; }

        /// <summary>Current state of the target.</summary>
        TargetState State { get; }

        /// <summary>Lists the supported working modes.</summary>
        IEnumerable<WorkingMode> ListSupportedWorkingModes();

        /// <summary>Sets the state of the target.</summary>
        void SetState(TargetState state);

        /// <summary>Determines whether the working mode is supported.</summary>
        bool IsSupported(WorkingMode workingMode);
    }

    /// <summary>
    /// A prism target with a target ID.
    /// </summary>
    public interface IPrismIdTarget : IPrismAdvancedTarget
    {
        /// <summary>Target ID.</summary>
        int TargetId { get; set; }

        /// <summary>Lists the supported target IDs.</summary>
        IEnumerable<int> ListSupportedTargetIds();
    }

    /// <summary>
    /// A prism target with a size.
    /// </summary>
    public interface IPrismWithSizeTarget : IPrismAdvancedTarget
    {
        /// <summary>Size of the target in meters.</summary>
        double TargetSize { get; set; }
    }

    /// <summary>
    /// A 360° prism.
    /// </summary>
    public interface IPrism360DegreeTarget : IPrismWithSizeTarget
    {
        /// <summary>Target lock mode.</summary>
        Prism360DegreeTargetLockMode TargetLockMode { get; set; }

        /// <summary>Lists the supported target lock modes.</summary>
        IEnumerable<Prism360DegreeTargetLockMode> ListSupportedTargetLockModes();
    }

    /// <summary>
    /// A cat eye 360° prism.
    /// </summary>
    public interface ICateye360DegreeTarget : IPrismWithSizeTarget
    {
    }

    /// <summary>
    /// A cat eye sticker.
    /// </summary>
    public interface ICateyeStickerTarget : IPrismWithSizeTarget
    {
    }

    /// <summary>
    /// A reflective foil sticker.
    /// </summary>
    public interface IReflectiveFoilStickerTarget : IPrismWithSizeTarget
    {
    }

    /// <summary>
    /// A Brimeto 360° passive target.
    /// </summary>
    public interface IBrimeto360PassiveTarget : IPrismAdvancedTarget
    {
    }

    /// <summary>
    /// A Brimeto multi-track passive target.
    /// </summary>
    public interface IBrimetoMultiTrackPassiveTarget : IPrismAdvancedTarget
    {
    }

    /// <summary>
    /// A Brimeto 360° target.
    /// </summary>
    public interface IBrimeto360Target : IPrismIdTarget
    {
        /// <summary>Check-ID mode.</summary>
        Brimeto360CheckIdMode CheckIdMode { get; set; }

        /// <summary>Lists the supported check-ID modes.</summary>
        IEnumerable<Brimeto360CheckIdMode> ListSupportedCheckIdModes();
    }

    /// <summary>
    /// A Brimeto multi-track target.
    /// </summary>
    public interface IBrimetoMultiTrackTarget : IPrismIdTarget
    {
        /// <summary>Check-ID mode.</summary>
        BrimetoMultiTrackCheckIdMode CheckIdMode { get; set; }

        /// <summary>Lists the supported check-ID modes.</summary>
        IEnumerable<BrimetoMultiTrackCheckIdMode> ListSupportedCheckIdModes();
    }

    /// <summary>
    /// A Brimeto active track 360° target.
    /// </summary>
    public interface IBrimetoActiveTrack360Target : IPrismIdTarget
    {
    }

    /// <summary>
    /// A Brimeto multi-track machine control target.
    /// </summary>
    public interface IBrimetoMultiTrackMachineControlTarget : IPrismIdTarget
    {
    }

    /// <summary>
    /// A finelock prism.
    /// </summary>
    public interface IPrismFinelockTarget : IPrismTarget
    {
    }

    /// <summary>
    /// A finelock long range prism.
    /// </summary>
    public interface IPrismFinelockLongRangeTarget : IPrismTarget
    {
    }

    /// <summary>
    /// A long range prism.
    /// </summary>
    public interface IPrismLongRangeTarget : IPrismTarget
    {
    }

    /// <summary>
    /// A direct reflex target.
    /// </summary>
    public interface IDirectReflexTarget : ITarget
    {
        /// <summary>Use the laser pointer.</summary>
        bool UseLaserPointer { get; set; }

        /// <summary>Whether the target supports the laser pointer.</summary>
        bool IsLaserSupported { get; set; }
    }

    /// <summary>
    /// A direct reflex target with a search range.
    /// </summary>
    public interface IDirectReflexAdvancedTarget : IDirectReflexTarget
    {
        /// <summary>Use a weak signal.</summary>
        bool UseWeakSignal { get; set; }

        /// <summary>Lowest search range minimum.</summary>
        double DRSearchRangeMinLimit { get; }

        /// <summary>Highest search range maximum.</summary>
        double DRSearchRangeMaxLimit { get; }

        /// <summary>Search range minimum in meters.</summary>
        double DRSearchRangeMin { get; set; }

        /// <summary>Search range maximum in meters.</summary>
        double DRSearchRangeMax { get; set; }
    }

    /// <summary>
    /// A direct reflex target measured with the high power laser.
    /// </summary>
    public interface IDirectReflexHighPowerLaserTarget : IDirectReflexTarget
    {
        /// <summary>Laser offset.</summary>
        double LaserOffset { get; }
    }

    /// <summary>
    /// The green high power laser.
    /// </summary>
    public interface IGreenHighPowerLaserTarget : ITarget
    {
        /// <summary>Laser mode.</summary>
        GreenHighPowerLaserMode LaserMode { get; set; }

        /// <summary>Distance.</summary>
        double Distance { get; set; }

        /// <summary>Current state.</summary>
        GreenHighPowerLaserState State { get; }

        /// <summary>Sets the state.</summary>
        void SetState(GreenHighPowerLaserState state);
    }

    #endregion

    #region Target selection

    /// <summary>
    /// Carries the new target.
    /// </summary>
    public class TargetChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the event data.
        /// </summary>
        /// <param name="target">The new target.</param>
        public TargetChangedEventArgs(ITarget target)
        {
            Target = target;
        }

        /// <summary>
        /// The new target.
        /// </summary>
        public ITarget Target { get; private set; }
    }

    /// <summary>
    /// Selection of the target.
    /// </summary>
    public interface ISsiTargets : ISsiInterface
    {
        /// <summary>Fired when the target changes.</summary>
        event EventHandler<TargetChangedEventArgs> TargetChanged;

        /// <summary>Lists the supported target types.</summary>
        IEnumerable<TargetType> ListSupportedTargetTypes();

        /// <summary>Determines whether the target type is supported.</summary>
        bool IsSupported(TargetType type);

        /// <summary>Creates a target of the type.</summary>
        ITarget CreateTarget(TargetType targetType);

        /// <summary>Gets the current target.</summary>
        ITarget GetTarget();

        /// <summary>Sets the target.</summary>
        void SetTarget(ITarget target);

        /// <summary>Begins <see cref="GetTarget"/>.</summary>
        IAsyncResult BeginGetTarget(AsyncCallback callback, object state);

        /// <summary>Begins <see cref="GetTarget"/>.</summary>
        IAsyncResult BeginGetTarget(AsyncCallback callback);

        /// <summary>Ends <see cref="GetTarget"/>.</summary>
        ITarget EndGetTarget(IAsyncResult asyncResult);

        /// <summary>Begins <see cref="SetTarget"/>.</summary>
        IAsyncResult BeginSetTarget(ITarget target, AsyncCallback callback, object state);

        /// <summary>Begins <see cref="SetTarget"/>.</summary>
        IAsyncResult BeginSetTarget(ITarget target, AsyncCallback callback);

        /// <summary>Ends <see cref="SetTarget"/>.</summary>
        void EndSetTarget(IAsyncResult asyncResult);
    }

    #endregion
}
