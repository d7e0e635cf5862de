/*
 * Drives a motor-parameter tool form, and its handlers fall into five groups. One button reads a C
 * header of `#define` lines into the form's fields, and many field handlers then recompute derived
 * values through CALC_PLL, calc and the over-current helper. A start/stop button opens serial1 and
 * runs `process` on a worker thread while captured text gathers in allSerial. On stop, the capture
 * is trimmed, appended to a text file, and optionally written into a MATLAB script or handed to
 * GetFileData for plotting. The remaining handlers convert Q15 values, decode hex byte pairs,
 * blink the chosen radio button on a timer, and manage files and folders.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;


namespace TALTEVO
{
	/// <summary>
	/// Description of MainForm.
	/// </summary>
	public partial class main : Form
	{
		private void button64_Click(object sender, EventArgs e)
		{
			// label374 holds the header path, so nothing is read until a file has been chosen.
			if (string.IsNullOrEmpty(label374.Text))
			{
				MessageBox.Show("请选择 文件地址");
				return;
			}
			
			// Each slot is set to 1 when its define is found, and the check after the loop reports
			// the slots still at 0. Slots with no case in that check's switch (12, 15, 17 and 39
			// to 49, for example) are never set and never reported.
			int[] findTag = new int[50];
			Array.Clear(findTag,0,findTag.Length);//清空数组
			try
			{
				StreamReader sd = new StreamReader(label374.Text,System.Text.Encoding.Default);
				string readBuf = sd.ReadToEnd();	
				// Splitting on '\n' alone leaves a trailing '\r' on CRLF lines, which the Trim()
				// in every test removes.
				string[] readBufHang = readBuf.Split('\n');//按行来分割
				sd.Close();
				
				//寻找匹配内容
				for (int i = 0; i < readBufHang.Length; i++) 
				{
					// Each test matches a prefix of the trimmed line, and most prefixes end in a
					// space so that longer names sharing the prefix do not match. Token 2 after
					// splitting on spaces is the value, as in "#define PWM_FRE 16000" giving
					// "16000". A line with too few tokens throws, which jumps to the outer catch
					// and stops reading the rest of the file.
					if (readBufHang[i].Trim().IndexOf("#define PWM_FRE ") == 0) 
					{
						textBox162.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2];
						findTag[0] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define INITOFFSET_TRANS_OPEN_CLSD_SOURCE ") == 0) 
					{
						textBox139.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2];
						findTag[1] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define SCALING ") == 0) 
					{
						double outNum;
						
						string trimmedLine = readBufHang[i].Trim();
						// The raw integer is shown as a fraction of 32767 with two decimals; for
						// example, 16383 gives 0.49998, shown as "0.50". A non-numeric value
						// throws into the outer catch.
						outNum = System.Convert.ToDouble(trimmedLine.Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2])/32767d;
						textBox148.Text = outNum.ToString("0.00");
						findTag[2] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define POLESPAIRS ") == 0) 
					{
						textBox160.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2];
						findTag[3] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define NOMINAL_SPEED_RPM ") == 0) 
					{
						textBox157.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2];
						findTag[4] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define MAXIMUM_SPEED_RPM ") == 0) 
					{
						textBox156.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2];
						findTag[5] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define NORM_RS ") == 0) 
					{
						textBox167.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2];
						findTag[6] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define NORM_LSDTBASE ") == 0) 
					{
						textBox155.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2];
						findTag[7] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define NORM_INVKFIBASE ") == 0) 
					{
						textBox153.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2];
						findTag[8] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define D_ILIMIT_HS ") == 0) 
					{
						textBox175.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2];
						findTag[9] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define D_ILIMIT_LS ") == 0) 
					{
						textBox151.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2];
						findTag[10] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define NORM_DELTAT ") == 0) 
					{
						textBox178.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2];
						findTag[11] = 1;
					}
						else if (readBufHang[i].Trim().IndexOf("#define LOCKTIMEINSEC ") == 0) 
					{
						textBox149.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2];
						findTag[13] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define OPENLOOPTIMEINSEC ") == 0) 
					{
						textBox150.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2];
						findTag[14] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define NORM_CURRENT_CONST ") == 0) 
					{
						textBox180.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2];
						findTag[16] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define SPEED_RSHIFT_FAC ") == 0) 
					{
						textBox152.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2];
						findTag[18] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define MODE_") == 0) 
					{
						string trimmedLine = readBufHang[i].Trim();
						string modeName = trimmedLine.Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[1];
						
						if (modeName == "MODE_012") comboBox4.SelectedIndex = 0;
						else if (modeName == "MODE_021") comboBox4.SelectedIndex = 1;
						else if (modeName == "MODE_102") comboBox4.SelectedIndex = 2;
						else if (modeName == "MODE_120") comboBox4.SelectedIndex = 3;
						else if (modeName == "MODE_201") comboBox4.SelectedIndex = 4;
						else if (modeName == "MODE_210") comboBox4.SelectedIndex = 5;

						findTag[19] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define current_real ") == 0) 
					{
						// Parentheses and every 'f' are removed, so "(1.5f)" becomes "1.5".
						textBox138.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2].Replace("(","").Replace(")","").Replace("f","");
						findTag[20] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define ADCEXTREF ") == 0) 
					{
						string trimmedLine = readBufHang[i].Trim();
						string adcExtRef = trimmedLine.Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2];
						
						// Only the exact text "1" selects radioButton20; any other value selects
						// radioButton21.
						if (adcExtRef == "1") radioButton20.Checked = true;
						else radioButton21.Checked = true;
						
						findTag[21] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define END_SPEED_RPM ") == 0) 
					{
						textBox140.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2];
						findTag[22] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define DELTA_STARTUP_RAMP ") == 0) 
					{
						textBox141.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2];
						findTag[26] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define SPEEDREFRAMP ") == 0) 
					{
						textBox168.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2];
						findTag[27] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define SPEEDLOOPTIME ") == 0) 
					{
						textBox170.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2].Replace("(","").Replace(")","").Replace("f","");
						findTag[28] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define IRP_PERCALC ") == 0) 
					{
						textBox173.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2];
						findTag[29] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define POTSHIFT ") == 0) 
					{
						textBox174.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2];
						findTag[30] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define MULTIPLEPGA") == 0) 
					{
						string trimmedLine = readBufHang[i].Trim();
						string pgaGain = trimmedLine.Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[1].Replace("MULTIPLEPGA","");
						
						if (pgaGain == "1") comboBox3.SelectedIndex = 0;
						else if (pgaGain == "2") comboBox3.SelectedIndex = 1;
						else if (pgaGain == "4") comboBox3.SelectedIndex = 2;
						else if (pgaGain == "8") comboBox3.SelectedIndex = 3;
						else if (pgaGain == "16") comboBox3.SelectedIndex = 4;
						else if (pgaGain == "32") comboBox3.SelectedIndex = 5;

						findTag[32] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define Peak voltage ") == 0) 
					{
						// These names contain a space, so the value is token 3: "#define Peak
						// voltage 24" splits into #define, Peak, voltage, 24.
						textBox163.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[3];
						findTag[33] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define Peak current ") == 0) 
					{
						textBox164.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[3];
						findTag[34] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define Deat time ") == 0) 
					{
						textBox166.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[3].Replace("(","").Replace(")","").Replace("f","");
						findTag[35] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define RSHUNT ") == 0) 
					{
						textBox142.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2].Replace("(","").Replace(")","").Replace("f","");
						findTag[36] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define VDD ") == 0) 
					{
						textBox147.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2].Replace("(","").Replace(")","").Replace("f","");
						findTag[37] = 1;
					}
					else if (readBufHang[i].Trim().IndexOf("#define OVERCURRENTVALUE ") == 0) 
					{
						textBox143.Text = readBufHang[i].Trim().Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries)[2].Replace("(","").Replace(")","").Replace("f","");
						findTag[38] = 1;
					}
				}
				//检查匹配是否完整
				for (int i = 0; i < findTag.Length; i++) 
				{
					// errS is reset on each pass, so each missing define gets its own message box
					// instead of one combined list.
					string errS;
					
					errS = "";
					if (findTag[i] == 0) 
					{
						switch (i) 
						{
							case 0: errS += "PWM_FRE 没有找到\n";break;
							case 1: errS += "INITOFFSET_TRANS_OPEN_CLSD_SOURCE 没有找到\n";break;
							case 2: errS += "SCALING 没有找到\n";break;
							case 3: errS += "POLESPAIRS 没有找到\n";break;
							case 4: errS += "NOMINAL_SPEED_RPM 没有找到\n";break;
							case 5: errS += "MAXIMUM_SPEED_RPM 没有找到\n";break;
							case 6: errS += "NORM_RS 没有找到\n";break;
							case 7: errS += "NORM_LSDTBASE 没有找到\n";break;
							case 8: errS += "NORM_INVKFIBASE 没有找到\n";break;
							case 9: errS += "D_ILIMIT_HS 没有找到\n";break;
							case 10: errS += "D_ILIMIT_LS 没有找到\n";break;
							case 11: errS += "NORM_DELTAT 没有找到\n";break;
							case 13: errS += "LOCKTIMEINSEC 没有找到\n";break;
							case 14: errS += "OPENLOOPTIMEINSEC 没有找到\n";break;
							case 16: errS += "NORM_CURRENT_CONST 没有找到\n";break;
							case 18: errS += "SPEED_RSHIFT_FAC 没有找到\n";break;
							case 19: errS += "换相方式 没有找到\n";break;
							case 20: errS += "current_real 没有找到\n";break;
							case 21: errS += "ADCEXTREF 没有找到\n";break;
							case 22: errS += "END_SPEED_RPM 没有找到\n";break;
							case 26: errS += "DELTA_STARTUP_RAMP 没有找到\n";break;
							case 27: errS += "SPEEDREFRAMP 没有找到\n";break;
							case 28: errS += "SPEEDLOOPTIME 没有找到\n";break;
							case 29: errS += "IRP_PERCALC 没有找到\n";break;
							case 30: errS += "POTSHIFT 没有找到\n";break;
							case 32: errS += "ADC放大倍数 没有找到\n";break;
							case 33: errS += "Peak voltage 没有找到\n";break;
							case 34: errS += "Peak current 没有找到\n";break;
							case 35: errS += "Deat time 没有找到\n";break;
							case 36: errS += "RSHUNT 没有找到\n";break;
							case 37: errS += "VDD 没有找到\n";break;
							case 38: errS += "OVERCURRENTVALUE 没有找到\n";break;
						}
						
						if (!string.IsNullOrEmpty(errS)) MessageBox.Show(errS);
					}
				}
				
				// This runs only if the whole file was parsed without throwing, so derived values
				// are refreshed from the newly loaded fields.
				CALC_PLL();
			}
			catch 
			{
				MessageBox.Show("获取文件失败");
				return;
			}
			MessageBox.Show("完成");
		}
		
		void textBox152_TextChanged(object sender, EventArgs e)
		{
			CALC_PLL();
		}
		
		void textBox174_TextChanged(object sender, EventArgs e)
		{
			CALC_PLL();
		}
		
		void textBox165_Click(object sender, EventArgs e)
		{
			CALC_PLL();
		}
		/// <summary>
		/// Converts a current limit into a Q15 comparator count: 2·I·Rshunt·gain/Vdd, scaled by
		/// 32767 and truncated. For example, I=10, R=0.05, gain=1 and Vdd=5 give 0.2, which becomes
		/// 6553.
		/// </summary>
		void PLL_过流保护点()
		{
			Double rShunt = 0, gain = 0;
			Double current = 0 ,Vdd = 0;
			try
			{
				// A bad current entry is handled without a message box and marks the result with
				// "*****", so typing an unfinished number does not raise a popup.
				current = System.Convert.ToDouble(textBox144.Text);
			}                
			catch
			{
				textBox143.Text = "*****";
				textBox144.Focus();
				return;
			}
			try
			{
				rShunt = System.Convert.ToDouble(textBox142.Text);
			}                
			catch {MessageBox.Show("采样电阻输入有误");textBox142.Focus();return;}
			try
			{
				Vdd = System.Convert.ToDouble(textBox147.Text);
			}                
			catch {MessageBox.Show("参考电压输入有误");textBox147.Focus();return;}
			try
			{
				// The gain is read from the combo text, as in "8", and not from its index.
				gain = System.Convert.ToDouble(comboBox3.Text);
			}                
			catch {MessageBox.Show("放大倍数输入有误");return;}
			
			Double outNum;
			
			outNum = ((2 * current * rShunt * gain)/Vdd);
			// A ratio above 1 triggers a warning, but the result is still written, so the count
			// can exceed 32767.
			if (outNum>1) 
			{
				MessageBox.Show("超出最大电流值");
			}
			textBox143.Text = ((int)(outNum*32767)).ToString();
		}
		
		void textBox144_TextChanged(object sender, EventArgs e)
		{
			PLL_过流保护点();
		}
		
		void textBox142_TextChanged(object sender, EventArgs e)
		{
			PLL_过流保护点();
		}
		
		void textBox147_TextChanged(object sender, EventArgs e)
		{
			PLL_过流保护点();
		}
		
		void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
		{
			PLL_过流保护点();
		}
		
		void textBox172_TextChanged(object sender, EventArgs e)
		{
			CALC_PLL();
		}
		
		void textBox171_TextChanged(object sender, EventArgs e)
		{
			CALC_PLL();
		}
		
		void textBox169_TextChanged(object sender, EventArgs e)
		{
			CALC_PLL();
		}
		
		/// <summary>
		/// Blinks the checked one of radioButton11, 12 and 22 by toggling its Visible flag on each
		/// tick while the other two stay shown.
		/// </summary>
		void timer1_Tick(object sender, EventArgs e)
		{
			if (radioButton11.Checked) 
			{
				radioButton22.Visible = true;
				radioButton12.Visible = true;
				
				radioButton11.Visible = !radioButton11.Visible;
			}
			else if (radioButton12.Checked) 
			{
				radioButton22.Visible = true;
				radioButton11.Visible = true;
				
				radioButton12.Visible = !radioButton12.Visible;
			}
			else if (radioButton22.Checked) 
			{
				radioButton11.Visible = true;
				radioButton12.Visible = true;
				
				radioButton22.Visible = !radioButton22.Visible;
			}
			
			bool anyChecked = false;
			RadioButton radio;
			
			// The same blinking is applied to every control in groupBox28 whose name starts with
			// "radiobutton" in any letter case.
			foreach (Control control in groupBox28.Controls)
			{
				if (control.Name.ToLower().IndexOf("radiobutton")== 0)
				{
					radio = control as RadioButton;
					if (radio.Checked) 
					{
						anyChecked = true;
						radio.Visible = !radio.Visible;
					}
					else radio.Visible = true;
				}
			}
			
			// When no radio button in groupBox28 is checked, radioButton16 is checked so that one
			// choice is always selected.
			if (!anyChecked) radioButton16.Checked = true;
			
		}
		
		void textBox1_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Q15 runs on the same parsed float for both boxes. Any parse failure shows "无效值"
				// in both boxes.
				textBox2.Text = Q15(float.Parse(textBox1.Text)).ToString();
				textBox5.Text = "0x" + System.Convert.ToString(Q15(float.Parse(textBox1.Text)),16);
			}
			catch 
			{
				textBox2.Text = "无效值";
				textBox5.Text = "无效值";
			}
		}
		
		void textBox4_TextChanged(object sender, EventArgs e)
		{
			// Input containing "0x" or "0X" anywhere is read as hexadecimal. Convert.ToInt16 with
			// base 16 accepts up to four digits as a two's-complement value, so "0xFFFF" gives -1.
			if(textBox4.Text.ToUpper().IndexOf("0X") >= 0)
			{
				try
				{
					textBox3.Text = FQ15(System.Convert.ToInt16(textBox4.Text.ToLower().Replace("0x",""),16)).ToString();
				}
				catch 
				{
					textBox3.Text = "无效值";
				}
			}
			else 
			{
				try
				{
					// Decimal input must fit in a short (-32768 to 32767); anything else shows
					// "无效值".
					textBox3.Text = FQ15(short.Parse(textBox4.Text)).ToString();
				}
				catch 
				{
					textBox3.Text = "无效值";
				}
			}
		}
		
		/// <summary>
		/// Sets up serial1 and opens it; throws when the port cannot be opened.
		/// </summary>
		void openSerial(string portName, int baudRate, int dataBits, Parity parity, StopBits stopBits)
		{
			serial1.PortName = portName;
			serial1.BaudRate = baudRate;
			serial1.DataBits = dataBits;
			serial1.Parity = parity;
			serial1.StopBits = stopBits;
			// The port settings are assigned before Open, so the port opens with them. The caller
			// closes serial1 first, because assigning PortName on an open port throws.
			serial1.Open();
		}

		void button38_Click(object sender, EventArgs e)
		{
			// The button text doubles as the run state: "开始" means idle and "停止" means capturing.
			if (button38.Text == "开始") 
			{
				richTextBox1.Text = "";
				
				if (checkBox1.Checked) //保存进文本文档
				{
					if (string.IsNullOrEmpty(label33.Text)) 
					{
						MessageBox.Show("请输入 保存到的文件");
						return;
					}
				}
				if (checkBox3.Checked) //直接画图
				{
					// Plotting directly needs the saved text file. This turns saving on and
					// returns, so the user must press start again.
					if (!checkBox1.Checked) 
					{
						MessageBox.Show("如果需要画图,必须保存在文档中");
						checkBox1.Checked = true;
						return;
					}
				}
				if (checkBox3.Checked) //直接画图
				{
					if (string.IsNullOrEmpty(label168.Text)) 
					{
						MessageBox.Show("请选择 MATLAB 文件路径");
						return;
					}
				}
				
				try
				{
					Parity parity;
					StopBits stopBits;
					
					parity = Parity.None;
					// An index outside 0 to 2 keeps Parity.None.
					switch (comboBox11.SelectedIndex) 
					{
						case 0: parity = Parity.None;break;
						case 1: parity = Parity.Even;break;
						case 2: parity = Parity.Odd;break;
					}
					
					// A serial port always sends at least one stop bit, so "None" opens with one.
					stopBits = StopBits.One;
					switch (comboBox10.SelectedIndex) 
					{
						case 0: stopBits = StopBits.One;break;
						case 1: stopBits = StopBits.One;break;
						case 2: stopBits = StopBits.OnePointFive;break;
						case 3: stopBits = StopBits.Two;break;
					}
					
					// Closing errors are ignored so that a port that was never open does not block
					// reopening.
					try {serial1.Close();}catch{}
					openSerial(comboBox13.Text, 
					           System.Convert.ToInt32(comboBox14.Text),
					           System.Convert.ToInt32(comboBox12.Text),
					           parity,
					           stopBits
					          );
					// iso-8859-1 maps each byte 0 to 255 to one character, which keeps raw bytes
					// intact; otherwise text is decoded as GB2312.
					if (radioButton3.Checked) 
					{
						serial1.Encoding = System.Text.Encoding.GetEncoding("iso-8859-1");
					}else{
						serial1.Encoding = System.Text.Encoding.GetEncoding("GB2312");
					}
				}
				catch 
				{
					MessageBox.Show("串口打开失败"); return;
				}
				if (checkBox10.Checked) 
				{
					// Replaces only the file name and keeps the folder, so each capture gets its
					// own time-stamped file, for example "D:\log\20240101-120000.txt"; with no
					// folder, the whole text becomes just the time-stamped name.
					label33.Text = label33.Text.Substring(0,label33.Text.LastIndexOfAny(new[] { '\\', '/' }) + 1) + DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".txt";
				}
				
				button38.Text = "停止";
				
				// The capture buffer is emptied before the reader thread starts, so the stop
				// branch sees only this run's data.
				allSerial = "";
				thread1 = new Thread(new ThreadStart(process));
				thread1.Start();
			}
			else 
			{
				button38.Text = "开始";
				// The port is closed only after the thread is aborted and a short wait has passed,
				// so the worker is not reading from a port that is being closed. An empty capture
				// ends the stop without writing or plotting anything.
				thread1.Abort();
				Thread.Sleep(500);
				serial1.Close();
				if(string.IsNullOrEmpty(allSerial))return;
				
				try
				{
					if (checkBox1.Checked) //保存进文本文档
					{
						string capture,data;
						int markerIndex;
						capture = allSerial;
						data = "";
						
						// Trimming applies only when a plot is wanted; plain saving writes the
						// capture unchanged.
						if (checkBox3.Checked || checkBox8.Checked)//直接画图
						{
							// The capture appears to be space-separated hex pairs. Skipping 15
							// characters drops the 12-character marker plus one more "XX " group,
							// and 18 drops two groups when checkBox14 is set.
							markerIndex = capture.IndexOf("00 00 06 92 ");
							if (markerIndex >= 0) 
							{
								data = capture.Substring(markerIndex+15);
								if (checkBox14.Checked) 
								{
									data = capture.Substring(markerIndex+18);
								}
							}
							else 
							{
								string firstByte;
								// With no marker, the first 3 characters are dropped when the
								// capture starts with "00" and 5 otherwise, plus 3 more when
								// checkBox14 is set. A trimmed capture shorter than 2 characters
								// throws here, outside the inner try, and ends up in the outer
								// catch.
								firstByte = capture.Trim().Substring(0,2);
								try
								{
									if (firstByte == "00") data = capture.Trim().Substring(3);
									else data = capture.Trim().Substring(5);
									
									if (checkBox14.Checked) 
									{
										data = data.Substring(3);
									}
								}
								catch 
								{}
							}
						}else 
						{
							data = capture;
						}
						
						// AppendText creates the file if needed and appends otherwise; together
						// with the time-stamped name this keeps earlier captures.
						sw1 = File.AppendText(label33.Text);
						sw1.WriteLine(data.Replace("\n","\r\n"));
						sw1.Close();
						
						if (checkBox3.Checked) //直接画图
						{
							//修改matlab文件
							StreamReader sd = new StreamReader(label168.Text,System.Text.Encoding.Default);
							string readBuf;
							
							readBuf = sd.ReadToEnd();
							string[] readBufHang = readBuf.Split('\n');//按行来分割
							sd.Close();
							
							readBuf = "";
							
							foreach (string scriptLine in readBufHang)
							{
								// Every fopen line in the script is pointed at the new capture
								// file. The commented "% file1=fopen(" form is rewritten but kept
								// commented, and all other lines are trimmed and ended with CRLF.
								if (scriptLine.IndexOf("file=fopen(") >= 0) 
								{
									readBuf += "file=fopen('" + label33.Text + "','r')\r\n";
								}
								else if (scriptLine.IndexOf("% file1=fopen(") >= 0) 
								{
									readBuf += "% file1=fopen('" + label33.Text + "','r')\r\n";
								}
								else readBuf += scriptLine.Trim() + "\r\n";
							}
							
							// The delete must come first, because FileMode.CreateNew throws if the
							// file still exists.
							File.Delete(label168.Text);
							FileStream fs = new FileStream(label168.Text, FileMode.CreateNew,FileAccess.Write);
							StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default);
							sw.Write(readBuf);
							sw.Flush();
							sw.Close();
							fs.Close();
						}
						
						if (checkBox8.Checked) //画图
						{
							// Plotting from the saved file passes the path through label153, which
							// the parameterless GetFileData overload uses; without saving, the
							// trimmed text is passed directly instead.
							label153.Text = label33.Text;
							try
							{
								GetFileData();
							}
							catch 
							{
								MessageBox.Show("画图失败");
							}
						}
					}
					else if (checkBox8.Checked) //直接画图
					{
						string capture,data;
						int markerIndex;
						capture = allSerial;
						data = "";
						markerIndex = capture.IndexOf("00 00 06 92 ");
						if (markerIndex >= 0) 
						{
							data = capture.Substring(markerIndex+15);
							if (checkBox14.Checked) 
							{
								data = capture.Substring(markerIndex+18);
							}
						}
						else 
						{
							string firstByte;
							firstByte = capture.Trim().Substring(0,2);
							try
							{
								if (firstByte == "00") data = capture.Trim().Substring(3);
								else data = capture.Trim().Substring(5);
								
								if (checkBox14.Checked) 
								{
									data = data.Substring(3);
								}
							}
							catch 
							{}
						}

						try
						{
							GetFileData(data);
						}
						catch 
						{
							MessageBox.Show("画图失败");
						}
					}
				}
				catch 
				{
					// Any failure while trimming, writing or rewriting the script lands here and
					// is reported in the text box instead of a message box.
					richTextBox1.Text = "数据问题，画图失败";
				}
			}
		}
		
		void radioButton22_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButton22.Checked) 
			{
				radioButton22.ForeColor = Color.Red;
				radioButton12.ForeColor = Color.Black;
				radioButton11.ForeColor = Color.Black;
				
				// Choosing this preset also selects baud-rate entry 3 in comboBox14, the combo
				// that openSerial reads its baud rate from.
				comboBox14.SelectedIndex = 3;
			}
		}
		
		void button30_Click(object sender, EventArgs e)
		{
			if(string.IsNullOrEmpty(label33.Text))return;
			
			DialogResult answer = MessageBox.Show("确定要删除所有的TXT吗" + "","注意", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
			
			if (answer == DialogResult.Yes) 
			{
				// Only the folder part of the capture path is kept, and every .txt file in it is
				// deleted. A file that fails is reported and the loop moves on to the next one.
				string folder = label33.Text.Substring(0,label33.Text.LastIndexOfAny(new[] { '\\', '/' }) + 1);
				string[] txtFiles = Directory.GetFiles(folder, "*.txt");
				
				foreach (string txtFile in txtFiles) 
				{
					try {File.Delete(txtFile);}
					catch (Exception ee) {MessageBox.Show(ee.ToString());}
				}
			}
		}
		
		void checkBox2_CheckedChanged(object sender, EventArgs e)
		{
			// checkBox4 is usable only while checkBox2 is checked. Unchecking checkBox2 clears and
			// disables it before recomputing.
			if (checkBox2.Checked) 
			{
				checkBox4.Enabled = true;
				calc();
			}
			else
			{
				checkBox4.Checked = false;
				checkBox4.Enabled = false;
				calc();
			}
		}
		
		void button31_Click(object sender, EventArgs e)
		{
			textBox7.Text = "";
			textBox8.Text = "";
		}
		
		void textBox7_TextChanged(object sender, EventArgs e)
		{
			string readBuf = textBox7.Text;
			// Tokens are split on spaces and taken in pairs, high byte first. The second token is
			// padded to two digits, so "01 2C" becomes 0x012C = 300 and "1 5" becomes 0x105 = 261.
			string[] readBufHang = readBuf.Split(new char[] {' '});//按行来分割
			for (int i=0;i<readBufHang.Length;i +=2)
			{
				try 
				{
					string numStr;
					numStr = readBufHang[i] +  readBufHang[i+1].PadLeft(2,'0');
					// Results are appended to textBox8 without clearing it; button31 clears both
					// boxes. A trailing unpaired token or a non-hex token is skipped silently.
					textBox8.Text += System.Convert.ToInt32(numStr,16) + " " ;
				}
				catch{}
			}
		}
		
		void label154_Click(object sender, EventArgs e)
		{
			try
			{
				// The selected hex file's last write time is shown in label154. Clicking the label
				// refreshes it, and a bad path leaves the label unchanged.
				FileInfo FI = new FileInfo(comboBox_hexFilePath.Text.Trim());
				label154.Text = FI.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss");
			}
			catch{}
		}
		
		void comboBox_hexFilePath_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				FileInfo FI = new FileInfo(comboBox_hexFilePath.Text.Trim());
				label154.Text = FI.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss");
			}
			catch{}
		}
		
		void checkBox4_CheckedChanged(object sender, EventArgs e)
		{
			calc();
		}
		
		void textBox6_TextChanged(object sender, EventArgs e)
		{
			// The textBox6 and textBox9 edits only recompute while checkBox4 is checked.
			if (checkBox4.Checked) 
			{
				calc();
			}
		}
		
		void textBox9_TextChanged(object sender, EventArgs e)
		{
			if (checkBox4.Checked) 
			{
				calc();
			}
		}
		
		void button32_Click(object sender, EventArgs e)
		{
			try
			{
				// The path is made absolute so that the folder can be cut at the last separator
				// even for a relative entry.
				string folder = Path.GetFullPath(label33.Text);
				folder = folder.Substring(0,folder.LastIndexOfAny(new[] { '\\', '/' }));
				Process.Start("Explorer.exe", folder);
			}
			catch {MessageBox.Show("打开文件夹失败");}
		}
		
		void button44_Click_1(object sender, EventArgs e)
		{
			System.Windows.Forms.OpenFileDialog fileDialog1 = new System.Windows.Forms.OpenFileDialog();
			
			fileDialog1.AddExtension = true;
			fileDialog1.CheckFileExists = true;
			fileDialog1.Filter = ".h文件 (*.h)|*.h";
			
			fileDialog1.ShowDialog();
			// The chosen .h path is kept in label35. A cancelled dialog leaves FileName empty,
			// which clears the label.
			label35.Text = fileDialog1.FileName;
		}
		
		protected override void Dispose(bool disposing)
		{
			// components holds the designer-created components, so they are disposed only on an
			// explicit Dispose and not from the finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
