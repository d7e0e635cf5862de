/*
 * Edits #define lines in a selected .asm file, fills two grids from xdata address declarations in
 * a .c file, captures serial-port text and, once capturing stops, saves it and patches a MATLAB
 * script, and shows core registers in a chosen number base. The .asm path in label162 is shared by
 * every define writer and reader. The serial path runs process() on a worker thread, which hands
 * each chunk to ShowtoRich() on the UI thread through the serialInfo field; ShowtoRich() also
 * appends the chunk to allSerial. When a read fails, process() saves allSerial to the label33
 * path, may rewrite the .m script named in label168, and may start plotting. Checkbox 1 gates
 * every save step, and unchecking it also clears the dependent checkboxes.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace TALTEVO
{
    public partial class main
    {
        /// <summary>
        /// Takes clipboard text, splits it on tabs, and rewrites eight #define lines in the .asm
        /// file. The fields map as 0 to HBA1P, 1 to HBA1N, and 2 to 7 to BA1 through BB3. A define
        /// is matched only when its line starts at column 0 with exactly one space after the name,
        /// so "#define BA10 " or an indented line is not touched.
        /// </summary>
        private void button27_Click(object sender, EventArgs e)
        {
            // 读取剪切板
            if (string.IsNullOrEmpty(label162.Text))
            {
                // Every file operation needs the .asm path, so nothing is read or changed until
                // one has been chosen.
                System.Windows.Forms.MessageBox.Show("请选择 .asm 文件");
            }
            else
            {
                // If the clipboard holds no text, textBox67 keeps what it had, and that older text
                // is applied to the file.
                IDataObject iData = Clipboard.GetDataObject();
                if (iData.GetDataPresent(DataFormats.Text))
                {
                    textBox67.Text = (string)iData.GetData(DataFormats.Text);
                }
                try
                {
                    string Str = this.textBox67.Text;
                    // A clipboard holding fewer than eight fields only fails once a define needing
                    // a missing field is met. The resulting IndexOutOfRangeException goes to the
                    // catch below.
                    string[] sArray = Str.Split('\t');
                    //文件路径定义
                    System.IO.StreamReader file = new System.IO.StreamReader(label162.Text, System.Text.Encoding.Default);//文件路径
                    // The whole file is read into memory, so the same path can be overwritten
                    // below.
                    string sLine = file.ReadToEnd();
                    //按行存储到数组中
                    string[] lines = sLine.Split('\n');
                    // Splitting on '\n' leaves a '\r' at the end of each CRLF line; the Trim
                    // before writing removes it.
                    file.Close();

                    string sLineWrite1 = "";
                    // One flag per define, in the order of the if-chain. A flag set to 1 means
                    // that define was found and rewritten.
                    int[] clock = new int[8];
                    Array.Clear(clock, 0, clock.Length);
                    for (int i = 0; i < lines.Length; i++)
                    {
                        if (lines[i].IndexOf("#define BA1 ") == 0)
                        {
                            lines[i] = "#define BA1 " + sArray[2];
                            clock[0] = 1;
                        }
                        else if (lines[i].IndexOf("#define BA2 ") == 0)
                        {
                            lines[i] = "#define BA2 " + sArray[3];
                            clock[1] = 1;
                        }
                        else if (lines[i].IndexOf("#define BA3 ") == 0)
                        {
                            lines[i] = "#define BA3 " + sArray[4];
                            clock[2] = 1;
                        }
                        else if (lines[i].IndexOf("#define BB1 ") == 0)
                        {
                            lines[i] = "#define BB1 " + sArray[5];
                            clock[3] = 1;
                        }
                        else if (lines[i].IndexOf("#define BB2 ") == 0)
                        {
                            lines[i] = "#define BB2 " + sArray[6];
                            clock[4] = 1;
                        }
                        else if (lines[i].IndexOf("#define BB3 ") == 0)
                        {
                            lines[i] = "#define BB3 " + sArray[7];
                            clock[5] = 1;
                        }
                        else if (lines[i].IndexOf("#define HBA1N ") == 0)
                        {
                            // The N and P values come from clipboard fields 1 and 0, the reverse
                            // of their order in this chain.
                            lines[i] = "#define HBA1N " + sArray[1];
                            clock[6] = 1;
                        }
                        else if (lines[i].IndexOf("#define HBA1P ") == 0)
                        {
                            lines[i] = "#define HBA1P " + sArray[0];
                            clock[7] = 1;
                        }
                        // Every line, changed or not, loses its leading and trailing whitespace
                        // and ends in CRLF, so indentation in the .asm file is removed as well.
                        sLineWrite1 += lines[i].Trim() + "\r\n";
                    }
                    // The file is written before the missing-define check, so defines that were
                    // found stay updated even when the message below reports others as missing.
                    File.WriteAllText(label162.Text, sLineWrite1, System.Text.Encoding.Default);
                    bool succeed = true;
                    string tips = "";
                    // tips is assigned, not appended, so only the last missing define is named.
                    // For example, if BA2 and HBA1P are both missing, the message names only
                    // HBA1P.
                    for (int i = 0; i < clock.Length; i++)
                    {
                        if (clock[i] == 0)
                        {
                            succeed = false;
                            switch (i)
                            {
                                case 0:
                                    tips = "BA1 没有定义，标准格式  #define BA1 \r\n";
                                    break;
                                case 1:
                                    tips = "BA2 没有定义，标准格式  #define BA2 \r\n";
                                    break;
                                case 2:
                                    tips = "BA3 没有定义，标准格式  #define BA3 \r\n";
                                    break;
                                case 3:
                                    tips = "BB1 没有定义，标准格式  #define BB1 \r\n";
                                    break;
                                case 4:
                                    tips = "BB2 没有定义，标准格式  #define BB2 \r\n";
                                    break;
                                case 5:
                                    tips = "BB3 没有定义，标准格式  #define BB3 \r\n";
                                    break;
                                case 6:
                                    tips = "HBA1N 没有定义，标准格式  #define HBA1N \r\n";
                                    break;
                                case 7:
                                    tips = "HBA1P 没有定义，标准格式  #define HBA1P \r\n";
                                    break;
                            }
                        }

                    }
                    if (succeed)
                    {
                        System.Windows.Forms.MessageBox.Show("完成");
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(tips);
                    }

                }
                catch
                {
                    // Any exception in the block ends up here, including a bad file path, a locked
                    // file, or too few clipboard fields. If it is raised before the write, the
                    // file stays unchanged.
                    System.Windows.Forms.MessageBox.Show("拷贝的值有误，请重新拷贝");
                }
            }
        }

        /// <summary>
        /// Same clipboard-to-define flow as the eight-define version, but for sixteen defines.
        /// Clipboard fields 0 to 11 go to LA11 through LB23. The N/P pairs are swapped: HLA11N
        /// takes field 13, HLA11P field 12, HLA21N field 15 and HLA21P field 14. A clipboard line
        /// therefore needs at least sixteen tab-separated fields.
        /// </summary>
        private void button28_Click(object sender, EventArgs e)
        {
            // 读取剪切板
            if (string.IsNullOrEmpty(label162.Text))
            {
                System.Windows.Forms.MessageBox.Show("请选择 .asm 文件");
            }
            else
            {
                IDataObject iData = Clipboard.GetDataObject();
                if (iData.GetDataPresent(DataFormats.Text))
                {
                    // Without text on the clipboard, the previous contents of textBox68 are used
                    // again.
                    textBox68.Text = (string)iData.GetData(DataFormats.Text);
                }
                try
                {
                    string Str = this.textBox68.Text;
                    string[] sArray = Str.Split('\t');
                    //文件路径定义
                    System.IO.StreamReader file = new System.IO.StreamReader(label162.Text, System.Text.Encoding.Default);//文件路径
                    string sLine = file.ReadToEnd();
                    //按行存储到数组中
                    string[] lines = sLine.Split('\n');
                    file.Close();

                    string sLineWrite1 = "";
                    // clock indices follow the order of the if-chains: 12 is HLA11N and 13 is
                    // HLA11P.
                    int[] clock = new int[16];
                    Array.Clear(clock, 0, clock.Length);
                    for (int i = 0; i < lines.Length; i++)
                    {
                        if (lines[i].IndexOf("#define LA11 ") == 0)
                        {
                            lines[i] = "#define LA11 " + sArray[0];
                            clock[0] = 1;
                        }
                        else if (lines[i].IndexOf("#define LA12 ") == 0)
                        {
                            lines[i] = "#define LA12 " + sArray[1];
                            clock[1] = 1;
                        }
                        else if (lines[i].IndexOf("#define LA13 ") == 0)
                        {
                            lines[i] = "#define LA13 " + sArray[2];
                            clock[2] = 1;
                        }
                        else if (lines[i].IndexOf("#define LA21 ") == 0)
                        {
                            lines[i] = "#define LA21 " + sArray[3];
                            clock[3] = 1;
                        }
                        else if (lines[i].IndexOf("#define LA22 ") == 0)
                        {
                            lines[i] = "#define LA22 " + sArray[4];
                            clock[4] = 1;
                        }
                        else if (lines[i].IndexOf("#define LA23 ") == 0)
                        {
                            lines[i] = "#define LA23 " + sArray[5];
                            clock[5] = 1;
                        }
                        else if (lines[i].IndexOf("#define LB11 ") == 0)
                        {
                            lines[i] = "#define LB11 " + sArray[6];
                            clock[6] = 1;
                        }
                        else if (lines[i].IndexOf("#define LB12 ") == 0)
                        {
                            lines[i] = "#define LB12 " + sArray[7];
                            clock[7] = 1;
                        }





                        // This second chain starts with a plain if, but a line replaced by the
                        // first chain still begins with its own prefix, so it cannot match here as
                        // well.
                        if (lines[i].IndexOf("#define LB13 ") == 0)
                        {
                            lines[i] = "#define LB13 " + sArray[8];
                            clock[8] = 1;
                        }
                        else if (lines[i].IndexOf("#define LB21 ") == 0)
                        {
                            lines[i] = "#define LB21 " + sArray[9];
                            clock[9] = 1;
                        }
                        else if (lines[i].IndexOf("#define LB22 ") == 0)
                        {
                            lines[i] = "#define LB22 " + sArray[10];
                            clock[10] = 1;
                        }
                        else if (lines[i].IndexOf("#define LB23 ") == 0)
                        {
                            lines[i] = "#define LB23 " + sArray[11];
                            clock[11] = 1;
                        }
                        else if (lines[i].IndexOf("#define HLA11N ") == 0)
                        {
                            lines[i] = "#define HLA11N " + sArray[13];
                            clock[12] = 1;
                        }
                        else if (lines[i].IndexOf("#define HLA11P ") == 0)
                        {
                            lines[i] = "#define HLA11P " + sArray[12];
                            clock[13] = 1;
                        }
                        else if (lines[i].IndexOf("#define HLA21N ") == 0)
                        {
                            lines[i] = "#define HLA21N " + sArray[15];
                            clock[14] = 1;
                        }
                        else if (lines[i].IndexOf("#define HLA21P ") == 0)
                        {
                            lines[i] = "#define HLA21P " + sArray[14];
                            clock[15] = 1;
                        }

                        // Trimming strips the '\r' left by the '\n' split, plus any indentation,
                        // before CRLF is added back.
                        sLineWrite1 += lines[i].Trim() + "\r\n";
                    }


                    // Written before the check below, so a partial set of defines is still saved.
                    File.WriteAllText(label162.Text, sLineWrite1, System.Text.Encoding.Default);
                    bool succeed = true;
                    string tips = "";
                    // As in the eight-define handler, a later missing define overwrites tips, so
                    // the message names only the highest-index one.
                    for (int i = 0; i < clock.Length; i++)
                    {
                        if (clock[i] == 0)
                        {
                            succeed = false;
                            switch (i)
                            {
                                case 0:
                                    tips = "LA11 没有定义，标准格式  #define LA11 \r\n";
                                    break;
                                case 1:
                                    tips = "LA12 没有定义，标准格式  #define LA12 \r\n";
                                    break;
                                case 2:
                                    tips = "LA13 没有定义，标准格式  #define LA13 \r\n";
                                    break;
                                case 3:
                                    tips = "LA21 没有定义，标准格式  #define LA21 \r\n";
                                    break;
                                case 4:
                                    tips = "LA22 没有定义，标准格式  #define LA22 \r\n";
                                    break;
                                case 5:
                                    tips = "LA23 没有定义，标准格式  #define LA23 \r\n";
                                    break;
                                case 6:
                                    tips = "LB11 没有定义，标准格式  #define LB11 \r\n";
                                    break;
                                case 7:
                                    tips = "LB12 没有定义，标准格式  #define LB12 \r\n";
                                    break;
                                case 8:
                                    tips = "LB13 没有定义，标准格式  #define LB13 \r\n";
                                    break;
                                case 9:
                                    tips = "LB21 没有定义，标准格式  #define LB21 \r\n";
                                    break;
                                case 10:
                                    tips = "LB22 没有定义，标准格式  #define LB22 \r\n";
                                    break;
                                case 11:
                                    tips = "LB23 没有定义，标准格式  #define LB23 \r\n";
                                    break;
                                case 12:
                                    tips = "HLA11N 没有定义，标准格式  #define HLA11N \r\n";
                                    break;
                                case 13:
                                    tips = "HLA11P 没有定义，标准格式  #define HLA11P \r\n";
                                    break;
                                case 14:
                                    tips = "HLA21N 没有定义，标准格式  #define HLA21N \r\n";
                                    break;
                                case 15:
                                    tips = "HLA21P 没有定义，标准格式  #define HLA21P \r\n";
                                    break;
                            }
                        }

                    }
                    if (succeed)
                    {
                        System.Windows.Forms.MessageBox.Show("完成");
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(tips);
                    }




                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("拷贝的值有误，请重新拷贝");
                }
            }

        }

        /// <summary>
        /// Loads a .c file and lists each "volatile u8 xdata" declaration that carries an _at_
        /// address in one of two grids. The address decides which grid is used.
        /// </summary>
        private void button29_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile1 = new OpenFileDialog();
            openFile1.AddExtension = true;
            openFile1.CheckFileExists = true;
            openFile1.Filter = ".C文件 (*.c)|*.c";
            openFile1.ShowDialog();
            string path = openFile1.FileName;
            // A cancelled dialog leaves FileName empty, and nothing changes.
            if (path == "")
            { }
            else
            {
                label163.Text = path;
                //文件路径定义
                StreamReader file = new StreamReader(path, Encoding.Default);//文件路径
                //按行存储到数组中
                string content = file.ReadToEnd();
                string[] lines = content.Split('\n');
                file.Close();

                string line, name;
                string[] tokens;
                int address;
                // Both 65536-entry arrays are replaced with zeroed ones, and both grids are
                // emptied before the new file is parsed, so earlier entries do not carry over.
                XDM = new UInt16[65536]; dataGridView2.Rows.Clear();
                YDM = new UInt16[65536]; dataGridView3.Rows.Clear();
                foreach (var item in lines)
                {
                    line = item;
                    if (line.IndexOf("volatile u8 xdata") >= 0)
                    {
                        if (line.IndexOf("_at_") < 0)
                            continue;
                        // Splitting on spaces and tabs with empty entries removed makes token
                        // positions independent of alignment. For example, "volatile u8 xdata
                        // REG_L _at_ 0x1234;" gives name token 3 "REG_L" and address token 5
                        // "0x1234;". Removing "0x" and ";" from the address token leaves "1234",
                        // which parses as hex 0x1234.
                        tokens = line.Split(new char[2] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        name = tokens[3];
                        address = Convert.ToInt32(tokens[5].Trim().ToLower().Replace("0x", "").Replace(";", ""), 16);
                        // The split is by address. Values below MOVE_RD_GER_HEAD go to grid 2 and
                        // the rest to grid 3, which is why the grid 3 offset below is never
                        // negative.
                        if (address < MOVE_RD_GER_HEAD)
                            dataGridView2add(name, address);
                        else
                            dataGridView3add(name, address);
                    }
                }//End For
            }
        }

        /// <summary>
        /// Appends one row to grid 2 and keeps its index in line2. Only names ending in "L" get an
        /// index column. Every row gets "0x00" in the third column.
        /// </summary>
        void dataGridView2add(string name, int address)
        {
            line2 = dataGridView2.Rows.Add();
            dataGridView2.Rows[line2].Cells[0].Value = name;
            if (name.Substring(name.Length - 1) == "L")    // ***_L，****_L, 是低位取值
            {
                // The index is the byte offset from MOVE_RD_HEAD halved with integer division. For
                // example, an address 6 above MOVE_RD_HEAD gives 3, shown as "0x03". An offset of
                // 7 also gives 3.
                Int32 addr = (address - MOVE_RD_HEAD) / 2;
                // The hex digits are padded to at least two but not truncated, so an index of
                // 0x100 shows as "0x100".
                dataGridView2.Rows[line2].Cells[1].Value = "0x" + Convert.ToString(addr, 16).PadLeft(2, '0');
            }
            dataGridView2.Rows[line2].Cells[2].Value = "0x00";
        }

        /// <summary>
        /// The grid 3 counterpart of the grid 2 row builder, with the row index kept in line3.
        /// Offsets are measured from MOVE_RD_GER_HEAD instead.
        /// </summary>
        void dataGridView3add(string name, int address)
        {
            line3 = dataGridView3.Rows.Add();
            dataGridView3.Rows[line3].Cells[0].Value = name;
            if (name.Substring(name.Length - 1) == "L")    // ***_L，****_L, 是低位取值
            {
                // Callers only pass addresses at or above MOVE_RD_GER_HEAD, so addr is zero or
                // more. For example, MOVE_RD_GER_HEAD + 4 gives 2, shown as "0x02".
                Int32 addr = (address - MOVE_RD_GER_HEAD) / 2;
                dataGridView3.Rows[line3].Cells[1].Value = "0x" + Convert.ToString(addr, 16).PadLeft(2, '0');
            }
            dataGridView3.Rows[line3].Cells[2].Value = "0x00";
        }

        /// <summary>
        /// Chooses the file that process() appends captured serial data to and that the MATLAB
        /// script is pointed at.
        /// </summary>
        private void button39_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "文本文件|*.*|txt文件|*.txt|所有文件|*.*";
            // FilterIndex counts from 1, so 2 preselects the "*.txt" entry.
            dlg.FilterIndex = 2;
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // label33 is only updated on OK. A cancel keeps the earlier path.
                label33.Text = dlg.FileName;
            }
        }

        // 编辑文件
        public static void EditFile(int curLine, string newLineValue, string path)
        {
            // Replaces line curLine, counted from 1, by reading the file line by line into a
            // buffer, swapping in the new text, and rewriting the whole file. Trace for curLine 3
            // on lines A,B,C,D: A is appended. At tmpCurLine 2, B is appended, C is read and
            // discarded, and newLineValue takes its place. Then D follows. When curLine is one
            // past the last line, the discarded read returns null and the new text is appended as
            // an extra line. For zero, negative or larger values, the file is rewritten unchanged.
            FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
            StreamReader streamReader = new StreamReader(fileStream, Encoding.Default);

            string lineValue = streamReader.ReadLine();
            // Line 1 has no pass before it to be replaced in, so it is replaced here.
            if (curLine == 1)
            {
                lineValue = newLineValue;
            }

            StringBuilder oldStringBuilder = new StringBuilder();
            int tmpCurLine = 1;
            while (lineValue != null)
            {
                // Every line, replaced or not, is written with CRLF, so the file always ends in
                // CRLF whatever its original line endings were.
                oldStringBuilder.Append(lineValue + "\r\n");

                if (tmpCurLine == curLine - 1) //给定的行数是从1开始的 比如3指的是第3行
                {
                    // This read consumes the old line at curLine so that it is dropped; the new
                    // value is appended on the next pass.
                    streamReader.ReadLine();
                    lineValue = newLineValue;
                }
                else
                {
                    lineValue = streamReader.ReadLine();
                }

                tmpCurLine++;
            }
            // The reader is closed before the same path is reopened for writing below.
            streamReader.Close();
            fileStream.Close();

            // FileMode.Create truncates the existing file, so the buffer fully replaces it.
            FileStream fileStreamWriter = new FileStream(path, FileMode.Create, FileAccess.Write);
            StreamWriter streamWriter = new StreamWriter(fileStreamWriter, Encoding.Default);
            streamWriter.Write(oldStringBuilder.ToString());
            streamWriter.Flush();
            streamWriter.Close();
            fileStreamWriter.Close();
        }

        /// <summary>
        /// Worker-thread loop that polls the serial port. The only way out is through the catch.
        /// Closing serial1 elsewhere makes the next ReadExisting throw InvalidOperationException,
        /// and the catch then closes the port and, unless it returns early, saves and
        /// post-processes everything gathered in allSerial.
        /// </summary>
        private void process()
        {
            while (true)
            {
                try
                {
                    // ReadExisting returns whatever is in the receive buffer without blocking, and
                    // an empty result is skipped.
                    serialInfo = serial1.ReadExisting();
                    if (!string.IsNullOrEmpty(serialInfo))
                    {
                        //用委托来解决 System.Windows.Forms.TextBox.AppendText 必须在它所在的主线程上被调用
                        CallBackDelegate cbd = new CallBackDelegate(ShowtoRich);
                        // Invoke waits until ShowtoRich has run, since ShowtoRich reads the shared
                        // serialInfo field that the next read replaces.
                        this.Invoke(cbd);
                    }
                    // Data that arrives during the 100 ms pause stays in the port's buffer and is
                    // picked up on the next pass.
                    Thread.Sleep(100);
                }
                catch
                {
                    serial1.Close();
                    Thread.Sleep(100);

                    // The button text serves as run state. If it already reads "开始", the thread is
                    // aborted here and nothing is saved. Otherwise the text is set back to "开始" on
                    // the UI thread and saving goes on.
                    if (button38.Text == "开始")
                    {
                        thread1.Abort();
                        return;
                    }
                    else
                    {
                        this.Invoke(new CallBackDelegate(delegate { button38.Text = "开始"; }));
                    }

                    // With nothing captured there is nothing to save, script or plot.
                    if (string.IsNullOrEmpty(allSerial))
                    {
                        return;
                    }
                    // All saving, script editing and plotting depend on checkBox1. Unchecking it
                    // also clears the checkboxes that control the later steps.
                    if (checkBox1.Checked)
                    {

                        // 读取采样的数据，并且写入到文件中
                        {
                            string capture = allSerial;
                            string payload = "";
                            if (checkBox3.Checked || checkBox8.Checked)
                            {
                                // The capture is in the "XX " hex form that ShowtoRich builds,
                                // with 3 characters per byte, so the 12-character marker and its
                                // offsets are counted in characters.
                                int index = capture.IndexOf("00 00 06 92 ");
                                if (index >= 0)
                                {
                                    try
                                    {
                                        // index + 15 skips the 4-byte marker plus one more byte.
                                        // For example, in "AA 00 00 06 92 11 22 33 " the marker is
                                        // at 3, and +15 gives "22 33 ". With checkBox14 checked,
                                        // +18 skips one more byte and gives "33 ". Substring only
                                        // throws when the start is past the end; a start exactly
                                        // at the end gives "".
                                        payload = capture.Substring(index + 15);
                                        if (checkBox14.Checked)
                                        {
                                            payload = capture.Substring(index + 18); //MCU1
                                        }
                                    }
                                    catch
                                    {
                                        // On failure, payload stays "", so an empty line is still
                                        // appended to the file below.
                                        System.Windows.Forms.MessageBox.Show("画图失败");
                                    }
                                }
                                else
                                {
                                    // Without the marker, one leading byte is dropped (3
                                    // characters) if the capture starts with "00", otherwise 5
                                    // characters. A capture too short for that shows "画图失败".
                                    try
                                    {
                                        string firstByte = capture.Trim().Substring(0, 2);
                                        if (firstByte == "00")
                                            payload = capture.Trim().Substring(3);
                                        else
                                            payload = capture.Trim().Substring(5);
                                    }
                                    catch
                                    {
                                        System.Windows.Forms.MessageBox.Show("画图失败");
                                    }
                                }
                            }
                            else
                            {
                                // With neither script editing nor plotting selected, the capture
                                // is saved as is, in whatever form ShowtoRich produced.
                                payload = capture;
                            }

                            // AppendText creates the file if needed and adds to its end, so
                            // repeated captures pile up in the same file, one WriteLine per
                            // capture.
                            sw1 = File.AppendText(label33.Text);
                            sw1.WriteLine(payload);
                            sw1.Close();
                        }

                        // 修改MATLAB脚本中 adc 数据文件的路径
                        if (checkBox3.Checked)
                        {
                            //文件路径定义
                            StreamReader file = new StreamReader(label168.Text, Encoding.Default);//文件路径
                            string sLine = file.ReadToEnd();
                            //按行存储到数组中
                            string[] lines = sLine.Split('\n');
                            file.Close();

                            string sLineWrite1 = "";
                            // Only fopen lines change, and they are pointed at the capture file
                            // for reading. A line containing "file=fopen(" is rewritten as an
                            // active call even if it was commented out. All other lines are
                            // trimmed and given CRLF endings.
                            foreach (var item in lines)
                            {
                                string sTemp = item;
                                if (sTemp.IndexOf("file=fopen(") >= 0)
                                {
                                    sLineWrite1 += "file=fopen('" + label33.Text + "','r')\r\n";
                                }
                                else if (sTemp.IndexOf("% file1=fopen(") >= 0)
                                {
                                    sLineWrite1 += "% file1=fopen('" + label33.Text + "','r')\r\n";
                                }
                                else
                                {
                                    sLineWrite1 += sTemp.Trim() + "\r\n";
                                }
                            }
                            // The old script is deleted first because FileMode.CreateNew throws if
                            // the file still exists.
                            File.Delete(label168.Text);
                            FileStream fileStreamWriter = new FileStream(label168.Text, FileMode.CreateNew, FileAccess.Write);
                            StreamWriter streamWriter = new StreamWriter(fileStreamWriter, Encoding.Default);
                            streamWriter.Write(sLineWrite1);
                            streamWriter.Flush();
                            streamWriter.Close();
                            fileStreamWriter.Close();
                        }


                        // 直接画图
                        if (checkBox8.Checked)
                        {
                            // label153 gets the capture path on the UI thread before GetFileData
                            // is invoked there as well.
                            this.Invoke(new CallBackDelegate(delegate { label153.Text = label33.Text; }));
                            try
                            {
                                // Invoke runs GetFileData on the UI thread and raises its
                                // exceptions back on this thread, where the catch below reports
                                // them.
                                this.Invoke(new CallBackDelegate(GetFileData));
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show("画图失败");
                            }

                        }
                    }
                    thread1.Abort();
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke from process(), and formats the latest serialInfo
        /// for display and for allSerial.
        /// </summary>
        private void ShowtoRich()
        {
            string chunk = "";
            string hexByte = "";
            if (radioButton3.Checked)   // 16进制
            {
                for (int i = 0; i < serialInfo.Length; i++)
                {
                    hexByte = Convert.ToString((int)serialInfo[i], 16).PadLeft(2, '0').ToUpper();
                    chunk += hexByte + " ";
                }
            }
            else
            {
                chunk = serialInfo;
            }

            // allSerial keeps every chunk, while the text box below is emptied every so often, so
            // saving uses allSerial and not the display.
            allSerial += chunk;

            // Once the box holds 1500 or more characters it is cleared before appending, which
            // keeps its size bounded. Earlier output is then only in allSerial.
            if (richTextBox1.TextLength >= 1500)
            {
                richTextBox1.Text = "";
            }
            richTextBox1.ScrollToCaret();
            richTextBox1.AppendText(chunk);
        }

        private void comboBox13_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the port list on every click, so ports added or removed since the last click
        /// show up.
        /// </summary>
        private void comboBox13_MouseClick(object sender, MouseEventArgs e)
        {
            this.comboBox13.Items.Clear();
            // sAllPort is read right after GetAllComPort returns, so the list reflects the ports
            // found by that call.
            GetAllComPort();

            //把遍历得到的所有串口加入到下拉列表
            this.comboBox13.Items.AddRange(sAllPort);

            // When exactly one port is present it is selected automatically. With several, the
            // user has to pick one.
            if (sAllPort.Length == 1)
            {
                this.comboBox13.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Chooses the MATLAB .m script whose fopen lines process() rewrites once a capture is
        /// saved.
        /// </summary>
        private void button35_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile1 = new OpenFileDialog();
            openFile1.AddExtension = true;
            openFile1.CheckFileExists = true;
            openFile1.Filter = ".m文件 (*.m)|*.m";
            openFile1.ShowDialog();
            string path = openFile1.FileName;
            // An empty FileName after a cancel keeps the earlier script path.
            if (path == "") return;
            else
                label168.Text = path;
        }

        /// <summary>
        /// Reads sinRang, Fsin, PWM_FREQ and deltaTime from the .asm file into their text boxes.
        /// The value is the third space-separated token, and Trim removes the '\r' left by the line
        /// split.
        /// </summary>
        private void button34_Click(object sender, EventArgs e)
        {
            // 读取asm 文件
            if (string.IsNullOrEmpty(label162.Text))
            {
                System.Windows.Forms.MessageBox.Show("请选择.ASM文件");
            }
            else
            {
                System.IO.StreamReader file = new System.IO.StreamReader(label162.Text, System.Text.Encoding.Default);
                string Str = file.ReadToEnd();
                string[] lines = Str.Split('\n');
                file.Close();
                for (int i = 0; i < lines.Length; i++)
                {
                    if (lines[i].IndexOf("#define sinRang ") == 0)
                    {
                        string stema = lines[i];
                        string[] result = stema.Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        string sTemp = result[2].Trim();
                        // The stored value is a fraction scaled by 32768. For example, 16384 shows
                        // as "0.500".
                        textBox13.Text = (Convert.ToDouble(sTemp) / 32768.0).ToString("0.000");
                    }
                    else if (lines[i].IndexOf("#define Fsin ") == 0)
                    {
                        string stema = lines[i];
                        string[] result = stema.Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        string sTemp = result[2].Trim();
                        textBox11.Text = sTemp;
                    }
                    else if (lines[i].IndexOf("#define PWM_FREQ ") == 0)
                    {
                        string stema = lines[i];
                        string[] result = stema.Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        string sTemp = result[2].Trim();
                        textBox12.Text = sTemp;
                    }
                    else if (lines[i].IndexOf("#define deltaTime ") == 0)
                    {
                        string stema = lines[i];
                        string[] result = stema.Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        string sTemp = result[2].Trim();
                        textBox14.Text = sTemp;
                    }
                }
            }
        }

        /// <summary>
        /// Writes five #define lines from text boxes into the .asm file, with fixed column padding
        /// and trailing comments. deltaStep1 is derived from two of those boxes. Any exception
        /// before the final write, such as a non-numeric box or an empty path, leaves the file
        /// unchanged and shows the catch message.
        /// </summary>
        private void button37_Click(object sender, EventArgs e)
        {
            try
            {
                //文件路径定义
                StreamReader file = new StreamReader(label162.Text, Encoding.Default);//文件路径
                string sLine = file.ReadToEnd();
                //按行存储到数组中
                string[] lines = sLine.Split('\n');
                file.Close();

                string sLineWrite1 = "";
                int[] clock = new int[5];
                Array.Clear(clock, 0, clock.Length);
                for (int i = 0; i < lines.Length; i++)
                {
                    if (lines[i].IndexOf("#define deltaTime1 ") == 0)
                    {
                        lines[i] = "#define deltaTime1     " + textBox75.Text + "     //生成COS之后多久生成 SIN\r\n";
                        clock[0] = 1;
                    }
                    else if (lines[i].IndexOf("#define Fsin1 ") == 0)
                    {
                        lines[i] = "#define Fsin1          " + textBox78.Text + "     //sin 的频率\r\n";
                        clock[1] = 1;
                    }
                    else if (lines[i].IndexOf("#define PWM_FREQ1 ") == 0)
                    {
                        lines[i] = "#define PWM_FREQ1      " + textBox77.Text + "     //采样的频率\r\n";
                        clock[2] = 1;
                    }
                    else if (lines[i].IndexOf("#define sinRang1 ") == 0)
                    {
                        Double sinRang1;
                        // The amplitude is scaled by 32767 and rounded half to even by Math.Round.
                        // For example, 0.5 gives 16383.5, which is written as 16384; reading it
                        // back divides by 32768 and shows 0.50.
                        sinRang1 = Convert.ToDouble(textBox76.Text) * 32767;
                        lines[i] = "#define sinRang1       " + Math.Round(sinRang1) + "     //sin的幅度\r\n";
                        clock[3] = 1;
                    }
                    else if (lines[i].IndexOf("#define deltaStep1 ") == 0)
                    {
                        Double deltaStep1;
                        // The step is 65536 divided by PWM_FREQ1, times Fsin1. For example,
                        // PWM_FREQ1 10000 and Fsin1 50 give 327.68, written as 328.
                        deltaStep1 = 65536 / Convert.ToDouble(textBox77.Text) * Convert.ToDouble(textBox78.Text);
                        lines[i] = "#define deltaStep1     " + Math.Round(deltaStep1) + "     //每个周期角度增加的值\r\n";
                        clock[4] = 1;
                    }
                    else
                    {
                        lines[i] = lines[i].Trim() + "\r\n";
                    }
                    // The CRLF added by the branches above is trimmed off again here, so each line
                    // ends with exactly one CRLF.
                    sLineWrite1 += lines[i].Trim() + "\r\n";
                }
                bool succeed = true;
                string tips = "";
                // Only the last missing define is named, because tips is overwritten on each miss.
                for (int i = 0; i < clock.Length; i++)
                {
                    if (clock[i] == 0)
                    {
                        succeed = false;
                        switch (i)
                        {
                            case 0:
                                tips = "deltaTime1 没有定义，标准格式  #define deltaTime1 \r\n";
                                break;
                            case 1:
                                tips = "Fsin1 没有定义，标准格式  #define Fsin1 \r\n";
                                break;
                            case 2:
                                tips = "PWM_FREQ1 没有定义，标准格式  #define PWM_FREQ1 \r\n";
                                break;
                            case 3:
                                tips = "sinRang1 没有定义，标准格式  #define sinRang1 \r\n";
                                break;
                            case 4:
                                tips = "deltaStep1 没有定义，标准格式  #define deltaStep1 \r\n";
                                break;
                        }
                    }

                }
                if (succeed)
                {
                    System.Windows.Forms.MessageBox.Show("完成");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(tips);
                }
                // Unlike the clipboard writers, this writes after the message, and it writes even
                // when a define was reported missing.
                File.WriteAllText(label162.Text, sLineWrite1, Encoding.Default);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("拷贝失败，请查看路径和数据");
            }
        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {

        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Environment.Exit ends the whole process with code 0, which also stops the serial
            // polling thread if it is still running.
            Environment.Exit(0);
        }

        /// <summary>
        /// Reads back the "1" variants of the defines into the boxes that the five-define writer
        /// uses. sinRang1 is divided by 32768 and shown to two decimals.
        /// </summary>
        private void button36_Click(object sender, EventArgs e)
        {
            // 读取asm 文件
            if (string.IsNullOrEmpty(label162.Text))
            {
                System.Windows.Forms.MessageBox.Show("请选择.ASM文件");
            }
            else
            {
                System.IO.StreamReader file = new System.IO.StreamReader(label162.Text, System.Text.Encoding.Default);
                string Str = file.ReadToEnd();
                string[] lines = Str.Split('\n');
                file.Close();
                for (int i = 0; i < lines.Length; i++)
                {
                    if (lines[i].IndexOf("#define sinRang1 ") == 0)
                    {
                        string stema = lines[i];
                        string[] result = stema.Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        string sTemp = result[2].Trim();
                        textBox76.Text = (Convert.ToDouble(sTemp) / 32768.0).ToString("0.00");
                    }
                    else if (lines[i].IndexOf("#define Fsin1 ") == 0)
                    {
                        string stema = lines[i];
                        string[] result = stema.Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        string sTemp = result[2].Trim();
                        textBox78.Text = sTemp;
                    }
                    else if (lines[i].IndexOf("#define PWM_FREQ1 ") == 0)
                    {
                        string stema = lines[i];
                        string[] result = stema.Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        string sTemp = result[2].Trim();
                        textBox77.Text = sTemp;
                    }
                    else if (lines[i].IndexOf("#define deltaTime1 ") == 0)
                    {
                        string stema = lines[i];
                        string[] result = stema.Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        string sTemp = result[2].Trim();
                        textBox75.Text = sTemp;
                    }
                }
            }
        }

        private void groupBox17_Enter(object sender, EventArgs e)
        {

        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the main save option also unchecks the dependent options, so process()
            // never tries script editing or plotting without saving. Checking it again leaves them
            // off.
            if (!checkBox1.Checked)
            {
                checkBox14.Checked = false;
                checkBox10.Checked = false;
                checkBox3.Checked = false;
                checkBox8.Checked = false;
            }
        }

        /// <summary>
        /// Reloads the file at label22 with the chosen encoding and refreshes both the text view
        /// and m_strASMArrayContent. Index 0, or any index not listed, uses Encoding.Default.
        /// </summary>
        private void comboBox15_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Encoding coding = Encoding.Default;
                switch (comboBox15.SelectedIndex)
                {
                    case 1:
                        coding = Encoding.UTF32;    //UTF-32 编码格式
                        break;
                    case 2:
                        coding = Encoding.UTF7;     //UTF-7 编码格式
                        break;
                    case 3:
                        coding = Encoding.UTF8;     //UTF-8 编码格式
                        break;
                    default:

                        break;
                }

                StreamReader sr = new StreamReader(label22.Text, coding);
                richTextBox2.Text = sr.ReadToEnd();
                // The line array is split on '\n' only, so on CRLF text each entry keeps its
                // trailing '\r'.
                this.m_strASMArrayContent = richTextBox2.Text.Split('\n');
                sr.Close();
                // The success note is only added when the read worked. The empty catch below
                // ignores any failure, such as no file chosen, and leaves the earlier text in
                // place.
                richTextBox13.Text += "打开文件 " + label22.Text + "成功\n";
            }
            catch
            { }
        }

        /// <summary>
        /// WinForms raises CheckedChanged on both the button being unchecked and the one being
        /// checked, so switching bases refreshes the grid twice, with the same result.
        /// </summary>
        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            进制显示();
        }
        private void radioButton7_CheckedChanged(object sender, EventArgs e)
        {
            进制显示();
        }
        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            进制显示();
        }

        /// <summary>
        /// Rewrites column 1 of the register grid in the selected base. Full registers use width
        /// digits and a2 uses shortWidth. Padding only adds leading zeros and never cuts digits.
        /// ToUpper applies to the digits alone, so the hex prefix stays "0x". For example, a value
        /// of 26 shows as "0x001A" in hex, "00026" in decimal, and as 32 binary digits in base 2.
        /// </summary>
        private void 进制显示()
        {
            int radix = 0, width = 0, shortWidth = 0;
            string prefix = "";
            if (radioButton5.Checked)  //16进制
            {
                radix = 16;
                width = 4;
                shortWidth = 2;
                prefix = "0x";
            }
            else if (radioButton7.Checked)  //10进制
            {
                radix = 10;
                width = 5;
                shortWidth = 3;
            }
            else if (radioButton6.Checked)  //2进制
            {
                radix = 2;
                width = 32;
                shortWidth = 16;
            }
            //累加寄存器
            dataGridView1.Rows[(int)GridRow.a0].Cells[1].Value = prefix + Convert.ToString((int)core_status.areg.a0, radix).PadLeft(width, '0').ToUpper();
            dataGridView1.Rows[(int)GridRow.a1].Cells[1].Value = prefix + Convert.ToString((int)core_status.areg.a1, radix).PadLeft(width, '0').ToUpper();
            dataGridView1.Rows[(int)GridRow.a2].Cells[1].Value = prefix + Convert.ToString((int)core_status.areg.a2, radix).PadLeft(shortWidth, '0').ToUpper();
            //内部寄存器
            dataGridView1.Rows[(int)GridRow.r0].Cells[1].Value = prefix + Convert.ToString((int)core_status.r[0], radix).PadLeft(width, '0').ToUpper();
            dataGridView1.Rows[(int)GridRow.r1].Cells[1].Value = prefix + Convert.ToString((int)core_status.r[1], radix).PadLeft(width, '0').ToUpper();
            dataGridView1.Rows[(int)GridRow.r2].Cells[1].Value = prefix + Convert.ToString((int)core_status.r[2], radix).PadLeft(width, '0').ToUpper();
            dataGridView1.Rows[(int)GridRow.r3].Cells[1].Value = prefix + Convert.ToString((int)core_status.r[3], radix).PadLeft(width, '0').ToUpper();
            dataGridView1.Rows[(int)GridRow.r4].Cells[1].Value = prefix + Convert.ToString((int)core_status.r[4], radix).PadLeft(width, '0').ToUpper();
            dataGridView1.Rows[(int)GridRow.r5].Cells[1].Value = prefix + Convert.ToString((int)core_status.r[5], radix).PadLeft(width, '0').ToUpper();
            dataGridView1.Rows[(int)GridRow.r6].Cells[1].Value = prefix + Convert.ToString((int)core_status.r[6], radix).PadLeft(width, '0').ToUpper();
            dataGridView1.Rows[(int)GridRow.r7].Cells[1].Value = prefix + Convert.ToString((int)core_status.r[7], radix).PadLeft(width, '0').ToUpper();
            dataGridView1.Rows[(int)GridRow.dp0].Cells[1].Value = prefix + Convert.ToString((int)core_status.dp0, radix).PadLeft(width, '0').ToUpper();
            dataGridView1.Rows[(int)GridRow.dp1].Cells[1].Value = prefix + Convert.ToString((int)core_status.dp1, radix).PadLeft(width, '0').ToUpper();
            //dsp 系统寄存器
            dataGridView1.Rows[(int)GridRow.pc].Cells[1].Value = prefix + Convert.ToString((int)core_status.PC, radix).PadLeft(width, '0').ToUpper();
            dataGridView1.Rows[(int)GridRow.lnkr].Cells[1].Value = prefix + Convert.ToString((int)core_status.lnkr, radix).PadLeft(width, '0').ToUpper();
            dataGridView1.Rows[(int)GridRow.loop].Cells[1].Value = prefix + Convert.ToString((int)core_status.loop, radix).PadLeft(width, '0').ToUpper();
            dataGridView1.Rows[(int)GridRow.lir].Cells[1].Value = prefix + Convert.ToString((int)core_status.lir, radix).PadLeft(width, '0').ToUpper();
            // The mode flags are packed as bits: rf in bit 0, sd in bit 1, sat in bit 2. A flag of
            // 1 sets its bit.
            int pmrValue = (core_status.pmr.rf_flag) | (core_status.pmr.sd_flag << 1) | (core_status.pmr.sat_flag << 2);
            // The status flags use bits 0, 1, 2 and 4, and bit 3 stays 0. For example, c=1, z=1
            // and cf=1 give 1+4+16 = 21, shown as "0x0015" in hex.
            int psrValue = (core_status.psr.c_flag) | (core_status.psr.ov_flag << 1) | (core_status.psr.z_flag << 2) | (core_status.psr.cf_flag << 4);
            dataGridView1.Rows[(int)GridRow.psr].Cells[1].Value = prefix + Convert.ToString(psrValue, radix).PadLeft(width, '0').ToUpper();
            dataGridView1.Rows[(int)GridRow.pmr].Cells[1].Value = prefix + Convert.ToString(pmrValue, radix).PadLeft(width, '0').ToUpper();
        }
    }
}
