/// <summary>
/// Slots 0 to 5; ZSC7_PrmNum is 6, their count, and ZSC7_RegNum is 128.
/// </summary>
internal enum ZSCCal7Params
{
    ZSC7_VerID,
    ZSC7_Tzero,
    ZSC7_Tgain,
    ZSC7_TselfGain,
    ZSC7_TselfOff,
    ZSC7_Tcold2Self,
    ZSC7_PrmNum,
    ZSC7_RegNum = 128
}
