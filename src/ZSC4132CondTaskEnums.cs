/// <summary>
/// Values start at 4096, so ZSC4132_PolyT1P3 is 4097 and ZSC4132_PolyT2 is 4098.
/// </summary>
internal enum ZSC4132CondTaskEnums
{
    ZSC4132_PolyT1P2 = 4096,
    ZSC4132_PolyT1P3,
    ZSC4132_PolyT2,
    ZSC4132_Mask1All = int.MaxValue
}
