/*
 * Handles the ZSC31150 engineering page's temperature-sensor choices, digital filter and flag
 * settings, the editable EEPROM register boxes, RAM write and read-back, and the coefficient
 * calculation. The register boxes hold hex text, which is parsed into MassCal.ZSC31150_EEPROMMAP
 * either all at once before a write or on each edit through EEPROM_TextBox_TextChanged.
 * populateTextboxFromEEPROM copies the map the other way while the FillingTextboxes flag is set.
 * Flag checkboxes and filter boxes pass a register box to editRegister rather than touching the
 * map directly. The calibration button collects measured points from the form, runs
 * MassCal.CalibrateDUT, and puts the eight coefficients into the map and the register boxes.
 */
using System;
using System.Windows.Forms;
using PN034_ProgrammingDLL;
using FenroVio;

namespace FenroVio.Engineering
{
	public partial class ZSC31150_Form : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rebuilds the temperature-sensor type, channel and zero-point boxes from the radio button
		/// state and the bridge mode. Bridge mode indices 0 and 2 form one group and 1 and 3 the
		/// other; any other index changes nothing before the final refresh. While DoNotUpdate is
		/// true, the preset selections inside its checks are skipped, but a zero-point list that is
		/// cleared still loses its selection.
		/// </summary>
		private void TemperatureSensorInternal_RadioButton_CheckedChanged()
		{
			// In Voltage Excitation Mode external BridgeTC is NOT an option for temperature sensing!

			if ((BridgeMode_ComboBox.SelectedIndex == 0) || (BridgeMode_ComboBox.SelectedIndex == 2))
			{
				// Internal sensor in modes 0 and 2: the type is locked, and the zero point can
				// only be 0 or 2, with 0 selected even when DoNotUpdate is set.
				if (TemperatureSensorInternal_RadioButton.Checked)
				{
					TemperatureSensorType_ComboBox.Enabled = false;
					if (DoNotUpdate == false)
					{
						TemperatureSensorType_ComboBox.SelectedIndex = 0;
						TemperatureSensorChannel_ComboBox.SelectedIndex = 2;
						TemperatureSensorChannel_ComboBox.Text = "GT3";
					}
					TemperatureSensorZeroPoint_ComboBox.Items.Clear();
					TemperatureSensorZeroPoint_ComboBox.Items.Add(0);
					TemperatureSensorZeroPoint_ComboBox.Items.Add(2);
					TemperatureSensorZeroPoint_ComboBox.SelectedIndex = 0;
				}
				else
				{
					// External sensor in modes 0 and 2: the user may pick a type and the zero
					// point list grows to 0 through 7. Value 4 is preselected only when
					// DoNotUpdate is false; otherwise the rebuilt list is left with no selection.
					TemperatureSensorType_ComboBox.Enabled = true;
					if (DoNotUpdate == false)
					{
						TemperatureSensorType_ComboBox.SelectedIndex = 0;
						TemperatureSensorChannel_ComboBox.SelectedIndex = 2;
						TemperatureSensorChannel_ComboBox.Text = "GT3";
					}
					TemperatureSensorZeroPoint_ComboBox.Items.Clear();
					for (int i = 0; i < 8; i++)
					{
						TemperatureSensorZeroPoint_ComboBox.Items.Add(i);
					}
					if (DoNotUpdate == false)
					{
						TemperatureSensorZeroPoint_ComboBox.SelectedIndex = 4;
					}
				}
			}
			else if ((BridgeMode_ComboBox.SelectedIndex == 1) || (BridgeMode_ComboBox.SelectedIndex == 3))
			{
				// Modes 1 and 3 offer zero points 0 and 2 for both sensor choices, so the list is
				// rebuilt before either branch.
				TemperatureSensorZeroPoint_ComboBox.Items.Clear();
				TemperatureSensorZeroPoint_ComboBox.Items.Add(0);
				TemperatureSensorZeroPoint_ComboBox.Items.Add(2);

				// The type is forced to index 0 even while DoNotUpdate is set, and the channel
				// stays selectable.
				if (TemperatureSensorInternal_RadioButton.Checked)
				{
					TemperatureSensorType_ComboBox.Enabled = false;
					TemperatureSensorType_ComboBox.SelectedIndex = 0;
					TemperatureSensorChannel_ComboBox.Enabled = true;
					if (DoNotUpdate == false)
					{
						TemperatureSensorChannel_ComboBox.Text = "GT3";
						TemperatureSensorChannel_ComboBox.SelectedIndex = 2;
						TemperatureSensorZeroPoint_ComboBox.SelectedIndex = 0;
					}
					
				}
				else
				{
					// The external sensor here is type index 2, the BridgeTC entry the type
					// handler refers to. Both boxes are disabled so this type and channel pairing
					// can't be changed by hand.
					TemperatureSensorType_ComboBox.Enabled = false;
					TemperatureSensorType_ComboBox.SelectedIndex = 2;
					TemperatureSensorChannel_ComboBox.Text = "2.8";		// BridgeTC is connected to VN and VP (VN as zero potential for BridgeTC); so BridgeTC can never be connected to VNC as zero potential
					TemperatureSensorChannel_ComboBox.Enabled = false;
					if (DoNotUpdate == false)
					{
						TemperatureSensorZeroPoint_ComboBox.SelectedIndex = 0;
					}
				}
			}

			// Runs in every bridge mode, including an unmatched one, so the sensor selection is
			// recomputed from whatever the boxes now hold.
			TemperatureSensorBoxSelection();

		}

		private void TemperatureSensorType_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)

		// As BridgeTC can only be used in Bridge Sensor Current mode, BirdgeTC is only selecable
		// if BridgeMode is either BridgeMode_ComboBox.SelectedIndex = 1 or 3 !!
		// See design guide for the ZSC31150, page 58
		{
			// The reset to index 0 below fails this same check, so if it raises this handler again
			// the warning is not shown a second time.
			if (   ((BridgeMode_ComboBox.SelectedIndex == 0) || (BridgeMode_ComboBox.SelectedIndex == 2)) 
				&& (TemperatureSensorType_ComboBox.SelectedIndex == 2))
			{

				System.Windows.Forms.MessageBox.Show("BridgeTC as temperature sensor can be used only in sensor current excitation mode!","ZSC31150",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				TemperatureSensorType_ComboBox.SelectedIndex = 0;
			}
			TemperatureSensorBoxSelection();
		}

		/// <summary>
		/// Zero-point and channel changes only re-run TemperatureSensorBoxSelection; neither
		/// handler keeps state of its own.
		/// </summary>
		private void TemperatureSensorZeroPoint_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			TemperatureSensorBoxSelection();
		}

		private void TemperatureSensorChannel_ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			TemperatureSensorBoxSelection();
		}

		private void DigitalFilterPavg_TextBox_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Text that isn't a whole number, including an empty box, throws here, and the
				// catch drops the edit with no message. The catch does the same for any exception
				// from editRegister.
				if ((Convert.ToInt32(DigitalFilterPavg_TextBox.Text) > 7) || (Convert.ToInt32(DigitalFilterPavg_TextBox.Text) < 0))
				{
					// Out-of-range input, for example "9", warns and replaces the text with "0".
					// Setting the text raises TextChanged on the box again.
					System.Windows.Forms.MessageBox.Show("Enter an integer betwen 0 and 7.","ZSC31150",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					DigitalFilterPavg_TextBox.Text = "0";
				}
				else
				{
					// In-range input, for example "5", calls editRegister(Lmin_TextBox, 2, 0, 5).
					// The Pdiff box below does the same with Lmax_TextBox.
					editRegister(Lmin_TextBox, 2, 0, Convert.ToInt32(DigitalFilterPavg_TextBox.Text));
				}
			}
			catch
			{
			}
		}

		private void DigitalFilterPdiff_TextBox_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Same rule as the Pavg box: whole numbers 0 to 7 pass, out-of-range values warn
				// and reset to "0", and unparsable text is dropped silently.
				if ((Convert.ToInt32(DigitalFilterPdiff_TextBox.Text) > 7) || (Convert.ToInt32(DigitalFilterPdiff_TextBox.Text) < 0))
				{
					System.Windows.Forms.MessageBox.Show("Enter an integer betwen 0 and 7.","ZSC31150",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					DigitalFilterPdiff_TextBox.Text = "0";
				}
				else
				{
					editRegister(Lmax_TextBox, 2, 0, Convert.ToInt32(DigitalFilterPdiff_TextBox.Text));
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Each flag checkbox passes editRegister its register box, a fixed index for that flag,
		/// and 1 or 0 for the checked state. ADJREF uses 5 and 9, Reserved uses 0 and 1, and CFGAPP
		/// uses 8 to 12, with no index shared by two checkboxes of the same register.
		/// </summary>
		private void BBoost_CheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			editRegister(ADJREF_TextBox, 5, BBoost_CheckBox.Checked ? 1 : 0);
		}

		private void EEPLock_CheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			editRegister(Reserved_TextBox, 0, EEPLock_CheckBox.Checked ? 1 : 0);
		}

		private void Adjust_31P_CheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			editRegister(CFGAPP_TextBox, 12, Adjust_31P_CheckBox.Checked ? 1 : 0);
		}

		private void BSettl_CheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			editRegister(Reserved_TextBox, 1, BSettl_CheckBox.Checked ? 1 : 0);
		}

		private void ResDM_CheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			editRegister(ADJREF_TextBox, 9, ResDM_CheckBox.Checked ? 1 : 0);
		}

		private void ROM_CheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			editRegister(CFGAPP_TextBox, 11, ROM_CheckBox.Checked ? 1 : 0);
		}

		private void SCCSSC_CheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			editRegister(CFGAPP_TextBox, 9, SCCSSC_CheckBox.Checked ? 1 : 0);
		}

		private void LowerSSCLimit_CheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			editRegister(CFGAPP_TextBox, 10, LowerSSCLimit_CheckBox.Checked ? 1 : 0);
		}

		private void TS_CheckBox_CheckedChanged(object sender, System.EventArgs e)		// Temperature sensor settings
		{
			editRegister(CFGAPP_TextBox, 8, TS_CheckBox.Checked ? 1 : 0);
		}

		/// <summary>
		/// Parses every editable register box as hex into the map; for example, "1A3" becomes
		/// 0x01A3. A box that is empty, not hex or above FFFF throws out of this method, and fields
		/// assigned before it keep their new values. Signature_TextBox is not read, because
		/// UpdateSignature recomputes the signature instead.
		/// </summary>
		private void populateEEPROMFromTextbox()
		{
			MassCal.ZSC31150_EEPROMMAP.Offset = Convert.ToUInt16(Offset_TextBox.Text, 16);
			MassCal.ZSC31150_EEPROMMAP.Gain = Convert.ToUInt16(Gain_TextBox.Text, 16);
			MassCal.ZSC31150_EEPROMMAP.NonLinearity2ndOrder = Convert.ToUInt16(NL2nd_TextBox.Text, 16);
			MassCal.ZSC31150_EEPROMMAP.NonLinearity3rdOrder = Convert.ToUInt16(NL3rd_TextBox.Text, 16);
			MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientOffset1stOrder = Convert.ToUInt16(OTC1st_TextBox.Text, 16);
			MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientOffset2ndOrder = Convert.ToUInt16(OTC2nd_TextBox.Text, 16);
			MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientGain1stOrder = Convert.ToUInt16(GTC1st_TextBox.Text, 16);
			MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientGain2ndOrder = Convert.ToUInt16(GTC2nd_TextBox.Text, 16);
			MassCal.ZSC31150_EEPROMMAP.Lmin = Convert.ToUInt16(Lmin_TextBox.Text, 16);
			MassCal.ZSC31150_EEPROMMAP.Lmax = Convert.ToUInt16(Lmax_TextBox.Text, 16);
			MassCal.ZSC31150_EEPROMMAP.CMVLimits = Convert.ToUInt16(CMVLimit_TextBox.Text, 16);
			MassCal.ZSC31150_EEPROMMAP.CFGAFE = Convert.ToUInt16(CFGAFE_TextBox.Text, 16);
			MassCal.ZSC31150_EEPROMMAP.CFGAPP = Convert.ToUInt16(CFGAPP_TextBox.Text, 16);
			MassCal.ZSC31150_EEPROMMAP.ADJREF = Convert.ToUInt16(ADJREF_TextBox.Text, 16);
			MassCal.ZSC31150_EEPROMMAP.Reserved = Convert.ToUInt16(Reserved_TextBox.Text, 16);
			// The signature is refreshed after Reserved but before FreeMem1 to FreeMem3 are
			// assigned; EEPROM_TextBox_TextChanged also refreshes it after them.
			MassCal.ZSC31150_EEPROMMAP.UpdateSignature();	//Update EEPROM Signature
			MassCal.ZSC31150_EEPROMMAP.FreeMem1 = Convert.ToUInt16(FreeRegister1_TextBox.Text, 16);
			MassCal.ZSC31150_EEPROMMAP.FreeMem2 = Convert.ToUInt16(FreeRegister2_TextBox.Text, 16);
			MassCal.ZSC31150_EEPROMMAP.FreeMem3 = Convert.ToUInt16(FreeRegister3_TextBox.Text, 16);
		}

		/// <summary>
		/// Set while the boxes are filled from the map, when each box's handler would otherwise
		/// copy the boxes not yet filled back into the map.
		/// </summary>
		private bool FillingTextboxes;

		/// <summary>
		/// Writes each map field into its box as uppercase hex without leading zeros, so 0x00A5
		/// shows as "A5". It also fills Signature_TextBox, which neither parsing method reads back.
		/// </summary>
		private void populateTextboxFromEEPROM()
		{
			FillingTextboxes = true;
			Offset_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.Offset.ToString("X");
			Gain_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.Gain.ToString("X");
			NL2nd_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.NonLinearity2ndOrder.ToString("X");
			NL3rd_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.NonLinearity3rdOrder.ToString("X");
			OTC1st_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientOffset1stOrder.ToString("X");
			OTC2nd_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientOffset2ndOrder.ToString("X");
			GTC1st_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientGain1stOrder.ToString("X");
			GTC2nd_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientGain2ndOrder.ToString("X");
			Lmin_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.Lmin.ToString("X");
			Lmax_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.Lmax.ToString("X");
			CMVLimit_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.CMVLimits.ToString("X");
			CFGAPP_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.CFGAPP.ToString("X");
			CFGAFE_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.CFGAFE.ToString("X");
			ADJREF_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.ADJREF.ToString("X");
			Reserved_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.Reserved.ToString("X");
			Signature_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.Signature.ToString("X");
			FreeRegister1_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.FreeMem1.ToString("X");
			FreeRegister2_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.FreeMem2.ToString("X");
			FreeRegister3_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.FreeMem3.ToString("X");
			// From here on, each box edit again copies all boxes into the map.
			FillingTextboxes = false;
		}

		/// <summary>
		/// Writes the edited registers to the device in this order: start comms, parse the boxes
		/// into the map, write the map, then show the device contents through the read handler. A
		/// true result from startDUTComms ends the click before any parsing.
		/// </summary>
		private async void RAMWrite_Button_Click(object sender, System.EventArgs e)
		{
			if (await MassCal.startDUTComms())
            {
                return;
            }

			// A parse failure shows the hex-range hint and stops before WriteEEPROM. Fields parsed
			// before the failing box are already in the map at that point.
			try
			{
				populateEEPROMFromTextbox();
			}
			catch
			{
				MessageBox.Show("Enter a hex number from 0 to FFFF in each register box.", "ZSC31150", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Whatever WriteEEPROM returns, the read-back below still runs and refreshes the _Read
			// boxes.
			if (await MassCal.WriteEEPROM())
			{
			}


			// The read-back is an async void call, so this handler continues once that call
			// reaches its first pending await, without waiting for it to finish.
			RAMRead_Button_Click(this, new EventArgs());
		}

		/// <summary>
		/// Reads the device and shows each map field as hex in the separate _Read boxes, leaving
		/// the editable boxes unchanged. A true result from startDUTComms or ReadEEPROM calls
		/// MassCal.AmpErr and leaves the _Read boxes unchanged.
		/// </summary>
		private async void RAMRead_Button_Click(object sender, System.EventArgs e)
		{
 			if (await MassCal.startDUTComms())
            {
                MassCal.AmpErr();
                return;
            }

			if (await MassCal.ReadEEPROM())
            {
                MassCal.AmpErr();
                return;
            }

			// These values come from MassCal.ZSC31150_EEPROMMAP. EEPROM_TextBox_TextChanged
			// overwrites that map from the editable boxes the next time it runs.
			Offset_Read_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.Offset.ToString("X");
			Gain_Read_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.Gain.ToString("X");
			NL2nd_Read_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.NonLinearity2ndOrder.ToString("X");
			NL3rd_Read_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.NonLinearity3rdOrder.ToString("X");
			OTC1st_Read_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientOffset1stOrder.ToString("X");
			OTC2nd_Read_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientOffset2ndOrder.ToString("X");
			GTC1st_Read_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientGain1stOrder.ToString("X");
			GTC2nd_Read_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientGain2ndOrder.ToString("X");
			Lmin_Read_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.Lmin.ToString("X");
			Lmax_Read_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.Lmax.ToString("X");
			CMVLimit_Read_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.CMVLimits.ToString("X");
			CFGAPP_Read_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.CFGAPP.ToString("X");
			CFGAFE_Read_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.CFGAFE.ToString("X");
			ADJREF_Read_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.ADJREF.ToString("X");
			Reserved_Read_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.Reserved.ToString("X");
			Signature_Read_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.Signature.ToString("X");
			FreeRegister1_Read_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.FreeMem1.ToString("X");
			FreeRegister2_Read_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.FreeMem2.ToString("X");
			FreeRegister3_Read_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.FreeMem3.ToString("X");
		}

		/// <summary>
		/// Copies every editable box into the map on each edit and shows the new signature; it does
		/// nothing while FillingTextboxes is set.
		/// </summary>
		private void EEPROM_TextBox_TextChanged(object sender, System.EventArgs e)
		{
			if (FillingTextboxes) return;
			// Partial input, such as an empty box during typing or a value above FFFF, throws and
			// the catch hides it. Fields before that box are already updated, while the signature
			// and Signature_TextBox keep their previous values.
			try
			{
				MassCal.ZSC31150_EEPROMMAP.Offset = Convert.ToUInt16(Offset_TextBox.Text, 16);
				MassCal.ZSC31150_EEPROMMAP.Gain = Convert.ToUInt16(Gain_TextBox.Text, 16);
				MassCal.ZSC31150_EEPROMMAP.NonLinearity2ndOrder = Convert.ToUInt16(NL2nd_TextBox.Text, 16);
				MassCal.ZSC31150_EEPROMMAP.NonLinearity3rdOrder = Convert.ToUInt16(NL3rd_TextBox.Text, 16);
				MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientOffset1stOrder = Convert.ToUInt16(OTC1st_TextBox.Text, 16);
				MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientOffset2ndOrder = Convert.ToUInt16(OTC2nd_TextBox.Text, 16);
				MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientGain1stOrder = Convert.ToUInt16(GTC1st_TextBox.Text, 16);
				MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientGain2ndOrder = Convert.ToUInt16(GTC2nd_TextBox.Text, 16);
				MassCal.ZSC31150_EEPROMMAP.Lmin = Convert.ToUInt16(Lmin_TextBox.Text, 16);
				MassCal.ZSC31150_EEPROMMAP.Lmax = Convert.ToUInt16(Lmax_TextBox.Text, 16);
				MassCal.ZSC31150_EEPROMMAP.CMVLimits = Convert.ToUInt16(CMVLimit_TextBox.Text, 16);
				MassCal.ZSC31150_EEPROMMAP.CFGAFE = Convert.ToUInt16(CFGAFE_TextBox.Text, 16);
				MassCal.ZSC31150_EEPROMMAP.CFGAPP = Convert.ToUInt16(CFGAPP_TextBox.Text, 16);
				MassCal.ZSC31150_EEPROMMAP.ADJREF = Convert.ToUInt16(ADJREF_TextBox.Text, 16);
				MassCal.ZSC31150_EEPROMMAP.Reserved = Convert.ToUInt16(Reserved_TextBox.Text, 16);
				MassCal.ZSC31150_EEPROMMAP.UpdateSignature();	//Update EEPROM Signature
				MassCal.ZSC31150_EEPROMMAP.FreeMem1 = Convert.ToUInt16(FreeRegister1_TextBox.Text, 16);
				MassCal.ZSC31150_EEPROMMAP.FreeMem2 = Convert.ToUInt16(FreeRegister2_TextBox.Text, 16);
				MassCal.ZSC31150_EEPROMMAP.FreeMem3 = Convert.ToUInt16(FreeRegister3_TextBox.Text, 16);
				// Runs again after FreeMem1 to FreeMem3 are assigned, so this call sees every
				// field copied above.
				MassCal.ZSC31150_EEPROMMAP.UpdateSignature();	//Update EEPROM Signature
				Signature_TextBox.Text = MassCal.ZSC31150_EEPROMMAP.Signature.ToString("X");
			}
			catch
			{
			}
		}

		/// <summary>
		/// Collects the calibration points selected by the pressure and temperature type boxes and
		/// converts the percentages for the selected device. It then runs MassCal.CalibrateDUT and,
		/// on status 0, stores the eight coefficients in that device's map and shows them. Only
		/// ZSC31150 and ZSC31050 are accepted; any other device stops with a message.
		/// </summary>
		private void CalcCalib_button_Click(object sender, System.EventArgs e)
		{
			if (ADCBitResolution_ComboBox.SelectedItem == null || Pressure_Calib_combobox.SelectedItem == null || Temp_Calib_combobox.SelectedItem == null)
			{
				System.Windows.Forms.MessageBox.Show("Select Calibration Type", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (MassCal.device != Device.ZSC31150 && MassCal.device != Device.ZSC31050)
			{
				System.Windows.Forms.MessageBox.Show("Select Device Type", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Points and levels not set by the chosen calibration types stay 0 and are still
			// passed to CalibrateDUT.
			int P1U_val = 0;
			int P2U_val = 0;
			int P1M_val = 0;
			int P2M_val = 0;
			int P3M_val = 0;
			int P4M_val = 0;
			int P1L_val = 0;
			int P2L_val = 0;
			float low_pressure_val = 0;
			float lowmed_pressure_val = 0;
			float highmed_pressure_val = 0;
			float high_pressure_val = 0;
			int low_temp_val = 0;
			int med_temp_val = 0;
			int high_temp_val = 0;
			float c0 = 0f;
			float c1 = 0f;
			float c2 = 0f;
			float c3 = 0f;
			float c4 = 0f;
			float c5 = 0f;
			float c6 = 0f;
			float c7 = 0f;
			int ADCBitResolutionChoice;

			try
			{
				// Indices 1, 2 and 3 take two, three and four measured points. An index with no
				// case leaves every pressure value at 0 and the calculation goes on.
				switch (Pressure_Calib_combobox.SelectedIndex)
				{
					case 0:
						System.Windows.Forms.MessageBox.Show("No Calibration Selected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
				
					case 1:
						if (String.IsNullOrWhiteSpace(P1M_box.Text) || String.IsNullOrWhiteSpace(P2M_box.Text))
						{
							System.Windows.Forms.MessageBox.Show("Values Missing", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
						P1M_val = Convert.ToInt32(P1M_box.Text);
						P2M_val = Convert.ToInt32(P2M_box.Text);

						// Percentages are scaled per device, by 0.01 for ZSC31050 and by 0.006875
						// for ZSC31150, so 50 becomes 0.5 or 0.34375.
						if (MassCal.device == Device.ZSC31050)
                        {
							low_pressure_val = (float)(Convert.ToDouble(Low_perc_box.Text) * 0.01);
							high_pressure_val = (float)(Convert.ToDouble(High_perc_box.Text) * 0.01);
						}
						else if (MassCal.device == Device.ZSC31150)
						{
							low_pressure_val = (float)(Convert.ToDouble(Low_perc_box.Text) * 0.006875);
							high_pressure_val = (float)(Convert.ToDouble(High_perc_box.Text) * 0.006875);
						}

						break;

					case 2:
						if (String.IsNullOrWhiteSpace(P1M_box.Text) || String.IsNullOrWhiteSpace(P2M_box.Text) || String.IsNullOrWhiteSpace(P3M_box.Text))
						{
							System.Windows.Forms.MessageBox.Show("Values Missing", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
						P1M_val = Convert.ToInt32(P1M_box.Text);
						P2M_val = Convert.ToInt32(P2M_box.Text);
						P3M_val = Convert.ToInt32(P3M_box.Text);

						if (MassCal.device == Device.ZSC31050)
                        {
							low_pressure_val = (float)(Convert.ToDouble(Low_perc_box.Text) * 0.01);
							lowmed_pressure_val = (float)(Convert.ToDouble(Low_Med_perc_box.Text) * 0.01);
							high_pressure_val = (float)(Convert.ToDouble(High_perc_box.Text) * 0.01);
						}
						else if (MassCal.device == Device.ZSC31150)
						{
							low_pressure_val = (float)(Convert.ToDouble(Low_perc_box.Text) * 0.006875);
							lowmed_pressure_val = (float)(Convert.ToDouble(Low_Med_perc_box.Text) * 0.006875);
							high_pressure_val = (float)(Convert.ToDouble(High_perc_box.Text) * 0.006875);
						}

						break;

					case 3:
						if (String.IsNullOrWhiteSpace(P1M_box.Text) || String.IsNullOrWhiteSpace(P2M_box.Text) || String.IsNullOrWhiteSpace(P3M_box.Text) || String.IsNullOrWhiteSpace(P4M_box.Text))
						{
							System.Windows.Forms.MessageBox.Show("Values Missing", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
						P1M_val = Convert.ToInt32(P1M_box.Text);
						P2M_val = Convert.ToInt32(P2M_box.Text);
						P3M_val = Convert.ToInt32(P3M_box.Text);
						P4M_val = Convert.ToInt32(P4M_box.Text);

						if (MassCal.device == Device.ZSC31050)
						{
							low_pressure_val = (float)(Convert.ToDouble(Low_perc_box.Text) * 0.01);
							lowmed_pressure_val = (float)(Convert.ToDouble(Low_Med_perc_box.Text) * 0.01);
							highmed_pressure_val = (float)(Convert.ToDouble(High_Med_perc_box.Text) * 0.01);
							high_pressure_val = (float)(Convert.ToDouble(High_perc_box.Text) * 0.01);
						}
						else if (MassCal.device == Device.ZSC31150)
						{
							low_pressure_val = (float)(Convert.ToDouble(Low_perc_box.Text) * 0.006875);
							lowmed_pressure_val = (float)(Convert.ToDouble(Low_Med_perc_box.Text) * 0.006875);
							highmed_pressure_val = (float)(Convert.ToDouble(High_Med_perc_box.Text) * 0.006875);
							high_pressure_val = (float)(Convert.ToDouble(High_perc_box.Text) * 0.006875);
						}

						break;
				}

				// Temperature index 0 passes -33000 for all three temperatures, and index 1 passes
				// it for the low temperature only. Index 2 reads all three temperatures plus the
				// lower points P1L and P2L.
				switch (Temp_Calib_combobox.SelectedIndex)
				{
					case 0:
						low_temp_val = -33000;
						med_temp_val = -33000;
						high_temp_val = -33000;
						break;
				
					case 1:
						if (String.IsNullOrWhiteSpace(Temp_Med_box.Text) || String.IsNullOrWhiteSpace(Temp_Upp_box.Text) || String.IsNullOrWhiteSpace(P1U_box.Text) || String.IsNullOrWhiteSpace(P2U_box.Text))
						{
							System.Windows.Forms.MessageBox.Show("Values Missing", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
						low_temp_val = -33000;
						med_temp_val = Convert.ToInt32(Temp_Med_box.Text);
						high_temp_val = Convert.ToInt32(Temp_Upp_box.Text);
						P1U_val = Convert.ToInt32(P1U_box.Text);
						P2U_val = Convert.ToInt32(P2U_box.Text);
						break;

					case 2:
						if (String.IsNullOrWhiteSpace(Temp_Low_box.Text) || String.IsNullOrWhiteSpace(Temp_Med_box.Text) || String.IsNullOrWhiteSpace(Temp_Upp_box.Text) || String.IsNullOrWhiteSpace(P1U_box.Text) || String.IsNullOrWhiteSpace(P2U_box.Text) || String.IsNullOrWhiteSpace(P1L_box.Text) || String.IsNullOrWhiteSpace(P2L_box.Text))
						{
							System.Windows.Forms.MessageBox.Show("Values Missing", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
						// Convert.ToInt32 accepts whole numbers only, so a temperature such as
						// "25.5" ends in the number message below.
						low_temp_val = Convert.ToInt32(Temp_Low_box.Text);
						med_temp_val = Convert.ToInt32(Temp_Med_box.Text);
						high_temp_val = Convert.ToInt32(Temp_Upp_box.Text);
						P1U_val = Convert.ToInt32(P1U_box.Text);
						P2U_val = Convert.ToInt32(P2U_box.Text);
						P1L_val = Convert.ToInt32(P1L_box.Text);
						P2L_val = Convert.ToInt32(P2L_box.Text);
						break;
				}
			}
			catch (FormatException)
			{
				// A point or percentage box that holds no number stops the calculation here.
				System.Windows.Forms.MessageBox.Show("Please Enter a Number", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Bit Resolution of the ADC
			ADCBitResolutionChoice = ADCBitResolution_ComboBox.SelectedIndex + 13;


			// ADCBitResolutionChoice is the selected index plus 13, so index 0 passes 13 and index
			// 3 passes 16. In this call the high pressure comes before lowmed and highmed, and the
			// temperatures go medium, high, low, which is not the order they are declared in
			// above.
			var status = (int) MassCal.CalibrateDUT(P1M_val, P2M_val, P3M_val, P4M_val, P1U_val, P2U_val, P1L_val, P2L_val, low_pressure_val, high_pressure_val, lowmed_pressure_val, highmed_pressure_val, med_temp_val, high_temp_val, low_temp_val, ADCBitResolutionChoice, ref c0, ref c1, ref c2, ref c3, ref c4, ref c5, ref c6, ref c7);

			// A nonzero status is shown in hex with MassCal.ZMDIErrorCode's text (10 appears as
			// "A"), and no coefficient is stored.
			if (status != 0)
			{
				System.Windows.Forms.MessageBox.Show("Error message " + status.ToString("X") + "\n" + MassCal.ZMDIErrorCode(status), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Casting each float coefficient to ushort drops its fraction: 1234.7 becomes 1234,
			// which is stored as 0x04D2 and shown below as "4D2".
			switch (MassCal.device)
			{
				case Device.ZSC31050:
					MassCal.ZSC31050_EEPROMMAP.Offset = (ushort)c0;
					MassCal.ZSC31050_EEPROMMAP.Gain = (ushort)c1;
					MassCal.ZSC31050_EEPROMMAP.NonLinearity2ndOrder = (ushort)c2;
					MassCal.ZSC31050_EEPROMMAP.NonLinearity3rdOrder = (ushort)c3;
					MassCal.ZSC31050_EEPROMMAP.TemperatureCoefficientBridgeOffset1stOrder = (ushort)c4;
					MassCal.ZSC31050_EEPROMMAP.TemperatureCoefficientBridgeOffset2ndOrder = (ushort)c5;
					MassCal.ZSC31050_EEPROMMAP.TemperatureCoefficientGain1stOrder = (ushort)c6;
					MassCal.ZSC31050_EEPROMMAP.TemperatureCoefficientGain2ndOrder = (ushort)c7;
					break;
				case Device.ZSC31150:
					MassCal.ZSC31150_EEPROMMAP.Offset = (ushort)c0;
					MassCal.ZSC31150_EEPROMMAP.Gain = (ushort)c1;
					MassCal.ZSC31150_EEPROMMAP.NonLinearity2ndOrder = (ushort)c2;
					MassCal.ZSC31150_EEPROMMAP.NonLinearity3rdOrder = (ushort)c3;
					MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientOffset1stOrder = (ushort) c4;
					MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientOffset2ndOrder = (ushort)c5;
					MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientGain1stOrder = (ushort)c6;
					MassCal.ZSC31150_EEPROMMAP.TemperatureCoefficientGain2ndOrder = (ushort)c7;
					break;
			}

			// The C boxes show the unconverted floats through Convert.ToString, which formats them
			// with the current culture.
			C0_box.Text = Convert.ToString(c0);
			C1_box.Text = Convert.ToString(c1);
			C2_box.Text = Convert.ToString(c2);
			C3_box.Text = Convert.ToString(c3);
			C4_box.Text = Convert.ToString(c4);
			C5_box.Text = Convert.ToString(c5);
			C6_box.Text = Convert.ToString(c6);
			C7_box.Text = Convert.ToString(c7);

			// These register boxes are filled for either device, so a ZSC31050 calibration also
			// puts its truncated values into the ZSC31150 register boxes. Each assignment raises
			// TextChanged on its box.
			Offset_TextBox.Text = ((ushort) c0).ToString("X");
			Gain_TextBox.Text = ((ushort) c1).ToString("X");
			NL2nd_TextBox.Text = ((ushort) c2).ToString("X");
			NL3rd_TextBox.Text = ((ushort) c3).ToString("X");
			OTC1st_TextBox.Text = ((ushort) c4).ToString("X");
			OTC2nd_TextBox.Text = ((ushort) c5).ToString("X");
			GTC1st_TextBox.Text = ((ushort) c6).ToString("X");
			GTC2nd_TextBox.Text = ((ushort) c7).ToString("X");
		}
	}
}
