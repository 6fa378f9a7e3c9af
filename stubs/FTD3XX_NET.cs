// STAND-IN for FTD3XX_NET (FTDI's .NET wrapper of the D3XX USB 3.0 driver).
// This is not the real library: only the types and members that RadioControl / WelveTor call are here.
// There is no D3XX driver here: no device is ever found, and every open, read and write fails.
using System.Collections.Generic;

namespace FTD3XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK = 0, FT_INVALID_HANDLE, FT_DEVICE_NOT_FOUND, FT_DEVICE_NOT_OPENED, FT_IO_ERROR,
            FT_INSUFFICIENT_RESOURCES, FT_INVALID_PARAMETER, FT_INVALID_BAUD_RATE, FT_DEVICE_NOT_OPENED_FOR_ERASE,
            FT_DEVICE_NOT_OPENED_FOR_WRITE, FT_FAILED_TO_WRITE_DEVICE, FT_EEPROM_READ_FAILED, FT_EEPROM_WRITE_FAILED,
            FT_EEPROM_ERASE_FAILED, FT_EEPROM_NOT_PRESENT, FT_EEPROM_NOT_PROGRAMMED, FT_INVALID_ARGS,
            FT_NOT_SUPPORTED, FT_OTHER_ERROR,
        }

        public class FT_DEVICE_INFO
        {
            public uint Flags;
            public uint Type;
            public uint ID;
            public uint LocId;
            public string SerialNumber = "";
            public string Description = "";
        }

        public bool IsOpen => false;

        public FT_STATUS CreateDeviceInfoList(out uint deviceCount) { deviceCount = 0; return FT_STATUS.FT_OK; }
        public FT_STATUS GetDeviceInfoList(out List<FT_DEVICE_INFO> deviceList) { deviceList = new List<FT_DEVICE_INFO>(); return FT_STATUS.FT_OK; }
        public string GetSerialNumber(FT_DEVICE_INFO info) => info?.SerialNumber ?? "";
        public string GetDescription(FT_DEVICE_INFO info) => info?.Description ?? "";
        public FT_STATUS OpenByIndex(uint index) => FT_STATUS.FT_DEVICE_NOT_FOUND;
        public FT_STATUS OpenBySerialNumber(string serialNumber) => FT_STATUS.FT_DEVICE_NOT_FOUND;
        public FT_STATUS ReadPipe(byte pipeId, byte[] buffer, uint bytesToRead, ref uint bytesRead) { bytesRead = 0; return FT_STATUS.FT_DEVICE_NOT_OPENED; }
        public FT_STATUS WritePipe(byte pipeId, byte[] buffer, uint bytesToWrite, ref uint bytesWritten) { bytesWritten = 0; return FT_STATUS.FT_DEVICE_NOT_OPENED; }
        public FT_STATUS Close() => FT_STATUS.FT_OK;
    }
}

// The project also names the namespace FTD3XX in a using directive and calls none of its types.
namespace FTD3XX { public static class NamespacePlaceholder { } }
