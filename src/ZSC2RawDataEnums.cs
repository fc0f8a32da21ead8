/// <summary>
/// Indices 0 to 20: CalibrType to Zero2One at 0 to 6, the ten point readings at 7 to 16, and T0raw
/// to T3raw at 17 to 20; ZSC2_Mask2All is int.MaxValue.
/// </summary>
internal enum ZSC2RawDataEnums
{
    ZSC2_CalibrType,
    ZSC2_PNormBits,
    ZSC2_TNormBits,
    ZSC2_PPMinBits,
    ZSC2_PGMinBits,
    ZSC2_POMinBits,
    ZSC2_Zero2One,
    ZSC2_P1AtT0raw,
    ZSC2_P2AtT0raw,
    ZSC2_P3AtT0raw,
    ZSC2_P4AtT0raw,
    ZSC2_P1AtT1raw,
    ZSC2_P2AtT1raw,
    ZSC2_P1AtT2raw,
    ZSC2_P2AtT2raw,
    ZSC2_P1AtT3raw,
    ZSC2_P2AtT3raw,
    ZSC2_T0raw,
    ZSC2_T1raw,
    ZSC2_T2raw,
    ZSC2_T3raw,
    ZSC2_Mask2All = int.MaxValue
}
