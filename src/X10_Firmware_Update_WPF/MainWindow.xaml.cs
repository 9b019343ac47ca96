/*
 * Updates a single attached mouse's firmware from an embedded 32768-byte image over HID feature
 * reports, driven by two dispatcher timers on the UI thread. On load, a device scan runs once; it
 * reads the device's status bytes and sets the prompt and the OK button. Device-change window
 * messages schedule a fresh scan one second later. Releasing OK starts the update timer, which
 * sends one 2048-byte block per tick, checks the status after each block and grows the progress
 * bar. The shared fields Device, FWVersion, FwUpdateStatus, buttonisenable and updateSuccess carry
 * state between the scan, the timer ticks and the button handlers.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Interop;

namespace X10_Firmware_Update_WPF
{
    /// <summary>
    ///     Interaction logic for MainWindow.xaml
    /// </summary>

    public partial class MainWindow : Window
    {
        /// <summary>
        /// Set by each scan from MainPage.HIDFunction.ListForHidDevice. The count of Device[0]
        /// decides whether exactly one device matched. Status reads and commands go through
        /// Device[0][0], and firmware blocks are written through Device[6][0].
        /// </summary>
        private ArrayList[] Device;
        /// <summary>
        /// Compared against FWVersion[4]. A device reporting this value with status 0xB0 is treated
        /// as already carrying this build.
        /// </summary>
        private readonly int appver = 26;

        private readonly byte[] databuffer = new byte[6];
        /// <summary>
        /// Holds the firmware image. 16 blocks of 2048 bytes fill all 32768 entries, so the
        /// embedded resource must fit in this length or the copy in the scan throws.
        /// </summary>
        private readonly byte[] FWFILE = new byte[32768];
        private readonly ArrayList filetemp = new ArrayList();
        /// <summary>
        /// Stays empty unless "-f" was passed. Then the window starts hidden, and a device already
        /// at appver shuts the application down without showing anything.
        /// </summary>
        private string AppArgs = "";

        /// <summary>
        /// Feature report read during the scan. Byte 1 is the status compared with 0xB0 and 0xB2,
        /// and byte 4 is compared with appver. ok_MouseLeftButtonUp reads it again, so a scan with
        /// exactly one device must run before OK can start an update.
        /// </summary>
        private byte[] FWVersion;

        /// <summary>
        /// Gates every OK-button reaction. It is cleared while a scan is pending or an update runs,
        /// and set when a scan ends with a prompt or when the update completes.
        /// </summary>
        private bool buttonisenable;
        /// <summary>
        /// Index of the next 2048-byte block, from 0 to 15. The update tick sends block
        /// FwUpdateStatus and then increments it. A finished run stores -1 so that the increment
        /// leaves it at 0.
        /// </summary>
        private int FwUpdateStatus;
        /// <summary>
        /// Milliseconds handed to MainPage.Functions.DelayTime between writing a block and reading
        /// the status back.
        /// </summary>
        int FWupdatedelay = 1500;

        /// <summary>
        /// Once true, OK shows the Finished image and any click on it shuts the application down.
        /// It is set when the update completes or when no device is found, and cleared by a device
        /// change.
        /// </summary>
        private bool updateSuccess;
        /// <summary>
        /// Set when a device change arrives while a scan is already pending, and cleared at the
        /// start of the next scan.
        /// </summary>
        private bool PlugDevice;

        /// <summary>
        /// Variable Definition
        /// </summary>
        private Point WindowMouseXY = new Point(0.0, 0.0);

        /// <summary>
        /// Scans the command line for "-f". The first match hides the window from the taskbar,
        /// makes it fully transparent and stops the loop. The scan later reveals the window or
        /// shuts the application down.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            // App.Args may be null when no arguments were stored, so the loop only runs on a real
            // array.
            if (App.Args != null)
            {
                for (int num = 0; num < App.Args.Count(); num++)
                {
                    if (App.Args[num] == "-f")
                    {
                        AppArgs = App.Args[num];
                        ShowInTaskbar = false;
                        Opacity = 0;
                        return;
                    }
                }
            }
        }


        /// <summary>
        /// Timer Fuction
        /// </summary>
        private readonly DispatcherTimer StartListDevice = new DispatcherTimer();

        /// <summary>
        /// Drives the block-by-block update. Each tick sends one block, so the UI thread returns to
        /// the dispatcher between blocks.
        /// </summary>
        private readonly DispatcherTimer UpdateFirmwareTimer = new DispatcherTimer();

        /// <summary>
        /// Window-procedure hook added in Window_Loaded. It reacts only to message 537 with wParam
        /// 7 and returns zero without setting handled, so WPF still processes every message
        /// normally.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (Msg == 537)
            {
                if ((int) wParam == 7)
                {
                    // If a scan is already scheduled, the pending tick will see the new device set
                    // anyway. Only the flag is recorded, and the one-second timer is not
                    // restarted.
                    if (StartListDevice.IsEnabled)
                        PlugDevice = true;
                    else
                    {
                        // Schedules a rescan one second out. It disables OK and clears
                        // updateSuccess, so that neither the Finished state nor a stale prompt can
                        // be clicked before the scan decides again.
                        StartListDevice.IsEnabled = true;
                        buttonisenable = false;
                        updateSuccess = false;
                    }
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Sets the intervals and attaches the Tick handlers. It must run before either timer is
        /// enabled, which Window_Loaded ensures.
        /// </summary>
        private void SetWinFormControl()
        {
            StartListDevice.Interval = new TimeSpan(0, 0, 0, 1, 0);
            StartListDevice.Tick += StartListDevice_Tick;
            // This 1 ms interval is overridden to 4 s when OK starts an update. Each tick then
            // puts it back to 1 ms.
            UpdateFirmwareTimer.Interval = new TimeSpan(0, 0, 0, 0, 1);
            UpdateFirmwareTimer.Tick += UpdateFirmwareTimer_Tick;
        }

        /// <summary>
        /// One-shot device scan. It disables its own timer first, so it runs once per enable. It
        /// branches on how many entries Device[0] has: one device gets its status read and a
        /// prompt, zero shows "no mouse", and more than one asks the user to remove the others.
        /// </summary>
        private void StartListDevice_Tick(object sender, EventArgs e)
        {
            PlugDevice = false;
            StartListDevice.IsEnabled = false;

            // Device is replaced on every scan, so the handles used later by the update timer come
            // from the most recent scan.
            Device = MainPage.HIDFunction.ListForHidDevice();
            // Every scan restarts the block sequence at block 0, including after a failed update.
            FwUpdateStatus = 0;
            if (Device[0].Count == 1)
            {
                // The 4-byte report stays zero apart from bytes 1 and 2. It is sent before the
                // 9-byte status read, so the read reflects the state after this command.
                byte[] SendCMD = new byte[4];
                SendCMD[1] = 0xC4;
                SendCMD[2] = 0x08;
                MainPage.Functions.SetFeature(SendCMD, Device[0][0]);
                FWVersion = MainPage.Functions.GetFeature(0, Device[0][0], 9);

                // Copies the embedded image into FWFILE on each scan. Entries past the resource's
                // length keep their earlier values, which are zero the first time.
                for (int i = 0; i < Properties.Resources.GM28V1R2_20141229_R1.Count(); i++)
                {
                    FWFILE[i] = Properties.Resources.GM28V1R2_20141229_R1[i];
                }

                // Both conditions must hold. A device reporting status 0xB0 with a byte 4 other
                // than 26 falls through to the final else and is offered the update.
                if (FWVersion[4] == appver && FWVersion[1] == 0xB0) //The same Version
                {
                    // In "-f" mode, an up-to-date device ends the application while the window is
                    // still transparent, so nothing is shown.
                    if (AppArgs == "-f")
                    {
                        Application.Current.Shutdown();
                        return;
                    }

                    // Outside "-f" mode, OK stays usable here. Releasing it re-flashes the same
                    // image, because updateSuccess is still false.
                    buttonisenable = true;
                    MainPage.LabelSet.BackGround(ok, new Uri("pack://application:,,,/Resources/Btn_OK_01Normal.bmp", UriKind.Absolute));
                    ResultText.Content = "Your firmware has the latest version.\n     Do you want to overwrite it?";
                }
                else if (FWVersion[1] == 0xB2) //DFU mode
                {
                    // In "-f" mode the window appears only when user action is needed. The same
                    // reveal is repeated in each of the following branches.
                    if (AppArgs == "-f")
                    {
                        ShowInTaskbar = true;
                        Opacity = 100;
                    }

                    // This branch and the final else do the same work: they offer the update and
                    // reset the progress bar to its empty image at zero width.
                    ResultText.Content = "Do you want to update your firmware to the latest version?";
                    buttonisenable = true;
                    MainPage.LabelSet.BackGround(ok, new Uri("pack://application:,,,/Resources/Btn_OK_01Normal.bmp", UriKind.Absolute));
                    progress.Width = 0;
                    MainPage.LabelSet.BackGround(progress, new Uri("pack://application:,,,/Resources/ProgressBar0.bmp"));
                }
                else
                {
                    if (AppArgs == "-f")
                    {
                        ShowInTaskbar = true;
                        Opacity = 100;
                    }

                    ResultText.Content = "Do you want to update your firmware to the latest version?";
                    buttonisenable = true;
                    MainPage.LabelSet.BackGround(ok, new Uri("pack://application:,,,/Resources/Btn_OK_01Normal.bmp", UriKind.Absolute));
                    progress.Width = 0;
                    MainPage.LabelSet.BackGround(progress, new Uri("pack://application:,,,/Resources/ProgressBar0.bmp"));
                }
            }
            else if (Device[0].Count == 0)
            {
                if (AppArgs == "-f")
                {
                    ShowInTaskbar = true;
                    Opacity = 100;
                }

                // updateSuccess is set together with buttonisenable, so OK shows Finished and
                // clicking it shuts the application down instead of starting an update.
                ResultText.Content = "no mouse";
                buttonisenable = true;
                updateSuccess = true;
                MainPage.LabelSet.BackGround(ok,new Uri("pack://application:,,,/Resources/Btn_Finished_01Normal.bmp", UriKind.Absolute));
            }
            else
            {
                if (AppArgs == "-f")
                {
                    ShowInTaskbar = true;
                    Opacity = 100;
                }

                // No flag changes here. OK keeps whatever state it had (disabled after a device
                // change) until a later device change triggers a new scan.
                ResultText.Content = "Multi Deivce,Please remove other mouse!";
            }
        }

        /// <summary>
        /// Sends the block selected by FwUpdateStatus. Each frame is 2053 bytes: byte 0 is 0x0A,
        /// byte 1 is 0x08, byte 2 is the block index, byte 3 is the checksum, bytes 4–2051 hold
        /// 2048 image bytes, and byte 2052 stays zero. After the write, it reads the status through
        /// Device[0][0]. Status 0xB0 widens the progress bar, and any other status or a failed
        /// write stops the timer with "Update Fail!". Every case except the last has this shape.
        /// </summary>
        private void UpdateFirmwareTimer_Tick(object sender, EventArgs e)
        {
            // A fresh, zeroed frame on every tick, so no bytes from the previous block leak into
            // this one.
            byte[] framedata = new byte[2053];
            // Checksum accumulator. Byte arithmetic wraps modulo 256 in the default unchecked
            // context, so summing 2049 bytes cannot overflow.
            byte crc = 0;
            // Restores the 1 ms interval after the 4 s first delay set by ok_MouseLeftButtonUp, so
            // later blocks follow as soon as the dispatcher runs the next tick.
            UpdateFirmwareTimer.Interval = new TimeSpan(0, 0, 0, 0, 1);

            // Cases 0 to 15 cover FWFILE offsets 2048×n to 2048×n+2047. The default case only
            // fires if the timer ticks again after a reset, and it stops the timer.
            switch (FwUpdateStatus)
            {
                case 0:

                    // Block 0 is FWFILE[0..2047], placed after the 4-byte header.
                    for (int i = 0; i < 2048; i++)
                    {
                        framedata[i + 4] = FWFILE[i];
                    }

                    framedata[0] = 0x0A;
                    framedata[1] = 0x08; // cmd
                    framedata[2] = 0x00; // index
                    framedata[3] = 0x00; // check sume
                    // The sum covers payload bytes 4–2052. Byte 2052 is always zero, so only the
                    // 2048 image bytes affect it.
                    for (int i = 4; i < 2053; i++)
                    {
                        crc += framedata[i];
                    }
                    // 0xFF - crc + 1 is 256 - crc, the two's complement. For example, a payload
                    // sum of 0x34 gives 0xCC, and 0x34 + 0xCC = 0x100, which is 0 modulo 256. With
                    // crc 0, the expression would be 256, and Convert.ToByte would throw
                    // OverflowException. This guard keeps the checksum 0 in that case.
                    if (crc != 0)
                    {
                        crc = Convert.ToByte(0xFF - crc + 1);
                    }
                    // Byte 3 is written only after the sum, so the checksum never includes itself.
                    framedata[3] = crc;

                    // Blocks are written through Device[6][0], while status is read through
                    // Device[0][0]. Both come from the latest scan.
                    if (!MainPage.Functions.SetFeature(framedata, Device[6][0]))
                    {
                        UpdateFirmwareTimer.IsEnabled = false;
                        ResultText.Content = "Update Fail!";
                    }
                    else
                    {
                        // The status is read only after this delay, so each tick takes at least
                        // FWupdatedelay plus the transfer time.
                        MainPage.Functions.DelayTime(FWupdatedelay);
                        byte[] getFeatures = MainPage.Functions.GetFeature(0, Device[0][0], 9);
                        // Only status 0xB0 counts as the block being accepted. The progress bar
                        // grows by about 23 pixels per block, from 23 here to 402 after block 15.
                        if (getFeatures[1] == 0xB0)
                        {
                            progress.Width = 23;
                            progress.Height = 31;
                            MainPage.LabelSet.BackGround(progress,new Uri("pack://application:,,,/Resources/ProgressBar100.bmp"));
                        }
                        else
                        {
                            UpdateFirmwareTimer.IsEnabled = false;
                            ResultText.Content = "Update Fail!";
                        }
                    }
                    break;
                // Same steps as block 0 for FWFILE[2048..4095] with index 1. The loop subtracts
                // the block's start offset, so the data always lands at frame byte 4.
                case 1:
                    for (int i = 2048; i < 4096; i++)
                    {
                        framedata[i - 2048 + 4] = FWFILE[i];
                    }
                    framedata[0] = 0x0A;
                    framedata[1] = 0x08; // cmd
                    framedata[2] = 0x01; // index
                    framedata[3] = 0x00; // check sume
                    for (int i = 4; i < 2053; i++)
                    {
                        crc += framedata[i];
                    }
                    if (crc != 0)
                    {
                        crc = Convert.ToByte(0xFF - crc + 1);
                    }
                    framedata[3] = crc;

                    if (!MainPage.Functions.SetFeature(framedata, Device[6][0]))
                    {
                        UpdateFirmwareTimer.IsEnabled = false;
                        ResultText.Content = "Update Fail!";
                    }
                    else
                    {
                        MainPage.Functions.DelayTime(FWupdatedelay);
                        byte[] getFeatures = MainPage.Functions.GetFeature(0, Device[0][0], 9);
                        if (getFeatures[1] == 0xB0)
                        {
                            progress.Width = 46;
                            progress.Height = 31;
                            MainPage.LabelSet.BackGround(progress, new Uri("pack://application:,,,/Resources/ProgressBar100.bmp"));
                        }
                        else
                        {
                            UpdateFirmwareTimer.IsEnabled = false;
                            ResultText.Content = "Update Fail!";
                        }
                    }
                    break;
                // Block 2 covers FWFILE[4096..6143]. From here to case 15, only the offset, the
                // index byte (which equals the case number) and the progress width change.
                case 2:
                    for (int i = 4096; i < 6144; i++)
                    {
                        framedata[i - 4096 + 4] = FWFILE[i];
                    }
                    framedata[0] = 0x0A;
                    framedata[1] = 0x08; // cmd
                    framedata[2] = 0x02; // index
                    framedata[3] = 0x00; // check sume
                    for (int i = 4; i < 2053; i++)
                    {
                        crc += framedata[i];
                    }
                    if (crc != 0)
                    {
                        crc = Convert.ToByte(0xFF - crc + 1);
                    }
                    framedata[3] = crc;

                    if (!MainPage.Functions.SetFeature(framedata, Device[6][0]))
                    {
                        UpdateFirmwareTimer.IsEnabled = false;
                        ResultText.Content = "Update Fail!";
                    }
                    else
                    {
                        MainPage.Functions.DelayTime(FWupdatedelay);
                        byte[] getFeatures = MainPage.Functions.GetFeature(0, Device[0][0], 9);
                        if (getFeatures[1] == 0xB0)
                        {
                            progress.Width = 69;
                            progress.Height = 31;
                            MainPage.LabelSet.BackGround(progress, new Uri("pack://application:,,,/Resources/ProgressBar100.bmp"));
                        }
                        else
                        {
                            UpdateFirmwareTimer.IsEnabled = false;
                            ResultText.Content = "Update Fail!";
                        }
                    }
                    break;
                case 3:
                    for (int i = 6144; i < 8192; i++)
                    {
                        framedata[i - 6144 + 4] = FWFILE[i];
                    }
                    framedata[0] = 0x0A;
                    framedata[1] = 0x08; // cmd
                    framedata[2] = 0x03; // index
                    framedata[3] = 0x00; // check sume
                    for (int i = 4; i < 2053; i++)
                    {
                        crc += framedata[i];
                    }
                    if (crc != 0)
                    {
                        crc = Convert.ToByte(0xFF - crc + 1);
                    }
                    framedata[3] = crc;

                    if (!MainPage.Functions.SetFeature(framedata, Device[6][0]))
                    {
                        UpdateFirmwareTimer.IsEnabled = false;
                        ResultText.Content = "Update Fail!";
                    }
                    else
                    {
                        MainPage.Functions.DelayTime(FWupdatedelay);
                        byte[] getFeatures = MainPage.Functions.GetFeature(0, Device[0][0], 9);
                        if (getFeatures[1] == 0xB0)
                        {
                            progress.Width = 92;
                            progress.Height = 31;
                            MainPage.LabelSet.BackGround(progress, new Uri("pack://application:,,,/Resources/ProgressBar100.bmp"));
                        }
                        else
                        {
                            UpdateFirmwareTimer.IsEnabled = false;
                            ResultText.Content = "Update Fail!";
                        }
                    }
                    break;
                case 4:
                    for (int i = 8192; i < 10240; i++)
                    {
                        framedata[i - 8192 + 4] = FWFILE[i];
                    }
                    framedata[0] = 0x0A;
                    framedata[1] = 0x08; // cmd
                    framedata[2] = 0x04; // index
                    framedata[3] = 0x00; // check sume
                    for (int i = 4; i < 2053; i++)
                    {
                        crc += framedata[i];
                    }
                    if (crc != 0)
                    {
                        crc = Convert.ToByte(0xFF - crc + 1);
                    }
                    framedata[3] = crc;

                    if (!MainPage.Functions.SetFeature(framedata, Device[6][0]))
                    {
                        UpdateFirmwareTimer.IsEnabled = false;
                        ResultText.Content = "Update Fail!";
                    }
                    else
                    {
                        MainPage.Functions.DelayTime(FWupdatedelay);
                        byte[] getFeatures = MainPage.Functions.GetFeature(0, Device[0][0], 9);
                        if (getFeatures[1] == 0xB0)
                        {
                            progress.Width = 115;
                            progress.Height = 31;
                            MainPage.LabelSet.BackGround(progress, new Uri("pack://application:,,,/Resources/ProgressBar100.bmp"));
                        }
                        else
                        {
                            UpdateFirmwareTimer.IsEnabled = false;
                            ResultText.Content = "Update Fail!";
                        }
                    }
                    break;
                case 5:
                    for (int i = 10240; i < 12288; i++)
                    {

                        framedata[i - 10240 + 4] = FWFILE[i];

                    }
                    framedata[0] = 0x0A;
                    framedata[1] = 0x08; // cmd
                    framedata[2] = 0x05; // index
                    framedata[3] = 0x00; // check sume
                    for (int i = 4; i < 2053; i++)
                    {
                        crc += framedata[i];
                    }
                    if (crc != 0)
                    {
                        crc = Convert.ToByte(0xFF - crc + 1);
                    }
                    framedata[3] = crc;

                    if (!MainPage.Functions.SetFeature(framedata, Device[6][0]))
                    {
                        UpdateFirmwareTimer.IsEnabled = false;
                        ResultText.Content = "Update Fail!";
                    }
                    else
                    {
                        MainPage.Functions.DelayTime(FWupdatedelay);
                        byte[] getFeatures = MainPage.Functions.GetFeature(0, Device[0][0], 9);
                        if (getFeatures[1] == 0xB0)
                        {
                            // The widths do not step evenly. Here it is 140 after block 5, where
                            // earlier steps were 23 pixels, and it is 288 after block 11.
                            progress.Width = 140;
                            progress.Height = 31;
                            MainPage.LabelSet.BackGround(progress, new Uri("pack://application:,,,/Resources/ProgressBar100.bmp"));

                        }
                        else
                        {
                            UpdateFirmwareTimer.IsEnabled = false;
                            ResultText.Content = "Update Fail!";
                        }
                    }
                    break;
                case 6:
                    for (int i = 12288; i < 14336; i++)
                    {

                        framedata[i - 12288 + 4] = FWFILE[i];

                    }
                    framedata[0] = 0x0A;
                    framedata[1] = 0x08; // cmd
                    framedata[2] = 0x06; // index
                    framedata[3] = 0x00; // check sume
                    for (int i = 4; i < 2053; i++)
                    {
                        crc += framedata[i];
                    }
                    if (crc != 0)
                    {
                        crc = Convert.ToByte(0xFF - crc + 1);
                    }
                    framedata[3] = crc;

                    if (!MainPage.Functions.SetFeature(framedata, Device[6][0]))
                    {
                        UpdateFirmwareTimer.IsEnabled = false;
                        ResultText.Content = "Update Fail!";
                    }
                    else
                    {
                        MainPage.Functions.DelayTime(FWupdatedelay);
                        byte[] getFeatures = MainPage.Functions.GetFeature(0, Device[0][0], 9);
                        if (getFeatures[1] == 0xB0)
                        {
                            progress.Width = 163;
                            progress.Height = 31;
                            MainPage.LabelSet.BackGround(progress, new Uri("pack://application:,,,/Resources/ProgressBar100.bmp"));
                        }
                        else
                        {
                            UpdateFirmwareTimer.IsEnabled = false;
                            ResultText.Content = "Update Fail!";
                        }
                    }
                    break;
                case 7:
                    for (int i = 14336; i < 16384; i++)
                    {

                        framedata[i - 14336 + 4] = FWFILE[i];

                    }
                    framedata[0] = 0x0A;
                    framedata[1] = 0x08; // cmd
                    framedata[2] = 0x07; // index
                    framedata[3] = 0x00; // check sume
                    for (int i = 4; i < 2053; i++)
                    {
                        crc += framedata[i];
                    }
                    if (crc != 0)
                    {
                        crc = Convert.ToByte(0xFF - crc + 1);
                    }
                    framedata[3] = crc;

                    if (!MainPage.Functions.SetFeature(framedata, Device[6][0]))
                    {
                        UpdateFirmwareTimer.IsEnabled = false;
                        ResultText.Content = "Update Fail!";
                    }
                    else
                    {
                        MainPage.Functions.DelayTime(FWupdatedelay);
                        byte[] getFeatures = MainPage.Functions.GetFeature(0, Device[0][0], 9);
                        if (getFeatures[1] == 0xB0)
                        {
                            progress.Width = 186;
                            progress.Height = 31;
                            MainPage.LabelSet.BackGround(progress, new Uri("pack://application:,,,/Resources/ProgressBar100.bmp"));
                        }
                        else
                        {
                            UpdateFirmwareTimer.IsEnabled = false;
                            ResultText.Content = "Update Fail!";
                        }
                    }
                    break;
                case 8:
                    for (int i = 16384; i < 18432; i++)
                    {

                        framedata[i - 16384 + 4] = FWFILE[i];

                    }
                    framedata[0] = 0x0A;
                    framedata[1] = 0x08; // cmd
                    framedata[2] = 0x08; // index
                    framedata[3] = 0x00; // check sume
                    for (int i = 4; i < 2053; i++)
                    {
                        crc += framedata[i];
                    }
                    if (crc != 0)
                    {
                        crc = Convert.ToByte(0xFF - crc + 1);
                    }
                    framedata[3] = crc;

                    if (!MainPage.Functions.SetFeature(framedata, Device[6][0]))
                    {
                        UpdateFirmwareTimer.IsEnabled = false;
                        ResultText.Content = "Update Fail!";
                    }
                    else
                    {
                        MainPage.Functions.DelayTime(FWupdatedelay);
                        byte[] getFeatures = MainPage.Functions.GetFeature(0, Device[0][0], 9);
                        if (getFeatures[1] == 0xB0)
                        {
                            progress.Width = 209;
                            progress.Height = 31;
                            MainPage.LabelSet.BackGround(progress, new Uri("pack://application:,,,/Resources/ProgressBar100.bmp"));
                        }
                        else
                        {
                            UpdateFirmwareTimer.IsEnabled = false;
                            ResultText.Content = "Update Fail!";
                        }
                    }
                    break;
                case 9:
                    for (int i = 18432; i < 20480; i++)
                    {

                        framedata[i - 18432 + 4] = FWFILE[i];

                    }
                    framedata[0] = 0x0A;
                    framedata[1] = 0x08; // cmd
                    framedata[2] = 0x09; // index
                    framedata[3] = 0x00; // check sume
                    for (int i = 4; i < 2053; i++)
                    {
                        crc += framedata[i];
                    }
                    if (crc != 0)
                    {
                        crc = Convert.ToByte(0xFF - crc + 1);
                    }
                    framedata[3] = crc;

                    if (!MainPage.Functions.SetFeature(framedata, Device[6][0]))
                    {
                        UpdateFirmwareTimer.IsEnabled = false;
                        ResultText.Content = "Update Fail!";
                    }
                    else
                    {
                        MainPage.Functions.DelayTime(FWupdatedelay);
                        byte[] getFeatures = MainPage.Functions.GetFeature(0, Device[0][0], 9);
                        if (getFeatures[1] == 0xB0)
                        {
                            progress.Width = 232;
                            progress.Height = 31;
                            MainPage.LabelSet.BackGround(progress, new Uri("pack://application:,,,/Resources/ProgressBar100.bmp"));

                        }
                        else
                        {
                            UpdateFirmwareTimer.IsEnabled = false;
                            ResultText.Content = "Update Fail!";
                        }
                    }
                    break;
                case 10:
                    for (int i = 20480; i < 22528; i++)
                    {

                        framedata[i - 20480 + 4] = FWFILE[i];

                    }
                    framedata[0] = 0x0A;
                    framedata[1] = 0x08; // cmd
                    framedata[2] = 0x0A; // index
                    framedata[3] = 0x00; // check sume
                    for (int i = 4; i < 2053; i++)
                    {
                        crc += framedata[i];
                    }
                    if (crc != 0)
                    {
                        crc = Convert.ToByte(0xFF - crc + 1);
                    }
                    framedata[3] = crc;

                    if (!MainPage.Functions.SetFeature(framedata, Device[6][0]))
                    {
                        UpdateFirmwareTimer.IsEnabled = false;
                        ResultText.Content = "Update Fail!";
                    }
                    else
                    {
                        MainPage.Functions.DelayTime(FWupdatedelay);
                        byte[] getFeatures = MainPage.Functions.GetFeature(0, Device[0][0], 9);
                        if (getFeatures[1] == 0xB0)
                        {
                            progress.Width = 255;
                            progress.Height = 31;
                            MainPage.LabelSet.BackGround(progress, new Uri("pack://application:,,,/Resources/ProgressBar100.bmp"));

                        }
                        else
                        {
                            UpdateFirmwareTimer.IsEnabled = false;
                            ResultText.Content = "Update Fail!";
                        }
                    }
                    break;
                case 11:
                    for (int i = 22528; i < 24576; i++)
                    {

                        framedata[i - 22528 + 4] = FWFILE[i];

                    }
                    framedata[0] = 0x0A;
                    framedata[1] = 0x08; // cmd
                    framedata[2] = 0x0B; // index
                    framedata[3] = 0x00; // check sume
                    for (int i = 4; i < 2053; i++)
                    {
                        crc += framedata[i];
                    }
                    if (crc != 0)
                    {
                        crc = Convert.ToByte(0xFF - crc + 1);
                    }
                    framedata[3] = crc;

                    if (!MainPage.Functions.SetFeature(framedata, Device[6][0]))
                    {
                        UpdateFirmwareTimer.IsEnabled = false;
                        ResultText.Content = "Update Fail!";
                    }
                    else
                    {
                        MainPage.Functions.DelayTime(FWupdatedelay);
                        byte[] getFeatures = MainPage.Functions.GetFeature(0, Device[0][0], 9);
                        if (getFeatures[1] == 0xB0)
                        {
                            progress.Width = 288;
                            progress.Height = 31;
                            MainPage.LabelSet.BackGround(progress, new Uri("pack://application:,,,/Resources/ProgressBar100.bmp"));

                        }
                        else
                        {
                            UpdateFirmwareTimer.IsEnabled = false;
                            ResultText.Content = "Update Fail!";
                        }
                    }
                    break;
                case 12:
                    for (int i = 24576; i < 26624; i++)
                    {

                        framedata[i - 24576 + 4] = FWFILE[i];

                    }
                    framedata[0] = 0x0A;
                    framedata[1] = 0x08; // cmd
                    framedata[2] = 0x0C; // index
                    framedata[3] = 0x00; // check sume
                    for (int i = 4; i < 2053; i++)
                    {
                        crc += framedata[i];
                    }
                    if (crc != 0)
                    {
                        crc = Convert.ToByte(0xFF - crc + 1);
                    }
                    framedata[3] = crc;

                    if (!MainPage.Functions.SetFeature(framedata, Device[6][0]))
                    {
                        UpdateFirmwareTimer.IsEnabled = false;
                        ResultText.Content = "Update Fail!";
                    }
                    else
                    {
                        MainPage.Functions.DelayTime(FWupdatedelay);
                        byte[] getFeatures = MainPage.Functions.GetFeature(0, Device[0][0], 9);
                        if (getFeatures[1] == 0xB0)
                        {
                            progress.Width = 312;
                            progress.Height = 31;
                            MainPage.LabelSet.BackGround(progress, new Uri("pack://application:,,,/Resources/ProgressBar100.bmp"));

                        }
                        else
                        {
                            UpdateFirmwareTimer.IsEnabled = false;
                            ResultText.Content = "Update Fail!";
                        }
                    }
                    break;
                case 13:
                    for (int i = 26624; i < 28672; i++)
                    {

                        framedata[i - 26624 + 4] = FWFILE[i];

                    }
                    framedata[0] = 0x0A;
                    framedata[1] = 0x08; // cmd
                    framedata[2] = 0x0D; // index
                    framedata[3] = 0x00; // check sume
                    for (int i = 4; i < 2053; i++)
                    {
                        crc += framedata[i];
                    }
                    if (crc != 0)
                    {
                        crc = Convert.ToByte(0xFF - crc + 1);
                    }
                    framedata[3] = crc;

                    if (!MainPage.Functions.SetFeature(framedata, Device[6][0]))
                    {
                        UpdateFirmwareTimer.IsEnabled = false;
                        ResultText.Content = "Update Fail!";
                    }
                    else
                    {
                        MainPage.Functions.DelayTime(FWupdatedelay);
                        byte[] getFeatures = MainPage.Functions.GetFeature(0, Device[0][0], 9);
                        if (getFeatures[1] == 0xB0)
                        {
                            progress.Width = 345;
                            progress.Height = 31;
                            MainPage.LabelSet.BackGround(progress, new Uri("pack://application:,,,/Resources/ProgressBar100.bmp"));

                        }
                        else
                        {
                            UpdateFirmwareTimer.IsEnabled = false;
                            ResultText.Content = "Update Fail!";
                        }
                    }
                    break;
                case 14:
                    for (int i = 28672; i < 30720; i++)
                    {

                        framedata[i - 28672 + 4] = FWFILE[i];

                    }
                    framedata[0] = 0x0A;
                    framedata[1] = 0x08; // cmd
                    framedata[2] = 0x0E; // index
                    framedata[3] = 0x00; // check sume
                    for (int i = 4; i < 2053; i++)
                    {
                        crc += framedata[i];
                    }
                    if (crc != 0)
                    {
                        crc = Convert.ToByte(0xFF - crc + 1);
                    }
                    framedata[3] = crc;

                    if (!MainPage.Functions.SetFeature(framedata, Device[6][0]))
                    {
                        UpdateFirmwareTimer.IsEnabled = false;
                        ResultText.Content = "Update Fail!";
                    }
                    else
                    {
                        MainPage.Functions.DelayTime(FWupdatedelay);
                        byte[] getFeatures = MainPage.Functions.GetFeature(0, Device[0][0], 9);
                        if (getFeatures[1] == 0xB0)
                        {
                            progress.Width = 372;
                            progress.Height = 31;
                            MainPage.LabelSet.BackGround(progress, new Uri("pack://application:,,,/Resources/ProgressBar100.bmp"));

                        }
                        else
                        {
                            UpdateFirmwareTimer.IsEnabled = false;
                            ResultText.Content = "Update Fail!";
                        }
                    }
                    break;
                case 15:
                    // The final block, FWFILE[30720..32767], ends exactly at the image's
                    // 32768-byte length.
                    for (int i = 30720; i < 32768; i++)
                    {

                        framedata[i - 30720 + 4] = FWFILE[i];

                    }
                    framedata[0] = 0x0A;
                    framedata[1] = 0x08; // cmd
                    framedata[2] = 0x0F; // index
                    framedata[3] = 0x00; // check sume
                    for (int i = 4; i < 2053; i++)
                    {
                        crc += framedata[i];
                    }
                    if (crc != 0)
                    {
                        crc = Convert.ToByte(0xFF - crc + 1);
                    }
                    framedata[3] = crc;

                    if (!MainPage.Functions.SetFeature(framedata, Device[6][0]))
                    {
                        UpdateFirmwareTimer.IsEnabled = false;
                        ResultText.Content = "Update Fail!";
                    }
                    else
                    {
                        MainPage.Functions.DelayTime(FWupdatedelay);
                        // As for earlier blocks, completion is reported only on a 0xB0 status.
                        byte[] getFeatures = MainPage.Functions.GetFeature(0, Device[0][0], 9);
                        if (getFeatures[1] == 0xB0)
                        {
                            progress.Width = 402;
                            progress.Height = 31;
                            MainPage.LabelSet.BackGround(progress, new Uri("pack://application:,,,/Resources/ProgressBar100.bmp"));
                            // After the last block is accepted, a 3-byte report with 0xC4 and 0x01
                            // goes to Device[0][0]. Its result is not checked, so the completion
                            // message appears either way.
                            byte[] SendCMD = new byte[3];
                            SendCMD[1] = 0xC4;
                            SendCMD[2] = 0x01;
                            MainPage.Functions.SetFeature(SendCMD, Device[0][0]);
                            MainPage.LabelSet.BackGround(ok, new Uri("pack://application:,,,/Resources/Btn_Finished_01Normal.bmp", UriKind.Absolute));
                            ResultText.Content = "Firmware update complete!";
                            UpdateFirmwareTimer.IsEnabled = false;
                            // buttonisenable and updateSuccess together turn OK into the Finished
                            // button, whose click shuts the application down.
                            buttonisenable = true;
                            updateSuccess = true;
                            // With the increment at the end of the tick this becomes 0, the same
                            // value a new scan would set.
                            FwUpdateStatus = -1;
                        }
                        else
                        {
                            UpdateFirmwareTimer.IsEnabled = false;
                            ResultText.Content = "Update Fail!";
                        }

                    }
                    break;
                // Reached only if the timer ticks with an index outside 0–15, such as after a
                // failed tick leaves it running. Here it is stopped and the index is reset to 0.
                default:
                    UpdateFirmwareTimer.IsEnabled = false;
                    FwUpdateStatus = -1;
                    break;
            }
            // The close button is re-enabled by matching the exact result text. A failure in any
            // block, or completion, lets the user close the window again.
            if (ResultText.Content.ToString().Equals("Update Fail!") ||
                ResultText.Content.ToString().Equals("Firmware update complete!"))
            {
                close.IsEnabled = true;
                MainPage.LabelSet.BackGround(close, new Uri("pack://application:,,,/Resources/Btn_Cancel_01Normal.bmp", UriKind.Absolute));
            }

            // Runs on success and failure alike. After a failure the timer is already stopped, and
            // the next scan resets the index to 0.
            FwUpdateStatus++;
        }
        
        /// <summary>
        /// Form Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Timers are configured before the scan is enabled, so the first Tick already has a
            // handler and its one-second interval.
            SetWinFormControl();

            // Loaded runs after the window's native handle exists, so the hook attaches to the
            // real window and starts receiving device-change messages.
            HwndSource.FromHwnd(new WindowInteropHelper(this).Handle).AddHook(WndProc);
            // The first device scan runs one second after load.
            StartListDevice.IsEnabled = true;
        }

        /// <summary>
        /// Marks the press as handled, so ordinary MouseDown handlers further up the tree do not
        /// also react to presses on the OK image.
        /// </summary>
        private void ok_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Rollover image for OK. It shows Finished after success and the rollover image otherwise,
        /// and does nothing while buttonisenable is false.
        /// </summary>
        private void ok_MouseEnter(object sender, MouseEventArgs e)
        {
            if (updateSuccess)
            {
                if (buttonisenable)
                    MainPage.LabelSet.BackGround(ok, new Uri("pack://application:,,,/Resources/Btn_Finished_01Normal.bmp", UriKind.Absolute));
            }
            else if (buttonisenable)
            {
                MainPage.LabelSet.BackGround(ok, new Uri("pack://application:,,,/Resources/Btn_OK_02RollOver.bmp", UriKind.Absolute));
            }
        }


        /// <summary>
        /// Restores the resting image for OK under the same two flags as the enter handler.
        /// </summary>
        private void ok_MouseLeave(object sender, MouseEventArgs e)
        {
            if (updateSuccess)
            {
                if (buttonisenable)
                    MainPage.LabelSet.BackGround(ok, new Uri("pack://application:,,,/Resources/Btn_Finished_01Normal.bmp", UriKind.Absolute));
            }
            else if (buttonisenable)
            {
                MainPage.LabelSet.BackGround(ok, new Uri("pack://application:,,,/Resources/Btn_OK_01Normal.bmp", UriKind.Absolute));
            }

        }

        /// <summary>
        /// Press feedback. After success, the press alone shuts the application down, and the
        /// release handler never gets to act.
        /// </summary>
        private void ok_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (updateSuccess)
            {
                if (buttonisenable)
                {
                    MainPage.LabelSet.BackGround(ok, new Uri("pack://application:,,,/Resources/Btn_Finished_03Click.bmp", UriKind.Absolute));
                    Application.Current.Shutdown();
                }
            }
            else if (buttonisenable)
            {
                MainPage.LabelSet.BackGround(ok, new Uri("pack://application:,,,/Resources/Btn_OK_03Click.bmp", UriKind.Absolute));
            }


        }

        /// <summary>
        /// Starts the update when OK is released. buttonisenable guards against re-entry, because
        /// it is cleared before the timer is enabled.
        /// </summary>
        private void ok_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (updateSuccess)
            {
                if (buttonisenable)
                {
                    MainPage.LabelSet.BackGround(ok, new Uri("pack://application:,,,/Resources/Btn_Finished_03Click.bmp", UriKind.Absolute));
                    Application.Current.Shutdown();
                }
            }
            else if (buttonisenable)
            {
                // Only a device whose scan returned status 0xB0 gets this 3-byte report first. If
                // the write fails, the method returns before the timer starts.
                if (FWVersion[1] == 0xB0) //normal mode
                {
                    byte[] SendCMD = new byte[3];
                    SendCMD[1] = 0xC4;
                    SendCMD[2] = 0x05;
                    if (!MainPage.Functions.SetFeature(SendCMD, Device[0][0]))
                    {
                        ResultText.Content = "Update Fail";
                        return;
                    }
                }
                // The bar image is reset, but its width keeps whatever the last scan or update
                // set.
                MainPage.LabelSet.BackGround(progress, new Uri("pack://application:,,,/Resources/ProgressBar0.bmp"));
                buttonisenable = false;
                MainPage.LabelSet.BackGround(ok, new Uri("pack://application:,,,/Resources/Btn_OK_05Disable.bmp", UriKind.Absolute));
                // The first block is sent 4 s after release. UpdateFirmwareTimer_Tick restores the
                // 1 ms interval on its first run.
                UpdateFirmwareTimer.Interval = new TimeSpan(0, 0, 0, 4, 0);
                UpdateFirmwareTimer.IsEnabled = true;

                // Disabling close during the update keeps it from shutting the application down
                // mid-transfer. The tick handler re-enables it on failure or completion.
                close.IsEnabled = false;
                MainPage.LabelSet.BackGround(close, new Uri("pack://application:,,,/Resources/close_dis.png", UriKind.Absolute));
                ResultText.Content = "Firmware Updating!\nDo not unplug your mouse during firmware updating.";
            }
        }

        /// <summary>
        /// Keeps presses on the close image from reaching ordinary MouseDown handlers further up
        /// the tree.
        /// </summary>
        private void close_MouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
        }

        private void close_MouseEnter(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround(close, new Uri("pack://application:,,,/Resources/Btn_Cancel_02RollOver.bmp", UriKind.Absolute));
        }

        private void close_MouseLeave(object sender, MouseEventArgs e)
        {
            MainPage.LabelSet.BackGround(close, new Uri("pack://application:,,,/Resources/Btn_Cancel_01Normal.bmp", UriKind.Absolute));
        }

        private void close_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MainPage.LabelSet.BackGround(close, new Uri("pack://application:,,,/Resources/Btn_Cancel_03Click.bmp", UriKind.Absolute));
        }

        /// <summary>
        /// Shuts down only when no update is running. A disabled close button receives no mouse
        /// input, so this is a second check.
        /// </summary>
        private void close_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            MainPage.LabelSet.BackGround(close, new Uri("pack://application:,,,/Resources/Btn_Cancel_03Click.bmp", UriKind.Absolute));
            if (!UpdateFirmwareTimer.IsEnabled)
            {
                Application.Current.Shutdown();
            }
        }

        /// <summary>
        /// Starts a window drag only when the last position recorded by Window_MouseMove lies in
        /// the top strip, left of x 390 and above y 35 in window coordinates.
        /// </summary>
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws InvalidOperationException when the left button is no longer
                // down, and the catch below discards that case.
                if ((WindowMouseXY.X < 390) && (WindowMouseXY.Y < 35))
                    DragMove();
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Stores the cursor position relative to the window on every move. The drag check uses
        /// this position, not one taken at the moment of the click.
        /// </summary>
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            WindowMouseXY = Mouse.GetPosition(this);
        }
    }
}
