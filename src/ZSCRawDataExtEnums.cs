/// <summary>
/// ZSC_PolyType is 4; ZSC_P01raw to ZSC_P16raw run 7 to 22, so Pn is 6 + n, and ZSC_RawLast is 23.
/// </summary>
internal enum ZSCRawDataExtEnums
{
    ZSC_PolyType = 4,
    ZSC_P01raw = 7,
    ZSC_P02raw,
    ZSC_P03raw,
    ZSC_P04raw,
    ZSC_P05raw,
    ZSC_P06raw,
    ZSC_P07raw,
    ZSC_P08raw,
    ZSC_P09raw,
    ZSC_P10raw,
    ZSC_P11raw,
    ZSC_P12raw,
    ZSC_P13raw,
    ZSC_P14raw,
    ZSC_P15raw,
    ZSC_P16raw,
    ZSC_RawLast,
    ZSC_Mask3All = int.MaxValue
}
