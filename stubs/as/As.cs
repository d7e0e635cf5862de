// Stands in for the vendor assembler as.exe that TALTEVO runs (main.cs button7, button9).
// as "<file.asm>" -offset 0x<hex>: writes a.hex, a.disas, a.bin, tmp.cpp beside itself.
// as "<file.hex>": writes the listing a.disas beside itself. Errors: one stdout line "as:error:LINE message".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

static class As
{
    // "mnemonic operands base": d/n/m register at bit 0/3/6, i imm4 and b imm8 at bit 3,
    // j imm11 and p imm12 at bit 0, w imm16 (movl + movh); other operands are literal.
    const string Table =
        "nop - 0000|loop - 0040|stop - 0048|trap2 - 0048|ret - 0058|jmp d 0020|jalr d 0050|" +
        "jal j 0800|cal j 0800|jmp j 1000|jcf j 1800|mov dp0,p 2000|mov dp1,p 3000|" +
        "movl d,b 4000|movh d,b 4800|mov d,w 4000|mov d,n 5000|mov d,a0 5040|mov d,a1 5080|" +
        "mov d,a2 50C0|movr d,a 5100|movs d,a 5140|mov d,dp0 5180|mov d,dp1 51C0|mov d,psr 5200|" +
        "mov d,pmr 5240|mov d,lnkr 5280|mov n,x[dp0] 5400|mov n,x[dp0++] 5401|mov n,x[dp0--] 5402|" +
        "mov m,y[dp1] 5403|mov m,y[dp1++] 5404|mov m,y[dp1--] 5405|mov a2,n 5800|mov a1,n 5840|" +
        "mov a0,n 5880|mov dp1,n 58C0|mov dp0,n 5900|mov loop,n 5940|mov lir,n 5980|mov psr,n 59C0|" +
        "mov pmr,n 5A00|mov lnkr,n 5A40|mov x[dp0],n 5A80|mov x[dp0++],n 5AC0|mov x[dp0--],n 5B00|" +
        "mov y[dp1],n 5B40|mov y[dp1++],n 5B80|mov y[dp1--],n 5BC0|max d,n,m 6000|min d,n,m 6200|" +
        "lim d,n,m 6400|div d,n,m 6600|rev d,i 6800|ashr d,i 6880|shl d,i 6900|lshr d,i 6980|" +
        "addc d,n 7000|add d,n 7040|subb d,n 7080|sub d,n 70C0|and d,n 7100|or d,n 7140|xor d,n 7180|" +
        "ashr d,n 71C0|shl d,n 7200|lshr d,n 7240|clb d,n 72C0|clr d 7300|inc d 7340|dec d 7380|" +
        "not d 73C0|neg d 7400|abs d 7440|clb d,a 7480|lt n,m 7800|ltu n,m 7801|le n,m 7802|" +
        "leu n,m 7803|gt n,m 7804|gtu n,m 7805|ge n,m 7806|geu n,m 7807|eq n,m 7A00|ne n,m 7A01|" +
        "imulu n,m 7C00|imul n,m 7C01|mul n,m 7C02|mulr n,m 7C03|lmac n,m 7C04|lmacn n,m 7C05|" +
        "mac n,m 7C06|macn n,m 7C07|macr n,m 7E00|macnr n,m 7E01|bitclr i 8000|bitset i 8080|" +
        "inc dp0 8100|inc dp1 8180|dec dp0 8200|dec dp1 8280|clr a 8300|round a 8380|sat a 8400";
    const string F = "dnmibjpw";
    static readonly int[] Sh = { 0, 3, 6, 3, 3, 0, 0, 0 }, Wd = { 3, 3, 3, 4, 8, 11, 12, 16 };
    static readonly string[] Reserved = "a a0 a1 a2 dp0 dp1 psr pmr lnkr loop lir".Split(' ');
    static readonly List<string[]> Ops = Table.Split('|').Select(t => t.Split(' ')).ToList();
    static readonly Dictionary<string, int> Labels = new Dictionary<string, int>();

    class AsmError : Exception { public int Line; public AsmError(int line, string msg) : base(msg) { Line = line; } }

    static int Main(string[] args)
    {
        string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location.Replace('\\', '/'));
        try
        {
            string src = args[0].Replace('\\', Path.DirectorySeparatorChar);
            string[] lines = File.ReadAllLines(src);
            if (src.EndsWith(".hex", StringComparison.OrdinalIgnoreCase))
            {
                var list = new List<string>();
                for (int i = 0; i < lines.Length; i++)
                {
                    if (lines[i].Trim() == "") continue;
                    try { list.Add(Listing(list.Count, Convert.ToUInt16(lines[i].Trim(), 16))); }
                    catch (FormatException) { throw new AsmError(i + 1, "bad hex word '" + lines[i].Trim() + "'"); }
                }
                File.WriteAllLines(Path.Combine(dir, "a.disas"), list);
                return 0;
            }
            string off = args.Length > 2 && args[1] == "-offset" ? Regex.Replace(args[2], "^0[xX]", "") : "";
            int org = off == "" ? 0 : Convert.ToInt32(off, 16);
            var order = new List<string>();
            Pass(lines, org, order);
            List<int> code = Pass(lines, org, null);
            if (code.Count == 0 || code[code.Count - 1] != 0x0048) code.Add(0x0048);
            File.WriteAllLines(Path.Combine(dir, "a.hex"), code.Select(w => w.ToString("X4")));
            File.WriteAllLines(Path.Combine(dir, "a.disas"), order.Select(n => n + " " + Labels[n].ToString("X4"))
                .Concat(code.Select((w, k) => Listing(org + k, w))));
            File.WriteAllLines(Path.Combine(dir, "a.bin"), code.Select(w => "0x" + w.ToString("X4") + ","));
            File.WriteAllText(Path.Combine(dir, "tmp.cpp"), "const unsigned short code[" + code.Count + "] = {\r\n"
                + string.Join(",\r\n", code.Select(w => "0x" + w.ToString("X4"))) + "\r\n};\r\n");
            return 0;
        }
        catch (AsmError e) { Console.WriteLine("as:error:" + e.Line + " " + e.Message); }
        catch (Exception e) { Console.WriteLine("as:error:0 " + e.Message); }
        return 1;
    }

    // First pass (order != null) records the labels; the second (order == null) resolves them.
    static List<int> Pass(string[] lines, int org, List<string> order)
    {
        var defs = new Dictionary<string, string>();
        var code = new List<int>();
        for (int i = 0; i < lines.Length; i++)
        {
            int ln = i + 1;
            string s = lines[i];
            foreach (string c in new[] { "//", ";" })
                if (s.Contains(c)) s = s.Substring(0, s.IndexOf(c));
            s = s.Trim();
            Match m = Regex.Match(s, @"^#define\s+(\w+)\s+(.+)$");
            if (m.Success) { defs[m.Groups[1].Value] = m.Groups[2].Value.Trim(); continue; }
            m = Regex.Match(s, @"^([A-Za-z_]\w*)\s*:(.*)$");
            if (m.Success)
            {
                string name = m.Groups[1].Value;
                if (order != null)
                {
                    if (Labels.ContainsKey(name)) throw new AsmError(ln, "duplicate label '" + name + "'");
                    Labels[name] = org + code.Count;
                    order.Add(name);
                }
                s = m.Groups[2].Value.Trim();
            }
            if (s == "") continue;
            m = Regex.Match(s, @"^(\S+)\s*(.*)$");
            string mn = m.Groups[1].Value.ToLower();
            string[] a = m.Groups[2].Value == "" ? new string[0] : m.Groups[2].Value.Split(',')
                .Select(x => Regex.Replace(x.Trim(), @"\b[A-Za-z_]\w*", t => defs.ContainsKey(t.Value) ? defs[t.Value] : t.Value)).ToArray();
            if (!Ops.Any(o => o[0] == mn)) throw new AsmError(ln, "unknown mnemonic '" + m.Groups[1].Value + "'");
            string[] op = Ops.FirstOrDefault(o => o[0] == mn && Fits(o[1], a));
            if (op == null) throw new AsmError(ln, "bad operands for '" + mn + "'");
            int word = Convert.ToInt32(op[2], 16);
            string[] pat = op[1].Split(',');
            for (int k = 0; k < a.Length; k++)
            {
                int f = pat[k].Length == 1 ? F.IndexOf(pat[k]) : -1;
                if (f < 0) continue;
                int v = f < 3 ? a[k][1] - '0' : Value(a[k], ln, order == null);
                if (v < (f == 7 ? -32768 : 0) || v >= 1 << Wd[f]) throw new AsmError(ln, "value out of range '" + a[k] + "'");
                if (f == 7)
                {
                    code.Add(word | (v & 0xFF) << 3);
                    word = 0x4800 | (v >> 8 & 0xFF) << 3 | word & 7;
                }
                else word |= v << Sh[f];
            }
            code.Add(word);
        }
        return code;
    }

    static bool Fits(string pattern, string[] a)
    {
        string[] pat = pattern == "-" ? new string[0] : pattern.Split(',');
        if (pat.Length != a.Length) return false;
        for (int k = 0; k < a.Length; k++)
        {
            string l = a[k].ToLower();
            bool reg = Regex.IsMatch(l, "^r[0-7]$");
            int f = pat[k].Length == 1 ? F.IndexOf(pat[k]) : -1;
            bool ok = f < 0 ? l == pat[k] : f < 3 ? reg
                : !reg && Regex.IsMatch(l, @"^#?(-?\d\w*|[a-z_]\w*)$") && (f == 5 || !Reserved.Contains(l.TrimStart('#')));
            if (!ok) return false;
        }
        return true;
    }

    static int Value(string s, int ln, bool final)
    {
        s = s.TrimStart('#');
        try
        {
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) return Convert.ToInt32(s.Substring(2), 16);
            if (char.IsDigit(s[0]) || s[0] == '-') return int.Parse(s);
        }
        catch (Exception) { throw new AsmError(ln, "bad number '" + s + "'"); }
        if (Labels.ContainsKey(s)) return Labels[s];
        if (final) throw new AsmError(ln, "undefined symbol '" + s + "'");
        return 0;
    }

    static string Listing(int addr, int w)
    {
        foreach (string[] o in Ops)
        {
            string[] pat = o[1] == "-" ? new string[0] : o[1].Split(',');
            int mask = 0;
            foreach (string p in pat)
            {
                int f = p.Length == 1 ? F.IndexOf(p) : -1;
                if (f >= 0) mask |= (1 << Wd[f]) - 1 << Sh[f];
            }
            if ((w & ~mask) != Convert.ToInt32(o[2], 16)) continue;
            string ops = string.Join(",", pat.Select(p =>
            {
                int f = p.Length == 1 ? F.IndexOf(p) : -1;
                if (f < 0) return p;
                int v = w >> Sh[f] & (1 << Wd[f]) - 1;
                return f < 3 ? "r" + v : f == 5 ? "0x" + v.ToString("X3") : "#0x" + v.ToString("X");
            }));
            return (addr.ToString("X4") + " " + w.ToString("X4") + " " + o[0] + " " + ops).TrimEnd();
        }
        return addr.ToString("X4") + " " + w.ToString("X4") + " .word 0x" + w.ToString("X4");
    }
}
