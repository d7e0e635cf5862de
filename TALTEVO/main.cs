/*
 * Edits, assembles, disassembles and simulates programs for a processor with 16-bit instruction
 * words, all from one form. The path in label22.Text is shared by every step, and comboBox15 picks
 * the encoding used to read and write it. Assembly runs as.exe from the startup folder and copies
 * its outputs next to the source. Simulation loads the .hex words into hexcode and the .disas
 * lines into richTextBox2, then core_simulate decodes each word and updates core_status, XDM and
 * YDM. The field 当前状态 orders the steps: button8_Click assembles first unless the state is 汇编, and
 * the run and step buttons rely on the setup that button8_Click does.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
 
using System.Diagnostics; 

namespace TALTEVO
{
    public partial class main : Form
    {
        /// <summary>
        /// 另存为
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // The state becomes 新建 even if the dialog is cancelled. A later compile then sees a
            // state other than 打开 and reloads the editor from label22 through openASMfile.
            当前状态 = 当前的状态.新建;
            SaveFileDialog SFD = new SaveFileDialog();
            SFD.Filter = "文本文件|*.*|ASM文件|*.asm|所有文件|*.*";
            // FilterIndex counts from 1, so 2 preselects the ASM entry.
            SFD.FilterIndex = 2;
            //获取或设置一个值，该值指示对话框是否在关闭之前还原当前目录
            SFD.RestoreDirectory = true;
            if (SFD.ShowDialog() == DialogResult.OK)
            {
                // label22 holds the current path that save, compile, disassemble and simulate all
                // read.
                label22.Text = SFD.FileName;
                richTextBox2.Text = "";
               
                // An existing file at the chosen path is deleted. The next button2_Click then
                // cannot read it, gets empty filedata and takes its create branch, writing the
                // editor text as a new file.
                if (File.Exists(label22.Text))
                {
                    File.Delete(label22.Text);   
                }
            } 

        }
       
        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button3_Click(object sender, EventArgs e)
        {
            richTextBox13.Text = "";
            // This runs before the dialog opens, so it takes effect even when the user then
            // cancels.
            EverthingInit();

            OpenFileDialog FileDialog = new OpenFileDialog();
            FileDialog.AddExtension = true;       //自动在文件名中添加扩展名。 
            FileDialog.CheckFileExists = true;    //检查文件是否存在.
            //Filter属性是C#知识中常用的功能筛选器属性。它的最终格式是：描述符|筛选器|描述符|过滤器。比如，图片文件（jpg,gif,bmp等）|.jpg;*.gif;*.bmp。你也可以自定义筛选权限
            FileDialog.Filter = "(*.asm;*.hex)|*.asm;*.hex| All Files (*.*)|*.*||";
            FileDialog.ShowDialog();

           
            string fName = FileDialog.SafeFileName;
            if (fName == "")
            {
                当前状态 = 当前的状态.普通;
                return;
            }
            fName = FileDialog.FileName;
            //用于显示用Encoding.UTF32编码Encoding.Default代码页读取到的文本            
            Encoding encoding = System.Text.Encoding.Default;
            // Index 1 is UTF32, 2 is UTF7 and 3 is UTF8. Index 0 and any other index keep
            // Encoding.Default. openASMfile and button2_Click use the same switch, so a file is
            // read and saved with the same encoding as long as the combo box is not changed in
            // between.
            switch (comboBox15.SelectedIndex)
            {
                case 0 :
                    break;
                case 1:
                    encoding = System.Text.Encoding.UTF32;
                    break;
                case 2:
                    encoding = System.Text.Encoding.UTF7;
                    break;
                case 3:
                    encoding = System.Text.Encoding.UTF8;
                    break;
            }

            StreamReader r = new StreamReader(fName, encoding);

            richTextBox2.Text = r.ReadToEnd();

            // The lines are split from the editor text, not the raw file, so button7_Click scans
            // the same lines the user sees.
            m_strASMArrayContent = richTextBox2.Text.Split('\n');   //将文件读入ASM代码窗口
            r.Close();
            label22.Text = fName;                                   //label22显示文件名
            richTextBox13.Text += "打开文件 " + fName + "成功\r\n"; 

           

            // State 打开 lets button7_Click use m_strASMArrayContent as it is, without reloading.
            当前状态 = 当前的状态.打开;
        }


        /// <summary>
        /// 打开ASM文件  并显示在  代码窗口
        /// </summary>
        private void openASMfile()
        {

            richTextBox13.Text = "";
            // offset_address is saved around EverthingInit so that an offset set through
            // button5_Click survives the reload.
            string savedOffset = offset_address;
            EverthingInit();
            offset_address = savedOffset;

            Encoding encoding = System.Text.Encoding.Default;
            switch (comboBox15.SelectedIndex)
            {
                case 0:
                    break;
                case 1:
                    encoding = System.Text.Encoding.UTF32;
                    break;
                case 2:
                    encoding = System.Text.Encoding.UTF7;
                    break;
                case 3:
                    encoding = System.Text.Encoding.UTF8;
                    break;
            }

            // No dialog is shown. label22.Text must already name a readable file, or the
            // StreamReader constructor throws.
            StreamReader r = new StreamReader(label22.Text, encoding);

            richTextBox2.Text = r.ReadToEnd();

            m_strASMArrayContent = richTextBox2.Text.Split('\n');
            r.Close();
            richTextBox13.Text += "打开文件 " + label22.Text + "成功\r\n";
        }

        
        /// <summary>
        /// 保存改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        private void button2_Click(object sender, EventArgs e)
        {
            // With no current path there is nothing to compare or write.
            if (string.IsNullOrEmpty(label22.Text)) 
                return;
          
            Encoding encoding = System.Text.Encoding.Default;
            switch (comboBox15.SelectedIndex)
            {
                case 0:
                    break;
                case 1:
                    encoding = System.Text.Encoding.UTF32;
                    break;
                case 2:
                    encoding = System.Text.Encoding.UTF7;
                    break;
                case 3:
                    encoding = System.Text.Encoding.UTF8;
                    break;
            }

            // If the file cannot be read, for example because button1_Click deleted it, filedata
            // stays empty and the file is written as new without asking.
            string filedata = "";
            try
            {
                StreamReader r = new StreamReader(label22.Text, encoding);
                filedata = r.ReadToEnd();
                r.Close();
            }
            catch { }

            string rbData = richTextBox2.Text;
            if (string.IsNullOrEmpty(filedata))
            {
                FileStream fs = new FileStream(label22.Text, FileMode.Create, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs, encoding);
                sw.Write(rbData);
                sw.Flush();
                sw.Close();
                fs.Close();
                
                MessageBox.Show("新建完成");
                return;
            }

            
            // The file's CRLF pairs are turned into LF before the comparison with the editor text.
            // If the two match, nothing is written and no message appears.
            string changedata = filedata.Replace("\r\n", "\n");
            if (changedata != rbData)
            {
                if (MessageBox.Show("是否将更改的内容,保存到文件" + label22.Text + " 中", "提示",
                MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    File.Delete(label22.Text);

                    FileStream fs = new FileStream(label22.Text, FileMode.Create, FileAccess.Write);
                    // The writer uses the same encoding the file was just read with.
                    StreamWriter sw = new StreamWriter(fs, encoding);
                    sw.Write(rbData);
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                    MessageBox.Show("更改完成");

                    return;
                }         
            }
           
       
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // The process ends at once, without checking for unsaved editor text.
            Environment.Exit(0);
        }
      
        //设置偏移地址
        private void button5_Click(object sender, EventArgs e)
        {
            // After the modal dialog closes, only offset_address is read back as its result.
            偏移地址 address = new  偏移地址();
            address.Owner = this;
            address.ShowDialog();
            if (!string.IsNullOrEmpty(offset_address))
            {
                // offset_address is parsed as hex, so "0100" gives 256 and takes the else branch.
                // For zero, label4 gets nothing after the colon, and button7_Click then finds an
                // empty field there and keeps offset_address.
                if (Convert.ToInt32(offset_address, 16) == 0)
                {
                    richTextBox13.Text += "此次偏移地址是:";
                    label4.Text = "当前偏移:";
                    // ToUInt16 with base 16 accepts up to FFFF. A longer value such as 10000
                    // throws here.
                    core_status.PC = Convert.ToUInt16(offset_address, 16);
                }
                else
                {
                    richTextBox13.Text += "此次偏移地址是: 0x" + offset_address + "\r\n";
                    label4.Text = "当前偏移:0x" + offset_address;
                    core_status.PC = Convert.ToUInt16(offset_address, 16);
                }
               
            }
        }
        /// <summary>
        /// 编译
        /// </summary> 
        private void button7_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(  label22.Text))
            {
                MessageBox.Show("没有发现需要编译的文件");
                return; 
            }
            // The extension is the text after the last '.'. With no dot, LastIndexOf returns -1
            // and the whole path is compared. For example, "prog.ASM" gives "ASM", which
            // lowercases to "asm" and passes.
            string extension = label22.Text.Substring(label22.Text.LastIndexOf('.') + 1);   //得到文件后缀 
            string filename = Path.GetFileNameWithoutExtension(label22.Text);   //得到文件名
            if (extension.ToLower() != "asm")
            {
                MessageBox.Show("这不是ASM文件，请选择ASM文件进行编译");
                return;
            }
           
            // The editor is reloaded from disk unless the file was just opened, so
            // m_strASMArrayContent matches the saved file.
            if (当前状态 != 当前的状态.打开)
            {
                openASMfile();
            }

            //ASM文件的APP代码  和  函数代码
            List<string> ASM_CAPP = new List<string>();
            List<string> ASM_FUNC = new List<string>();
            // A line counts as a call only when "CAL " starts it with no leading blanks, in any
            // case. A line counts as a label candidate when a ':' appears after its first
            // character.
            foreach (string line in m_strASMArrayContent)
            {
                if (line.ToUpper().IndexOf("CAL ") == 0) 
                {
                    ASM_CAPP.Add(line.Trim());
                }
                if (line.ToUpper().IndexOf(":") > 0)
                {
                    ASM_FUNC.Add(line.Trim());
                }
            }
            //1.判断项目文件中的函数是否在程序中存在
            foreach (string callLine in ASM_CAPP)
            {
                // Empty entries are dropped, so "CAL  foo" gives the words "CAL" and "foo".
                string[] callWords = callLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // Every called name must exist as a trimmed label "name:", or assembly stops
                // before running as.exe. A call without a name is left to the assembler.
                if (callWords.Length > 1 && !ASM_FUNC.Contains(callWords[1].Trim() + ":"))
                {
                    MessageBox.Show(callWords[1] + " 函数没有找到,函数名保存在 剪切板中，可以直接去.ASM中寻找");
                    // The missing name goes to the clipboard so it can be searched for in the
                    // source.
                    Clipboard.SetDataObject(callWords[1]);
                    return;
                }
              }
 
            //2.运行编译器
            Process process = new Process();
            process.StartInfo.FileName = Application.StartupPath + "\\as.exe";
            try
            {
                // This takes the text after the first colon of label4 and removes "0X". For
                // example, "当前偏移:0x0100" gives "0100". If there is no colon, the index throws and
                // the catch keeps offset_address.
                if (!string.IsNullOrEmpty(label4.Text.Split(':')[1].ToUpper().Replace("0X", "")))
                    offset_address = label4.Text.Split(':')[1].ToUpper().Replace("0X", "");  //将程序设置的偏移地址赋给汇编器 
            } 
            catch { }
            // The path is quoted so that spaces survive. If offset_address is empty, the argument
            // ends in a bare "0x".
            process.StartInfo.Arguments = ("\"" + label22.Text + "\" -offset 0x" + offset_address  );
            if (!string.IsNullOrEmpty(offset_address))    
                richTextBox13.Text += ("此次的偏移地址是 0x" +  offset_address + "\n" ); 
            // Redirecting the standard streams requires UseShellExecute to be false.
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardInput = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            process.StartInfo.CreateNoWindow = false;
            process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;

            //如果打开的路径不存在或者有其他原因问题,程序不能运行。
            try
            {
                process.Start();
                // Standard output is read alongside while standard error is drained before
                // waiting, so neither full pipe can keep the assembler from exiting.
                var outputReader = process.StandardOutput.ReadToEndAsync();
                string err = process.StandardError.ReadToEnd ();  //错误
                process.WaitForExit();     //等待输出完毕
                string output = outputReader.Result; //输出
 
                // Any standard output counts as an error report. It is shown, the faulty line is
                // highlighted, and the method returns before any output files are copied. Success
                // therefore needs both streams to be empty.
                if (!string.IsNullOrEmpty(output))  
                { 
                    process.Close();
                    process.Dispose();
                    richTextBox13.Text += (output + "\r\n");
                    MessageBox.Show(output); //DOS提示的错误
                    try
                    {
                        // The line number is the third colon-separated field, up to its first
                        // space. For example, "X:Y:17 msg" gives "17". Any parsing failure falls
                        // to the outer catch, so only the message is shown.
                        string lineField = output.Split(':')[2];
                        string lineNumber = lineField.Split(' ')[0];

                        richTextBox2.Select(0, richTextBox2.Text.Length); //（全部代码)变黑
                        richTextBox2.SelectionColor = Color.Black;
                        richTextBox2.SelectionFont = new Font("宋体", 9f, richTextBox2.Font.Style);
                        string[] codeLines = richTextBox2.Text.Split(new char[] { '\n' });        //分割出每行代码
                        // Line numbers count from 1, so 17 picks codeLines[16].
                        string errorLine = codeLines[Convert.ToInt32(lineNumber) - 1];

                        // A '\n' is appended so the last line can also match with a trailing
                        // newline. The first case-insensitive match wins, so an identical earlier
                        // line is the one marked.
                        int errorStart = (richTextBox2.Text + "\n").ToUpper().IndexOf(errorLine.ToUpper() + "\n");  //找出每行代码头和尾
                        // The selection starts one character early, on the preceding newline, and
                        // covers the line's length plus one.
                        richTextBox2.Select(errorStart - 1, errorLine.Length + 1);           //错行代码标红
                        richTextBox2.SelectionColor = Color.Red;             //标红
                        richTextBox2.SelectionFont = new Font("宋体", 15f, richTextBox2.Font.Style);
                        try
                        {
                            // This scrolls so about 100 characters before the error stay visible.
                            // Near the top the start would be negative, so errorStart is used.
                            richTextBox2.SelectionStart = errorStart - 100;
                            richTextBox2.ScrollToCaret();
                        }
                        catch
                        {
                            richTextBox2.SelectionStart = errorStart;
                            richTextBox2.ScrollToCaret();
                        }

                    }
                    catch { }
                    
                    return;
                }
                else if (string.IsNullOrEmpty(err))
                {
                    // Success is logged only when as.exe wrote nothing to either stream.
                    richTextBox13.Text += label22.Text + " has been assembly successfully !\r\n";
                }

                // Error output with empty standard output is shown, and the method returns before
                // copying files.
                if (!string.IsNullOrEmpty(err))
                {
                    process.Close();
                    process.Dispose();
                    richTextBox13.Text += (err + "\r\n");
                    MessageBox.Show(err);

                    return;
                }

                process.Close();
                process.Dispose();
            }
            catch
            {
                // A failure to start as.exe or to read its streams ends here, before the state
                // changes.
                MessageBox.Show("打开 AS.EXE 失败");
                return;
            }
 
            //10.将编译生成的文件Copy进用户的文件夹内部
            string PathName = Path.GetDirectoryName(label22.Text);
            // Old outputs are deleted only when a .hex exists, because File.Copy without overwrite
            // throws if a target file already exists.
            if (File.Exists(PathName + "\\" + filename + ".hex"))
            {
                File.Delete(PathName + "\\" + filename + ".hex");
                File.Delete(PathName + "\\" + filename + ".disas");
                File.Delete(PathName + "\\" + filename + ".bin"); 
                File.Delete(PathName + "\\" + filename + ".cpp"); 
            }

            // The as.exe outputs a.hex, a.disas, a.bin and tmp.cpp are copied next to the source
            // and renamed after it. For example, C:\p\prog.asm gets C:\p\prog.hex.
            File.Copy(Application.StartupPath + "\\a.hex", PathName + "\\" + filename + ".hex");
            File.Copy(Application.StartupPath + "\\a.disas", PathName + "\\" + filename + ".disas");
            File.Copy(Application.StartupPath + "\\a.bin", PathName + "\\" + filename + ".bin");
            File.Copy(Application.StartupPath + "\\tmp.cpp", PathName + "\\" + filename + ".cpp");
            try
            {
                // The copies in the application folder are removed, and failures to delete them
                // are ignored.
                File.Delete(Application.StartupPath + "\\a.hex");
                File.Delete(Application.StartupPath + "\\a.disas");
                File.Delete(Application.StartupPath + "\\a.bin"); 
                File.Delete(Application.StartupPath + "\\tmp.cpp"); 
            }
            catch { }
 

            // Both markers are set only after the copy succeeds. button8_Click checks the state,
            // and it checks m_IsASMFileAssembly before it loads the outputs.
            当前状态 = 当前的状态.汇编;
            m_IsASMFileAssembly = 1;
            return;
        }

        /// <summary>
        /// 反编译  
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(label22.Text))
            {
                MessageBox.Show("没有发现需要反编译的文件");
                return;
            }
            // The extension is found the same way as in button7_Click, but "hex" is required.
            string extension = label22.Text.Substring(label22.Text.LastIndexOf('.') + 1);   //得到文件后缀  
            string filename = Path.GetFileNameWithoutExtension(label22.Text);      //得到文件名
            if (extension.ToLower() != "hex")
            {
                MessageBox.Show("这不是hex文件，请选择hex文件进行编译");
                return; 
            }
           
             
            // The .hex text named by label22 is loaded into the editor before as.exe runs.
            openASMfile();
            Process process = new Process();

            process.StartInfo.FileName = Application.StartupPath + "\\as.exe";
            // Unlike assembly, no -offset argument is passed. Stream handling is the same except
            // that no line is highlighted and no files are copied.
            process.StartInfo.Arguments =  "\"" + label22.Text + "\"";   //hex文件路径
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardInput = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;

            process.StartInfo.CreateNoWindow = false;

            process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;

            //如果打开的路径不存在或者有其他原因问题,程序不能运行。
            try
            {
                process.Start();
                var outputReader = process.StandardOutput.ReadToEndAsync();
                string err = process.StandardError.ReadToEnd();  //错误
                 
                process.WaitForExit();
                string output = outputReader.Result;
                if (!string.IsNullOrEmpty(output ) )
                { 
                    process.Close();
                    process.Dispose(); 
                    richTextBox13.Text += (output + "\r\n");
                    MessageBox.Show(output); 
                    return ;
                }
                else if (string.IsNullOrEmpty(err))
                {
                    richTextBox13.Text += label22.Text + " has been disassembly successfully !\n";
                }

                if (!string.IsNullOrEmpty(err))
                {
                    process.Close();
                    process.Dispose(); 
                    richTextBox13.Text += (err + "\n");
                    MessageBox.Show( err );

                    return ;
                }

                process.Close();
                process.Dispose();
            }
            catch
            {
                MessageBox.Show("打开 AS.EXE 失败" );
            }
            
        }

        private void button8_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(label22.Text))
            {
                MessageBox.Show("请先选择需要编译的文件");
                return;
            }

            // Simulation needs a fresh assembly, so any state other than 汇编 assembles first.
            if (当前状态 != 当前的状态.汇编)   //如果没有编译
            {
                button7_Click(null, null);
            }

            // The file at path is deleted first, so AppendText starts it fresh. It receives one
            // line with the column 0 values of dataGridView1, each followed by a space.
            if (File.Exists(path))
            {
                File.Delete(path);
            }

            StreamWriter writer = File.AppendText(path);
            StringBuilder rowNames = new StringBuilder("");
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                rowNames.AppendFormat("{0} ", this.dataGridView1.Rows[i].Cells[0].Value);
            }
            writer.WriteLine(rowNames.ToString());
            writer.Close();

            string filename = Path.GetFileNameWithoutExtension(label22.Text);     //得到文件名 
            string PathName = Path.GetDirectoryName(label22.Text);    //得到文件路径
            string disasPath = PathName + "\\" + filename + ".disas";

            string hexPath = PathName + "\\" + filename + ".hex"; 
            if (m_IsASMFileAssembly == 1)
            {
                // Each run starts from fresh registers. Each of r and the three loop arrays has 8
                // entries.
                core_status = new core_regs();
                core_status.r = new ushort[8];
                core_status.loop_s = new ushort[8];
                core_status.loop_e = new ushort[8];
                core_status.loop_c = new ushort[8];
                core_status.PC = 0;
                m_HexAddr = 0;
                try
                {
                   
                    // An empty or non-hex offset_address throws, and the catch leaves PC and
                    // m_HexAddr at 0.
                    core_status.PC = Convert.ToUInt16(offset_address, 16);
                    m_HexAddr = core_status.PC;
                }
                catch { }

                // 0x10000 words give one slot for every 16-bit address, so any ushort PC indexes
                // inside hexcode.
                hexcode = new ushort[ 0x10000 ];

                // These three fields start at 1 for every simulation, before any program word
                // runs.
                core_status.pmr.sat_flag = 1;
                core_status.loop = 1;
                core_status.lir = 1;
                OpenHexFile(hexPath);                                        // 指向HEX文件
                OpenDisasFile(disasPath);                                       // 指向disas文件  

                CopyHexCode();
                if (m_strHexArrayContent.Length > m_strDisasArrayContent.Length)
                {
                    MessageBox.Show("Hex文件与DIsas文件不匹配!");
                    return;
                }
                // Header lines (disas lines before the first code line) plus the start PC, so
                // m_DisasAddr - PC stays the header size and m_DisasAddr - m_BaseAddr is PC's line.
                m_DisasAddr = m_strDisasArrayContent.Length - m_strHexArrayContent.Length + m_BaseAddr;

                richTextBox2.Text = "";                                  //每次打开一个新DSP项目时， 主代码显示窗口要清空                
                for (int i = 0; i < m_strDisasArrayContent.Length; i++)  //分析disas文件 ， 并提取需要的数据到代码显示窗口
                {
                    // Every line, including the last, ends in '\n', so newline k ends line k when
                    // lines are counted from 1.
                    richTextBox2.Text = richTextBox2.Text + m_strDisasArrayContent[i] + "\n";
                }

                

 
                // This selects disas line targetLine by counting newlines. addr is the first
                // character after newline targetLine, and addr_end is the next newline.
                int targetLine = m_DisasAddr - m_BaseAddr;


                // For example, 20 disas lines, 15 hex lines and m_BaseAddr 0x100 give m_DisasAddr
                // 0x105 and targetLine 5. That selects the text between the fifth and sixth
                // newlines, the first line after five header lines. With targetLine 0, addr stays
                // 0 and the first line is selected.
                int newlineCount = 0, addr = 0, addr_end = 0;
                for (int i = 0; i < richTextBox2.Text.Length; i++)
                {
                    if (richTextBox2.Text[i] == '\n')
                    {
                        newlineCount += 1;
                        if (newlineCount == targetLine)
                        {
                            addr = i + 1;                                //变黑代码头
                        }
                        if (newlineCount == targetLine + 1)
                        {
                            addr_end = i;
                            break;
                        }                       
                    }
                }

                richTextBox2.Focus();
                richTextBox2.Select(addr, addr_end - addr);
 
                // firstTime enables button10_Click and lets button11_Click take its first step
                // even when PC is 0.
                firstTime = true;
                richTextBox13.Text += "仿真完成\n"; 

                updateDataGrid(); 
            }
            else
            {
                MessageBox.Show("请先对文件进行编译");
                
            }

            //1.保存XY
            for ( int i = 0; i < dataGridView2.Rows.Count; i++)        //保存X数据
            {
                try
                {
                    string address = dataGridView2.Rows[i].Cells[1].Value.ToString();
                    string lowByte = dataGridView2.Rows[i]  .Cells[2].Value.ToString().ToUpper().Replace("0X", "").PadLeft(2, '0');  //低8位
                    string highByte = dataGridView2.Rows[i + 1].Cells[2].Value.ToString().ToUpper().Replace("0X", "").PadLeft(2, '0');
                    XDM[Convert.ToInt32(address.ToUpper().Replace("0X", ""), 16)] = Convert.ToUInt16(highByte + lowByte, 16);
                }
                catch { }
            }

            // Y data is packed the same way into YDM.
            for (int i = 0; i < dataGridView3.Rows.Count; i++)            //保存Y数据
            {
                try
                {
                    string address = dataGridView3.Rows[i].Cells[1].Value.ToString();
                    string lowByte = dataGridView3.Rows[i].Cells[2].Value.ToString().ToUpper().Replace("0X", "").PadLeft(2, '0');
                    string highByte = dataGridView3.Rows[i + 1].Cells[2].Value.ToString().ToUpper().Replace("0X", "").PadLeft(2, '0');
                    YDM[Convert.ToInt32(address.ToUpper().Replace("0X", ""), 16)] = Convert.ToUInt16(highByte + lowByte, 16); 
                }
                catch { }
            }
            // The state becomes 仿真 even when only the compile prompt was shown.
            当前状态 = 当前的状态.仿真;       //已经开始仿真了
            // Clearing the list makes button11_Click rebuild the newline offsets from the editor
            // text just loaded.
            postionRecode.Clear();   //代码变色区间数据，每次必须清零
            return;
        }




        /// <summary>
        /// 停止仿真
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button6_Click(object sender, EventArgs e)
        {
            // Only an assembled session is stopped. The flag is cleared and the editor reloaded
            // through openAsmFile, a different method from openASMfile.
            if (m_IsASMFileAssembly == 1)
            {
                m_IsASMFileAssembly = 0;
                openAsmFile(label22.Text);
                m_FileType = FileType.FILETYPE_ASM;
            }
        }

        /// <summary>
        /// 启动仿真
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            // firstTime is not cleared here, so clicking again runs on from the current PC.
            if (firstTime)
            {
                ushort inst;
                ushort programLength, disasLineCount;
                ushort disasOffset, endAddress = 0;

                programLength = Convert.ToUInt16(m_strHexArrayContent.Length);
                disasLineCount = Convert.ToUInt16(m_strDisasArrayContent.Length); 

                // The distance between the disas line and the hex address stays fixed, so
                // m_DisasAddr can follow PC during the run. A negative distance would throw in
                // ToUInt16.
                disasOffset = Convert.ToUInt16(m_DisasAddr - m_HexAddr);
               
                // The run ends at the start PC plus the number of hex lines. For example, PC 0x100
                // with 40 lines gives 0x128. A sum above 0xFFFF throws.
                endAddress = Convert.ToUInt16(core_status.PC + programLength);

                m_HexAddr = core_status.PC;
                m_DisasAddr = m_HexAddr + disasOffset;
                inst = fetch();
                // fetch applies loop-back before it reads, so the loop stops on STOP_INST or once
                // PC reaches endAddress.
                while ( (inst != STOP_INST) && (m_HexAddr < endAddress)) 
                {
                    core_simulate(inst);
                    m_HexAddr = core_status.PC;
                    m_DisasAddr = m_HexAddr + disasOffset; 
                    inst = fetch();
                    updateDataGrid();
                }
                // The word that ended the loop, STOP_INST or the word at an out-of-range PC, is
                // still simulated once.
                core_simulate(inst);
                updateDataGrid();
                MessageBox.Show ("完成");
            }          
          
        }

        /// <summary>
        /// 单步运行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button11_Click(object sender, EventArgs e)
        {
            // The list stores the index of every '\n' in the editor text, once per simulation, so
            // entry k marks the end of line k when lines are counted from 0.
            if (postionRecode.Count == 0)
            {
                int newlineIndex = richTextBox2.Text.IndexOf('\n');
                while (newlineIndex > -1)
                {
                    postionRecode.Add(newlineIndex);
                    // The search moves past the newline just found and stops at the end of the
                    // text.
                    newlineIndex++;
                    if (newlineIndex >= richTextBox2.Text.Length)
                        break;
                    newlineIndex = richTextBox2.Text.IndexOf("\n", newlineIndex);
                }
            }

            this.richTextBox2.Focus();
            // After the first step, a PC of 0 stops stepping. firstTime lets the very first step
            // run even when PC is 0.
            if (!this.firstTime)
            {
                if (this.core_status.PC == 0)
                {
                    return;
                }
            }
            this.firstTime = false;
            // xy is reset on every step, so only a store made during this step sets it, to 1 for X
            // or 2 for Y.
            this.xy = 0;
            // The offset is captured before the step so that m_DisasAddr moves by the same amount
            // as PC.
            int disasOffset = this.m_DisasAddr - this.m_HexAddr;
            try
            {
                // Unlike fetch, GetInst reads without loop handling. GoNextInst applies the
                // loop-back after the word runs.
                ushort inst = this.GetInst();
                this.core_simulate(inst);
                this.GoNextInst();
                this.m_HexAddr = this.core_status.PC;
                this.m_DisasAddr = this.m_HexAddr + disasOffset;
                this.updateDataGrid();
            }
            catch
            {
                // Any exception during the step, such as a failed parse in mov_rd_ger, checks
                // radioButton5 and asks for hexadecimal display.
                radioButton5.Checked = true;
                MessageBox.Show("请改成16进制显示，10进制在完成后显示，或者请先点击 ‘启动仿真’ 按钮");
            }
            try
            {
                int line = this.m_DisasAddr - this.m_BaseAddr;
                int start = this.postionRecode[line - 1] + 1;
                int end = this.postionRecode[line];
                if (end > start)
                {
                    richTextBox2.Select(start, end - start);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 自动运行一次 赋值给PC的 hex编码
        /// </summary>
        private ushort fetch()
        {
            // Only loop levels 0 to 2 are checked, although each loop array holds 8 entries. A
            // level acts when its count is non-zero and the word just executed sat at loop_e, that
            // is, when PC-1 equals loop_e.
            if (core_status.loop_f < 3)
            {
                if (core_status.loop_c[core_status.loop_f] != 0)
                {
                    if (core_status.PC - 1 == core_status.loop_e[core_status.loop_f])
                    {
                        // For example, loop_s 0x10, loop_e 0x12 and count 3: at PC 0x13 the count
                        // drops to 2 and PC goes back to 0x10. The next pass leaves 1. The third
                        // pass leaves 0, so the level advances and PC stays 0x13, and the body has
                        // run three times.
                        core_status.loop_c[core_status.loop_f]--;
                        if (core_status.loop_c[core_status.loop_f] != 0)
                        {
                            core_status.PC = core_status.loop_s[  core_status.loop_f ] ;
                        }
                        else
                        {
                            core_status.loop_f++;
                        }
                    }
                }
            }

            return hexcode[core_status.PC];
        }
        /// <summary>
        /// 单步运行一次 赋值给PC的 hex编码
        /// </summary>
        private void GoNextInst()
        {
            // This uses the same loop-back rule as fetch but returns no word. It is used for
            // single steps after the word has run.
            if (core_status.loop_f < 3)
            {
                if (core_status.loop_c[core_status.loop_f] != 0)
                {
                    if (core_status.PC - 1 == core_status.loop_e[core_status.loop_f])
                    {
                        core_status.loop_c[core_status.loop_f]--;
                        if (core_status.loop_c[core_status.loop_f] != 0)
                        {
                            core_status.PC =  core_status.loop_s[ core_status.loop_f]  ;
                        }
                        else
                        {
                            core_status.loop_f++;
                        }
                    }
                }
            }
        }
        private ushort GetInst()
        {
            return hexcode[core_status.PC];
        }
        /// <summary>
        /// 解析Inst代表的功能 
        /// </summary>
        /// <param name="inst"></param>
        private void core_simulate(ushort inst)
        {
            // Every test sees the same inst, and each decoder that returns 1 runs its handler.
            // Each handler here is followed by PC++ except ctr_fun, so any PC change in that group
            // comes from ctr_fun itself.
            if (ISA_MOVE_DP_INST(inst) == 1)
            {
                move_dp(inst);
                core_status.PC++;
            }
            if (ISA_MOVE_RD_INST(inst) == 1)
            {
                mov_rd_imd(inst);
                core_status.PC++;
            }

            if (ISA_MOVE_RD_GER_INST(inst) == 1)
            {
                mov_rd_ger(inst);
                core_status.PC++;
            }

            if (ISA_MOVE_RD_DM_INST(inst) == 1)
            {
                mov_rd_dm(inst);
                core_status.PC++;
            }

            if (ISA_MOVE_GER_RN_INST(inst) == 1)
            {
                mov_ger_rn_dm(inst);
                core_status.PC++;
            }

            if (ISA_CAL1_INST(inst) == 1)
            {
                cal_fun1(inst);
                core_status.PC++;
            }

            if (ISA_REV_INST(inst) == 1)
            {
                rev_imd(inst);
                core_status.PC++;
            }

            if (ISA_CAL2_INST(inst) == 1)
            {
                cal_fun2(inst);
                core_status.PC++;
            }

            if (ISA_CAL3_INST(inst) == 1)
            {
                cal_fun3(inst);
                core_status.PC++;
            }
            if (ISA_CAL4_INST(inst) == 1)
            {
                cal_fun4(inst);
                core_status.PC++;
            }

            if (ISA_CTR_INST(inst) == 1)
            {
                ctr_fun(inst);

            }

            if (ISA_PAL_CAL_INST(inst) == 1)
            {
                pal_cal_fun(inst);
                core_status.PC++;
            }
             
        }


        private void move_dp(ushort inst)
        {
            // Bit 12 selects dp1 when set and dp0 when clear. The value is also copied to the form
            // field of the same name.
            if ((inst & 0x1000)  == 0x1000) //dp1
            {
                core_status.dp1 = get_dp_imd(inst);
                dp1 = core_status.dp1 ;
            }
            else
            {
                core_status.dp0 = get_dp_imd(inst);
                dp0 = core_status.dp0;
            }
        }
    

        private void mov_rd_imd(ushort inst) 
        {
                ushort cal_res, imd;
                ushort rd;
            
                rd = get_rd(inst);
                imd = get_rd_imd(inst);
                cal_res = core_status.r[rd] ;
                // Bit 11 selects the byte that is replaced, and the other byte is kept. For
                // example, r 0x1234 with imd 0xAB gives 0xAB34 for the high byte or 0x12AB for the
                // low byte.
                if ((inst & 0x0800) == 0x0800) //0高8位
                    cal_res = (ushort)((cal_res & 0x00ff) | (imd << 8)) ;
                else
                    cal_res = (ushort)((cal_res & 0xff00) | imd) ;
            
                core_status.r[rd] = cal_res ;
 
        }

        private void mov_rd_ger(ushort inst) 
        {
            ushort cal_res ;
            ushort rd, ger, rn ;

            rd = get_rd(inst);
            // The starting value is the hex text shown for rd in dataGridView1, after removing
            // "0x". It is kept when ger is 0xB to 0xF, since no case covers those. Text that is
            // not hex throws into the catch in button11_Click.
            string shownValue = dataGridView1.Rows[rd].Cells[1].Value.ToString();
            int shownNumber  = Convert.ToInt32(shownValue.Replace("0x", ""), 16);
            cal_res = Convert.ToUInt16(shownNumber);

            // Bits 6 to 9 select the source, giving values 0 to 15.
            ger = (ushort)((inst & 0x3C0) >> 6);
            rn = get_rn(inst);

            switch (ger)
            {
                case 0x0:
                    cal_res = core_status.r[rn];
                    break;

                case 0x1:
                    cal_res = core_status.areg.a0;
                    break;

                case 0x2:
                    cal_res = core_status.areg.a1;
                    break;

                case 0x3:
                    // a2 is sign-extended from 8 bits: 0x85 becomes 0xFF85, while 0x45 stays
                    // 0x0045.
                    cal_res = (ushort)(core_status.areg.a2 + ((core_status.areg.a2 & 0x80) >> 7) * 0xFF00);
                    break;

                case 0x4:
                    cal_res = movr_a(core_status.areg, core_status.pmr.rf_flag);
                    break;

                case 0x5:
                    cal_res = movs_a(core_status.areg);
                    break;

                case 0x6:
                    cal_res = core_status.dp0;
                    break;

                case 0x7:
                    cal_res = core_status.dp1;
                    break;
                
                case 0x8:
                    // The status flags pack into bits 0, 1, 2 and 4, with bit 3 left at 0. This is
                    // the same layout that mov_ger_rn_dm case 0x7 unpacks.
                    cal_res = (ushort)((core_status.psr.c_flag) + (core_status.psr.ov_flag << 1) + (core_status.psr.z_flag << 2) 
                        + (core_status.psr.cf_flag << 4));
                    break;

                case 0x9:
                    // The mode flags pack into bits 0 to 2, matching mov_ger_rn_dm case 0x8. The
                    // ger numbering for reads and writes differs.
                    cal_res = (ushort)(core_status.pmr.rf_flag + (core_status.pmr.sd_flag << 1) + (core_status.pmr.sat_flag << 2));
                    break;

                case 0xa:
                    cal_res = core_status.lnkr;
                    break;
            }

            core_status.r[rd] = cal_res;
        }
        private void mov_rd_dm(ushort inst)
        {
            ushort mov_res, rm_res;
            ushort rn, rm;

            rn = get_rn(inst); rm = get_rm(inst);

            mov_res = core_status.r[rn];
            rm_res = core_status.r[rm];

            // The low 3 bits select the mode. Modes 0 to 2 load r[rn] from XDM at dp0, with no
            // change, a post-increment or a post-decrement. Modes 3 to 5 load r[rm] from YDM at
            // dp1 in the same three ways. Modes 6 and 7 change nothing.
            switch (inst & 0x00000007)
            {
                case 0x00:
                    mov_res = XDM[core_status.dp0];
                    core_status.r[rn] = mov_res;
                    break;

                case 0x01:
                    mov_res = XDM[core_status.dp0];
                    core_status.dp0 += 1;
                    core_status.r[rn] = mov_res ;
                    break;

                case 0x02:
                    mov_res = XDM[core_status.dp0];
                    core_status.dp0 -= 1;
                    core_status.r[rn] = mov_res;
                    break;

                case 0x03:
                    rm_res = YDM[core_status.dp1];
                    core_status.r[rm] = rm_res;

                    break;

                case 0x04:
                    rm_res = YDM[core_status.dp1];
                    core_status.dp1 += 1;
                    core_status.r[rm] = rm_res;
                    break;

                case 0x05:
                    rm_res = YDM[core_status.dp1];
                    core_status.dp1 -= 1;
                    core_status.r[rm] = rm_res;
                    break;
            }


        }

        private void mov_ger_rn_dm(ushort inst)
        {
            ushort cal_res ;
            ushort rn , ger ;

            rn = get_rn(inst);
            cal_res = core_status.r[rn];
            // The same bits 6 to 9 select the destination of r[rn], but the mapping differs from
            // mov_rd_ger.
            ger = (ushort)((inst & 0x3C0) >> 6);

            switch (ger)
            {
                case 0x0:
                    // Only the low 8 bits of the register are kept in a2.
                    core_status.areg.a2 = (char)(cal_res & 0xFF);
                    break;

                case 0x1:
                    core_status.areg.a1 = cal_res;
                    break;

                case 0x2:
                    core_status.areg.a0 = cal_res;
                    break;

                case 0x3:
                    core_status.dp1 = cal_res;
                    break;

                case 0x4:
                    core_status.dp0 = cal_res;
                    break;

                case 0x5:
                    core_status.loop = cal_res;
                    break;

                case 0x6:
                    core_status.lir = cal_res;
                    break;

                case 0x7:
                    // Each flag takes one bit of the value, using the layout that mov_rd_ger case
                    // 0x8 packs.
                    core_status.psr.c_flag  = (ushort)(cal_res & 0x1);
                    core_status.psr.ov_flag = (ushort)((cal_res & 0x2) >> 1);
                    core_status.psr.z_flag  = (ushort)((cal_res & 0x4) >> 2);
                    core_status.psr.cf_flag = (ushort)((cal_res & 0x10) >> 4);
                    break;

                case 0x8:
                    core_status.pmr.rf_flag  = (ushort)(cal_res & 0x1);
                    core_status.pmr.sd_flag  = (ushort)((cal_res & 0x2) >> 1);
                    core_status.pmr.sat_flag = (ushort)((cal_res & 0x4) >> 2);
                    break;

                case 0x9:
                    core_status.lnkr = cal_res;
                    break;

                case 0xa:
                    XDM[core_status.dp0] = (ushort)cal_res;
                    // The dp fields and xy record the address that was written and which memory, X
                    // or Y. The increment and decrement cases record the address before it
                    // changes.
                    dp0 = core_status.dp0;
                    xy = 1;
                    break;

                case 0xb:
                    XDM[core_status.dp0] = (ushort)cal_res;
                    xy = 1;
                    dp0 = core_status.dp0;
                    core_status.dp0 += 1;
                    break;

                case 0xc:
                    XDM[core_status.dp0] = (ushort)cal_res;
                    xy = 1;
                    dp0 = core_status.dp0;
                    core_status.dp0 -= 1;
                    break;

                case 0xd:
                    YDM[core_status.dp1] = (ushort)cal_res;
                    xy = 2;
                    dp1 = core_status.dp1;
                    break;

                case 0xe:
                    YDM[core_status.dp1] = (ushort)cal_res;
                    xy = 2;
                    dp1 = core_status.dp1;
                    core_status.dp1 += 1;
                    break;

                case 0xf:
                    YDM[core_status.dp1] = (ushort)cal_res;
                    xy = 2;
                    dp1 = core_status.dp1;
                    core_status.dp1 -= 1;
                    break;
            }
        }
    }
}
