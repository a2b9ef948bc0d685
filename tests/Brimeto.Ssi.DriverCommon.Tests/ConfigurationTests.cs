/*
 * Tests the radio configuration and target aiming drivers through their asynchronous Begin/End
 * pairs, and tests the range checks in the value objects those drivers hand out. Each round-trip
 * test builds a value with the driver's own Create method, changes it, sets it, and reads it back.
 * The range tests build the value objects directly and try values just outside and exactly on
 * their bounds.
 */
using System;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.RadioConfigurationTS;
using Brimeto.Ssi.DriverCommon.Interfaces.TotalStation.TargetAiming;
using Brimeto.Ssi.Interfaces.TotalStation;
using Brimeto.Ssi.Interfaces.TotalStation.RadioConfigurationTS;
using Brimeto.Ssi.Interfaces.TotalStation.TargetAiming;
using Xunit;

namespace Brimeto.Ssi.DriverCommon.Tests
{
    /// <summary>
    /// Radio configuration and target aiming.
    /// </summary>
    public class ConfigurationTests
    {
        #region Radio configuration

        [Fact]
        public void RadioConfigurationIsSetAndReadThroughBeginEnd()
        {
            // TestRadio keeps whatever configuration it is given, so a read after a write returns
            // that same object.
            ISsiRadioConfigurationTS radio = new TestRadio();
            IRadioConfigurationTS configuration = radio.CreateRadioConfiguration(RadioMode.Internal);
            configuration.Channel = 7;
            configuration.NetworkId = 42;

            // Each Begin result goes straight into its End call with no callback, which makes
            // every step synchronous: the set has finished before the get starts.
            radio.EndSetRadioConfiguration(radio.BeginSetRadioConfiguration(configuration, null));
            IRadioConfigurationTS read = radio.EndGetRadioConfiguration(radio.BeginGetRadioConfiguration(null));

            // Assert.Same, not Assert.Equal, shows that the object is passed through by reference
            // and not rebuilt on the way in or out.
            Assert.Same(configuration, read);
            Assert.Equal(7, read.Channel);
            Assert.Equal(42, read.NetworkId);
            Assert.True(radio.IsSupported(RadioMode.Internal));
            Assert.False(radio.IsSupported(RadioMode.External));
            Assert.Same(InterfaceTypeTotalStation.RadioConfigurationTS, radio.InterfaceType);
        }

        [Fact]
        public void ChannelAndNetworkIdOutsideTheirRangesAreRefused()
        {
            // Going by the refusals below, the second and third arguments bound the channel at 1
            // to 10 and the fourth and fifth bound the network id at 0 to 255.
            var configuration = new RadioConfiguration(RadioMode.Internal, 1, 10, 0, 255, 1, 0);
            Assert.Throws<ArgumentOutOfRangeException>(() => configuration.Channel = 0);
            Assert.Throws<ArgumentOutOfRangeException>(() => configuration.Channel = 11);
            Assert.Throws<ArgumentOutOfRangeException>(() => configuration.NetworkId = -1);
            Assert.Throws<ArgumentOutOfRangeException>(() => configuration.NetworkId = 256);
            // Both upper bounds are accepted, so the ranges are inclusive.
            configuration.Channel = 10;
            configuration.NetworkId = 255;
            Assert.Equal(10, configuration.Channel);
            Assert.Equal(255, configuration.NetworkId);
        }

        #endregion

        #region Target aiming

        [Fact]
        public void TargetAimingParameterIsSetAndReadThroughBeginEnd()
        {
            ISsiTargetAimingBeta aiming = new TestTargetAiming();
            // CreateParameter returns the interface type, so the cast is what exposes
            // LostTargetFollowTime for writing.
            var parameter = (ITargetAimingParameterLostTargetFollowTime)aiming.CreateParameter(TargetAimingParameterType.LostTargetFollowTime);
            parameter.LostTargetFollowTime = 30;

            aiming.EndSetTargetAimingParameter(aiming.BeginSetTargetAimingParameter(parameter, null));
            var read = (ITargetAimingParameterLostTargetFollowTime)aiming.EndGetTargetAimingParameter(
                aiming.BeginGetTargetAimingParameter(TargetAimingParameterType.LostTargetFollowTime, null));

            Assert.Equal(30, read.LostTargetFollowTime);
            Assert.True(aiming.IsSupported(TargetAimingParameterType.LostTargetFollowTime));
            // The driver lists only LostTargetFollowTime, so any other value of the enum must
            // report false.
            Assert.False(aiming.IsSupported((TargetAimingParameterType)1));
            Assert.Same(InterfaceTypeTotalStation.TargetAiming, aiming.InterfaceType);
        }

        [Fact]
        public void FollowTimeOutsideItsRangeIsRefused()
        {
            // The time reads back as 1 right after construction, so the first argument is both the
            // lower bound and the starting value.
            var parameter = new TargetAimingParameterLostTargetFollowTime(1, 10);
            Assert.Equal(1, parameter.LostTargetFollowTime);
            Assert.Throws<ArgumentOutOfRangeException>(() => parameter.LostTargetFollowTime = 11);
            // 0.5 is refused for lying below the lower bound of 1, which also shows that the time
            // is not a whole number.
            Assert.Throws<ArgumentOutOfRangeException>(() => parameter.LostTargetFollowTime = 0.5);
            parameter.LostTargetFollowTime = 10;
            Assert.Equal(10, parameter.LostTargetFollowTime);
        }

        [Fact]
        public void FollowTimeConstructorAcceptsTheTimeItIsGiven()
        {
            // The single-argument constructor takes the starting time itself and does not treat it
            // as a bound.
            Assert.Equal(5, new TargetAimingParameterLostTargetFollowTime(5).LostTargetFollowTime);
        }

        #endregion
    }
}
