/// <summary>
/// Indices 0 to 9: four for Giso, then three each for Ropen1 and Ropen2; ZSTc1IX_CoeffNum is 10.
/// </summary>
internal enum ZSCPChkTc1CoeffIx
{
    ZSTc1IX_GisoGain,
    ZSTc1IX_GisoOffBr1,
    ZSTc1IX_GisoOffBr2,
    ZSTc1IX_GisoWeight,
    ZSTc1IX_Ropen1Gain,
    ZSTc1IX_Ropen1Off,
    ZSTc1IX_Ropen1Weight,
    ZSTc1IX_Ropen2Gain,
    ZSTc1IX_Ropen2Off,
    ZSTc1IX_Ropen2Weight,
    ZSTc1IX_CoeffNum
}
