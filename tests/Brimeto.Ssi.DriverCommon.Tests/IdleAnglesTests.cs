/*
 * Runs the idle-angles driver through the synchronized base class. It checks that the Begin/End
 * calls reach the synchronized overrides, that each streaming state and angles event reaches its
 * subscribers, and that a stop issued while a start is still in progress runs only after that
 * start has finished.
 */
using System.Collections.Generic;
using System.Threading;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.TotalStation;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    /// <summary>
    /// Idle angles through the synchronized base.
    /// </summary>
    public class IdleAnglesTests
    {
        [Fact]
        public void IdleAnglesStreamThroughTheSynchronizedMethods()
        {
            var driver = new TestIdleAngles();
            ISsiIdleAngles idle = driver;
            Assert.Equal(StreamingState.Disconnected, idle.CurrentStreamingState);
            var states = new List<StreamingState>();
            var angles = new List<SphericalAngles>();
            // Handlers are attached before any call, because the test driver raises its events
            // inside the start and stop calls.
            idle.StreamingStateChanged += (sender, e) => states.Add(e.State);
            idle.IdleAnglesChanged += (sender, e) => angles.Add(e.Angles);

            // Start, read and stop each finish before the next one begins, so the events and calls
            // recorded below follow this order.
            idle.EndStartStreamingIdleAngles(idle.BeginStartStreamingIdleAngles(null));
            SphericalAngles current = idle.EndGetIdleAngles(idle.BeginGetIdleAngles(null));
            idle.EndStopStreamingIdleAngles(idle.BeginStopStreamingIdleAngles(null));

            Assert.Equal(0.25, current.HorizontalAngle);
            Assert.Equal(1.25, Assert.Single(angles).VerticalAngle);
            // Exactly one state change per call: Streaming from the start and Disconnected from
            // the stop.
            Assert.Equal(new[] { StreamingState.Streaming, StreamingState.Disconnected }, states);
            Assert.Equal(new[] { "start", "stop" }, driver.Calls);
            Assert.Same(InterfaceTypeTotalStation.IdleAngles, idle.InterfaceType);
        }

        [Fact]
        public void StopRightAfterBeginStartWaitsUntilTheStartHasFinished()
        {
            // With the gate closed, the start cannot finish until the test opens it.
            var driver = new TestIdleAngles { StartGate = new ManualResetEvent(false) };

            var start = driver.BeginStartStreamingIdleAngles(null);
            var stop = driver.BeginStopStreamingIdleAngles(null);
            // 300 ms is long enough to show that the stop is still waiting behind the start that
            // is held.
            Assert.False(stop.AsyncWaitHandle.WaitOne(300));

            // Opening the gate lets the start finish, and only then can the queued stop run.
            driver.StartGate.Set();
            driver.EndStartStreamingIdleAngles(start);
            driver.EndStopStreamingIdleAngles(stop);
            // "stop" comes after "start" even though both were requested back to back.
            Assert.Equal(new[] { "start", "stop" }, driver.Calls);
        }
    }
}
