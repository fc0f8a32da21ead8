/// <summary>
/// ZSTc1_VerID is 0, ZSTc1_PrmNum is 1, and ZSTc1_RegNum is 128.
/// </summary>
internal enum ZSCTc1Params
{
    ZSTc1_VerID,
    ZSTc1_PrmNum,
    ZSTc1_RegNum = 128
}
