namespace FenroVio.DeviceProgramming.Devices;

/// <summary>
/// ZSC31050 command bytes as the programmer board takes them: the single commands from 0x32 up,
/// the two burst commands at 0x62 and 0x63.
/// </summary>
public enum CmdByte : byte
{
    START_CM = 0x32,
    STRT_CYC_EEP,
    STRT_CYC_RAM,
    READ_RAM,
    READ_EEP,
    CFG_SIF_TO_OWI,
    CFG_SIF_TO_SPI,
    SET_DAC,
    START_OM,
    START_NOM,
    START_CMD,
    WRITE_RAM,
    WRITE_EEP,
    COPY_EEP2RAM,
    COPY_RAM2EEP,
    GET_EEP_SIGN,
    GEN_EEP_SIGN,
    GET_RAM_SIGN,
    GEN_RAM_SIGN,
    CLEAR_EEP,
    ROM_VERSION,
    START_AD_P,
    START_AD_T1,
    START_AD_T2,
    START_AD_PAZ,
    START_AD_TAZ1,
    START_AD_TAZ2,
    START_AD_P_AZC,
    START_AD_T1_AZC,
    START_AD_T2_AZC,
    START_AD_CMV_AZC,
    READ_ALL = 0x62,
    WRITE_ALL = 0x63
}
