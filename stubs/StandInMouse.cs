// Stand-in for the mouse, a device that is not rebuilt: plain HID interfaces on HidSharp's own
// abstract types, with only what the tests and the MainPage code under test call. Only the tests
// use it; the program meets the real mouse through HidSharp.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using HidSharp;

namespace Stubs
{
    /// <summary>
    /// One HID interface of the stand-in mouse, with its vendor id, product id and feature-report
    /// length. Once unplugged it can't be opened.
    /// </summary>
    internal class StandInInterface : HidDevice
    {
        private readonly int vendorId;
        private readonly int productId;
        private readonly int featureLength;
        /// <summary>The feature reports written to this interface, in order.</summary>
        internal readonly List<byte[]> Written = new List<byte[]>();
        /// <summary>The mouse's current status: byte 1 the mode (0xB0 normal, 0xB2 DFU), byte 4 the version.</summary>
        internal byte[] Status = new byte[9];
        internal bool Unplugged;

        internal StandInInterface(int vendorId, int productId, int featureLength)
        {
            this.vendorId = vendorId;
            this.productId = productId;
            this.featureLength = featureLength;
        }

        public override int VendorID => vendorId;
        public override int ProductID => productId;
        public override int ReleaseNumberBcd => 0;
        public override string DevicePath => $"stand-in {vendorId:X4}:{productId:X4}/{featureLength}";
        public override int GetMaxFeatureReportLength() => featureLength;
        public override int GetMaxInputReportLength() => 0;
        public override int GetMaxOutputReportLength() => 0;
        public override string GetFileSystemName() => DevicePath;
        public override string GetFriendlyName() => DevicePath;

        protected override DeviceStream OpenDeviceDirectly(OpenConfiguration openConfig)
        {
            if (Unplugged)
                throw new IOException("The interface is unplugged.");
            return new StandInStream(this);
        }
    }

    /// <summary>
    /// The stream of an open stand-in interface. Like Windows, it takes a feature report only at
    /// the interface's full feature-report length.
    /// </summary>
    internal class StandInStream : HidStream
    {
        private readonly StandInInterface device;

        internal StandInStream(StandInInterface device) : base(device)
        {
            this.device = device;
        }

        public override int ReadTimeout { get; set; }
        public override int WriteTimeout { get; set; }

        public override void SetFeature(byte[] buffer, int offset, int count)
        {
            if (count != device.GetMaxFeatureReportLength())
                throw new IOException("The feature report length is not the interface's.");
            device.Written.Add(buffer.Skip(offset).Take(count).ToArray());
        }

        public override void GetFeature(byte[] buffer, int offset, int count)
        {
            Array.Copy(device.Status, 0, buffer, offset, Math.Min(count, device.Status.Length));
        }

        public override int Read(byte[] buffer, int offset, int count) => throw new NotSupportedException();
        public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();
    }

    /// <summary>
    /// Lists the stand-in interfaces. MakeLocal makes it DeviceList.Local, whose setter is private.
    /// </summary>
    internal class StandInDeviceList : DeviceList
    {
        internal readonly List<Device> Devices = new List<Device>();

        public override bool AreDriversBeingInstalled => false;
        public override IEnumerable<Device> GetAllDevices() => Devices;

        internal void MakeLocal()
        {
            typeof(DeviceList).GetProperty(nameof(Local)).SetValue(null, this);
        }
    }
}
