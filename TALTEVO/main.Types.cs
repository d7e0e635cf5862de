/*
 * Declares types nested in the main form that describe a core's register and flag state, rows of a
 * register grid, file kinds and a set of named states.
 */
using System.Windows.Forms;

namespace TALTEVO
{
    public partial class main : Form
    {

        private enum FileType
        {
            FILETYPE_ASM,
            FILETYPE_HEX,
            FILETYPE_DISAS
        };

        /// <summary>
        /// Ordinals follow declaration order from zero, so r0 is 0, pc is 10 and a2 is 18;
        /// inserting a member shifts every later value.
        /// </summary>
        private enum GridRow
        {
            r0,
            r1,
            r2,
            r3,
            r4,
            r5,
            r6,
            r7,
            dp0,
            dp1,
            pc,
            lnkr,
            loop,
            lir,
            psr,
            pmr,
            a0,
            a1,
            a2
        };



        private struct a_reg
        {
            public ushort a0;
            public ushort a1;
            public char a2;
        }

        /// <summary>
        /// The array fields are null in a default instance and must be allocated before indexing;
        /// assigning the struct copies only the array references, so both copies share their
        /// contents.
        /// </summary>
        private struct core_regs
        {
            public main.a_reg areg;
            public main.psr_reg psr;
            public main.pmr_reg pmr;
            public ushort[] r;
            public ushort dp0;
            public ushort dp1;
            public ushort PC;
            public ushort lnkr;
            public ushort loop;
            public ushort lir;
            public ushort[] loop_s;
            public ushort[] loop_e;
            public ushort[] loop_c;
            public ushort loop_f;
        }

        private struct pmr_reg
        {
            public int rf_flag;
            public int sd_flag;
            public int sat_flag;
        }

        private struct psr_reg
        {
            public int c_flag;
            public int ov_flag;
            public int z_flag;
            public int cf_flag;
        }


        private enum 当前的状态
        {
            普通,
            新建,
            打开,
            汇编,
            仿真
        };





    }
}
