/*
 * Tests the default target classes and the target selection wrapper. The first group builds each
 * target type and checks several things: the TargetType it reports, the refusal of a chosen value
 * missing from the supported list given to its constructor, and the range and clipping rules on
 * the direct reflex search range. The second group sets and gets targets through ISsiTargets, with
 * TestTargets as the driver. It also checks the Begin/End pattern itself: Begin returns before the
 * driver finishes, the callback receives the async state, and End rethrows the driver's own
 * exception.
 */
using System;
using System.Threading;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Targets;
using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.Interfaces.TotalStation.Targets;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    /// <summary>
    /// Target representations and target selection, with the Begin/End behaviour they rest on.
    /// </summary>
    public class TargetTests
    {
        /// <summary>
        /// A shared supported list holding only Standard, with Standard as the chosen mode; the
        /// constructors are expected to refuse a chosen mode that is not in this list.
        /// </summary>
        private static readonly WorkingMode[] Modes = { WorkingMode.Standard };
        private const WorkingMode Standard = WorkingMode.Standard;

        #region Target representations

        [Fact]
        public void DefaultTargetsReportTheirTargetType()
        {
            var ids = new[] { 1, 2 };
            // Supported ids are 1 and 2, and 2 is chosen.
            IPrismIdTarget prismId = new DefaultPrismIdTarget(Modes, Standard, ids, 2);

            // Four types are checked by their integer value rather than by enum name, which fixes
            // those numbers.
            Assert.Equal(4, (int)prismId.TargetType);
            Assert.Equal(16, (int)new DefaultPrismWithSizeTarget(Modes, Standard, 0.1).TargetType);
            Assert.Equal(17, (int)new DefaultReflectiveFoilStickerTarget(Modes, Standard, 0.05).TargetType);
            Assert.Equal(19, (int)new DefaultPrism360DegreeTarget(Modes, Standard, 0, new[] { Prism360DegreeTargetLockMode.On }, Prism360DegreeTargetLockMode.On).TargetType);
            // Targets built without arguments still report their own type.
            Assert.Equal(TargetType.Prism, new DefaultPrismTarget().TargetType);
            Assert.Equal(TargetType.PrismAdvanced, new DefaultPrismAdvancedTarget(Modes, Standard).TargetType);
            Assert.Equal(TargetType.PrismLongRange, new DefaultPrismLongRangeTarget().TargetType);
            Assert.Equal(TargetType.PrismFinelock, new DefaultPrismFinelockTarget().TargetType);
            Assert.Equal(TargetType.PrismFinelockLongRange, new DefaultPrismFinelockLongRangeTarget().TargetType);
            Assert.Equal(TargetType.CateyeSticker, new DefaultCateyeStickerTarget(Modes, Standard, 0.02).TargetType);
            Assert.Equal(TargetType.Cateye360DegreePrism, new DefaultCateye360DegreeTarget(Modes, Standard, 0.02).TargetType);
            Assert.Equal(TargetType.Brimeto360Passive, new DefaultBrimeto360PassiveTarget(Modes, Standard).TargetType);
            Assert.Equal(TargetType.BrimetoMultiTrackPassiveTarget, new DefaultBrimetoMultiTrackPassiveTarget(Modes, Standard).TargetType);
            Assert.Equal(TargetType.Brimeto360Target, new DefaultBrimeto360Target(Modes, Standard, ids, 1, new[] { Brimeto360CheckIdMode.On }, Brimeto360CheckIdMode.On).TargetType);
            Assert.Equal(TargetType.BrimetoMultiTrackTarget, new DefaultBrimetoMultiTrackTarget(Modes, Standard, ids, 1, new[] { BrimetoMultiTrackCheckIdMode.Off }, BrimetoMultiTrackCheckIdMode.Off).TargetType);
            Assert.Equal(TargetType.BrimetoActiveTrack360Target, new DefaultBrimetoActiveTrack360Target(Modes, Standard, ids, 1).TargetType);
            Assert.Equal(TargetType.BrimetoMultiTrackMachineControlTarget, new DefaultBrimetoMultiTrackMachineControlTarget(Modes, Standard, ids, 1).TargetType);
            Assert.Equal(TargetType.DirectReflex, new DefaultDirectReflexTarget(false).TargetType);
            Assert.Equal(TargetType.DirectReflexAdvanced, new DefaultDirectReflexAdvancedTarget(0, 10, 1, 5).TargetType);
            Assert.Equal(TargetType.DirectReflexHighPower, new DefaultDirectReflexHighPowerLaserTarget(0.1).TargetType);
            Assert.Equal(TargetType.GreenHighPowerLaser, new DefaultGreenHighPowerLaserTarget(GreenHighPowerLaserMode.Blinking, 3).TargetType);
        }

        [Fact]
        public void SupportedListsRefuseUnlistedValues()
        {
            var ids = new[] { 1, 2 };
            // LongRange is not in the supported list, which holds only Standard, so the
            // constructor throws.
            Assert.Throws<ArgumentException>(() => new DefaultPrismAdvancedTarget(Modes, WorkingMode.LongRange));
            // Id 3 is not among the supported ids 1 and 2.
            Assert.Throws<ArgumentException>(() => new DefaultPrismIdTarget(Modes, Standard, ids, 3));
            // Each of these three calls passes a supported list with only one mode and then
            // chooses the other mode.
            Assert.Throws<ArgumentException>(() => new DefaultPrism360DegreeTarget(Modes, Standard, 0, new[] { Prism360DegreeTargetLockMode.Off }, Prism360DegreeTargetLockMode.On));
            Assert.Throws<ArgumentException>(() => new DefaultBrimeto360Target(Modes, Standard, ids, 1, new[] { Brimeto360CheckIdMode.Off }, Brimeto360CheckIdMode.On));
            Assert.Throws<ArgumentException>(() => new DefaultBrimetoMultiTrackTarget(Modes, Standard, ids, 1, new[] { BrimetoMultiTrackCheckIdMode.On }, BrimetoMultiTrackCheckIdMode.Off));

            // Both working modes are supported here, so switching to LongRange is allowed.
            var target = new DefaultPrismIdTarget(new[] { WorkingMode.Standard, WorkingMode.LongRange }, Standard, ids, 1);
            target.WorkingMode = WorkingMode.LongRange;
            target.TargetId = 2;
            // The refused id 3 leaves the earlier id 2 and the LongRange mode in place, as the
            // next two assertions show.
            Assert.Throws<ArgumentException>(() => target.TargetId = 3);
            Assert.Equal(WorkingMode.LongRange, target.WorkingMode);
            Assert.Equal(2, target.TargetId);
            Assert.True(target.IsSupported(WorkingMode.LongRange));
            // IsSupported answers from the list given to the constructor, not from the enum as a
            // whole.
            Assert.False(new DefaultPrismAdvancedTarget(Modes, Standard).IsSupported(WorkingMode.LongRange));
        }

        [Fact]
        public void TargetSizeBelowZeroIsRefused()
        {
            // A negative size is refused, while zero is accepted as the lowest size.
            Assert.Throws<ArgumentException>(() => new DefaultPrismWithSizeTarget(Modes, Standard, -0.001));
            Assert.Equal(0.0, new DefaultPrismWithSizeTarget(Modes, Standard, 0.0).TargetSize);
        }

        [Fact]
        public void DirectReflexSearchRangeStaysInsideItsLimits()
        {
            // Arguments are the outer limits 1 and 100, then the starting minimum 5 and maximum
            // 50.
            var target = new DefaultDirectReflexAdvancedTarget(1, 100, 5, 50);

            // Both bounds must stay within 1 to 100; each refused value leaves the starting values
            // 5 and 50 unchanged.
            Assert.Throws<ArgumentOutOfRangeException>(() => target.DRSearchRangeMin = 0.5);
            Assert.Throws<ArgumentOutOfRangeException>(() => target.DRSearchRangeMin = 100.5);
            Assert.Throws<ArgumentOutOfRangeException>(() => target.DRSearchRangeMax = 100.5);
            Assert.Throws<ArgumentOutOfRangeException>(() => target.DRSearchRangeMax = 0.5);
            Assert.Equal(5, target.DRSearchRangeMin);
            Assert.Equal(50, target.DRSearchRangeMax);
        }

        [Fact]
        public void DirectReflexSearchRangeClipsMinimumAndMaximumAgainstEachOther()
        {
            var target = new DefaultDirectReflexAdvancedTarget(1, 100, 5, 50);

            // Raising the minimum to 70, above the maximum of 50, pulls the maximum up to 70
            // instead of throwing.
            target.DRSearchRangeMin = 70;
            Assert.Equal(70, target.DRSearchRangeMax);

            // Lowering the maximum to 20, below the minimum of 70, pulls the minimum down to 20,
            // which leaves a range of 20 to 20.
            target.DRSearchRangeMax = 20;
            Assert.Equal(20, target.DRSearchRangeMin);
            Assert.Equal(20, target.DRSearchRangeMax);
        }

        [Fact]
        public void SetStateChangesTheTargetState()
        {
            var prism = new DefaultPrismAdvancedTarget(Modes, Standard);
            // A new advanced prism target starts in Tracking.
            Assert.Equal(TargetState.Tracking, prism.State);
            prism.SetState(TargetState.Lost);
            Assert.Equal(TargetState.Lost, prism.State);

            var laser = new DefaultGreenHighPowerLaserTarget(GreenHighPowerLaserMode.Continuous, 10);
            // The laser target has its own state enum and is set the same way.
            laser.SetState(GreenHighPowerLaserState.On);
            Assert.Equal(GreenHighPowerLaserState.On, laser.State);
        }

        #endregion

        #region Target selection

        [Fact]
        public void SetTargetReachesTheDriverAndRaisesTargetChanged()
        {
            ISsiTargets targets = new TestTargets();
            var prism = new DefaultPrismIdTarget(Modes, Standard, new[] { 7 }, 7);
            ITarget changed = null;
            targets.TargetChanged += (sender, e) => changed = e.Target;

            // Setting the target raises TargetChanged with the same instance, and a later get also
            // returns that instance.
            targets.EndSetTarget(targets.BeginSetTarget(prism, null));

            Assert.Same(prism, changed);
            Assert.Same(prism, targets.EndGetTarget(targets.BeginGetTarget(null)));
            Assert.Same(InterfaceTypeTotalStation.Target, targets.InterfaceType);
        }

        [Theory]
        [InlineData(TargetType.PrismId, true)]
        [InlineData(TargetType.DirectReflex, false)]
        public void IsSupportedFollowsTheDriversTargetTypes(TargetType type, bool supported)
        {
            // The test driver supports PrismId but not DirectReflex.
            Assert.Equal(supported, new TestTargets().IsSupported(type));
        }

        [Fact]
        public void BeginReturnsBeforeTheDriverHasFinished()
        {
            // The gate starts unset, which holds the driver back until the test releases it.
            var targets = new TestTargets { Gate = new ManualResetEvent(false) };
            var prism = new DefaultPrismTarget();

            IAsyncResult result = targets.BeginSetTarget(prism, null);
            // Begin has returned while the driver is still held, so the result is not complete and
            // no target is set yet.
            Assert.False(result.IsCompleted);
            Assert.Null(targets.Target);

            // Releasing the gate lets the driver finish; End then waits for it, and after that the
            // target is set.
            targets.Gate.Set();
            targets.EndSetTarget(result);
            Assert.Same(prism, targets.Target);
        }

        [Fact]
        public void CallbackGetsTheFinishedResultWithTheState()
        {
            var targets = new TestTargets();
            var called = new ManualResetEvent(false);
            object state = null;
            ITarget targetAtCallback = null;

            // The callback runs on completion; it records the async state and the target the
            // driver has set by that point.
            targets.BeginSetTarget(new DefaultPrismTarget(), result =>
            {
                state = result.AsyncState;
                targetAtCallback = targets.Target;
                called.Set();
            }, "host state");

            // Waits up to five seconds for the callback and fails the test if it never arrives.
            Assert.True(called.WaitOne(5000));
            Assert.Equal("host state", state);
            // The target is already set when the callback runs, so the callback comes after the
            // driver's work is done.
            Assert.NotNull(targetAtCallback);
        }

        [Fact]
        public void EndRethrowsTheDriversOwnException()
        {
            var failure = new ArgumentException("not this target");
            var targets = new TestTargets { Failure = failure };
            // End throws the exact exception instance the driver raised, not a wrapper around it.
            Assert.Same(failure, Assert.Throws<ArgumentException>(() => targets.EndSetTarget(targets.BeginSetTarget(new DefaultPrismTarget(), null))));

            var measureFailure = new InvalidOperationException("instrument not levelled");
            var measurement = new TestMeasurement { Failure = measureFailure };
            // The settings carry no parameters at all; the same rethrow rule is checked for a
            // measurement.
            var settings = new MeasurementSettings(MeasurementType.AnglesAndDistance, new IMeasurementParameter[0]);
            Assert.Same(measureFailure, Assert.Throws<InvalidOperationException>(() => measurement.EndMeasure(measurement.BeginMeasure(settings, null))));
        }

        #endregion
    }
}
