/*
 * Each test runs against StandInInterface objects that the constructor installs as
 * DeviceList.Local, so HIDFunction and Functions see only these interfaces. xUnit builds a new
 * class instance for each test, so the interfaces and the list start fresh every time.
 */
using System.Collections;
using HidSharp;
using Stubs;
using Xunit;

namespace MainPage.Tests
{
    public class HidTests
    {
        private readonly StandInDeviceList list = new StandInDeviceList();
        private readonly StandInInterface status = new StandInInterface(0x1234, 0x5678, 9);
        private readonly StandInInterface firmware = new StandInInterface(0x1234, 0x5678, 2053);

        public HidTests()
        {
            // The 0x9ABC interface has a 9-byte report but no 2053-byte interface with its ids, so
            // the scan must leave it out of list 0.
            list.Devices.AddRange(new Device[] { new StandInInterface(0x1234, 0x9ABC, 9), status, firmware });
            list.MakeLocal();
        }

        [Fact]
        public void ScanListsEachMouseOnceByItsFirmwareInterface()
        {
            ArrayList[] Device = HIDFunction.ListForHidDevice();
            Assert.Equal(new object[] { status }, Device[0].ToArray());
            Assert.Equal(new object[] { firmware }, Device[6].ToArray());

            list.Devices.Add(new StandInInterface(0x1234, 0x5678, 9));
            list.Devices.Add(new StandInInterface(0x1234, 0x5678, 2053));
            // The added pair shares the 0x1234:0x5678 ids, so list 0 holds status and the new
            // 9-byte interface.
            Assert.Equal(2, HIDFunction.ListForHidDevice()[0].Count);

            // With no 2053-byte interface left, no 9-byte interface qualifies.
            list.Devices.RemoveAll(d => ((HidDevice) d).GetMaxFeatureReportLength() == 2053);
            Assert.Empty(HIDFunction.ListForHidDevice()[0]);
        }

        [Fact]
        public void VersionQueryReachesTheMouseAndReadsItsStatus()
        {
            status.Status = new byte[] { 0x00, 0xB2, 0x00, 0x00, 26, 0x00, 0x00, 0x00, 0x00 };
            object device = HIDFunction.ListForHidDevice()[0][0];

            Assert.True(Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x08, 0x00 }, device));
            byte[] sent = Assert.Single(status.Written);
            // The 4 bytes are zero-padded to the 9-byte length; StandInStream throws on any other
            // count.
            Assert.Equal(new byte[] { 0x00, 0xC4, 0x08, 0, 0, 0, 0, 0, 0 }, sent);

            byte[] version = Functions.GetFeature(0, device, 9);
            Assert.Equal(0xB2, version[1]);
            Assert.Equal(26, version[4]);
        }

        [Fact]
        public void UnpluggedMouseFailsWithoutThrowing()
        {
            status.Unplugged = true;
            Assert.False(Functions.SetFeature(new byte[] { 0x00, 0xC4, 0x05 }, status));
            // TryOpen fails, so only the report id 0 followed by zeros comes back.
            Assert.Equal(new byte[9], Functions.GetFeature(0, status, 9));
        }
    }
}
