using System.Collections;
using System.Linq;
using HidSharp;

namespace MainPage
{
    internal class HIDFunction
    {
        /// <summary>
        /// Lists the HID interfaces of the mouse in seven lists. List 6 holds every interface whose
        /// feature report is the 2053-byte firmware frame (report id, command, index, checksum,
        /// 2048 data bytes and one unused byte). List 0 holds every interface with a 9-byte feature
        /// report whose vendor and product id are those of an interface in list 6, so it has one
        /// entry per mouse. Lists 1 to 5 stay empty. The elements are HidSharp HidDevice objects.
        /// </summary>
        internal static ArrayList[] ListForHidDevice()
        {
            ArrayList[] Device = new ArrayList[7];
            for (int i = 0; i < Device.Length; i++)
            {
                Device[i] = new ArrayList();
            }

            HidDevice[] hidDevices = DeviceList.Local.GetHidDevices().ToArray();
            foreach (HidDevice hid in hidDevices)
            {
                if (hid.GetMaxFeatureReportLength() == 2053)
                    Device[6].Add(hid);
            }
            foreach (HidDevice hid in hidDevices)
            {
                if (hid.GetMaxFeatureReportLength() == 9 &&
                    Device[6].Cast<HidDevice>().Any(f => f.VendorID == hid.VendorID && f.ProductID == hid.ProductID))
                    Device[0].Add(hid);
            }
            return Device;
        }
    }
}
