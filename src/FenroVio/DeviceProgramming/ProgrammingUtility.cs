/*
 * Frames device commands for an FTDI link and returns the raw reply for the device classes to
 * check. Command puts the command byte before any payload, SendData wraps that body in a 0xA5 0x5A
 * header with a length byte, sends it and waits for the reply, and isFail decides whether a reply
 * counts as failure. Transport failures come back as null, which isFail treats as failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using FTDI_Interface_Class;


namespace FenroVio.DeviceProgramming
{
    public class ProgrammingUtility
    {
        private PN034_ProgrammingDLL.DebugOutputContainerDefinition debugTraceContainer;
        FTDI_Interface fTDI = null;

        /// <summary>
        /// Scales every receive timeout: a 400 ms command waits 1200 ms when this is 3.
        /// </summary>
        public uint DelayMultiplier { get; set; } = 1;
        public ProgrammingUtility(FTDI_Interface fTDI, PN034_ProgrammingDLL.DebugOutputContainerDefinition debugOutput)
        {
            this.fTDI = fTDI;
            debugTraceContainer = debugOutput;
        }

        public void GenericOutputDebug(string Text)
        {
            // Blank text or no sink means nothing is emitted.
            if (string.IsNullOrWhiteSpace(Text) || debugTraceContainer == null) return;
            debugTraceContainer(Text);
        }

        /// <summary>
        /// Sends a command byte with no payload, so the packet body is one byte long. A status-only
        /// reply is one byte, the default length.
        /// </summary>
        public byte[] Command(byte CMD, int timeout, uint expectedRecLen = 1)
        {
            byte[] Command = new byte[1];
            Command[0] = CMD;
            return SendData(Command, timeout, expectedRecLen);

        }

        /// <summary>
        /// The body is the command byte followed by data, so a 2-byte payload gives a 3-byte body.
        /// </summary>
        public byte[] Command(byte CMD,byte[] data, int timeout, uint expectedRecLen = 1)
        {
            byte[] packet = new byte[1+data.Length];
            packet[0] = CMD;
             
            data.CopyTo(packet,1);
            return SendData(packet, timeout, expectedRecLen);
        }

        

        /// <summary>
        /// Fails on null or when the first byte is 0x8F; any other first byte, or an empty array,
        /// counts as success.
        /// </summary>
        public bool isFail(byte[] value)
        {
            if (value != null)
            {
                if (value.Count() != 0)
                {
                    if(value[0]== 0x8F)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// Sends 0xA5, 0x5A, the body length, then the body: command 0x2D with payload 0x20 goes
        /// out as A5 5A 02 2D 20. The length is cast to a byte, so a body over 255 bytes would
        /// wrap.
        /// </summary>
        private byte[] SendData(byte[] data, int timeout_ms, uint expectedByteLengthReceived)
        {
            FTDI_Interface.FTDI_Info status;
            byte[] ReceiveData = new byte[data.Length + 3];
            ReceiveData[0] = 0xA5;
            ReceiveData[1] = 0x5A;
            ReceiveData[2] = (byte)(data.Length);
            data.CopyTo(ReceiveData, 3);
            string outputMessage;

            status = fTDI.SendData(ReceiveData, ReceiveData.Length,out outputMessage);

            if (status != FTDI_Interface.FTDI_Info.OK)
            {
                GenericOutputDebug("Failed to Send Data\r\n");
                return null;
            }

            GenericOutputDebug(outputMessage);
         
            // Asks for four bytes more than the expected reply length, e.g. 60 for the 56 of
            // MLX90320_Read_All, and reuses ReceiveData to hold what came back.
            status = fTDI.GetReceiveData((expectedByteLengthReceived + 4),(int)(timeout_ms * DelayMultiplier), out ReceiveData, out uint readBytes, out outputMessage);

            if (status != FTDI_Interface.FTDI_Info.OK)
            {
                GenericOutputDebug(outputMessage);
                GenericOutputDebug("Failed to Receive Data\r\n");
                return null;
            }

            // A read of zero bytes counts as failure and returns null.
            if ((readBytes > 0) && (ReceiveData != null))
            {
                GenericOutputDebug(outputMessage);
                return ReceiveData;
            }

            GenericOutputDebug("Failed to read from DUT \r\n");
            GenericOutputDebug(outputMessage);
            return null;


        }
    }
}
