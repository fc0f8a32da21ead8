/// <summary>
/// Indices 0 to 5: four point targets, then ZSC_PTgtMin and ZSC_PTgtMax.
/// </summary>
internal enum ZSCTgtDataEnums
{
    ZSC_P1tgt,
    ZSC_P2tgt,
    ZSC_P3tgt,
    ZSC_P4tgt,
    ZSC_PTgtMin,
    ZSC_PTgtMax,
    ZSC_Mask4All = int.MaxValue
}
