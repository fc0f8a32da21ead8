/*
 * Drives a device programmer through an FTDI interface, runs calibration maths that turn measured
 * bridge and temperature readings into EEPROM coefficients, and maps calibration error codes to
 * text. Initialisation builds the shared programming utility. SetDevice then creates the device
 * object and gives it the matching EEPROM map held here. The async wrappers run the device's
 * comms, EEPROM, measurement and serial-number calls on a worker thread and report through the
 * Operation and Progress delegates. The calibration routines either call the native RBIC1 library
 * or compute MLX90320 settings in managed code, and they store results in the same maps. Across
 * the programmer commands and device calls, a bool of true means failure and false means success.
 */
using System;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Drawing.Imaging;
using FenroVio.DeviceProgramming;
using FTDI_Interface_Class;
using FenroVio.DeviceProgramming.Devices;
namespace PN034_ProgrammingDLL
{
	public class ProgrammingDLL
	{
		/// <summary>
		/// Native calibration solver that returns 0 on success or an error code that ZMDIErrorCode
		/// can translate. Its coefficient outputs list C6 ahead of C5, and CalibrateDUT passes its
		/// own C6 and C5 into those two slots by name, so this parameter order must match the
		/// native export.
		/// </summary>
		[DllImport("RBIC1.dll", EntryPoint = "ZMD31050_cal1", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern long ZMD31050_cal1(float Zp1m, float Zp2mtest, float Zp3m, float Zp4m, float Zp1u,
		float Zp2u, float Zp1l, float Zp2l, float A, float B, float M, float M2, float Ztmed, float Ztupp,
		float Ztlow, int adc_reso, ref float C0, ref float C1, ref float C2, ref float C3, ref float C4, ref float C6, ref float C5,
		ref float C7);

		/// <summary>
		/// Native temperature fit through three points (low, upper, mid) that returns its three
		/// coefficients through the ref arguments.
		/// </summary>
		[DllImport("RBIC1.dll", EntryPoint = "TQuad", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern bool TQuad(float Ztlow, float Ztupp, float Ztmed,
			float Tlow, float Tupp, float Tmed, int adc_reso, ref float Ct0, ref float Ct1, ref float Ct2);

		/// <summary>
		/// Native linear temperature fit through the mid and upper points that returns two
		/// coefficients through the ref arguments.
		/// </summary>
		[DllImport("RBIC1.dll", EntryPoint = "TLin", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
		public static extern bool TLin(float Ztmed, float Ztupp,
			float Tmed, float Tupp, ref float Ct0, ref float Ct1);

		public DebugOutputContainerDefinition DebugTraceContainer;
		/// <summary>
		/// Every async wrapper calls Operation and Progress from inside Task.Run, so their handlers
		/// run on a thread-pool thread, not on the caller's thread.
		/// </summary>
		public OperationDefinition Operation;
		public ProgressDefinition Progress;

		private ProgrammingUtility programmingUtility;

		/// <summary>
		/// Holds the status from the most recent TimerEvent poll.
		/// </summary>
		public FTDI_Interface.FTDI_Info progcommsStatus;
		/// <summary>
		/// Set only by SetDeviceType, and only after the programmer has accepted the new type.
		/// </summary>
		public DeviceType deviceType;
		/// <summary>
		/// Set by SetDevice. It selects the cast and command in the measurement methods and the
		/// branch taken in CalibrateDUT.
		/// </summary>
		public Device device;
		public string Status;
		public int ChannelID;
		public int BurnIn;
		public calibrationType calibration;

		/// <summary>
		/// Stays null until SetDevice runs, and every async wrapper dereferences it, so SetDevice
		/// must be called first.
		/// </summary>
		public IProgrammableDevice DeviceUnderTest;

		/// <summary>
		/// This single interface is shared by programmingUtility, TimerEvent and FlushComms.
		/// </summary>
		public FTDI_Interface MassCallFTDIInterface = new FTDI_Interface();

		// EEPROM Hex View Interfaces
		public ZSC31150_EEPROMMAP_Class ZSC31150_EEPROMMAP = new ZSC31150_EEPROMMAP_Class();
		/// <summary>
		/// Each map is created once with this object. SetDevice assigns the matching map to the new
		/// device object, and the calibration methods write coefficients into these same fields.
		/// </summary>
		public ZSC31050_EEPROMMAP_Class ZSC31050_EEPROMMAP = new ZSC31050_EEPROMMAP_Class();
		public MLX90320_EEPROMMAP_Class MLX90320_EEPROMMAP = new MLX90320_EEPROMMAP_Class();
		public RAA2S4251B_EEPROM_MAP RAA2S4251B_EEPROMMAP = new RAA2S4251B_EEPROM_MAP();
		public ZSSC3240_EEPROM_MAP ZSSC3240_EEPROMMAP = new ZSSC3240_EEPROM_MAP();
		public INTACC_EEPROM_MAP INTACC_EEPROMMAP = new INTACC_EEPROM_MAP();

		/// <summary>
		/// programmingUtility is null until the end of this method, so Initialisation must run
		/// before SetDelayMultiplier, SetDevice or any programmer command.
		/// </summary>
		public void Initialisation(DebugOutputContainerDefinition DebugTrace, OperationDefinition operation,
			ProgressDefinition progress)
		{
			// Setup UUT interfaces
			MassCallFTDIInterface.Initilise();
			DebugTraceContainer = DebugTrace;
			Operation = operation;
			Progress = progress;
			programmingUtility = new ProgrammingUtility(MassCallFTDIInterface, DebugTraceContainer);
		}

		public void SetDelayMultiplier(uint multiplier)
		{
			programmingUtility.DelayMultiplier = multiplier;
		}

		/// <summary>
		/// Reinterprets the 16 bits as signed in the default unchecked context. For example, 65535
		/// becomes -1, 32768 becomes -32768, and values up to 32767 are unchanged.
		/// </summary>
		public short ConvertUInt16toInt16(ushort Number)
		{
			return ((short)Number);
		}

		public FTDI_Interface.FTDI_Info TimerEvent()
		{
			// The received buffer and its size are discarded. Only the info text is logged, to
			// both the debug trace and the console.
			progcommsStatus = MassCallFTDIInterface.TimerCall("Mass Calibrator", out string info, out byte[] RxBuffer,
				out uint BufferSize);
			programmingUtility.GenericOutputDebug(info);
			Console.WriteLine(info);
			return (progcommsStatus);
		}

		// Flush comms
		public void FlushComms()
		{
			MassCallFTDIInterface.FlushComms();
		}

		/// <summary>
		/// Resets the progress display and then shows a modal warning. MessageBox.Show blocks the
		/// calling thread until the user dismisses it. AmpErr below does the same for the
		/// amplifier.
		/// </summary>
		public void ProgErr()
		{
			Operation("Programmer Error");
			Progress(0);
			MessageBox.Show("Error communicating with programmer. Please check connection and try again.",
				"Programmer Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		public void AmpErr()
		{
			Operation("Amplifier Error");
			Progress(0);
			MessageBox.Show("Error communicating with amplifier. Please check connection and try again.",
				"Amplifier Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// On success, EEPROMReadRequired is raised after the await. Its subscribers therefore run
		/// on the awaiting context rather than inside the worker task.
		/// </summary>
		public async Task<bool> startDUTComms()
		{
			bool result = await Task.Run(() =>
			{
				bool CommsStatus;
				Operation("Sending Start DUT Comms Command");
				Progress(5);
				// A true result from the device means the start failed, which is why the "Failed"
				// message sits in the true branch.
				CommsStatus = DeviceUnderTest.StartDUTComms();
				if (CommsStatus)
				{
					Operation("Start DUT Comms Command Failed");
					Progress(0);
				}
				else
				{
					Operation("Start DUT Comms Command Succeeded");
					Progress(100);
				}
				return CommsStatus;
			});

			if (!result)
			{
				EEPROMReadRequired?.Invoke(this, new EventArgs());
			}

			return result;
		}

		/// <summary>
		/// When the device reports success (false), this clears commsStatus and power-cycles the
		/// device for 1,000,000 µs before returning false. The power cycle's own result does not
		/// change the return value. On failure it returns true and leaves Progress at 5.
		/// </summary>
		public async Task<bool> stopDUTComms()
		{
			return await Task.Run(() =>
			{
				Operation("Sending Stop DUT Comms Command");
				Progress(5);
				if (!DeviceUnderTest.StopDUTComms())
				{
					Operation("Sent Stop DUT Comms Command");
					Progress(10);
					commsStatus = false;
					PowerCycleDevice(1000000);
					return false;
				}
				else
				{
					return true;
				}
			});
		}

		/// <summary>
		/// Progress goes to 5, then to 0 on failure or 100 on success. The returned flag follows
		/// the device's true-means-failure convention.
		/// </summary>
		public async Task<bool> WriteEEPROM()
		{
			return await Task.Run(() =>
			{
				Operation("Writing EEPROM");
				Progress(5);
				bool CommsStatus = DeviceUnderTest.WriteEEPROM();
				if (CommsStatus == true)
				{
					Operation("Failed to write EEPROM");
					Progress(0);
				}
				else
				{
					Operation("Successfully written to EEPROM");
					Progress(100);
				}
				return CommsStatus;
			});
		}

		/// <summary>
		/// Progress ends at 100 on both outcomes, so only the returned flag tells a failed read
		/// from a good one.
		/// </summary>
		public async Task<bool> ReadEEPROM()
		{
			return await Task.Run(() =>
			{
				Operation("Reading EEPROM");
				Progress(5);
				bool CommsStatus = DeviceUnderTest.ReadEEPROM();
				if (CommsStatus == true)
				{
                    Operation("Failed to read EEPROM");
                    Progress(100);
                }
                else
                {
                    Operation("Successfully read EEPROM");
					Progress(100);
				}
				return CommsStatus;
			});
		}

		/// <summary>
		/// Returns a failed flag and a reading; the reading is 0 whenever failed is true. Devices
		/// with no case here, such as MLX90320 or PN004_INTACC, take the default branch and report
		/// failure.
		/// </summary>
		public async Task<(bool failed, int value)> MeasureBridgeAZC()
		{
			return await Task.Run(() =>
			{
                Operation("Measuring bridge value");
                Progress(5);
				int bridgeValue;
				ushort bridgeValueUnsigned;
				bool CommsStatus;
				switch (device)
				{
					case Device.ZSC31150:
						CommsStatus = ((ZSC31150)DeviceUnderTest).ZSC31150_START_AD_BR_AZC(out bridgeValueUnsigned);
						// Both ZSC parts return a ushort that is read as a signed 16-bit value.
						// For example, 65520 becomes -16, while 32767 stays 32767.
						bridgeValue = (short)bridgeValueUnsigned;
						break;
					case Device.ZSC31050:
						CommsStatus = ((ZSC31050)DeviceUnderTest).ZSC31050_START_AD_P_AZC(out bridgeValueUnsigned);
						bridgeValue = (short)bridgeValueUnsigned;
                        break;
					case Device.RAA2S4251B:
						// RAA2S4251B and ZSSC3240 already return a signed int, so no conversion is
						// applied.
						CommsStatus = ((RAA2S4251B)DeviceUnderTest).MeasureBridgeValue(out bridgeValue);
						break;
                    case Device.ZSSC3240:
						CommsStatus = ((ZSSC3240)DeviceUnderTest).RawSensorMeasurement(out bridgeValue);
						break;
                    default:
                        Operation("Invalid device to measure bridge value");
                        Progress(0);
						return (true, 0);
				}

                if (CommsStatus)
                {
                    Operation("Failed to measure bridge value");
                    Progress(0);
					return (true, 0);
				}
                else
                {
                    Operation("Successfully measured bridge value");
                    Progress(100);
					return (false, bridgeValue);
				}
			});
		}

		/// <summary>
		/// Unlike the bridge reading, the ZSC temperature result is widened without sign
		/// reinterpretation, so 65520 stays 65520.
		/// </summary>
		public async Task<(bool failed, int value)> MeasureTempAZC()
		{
			return await Task.Run(() =>
			{
                Operation("Measuring temperature value");
                Progress(5);
				ushort temperatureValueUnsigned;
				int temperatureValueSigned;
				bool CommsStatus;
				switch (device)
				{
					case Device.ZSC31150:
						CommsStatus = ((ZSC31150)DeviceUnderTest).ZSC31150_START_AD_T_AZC(out temperatureValueUnsigned);
						temperatureValueSigned = temperatureValueUnsigned;
						break;
					case Device.ZSC31050:
						CommsStatus = ((ZSC31050)DeviceUnderTest).ZSC31050_START_AD_T1_AZC(out temperatureValueUnsigned);
						temperatureValueSigned = temperatureValueUnsigned;
						break;
                    case Device.RAA2S4251B:
						CommsStatus = ((RAA2S4251B)DeviceUnderTest).MeasureTemperatureValue(out temperatureValueSigned);
						break;
					case Device.ZSSC3240:
						CommsStatus = ((ZSSC3240)DeviceUnderTest).RawTemperatureMeasurement(out temperatureValueSigned);
						break;
                    default:
                        Operation("Invalid device to measure temperature value");
                        Progress(0);
						temperatureValueSigned = 0;
                        return (true, 0);
				}
				if (CommsStatus)
                {
                    Operation("Failed to measure temperature value");
                    Progress(0);
                }
                else
                {
                    Operation("Successfully measured temperature value");
                    Progress(100);
				}
				// The reading is returned alongside the flag even when the measurement failed. The
				// flag is the only sign of whether the value can be used.
				return (CommsStatus, temperatureValueSigned);
			});
		}

		/// <summary>
		/// The integer readings are converted implicitly to float for the native call. MLX90320
		/// returns 1 without calling the solver, because its coefficients come from
		/// Calibrate_MLX90320. A non-zero solver code is passed back unchanged and the maps are
		/// left untouched.
		/// </summary>
		public long CalibrateDUT(int Zp1m, int Zp2m, int Zp3m, int Zp4m, int Zp1u, int Zp2u, int Zp1l, int Zp2l,
			float A, float B, float M, float M2, int Ztmed, int Ztupp, int Ztlow, int adc_reso,
			ref float C0, ref float C1, ref float C2, ref float C3, ref float C4, ref float C5, ref float C6, ref float C7)
		{
			if (device == Device.MLX90320)
			{
				return 1;
			}

            long result = ZMD31050_cal1(Zp1m, Zp2m, Zp3m, Zp4m, Zp1u, Zp2u, Zp1l, Zp2l, A, B, M, M2,
				Ztmed, Ztupp, Ztlow, adc_reso, ref C0, ref C1, ref C2, ref C3, ref C4, ref C6, ref C5, ref C7);
			if (result != 0)
			{
				return result;
			}

			switch (device)
			{
				case Device.ZSC31150:
					// Each float coefficient is cast to ushort, which drops the fraction, so
					// 1234.9 is stored as 1234. C4 and C5 hold the offset temperature terms and C6
					// and C7 hold the gain terms.
					ZSC31150_EEPROMMAP.Offset				= (ushort)C0;
					ZSC31150_EEPROMMAP.Gain					= (ushort)C1;
					ZSC31150_EEPROMMAP.NonLinearity2ndOrder	= (ushort)C2;
					ZSC31150_EEPROMMAP.NonLinearity3rdOrder	= (ushort)C3;
					ZSC31150_EEPROMMAP.TemperatureCoefficientOffset1stOrder = (ushort)C4;
					ZSC31150_EEPROMMAP.TemperatureCoefficientOffset2ndOrder = (ushort)C5;
					ZSC31150_EEPROMMAP.TemperatureCoefficientGain1stOrder = (ushort)C6;
					ZSC31150_EEPROMMAP.TemperatureCoefficientGain2ndOrder = (ushort)C7;
					return 0;
				case Device.ZSC31050:
					ZSC31050_EEPROMMAP.Offset = (ushort)C0;
					ZSC31050_EEPROMMAP.Gain = (ushort)C1;
					ZSC31050_EEPROMMAP.NonLinearity2ndOrder = (ushort)C2;
					ZSC31050_EEPROMMAP.NonLinearity3rdOrder = (ushort)C3;
					ZSC31050_EEPROMMAP.TemperatureCoefficientBridgeOffset1stOrder = (ushort)C4;
					ZSC31050_EEPROMMAP.TemperatureCoefficientBridgeOffset2ndOrder = (ushort)C5;
					ZSC31050_EEPROMMAP.TemperatureCoefficientGain1stOrder = (ushort)C6;
					ZSC31050_EEPROMMAP.TemperatureCoefficientGain2ndOrder = (ushort)C7;
					return 0;
			}
			// Any other device type returns 1 even though the solver succeeded. The ref outputs
			// still hold the computed coefficients.
			return 1;
		}

		public bool TemperatureCalibration2ndOrder(int Ztlow, int Ztupp, int Ztmed, float Tlow, float Tupp, float Tmed,
			int adc_reso, ref float Ct0, ref float Ct1, ref float Ct2)
		{
			// The integer readings become floats here, and the native result is returned as-is.
			return TQuad(Ztlow, Ztupp, Ztmed, Tlow, Tupp, Tmed, adc_reso, ref Ct0, ref Ct1, ref Ct2);
		}

		public bool TemperatureCalibrationLinear(int Ztmed, int Ztupp, float Tmed, float Tupp, ref float Ct0, ref float Ct1)
		{
			return TLin(Ztmed, Ztupp, Tmed, Tupp,
				ref Ct0, ref Ct1);
		}

		/// <summary>
		/// Each code is a low category bit plus an optional higher stage bit: 2 means no solution,
		/// 4 a calculation error, 8 a temperature error and 16 a range check. For example, 514 =
		/// 512 + 2 is the offset stage with no solution. Any combination not listed, such as two
		/// stages set at once, returns "Error Code Undocumented".
		/// </summary>
		public string ZMDIErrorCode(int code)
		{
			switch (code)
			{
				case 0:
					return "No Error";
				case 2:
					return "No solution found for given input data.";
				case 258:
					return "Calculated coefficients are out of range (linear calibration).";
				case 514:
					return "Offset: No solution found or coefficients are out of range.";
				case 1026:
					return "Gain: No solution found or coefficients are out of range.";
				case 2050:
					return "2nd order: No solution found or coefficients are out of range.";
				case 4098:
					return "3rd order: No solution found or coefficients are out of range.";
				case 4:
					return "Range check error.";
				case 260:
					return "Offset compensation error.";
				case 516:
					return "Gain calculation error";
				case 1028:
					return "C1 and C2 calculation error.";
				case 2052:
					return "C3 and C4 calculation error.";
				case 4100:
					return "C5 calculation error.";
				case 8196:
					return "C6 calculation error.";
				case 16388:
					return "C7 calculation error.";
				case 8:
					return "Temperature behaviour linearisation calculation error.";
				case 264:
					return "Offset temperature coefficient calculation (C4 and C5).";
				case 520:
					return "Gain temperature coefficient calculation (C6 and C7).";
				case 16:
					return "Coefficients range check error.";
				case 272:
					return "Coefficients range check (C0 and C1) error.";
				case 528:
					return "Non-linearity coefficient range check (C2 and C3).";
				default:
					return "Error Code Undocumented";
			}
		}

		/// <summary>
		/// Codes 1 to 6 match the early returns of the three Calibrate_MLX90320 overloads.
		/// </summary>
		public string MLX90320ErrorCode(int code)
		{
			switch (code)
			{
				case 0:
					return "No error";
				case 1:
					return "High percentage cannot be less than low percentage";
				case 2:
					return "If input is non-inverted then B2M > B1M is a condition that must be met";
				case 3:
					return "Cannot aquire the correct gain through any combination of CG and FG";
				case 4:
					return "Cannot acquire offset large or small enough";
				case 5:
					return "Cannot find combination of CSOF and FO to reach offset required";
				case 6:
					return "Thermal compensation is out of applied limits";
				default:
					return "Error Code Undocumented";
			}
		}

		public int convertTo2sComplement(int value, int bits)
		{
			// A value of +2^(bits-1) or more lies outside the signed range; for bits=12, 2048
			// would read back as -2048. Values outside the range return 0, which cannot be told
			// apart from a real zero.
			if (value >= Math.Pow(2, bits - 1) || value < -(Math.Pow(2, bits - 1)))
			{
				return 0;
			}
			int result = 0;
			if (value >= 0)
			{
				result = value;
			}
			else
			{
				// A negative value is moved up by 2^bits. With 12 bits, -5 becomes -5 + 4096 =
				// 4091, while positive values pass through unchanged.
				result = value + Convert.ToInt32(Math.Pow(2, bits));
			}
			return result;
		}

		public int convertFrom2sComplement(int value, int bits)
		{
			// Tests the sign bit, bit bits-1. With 12 bits, 4091 & 2048 is non-zero, so the result
			// is 4091 - 4096 = -5. Bits above the field are not masked, so the input is expected
			// to lie in 0 to 2^bits - 1.
			if ((value & (int)Math.Pow(2, bits - 1)) != 0)
			{
				// is negative
				return value - Convert.ToInt32(Math.Pow(2, bits));
			}
			else
			{
				// is positive
				return value;
			}
		}

		/// <summary>
		/// One-point MLX90320 calibration. B1M and B2M are bridge readings at the mid temperature
		/// for the low and high output targets, and HPerc and LPerc are percentages of an output
		/// span of 5. It returns 0 to 6 to match MLX90320ErrorCode.
		/// </summary>
		public	int Calibrate_MLX90320(double B1M, double B2M, int Tmed, double HPerc, double LPerc,
		    out int CG, out int CO, out int G0b, out int G1b, out int G2b,
		    out int O0b, out int O1b, out int O2b)
		{
			CG = 0;
			CO = 0;
			G0b = 0;
			G1b = 0;
			G2b = 0;
			O0b = 0;
			O1b = 0;
			O2b = 0;
		 
			// Equal percentages are rejected. Equal bridge readings pass this check, divide by
			// zero into an infinite slope, and end with code 3 once the gain check runs.
			if (HPerc <= LPerc)
		    { 
				return 1;
		    }
		    else if (B2M < B1M)
		    {
				return 2;
			}

			HPerc /= 100;
			LPerc /= 100;
		 
			// Step 1: Calculate gain
			double Gain, GainNormalised, Offset0;

			double DInVScale = B2M - B1M;
			// Worked example: with HPerc 90, LPerc 10, B1M 0.01 and B2M 0.06, GOut_M = 5 × 0.8 /
			// 0.05 = 80 and Tem = 0.5 − 80 × 0.01 = −0.3.
			double GOut_M = 5 * (HPerc - LPerc) / DInVScale;
			double Tem = 5 * LPerc - GOut_M * B1M;
			 
			double[] RValues = new double[8]
			{
				20.506, 32.025, 51.009, 79.686, 82.026, 128.14, 204.036, 318.744
			};
		 
			// Picks the table entry nearest GOut_M, taking the lower index on a tie. If GOut_M is
			// at or above 318.744, no entry is greater, so CG keeps the highest stage, 7.
			CG = 7;
			for (int index = 0; index < 8; index++)
			{
				if (RValues[index] > GOut_M)
				{
					if (index == 0)
					{
						CG = 0;
					}
					else
					{
						// In the example, the first entry above 80 is 82.026 at index 4. Since
						// 82.026 − 80 = 2.026 is greater than 80 − 79.686 = 0.314, CG becomes 3.
						CG = ((RValues[index] - GOut_M) > (GOut_M - RValues[index - 1])) ? index - 1 : index;
					}
					break;
				}
			}
		 
			double R1;
			double R2;
			double R3;
		 
			// Each CG bit chooses one of two values for one stage. CG 3 gives R1 3.25, R2 4.96 and
			// R3 1.934. Then 3.51948 × 1.934 × 4.96 × 3.25 ≈ 109.72, so Gain ≈ 80 / 109.72 ≈
			// 0.729.
			R1 = (CG & 4) == 4 ? 13 : 3.25;
			R2 = (CG & 2) == 2 ? 4.96 : 1.994;
			R3 = (CG & 1) == 1 ? 1.934 : 1.238;
		 
			Gain = GOut_M / (3.51948 * R3 * R2 * R1);
		 
			if ((Gain > 0.99) || (Gain < 0.446))
			{
				return 3;
			}
		 
			// Maps the accepted 0.446 to 0.99 range (width 0.544) onto 0 to 1 and scales it by
			// 1024. The example gives (0.283 / 0.544) × 1024 ≈ 533.
			GainNormalised = (Gain - 0.446) / 0.544;
			G0b = Convert.ToInt32(Math.Round(GainNormalised * 1024));
		 
			// Step 2: Offset 0
			Offset0 = ((3 * Tem) / (3.51948 * Gain * R3 * R2)) + 1.363;
		 
			// In the example, the offset term is 3 × −0.3 / (3.51948 × 0.729 × 1.934 × 4.96) ≈
			// −0.0366, so Offset0 ≈ 1.3264, which is inside the window.
			if ((Offset0 > 4.525) || (Offset0 < 0.2667344))
			{
				return 4;
			}
		 
			// Counts coarse steps of 0.0332677 down from 4.525. Math.Round rounds halves to even.
			// The example gives round(3.1986 / 0.0332677) = round(96.15) = 96.
			CO = Convert.ToInt32(Math.Round((4.525 - Offset0) / 0.0332677));
			// Offset0 started as term + 1.363, so this residual equals 1.363 plus the rounding
			// error of CO, at most half a step (±0.0166). The example gives 1.363 + 0.0049 ≈
			// 1.3679.
			Offset0 = 4.525 - (CO * 0.0332677) - ((3 * Tem) / (3.51948 * Gain * R3 * R2));
		 
			if ((Offset0 > 1.59) || (Offset0 < 1.136))
			{
				return 5;
			}
			Offset0 = (Offset0 - 1.136) / 0.454;
			// Maps the 1.136 to 1.59 window (width 0.454) onto 0 to 1 and scales it by 1024. The
			// example gives 0.5107 × 1024 ≈ 523, and a residual of exactly 1.363 would give 512.
			O0b = Convert.ToInt32(Math.Round(Offset0 * 1024));
		 
			// The early returns leave all outputs at zero and the map untouched. Here only CG,
			// CSOF, G0 and O0 carry results, G1, G2, O1 and O2 are written as 0, and both T1
			// fields take Tmed.
			MLX90320_EEPROMMAP.CG = (uint)CG;
			MLX90320_EEPROMMAP.CSOF = (uint)CO;
			MLX90320_EEPROMMAP.DACGainG0 = (uint)G0b;
			MLX90320_EEPROMMAP.DACGainG1 = (uint)G1b;
			MLX90320_EEPROMMAP.DACGainG2 = (uint)G2b;
			MLX90320_EEPROMMAP.DACOffsetO0 = (uint)O0b;
			MLX90320_EEPROMMAP.DACOffsetO1 = (uint)O1b;
			MLX90320_EEPROMMAP.DACOffsetO2 = (uint)O2b;
			MLX90320_EEPROMMAP.DACGainT1 = (uint)Tmed;
			MLX90320_EEPROMMAP.DACOffsetT1 = (uint)Tmed;
		 
		    return 0;
		}
		
		/// <summary>
		/// Two-point MLX90320 calibration. It adds bridge readings at the upper temperature and
		/// computes linear drift terms G1 and O1 of gain and offset between TMed and Tupp.
		/// </summary>
		public	int Calibrate_MLX90320(double B1M, double B2M, double B1U, double B2U, 
		    int TMed, int Tupp, double HPerc, double LPerc,
		    out int CG, out int CO, out int G0b, out int G1b, out int G2b,
		    out int O0b, out int O1b, out int O2b)
		{
			CG = 0;
			CO = 0;
			G0b = 0;
			G1b = 0;
			G2b = 0;
			O0b = 0;
			O1b = 0;
			O2b = 0;
		 
			if (HPerc <= LPerc)
		    { 
				return 1;
		    }

		    else if ((B2M < B1M) || (B2U < B1U))
		    {
				return 2;
			}

			HPerc /= 100;
			LPerc /= 100;
		 
			// Step 1: Calculate gain
			double Gh, Gu, Td, G1, O1;

			double GOut_M = 5 * (HPerc - LPerc) / (B2M - B1M);
			double Tem = 5 * LPerc - GOut_M * B1M;
			double GOut_U = 5 * (HPerc - LPerc) / (B2U - B1U);
			double Teu = 5 * LPerc - GOut_U * B1U;
			 
			double[] RValues = new double[8]
			{
				20.506, 32.025, 51.009, 79.686, 82.026, 128.14, 204.036, 318.744
			};
		 
			CG = 7;
			for (int index = 0; index < 8; index++)
			{
				if (RValues[index] > GOut_M)
				{
					if (index == 0)
					{
						CG = 0;
					}
					else
					{
						CG = ((RValues[index] - GOut_M) > (GOut_M - RValues[index - 1])) ? index - 1 : index;
					}
					break;
				}
			}
		 
			double R1;
			double R2;
			double R3;
		 
			R1 = (CG & 4) == 4 ? 13 : 3.25;
			R2 = (CG & 2) == 2 ? 4.96 : 1.994;
			R3 = (CG & 1) == 1 ? 1.934 : 1.238;
		 
			Gh = GOut_M / (3.51948 * R3 * R2 * R1);
			// Gu comes from the upper-temperature slope, but it reuses the CG stage chosen at the
			// mid temperature.
			Gu = GOut_U / (3.51948 * R3 * R2 * R1);

			// Only the mid-temperature gain is range-checked, so Gu can fall outside 0.446 to 0.99
			// and give a GainUpp outside 0 to 1.
			if ((Gh > 0.99) || (Gh < 0.446))
			{
				return 3;
			}
		 
			double GainMid = (Gh - 0.446) / 0.544;
			double GainUpp = (Gu - 0.446) / 0.544;
		 
			G0b = Convert.ToInt32(Math.Round(GainMid * 1024));
		 
			// Step 2: Offset 0
			double OffsetLow, OffsetHigh;

			OffsetLow = ((3 * Tem) / (3.51948 * Gh * R3 * R2)) + 1.363;
		 
			if ((OffsetLow > 4.525) || (OffsetLow < 0.2667344))
			{
				return 4;
			}
		 
			CO = Convert.ToInt32(Math.Round((4.525 - OffsetLow) / 0.0332677));
			OffsetLow = 4.525 - (CO * 0.0332677) - ((3 * Tem) / (3.51948 * Gh * R3 * R2));
			// OffsetHigh uses the upper intercept Teu but divides by the mid gain Gh, and it
			// shares the same CO, so it is read against the same coarse setting.
			OffsetHigh = 4.525 - (CO * 0.0332677) - ((3 * Teu) / (3.51948 * Gh * R3 * R2));

			if ((OffsetLow > 1.59) || (OffsetLow < 1.136))
			{
				return 5;
			}

		    double Offset0 = (OffsetLow - 1.136) / 0.454;
		    double Offset2 = (OffsetHigh - 1.136) / 0.454;

			O0b = Convert.ToInt32(Math.Round(Offset0 * 1024));

		    // The temperature-reading difference is scaled by 2048. For example, Tupp 3072 and
		    // TMed 2048 give Td = 0.5.
		    Td = (Tupp - TMed) / 2048.0;

			// Equal readings give zero drift instead of dividing by zero.
			if (Td == 0)
		    {
				G1 = 0;
				O1 = 0;
		    }

			else
		    {
		        // For example, GainMid 0.52, GainUpp 0.47 and Td 0.5 give G1 = −0.05 / 0.5 = −0.1.
		        G1 = (GainUpp - GainMid) / Td;
		        O1 = (Offset2 - Offset0) / Td;
		    }
		 
			if ((G1 > 2 || G1 < -2) || (O1 > 2 || O1 < -2) || double.IsNaN(G1) || double.IsNaN(O1))
			{
				return 6;
			}
		 
			// Each term is divided by 4 and scaled by 4096, so ±2 spans ±2048, and then stored as
			// 12-bit two's complement. For G1 = −0.1: −0.025 × 4096 = −102.4, which rounds to −102
			// and is stored as 4096 − 102 = 3994.
			G1b = convertTo2sComplement(Convert.ToInt32(Math.Round((G1 / 4) * 4096)), 12);
			O1b = convertTo2sComplement(Convert.ToInt32(Math.Round((O1 / 4) * 4096)), 12);

			MLX90320_EEPROMMAP.CG = (uint)CG;
			MLX90320_EEPROMMAP.CSOF = (uint)CO;
			MLX90320_EEPROMMAP.DACGainG0 = (uint)G0b;
			MLX90320_EEPROMMAP.DACGainG1 = (uint)G1b;
			MLX90320_EEPROMMAP.DACGainG2 = (uint)G2b;
			MLX90320_EEPROMMAP.DACOffsetO0 = (uint)O0b;
			MLX90320_EEPROMMAP.DACOffsetO1 = (uint)O1b;
			MLX90320_EEPROMMAP.DACOffsetO2 = (uint)O2b;
			MLX90320_EEPROMMAP.DACGainT1 = (uint)TMed;
			MLX90320_EEPROMMAP.DACOffsetT1 = (uint)TMed;

		    return 0;
		}

  		/// <summary>
  		/// Three-point MLX90320 calibration. It fits Gain(t) = GainMid + G1·t + G2·t², where t = (T
  		/// − TMed)/2048, exactly through the low, mid and upper points, and fits the offset the
  		/// same way.
  		/// </summary>
  		public	int Calibrate_MLX90320(double B1L, double B2L, double B1M, double B2M, double B1U, double B2U, 
		    int TLow, int TMed, int Tupp, double HPerc, double LPerc,
		    out int CG, out int CO, out int G0b, out int G1b, out int G2b,
		    out int O0b, out int O1b, out int O2b)
		{
			CG = 0;
			CO = 0;
			G0b = 0;
			G1b = 0;
			G2b = 0;
			O0b = 0;
			O1b = 0;
			O2b = 0;
		 
			if (HPerc <= LPerc)
		    { 
				return 1;
		    }

		    else if ((B2M < B1M) 
				|| (B2L < B1L) 
				|| (B2U < B1U)
				)
		    {
				return 2;
			}

			HPerc /= 100;
			LPerc /= 100;
		 
			// Step 1: Calculate gain
			double Gh, Gl, Gu, Tdu, Tdl, G1, G2, O1, O2;

			double GOut_M = 5 * (HPerc - LPerc) / (B2M - B1M);
			double Tem = 5 * LPerc - GOut_M * B1M;
			double GOut_L = 5 * (HPerc - LPerc) / (B2L - B1L);
			double Tel = 5 * LPerc - GOut_L * B1L;
			double GOut_U = 5 * (HPerc - LPerc) / (B2U - B1U);
			double Teu = 5 * LPerc - GOut_U * B1U;
			 
			double[] RValues = new double[8]
			{
				20.506, 32.025, 51.009, 79.686, 82.026, 128.14, 204.036, 318.744
			};
		 
			CG = 7;
			for (int index = 0; index < 8; index++)
			{
				if (RValues[index] > GOut_M)
				{
					if (index == 0)
					{
						CG = 0;
					}
					else
					{
						CG = ((RValues[index] - GOut_M) > (GOut_M - RValues[index - 1])) ? index - 1 : index;
					}
					break;
				}
			}
		 
			double R1;
			double R2;
			double R3;
		 
			R1 = (CG & 4) == 4 ? 13 : 3.25;
			R2 = (CG & 2) == 2 ? 4.96 : 1.994;
			R3 = (CG & 1) == 1 ? 1.934 : 1.238;
		 
			Gh = GOut_M / (3.51948 * R3 * R2 * R1);
			Gl = GOut_L / (3.51948 * R3 * R2 * R1);
			Gu = GOut_U / (3.51948 * R3 * R2 * R1);

			if ((Gh > 0.99) || (Gh < 0.446))
			{
				return 3;
			}
		 
			double GainMid = (Gh - 0.446) / 0.544;
			double GainLow = (Gl - 0.446) / 0.544;
			double GainUpp = (Gu - 0.446) / 0.544;
		 
			G0b = Convert.ToInt32(Math.Round(GainMid * 1024));
		 
			// Step 2: Offset 0
			double OffsetLow, OffsetHigh, OffsetMid;

			OffsetMid = ((3 * Tem) / (3.51948 * Gh * R3 * R2)) + 1.363;
		 
			if ((OffsetMid > 4.525) || (OffsetMid < 0.2667344))
			{
				return 4;
			}
		 
			CO = Convert.ToInt32(Math.Round((4.525 - OffsetMid) / 0.0332677));
			OffsetMid = 4.525 - (CO * 0.0332677) - ((3 * Tem) / (3.51948 * Gh * R3 * R2));
			OffsetLow = 4.525 - (CO * 0.0332677) - ((3 * Tel) / (3.51948 * Gh * R3 * R2));
			OffsetHigh = 4.525 - (CO * 0.0332677) - ((3 * Teu) / (3.51948 * Gh * R3 * R2));
		 
			if ((OffsetMid > 1.59) || (OffsetMid < 1.136))
			{
				return 5;
			}
		 
			double Offset0 = (OffsetMid - 1.136) / 0.454;
			double Offset1 = (OffsetLow - 1.136) / 0.454;
			double Offset2 = (OffsetHigh - 1.136) / 0.454;
			O0b = Convert.ToInt32(Math.Round(Offset0 * 1024));

			Tdu = (Tupp - TMed) / 2048.0;
		    Tdl = (TLow - TMed) / 2048.0;


			// Checks to prevent divide by 0
			if ((Tdu == 0) || (Tdl == 0))
		    {
				G1 = 0;
				G2 = 0;
				O1 = 0;
				O2 = 0;
		    }
		    else
		    {
		        // Subtracting Tdu/Tdl times the low-point equation from the upper-point equation
		        // cancels G1 and leaves G2·(Tdu² − Tdl·Tdu). If TLow equals Tupp, that denominator
		        // is zero, and the resulting infinity or NaN is rejected by the range check below
		        // with code 6.
		        G2 = (GainUpp - GainMid - ((Tdu / Tdl) * (GainLow - GainMid))) / ((Tdu * Tdu) - (Tdl * Tdu));
		        // G1 is back-substituted from the low-point equation: GainLow − GainMid = G1·Tdl +
		        // G2·Tdl².
		        G1 = ((GainLow - GainMid) - (G2 * Tdl * Tdl)) / Tdl;
		        O2 = (Offset2 - Offset0 - ((Tdu / Tdl) * (Offset1 - Offset0))) / ((Tdu * Tdu) - (Tdl * Tdu));
		        O1 = ((Offset1 - Offset0) - (O2 * Tdl * Tdl)) / Tdl;
		    }
		 
			if ((G1 > 2 || G1 < -2) || (G2 > 2 || G2 < -2) || (O1 > 2 || O1 < -2) || (O2 > 2 || O2 < -2) || double.IsNaN(G1) || double.IsNaN(G2) || double.IsNaN(O1) || double.IsNaN(O2))
			{
				return 6;
			}
		 
			// Uses the same encoding as the two-point case: divide by 4, scale by 4096, round, and
			// store as 12-bit two's complement.
			G1b = convertTo2sComplement(Convert.ToInt32(Math.Round((G1 / 4) * 4096)), 12);
			G2b = convertTo2sComplement(Convert.ToInt32(Math.Round((G2 / 4) * 4096)), 12);
			O1b = convertTo2sComplement(Convert.ToInt32(Math.Round((O1 / 4) * 4096)), 12);
			O2b = convertTo2sComplement(Convert.ToInt32(Math.Round((O2 / 4) * 4096)), 12);

			// Unlike the other overloads, all four drift terms can be non-zero here.
			MLX90320_EEPROMMAP.CG = (uint)CG;
			MLX90320_EEPROMMAP.CSOF = (uint)CO;
			MLX90320_EEPROMMAP.DACGainG0 = (uint)G0b;
			MLX90320_EEPROMMAP.DACGainG1 = (uint)G1b;
			MLX90320_EEPROMMAP.DACGainG2 = (uint)G2b;
			MLX90320_EEPROMMAP.DACOffsetO0 = (uint)O0b;
			MLX90320_EEPROMMAP.DACOffsetO1 = (uint)O1b;
			MLX90320_EEPROMMAP.DACOffsetO2 = (uint)O2b;
			MLX90320_EEPROMMAP.DACGainT1 = (uint)TMed;
			MLX90320_EEPROMMAP.DACOffsetT1 = (uint)TMed;

		    return 0;
		}

		public async Task<bool> writeSerialNo(int number)
		{
			return await Task.Run(() =>
			{
				Operation("Writing serial number");
				Progress(5);
				// The device receives the number unchanged. A true result means the write failed.
				bool CommsStatus = DeviceUnderTest.WriteSerialNumber(number);
				if (CommsStatus == true)
				{
					Operation("Failed to write serial number");
					Progress(0);
				}
				else
				{
					Operation("Successfully written serial number");
					Progress(100);
				}
				return CommsStatus;
			});
		}

		public async Task<(bool failed, int value)> readSerialNo()
		{
			return await Task.Run(() =>
			{
				Operation("Reading serial number");
				Progress(5);
				bool CommsStatus;
				int serialNumber;
				CommsStatus = DeviceUnderTest.ReadSerialNumber(out serialNumber);
				if (CommsStatus == true)
				{
				    Operation("Failed to read serial number");
				    Progress(0);
				}
				else
				{
					Operation("Successfully read serial number");
					Progress(100);
				}
				// The serial number is returned even when the read failed, so callers must check
				// the flag first.
				return (CommsStatus, serialNumber);
			});
		}
		// --------------------------------------------------------//
		// -------------------- Private Commands ------------------//
		// --------------------------------------------------------//
		public bool Start_Comms()
		{
			// Uses a timeout argument of 10, where most other programmer commands pass 100.
			return programmingUtility.isFail(programmingUtility.Command(Cmd.StartComms, 10));
		}

		public bool Stop_Comms()
		{
			return programmingUtility.isFail(programmingUtility.Command(Cmd.StopComms, 10));
		}

		public bool SetBoardStartChannel(int channel)
		{
			Byte[] payload = new byte[1];
            // The cast keeps only the low 8 bits, so channel 256 is sent as 0.
            payload[0] = (byte)channel;
			return programmingUtility.isFail(programmingUtility.Command(Cmd.BoardStartChannel, payload, 100));
		}

		public bool ReadBoardStartChannel(out int channel)
		{
			// Requests a 2-byte reply and takes its second byte as the channel. A failed reply is
			// treated as a single-channel board with channel 1 and still returns true.
			Byte[] response = programmingUtility.Command(Cmd.ReadBoardSingleChannel, 100, 2);

			if (programmingUtility.isFail(response))
			{
                channel = 1;
                SingleChannel = true;
                return true;
			}
			channel = response[1];
			SingleChannel = false;
			return false;
		}

		public bool SetDeviceType(byte type, bool PowerCycle)
		{
			Byte[] payload = new byte[1];
			payload[0] = type;
			if (programmingUtility.isFail(programmingUtility.Command(Cmd.SetDeviceType, payload, 100)))
			{
				return true; // Failed to set device type
			}
			deviceType = (DeviceType)type; // Set device type identifier
			if (PowerCycle)
			{
				// The power cycle's own result does not change this method's return value.
				PowerCycleDevice(1000000);
			}
			return false;
		}

		public bool PowerCycleDevice(uint Duration_us)
		{
			Byte[] payload = new byte[4];
			// The duration is sent big-endian. For example, 1,000,000 = 0x000F4240 is sent as 00
			// 0F 42 40.
			payload[0] = (byte)((Duration_us >> 24) & 0xff);
			payload[1] = (byte)((Duration_us >> 16) & 0xff);
			payload[2] = (byte)((Duration_us >>  8) & 0xff);
			payload[3] = (byte)((Duration_us >>  0) & 0xff);

			// The timeout is the duration truncated to thousandths plus 500. For example,
			// 1,000,000 gives 1,000 + 500 = 1,500, and 1,500 gives 1 + 500 = 501.
			if (programmingUtility.isFail(programmingUtility.Command(Cmd.PowerCycleDevice, payload, (Int32)(Duration_us/1000) + 500)))
			{
				return true; // Failed to Power Cycle Device
			}
			return false;
		}

		public bool SetChannel(int channel)
		{
			commsStatus = false; // Assume new channel will comms fail to start
			ChannelID = channel; // will be zero if not set
			byte[] payload = new byte[1];
			payload[0] = (byte)channel;
			Byte[] response = programmingUtility.Command(Cmd.SetChannel, payload, 100);
			return programmingUtility.isFail(response);
		}

		/// <summary>
		/// Set only by ReadBoardStartChannel.
		/// </summary>
		public bool SingleChannel { get; set; }

		public bool SetMeasurement(byte measure)
		{
			Byte[] payload = new byte[1];
			payload[0] = measure;
			return programmingUtility.isFail(programmingUtility.Command(Cmd.SetMeasure, payload, 100));
		}

		public bool SetBurnIn(byte toggle)
		{
			BurnIn = toggle; // will be zero if disabled / non-zero chosen if set
			// BurnIn is recorded before the command is sent, so it keeps the requested value even
			// when the command fails.
			byte[] payload = new byte[1];
			payload[0] = toggle;
			return programmingUtility.isFail(programmingUtility.Command(Cmd.BurnInSetMuxChannels, payload, 100));
		}

		public bool SetInterBoardVoltage(bool InterBoardVoltage)
		{
			byte[] payload = new byte[1];
			payload[0] = (byte)(InterBoardVoltage ? 1 : 0);
			return programmingUtility.isFail(programmingUtility.Command(Cmd.SetInterBoardVolt, payload, 100));
		}

		public bool CallBootloader()
		{
			// Sends a fixed three-byte payload with a timeout argument of 1000, ten times that of
			// the other board commands.
			byte[] payload = new byte[3];
			payload[0] = 0x49;
			payload[1] = 0x43;
			payload[2] = 0x45;
			return programmingUtility.isFail(programmingUtility.Command(Cmd.BootloaderCall, payload, 1000));
		}

		/// <summary>
		/// Raised only by startDUTComms, and only after a successful start.
		/// </summary>
		public event EventHandler EEPROMReadRequired;

		public bool commsStatus
        {
			// Reads false and ignores writes while no device is selected, so SetChannel can clear
			// it before SetDevice has run.
			get => DeviceUnderTest == null ? false: DeviceUnderTest.CommsStatus;
			set
            {
				if (DeviceUnderTest != null)
                {
					DeviceUnderTest.CommsStatus = value;
				}
            }
        }

		/// <summary>
		/// Each call replaces DeviceUnderTest with a new object built on the shared
		/// programmingUtility, so Initialisation must come first, and commsStatus then reflects
		/// only the new object. An unlisted value sets device, trips Debug.Assert in debug builds,
		/// and keeps the previous DeviceUnderTest. The method always returns false.
		/// </summary>
		public bool SetDevice(Device dut)
        {
			device = dut;
			switch (dut)
			{
				case Device.ZSC31150:
					DeviceUnderTest = new ZSC31150(programmingUtility);
					((ZSC31150)DeviceUnderTest).ZSC31150_EEPROMMAP = ZSC31150_EEPROMMAP;
					break;
                case Device.ZSC31050:
					DeviceUnderTest = new ZSC31050(programmingUtility);
					((ZSC31050)DeviceUnderTest).ZSC31050_EEPROMMAP = ZSC31050_EEPROMMAP;
					break;
				case Device.MLX90320:
					DeviceUnderTest = new MLX90320(programmingUtility);
					((MLX90320)DeviceUnderTest).MLX90320_EEPROMMAP = MLX90320_EEPROMMAP;
					break;
				case Device.PN004_INTACC:
					DeviceUnderTest = new IntegratedAccelerator(programmingUtility);
					((IntegratedAccelerator)DeviceUnderTest).INTACC_EEPROM_MAP = INTACC_EEPROMMAP;
					break;
				case Device.RAA2S4251B:
					DeviceUnderTest	= new RAA2S4251B(programmingUtility);
					((RAA2S4251B)DeviceUnderTest).RAA2S4251B_EEPROM_MAP = RAA2S4251B_EEPROMMAP;
					break;
				case Device.ZSSC3240:
					DeviceUnderTest = new ZSSC3240(programmingUtility);
					((ZSSC3240)DeviceUnderTest).ZSSC3240_EEPROM_MAP = ZSSC3240_EEPROMMAP;
					break;
				default:
					System.Diagnostics.Debug.Assert(false);
					break;
			}
			// Success
			return false;
		}
	}
}
