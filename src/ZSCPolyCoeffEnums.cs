/// <summary>
/// Indices 0 to 12: five PCal entries, then four each for TGain and TOff with no C3;
/// ZSC_PolyPGOLast is 13.
/// </summary>
internal enum ZSCPolyCoeffEnums
{
    ZSC_PolyPCalWgt,
    ZSC_PolyPCalC3,
    ZSC_PolyPCalC2,
    ZSC_PolyPCalC1,
    ZSC_PolyPCalC0,
    ZSC_PolyTGainWgt,
    ZSC_PolyTGainC2,
    ZSC_PolyTGainC1,
    ZSC_PolyTGainC0,
    ZSC_PolyTOffWgt,
    ZSC_PolyTOffC2,
    ZSC_PolyTOffC1,
    ZSC_PolyTOffC0,
    ZSC_PolyPGOLast,
    ZSC_Mask6All = int.MaxValue
}
