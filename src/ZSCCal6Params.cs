/// <summary>
/// Slots 0 to 2; ZSC6_PrmNum is 3, their count, and ZSC6_RegNum is 128.
/// </summary>
internal enum ZSCCal6Params
{
    ZSC6_VerID,
    ZSC6_Vzero,
    ZSC6_Vgain,
    ZSC6_PrmNum,
    ZSC6_RegNum = 128
}
