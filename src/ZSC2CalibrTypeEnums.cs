/// <summary>
/// Twelve calibration types numbered 0 to 11, from ZSC2_10PntP3T3 down to ZSC2_2PntP1T0.
/// </summary>
public enum ZSC2CalibrTypeEnums
{
    ZSC2_10PntP3T3,
    ZSC2_9PntP2T3,
    ZSC2_8PntP1T3,
    ZSC2_8PntP3T2,
    ZSC2_7PntP2T2,
    ZSC2_6PntP1T2,
    ZSC2_6PntP3T1,
    ZSC2_5PntP2T1,
    ZSC2_4PntP1T1,
    ZSC2_4PntP3T0,
    ZSC2_3PntP2T0,
    ZSC2_2PntP1T0
}
