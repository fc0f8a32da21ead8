/// <summary>
/// Types 0 to 8 come first; ZSC_02Points to ZSC_16Points run 16 to 30, so n points maps to 14 + n
/// (5 points gives 19); 32 to 256 are single bits, and ZSC_InvMask sets every bit from 7 to 30.
/// </summary>
internal enum ZSCCalibrTypeEnums
{
    ZSC_8PntP3T2,
    ZSC_7PntP2T2,
    ZSC_6PntP1T2,
    ZSC_6PntP3T1,
    ZSC_5PntP2T1,
    ZSC_4PntP1T1,
    ZSC_4PntP3T0,
    ZSC_3PntP2T0,
    ZSC_2PntP1T0,
    ZSC_02Points = 16,
    ZSC_03Points,
    ZSC_04Points,
    ZSC_05Points,
    ZSC_06Points,
    ZSC_07Points,
    ZSC_08Points,
    ZSC_09Points,
    ZSC_10Points,
    ZSC_11Points,
    ZSC_12Points,
    ZSC_13Points,
    ZSC_14Points,
    ZSC_15Points,
    ZSC_16Points,
    ZSC_LinRegr = 32,
    ZSC_QRsolve = 64,
    ZSC_Enhanced = 128,
    ZSC_FixedWghts = 256,
    ZSC_InvMask = 0x7FFFFF80,
    ZSC_Mask0All = int.MaxValue
}
