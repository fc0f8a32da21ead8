namespace PN034_ProgrammingDLL;

/// <summary>
/// Command bytes of the programmer board itself. They sit apart from every chip's command bytes,
/// and none is 0x8F, the board's failure reply.
/// </summary>
public static class Cmd
{
    public const byte StartComms = 0x01;
    public const byte StopComms = 0x02;
    public const byte SetDeviceType = 0x03;
    public const byte PowerCycleDevice = 0x04;
    public const byte SetChannel = 0x05;
    public const byte SetMeasure = 0xC0;
    public const byte BurnInSetMuxChannels = 0xC1;
    public const byte SetInterBoardVolt = 0xC2;
    public const byte BoardStartChannel = 0xC3;
    public const byte ReadBoardSingleChannel = 0xC4;
    public const byte BootloaderCall = 0xC5;
}
