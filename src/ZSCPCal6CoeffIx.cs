/// <summary>
/// Coefficient indices 0 to 13, ending in ZSCP6IX_Shift; ZSCP6IX_CoeffNum is 14, their count.
/// </summary>
internal enum ZSCPCal6CoeffIx
{
    ZSCP6IX_C0,
    ZSCP6IX_C00,
    ZSCP6IX_C02,
    ZSCP6IX_C10,
    ZSCP6IX_C11,
    ZSCP6IX_C12,
    ZSCP6IX_C20,
    ZSCP6IX_C22,
    ZSCP6IX_C30,
    ZSCP6IX_C31,
    ZSCP6IX_C32,
    ZSCP6IX_C40,
    ZSCP6IX_C42,
    ZSCP6IX_Shift,
    ZSCP6IX_CoeffNum
}
