internal enum ZSCTgtDataExtEnums
{
    ZSC_P01tgt,
    ZSC_P02tgt,
    ZSC_P03tgt,
    ZSC_P04tgt,
    ZSC_P05tgt,
    ZSC_P06tgt,
    ZSC_P07tgt,
    ZSC_P08tgt,
    ZSC_P09tgt,
    ZSC_P10tgt,
    ZSC_P11tgt,
    ZSC_P12tgt,
    /// <summary>
    /// P13tgt is 12 and P14tgt 13, so P15tgt is 14, P16tgt 15 and TgtLast 16.
    /// </summary>
    ZSC_P13tgt = 12,
    ZSC_P14tgt = 13,
    ZSC_P15tgt,
    ZSC_P16tgt,
    ZSC_TgtLast,
    ZSC_Mask5All = int.MaxValue
}
