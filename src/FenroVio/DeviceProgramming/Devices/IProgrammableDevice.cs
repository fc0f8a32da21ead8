/*
 * Contract for a programmable device: comms start and stop, EEPROM read and write, serial number
 * access and a configuration string; all other members use bool.
 */
namespace FenroVio.DeviceProgramming.Devices;

public interface IProgrammableDevice
{
    bool CommsStatus { get; set; }

    bool StartDUTComms();

    bool StopDUTComms();

    bool WriteEEPROM();

    bool ReadEEPROM();

    string FormatDeviceConfigurationAsString();

    bool WriteSerialNumber(int number);

    bool ReadSerialNumber(out int number);
}
