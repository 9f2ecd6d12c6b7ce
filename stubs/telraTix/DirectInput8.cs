// Stand-in for the DirectInput 8 device API (dinput8) that telraTix drives; compiled into
// telraTix.dll. The attached devices are read from the text file named by the environment
// variable TELRATIX_DEVICES, one line a device:
//   name;px;py;pz;rx;ry;rz;sl0;sl1;pressed button numbers separated by spaces
// with the eight axis values in -1..1. The file is read again at every GetDeviceState, so a run
// moves a wheel by rewriting it. No variable or no file: no devices.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace telraTix
{
    public struct IDirectInput8W
    {
        public int deviceCount;
    }

    public struct IDirectInputDevice8W
    {
        public int index;
        public int acquired;
    }

    public unsafe struct DIJOYSTATE
    {
        public float lX, lY, lZ, lRx, lRy, lRz, slider0, slider1;
        public fixed byte rgbButtons[128];
    }

    public static unsafe class DInput8
    {
        static List<string> readDevices()
        {
            List<string> lines = new List<string>();
            string file = Environment.GetEnvironmentVariable("TELRATIX_DEVICES");
            if (file != null && File.Exists(file))
                foreach (string line in File.ReadAllLines(file))
                    if (line.Trim().Length > 0) lines.Add(line);
            return lines;
        }

        public static IDirectInput8W* DirectInput8Create()
        {
            IDirectInput8W* di = (IDirectInput8W*)Marshal.AllocHGlobal(sizeof(IDirectInput8W));
            di->deviceCount = readDevices().Count;
            return di;
        }

        public static string GetDeviceName(IDirectInput8W* di, int index)
        {
            return readDevices()[index].Split(';')[0];
        }

        public static IDirectInputDevice8W* CreateDevice(IDirectInput8W* di, int index)
        {
            IDirectInputDevice8W* device = (IDirectInputDevice8W*)Marshal.AllocHGlobal(sizeof(IDirectInputDevice8W));
            device->index = index;
            device->acquired = 0;
            return device;
        }

        public static void Acquire(IDirectInputDevice8W* device)
        {
            device->acquired = 1;
        }

        public static void Unacquire(IDirectInputDevice8W* device)
        {
            device->acquired = 0;
        }

        /// <summary>0 with the device's state; -1 when it is not acquired or no longer attached.</summary>
        public static int GetDeviceState(IDirectInputDevice8W* device, DIJOYSTATE* state)
        {
            List<string> lines = readDevices();
            if (device->acquired == 0 || device->index >= lines.Count)
                return -1;
            string[] fields = lines[device->index].Split(';');
            float* axes = &state->lX;
            for (int i = 0; i < 8; i++)
                axes[i] = float.Parse(fields[i + 1], CultureInfo.InvariantCulture);
            for (int i = 0; i < 128; i++)
                state->rgbButtons[i] = 0;
            if (fields.Length > 9)
                foreach (string b in fields[9].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    state->rgbButtons[int.Parse(b)] = 0x80;
            return 0;
        }

        public static void Release(void* p)
        {
            Marshal.FreeHGlobal((IntPtr)p);
        }
    }
}
