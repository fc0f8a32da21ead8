// Stand-in for FTDI's managed driver (FTD2XX_NET.dll), which no registry serves and which needs a
// USB device these machines lack. It offers the members the program calls and shows one device,
// the programmer board "Mass Calibrator": every frame written to it goes to the Board emulator and
// its reply is queued for Read.
using System;
using System.Collections.Generic;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_INVALID_PARAMETER,
            FT_IO_ERROR
        }

        public enum FT_DEVICE
        {
            FT_DEVICE_232R = 5
        }

        public class FT_DEVICE_INFO_NODE
        {
            public uint Flags;
            public FT_DEVICE Type;
            public uint ID;
            public uint LocId;
            public string SerialNumber;
            public string Description;
        }

        public class FT_DATA_BITS { public const byte FT_BITS_8 = 8; }
        public class FT_STOP_BITS { public const byte FT_STOP_BITS_1 = 0; }
        public class FT_PARITY { public const byte FT_PARITY_NONE = 0; }
        public class FT_FLOW_CONTROL { public const ushort FT_FLOW_NONE = 0; }

        const string Description = "Mass Calibrator";

        readonly Queue<byte> received = new Queue<byte>();
        bool open;

        /// <summary>Test switch: the next call that needs the device open fails, as on a driver error.</summary>
        public static bool FailNext;

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = 1;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            if (devicelist == null || devicelist.Length < 1) return FT_STATUS.FT_INVALID_PARAMETER;
            devicelist[0] = new FT_DEVICE_INFO_NODE
            {
                Type = FT_DEVICE.FT_DEVICE_232R, ID = 0x04036001, LocId = 0x11, SerialNumber = "MC000001", Description = Description
            };
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByDescription(string description)
        {
            // As with the driver, an open device opens again only once it has been closed.
            if (open) return FT_STATUS.FT_DEVICE_NOT_OPENED;
            open = description == Description;
            return open ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_FOUND;
        }

        public FT_STATUS Rescan() => FT_STATUS.FT_OK;
        public FT_STATUS CyclePort() => FT_STATUS.FT_OK;
        public FT_STATUS Close() { open = false; return FT_STATUS.FT_OK; }
        public FT_STATUS SetBaudRate(uint baud) => Opened();
        public FT_STATUS SetDataCharacteristics(byte dataBits, byte stopBits, byte parity) => Opened();
        public FT_STATUS SetFlowControl(ushort flow, byte xon, byte xoff) => Opened();
        public FT_STATUS SetTimeouts(uint readMs, uint writeMs) => Opened();

        FT_STATUS Opened()
        {
            if (FailNext) { FailNext = false; return FT_STATUS.FT_IO_ERROR; }
            return open ? FT_STATUS.FT_OK : FT_STATUS.FT_DEVICE_NOT_OPENED;
        }

        public FT_STATUS GetRxBytesAvailable(ref uint rxQueue)
        {
            lock (received) rxQueue = (uint)received.Count;
            return Opened();
        }

        public FT_STATUS Read(byte[] buf, uint toRead, ref uint read)
        {
            read = 0;
            lock (received)
                while (read < toRead && read < buf.Length && received.Count > 0)
                    buf[read++] = received.Dequeue();
            return Opened();
        }

        /// <summary>
        /// Takes one frame as the program writes it, [L] A5 5A n CMD payload [CS], hands it to the
        /// board and queues the board's reply.
        /// </summary>
        public FT_STATUS Write(byte[] buf, int toWrite, ref uint written)
        {
            FT_STATUS status = Opened();
            if (status != FT_STATUS.FT_OK) return status;
            written = (uint)toWrite;
            byte[] frame = new byte[toWrite];
            Array.Copy(buf, frame, toWrite);
            byte[] reply = Board.Shared.Receive(frame);
            lock (received)
                foreach (byte b in reply) received.Enqueue(b);
            return FT_STATUS.FT_OK;
        }
    }
}
