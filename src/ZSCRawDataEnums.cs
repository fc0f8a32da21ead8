/// <summary>
/// Indices 0 to 17 with no T3 readings, so T0raw to T2raw sit at 15 to 17, directly after P2AtT2raw
/// at 14.
/// </summary>
internal enum ZSCRawDataEnums
{
    ZSC_CalibrType,
    ZSC_PNormBits,
    ZSC_TNormBits,
    ZSC_PPMinBits,
    ZSC_PGMinBits,
    ZSC_POMinBits,
    ZSC_Zero2One,
    ZSC_P1AtT0raw,
    ZSC_P2AtT0raw,
    ZSC_P3AtT0raw,
    ZSC_P4AtT0raw,
    ZSC_P1AtT1raw,
    ZSC_P2AtT1raw,
    ZSC_P1AtT2raw,
    ZSC_P2AtT2raw,
    ZSC_T0raw,
    ZSC_T1raw,
    ZSC_T2raw,
    ZSC_Mask2All = int.MaxValue
}
