namespace FTDI_Interface_Class
{
    using System;
    using System.Linq;
    using FTD2XX_NET;

    /// <summary>
    /// Owns one FTD2XX device handle and its state. It connects by description, frames outgoing
    /// packets with a length byte and checksum, and parses incoming frames that start with A5 5A.
    /// </summary>
    public class FTDI_Interface
    {
        /// <summary>
        /// Possible FTDI returns
        /// </summary>
        public enum FTDI_Info
        {
            OK = 0,
            CLOSED,
            DATA,
        };

        /// <summary>
        /// Possible byte states used for communciation with processor
        /// </summary>
        private enum ReceiveState
        {
            PREAMBLE_A5 = 0,
            PREAMBLE_5A,
            LENGTH,
            DATA,
        };

        /// <summary>
        /// Defintions
        /// </summary>
        private FTD2XX_NET.FTDI.FT_STATUS ftStatus;
        /// <summary>
        /// This starts as OK, not CLOSED, so TimerCall never connects until Initilise has been
        /// called.
        /// </summary>
        private FTDI_Info FTDIStatus = FTDI_Info.OK;
        private UInt32 ftdiDeviceCount = 0;
        private FTD2XX_NET.FTDI myFtdiDevice = new FTD2XX_NET.FTDI();
        private bool TimedOut = false;
        System.Threading.Timer TimeoutTimer;

        /// <summary>
        /// Initiliase Interface
        /// </summary>
        public void Initilise()
        {
            FTDIStatus = FTDI_Info.CLOSED;
        }
  
        /// <summary>
        /// Timer call, create connection to the FTDI device if it is closed
        /// </summary>
        public FTDI_Info TimerCall(string DeviceName, out string DialogOutput, out byte[] Data, out UInt32 Length)
        {
            Data = null;
            Length = 0;

            try
            {
                DialogOutput = "";

                // When already OK, TimerCall only reports status; it never reads data, and Data
                // and Length always come back empty.
                if (FTDIStatus == FTDI_Info.CLOSED)
                {
                    FTDIStatus = this.CreateConnection(DeviceName, out DialogOutput);
                }                

                return (FTDIStatus);
            }
            catch
            {
                DialogOutput = "Error thrown in FTDI connection";
                return (FTDI_Info.CLOSED);     
            }      
        }

        /// <summary>
        /// Create connection to device based upon device and set parameters
        /// </summary>
        /// <returns>Returns connection stats</returns>        
        private FTDI_Info CreateConnection(string FTDIDeviceName, out string DialogOutput)
        {
            // Internal Defintions
            this.ftStatus = FTDI.FT_STATUS.FT_OK;
            DialogOutput = "";

            // Return the number of FTDI devices
            ftStatus = myFtdiDevice.GetNumberOfDevices(ref ftdiDeviceCount);

            // Check Return Status Value
            if (ftStatus == FTDI.FT_STATUS.FT_OK)
            {
                DialogOutput = DialogOutput + "Number of FTDI devices: " + ftdiDeviceCount.ToString() + " \r\n";
            }
            else
            {
                // Error getting devices
                DialogOutput = DialogOutput + "Failed to get number of devices (error " + ftStatus.ToString() + ") \r\n";
                DialogOutput = DialogOutput + "Device Disconnected \r\n";
                return FTDI_Info.CLOSED;
            }

            // if no devices return and go to rescan
            if (ftdiDeviceCount == 0)
            {
                // Error no devices found
                DialogOutput = DialogOutput + "Failed to get number of devices (error " + ftStatus.ToString() + ") \r\n";
                DialogOutput = DialogOutput + "Device Disconnected \r\n";
                return FTDI_Info.CLOSED;
            }
            else
            {
                // devices are in list - cycle through find name and open based upon name
                FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[ftdiDeviceCount];
                // Populate our device list
                ftStatus = myFtdiDevice.GetDeviceList(ftdiDeviceList);

                if (ftStatus == FTDI.FT_STATUS.FT_OK)
                {
                    for (UInt32 i = 0; i < ftdiDeviceCount; i++)
                    {
                        DialogOutput = DialogOutput + "-----------------------------------\r\n";
                        DialogOutput = DialogOutput + "Device Index: " + i.ToString() + " \r\n";
                        DialogOutput = DialogOutput + "Flags: " + String.Format("{0:x}", ftdiDeviceList[i].Flags) + " \r\n";
                        DialogOutput = DialogOutput + "Type: " + ftdiDeviceList[i].Type.ToString() + " \r\n";
                        DialogOutput = DialogOutput + "ID: " + String.Format("{0:x}", ftdiDeviceList[i].ID) + " \r\n";
                        DialogOutput = DialogOutput + "Location ID: " + String.Format("{0:x}", ftdiDeviceList[i].LocId) + " \r\n";
                        DialogOutput = DialogOutput + "Serial Number: " + ftdiDeviceList[i].SerialNumber.ToString() + " \r\n";
                        DialogOutput = DialogOutput + "Description: " + ftdiDeviceList[i].Description.ToString() + " \r\n";

                        // Matching is exact and case-sensitive on the description. The first match
                        // wins, and any later devices are left out of DialogOutput.
                        if (ftdiDeviceList[i].Description == FTDIDeviceName)
                        {
                            // open devive
                            ftStatus = myFtdiDevice.OpenByDescription(ftdiDeviceList[i].Description);
                            break;
                        }
                        else
                        {
                            // Reset on each non-matching device, so when no description matches
                            // the loop ends with a not-opened status and takes the failure path.
                            ftStatus = FTDI.FT_STATUS.FT_DEVICE_NOT_OPENED;
                        }
                    }
                }

                // Check Return Status Value
                if (ftStatus != FTDI.FT_STATUS.FT_OK)
                {
                    DialogOutput = DialogOutput + "Failed to open device (error " + ftStatus.ToString() + ") \r\n";
                    DialogOutput = DialogOutput + "Device Disconnected \r\n";

                    // Try and reconnect by cycling the port
                    this.ftStatus = myFtdiDevice.Rescan();
                    this.ftStatus = myFtdiDevice.CyclePort();

                    return FTDI_Info.CLOSED;
                }
                else
                {
                    // Device Open
                    DialogOutput = DialogOutput + "Device Open \r\n";
                }

                // Set baud rate
                ftStatus = myFtdiDevice.SetBaudRate(115200);

                // Check Return Status Value
                if (ftStatus != FTDI.FT_STATUS.FT_OK)
                {
                    DialogOutput = DialogOutput + "Failed to set Baud rate (error " + ftStatus.ToString() + ") \r\n";
                    DialogOutput = DialogOutput + "Device Disconnected \r\n";
                    myFtdiDevice.Close();
                    return FTDI_Info.CLOSED;
                }
                else
                {
                    DialogOutput = DialogOutput + "Baud Rate Set \r\n";
                }        
                        
                // Set data characteristics - Data bits, Stop bits, Parity
                ftStatus = myFtdiDevice.SetDataCharacteristics(FTD2XX_NET.FTDI.FT_DATA_BITS.FT_BITS_8, FTD2XX_NET.FTDI.FT_STOP_BITS.FT_STOP_BITS_1, FTD2XX_NET.FTDI.FT_PARITY.FT_PARITY_NONE);

                // Check Return Status Value
                if (ftStatus != FTD2XX_NET.FTDI.FT_STATUS.FT_OK)
                {
                    DialogOutput = DialogOutput + "Failed to set data characteristics (error " + ftStatus.ToString() + ") \r\n";
                    DialogOutput = DialogOutput + "Device Disconnected \r\n";
                    myFtdiDevice.Close();
                    return FTDI_Info.CLOSED;
                }
                else
                {
                    DialogOutput = DialogOutput + "Port Data Characteristics Set \r\n";
                }

                // Set flow control - no flow control
                ftStatus = myFtdiDevice.SetFlowControl(FTDI.FT_FLOW_CONTROL.FT_FLOW_NONE, 0x11, 0x13);
                if (ftStatus != FTD2XX_NET.FTDI.FT_STATUS.FT_OK)
                {
                    DialogOutput = DialogOutput + "Failed to set flow control (error " + ftStatus.ToString() + ") \r\n";
                    DialogOutput = DialogOutput + "Device Disconnected \r\n";
                    myFtdiDevice.Close();
                    return FTDI_Info.CLOSED;
                }
                else
                {
                    DialogOutput = DialogOutput + "Set Flow Control \r\n";
                }

                // Set read timeout to 5 seconds and write timeout to 0
                ftStatus = myFtdiDevice.SetTimeouts(5000, 0);
                if (ftStatus != FTD2XX_NET.FTDI.FT_STATUS.FT_OK)
                {
                    DialogOutput = DialogOutput + "Failed to set timeouts (error " + ftStatus.ToString() + ") \r\n";
                    DialogOutput = DialogOutput + "Device Disconnected \r\n";
                    myFtdiDevice.Close();
                    return FTDI_Info.CLOSED;
                }
                else
                {
                    // Device Connected
                    DialogOutput = DialogOutput + "Set Timeouts \r\n";
                    DialogOutput = DialogOutput + "Device Connected \r\n";
                    DialogOutput = DialogOutput + "-----------------------------------\r\n";
                }

                return FTDI_Info.OK;

             }
        }        

        /// <summary>
        /// Reads and drops whatever is queued in the receive buffer so that a later GetReceiveData
        /// starts at a frame boundary. The status of the availability query is not checked.
        /// </summary>
        public FTDI.FT_STATUS FlushComms()
        {
            UInt32 bytesAvailable = 0;
            UInt32 bytesRead = 0;
            FTDI.FT_STATUS ftStatus;

            myFtdiDevice.GetRxBytesAvailable(ref bytesAvailable);

            if (bytesAvailable != 0)
            {
                byte[] InData = new byte[bytesAvailable];
                ftStatus = myFtdiDevice.Read(InData, bytesAvailable, ref bytesRead);
                return(ftStatus);
            }

            return (FTDI.FT_STATUS.FT_OK);
        }
        
        /// <summary>
        /// check to see if data is available to read if so obtain data
        /// </summary>
        private FTDI_Info CheckForData(out string DialogOutput, out byte[] Data, out UInt32 Length)
        {
            Data = null;
            Length = 0;
            UInt32 NumberOfBytes = 0;
            DialogOutput = "";

            // check for data available and return number of bytes
            ftStatus = myFtdiDevice.GetRxBytesAvailable(ref NumberOfBytes);

            // check number of bytes retruned
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                // Error getting number of bytes, close port
                DialogOutput = DialogOutput + "Failed to get number of bytes available to read (error " + ftStatus.ToString() + ") \r\n";
                DialogOutput = DialogOutput + "Device Disconnected \r\n";
                return FTDI_Info.CLOSED;
            }
            else
            {
                // check data is available
                if (NumberOfBytes == 0)
                {
                    // no bytes available to read
                    return FTDI_Info.OK;
                }
                else
                {
                    // Get data
                    return GetReceiveData(NumberOfBytes, 10, out Data, out Length, out DialogOutput);
                }
            }
        }

        private void Timeout_Event(object obj)
        {
            this.TimedOut = true;
        }

        private void Start_Timeout(int timeout)
        {
            this.TimedOut = false;
            // One-shot timer, with no repeat period. It runs on a thread-pool thread and only sets
            // TimedOut, which the receive loop polls.
            this.TimeoutTimer = new System.Threading.Timer(new System.Threading.TimerCallback(Timeout_Event), null, timeout, System.Threading.Timeout.Infinite);
        }

        private void Stop_Timeout()
        {
            this.TimeoutTimer.Dispose();
            this.TimedOut = false;
        }

        /// <summary>
        /// Waits up to timeout ms for one frame: A5, 5A, a length byte, then that many data bytes.
        /// recLength is the size of the buffer, so it must be larger than the expected payload. It
        /// returns OK with Data and Length set, or CLOSED on a driver error, an overflow or a
        /// timeout.
        /// </summary>
        public FTDI_Info GetReceiveData(UInt32 recLength, int timeout, out byte[] Data, out UInt32 Length, out string DialogOutput)
        {
            UInt32 NumberOfBytes = 0;
            DialogOutput = "";
            Length = 0;

            Data = new byte[recLength];

            // re-initlaise variables           
            UInt32 NumRead = 0;
            // This is a byte, so a frame can carry at most 255 data bytes.
            byte DataCount = 0;
            ReceiveState state = ReceiveState.PREAMBLE_A5;

            this.Start_Timeout(timeout);

            // Polls about every millisecond until a full frame is parsed or the timer fires.
            while (!this.TimedOut)
            {
                // Check to see if any bytes are available to be read yet
                ftStatus = myFtdiDevice.GetRxBytesAvailable(ref NumberOfBytes);

                // check number of bytes retruned
                if (ftStatus != FTDI.FT_STATUS.FT_OK)
                {
                    // Error getting number of bytes, close port
                    DialogOutput = DialogOutput + "Failed to get number of bytes available to read (error " + ftStatus.ToString() + ") \n";
                    DialogOutput = DialogOutput + "Device Disconnected \r\n";
                    this.Stop_Timeout();
                    return FTDI_Info.CLOSED;
                }

                if (NumberOfBytes != 0)
                {
                    // Have found some data so read it
                    byte[] dataTemp = new byte[NumberOfBytes];

                    // attempt to read data
                    ftStatus = myFtdiDevice.Read(dataTemp, NumberOfBytes, ref NumRead);

                    // check read status
                    if (ftStatus != FTDI.FT_STATUS.FT_OK)
                    {
                        this.Stop_Timeout();
                        return FTDI_Info.CLOSED;
                    }

                    // Parser state carries over between reads, so a frame may be split across
                    // several driver reads. Bytes after the end of a frame in the same read are
                    // dropped.
                    foreach (byte Data_byte in dataTemp)
                    {
                        switch (state)
                        {
                            case ReceiveState.PREAMBLE_A5:
                                // check for first part of preamble a5
                                if (Data_byte == 0xa5)
                                {
                                    state = ReceiveState.PREAMBLE_5A;
                                }
                                else
                                {
                                    // Any byte other than A5 keeps the parser hunting, which skips
                                    // noise before a frame.
                                    state = ReceiveState.PREAMBLE_A5;
                                }
                                break;

                            case ReceiveState.PREAMBLE_5A:
                                // check for second part of preamble 5A
                                if (Data_byte == 0x5a)
                                {
                                    state = ReceiveState.LENGTH;
                                }
                                else
                                {
                                    // A second byte that is not 5A restarts the hunt, unless that
                                    // byte is A5, so the sequence A5 A5 5A is still found.
                                    state = (Data_byte == 0xa5) ? ReceiveState.PREAMBLE_5A : ReceiveState.PREAMBLE_A5;
                                }
                                break;

                            case ReceiveState.LENGTH:
                                // 1 byte length of data
                                Length = Data_byte;
                                // A length of 0 ends the frame here, because DataCount is checked
                                // only after a data byte has been stored.
                                if (Length == 0)
                                {
                                    this.Stop_Timeout();
                                    return FTDI_Info.OK;
                                }
                                state = ReceiveState.DATA;
                                break;

                            case ReceiveState.DATA:
                                // attempt to receive n bytes of data from length received
                                Data[DataCount++] = Data_byte;

                                // Fails when only one free slot is left. For example, with
                                // recLength 10, the 9th data byte aborts, so a frame is accepted
                                // only if Length is 8 or less.
                                if (Data.Length < (DataCount + 1))
                                {
                                    DialogOutput = DialogOutput + "Erroneous Data Received: - " + BitConverter.ToString(dataTemp).Replace(" ", " ") + "\r\n";

                                    this.Stop_Timeout();
                                    return FTDI_Info.CLOSED;
                                }

                                // check for number of bytes received and length
                                if (DataCount == Length)
                                {
                                    DialogOutput = DialogOutput + "Data Received: - " + BitConverter.ToString(Data).Replace(" ", " ") + "\r\n";

                                    // stop timer
                                    this.Stop_Timeout();
                                    return FTDI_Info.OK;
                                }
                                break;
                        }
                    }
                }
                System.Threading.Thread.Sleep(1);
            }

            this.Stop_Timeout();
            DialogOutput = DialogOutput + "Read Operation Timed Out \n";
            DialogOutput = DialogOutput + "Device Disconnected \r\n";
            return FTDI_Info.CLOSED;
        }

        /// <summary>
        /// Frame sent: [Length][Data...][checksum]. It has no A5 5A preamble, unlike received
        /// frames. Length must fit in one byte, since the cast keeps only the low 8 bits, and Data
        /// must hold at least Length bytes. Nothing is sent while the status is CLOSED.
        /// </summary>
        public FTDI_Info SendData(Byte[] Data, Int32 Length, out String DialogOutput)
        {
            DialogOutput = "";

            if (FTDIStatus != FTDI_Info.CLOSED)
            {
                Byte[] OutBuffer = new Byte[Length + 2];
                OutBuffer[0] = (Byte)Length;

                for (int i = 0; i < Length; i++)
                {
                    OutBuffer[i + 1] = Data[i];
                }

                // create Checksum
                OutBuffer[Length + 1] = this.GenCheckSum(Length, Data);

                UInt32 bytesWritten = 0;
                this.ftStatus = myFtdiDevice.Write(OutBuffer, Length + 2, ref bytesWritten);

                // Check Return Status Value
                if (ftStatus != FTDI.FT_STATUS.FT_OK)
                {
                    DialogOutput = DialogOutput + "Failed to write to device (error " + ftStatus.ToString() + ") \r\n";
                    DialogOutput = DialogOutput + "Device Disconnected \r\n";

                    myFtdiDevice.Close();
                    FTDIStatus = FTDI_Info.CLOSED;
                    return FTDIStatus;
                }
                else
                {
                    DialogOutput = DialogOutput + "Data sent: - " + BitConverter.ToString(OutBuffer).Replace(" ", " ") + "\n";
                }

                return FTDIStatus;
            }
            else
            {
                return FTDIStatus;
            }
        }

        /// <summary>
        /// Sends Data raw, with no framing or checksum. On failure it marks the link CLOSED, but it
        /// writes even when the link is already closed.
        /// </summary>
        public void Transmit(byte[] Data, out string DialogOutput)
        {
            DialogOutput = "";
            UInt32 bytesWritten = 0;

            this.ftStatus = myFtdiDevice.Write(Data, Data.Length, ref bytesWritten);

            // Check Return Status Value
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                DialogOutput = DialogOutput + "Failed to write to device (error " + ftStatus.ToString() + ") \r\n";
                DialogOutput = DialogOutput + "Device Disconnected \r\n";

                myFtdiDevice.Close();
                FTDIStatus = FTDI_Info.CLOSED;
            }
            else 
            {
                DialogOutput = DialogOutput + "Data transmitted\r\n"; ;
            }
        }
        
        /// <summary>
        /// Generate a 2s complement checksum for the packet to be sent - 1 byte checksum which can provide
        /// 1:256 check in that even if the checksum is correct there is 1:256 chance the data is correct.
        /// bot its fast
        /// </summary>
        private Byte GenCheckSum(Int32 Length, Byte[] Data)
        {
            Int32 Sum = 0;              // define variable to sum the byte values
            Int32 UpperByte = 0;        // upper byte from the addition summation
            Int32 LowerByte = 0;        // lower byte from the addition summation
            Int32 Mask = 0xFF;          // mask to get lower and upper 

            // Checksum is obtained by summing the bytes of the message together based upon length, 
            // any overflow is added back into the summed value of the lower byte then finally the
            // the result is summed with a two's complement of the summed value
            for (Int32 i = 0; i < Length; i++)
            {
                Sum = Data[i] + Sum;
            }

            // check if we have an overflow in bits 16 downto 8
            if (Sum > 255)
            {
                // get upper byte
                UpperByte = Sum >> 8;

                // get lower byte
                LowerByte = Sum & Mask;

                // add back overflow
                Sum = UpperByte + LowerByte;
            }

            // inverse value
            Sum = ~Sum;

           // mask upper unused byte
            Sum = Sum & Mask;

            // ignore lower byte as it shows 0x00 and we dont care we just need checksum
            return (byte)Sum;
        }        
    }
}
