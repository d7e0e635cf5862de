/*
 * Holds the state and start-up logic of a Windows Forms window for a 16-bit instruction set: it
 * loads program text, hex code words and data-memory symbol tables, and shows the registers and
 * the X and Y data memories in grids. The constructor builds the register grid through
 * EverthingInit and fills the option combo boxes. It records each control's original geometry,
 * hides several tab pages, and then restores the last session through load, which reads a config
 * file whose lines are taken by position. Keyboard shortcuts and menu items forward to button
 * handlers, so a key, a menu item and a button all run one handler. Opcode classes are told apart
 * by the ISA_ mask tests, and updateDataGrid writes core_status, and the data-memory word last
 * flagged through xy, back into the grids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Ports;
using System.IO;


namespace TALTEVO
{
    public partial class main : Form
    {
        /// <summary>
        /// Starts as 普通; load moves it to 打开 only after the saved source file has been read without
        /// error.
        /// </summary>
        private 当前的状态 当前状态 = 当前的状态.普通;
        private int keyword_search_flag = 0;
        private List<int> keywordList = new List<int>();
        private int keywordIndex = 0;
        private int 当前ADC放大倍数 = 0;
        private bool openFlag = false;
        private List<string> 蓝牙滑板车命令 = new List<string>();
        private byte[] F003 = new byte[30];
        private int F003Index = 0;
        private bool isF003Start = false;
        private List<int> postionRecode = new List<int>();
        private int[] ReceiveByte = new int[25];
        private int line2 = 0;
        private int line3 = 0;
        private string serialInfo = "";
        private ushort[] glb_addrInfo = new ushort[2];
        private byte[] glb_binData = new byte[33000];
        private byte[] glb_ToHexFilebinData = new byte[33000];
        private byte[] glb_retuMcuCmd = new byte[30];
        private byte[] glb_readMcuCmd = new byte[30];
        private byte glb_checkCurrentProgressbar = 0;
        private byte glb_checkLastProgressbar = 0;
        private ushort[] glb_pageCrcArray = new ushort[512];
        private bool glb_checkHandShake = false;
        private bool glb_checkHandVictory = false;
        private bool glb_Closing = false;
        private int pageIndex = 0;
        private int pageCount = 5000;
        private string allSerial = "";
        /// <summary>
        /// Tells updateDataGrid which data memory to refresh: 1 means XDM at dp0, 2 means YDM at
        /// dp1, and any other value means neither. It is reset to 0 after every refresh.
        /// </summary>
        private int xy = 0;
        /// <summary>
        /// Word addresses into XDM and YDM that updateDataGrid looks up among the grid rows'
        /// address cells.
        /// </summary>
        private int dp0 = 0;
        private int dp1 = 0;
        /// <summary>
        /// Filled by GetAllComPort before the constructor reads its Length, so it is not null
        /// there.
        /// </summary>
        private string[] sAllPort = null;
        private SerialPort serial1 = new SerialPort();
        /// <summary>
        /// Filled in tree order by GetAllControl; entry i pairs with fa[i].
        /// </summary>
        private List<Control> resultAll = new List<Control>();
        private Class1 pid = new Class1();
        private int chart1Index = 0;
        private List<short> fileF = new List<short>();
        private long[] twoPoint = new long[2];
        private bool firstTime = false;
        /// <summary>
        /// Reset to 0 by EverthingInit.
        /// </summary>
        private int m_IsASMFileAssembly = 0;
        /// <summary>
        /// Set by CopyHexCode to the number of hex lines copied.
        /// </summary>
        private int code_cnt = 0;
        private int core_status_PC = 0;
        /// <summary>
        /// Together with core_status_PC, set by CopyHexCode to the parsed load offset, so execution
        /// starts at the first copied word.
        /// </summary>
        private int m_BaseAddr = 0;
        private int m_DisasAddr = 0;
        private FileType m_FileType = FileType.FILETYPE_ASM;
        private ushort m_HexAddr = 0;
        /// <summary>
        /// One slot for every 16-bit address, so any ushort index stays in range; load replaces
        /// both memories with fresh zeroed arrays when it reads a header.
        /// </summary>
        private ushort[] XDM = new ushort[65536];
        private ushort[] YDM = new ushort[65536];
        private string path = Application.StartupPath + "\\output.txt";
        private AutoSizeFormClass asc = new AutoSizeFormClass();
        private IContainer components = null;
        /// <summary>
        /// Register state; EverthingInit gives it a fresh eight-entry r array and updateDataGrid
        /// renders it.
        /// </summary>
        private core_regs core_status;
        /// <summary>
        /// Allocated by CopyHexCode at 65536 words so that every load address fits.
        /// </summary>
        private ushort[] hexcode;
        private string[] m_strHexArrayContent;
        private string[] m_strDisasArrayContent;
        private string[] m_strASMArrayContent;
        /// <summary>
        /// Hex text without a prefix; CopyHexCode parses it in base 16 and uses 0 when it is empty
        /// or invalid.
        /// </summary>
        private string offset_address = "";
        private string setValue = "";
        private string HFI_ADDRESS = "";
        private DateTime lastTime;
        /// <summary>
        /// One five-entry row for each control in resultAll: Top, Left, Width, Height, and the
        /// integer part of the font size.
        /// </summary>
        private int[][] fa;
        /// <summary>
        /// Form size as designed, captured before any maximize, as the reference for the geometry
        /// in fa.
        /// </summary>
        private int formWidth;
        private int formHeight;
        private StreamWriter sw1;
        private System.Threading.Thread thread1;

        // Instruction class headers and masks. Each class owns its own range of the opcode
        // space, so a word matches one class only; MOVE_RD_HEAD and MOVE_RD_GER_HEAD are also
        // the bases of the X and Y data windows.
        private const int MOVE_DP_HEAD = 0x2000;
        private const int MOVE_RD_HEAD = 0x4000;
        private const int MOVE_RD_HEAD_MASK = 0xF000;
        /// <summary>
        /// load also uses this value as the boundary between symbol tables: header addresses below
        /// 0x5000 go to the X grid and the rest to the Y grid.
        /// </summary>
        private const int MOVE_RD_GER_HEAD = 0x5000;
        private const int MOVE_RD_DM_HEAD = 0x5400;
        /// <summary>
        /// A 7-bit mask, narrower in range than the 6-bit class masks, so this class covers only
        /// 0x5400–0x55FF.
        /// </summary>
        private const int MOVE_RD_DM_MASK = 0xFE00;
        private const int MOVE_GER_RN_HEAD = 0x5800;
        private const int CAL1_HEAD = 0x6000;
        private const int REV_HEAD = 0x6800;
        private const int CAL2_HEAD = 0x7000;
        private const int CAL3_HEAD = 0x7800;
        private const int CAL4_HEAD = 0x8000;
        // trap2 (control op 9, r0): the program's last word.
        private const int STOP_INST = 0x0048;
        // Multiply codes of the CAL3 class after imulu (16), imul (17) and mul (18).
        private const int MULR_OP = 19;
        private const int LMAC_OP = 20;
        private const int LMACN_OP = 21;
        private const int MAC_OP = 22;
        private const int MACN_OP = 23;
        private const int MACR_OP = 24;
        private const int MACNR_OP = 25;
        // Parallel "mac + round, post-decrement" code; as a mask, bits 6..3 (the control op).
        private const int PAL_MACR_D_OP = 0x78;

        /// <summary>
        /// Sets up the window, then restores the saved session; the order below matters because
        /// load and later steps overwrite earlier defaults.
        /// </summary>
        public main()
        {
            // Must run first, since every later line touches designer-created controls.
            InitializeComponent();
            // Creates the register rows that updateDataGrid later indexes; this must run before
            // any grid refresh.
            EverthingInit();
            comboBox15.SelectedIndex = 0;
            // Turns off the WinForms cross-thread access check for the whole process, so code on
            // worker threads can touch controls directly without Invoke.
            Control.CheckForIllegalCrossThreadCalls = false;
            this.lastTime = DateTime.Now;
            this.GetAllComPort();
            this.comboBox13.Items.AddRange(this.sAllPort);
            // A lone port is preselected; with zero or several ports, comboBox13 is left without a
            // selection.
            if (this.sAllPort.Length == 1)
            {
                this.comboBox13.SelectedIndex = 0;
            }
            this.comboBox14.SelectedIndex = 4;
            this.comboBox12.SelectedIndex = 0;
            this.comboBox11.SelectedIndex = 0;
            this.comboBox10.SelectedIndex = 1;
            // Snapshots the designed geometry of every control, nested ones included, before any
            // resize can change it.
            GetAllControl(this.Controls);
            this.formWidth = this.Width;
            this.formHeight = this.Height;
            this.fa = new int[resultAll.Count][];
            for (int i = 0; i < resultAll.Count; i++)
            {
                this.fa[i] = new int[5];
                this.fa[i][0] = resultAll[i].Top;
                this.fa[i][1] = resultAll[i].Left;
                this.fa[i][2] = resultAll[i].Width;
                this.fa[i][3] = resultAll[i].Height;
                // Takes the digits before '.' in the font size text, so 9.75 is stored as 9.
                this.fa[i][4] = Convert.ToInt32(resultAll[i].Font.Size.ToString().Split(new char[] { '.' })[0]);
            }
            this.chart2.Series[0].IsValueShownAsLabel = false;
            // "#VALY" is the chart keyword for a point's Y value, so hovering shows each point's
            // value.
            this.chart2.Series[0].ToolTip = "#VALY";
            this.chart2.ChartAreas[0].CursorX.IsUserEnabled = true;
            this.chart2.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
            this.chart2.ChartAreas[0].CursorX.LineColor = Color.Pink;
            this.chart2.ChartAreas[0].CursorX.IntervalType = DateTimeIntervalType.Auto;
            this.chart2.ChartAreas[0].AxisX.ScaleView.Zoomable = false;
            this.chart2.ChartAreas[0].AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.All;
            Rectangle rect = Screen.GetWorkingArea(this);
            // If the designed size does not fit the screen's working area, the form goes
            // borderless and maximized, capped at the primary screen's working area.
            if (this.Size.Height > rect.Height || this.Size.Width > rect.Width)
            {
                this.FormBorderStyle = FormBorderStyle.None;
                this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                this.WindowState = FormWindowState.Maximized;
            }
            // Pages are removed from the highest index down, so removing one does not shift the
            // indices still to be removed. Afterwards the pages left are the ones originally at 0,
            // 1, 2, 5, 7, 8 and 9.
            tabControl1.TabPages[11].Parent = null;
            tabControl1.TabPages[10].Parent = null;
            tabControl1.TabPages[6].Parent = null;
            tabControl1.TabPages[4].Parent = null;
            tabControl1.TabPages[3].Parent = null;
            // Any exception from load is swallowed. A short or malformed config therefore keeps
            // the settings restored before the failing line and leaves later ones at their
            // defaults.
            try
            {
                this.load();
            }
            catch (Exception)
            {
            }
            comboBox2.SelectedIndex = 0;
            // Called directly so that its effects run even when the assignment above raises no
            // change event; the handler must accept null arguments.
            comboBox2_SelectedIndexChanged(null, null);
            comboBox4.SelectedIndex = 0;
            comboBox3.SelectedIndex = 3;
            comboBox1.SelectedIndex = 1;
            CALC_PLL();
            Color C = this.textBox162.BackColor;
            // After the removals, TabPages[3] is the page originally at index 5; every TextBox
            // nested on it gets textBox162's back color.
            TEXTBOX恢复颜色(tabControl1.TabPages[3], C);

            if (checkBox2.Checked)
            {
                checkBox4.Enabled = true;
            }
            else
            {
                checkBox4.Checked = false;
                checkBox4.Enabled = false;
            }
            // Started last, once all state and controls are initialized.
            timer1.Start();
        }

        /// <summary>
        /// Wraps offset_address, the hex load offset that CopyHexCode parses.
        /// </summary>
        public string Offset_Address
        {
            get
            {
                return this.offset_address;
            }
            set
            {
                this.offset_address = value;
            }
        }

        public string SetValue
        {
            get
            {
                return this.setValue;
            }
            set
            {
                this.setValue = value;
            }
        }

        public string Hfi_Address
        {
            get
            {
                return this.HFI_ADDRESS;
            }
            set
            {
                this.HFI_ADDRESS = value;
            }
        }

        /// <summary>
        /// Walks depth-first through every descendant of parent, recursing into TextBoxes as well,
        /// and sets each TextBox's back color to C.
        /// </summary>
        private void TEXTBOX恢复颜色(Control parent, Color C)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is TextBox)
                {
                    ((TextBox)child).BackColor = C;
                }
                TEXTBOX恢复颜色(child, C);
            }
        }

        /// <summary>
        /// Lists this machine's serial ports into sAllPort.
        /// </summary>
        private void GetAllComPort()
        {
            sAllPort = SerialPort.GetPortNames();
        }

        /// <summary>
        /// Gathers every control below the given collection, nested ones included, into resultAll.
        /// </summary>
        private void GetAllControl(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                resultAll.Add(control);
                GetAllControl(control.Controls);
            }
        }

        private void load()
        {
            string configPath = Application.StartupPath + "//thisConfig.txt";
            if (!File.Exists(configPath))
            {
                return;
            }
            StreamReader reader = new StreamReader(configPath, Encoding.Default);
            // Splitting on '\n' alone leaves a trailing '\r' on each line, which is why nearly
            // every value is trimmed before use.
            string[] lines = reader.ReadToEnd().Split(new char[] { '\n' });
            reader.Close();
            label22.Text = lines[0].Trim();
            offset_address = lines[1].Trim();
            if (!string.IsNullOrEmpty(offset_address))
            {
                // Shows the restored offset as 0x followed by the saved hex text; an empty offset
                // leaves the label unchanged.
                label4.Text = "当前偏移:0x" + offset_address;
            }
            // Values other than the listed ones leave all of these radio buttons unchanged.
            switch (lines[2].Trim())
            {
                case "5":
                    radioButton5.Checked = true;
                    break;
                case "6":
                    radioButton6.Checked = true;
                    break;
                case "7":
                    radioButton7.Checked = true;
                    break;
            }
            // Chosen before the source is read, because the switch below maps this index to the
            // reader's encoding.
            comboBox15.SelectedIndex = Convert.ToInt32(lines[3].Trim());
            if (!string.IsNullOrEmpty(label22.Text))
            {
                Encoding encoding = Encoding.Default;
                // Index 1 maps to UTF-32, 2 to UTF-7, 3 to UTF-8, and 0 or any other value to
                // Encoding.Default.
                switch (comboBox15.SelectedIndex)
                {
                    case 1:
                        encoding = Encoding.UTF32;
                        break;
                    case 2:
                        encoding = Encoding.UTF7;
                        break;
                    case 3:
                        encoding = Encoding.UTF8;
                        break;
                }
                // If the file cannot be read, richTextBox2, m_strASMArrayContent and 当前状态 stay as
                // they were and nothing is logged.
                try
                {
                    StreamReader asmReader = new StreamReader(label22.Text, encoding);
                    richTextBox2.Text = asmReader.ReadToEnd();
                    m_strASMArrayContent = richTextBox2.Text.Split(new char[] { '\n' });
                    asmReader.Close();
                    richTextBox13.Text += "打开文件 " + label22.Text + "成功\r\n";
                    当前状态 = 当前的状态.打开;
                }
                catch
                {
                }
            }
            label163.Text = lines[4].Trim();
            if (!string.IsNullOrEmpty(label163.Text))
            {
                try
                {
                    StreamReader headerReader = new StreamReader(label163.Text, Encoding.Default);
                    string[] headerLines = headerReader.ReadToEnd().Split(new char[] { '\n' });
                    headerReader.Close();
                    // Both memories and both grids are reset before repopulating, so entries from
                    // an earlier header do not linger.
                    XDM = new ushort[65536];
                    dataGridView2.Rows.Clear();
                    YDM = new ushort[65536];
                    dataGridView3.Rows.Clear();
                    foreach (string line in headerLines)
                    {
                        // For a matching line, the fourth space-separated token is taken as the
                        // name and the sixth, with 0x and ';' stripped, as a hex address. For
                        // example, "0x5010;" gives 0x5010, which goes to the Y grid, and "0x4A10;"
                        // gives 0x4A10, which goes to the X grid.
                        if (line.IndexOf("volatile u8 xdata") >= 0)
                        {
                            // A line with fewer tokens, or an unparsable address, throws. The
                            // catch below then ends the whole loop, keeping only the rows added
                            // before that line.
                            string[] parts = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            string name = parts[3];
                            int address = Convert.ToInt32(parts[5].Trim().ToLower().Replace("0x", "").Replace(";", ""), 16);
                            if (address < MOVE_RD_GER_HEAD)
                            {
                                dataGridView2add(name, address);
                            }
                            else
                            {
                                dataGridView3add(name, address);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            label20.Text = lines[5].Trim();
            label21.Text = lines[6].Trim();
            // Any text other than "0", including an empty line, checks the box.
            checkBox7.Checked = lines[7].Trim() != "0";
            switch (lines[8].Trim())
            {
                case "10":
                    radioButton10.Checked = true;
                    break;
                case "8":
                    radioButton8.Checked = true;
                    break;
                case "9":
                    radioButton9.Checked = true;
                    break;
            }
            label104.Text = lines[10].Trim();
            if (!string.IsNullOrEmpty(label104.Text))
            {
                try
                {
                    // Runs the same handler as the button, using the path just restored into
                    // label104; any failure is ignored.
                    button23_Click(null, null);
                }
                catch
                {
                }
            }
            label153.Text = lines[11].Trim();
            label162.Text = lines[12].Trim();
            comboBox10.SelectedIndex = Convert.ToInt32(lines[13].Trim());
            comboBox11.SelectedIndex = Convert.ToInt32(lines[14].Trim());
            comboBox12.SelectedIndex = Convert.ToInt32(lines[15].Trim());
            comboBox14.SelectedIndex = Convert.ToInt32(lines[16].Trim());
            switch (lines[17].Trim())
            {
                case "3":
                    radioButton3.Checked = true;
                    break;
                case "4":
                    radioButton4.Checked = true;
                    break;
            }
            switch (lines[18].Trim())
            {
                case "11":
                    radioButton11.Checked = true;
                    break;
                case "12":
                    radioButton12.Checked = true;
                    break;
                case "22":
                    radioButton22.Checked = true;
                    break;
            }
            checkBox1.Checked = lines[19].Trim() != "0";
            checkBox10.Checked = lines[20].Trim() != "0";
            checkBox3.Checked = lines[21].Trim() != "0";
            checkBox8.Checked = lines[22].Trim() != "0";
            label168.Text = lines[23].Trim();
            label33.Text = lines[24].Trim();
            // The index counts only the tab pages left after the constructor's removals;
            // Convert.ToInt32 accepts the trailing '\r' as whitespace.
            tabControl1.SelectedIndex = Convert.ToInt32(lines[25]);
            if (!string.IsNullOrEmpty(lines[26]))
            {
                // The saved hex path becomes the only item and is selected.
                comboBox_hexFilePath.Items.Add(lines[26]);
                comboBox_hexFilePath.SelectedIndex = 0;
            }
            checkBox14.Checked = lines[27].Trim() != "0";
            radioButton15.Checked = lines[28].Trim() != "0";
            radioButton17.Checked = lines[29].Trim() != "0";
            radioButton18.Checked = lines[30].Trim() != "0";
            radioButton19.Checked = lines[31].Trim() != "0";
            radioButton16.Checked = lines[32].Trim() != "0";
            label374.Text = lines[33].Trim();
            try
            {
                // An empty or malformed path makes FileInfo throw, and the label keeps its old
                // text.
                FileInfo hexFile = new FileInfo(comboBox_hexFilePath.Text.Trim());
                label154.Text = hexFile.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch
            {
            }
            // With label33 empty, these five boxes are forced off, overriding the values just
            // restored; checkBox7 is not included.
            if (string.IsNullOrEmpty(label33.Text.Trim()))
            {
                checkBox1.Checked = false;
                checkBox10.Checked = false;
                checkBox3.Checked = false;
                checkBox14.Checked = false;
                checkBox8.Checked = false;
            }
            // Read after the check above, so these two boxes are not affected by it.
            checkBox2.Checked = lines[34].Trim() != "0";
            checkBox4.Checked = lines[35].Trim() != "0";
            textBox6.Text = lines[36].Trim();
            textBox9.Text = lines[37].Trim();
        }

        /// <summary>
        /// Each ISA_ test masks the opcode's top bits and compares them with a class header,
        /// returning 1 on a match and 0 otherwise. The masks differ in width: 0xE000 is 3 bits,
        /// 0xF800 is 5 bits and 0xFC00 is 6 bits.
        /// </summary>
        private ushort ISA_MOVE_DP_INST(ushort inst)
        {
            // Matches 0x2000–0x3FFF.
            return (ushort)((inst & 0xE000) == MOVE_DP_HEAD ? 1 : 0);
        }

        private ushort ISA_MOVE_RD_INST(ushort inst)
        {
            // Matches 0x4000–0x4FFF.
            return (ushort)((inst & MOVE_RD_HEAD_MASK) == MOVE_RD_HEAD ? 1 : 0);
        }

        private ushort ISA_MOVE_RD_GER_INST(ushort inst)
        {
            // Matches 0x5000–0x53FF.
            return (ushort)((inst & 0xFC00) == MOVE_RD_GER_HEAD ? 1 : 0);
        }

        private ushort ISA_MOVE_RD_DM_INST(ushort inst)
        {
            // Matches 0x5400–0x55FF.
            return (ushort)((inst & MOVE_RD_DM_MASK) == MOVE_RD_DM_HEAD ? 1 : 0);
        }

        private ushort ISA_MOVE_GER_RN_INST(ushort inst)
        {
            // Matches 0x5800–0x5BFF.
            return (ushort)((inst & 0xFC00) == MOVE_GER_RN_HEAD ? 1 : 0);
        }

        private ushort ISA_CAL1_INST(ushort inst)
        {
            // Matches 0x6000–0x67FF.
            return (ushort)((inst & 0xF800) == CAL1_HEAD ? 1 : 0);
        }

        private ushort ISA_REV_INST(ushort inst)
        {
            // Matches 0x6800–0x6BFF.
            return (ushort)((inst & 0xFC00) == REV_HEAD ? 1 : 0);
        }

        private ushort ISA_CAL2_INST(ushort inst)
        {
            // Matches 0x7000–0x77FF.
            return (ushort)((inst & 0xF800) == CAL2_HEAD ? 1 : 0);
        }

        private ushort ISA_CAL3_INST(ushort inst)
        {
            // Matches 0x7800–0x7FFF; for example, 0x7A05 & 0xF800 = 0x7800.
            return (ushort)((inst & 0xF800) == CAL3_HEAD ? 1 : 0);
        }

        private ushort ISA_CAL4_INST(ushort inst)
        {
            // Matches 0x8000–0x87FF.
            return (ushort)((inst & 0xF800) == CAL4_HEAD ? 1 : 0);
        }

        /// <summary>
        /// Control class: 0x0000–0x1FFF, which includes STOP_INST 0x0048. Words in 0x5600–0x57FF,
        /// 0x5C00–0x5FFF, 0x6C00–0x6FFF and 0x8800–0xDFFF match none of these tests.
        /// </summary>
        private ushort ISA_CTR_INST(ushort inst)
        {
            return (ushort)((inst & 0xE000) == 0 ? 1 : 0);
        }

        private ushort ISA_PAL_CAL_INST(ushort inst)
        {
            // Parallel class: the top three bits all set, 0xE000–0xFFFF.
            return (ushort)((inst & 0xE000) == 0xE000 ? 1 : 0);
        }

        /// <summary>
        /// Appends one row with the name in cell 0 and the value text in cell 1.
        /// </summary>
        private void AddRegisterRow(string name, string value)
        {
            int row = dataGridView1.Rows.Add();
            dataGridView1.Rows[row].Cells[0].Value = name;
            dataGridView1.Rows[row].Cells[1].Value = value;
        }

        /// <summary>
        /// Resets the register grid, the editor, the log and the loaded-file arrays. updateDataGrid
        /// indexes r0–r7 directly as rows 0–7, so the order of these calls fixes those row
        /// positions. loop and lir start at 0x0001 and pmr at 0x0004.
        /// </summary>
        public void EverthingInit()
        {
            dataGridView1.Rows.Clear();
            for (int i = 0; i < 8; i++)
            {
                AddRegisterRow("r" + i.ToString(), "0x0000");
            }
            AddRegisterRow("dp0", "0x0000");
            AddRegisterRow("dp1", "0x0000");
            AddRegisterRow("pc", "0x0000");
            AddRegisterRow("lnkr", "0x0000");
            AddRegisterRow("loop", "0x0001");
            AddRegisterRow("lir", "0x0001");
            AddRegisterRow("psr", "0x0000");
            AddRegisterRow("pmr", "0x0004");
            for (int i = 0; i < 2; i++)
            {
                AddRegisterRow("a" + i.ToString(), "0x0000");
            }
            // a2 is shown with two hex digits, matching updateDataGrid's short width.
            AddRegisterRow("a2", "0x00");
            richTextBox2.Text = "";
            richTextBox13.Text = "";
            m_IsASMFileAssembly = 0;
            offset_address = "";
            // Array.Clear throws on a null array, which is the case on the first call from the
            // constructor. Each clear has its own guard so a null array does not skip the others.
            // Clearing nulls the elements but keeps each array's length.
            try
            {
                Array.Clear(m_strHexArrayContent, 0, m_strHexArrayContent.Length);
            }
            catch
            {
            }
            try
            {
                Array.Clear(m_strDisasArrayContent, 0, m_strDisasArrayContent.Length);
            }
            catch
            {
            }
            try
            {
                Array.Clear(m_strASMArrayContent, 0, m_strASMArrayContent.Length);
            }
            catch
            {
            }
            // Replaces only the r array, zeroing r0–r7; the other fields of core_status keep their
            // values.
            core_status.r = new ushort[8];
        }

        /// <summary>
        /// Each branch tests its own key, so the key tested, not the text in the handler's name,
        /// decides the binding. The function-key branches ignore modifiers, so Ctrl+F5 also runs
        /// the F5 action.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.N)
            {
                新建ToolStripMenuItem_Click(null, null);
            }
            if (e.Control && e.KeyCode == Keys.O)
            {
                打开ToolStripMenuItem_Click(null, null);
            }
            if (e.Control && e.KeyCode == Keys.S)
            {
                保存ToolStripMenuItem_Click(null, null);
            }
            if (e.Control && e.KeyCode == Keys.X)
            {
                退出ToolStripMenuItem_Click(null, null);
            }
            if (e.Control && e.KeyCode == Keys.P)
            {
                偏移地址ToolStripMenuItem_Click(null, null);
            }
            if (e.KeyCode == Keys.F7)
            {
                汇编ToolStripMenuItem_Click(null, null);
            }
            if (e.KeyCode == Keys.F4)
            {
                反汇编F7ToolStripMenuItem_Click(null, null);
            }
            if (e.KeyCode == Keys.F8)
            {
                启动仿真ToolStripMenuItem_Click(null, null);
            }
            if (e.KeyCode == Keys.F9)
            {
                退出仿真ToolStripMenuItem_Click(null, null);
            }
            if (e.KeyCode == Keys.F5)
            {
                全部调试F5ToolStripMenuItem_Click(null, null);
            }
            if (e.KeyCode == Keys.F11)
            {
                // Time is recorded before each F11 step.
                lastTime = DateTime.Now;
                单步调试F9ToolStripMenuItem_Click(null, null);
            }
        }

        private void 新建ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button1_Click(null, null);
        }

        private void 打开ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button3_Click(null, null);
        }

        /// <summary>
        /// Always reads with Encoding.Default, unlike load, which honours comboBox15. The log line
        /// shows label22.Text, not path, so label22 should be set before calling this.
        /// </summary>
        private void openAsmFile(string path)
        {
            richTextBox2.Text = "";
            StreamReader reader = new StreamReader(path, Encoding.Default);
            richTextBox2.Text = reader.ReadToEnd();
            m_strASMArrayContent = richTextBox2.Text.Split(new char[] { '\n' });
            reader.Close();
            richTextBox13.Text += "打开文件 " + label22.Text + "成功\r\n";
        }

        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button2_Click(null, null);
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button4_Click(null, null);
        }

        private void 偏移地址ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button5_Click(null, null);
        }

        private void 汇编ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button7_Click(null, null);
        }

        private void 反汇编F7ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button9_Click(null, null);
        }

        private void 启动仿真ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button8_Click(null, null);
        }

        private void OpenHexFile(string str_hexfile)
        {
            StreamReader reader = new StreamReader(str_hexfile, Encoding.Default);
            // Splitting on both CR and LF with empty entries removed leaves exactly one non-empty
            // line per element, the one-word-per-line form that CopyHexCode expects.
            m_strHexArrayContent = reader.ReadToEnd().Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            reader.Close();
        }

        private void OpenDisasFile(string str_hexfile)
        {
            StreamReader reader = new StreamReader(str_hexfile, Encoding.Default);
            m_strDisasArrayContent = reader.ReadToEnd().Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            reader.Close();
        }

        /// <summary>
        /// Requires OpenHexFile first. Each line is parsed as a hex word and stored from the offset
        /// onward: with offset_address "100" and lines "1A2B" and "0048", hexcode[0x100] = 0x1A2B
        /// and hexcode[0x101] = 0x0048, and code_cnt becomes 2. A word over 0xFFFF or an offset
        /// plus line count past 65535 throws to the caller.
        /// </summary>
        private void CopyHexCode()
        {
            // A fresh array each call, so words from an earlier program do not remain.
            hexcode = new ushort[65536];
            code_cnt = 0;
            int offset = 0;
            try
            {
                offset = Convert.ToInt32(offset_address, 16);
            }
            catch
            {
            }
            core_status_PC = offset;
            m_BaseAddr = offset;
            for (int i = 0; i < m_strHexArrayContent.Length; i++)
            {
                hexcode[offset + i] = Convert.ToUInt16(m_strHexArrayContent[i], 16);
                code_cnt++;
            }
        }

        private void 退出仿真ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button6_Click(null, null);
        }

        private void 全部调试F5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button10_Click(null, null);
        }

        private void 单步调试F9ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button11_Click(null, null);
        }

        /// <summary>
        /// Writes core_status into the register grid in the radix chosen by the radio buttons. Hex
        /// uses 4 digits with a 0x prefix, decimal uses 5, binary uses 32, and a2 uses the shorter
        /// width. One of the three buttons must be checked, because radix 0 makes Convert.ToString
        /// throw. For example, r3 = 0x00AF shows as 0x00AF, or as 00175.
        /// </summary>
        private void updateDataGrid()
        {
            int radix = 0;
            int width = 0;
            int shortWidth = 0;
            string prefix = "";
            if (radioButton5.Checked)
            {
                radix = 16;
                width = 4;
                shortWidth = 2;
                prefix = "0x";
            }
            else if (radioButton7.Checked)
            {
                radix = 10;
                width = 5;
                shortWidth = 3;
            }
            else if (radioButton6.Checked)
            {
                radix = 2;
                width = 32;
                shortWidth = 16;
            }
            dataGridView1.Rows[(int)GridRow.a0].Cells[1].Value = prefix + Convert.ToString((int)core_status.areg.a0, radix).PadLeft(width, '0').ToUpper();
            dataGridView1.Rows[(int)GridRow.a1].Cells[1].Value = prefix + Convert.ToString((int)core_status.areg.a1, radix).PadLeft(width, '0').ToUpper();
            dataGridView1.Rows[(int)GridRow.a2].Cells[1].Value = prefix + Convert.ToString((int)core_status.areg.a2, radix).PadLeft(shortWidth, '0').ToUpper();
            for (int i = 0; i < 8; i++)
            {
                dataGridView1.Rows[i].Cells[1].Value = prefix + Convert.ToString((int)core_status.r[i], radix).PadLeft(width, '0').ToUpper();
            }
            dataGridView1.Rows[(int)GridRow.dp0].Cells[1].Value = prefix + Convert.ToString((int)core_status.dp0, radix).PadLeft(width, '0').ToUpper();
            dataGridView1.Rows[(int)GridRow.dp1].Cells[1].Value = prefix + Convert.ToString((int)core_status.dp1, radix).PadLeft(width, '0').ToUpper();
            dataGridView1.Rows[(int)GridRow.pc].Cells[1].Value = prefix + Convert.ToString((int)core_status.PC, radix).PadLeft(width, '0').ToUpper();
            dataGridView1.Rows[(int)GridRow.lnkr].Cells[1].Value = prefix + Convert.ToString((int)core_status.lnkr, radix).PadLeft(width, '0').ToUpper();
            dataGridView1.Rows[(int)GridRow.loop].Cells[1].Value = prefix + Convert.ToString((int)core_status.loop, radix).PadLeft(width, '0').ToUpper();
            dataGridView1.Rows[(int)GridRow.lir].Cells[1].Value = prefix + Convert.ToString((int)core_status.lir, radix).PadLeft(width, '0').ToUpper();
            // The flags are packed into bit positions; << binds tighter than |, so no parentheses
            // are needed. In pmr, rf is bit 0, sd bit 1 and sat bit 2: rf=1 with sat=1 gives 5. In
            // psr, c is bit 0, ov bit 1, z bit 2 and cf bit 4, and bit 3 is always 0: z=1 with
            // cf=1 gives 0x14.
            int pmrValue = core_status.pmr.rf_flag | core_status.pmr.sd_flag << 1 | core_status.pmr.sat_flag << 2;
            int psrValue = core_status.psr.c_flag | core_status.psr.ov_flag << 1 | core_status.psr.z_flag << 2 | core_status.psr.cf_flag << 4;
            dataGridView1.Rows[(int)GridRow.psr].Cells[1].Value = prefix + Convert.ToString(psrValue, radix).PadLeft(width, '0').ToUpper();
            dataGridView1.Rows[(int)GridRow.pmr].Cells[1].Value = prefix + Convert.ToString(pmrValue, radix).PadLeft(width, '0').ToUpper();
            // The X word at dp0 is split into bytes. The low byte goes into the row whose address
            // equals dp0, and the high byte into the row after it. For example, XDM[0x10] = 0xABCD
            // gives "0xcd" on that row and "0xab" on the next, in lower case because no ToUpper is
            // applied.
            if (xy == 1)
            {
                ushort value = XDM[dp0];
                string high = Convert.ToString(value, 16).PadLeft(4, '0').Substring(0, 2);
                string low = Convert.ToString(value, 16).PadLeft(4, '0').Substring(2, 2);
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    try
                    {
                        // Rows whose address cell is empty or unparsable throw, and the catch
                        // skips them.
                        ushort address = Convert.ToUInt16(dataGridView2.Rows[i].Cells[1].Value.ToString().ToLower().Replace("0x", ""), 16);
                        if (address == dp0)
                        {
                            dataGridView2.Rows[i].Cells[2].Value = "0x" + low;
                            dataGridView2.Rows[i + 1].Cells[2].Value = "0x" + high;
                            break;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            else if (xy == 2)
            {
                ushort value = YDM[dp1];
                string high = Convert.ToString(value, 16).PadLeft(4, '0').Substring(0, 2);
                string low = Convert.ToString(value, 16).PadLeft(4, '0').Substring(2, 2);
                for (int i = 0; i < dataGridView3.Rows.Count; i++)
                {
                    try
                    {
                        ushort address = Convert.ToUInt16(dataGridView3.Rows[i].Cells[1].Value.ToString().ToLower().Replace("0x", ""), 16);
                        if (address == dp1)
                        {
                            dataGridView3.Rows[i].Cells[2].Value = "0x" + low;
                            dataGridView3.Rows[i + 1].Cells[2].Value = "0x" + high;
                            break;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // Cleared so the next refresh rewrites a memory row only after a new access sets xy
            // again.
            xy = 0;
        }
    }
}
