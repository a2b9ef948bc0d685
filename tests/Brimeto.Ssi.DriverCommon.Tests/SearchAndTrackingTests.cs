/*
 * Tests the tracking, search and multi-target search wrappers through their Ssi interfaces, each
 * backed by a test driver. Every test pairs Begin with End straight away, then checks the state
 * events, the parameters the driver received and the observations forwarded through events.
 * Separate tests cover which modes and parameter types count as supported, and the limit checks on
 * search angle parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.Search;
using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.TotalStation.Observations;
using Brimeto.Ssi.Interfaces.TotalStation.Search;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    /// <summary>
    /// Tracking, search and multi-target search.
    /// </summary>
    public class SearchAndTrackingTests
    {
        #region Tracking

        [Fact]
        public void TrackingStartsAndStopsThroughBeginEndAndReportsEachState()
        {
            var tracking = new TestTracking();
            ISsiTracking api = tracking;
            // Tracking starts out Stopped before any call.
            Assert.Equal(TrackingState.Stopped, api.TrackingState);
            var states = new List<TrackingState>();
            api.TrackingStateChanged += (sender, e) => states.Add(e.State);

            // Starting with an explicit mode passes that mode on to the driver, as the next
            // assertion checks.
            api.EndStartTracking(api.BeginStartTracking(TrackingMode.Normal, null));
            Assert.Equal(TrackingMode.Normal, tracking.Mode);
            api.EndStopTracking(api.BeginStopTracking(null));
            // The overload without a mode restarts tracking; the test only checks that it reports
            // Tracking again.
            api.EndStartTracking(api.BeginStartTracking(null));

            // Each of the three calls raises exactly one state change, in call order.
            Assert.Equal(new[] { TrackingState.Tracking, TrackingState.Stopped, TrackingState.Tracking }, states);
            Assert.Same(InterfaceTypeTotalStation.Tracking, api.InterfaceType);
        }

        [Fact]
        public void NewTrackingObservationsCarryTheDriversObservations()
        {
            var tracking = new TestTracking();
            // A fixed UTC time, compared as it is with the TimeUtc read back below.
            var time = new DateTime(2026, 12, 10, 8, 0, 0, DateTimeKind.Utc);
            IObservationContainer reported = null;
            tracking.NewTrackingObservations += (sender, e) => reported = e.Observations;

            // Report feeds a container into the test driver; the handler above is expected to
            // receive it with both observations intact.
            tracking.Report(new ObservationContainer(new IObservation[] { new TiltObservation(0.001, 0.002), new TimeObservation(time) }));

            // The tilt observation keeps its two constructor values in order: the first as
            // Trunnion, the second as Sighting.
            Assert.Equal(0.001, reported.GetObservation<ITiltObservation>().Trunnion);
            Assert.Equal(0.002, reported.GetObservation<ITiltObservation>().Sighting);
            Assert.Equal(time, reported.GetObservation<ITimeObservation>().TimeUtc);
        }

        [Theory]
        [InlineData(TrackingMode.Normal, true)]
        [InlineData(TrackingMode.Fast, false)]
        public void TrackingIsSupportedFollowsTheDriversModes(TrackingMode mode, bool supported)
        {
            // The test driver supports only Normal; Fast is not supported.
            Assert.Equal(supported, new TestTracking().IsSupported(mode));
        }

        #endregion

        #region Search

        [Fact]
        public void SearchRunsTheDriverAndReportsStateAndObservations()
        {
            var search = new TestSearch();
            ISsiSearch api = search;
            // A new single-target search reports NotRunning, unlike the multi-target search, which
            // starts as Stopped.
            Assert.Equal(SearchState.NotRunning, api.SearchState);
            var states = new List<SearchState>();
            IObservationContainer found = null;
            api.SearchStateChanged += (sender, e) => states.Add(e.State);
            api.NewSearchObservations += (sender, e) => found = e.Observations;
            // Arguments are the vertical limits, then the horizontal limits, as the limit test
            // below shows; 0.15 lies inside ±0.2 and -0.05 inside ±0.1.
            var window = new SearchParameterRelativeAngles(-0.1, 0.1, -0.2, 0.2);
            window.HorizontalAngle = 0.15;
            window.VerticalAngle = -0.05;

            api.EndSearch(api.BeginSearch(window, null));
            // Cancel after the search has finished is expected to complete without error.
            api.EndCancelSearch(api.BeginCancelSearch(null));

            Assert.Same(window, search.Parameter);
            // The vertical angle of 1.5 comes from the test driver, which shows that its
            // observations reach the NewSearchObservations handler.
            Assert.Equal(1.5, found.GetObservation<IAngleObservation>().Angles.VerticalAngle);
            // There are exactly two state changes, Running and then Stopped.
            Assert.Equal(new[] { SearchState.Running, SearchState.Stopped }, states);
            Assert.Same(InterfaceTypeTotalStation.Search, api.InterfaceType);
        }

        [Theory]
        [InlineData(SearchParameterType.RelativeAngles, true)]
        [InlineData(SearchParameterType.HorizontalAngle, false)]
        public void SearchIsSupportedFollowsTheDriversParameterTypes(SearchParameterType type, bool supported)
        {
            // This driver supports only the RelativeAngles parameter type.
            Assert.Equal(supported, new TestSearch().IsSupported(type));
        }

        [Fact]
        public void SearchAnglesOutsideTheirLimitsAreRefused()
        {
            // The angle starts at the lower limit, -0.5.
            var horizontal = new SearchParameterHorizontalAngle(-0.5, 0.5);
            Assert.Equal(-0.5, horizontal.HorizontalAngle);
            Assert.Throws<ArgumentOutOfRangeException>(() => horizontal.HorizontalAngle = 0.6);
            Assert.Throws<ArgumentOutOfRangeException>(() => horizontal.HorizontalAngle = -0.6);
            // The upper limit 0.5 itself is accepted.
            horizontal.HorizontalAngle = 0.5;
            Assert.Equal(0.5, horizontal.HorizontalAngle);

            var relative = new SearchParameterRelativeAngles(-0.1, 0.1, -0.2, 0.2);
            // The horizontal angle starts at its lower limit -0.2 and the vertical angle at its
            // lower limit -0.1, which shows that the first pair of arguments are the vertical
            // limits.
            Assert.Equal(-0.2, relative.HorizontalAngle);
            Assert.Equal(-0.1, relative.VerticalAngle);
            Assert.Throws<ArgumentOutOfRangeException>(() => relative.HorizontalAngle = 0.3);
            Assert.Throws<ArgumentOutOfRangeException>(() => relative.HorizontalAngle = -0.3);
            Assert.Throws<ArgumentOutOfRangeException>(() => relative.VerticalAngle = 0.15);
            Assert.Throws<ArgumentOutOfRangeException>(() => relative.VerticalAngle = -0.15);
            // Both upper limits, 0.2 and 0.1, are accepted, so the ranges include their ends.
            relative.HorizontalAngle = 0.2;
            relative.VerticalAngle = 0.1;
            Assert.Equal(0.2, relative.HorizontalAngle);
            Assert.Equal(0.1, relative.VerticalAngle);
        }

        #endregion

        #region Multi-target search

        [Fact]
        public void MultiTargetSearchRunsOverSeveralParametersAndReportsStateProgressAndObservations()
        {
            var search = new TestMultiTargetSearch();
            ISsiMultiTargetSearch api = search;
            // A new multi-target search starts in Stopped.
            Assert.Equal(SearchState.Stopped, api.SearchState);
            var states = new List<SearchState>();
            double progress = 0;
            IObservationContainer found = null;
            api.SearchStateChanged += (sender, e) => states.Add(e.State);
            // Only the last progress value is kept, and the test expects 50 from the driver.
            api.NewSearchProgress += (sender, e) => progress = e.Progress;
            api.NewSearchObservations += (sender, e) => found = e.Observations;
            // Five parameters of different types, passed together as one array.
            var parameters = new ISearchParameter[]
            {
                new SearchParameterHorizontalAngle(0, 1),
                new SearchParameterAbsoluteAngles(0, 3.1, 1.57),
                new SearchParameterMode(SearchMode.Extended),
                new SearchParameterTargetMode(TargetMode.Active),
                new SearchParameterView(SearchView.Wide)
            };

            api.EndSearch(api.BeginSearch(parameters, null));
            api.EndCancelSearch(api.BeginCancelSearch(null));

            // The driver receives all five parameters in their original order, including Mode,
            // which the next test shows is reported as unsupported; nothing is filtered on the
            // way.
            Assert.Equal(
                new[] { SearchParameterType.HorizontalAngle, SearchParameterType.AbsoluteAngles, SearchParameterType.Mode, SearchParameterType.TargetMode, SearchParameterType.View },
                search.Parameters.Select(p => p.Type));
            // Both 50 and the slope distance of 12 are values the test driver reports.
            Assert.Equal(50, progress);
            Assert.Equal(12, found.GetObservation<IDistanceObservation>().SlopeDistance);
            Assert.Equal(new[] { SearchState.Running, SearchState.Stopped }, states);
            Assert.Same(InterfaceTypeTotalStation.MultiTargetSearch, api.InterfaceType);
        }

        [Fact]
        public void MultiTargetSearchSupportsItsSupportedTypes()
        {
            var search = new TestMultiTargetSearch();
            Assert.True(search.IsSupported(SearchParameterType.View));
            Assert.False(search.IsSupported(SearchParameterType.Mode));
            // The supported list is exactly HorizontalAngle, then View.
            Assert.Equal(new[] { SearchParameterType.HorizontalAngle, SearchParameterType.View }, search.ListSupportedParameterTypes());
        }

        #endregion
    }
}
