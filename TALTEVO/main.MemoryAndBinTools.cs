/*
 * Edits and clears two word-sized memory images, XDM and YDM, through grids that show each 16-bit
 * word as two byte rows, and splices a text .bin dump into a C source file and its header. A
 * double-click opens the 修改值 dialog modally, reads the field setValue once it returns, writes the
 * hex bytes into the grid, then rebuilds the word from the row pair and stores it at the row's
 * address. The INCLUDE handler reads the .bin, .c and .h files and picks one of three array
 * layouts from the radio buttons. It rewrites the header before the array body, and can then
 * refresh #define values from a .disas file, so the header may be written twice in that order.
 * File paths pass between handlers through label20, label21 and label104, which the picker buttons
 * fill, while the remaining handlers convert between float and Q15, load header macros into txt_
 * boxes and restore default motor parameters before calling calc.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace TALTEVO
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public partial class main : Form
    {
        #region 数组生成器

        /// <summary>
        /// XDM双击
        /// </summary>
        private void dataGridView2_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Rows come in pairs for one 16-bit word: the even row carries the address in column 1
            // and the odd row below it has none. Cells[0] and Cells[2] of the clicked row must
            // hold values, or ToString throws before the dialog opens.
            string name = dataGridView2.Rows[e.RowIndex].Cells[0].Value.ToString();        //获取名称
            string valueH = dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString();      //获取高8位的值

            string address = "";     //该字的地址

            
            // An empty address cell has a null Value, so ToString throws and the catch takes the
            // address from the row above; that is how a click on the second row of a pair is told
            // apart from a click on the first.
            try
            {   //假设点击了高8位 ->
                address = dataGridView2.Rows[e.RowIndex].Cells[1].Value.ToString();
            }
            catch
            {   //点击了低8位 ->
                address = dataGridView2.Rows[e.RowIndex - 1].Cells[1].Value.ToString();
            }

            // The dialog gets the memory name, the word's address and only the clicked row's byte
            // text; because ShowDialog is modal, setValue is read only after the dialog has
            // closed.
            修改值 form = new 修改值("XDM", name, address, valueH);
            form.Owner = this;
            form.ShowDialog();    //跳转修改值窗口
            form.Dispose();

            if (!String.IsNullOrEmpty(setValue))    //如果返回的值不为空
            {
                // A two-character result replaces only the clicked row's byte; any other non-empty
                // length is treated as four hex digits and split over both rows of the pair.
                if (setValue.Length == 2)     //如果长度为2（只改了该高8位或低8位的值）
                {
                    dataGridView2.Rows[e.RowIndex].Cells[2].Value = "0x" + setValue.ToUpper();  //赋值给高8位赋值
                }
                else  //长度为4（高低8位都改了）
                {
                    // Within a pair the odd row always gets the first two digits and the even row
                    // the last two, whichever row was clicked. For example setValue "12ab" on even
                    // row 4 writes 0x12 to row 5 and 0xAB to row 4.
                    if (e.RowIndex % 2 == 1)   //如果选中所在行为奇数行
                    {
                        dataGridView2.Rows[e.RowIndex].Cells[2].Value = "0x" + setValue.ToUpper().Substring(0, 2);       //截取前2位赋值给高8位
                        dataGridView2.Rows[e.RowIndex - 1].Cells[2].Value = "0x" + setValue.ToUpper().Substring(2, 2);   //截取后2位赋值给  低8位
                    }

                    else
                    {
                        dataGridView2.Rows[e.RowIndex + 1].Cells[2].Value = "0x" + setValue.ToUpper().Substring(0, 2);    //截取前2位赋值给高8位
                        dataGridView2.Rows[e.RowIndex].Cells[2].Value = "0x" + setValue.ToUpper().Substring(2, 2);       //截取后2位赋值给  低8位
                    }
                }
            }

            string HValue;   //高8位值
            string  LValue;  //低8位值

            // The word is rebuilt from both rows even when setValue is empty. Here HValue comes
            // from the even row and LValue from the odd row, and LValue is placed first, so the
            // odd row is the high byte: even 0xAB and odd 0x12 give "12AB", stored as 0x12AB.
            try   //判断当前选中高8位
            {   
                // For an odd row this lookup throws again, so address keeps the value found at the
                // top and control goes to the catch.
                address = dataGridView2.Rows[e.RowIndex].Cells[1].Value.ToString();                                    //获取表格里的低8位地址
                // The padding matters because the two bytes are joined as text: without it "1" and
                // "A" would give "1A" (0x001A) instead of "010A" (0x010A).
                HValue = dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString().ToUpper().Replace("0X", "").PadLeft(2, '0');           //获取高8位的值，先带上0x后替换，如果不满2位则前面加0（如0,A）
                LValue = dataGridView2.Rows[e.RowIndex + 1].Cells[2].Value.ToString().ToUpper().Replace("0X", "").PadLeft(2, '0');       //获取低8位的值，先带上0x后替换，如果不满2位则前面加0（如0,A）    

                // The address text is parsed as hex and used directly as the array index, so it
                // must be below XDM's length, which is 65536 after button12 has recreated the
                // array.
                XDM[Convert.ToInt32(address.ToUpper().Replace("0X", ""), 16)] = Convert.ToUInt16(LValue + HValue, 16);   //先带上0x后替换，高低8位的值互传即可
            }
            catch  //当前选中低8位
            {
                // This is the odd-row case. The even row of the pair is the row above, and address
                // still holds that row's address from the first lookup.
                HValue = dataGridView2.Rows[e.RowIndex - 1].Cells[2].Value.ToString().ToUpper().Replace("0X", "").PadLeft(2, '0');   //高8位地址在当前地址行的上一行
                LValue = dataGridView2.Rows[e.RowIndex].Cells[2].Value.ToString().ToUpper().Replace("0X", "").PadLeft(2, '0');       //低8位值在当前行

                XDM[Convert.ToInt32(address.ToUpper().Replace("0X", ""), 16)] = Convert.ToUInt16(LValue + HValue, 16);   //同上解释
            }
        }

        /// <summary>
        /// YDM双击
        /// </summary>
        private void dataGridView3_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same pairing, dialog and rebuild as the XDM handler, applied to dataGridView3 and
            // YDM.
            string name = dataGridView3.Rows[e.RowIndex].Cells[0].Value.ToString();        //获取名称
            string valueH = "";                                                            //获取高8位的值
            string address = "";                                                           //该字的地址

            try
            {  //假设点击了高8位 ->

                address = dataGridView3.Rows[e.RowIndex].Cells[1].Value.ToString();
            }
            catch
            {   //点击了低8位 ->

                address = dataGridView3.Rows[e.RowIndex - 1].Cells[1].Value.ToString();
            }
            // The dialog always receives the clicked row's own byte, also when the odd row of a
            // pair was clicked.
            valueH = dataGridView3.Rows[e.RowIndex].Cells[2].Value.ToString();  //获取高8位的值
            
            
            修改值 form = new 修改值("YDM", name, address, valueH);
            form.Owner = this;
            form.ShowDialog();  //跳转修改值窗口
            form.Dispose();

            if (!String.IsNullOrEmpty(setValue))   //如果返回的值不为空
            {
                if (setValue.Length == 2)    //同上解释
                {
                    dataGridView3.Rows[e.RowIndex].Cells[2].Value = "0x" + setValue.ToUpper();
                }
                else
                {
                    if (e.RowIndex % 2 == 1)
                    {
                        dataGridView3.Rows[e.RowIndex].Cells[2].Value = "0x" + setValue.ToUpper().Substring(0, 2);
                        dataGridView3.Rows[e.RowIndex - 1].Cells[2].Value = "0x" + setValue.ToUpper().Substring(2, 2);
                    }
                    else
                    {
                        dataGridView3.Rows[e.RowIndex + 1].Cells[2].Value = "0x" + setValue.ToUpper().Substring(0, 2);
                        dataGridView3.Rows[e.RowIndex].Cells[2].Value = "0x" + setValue.ToUpper().Substring(2, 2);
                    }
                }
            }

            string HValue;    //高8位值
            string LValue;    //低8位值

            try
            {  //假设点击了高8位 ->
                address = dataGridView3.Rows[e.RowIndex].Cells[1].Value.ToString();

                HValue = dataGridView3.Rows[e.RowIndex].Cells[2].Value.ToString().ToUpper().Replace("0X", "").PadLeft(2, '0');
                LValue = dataGridView3.Rows[e.RowIndex + 1].Cells[2].Value.ToString().ToUpper().Replace("0X", "").PadLeft(2, '0');

                // The rebuilt word goes into YDM, so this index must be below YDM's length.
                YDM[Convert.ToInt32(address.ToUpper().Replace("0X", ""), 16)] = Convert.ToUInt16(LValue + HValue, 16);  //同上解释
            }
            catch
            {   //假设点击了低8位 ->

                HValue = dataGridView3.Rows[e.RowIndex - 1].Cells[2].Value.ToString().ToUpper().Replace("0X", "").PadLeft(2, '0');
                LValue = dataGridView3.Rows[e.RowIndex].Cells[2].Value.ToString().ToUpper().Replace("0X", "").PadLeft(2, '0');

                YDM[Convert.ToInt32(address.ToUpper().Replace("0X", ""), 16)] = Convert.ToUInt16(LValue + HValue, 16);  //同上解释
            }
        }

        /// <summary>
        /// XDM按钮1
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            // A new array of 65536 words, all zero, replaces the old one, so valid indexes run
            // from 0 to 0xFFFF. The loop below keeps the grid in step with it.
            XDM = new ushort[65536]; //假设Data memory大小为65536 

            // Only column 2 is reset; names and addresses stay, and "0x00" parses back to zero
            // when a pair is rebuilt on the next double-click.
            for (int i = 0; i < dataGridView2.Rows.Count; i++)
            {
               dataGridView2.Rows[i].Cells[2].Value = "0x" + "00";   //把XDM表格中的值全部清除成0
            }
        }

        /// <summary>
        /// YDM按钮2
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            // Recreates YDM as button12 does XDM, dropping every stored word, and the loop below
            // zeroes the shown bytes to match.
            YDM = new ushort[65536]; //假设Data memory大小为65536 

            for (int i = 0; i < dataGridView3.Rows.Count; i++)
            {
               dataGridView3.Rows[i].Cells[2].Value = "0x" + "00";     //把YDM表格中的值全部清除成0
            }
        }

        /// <summary>
        /// YDM表格   (未用到)
        /// </summary>
        private void dataGridView3_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        #endregion


        #region 转C语言
        /// <summary>
        /// 浮点数转Q15
        /// </summary>
        /// <param name="Float_Value"></param>
        /// <returns></returns>
        private Int16 Q15(float Float_Value)    //浮点数转Q15
        {
            // Negative values scale by 0x8000 (32768) and the rest by 0x7FFF (32767), so -1.0 maps
            // to -32768 and 1.0 to 32767, the two ends of Int16. The 0.5 is moved away from zero
            // because the cast truncates toward zero, which makes this round to nearest: 0.25
            // gives 8191.75 + 0.5 = 8192.25, cast to 8192.
            if (Float_Value < 0)   //如果浮点数小于0
            {
                return (Int16)(Float_Value * 0x8000 - 0.5);    
            }
            else
            {
                return (Int16)(Float_Value * 0x7FFF + 0.5);
            }
        }

        /// <summary>
        /// Q15转浮点数
        /// </summary>
        /// <param name="S16_Value"></param>
        /// <returns></returns>
        private float FQ15(Int16 S16_Value)     //Q15转浮点数
        {
            // Uses the same per-sign scale as Q15, so the ends map back exactly: -32768 gives
            // -1.0, 32767 gives 1.0, and 16384 gives about 0.50002.
            if (S16_Value < 0)
            {
                return (float)S16_Value / 0x8000;
            }
            else
            {
                return (float)S16_Value / 0x7FFF;
            }
        }

        /// <summary>
        /// 电机参数面板切换文本框1
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is the second tab page; focus moves to textBox1 only when that page becomes
            // selected.
            if (tabControl1.SelectedIndex == 1)
            {
                textBox1.Focus();   //焦点聚焦文本框1
            }
        }

        /// <summary>
        /// 点击打开文件选择框选择CODE数据
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            // A new dialog starts with an empty FileName, so when nothing is picked the empty
            // check below keeps the path already in label21, which button14 reads as the .c file.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.AddExtension = true;       //获取或设置一个值，该值指示如果用户省略扩展名，文件对话框是否自动将文件扩展名添加到文件名中
            ofd.CheckFileExists = true;    //指定如果用户输入不存在的文件名，对话框将显示警告，条件是 ValidateNames 为 true
            ofd.Filter = ".C文件 (*.c)|*.c";    //选择.C文件
            ofd.ShowDialog();
            String filepath = ofd.FileName;  //获取文件的路径
            if (filepath == "")
            { }
            else
                label21.Text = filepath;  //路径填进文本框
        }

        /// <summary>
        /// 点击打开文件选择框选择.BIN文件
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            // Same picker pattern; the chosen path goes to label20, which button14 reads as the
            // .bin source.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.AddExtension = true;         //获取或设置一个值，该值指示如果用户省略扩展名，文件对话框是否自动将文件扩展名添加到文件名中
            ofd.CheckFileExists = true;       //指定如果用户输入不存在的文件名，对话框将显示警告，条件是 ValidateNames 为 true
            ofd.Filter = ".bin文件 (*.bin)|*.bin"; //选择.bin文件
            ofd.ShowDialog();
            String filepath = ofd.FileName;         //获取文件的路径
            if (filepath == "")
            { }
            else
                label20.Text = filepath;   //路径填进文本框
        }

        /// <summary>
        /// 点击INCLUDE按钮（将选择的.BIN数据写入CODE文件和对应的.H文件）
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            // The .h and .disas paths below are derived from these two by swapping the extension,
            // so those files must sit next to the chosen ones.
            if (String.IsNullOrEmpty(label20.Text))   //如果BIN文件框为空
            {
                MessageBox.Show("请选择文件");
                return;
            }
            if (String.IsNullOrEmpty(label21.Text))   //如果CODE文件框为空
            {
                MessageBox.Show("请选择文件");
                return;
            }
            // The .bin file is read as text, not bytes: each non-empty line becomes one array
            // element and is copied into the C file unchanged, so baseFile.Length is the element
            // count behind every size written below.
            StreamReader sr = new StreamReader(label20.Text, System.Text.Encoding.Default); //文件读取当前.BIN文件
            String str = sr.ReadToEnd();     //读到文本尾端
            sr.Close();

            string[] baseFile = str.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);   //读出来的.BIN文件按行分离

            sr = new StreamReader(label21.Text, System.Text.Encoding.Default);   //文件读取当前.c文件
            str = sr.ReadToEnd();   //读到文本尾端，.c文件文本
            sr.Close();

            // RemoveEmptyEntries drops blank lines, so the rewritten .c file comes out without
            // them.
            string[] cFileLines = str.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);   //当前.c文件按行分离

            // NewFile collects the whole rewritten .c text, and the .c file is only overwritten
            // once the line loop has finished.
            String NewFile = "";   //新的.c文件
            // DEL is set while the loop is inside an old array body that must be skipped; i
            // indexes baseFile for the generated bodies.
            bool DEL = false;
            int i = 0;

            if (radioButton9.Checked)   //两个数组的保存方式
            {
                // Dropping the last character and adding "h" turns "motor.c" into "motor.h", which
                // works for a path ending in ".c".
                String HFileName = label21.Text.Substring(0, label21.Text.Length - 1) + "h";  //除去了select code file : xxxxx.c文件中的c字符，加上h 

                sr = new StreamReader(HFileName, System.Text.Encoding.Default);   //按找到的.H文件的路径，文件读取当前的.H文件
                str = sr.ReadToEnd(); //读到文本尾端，.H文件文本
                sr.Close();

                // This split accepts both "\r\n" and "\n" endings and keeps empty lines.
                string[] HFile = str.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);   //当前.H文件按行分离

                String NewHFile = "";         //新的.h文件
                int iCODEFLAG = 0;
                foreach (string s in HFile)   //遍历.H文件的数组
                {
                    // Counts every line that mentions a FOC_CODE declaration, FOC_CODE1 and
                    // FOC_CODE2 alike; only a count of exactly one stops the two-array layout, so
                    // zero or three such lines still let it continue.
                    if (s.IndexOf("extern u16 code FOC_CODE") >= 0)  //如果.H文件出现有extern u16 code FOC_CODE就增加
                    {
                        iCODEFLAG++;
                    }
                }

                if (iCODEFLAG == 1)
                {
                    MessageBox.Show("只找到 1个FOC_CODE数组,请确认数据保存方式");   //这种保存方式需要两个数组
                    return;
                }

                foreach (string s in HFile)   //遍历.H文件的数组
                {
                    bool replaced = false;
                    // Only a line that starts with the FOC_CODE2 declaration is replaced, and its
                    // size is the count of elements past the first 512 in lowercase hex: 700 lines
                    // give 700 - 512 = 188, written FOC_CODE2[0xbc]. With 512 lines or fewer the
                    // method returns before any file is written.
                    if (s.IndexOf("extern u16 code FOC_CODE2[") == 0)   //判断.H文件里面存在FOC_CODE2的变量
                    {
                        if (baseFile.Length > 512)   //判断BIN文件的长度是否大于512
                        {
                            NewHFile += "extern u16 code FOC_CODE2[0x" + Convert.ToString((baseFile.Length - 512), 16) + "]; \r\n";   //NewHFile字符串组合
                            replaced = true;    //指向下一条语句
                        }
                        else
                        {
                            MessageBox.Show("BIN文件长度小于等于 512，不需要数组FOC_CODE2");   //数组1 -> FOC_CODE1[512]   数组2 -> FOC_CODE2[其余部分]   小于等于512就不需要数组2
                            return;
                        }
                    }
                    // Every other line, blank ones included, is copied back with a CRLF appended.
                    if (!replaced)
                        NewHFile += s + "\r\n";  //不是extern u16 code FOC_CODE2的变量，原样写入新.H文件
                }
                // The header is written before the .c loop runs, so an exception in that loop
                // leaves the new header next to the old .c file.
                File.WriteAllText(HFileName, NewHFile, System.Text.Encoding.Default);   //将拼凑后的NewHFile写回 .h文件

                int iFOC = 0;
                while (iFOC < cFileLines.Length )   //遍历读到的.C文件的每一行
                {
                    // The FOC_CODE1 line itself is kept and followed by exactly 512 elements,
                    // indexes 0 to 511, so the .bin needs at least 512 lines or baseFile[511]
                    // throws out of the handler. Only the last of them has its commas turned into
                    // spaces, so the initializer list ends without a trailing comma.
                    if (cFileLines[iFOC].IndexOf("FOC_CODE1[0x200]") >= 0)  //找到当前的.c文件中FOC_CODE1[0x200]关键字
                    {
                        DEL = true;
                        i = 0;   //重置此处的i为0
                        NewFile += cFileLines[iFOC] + "\r\n";   //新建.c文件进行累加
                        NewFile += "{\r\n";      //打一个大括号
                        for (int u = 0; u < 511; u++)     //for循环 ，0到510数组  (将.bin数据作为FOC_CODE1新数组的元素)
                        {
                            NewFile += baseFile[u] + "\r\n";     //将.bin数据写入新建.c文件里面
                        }
                        NewFile += baseFile[511].Replace(',', ' ') + "\r\n";   //运用替换函数将最后的逗号替换成空格      
                        NewFile += "};\r\n";     //正式闭合结构符
                    }
                    // A line mentioning FOC_CODE2[ is not kept: a new declaration with the count
                    // past 512 replaces it, and elements from index 512 are appended until
                    // baseFile[512 + i++] runs past the end and throws, which the catch turns into
                    // the closing "};". With 700 lines that is elements 512 to 699.
                    if (cFileLines[iFOC].IndexOf("FOC_CODE2[") >= 0)    //如果当前打开.C文件里FOC_CODE2数组存在
                    {
                        DEL = true;
                        NewFile += "u16 code FOC_CODE2[0x" + Convert.ToString((baseFile.Length - 512), 16) + "] =\r\n";   //拼接新的.c文件
                        NewFile += "{\r\n";   //一个大括号

                        while ( true )   //一直循环
                        {
                            try
                            {
                                NewFile += baseFile[512 + i++] + "\r\n";   //FOC_CODE1数组存放前512个，FOC_CODE2数组填充512以后的数据
                            }
                            catch     // 如果遇到异常
                            {
                                NewFile += "};\r\n";     //进行数组闭合
                                break;     //中断退出当前循环
                            }
                        }
                    }

                    // While DEL is set, original lines are dropped up to and including the first
                    // one containing "};", which removes the old array body. The line that set DEL
                    // is also dropped here, which is why the FOC_CODE1 branch writes that line
                    // itself.
                    if (DEL)  //如果处于原数组内容中
                    {
                        if (cFileLines[iFOC].IndexOf("};") >= 0)   //如果找到数组结尾的关键标志
                        {
                            DEL = false;   //原数组内容跳过结束
                        }
                    }
                    else
                        NewFile += cFileLines[iFOC] + "\r\n";   //不在原数组中的行原样写入

                    iFOC++;  //最后遍历计数器自加
                }
                // Overwrites the .c file with the rebuilt text in the system default encoding, the
                // same one used to read it.
                File.WriteAllText(label21.Text, NewFile, System.Text.Encoding.Default);   //经过筛选后的NewFile覆盖进入刚刚打开的.C文件
            }
            else if (radioButton8.Checked)  // 一个数组的保存方式
            {
                String HFileName = label21.Text.Substring(0, label21.Text.Length - 1) + "h";   //除去了select code file : xxxxx.c文件中的c字符，加上h

                sr = new StreamReader(HFileName, System.Text.Encoding.Default);   //按找到的.H文件的路径，文件读取当前的.H文件
                str = sr.ReadToEnd(); //读到文本尾端，.H文件文本
                sr.Close();

                // This layout splits the header on "\r\n" only.
                string[] HFile = str.Split(new string[] { "\r\n" }, StringSplitOptions.None);   //当前.H文件按行分离

                String NewHFile = ""; //新建的.H文件
                String No = "";
                int iCODEFLAG = 0;
                foreach (string s in HFile)   //for循环遍历当前打开的.H文件
                {
                    if (s.IndexOf("extern u16 code FOC_CODE") >= 0)   //如果找到数组FOC_CODE的声明
                    {
                        // The first uppercase 'E' is the one in "CODE", so No is the text from
                        // it up to the '[', for example "0" in FOC_CODE0[ and "" in FOC_CODE[. If
                        // no declaration exists, No stays empty and the search below looks for
                        // "FOC_CODE[".
                        No = s.Substring(s.IndexOf('E') + 1).Split('[')[0];   //把No赋值为数组名后的编号（F-O-C-_-C-O-D-E-0 就赋值为 0）
                        iCODEFLAG++;   //自加
                    }
                }

                // Zero declarations are allowed here and leave No empty; only more than one stops
                // the method, before any file is written.
                if (iCODEFLAG > 1)   //FOC_CODE数组只能有一个
                {
                    MessageBox.Show("找到" + iCODEFLAG + "个FOC_CODE数组,请确认数据保存方式");  
                    return;   //只能找到一个数组FOC_CODE的变量
                }

                foreach (string s in HFile)   //二次遍历，替换数组声明
                {
                    bool replaced = false;
                    // The declaration is replaced only when it starts the line, and its size
                    // becomes the full element count in hex: 600 lines give FOC_CODE0[0x258].
                    if (s.IndexOf("extern u16 code FOC_CODE" + No + "[") == 0)   //如果第二次找到当前已知No的FOC_CODE
                    {
                        NewHFile += "extern u16 code FOC_CODE" + No + "[0x" + Convert.ToString((baseFile.Length), 16) + "]; \r\n";  //NewHFile字符串组合
                        replaced = true;    //指向下一条语句
                    }
                    if (!replaced)     //不是FOC_CODE的声明
                        NewHFile += s + "\r\n";   //原样写入新.H文件
                }
                File.WriteAllText(HFileName, NewHFile, System.Text.Encoding.Default);   //将拼凑后的NewHFile写回 .h文件


                int iFOC = 0;
                while (iFOC < cFileLines.Length)
                {
                    // Unlike FOC_CODE1 in the two-array layout, the matched line is replaced
                    // rather than kept, and every .bin line is appended from index 0, so the last
                    // element keeps whatever comma it had in the file.
                    if (cFileLines[iFOC].IndexOf("FOC_CODE" + No + "[") >= 0)   //如果找到了FOC_CODE数组
                    {
                        DEL = true;
                        NewFile += "u16 code FOC_CODE" + No + "[0x" + Convert.ToString((baseFile.Length), 16) + "] =\r\n";   //准备拼接新的FOC_CODE，元素个数与BIN相同
                        NewFile += "{\r\n";   //一个数组左花括号
                        while (true)   //循环
                        {
                            try
                            {
                                NewFile += baseFile[i++] + "\r\n";   //写入完整的BIN数据
                            }
                            catch
                            {
                                NewFile += "};\r\n";    //数据写完，补上数组右花括号
                                break;
                            }
                        }
                    }

                    if (DEL)    //如果处于原数组内容中
                    {
                        if (cFileLines[iFOC].IndexOf("};") >= 0)
                        {
                            DEL = false;
                        }
                    }
                    else
                        NewFile += cFileLines[iFOC] + "\r\n";   //不在原数组中的行原样写入
                    iFOC++;
                }
                File.WriteAllText(label21.Text, NewFile, System.Text.Encoding.Default);  //经过筛选后的NewFile覆盖进入刚刚打开的.C文件
            }
            else if (radioButton10.Checked)  //一个数组且不超过512的保存方式
            {
                String HFileName = label21.Text.Substring(0, label21.Text.Length - 1) + "h";   //除去了select code file : xxxxx.c文件中的c字符，加上h

                sr = new StreamReader(HFileName, System.Text.Encoding.Default);   //按找到的.H文件的路径，文件读取当前的.H文件
                str = sr.ReadToEnd();   //读到文本尾端，.H文件文本
                sr.Close();

                string[] HFile = str.Split(new string[] { "\r\n" }, StringSplitOptions.None);  //当前.H文件按行分离

                String NewHFile = ""; //新建的.H文件
                // Same steps as the one-array layout, except that the 512-line limit is checked
                // before anything is written; exactly 512 lines still pass.
                if (baseFile.Length > 512)    //如果BIN文件的数组元素大于512
                {
                    MessageBox.Show("BIN文件超过 512");
                    return;
                }
                String No = "";
                int iCODEFLAG = 0;
                foreach (string s in HFile)       //for循环遍历当前打开的.H文件
                {
                    if (s.IndexOf("extern u16 code FOC_CODE") >= 0)    //如果找到数组FOC_CODE的声明
                    {
                        No = s.Substring(s.IndexOf('E') + 1).Split('[')[0];   //把No赋值为数组名后的编号（F-O-C-_-C-O-D-E-0 就赋值为 0）
                        iCODEFLAG++;  //自加
                    }
                }

                if (iCODEFLAG > 1)   //FOC_CODE数组只能有一个
                {
                    MessageBox.Show("找到" + iCODEFLAG + "个FOC_CODE数组,请确认数据保存方式");
                    return;  //只能找到一个数组FOC_CODE的变量
                }

                foreach (string s in HFile)
                {
                    bool replaced = false;
                    if (s.IndexOf("extern u16 code FOC_CODE" + No + "[") == 0)  //如果第二次找到当前已知No的FOC_CODE
                    {
                        NewHFile += "extern u16 code FOC_CODE" + No + "[0x" + Convert.ToString((baseFile.Length), 16) + "]; \r\n";   //NewHFile字符串组合
                        replaced = true;   //指向下一条语句
                    }
                    if (!replaced)    //不是FOC_CODE的声明
                        NewHFile += s + "\r\n";   //原样写入新.H文件
                }
                File.WriteAllText(HFileName, NewHFile, System.Text.Encoding.Default);   //将拼凑后的NewHFile写回 .h文件


                int iFOC = 0;
                while (iFOC < cFileLines.Length)
                {
                    if (cFileLines[iFOC].IndexOf("FOC_CODE" + No + "[") >= 0)    //如果找到了FOC_CODE数组
                    {
                        DEL = true;
                        NewFile += "u16 code FOC_CODE" + No + "[0x" + Convert.ToString((baseFile.Length), 16) + "] =\r\n";  //准备拼接新的FOC_CODE，元素个数与BIN相同
                        NewFile += "{\r\n";   //一个数组左花括号
                        while (true)      //循环
                        {
                            try
                            {
                                NewFile += baseFile[i++] + "\r\n";   //写入完整的BIN数据
                            }
                            catch
                            {
                                NewFile += "};\r\n";      // 数据写完，补上数组右花括号
                                break;
                            }
                        }
                    }

                    if (DEL)      //如果处于原数组内容中
                    {
                        if (cFileLines[iFOC].IndexOf("};") >= 0)
                        {
                            DEL = false;
                        }
                    }
                    else
                        NewFile += cFileLines[iFOC] + "\r\n";   //不在原数组中的行原样写入
                    iFOC++;
                }
                File.WriteAllText(label21.Text, NewFile, System.Text.Encoding.Default);  //经过筛选后的NewFile覆盖进入刚刚打开的.C文件
            }


            // Runs after whichever layout branch ran, and also when no radio button is checked, so
            // it re-reads the header that branch may just have written.
            if (checkBox7.Checked)   //如果勾选了更新.H文件中的宏定义
            {
                // Removing the last three characters and adding "disas" maps "fw.bin" to
                // "fw.disas".
                String DisasFileName = label20.Text.Substring(0, label20.Text.Length - 3) + "disas";   //与.BIN文件同名的.disas文件
                sr = new StreamReader(DisasFileName, System.Text.Encoding.Default);   //读取.disas文件（含函数名和地址）
                str = sr.ReadToEnd();    //读到文本尾端，.disas文件文本
                sr.Close();

                string[] disasFile = str.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);   //.disas文件按行分离

                String HFileName = label21.Text.Substring(0, label21.Text.Length - 1) + "h";  //除去了select code file : xxxxx.c文件中的c字符，加上h

                sr = new StreamReader(HFileName, System.Text.Encoding.Default);     //读取进入上面HFileName .h文件
                str = sr.ReadToEnd();  //读到文本尾端，.H文件文本
                sr.Close();

                string[] HFile = str.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);  //.H文件按行分离

                string NewHFile = "";
                foreach (string s in HFile)   //遍历.H文件的每一行
                {
                    bool replaced = false;
                    string tempLine;
                    string symbolName;
                    string disasSymbol, disasAddress;
                    tempLine = s.TrimStart();   //去掉行首空白
                    if (tempLine.IndexOf("#define ") == 0)  //如果该行是#define宏
                    {
                        // CODE_LENGTH is rewritten only when the .bin has at most 512 lines, and
                        // in decimal, unlike the hex array sizes: 300 lines give "#define
                        // CODE_LENGTH 300".
                        if (baseFile.Length <= 512)   //如果BIN文件的元素不超过512
                        {
                            if (tempLine.IndexOf("#define CODE_LENGTH ") == 0)   //扫描到关键字CODE_LENGTH
                            {
                                NewHFile += "#define CODE_LENGTH " + baseFile.Length + " \r\n";   //写入新的CODE_LENGTH
                                replaced = true;    //继续往下扫描.H文件
                            }
                        }
                        if (tempLine.IndexOf("#define addressOffset ") == 0)  // addressOffset同上
                        {
                            // Only the prefix "当前偏移:" is removed from label4, so whatever text
                            // follows it becomes the macro value.
                            if (String.IsNullOrEmpty(label4.Text))   //如果当前偏移为空
                            {
                                NewHFile += "#define addressOffset 0 \r\n";   //直接写偏移为0
                            }
                            else
                            {
                                NewHFile += "#define addressOffset " + label4.Text.Replace("当前偏移:", "") + " \r\n";  //写入当前偏移
                            }
                            replaced = true;    //继续往下扫描.H文件
                        }

                        // Any #define with "0x" in it is treated as a symbol address: the macro
                        // name is its second space-separated word, looked up as the first word of
                        // a .disas line.
                        if (tempLine.IndexOf("0x") > 0)   //如果宏的值是0x开头的地址
                        {
                            symbolName = tempLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1];   //获取.H文件中的函数名称
                            try
                            {
                                foreach (string disasLine in disasFile)  //遍历.disas文件的每一行
                                {   
                                    // This split keeps empty entries, so a .disas line with
                                    // leading spaces yields an empty first word and never matches.
                                    disasSymbol = disasLine.Split(new char[] { ' ' })[0];  //函数名称
                                    if (symbolName == disasSymbol) //如果找到同名函数
                                    {
                                        // Only the symbol's own line is split for its address:
                                        // if it has none, the macro is reported as not found and
                                        // kept as it was.
                                        disasAddress = disasLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1];  //地址
                                        // The address word is written after "0x" as found, so a
                                        // .disas line "foo 1A2B" turns the macro into "#define foo
                                        // 0x1A2B".
                                        NewHFile += "#define " + symbolName + " 0x" + disasAddress + " \r\n";  //用.disas文件中的地址更新宏定义
                                        replaced = true;  //继续往下扫描
                                        break;  //找到后直接退出遍历
                                    }
                                }
                            }
                            catch
                            {
                            }
                            // A missing symbol only shows a message for that macro and keeps its
                            // line; the loop goes on with the next header line.
                            if (!replaced)   //如果没有找到该函数 弹出提示窗口
                            {
                                MessageBox.Show("函数名 " + symbolName + " 没有在" + DisasFileName + "中找到");
                            }
                        }
                    }
                    if (!replaced)    //该行没有被替换
                        NewHFile += tempLine + "\r\n";   //原样写入（去掉行首空白）
                }
                // This second write replaces the header produced by the layout branch above.
                File.WriteAllText(HFileName, NewHFile, System.Text.Encoding.Default);  //将新的内容写回.H文件
            }

            // Shown only when no check above has returned early.
            MessageBox.Show("完成");
        }


        /// <summary>
        /// 打开选择文件并复制.H文件路径和名称（Select include file : 复制路径）
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            // Same picker pattern; the path goes to label104, the header that button23 reads.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.AddExtension = true;        //获取或设置一个值，该值指示如果用户省略扩展名，文件对话框是否自动将文件扩展名添加到文件名中
            ofd.CheckFileExists = true;    //指定如果用户输入不存在的文件名，对话框将显示警告，条件是 ValidateNames 为 true
            ofd.Filter = ".H文件 (*.h)|*.h";   //选择.H文件
            ofd.ShowDialog();    //显示弹出的是ofd 窗口
            String filepath = ofd.FileName;   //获取文件的路径
            if (filepath == "")
            { }
            else
                label104.Text = filepath;   //路径填进文本框
        }
        /// <summary>
        /// 读取label104中.H文件的#define，填入同名的电机参数框（txt_ + 宏名）
        /// </summary>
        private void button23_Click(object sender, EventArgs e)
        {
            // File.ReadAllLines throws if label104 does not hold a valid path, so button19 has to
            // pick a file first.
            foreach (string line in File.ReadAllLines(label104.Text, System.Text.Encoding.Default))
            {
                // Tokens are split on spaces and tabs and only the third one is used as the value,
                // so "#define Rs 2.56 // ohms" gives "2.56", and a value containing spaces is cut
                // at the first one.
                string[] parts = line.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length >= 3 && parts[0] == "#define")
                {
                    // Controls.Find with true searches nested containers such as tab pages; a
                    // macro with no matching txt_ control is skipped, and only the first match is
                    // filled.
                    Control[] found = this.Controls.Find("txt_" + parts[1], true);
                    if (found.Length > 0)
                    {
                        found[0].Text = parts[2];
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 电机参数面板点击恢复默认按钮
        /// </summary>
        private void button17_Click_1(object sender, EventArgs e)
        {
            // Every box is set to its default as text, and calc is called only after all of them
            // are set.
            txt_FREQ_PWM.Text = "16000";      //PWM频率
            txt_FREQ_SPEEDLOOP.Text = "800";   //转速环频率
            txt_pole_pairs.Text = "2";     //电机极对数
            txt_Rs.Text = "2.56";       //电阻
            txt_Ls.Text = "0.00165";       //电感
            txt_unknow.Text = "未知";      //未知
            txt_min_speed.Text = "800";     //最小控制速度
            txt_max_speed.Text = "2800";     //最大控制速度
            txt_locktimeinsec.Text = "0.25";   //转子锁定的时间
            txt_openlooptimeinsec.Text = "8";    //开环时间
            txt_theta_at_all_speed.Text = "90";   //全速度下的角度
            txt_inittorque.Text = "0.45";   //初始转矩
            txt_smcgain.Text = "0.8";     //SMC增益
            txt_maxlinearsmc.Text = "0.2";    //线性SMC的最大速度
            txt_scaling.Text = "1";   //缩放系数

            calc();   //重新计算
        }
    }
}
