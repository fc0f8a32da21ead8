/// <summary>
/// Indices 0 to 14 form three groups of five, each a weight then C3 to C0; ZSC2_PolyPGOLast is 15,
/// equal to that count, and ZSC2_Mask6All is int.MaxValue.
/// </summary>
internal enum ZSC2PolyCoeffEnums
{
    ZSC2_PolyPCalWgt,
    ZSC2_PolyPCalC3,
    ZSC2_PolyPCalC2,
    ZSC2_PolyPCalC1,
    ZSC2_PolyPCalC0,
    ZSC2_PolyTGainWgt,
    ZSC2_PolyTGainC3,
    ZSC2_PolyTGainC2,
    ZSC2_PolyTGainC1,
    ZSC2_PolyTGainC0,
    ZSC2_PolyTOffWgt,
    ZSC2_PolyTOffC3,
    ZSC2_PolyTOffC2,
    ZSC2_PolyTOffC1,
    ZSC2_PolyTOffC0,
    ZSC2_PolyPGOLast,
    ZSC2_Mask6All = int.MaxValue
}
