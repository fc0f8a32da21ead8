/// <summary>
/// ZSC_PolyAddDiv is 0, and ZSC_PolyOrd01 to ZSC_PolyOrd15 take values 1 to 15, each equal to its
/// suffix.
/// </summary>
internal enum ZSCCondTaskEnums
{
    ZSC_PolyAddDiv,
    ZSC_PolyOrd01,
    ZSC_PolyOrd02,
    ZSC_PolyOrd03,
    ZSC_PolyOrd04,
    ZSC_PolyOrd05,
    ZSC_PolyOrd06,
    ZSC_PolyOrd07,
    ZSC_PolyOrd08,
    ZSC_PolyOrd09,
    ZSC_PolyOrd10,
    ZSC_PolyOrd11,
    ZSC_PolyOrd12,
    ZSC_PolyOrd13,
    ZSC_PolyOrd14,
    ZSC_PolyOrd15,
    ZSC_Mask1All = int.MaxValue
}
