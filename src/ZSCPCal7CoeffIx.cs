/// <summary>
/// Coefficient indices 0 to 12, ending in two shift slots; ZSCP7IX_CoeffNum is 13, their count.
/// </summary>
internal enum ZSCPCal7CoeffIx
{
    ZSCP7IX_C0,
    ZSCP7IX_C10,
    ZSCP7IX_C11,
    ZSCP7IX_C12,
    ZSCP7IX_C20,
    ZSCP7IX_C22,
    ZSCP7IX_C30,
    ZSCP7IX_C31,
    ZSCP7IX_C32,
    ZSCP7IX_C40,
    ZSCP7IX_C42,
    ZSCP7IX_Shift,
    ZSCP7IX_Shift1,
    ZSCP7IX_CoeffNum
}
