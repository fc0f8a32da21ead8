/// <summary>
/// Four weight slots at 0 to 3, then sixteen coefficients from ZSC_PolyCfnF down to ZSC_PolyCfn0 at
/// 4 to 19; ZSC_PolyLast is 20.
/// </summary>
internal enum ZSCPureCoeffEnums
{
    ZSC_PolyWgt30,
    ZSC_PolyWgt74,
    ZSC_PolyWgtB8,
    ZSC_PolyWgtFC,
    ZSC_PolyCfnF,
    ZSC_PolyCfnE,
    ZSC_PolyCfnD,
    ZSC_PolyCfnC,
    ZSC_PolyCfnB,
    ZSC_PolyCfnA,
    ZSC_PolyCfn9,
    ZSC_PolyCfn8,
    ZSC_PolyCfn7,
    ZSC_PolyCfn6,
    ZSC_PolyCfn5,
    ZSC_PolyCfn4,
    ZSC_PolyCfn3,
    ZSC_PolyCfn2,
    ZSC_PolyCfn1,
    ZSC_PolyCfn0,
    ZSC_PolyLast,
    ZSC_Mask7All = int.MaxValue
}
