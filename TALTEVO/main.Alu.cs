using System;
using System.Windows.Forms;

namespace TALTEVO {
    public partial class main : Form {

        /// <summary>
        /// Reverses the order of the low n + 1 bits of rd, where n = imd &amp; 0xF, and keeps the
        /// bits above them. n = 0 returns rd, and n = 15 reverses the whole word. Example: rd 0b110
        /// with n = 2 gives 0b011.
        /// </summary>
        private UInt16 rev(UInt16 rd,UInt16 imd) {
            UInt16 answer = rd;
            switch (imd & 0b1111) {
                case 0b0000:
                    answer = rd;
                    break;
                case 0b0001:
                    answer = (UInt16)((rd & 0b1111111111111100) + ((rd & 0b0000000000000001) << 1) 
                                                            + ((rd & 0b0000000000000010) >> 1));
                    break;
                case 0b0010:
                    answer = (UInt16)((rd & 0b1111111111111000) + ((rd & 0b0000000000000001) << 2)
                                                            + ((rd & 0b0000000000000010) << 0)
                                                            + ((rd & 0b0000000000000100) >> 2));
                    break;
                case 0b0011:
                    answer = (UInt16)(((rd & 0b0000000000001000) >> 3) + ((rd & 0b0000000000000001) << 3)
                                                            + ((rd & 0b0000000000000100) >> 1)
                                                            + ((rd & 0b0000000000000010) << 1)
                                                            + ((rd & 0b1111111111110000) >> 0));
                    break;
                // With an odd number of reversed bits, the middle bit stays in place, as bit 2
                // does here.
                case 0b0100:
                    answer = (UInt16)(((rd & 0b0000000000010000) >> 4) + ((rd & 0b0000000000000001) << 4)
                                                            + ((rd & 0b0000000000001000) >> 2)
                                                            + ((rd & 0b0000000000000010) << 2)
                                                            + ((rd & 0b1111111111100000) >> 0)
                                                            + ((rd & 0b0000000000000100) >> 0));
                    break;
                case 0b0101:
                    answer = (UInt16)(((rd & 0b0000000000100000) >> 5) + ((rd & 0b0000000000000001) << 5)
                                                            + ((rd & 0b0000000000010000) >> 3)
                                                            + ((rd & 0b0000000000000010) << 3)
                                                            + ((rd & 0b0000000000001000) >> 1)
                                                            + ((rd & 0b0000000000000100) << 1)
                                                            + ((rd & 0b1111111111000000) >> 0));
                    break;
                case 0b0110:
                    answer = (UInt16)(((rd & 0b0000000001000000) >> 6) + ((rd & 0b0000000000000001) << 6)
                                                            + ((rd & 0b0000000000100000) >> 4)
                                                            + ((rd & 0b0000000000000010) << 4)
                                                            + ((rd & 0b0000000000010000) >> 2)
                                                            + ((rd & 0b0000000000000100) << 2)
                                                            + ((rd & 0b1111111110000000) >> 0)
                                                            + ((rd & 0b0000000000001000) >> 0));
                    break;
                case 0b0111:
                    answer = (UInt16)(((rd & 0b0000000010000000) >> 7) + ((rd & 0b0000000000000001) << 7)
                                                            + ((rd & 0b0000000001000000) >> 5)
                                                            + ((rd & 0b0000000000000010) << 5)
                                                            + ((rd & 0b0000000000100000) >> 3)
                                                            + ((rd & 0b0000000000000100) << 3)
                                                            + ((rd & 0b0000000000010000) >> 1)
                                                            + ((rd & 0b0000000000001000) << 1)
                                                            + ((rd & 0b1111111100000000) >> 0));
                    break;
                case 0b1000:
                    answer = (UInt16)(((rd & 0b0000000100000000) >> 8) + ((rd & 0b0000000000000001) << 8)
                                                            + ((rd & 0b0000000010000000) >> 6)
                                                            + ((rd & 0b0000000000000010) << 6)
                                                            + ((rd & 0b0000000001000000) >> 4)
                                                            + ((rd & 0b0000000000000100) << 4)
                                                            + ((rd & 0b0000000000100000) >> 2)
                                                            + ((rd & 0b0000000000001000) << 2)
                                                            + ((rd & 0b1111111000000000) >> 0)
                                                            + ((rd & 0b0000000000010000) >> 0));
                    break;
                case 0b1001:
                    answer = (UInt16)(((rd & 0b0000001000000000) >> 9) + ((rd & 0b0000000000000001) << 9)
                                                            + ((rd & 0b0000000100000000) >> 7)
                                                            + ((rd & 0b0000000000000010) << 7)
                                                            + ((rd & 0b0000000010000000) >> 5)
                                                            + ((rd & 0b0000000000000100) << 5)
                                                            + ((rd & 0b0000000001000000) >> 3)
                                                            + ((rd & 0b0000000000001000) << 3)
                                                            + ((rd & 0b0000000000100000) >> 1)
                                                            + ((rd & 0b0000000000010000) << 1)
                                                            + ((rd & 0b1111110000000000) >> 0));
                    break;
                case 0b1010:
                    answer = (UInt16)(((rd & 0b0000010000000000) >> 10) + ((rd & 0b0000000000000001) << 10)
                                                            + ((rd & 0b0000001000000000) >> 8)
                                                            + ((rd & 0b0000000000000010) << 8)
                                                            + ((rd & 0b0000000100000000) >> 6)
                                                            + ((rd & 0b0000000000000100) << 6)
                                                            + ((rd & 0b0000000010000000) >> 4)
                                                            + ((rd & 0b0000000000001000) << 4)
                                                            + ((rd & 0b0000000001000000) >> 2)
                                                            + ((rd & 0b0000000000010000) << 2)
                                                            + ((rd & 0b1111100000000000) >> 0)
                                                            + ((rd & 0b0000000000100000) >> 0));
                    break;
                case 0b1011:
                    answer = (UInt16)(((rd & 0b0000100000000000) >> 11) + ((rd & 0b0000000000000001) << 11)
                                                            + ((rd & 0b0000010000000000) >> 9)
                                                            + ((rd & 0b0000000000000010) << 9)
                                                            + ((rd & 0b0000001000000000) >> 7)
                                                            + ((rd & 0b0000000000000100) << 7)
                                                            + ((rd & 0b0000000100000000) >> 5)
                                                            + ((rd & 0b0000000000001000) << 5)
                                                            + ((rd & 0b0000000010000000) >> 3)
                                                            + ((rd & 0b0000000000010000) << 3)
                                                            + ((rd & 0b0000000001000000) >> 1)
                                                            + ((rd & 0b0000000000100000) << 1)
                                                            + ((rd & 0b1111000000000000) >> 0));
                    break;
                case 0b1100:
                    answer = (UInt16)(((rd & 0b0001000000000000) >> 12) + ((rd & 0b0000000000000001) << 12)
                                                            + ((rd & 0b0000100000000000) >> 10)
                                                            + ((rd & 0b0000000000000010) << 10)
                                                            + ((rd & 0b0000010000000000) >> 8)
                                                            + ((rd & 0b0000000000000100) << 8)
                                                            + ((rd & 0b0000001000000000) >> 6)
                                                            + ((rd & 0b0000000000001000) << 6)
                                                            + ((rd & 0b0000000100000000) >> 4)
                                                            + ((rd & 0b0000000000010000) << 4)
                                                            + ((rd & 0b0000000010000000) >> 2)
                                                            + ((rd & 0b0000000000100000) << 2)
                                                            + ((rd & 0b1110000000000000) >> 0)
                                                            + ((rd & 0b0000000001000000) >> 0));
                    break;
                case 0b1101:
                    answer = (UInt16)(((rd & 0b0010000000000000) >> 13) + ((rd & 0b0000000000000001) << 13)
                                                            + ((rd & 0b0001000000000000) >> 11)
                                                            + ((rd & 0b0000000000000010) << 11)
                                                            + ((rd & 0b0000100000000000) >> 9)
                                                            + ((rd & 0b0000000000000100) << 9)
                                                            + ((rd & 0b0000010000000000) >> 7)
                                                            + ((rd & 0b0000000000001000) << 7)
                                                            + ((rd & 0b0000001000000000) >> 5)
                                                            + ((rd & 0b0000000000010000) << 5)
                                                            + ((rd & 0b0000000100000000) >> 3)
                                                            + ((rd & 0b0000000000100000) << 3)
                                                            + ((rd & 0b0000000010000000) >> 1)
                                                            + ((rd & 0b0000000001000000) << 1)
                                                            + ((rd & 0b1100000000000000) >> 0));
                    break;
                case 0b1110:
                    answer = (UInt16)(((rd & 0b0100000000000000) >> 14) + ((rd & 0b0000000000000001) << 14)
                                                            + ((rd & 0b0010000000000000) >> 12)
                                                            + ((rd & 0b0000000000000010) << 12)
                                                            + ((rd & 0b0001000000000000) >> 10)
                                                            + ((rd & 0b0000000000000100) << 10)
                                                            + ((rd & 0b0000100000000000) >> 8)
                                                            + ((rd & 0b0000000000001000) << 8)
                                                            + ((rd & 0b0000010000000000) >> 6)
                                                            + ((rd & 0b0000000000010000) << 6)
                                                            + ((rd & 0b0000001000000000) >> 4)
                                                            + ((rd & 0b0000000000100000) << 4)
                                                            + ((rd & 0b0000000100000000) >> 2)
                                                            + ((rd & 0b0000000001000000) << 2)
                                                            + ((rd & 0b1000000000000000) >> 0)
                                                            + ((rd & 0b0000000010000000) >> 0));
                    break;
                case 0b1111:
                    answer = (UInt16)(((rd & 0b1000000000000000) >> 15) + ((rd & 0b0000000000000001) << 15)
                                                            + ((rd & 0b0100000000000000) >> 13)
                                                            + ((rd & 0b0000000000000010) << 13)
                                                            + ((rd & 0b0010000000000000) >> 11)
                                                            + ((rd & 0b0000000000000100) << 11)
                                                            + ((rd & 0b0001000000000000) >> 9)
                                                            + ((rd & 0b0000000000001000) << 9)
                                                            + ((rd & 0b0000100000000000) >> 7)
                                                            + ((rd & 0b0000000000010000) << 7)
                                                            + ((rd & 0b0000010000000000) >> 5)
                                                            + ((rd & 0b0000000000100000) << 5)
                                                            + ((rd & 0b0000001000000000) >> 3)
                                                            + ((rd & 0b0000000001000000) << 3)
                                                            + ((rd & 0b0000000100000000) >> 1)
                                                            + ((rd & 0b0000000010000000) << 1));
                    break;
            }

            return answer;
        }

        /// <summary>
        /// Arithmetic right shift by imd &amp; 0xF. The Int16 cast makes &gt;&gt; copy the sign
        /// bit, so 0x8000 shifted by 15 gives 0xFFFF. With a shift of 0, both the value and c_flag
        /// come back unchanged.
        /// </summary>
        private UInt16 ashr(UInt16 rd,UInt16 imd, ref psr_reg psr) {
            Int16 synum = (Int16)rd;
            Int16 c_flag = (Int16)psr.c_flag;
            switch (imd & 0b1111) {
                case 0b0001:
                    synum = (Int16)(synum >> 1);
                    c_flag = (Int16)(rd & 0b0000000000000001);
                    break;
                case 0b0010:
                    synum = (Int16)(synum >> 2);
                    c_flag = (Int16)((rd & 0b0000000000000010)>>1);
                    break;
                case 0b0011:
                    synum = (Int16)(synum >> 3);
                    c_flag = (Int16)((rd & 0b0000000000000100)>>2);
                    break;
                case 0b0100:
                    synum = (Int16)(synum >> 4);
                    c_flag = (Int16)((rd & 0b0000000000001000)>>3);
                    break;
                case 0b0101:
                    synum = (Int16)(synum >> 5);
                    c_flag = (Int16)((rd & 0b0000000000010000)>>4);
                    break;
                case 0b0110:
                    synum = (Int16)(synum >> 6);
                    c_flag = (Int16)((rd & 0b0000000000100000)>>5);
                    break;
                case 0b0111:
                    synum = (Int16)(synum >> 7);
                    c_flag = (Int16)((rd & 0b0000000001000000)>>6);
                    break;
                case 0b1000:
                    synum = (Int16)(synum >> 8);
                    c_flag = (Int16)((rd & 0b0000000010000000)>>7);
                    break;
                case 0b1001:
                    synum = (Int16)(synum >> 9);
                    c_flag = (Int16)((rd & 0b0000000100000000)>>8);
                    break;
                case 0b1010:
                    synum = (Int16)(synum >> 10);
                    c_flag = (Int16)((rd & 0b0000001000000000)>>9);
                    break;
                case 0b1011:
                    synum = (Int16)(synum >> 11);
                    c_flag = (Int16)((rd & 0b0000010000000000)>>10);
                    break;
                case 0b1100:
                    synum = (Int16)(synum >> 12);
                    c_flag = (Int16)((rd & 0b0000100000000000)>>11);
                    break;
                case 0b1101:
                    synum = (Int16)(synum >> 13);
                    c_flag = (Int16)((rd & 0b0001000000000000)>>12);
                    break;
                case 0b1110:
                    synum = (Int16)(synum >> 14);
                    c_flag = (Int16)((rd & 0b0010000000000000)>>13);
                    break;
                case 0b1111:
                    synum = (Int16)(synum >> 15);
                    c_flag = (Int16)((rd & 0b0100000000000000)>>14);
                    break;
            }
            psr.c_flag = c_flag;
            return (UInt16)synum;
        }

        /// <summary>
        /// Logical left shift by n = imd &amp; 0xF. c_flag becomes the last bit shifted out, which
        /// is bit 16 - n of rd. A shift of 0 leaves both the value and c_flag unchanged. Example:
        /// 0x4001 shifted by 2 gives 0x0004 with c_flag 1.
        /// </summary>
        private UInt16 shl(UInt16 rd, UInt16 imd, ref psr_reg psr) {
            UInt16 answer = 0;
            UInt16 c_flag = (UInt16)psr.c_flag;
            switch (imd & 0b1111) {
                case 0b0000:
                    answer = rd;
                    break;
                case 0b0001:
                    answer = (UInt16)(rd << 1);
                    c_flag = (UInt16)((rd & 0b1000000000000000) >> 15);
                    break;
                case 0b0010:
                    answer = (UInt16)(rd << 2);
                    c_flag = (UInt16)((rd & 0b0100000000000000) >> 14);
                    break;
                case 0b0011:
                    answer = (UInt16)(rd << 3);
                    c_flag = (UInt16)((rd & 0b0010000000000000) >> 13);
                    break;
                case 0b0100:
                    answer = (UInt16)(rd << 4);
                    c_flag = (UInt16)((rd & 0b0001000000000000) >> 12);
                    break;
                case 0b0101:
                    answer = (UInt16)(rd << 5);
                    c_flag = (UInt16)((rd & 0b0000100000000000) >> 11);
                    break;
                case 0b0110:
                    answer = (UInt16)(rd << 6);
                    c_flag = (UInt16)((rd & 0b0000010000000000) >> 10);
                    break;
                case 0b0111:
                    answer = (UInt16)(rd << 7);
                    c_flag = (UInt16)((rd & 0b0000001000000000) >> 9);
                    break;
                case 0b1000:
                    answer = (UInt16)(rd << 8);
                    c_flag = (UInt16)((rd & 0b0000000100000000) >> 8);
                    break;
                case 0b1001:
                    answer = (UInt16)(rd << 9);
                    c_flag = (UInt16)((rd & 0b0000000010000000) >> 7);
                    break;
                case 0b1010:
                    answer = (UInt16)(rd << 10);
                    c_flag = (UInt16)((rd & 0b0000000001000000) >> 6);
                    break;
                case 0b1011:
                    answer = (UInt16)(rd << 11);
                    c_flag = (UInt16)((rd & 0b0000000000100000) >> 5);
                    break;
                case 0b1100:
                    answer = (UInt16)(rd << 12);
                    c_flag = (UInt16)((rd & 0b0000000000010000) >> 4);
                    break;
                case 0b1101:
                    answer = (UInt16)(rd << 13);
                    c_flag = (UInt16)((rd & 0b0000000000001000) >> 3);
                    break;
                case 0b1110:
                    answer = (UInt16)(rd << 14);
                    c_flag = (UInt16)((rd & 0b0000000000000100) >> 2);
                    break;
                case 0b1111:
                    answer = (UInt16)(rd << 15);
                    c_flag = (UInt16)((rd & 0b0000000000000010) >> 1);
                    break;
            }
            psr.c_flag = c_flag;

            return answer;
        }


        /// <summary>
        /// Logical right shift by n = imd &amp; 0xF with zero fill. c_flag becomes bit n - 1 of rd,
        /// the last bit shifted out. A shift of 0 keeps both value and flag. Example: 0x0006
        /// shifted by 2 gives 0x0001 with c_flag 1.
        /// </summary>
        private UInt16 lshr(UInt16 rd, UInt16 imd, ref psr_reg psr) {
            UInt16 answer = 0;
            UInt16 c_flag = (UInt16)psr.c_flag;
            switch (imd & 0b1111) {
                case 0b0000:
                    answer = rd;
                    break;
                case 0b0001:
                    answer = (UInt16)(rd >> 1);
                    c_flag = (UInt16)(rd & 0b0000000000000001);
                    break;
                case 0b0010:
                    answer = (UInt16)(rd >> 2);
                    c_flag = (UInt16)((rd & 0b0000000000000010)>>1);
                    break;
                case 0b0011:
                    answer = (UInt16)(rd >> 3);
                    c_flag = (UInt16)((rd & 0b0000000000000100)>>2);
                    break;
                case 0b0100:
                    answer = (UInt16)(rd >> 4);
                    c_flag = (UInt16)((rd & 0b0000000000001000)>>3);
                    break;
                case 0b0101:
                    answer = (UInt16)(rd >> 5);
                    c_flag = (UInt16)((rd & 0b0000000000010000)>>4);
                    break;
                case 0b0110:
                    answer = (UInt16)(rd >> 6);
                    c_flag = (UInt16)((rd & 0b0000000000100000)>>5);
                    break;
                case 0b0111:
                    answer = (UInt16)(rd >> 7);
                    c_flag = (UInt16)((rd & 0b0000000001000000)>>6);
                    break;
                case 0b1000:
                    answer = (UInt16)(rd >> 8);
                    c_flag = (UInt16)((rd & 0b0000000010000000)>>7);
                    break;
                case 0b1001:
                    answer = (UInt16)(rd >> 9);
                    c_flag = (UInt16)((rd & 0b0000000100000000)>>8);
                    break;
                case 0b1010:
                    answer = (UInt16)(rd >> 10);
                    c_flag = (UInt16)((rd & 0b0000001000000000)>>9);
                    break;
                case 0b1011:
                    answer = (UInt16)(rd >> 11);
                    c_flag = (UInt16)((rd & 0b0000010000000000)>>10);
                    break;
                case 0b1100:
                    answer = (UInt16)(rd >> 12);
                    c_flag = (UInt16)((rd & 0b0000100000000000)>>11);
                    break;
                case 0b1101:
                    answer = (UInt16)(rd >> 13);
                    c_flag = (UInt16)((rd & 0b0001000000000000)>>12);
                    break;
                case 0b1110:
                    answer = (UInt16)(rd >> 14);
                    c_flag = (UInt16)((rd & 0b0010000000000000)>>13);
                    break;
                case 0b1111:
                    answer = (UInt16)(rd >> 15);
                    c_flag = (UInt16)((rd & 0b0100000000000000)>>14);
                    break;
            }
            psr.c_flag = c_flag;
            return answer;
        }

        

        /// <summary>
        /// Counts redundant sign bits: the bits below bit 15 that equal the sign bit, up to the
        /// first one that differs. Negative values are inverted first, so one scan for a set bit
        /// serves both signs. The range is 0..14, and 0x0000 and 0xFFFF both give 14. Example:
        /// 0x00FF and 0xFF00 both give 7.
        /// </summary>
        private UInt16 clb_rn(UInt16 rn) {
            UInt16 rn_temp;
            if ((rn & 0b1000000000000000) == 0b1000000000000000)
                rn_temp = (UInt16)~rn;
            else rn_temp = rn;

            UInt16 answer;
            if ((rn_temp & 0b0100000000000000) == 0b0100000000000000)
                answer = 0;
            else if ((rn_temp & 0b0010000000000000) == 0b0010000000000000)
                answer = 1;
            else if ((rn_temp & 0b0001000000000000) == 0b0001000000000000)
                answer = 2;
            else if ((rn_temp & 0b0000100000000000) == 0b0000100000000000)
                answer = 3;
            else if ((rn_temp & 0b0000010000000000) == 0b0000010000000000)
                answer = 4;
            else if ((rn_temp & 0b0000001000000000) == 0b0000001000000000)
                answer = 5;
            else if ((rn_temp & 0b0000000100000000) == 0b0000000100000000)
                answer = 6;
            else if ((rn_temp & 0b0000000010000000) == 0b0000000010000000)
                answer = 7;
            else if ((rn_temp & 0b0000000001000000) == 0b0000000001000000)
                answer = 8;
            else if ((rn_temp & 0b0000000000100000) == 0b0000000000100000)
                answer = 9;
            else if ((rn_temp & 0b0000000000010000) == 0b0000000000010000)
                answer = 10;
            else if ((rn_temp & 0b0000000000001000) == 0b0000000000001000)
                answer = 11;
            else if ((rn_temp & 0b0000000000000100) == 0b0000000000000100)
                answer = 12;
            else if ((rn_temp & 0b0000000000000010) == 0b0000000000000010)
                answer = 13;
            else if ((rn_temp & 0b0000000000000001) == 0b0000000000000001)
                answer = 14;
            else answer = 14;

            return answer;
        }

        /// <summary>
        /// Counts redundant sign bits over the 40-bit accumulator, with bit 7 of a2 (bit 39) as the
        /// sign. a2 bits 6..0 give 0..6, a1 gives 7..22 and a0 gives 23..38. Zero and all ones both
        /// give 38. Example: 0x00_4000_0000 gives 8.
        /// </summary>
        private UInt16 clb_a(ref a_reg areg) {
            UInt16 a0_temp;
            UInt16 a1_temp;
            char a2_temp;
            if ((areg.a2 & 0b10000000) == 0b10000000) {
                a0_temp = (UInt16)~areg.a0;
                a1_temp = (UInt16)~areg.a1;
                // Only the low 8 bits of a2 are tested below, so the upper bits that the char
                // inversion also sets do not matter.
                a2_temp= (char)~areg.a2;
            } else{
                a0_temp = areg.a0;
                a1_temp = areg.a1;
                a2_temp= areg.a2;
            }
            UInt16 answer;
            if((a2_temp&0b01000000)==0b01000000)
                answer=(0);
            else if((a2_temp&0b00100000)==0b00100000)
               answer=(1);
            else if((a2_temp&0b00010000)==0b00010000)
               answer=(2);
            else if((a2_temp&0b00001000)==0b00001000)
               answer=(3);
            else if((a2_temp&0b00000100)==0b00000100)
               answer=(4);
            else if((a2_temp&0b00000010)==0b00000010)
               answer=(5);
            else if((a2_temp&0b00000001)==0b00000001)
               answer=(6);
            else if((a1_temp&0b1000000000000000)==0b1000000000000000)
               answer=(7);
            else if((a1_temp&0b0100000000000000)==0b0100000000000000)
               answer=(8);
            else if((a1_temp&0b0010000000000000)==0b0010000000000000)
               answer=(9);
            else if((a1_temp&0b0001000000000000)==0b0001000000000000)
               answer=(10);
            else if((a1_temp&0b0000100000000000)==0b0000100000000000)
               answer=(11);
            else if((a1_temp&0b0000010000000000)==0b0000010000000000)
               answer=(12);
            else if((a1_temp&0b0000001000000000)==0b0000001000000000)
               answer=(13);
            else if((a1_temp&0b0000000100000000)==0b0000000100000000)
               answer=(14);
            else if((a1_temp&0b0000000010000000)==0b0000000010000000)
               answer=(15);
            else if((a1_temp&0b0000000001000000)==0b0000000001000000)
               answer=(16);
            else if((a1_temp&0b0000000000100000)==0b0000000000100000)
               answer=(17);
            else if((a1_temp&0b0000000000010000)==0b0000000000010000)
               answer=(18);
            else if((a1_temp&0b0000000000001000)==0b0000000000001000)
               answer=(19);
            else if((a1_temp&0b0000000000000100)==0b0000000000000100)
               answer=(20);
            else if((a1_temp&0b0000000000000010)==0b0000000000000010)
               answer=(21);
            else if((a1_temp&0b0000000000000001)==0b0000000000000001)
               answer=(22);
            else if ((a0_temp & 0b1000000000000000) == 0b1000000000000000)
                answer = (23);
            else if ((a0_temp & 0b0100000000000000) == 0b0100000000000000)
                answer = (24);
            else if ((a0_temp & 0b0010000000000000) == 0b0010000000000000)
                answer = (25);
            else if ((a0_temp & 0b0001000000000000) == 0b0001000000000000)
                answer = (26);
            else if ((a0_temp & 0b0000100000000000) == 0b0000100000000000)
                answer = (27);
            else if ((a0_temp & 0b0000010000000000) == 0b0000010000000000)
                answer = (28);
            else if ((a0_temp & 0b0000001000000000) == 0b0000001000000000)
                answer = (29);
            else if ((a0_temp & 0b0000000100000000) == 0b0000000100000000)
                answer = (30);
            else if ((a0_temp & 0b0000000010000000) == 0b0000000010000000)
                answer = (31);
            else if ((a0_temp & 0b0000000001000000) == 0b0000000001000000)
                answer = (32);
            else if ((a0_temp & 0b0000000000100000) == 0b0000000000100000)
                answer = (33);
            else if ((a0_temp & 0b0000000000010000) == 0b0000000000010000)
                answer = (34);
            else if ((a0_temp & 0b0000000000001000) == 0b0000000000001000)
                answer = (35);
            else if ((a0_temp & 0b0000000000000100) == 0b0000000000000100)
                answer = (36);
            else if ((a0_temp & 0b0000000000000010) == 0b0000000000000010)
                answer = (37);
            else if ((a0_temp & 0b0000000000000001) == 0b0000000000000001)
                answer = (38);
            else answer = 38;
            return answer;
        }

        /// <summary>
        /// Add with carry on 16-bit words. Adding the low 15 bits first leaves the carry into bit
        /// 15 in bit 15 of result. Summing that with both sign bits gives a 0..3 count: bit 0 is
        /// the final bit 15 and bit 1 is the carry out. Overflow is carry out XOR carry into bit
        /// 15. Example: 0x7FFF + 0x0001 with c_flag 0 gives 0x8000, c_flag 0 and ov_flag 1.
        /// </summary>
        private UInt16 addc(UInt16 rd,UInt16 rn,ref psr_reg psr) {
            UInt16 result=(UInt16)((rd&0b0111111111111111)+(rn&0b0111111111111111)+psr.c_flag);
            char st = (char)(((rd & 0b1000000000000000) >> 15) + ((rn & 0b1000000000000000) >> 15) + ((result & 0b1000000000000000)>>15));
            psr.c_flag = (st & 0b10) >> 1;
            psr.ov_flag = ((st & 0b10) >> 1 ^ (result & 0b1000000000000000) >> 15) & 0b1;

            return (UInt16)((result & 0b0111111111111111) + ((st&0b00000001) << 15));
        }

        /// <summary>
        /// Same as addc without the incoming carry. Both flags are overwritten.
        /// </summary>
        private UInt16 add(UInt16 rd, UInt16 rn,ref psr_reg psr) {
            UInt16 result = (UInt16)((rd & 0b0111111111111111) + (rn & 0b0111111111111111));
            char st = (char)(((rd & 0b1000000000000000) >> 15) + ((rn & 0b1000000000000000) >> 15) + ((result & 0b1000000000000000) >> 15));
            psr.c_flag = (st & 0b10) >> 1;
            psr.ov_flag = ((st & 0b10) >> 1 ^ (result & 0b1000000000000000) >> 15) & 0b1;

            return (UInt16)((result & 0b0111111111111111) + ((st & 0b00000001) << 15));
        }

        /// <summary>
        /// Subtract with borrow. c_flag is subtracted here and afterwards holds the borrow out,
        /// with 1 meaning a borrow happened. The low 15-bit difference wraps when negative, so its
        /// bit 15 is the borrow into bit 15. st ranges from -2 to 1 and wraps in the char, which
        /// leaves bit 1 set exactly on a borrow out. Example: 0x0000 - 0x0001 gives 0xFFFF with
        /// c_flag 1 and ov_flag 0. 0x8000 - 0x0001 gives 0x7FFF with c_flag 0 and ov_flag 1.
        /// </summary>
        private UInt16 subb(UInt16 rd, UInt16 rn,ref psr_reg psr) {
            UInt16 result = (UInt16)((rd & 0b0111111111111111) - (rn & 0b0111111111111111)-psr.c_flag);
            char st = (char)(((rd & 0b1000000000000000) >> 15) - ((rn & 0b1000000000000000) >> 15) - ((result & 0b1000000000000000) >> 15));
            psr.c_flag = (st & 0b10) >> 1;
            psr.ov_flag = ((st & 0b10) >> 1 ^ (result & 0b1000000000000000) >> 15) & 0b1;

            return (UInt16)((result & 0b0111111111111111) + ((st & 0b00000001) << 15));
        }

        /// <summary>
        /// Same as subb with no incoming borrow.
        /// </summary>
        private UInt16 sub(UInt16 rd,UInt16 rn,ref psr_reg psr) {
            UInt16 result = (UInt16)((rd & 0b0111111111111111) - (rn & 0b0111111111111111));
            char st = (char)(((rd & 0b1000000000000000) >> 15) - ((rn & 0b1000000000000000) >> 15) - ((result & 0b1000000000000000) >> 15));
            psr.c_flag = (st & 0b10) >> 1;
            psr.ov_flag = ((st & 0b10) >> 1 ^ (result & 0b1000000000000000) >> 15) & 0b1;

            return (UInt16)((result & 0b0111111111111111) + ((st & 0b00000001) << 15));
        }


        /// <summary>
        /// Negation saturates because -32768 has no positive counterpart, so 0x8000 maps to 0x7FFF.
        /// No flags change.
        /// </summary>
        private UInt16 neg_rd(UInt16 rd) {
            if (rd == 0b1000000000000000)
                return 0b0111111111111111;
            else return (UInt16)(~rd + 1);

        }

        /// <summary>
        /// Same saturation as neg_rd: the absolute value of 0x8000 is 0x7FFF.
        /// </summary>
        private UInt16 abs_rd(UInt16 rd) {
            if (rd == 0b1000000000000000)
                return 0b0111111111111111;
            else if ((rd & 0b1000000000000000) == 0b1000000000000000)
                return (UInt16)(~rd + 1);
            else return rd;
        }

        /// <summary>
        /// Both words are sign-extended before multiplying. The product's magnitude is at most
        /// 32768 * 32768 = 2^30, so it always fits in 32 bits.
        /// </summary>
        private Int64 s_mul(UInt16 rn,UInt16 rm) {
            return (Int16)rn * (Int16)rm;
        }

        /// <summary>
        /// Unsigned 16 x 16 product into a1:a0, with a2 cleared. The UInt16 operands are promoted
        /// to int, so a product above 0x7FFFFFFF (up to 0xFFFE0001) wraps negative in the default
        /// unchecked context. The masks below still recover the exact 32-bit pattern.
        /// </summary>
        private void Imulu(ref a_reg areg, UInt16 rn, UInt16 rm) {
            Int32 answer = rn * rm;
            areg.a0 = (UInt16)(answer&0b00000000000000001111111111111111);
            areg.a1 = (UInt16)((answer >> 16) & 0b00000000000000001111111111111111);
            areg.a2 = (char)0;
        }

        /// <summary>
        /// Signed integer product into a1:a0, with a2 filled from bit 31. Example: -1 * 1 gives a0
        /// = a1 = 0xFFFF and a2 = 0xFF.
        /// </summary>
        private void Imul(ref a_reg areg,UInt16 rn,UInt16 rm) {
            Int64 answer = s_mul(rn, rm);
            areg.a0 = (UInt16)(answer & 0b00000000000000001111111111111111);
            areg.a1 = (UInt16)((answer >> 16) & 0b00000000000000001111111111111111);
            if (((answer >> 31) & 0b0000000000000001) == 0b0000000000000001)
                areg.a2 = (char)0b11111111;
            else areg.a2 = (char)0b00000000;
        }

        /// <summary>
        /// Fractional product, doubled as in mac, with a2 taken from bit 31 before doubling. So
        /// 0x8000 * 0x8000 yields 0x00_8000_0000 (+1.0), not a negative value.
        /// </summary>
        private void mul(ref a_reg areg, UInt16 rn, UInt16 rm) {
            Int64 answer = s_mul(rn,rm);
            if (((answer >> 31) & 0b0000000000000001) == 0b0000000000000001)
                areg.a2 = (char)0b11111111;
            else areg.a2 = (char)0b00000000;
            answer = answer << 1;
            areg.a0 = (UInt16)(answer & 0b00000000000000001111111111111111);
            areg.a1 = (UInt16)((answer >> 16) & 0b00000000000000001111111111111111);
        }

        /// <summary>
        /// Integer multiply-accumulate into the 40-bit accumulator a2:a1:a0, made of 8, 16 and 16
        /// bits. The signed product is sign-filled to 40 bits and negated when neg_flag is 1. It is
        /// then added, and the sum saturates instead of wrapping.
        /// </summary>
        private void Imac(ref a_reg areg,UInt16 rn,UInt16 rm,ref psr_reg psr,int neg_flag) {
            UInt16 temp_a0,temp_a1,answer;
            char answer1,temp_a2;
            Int64 s_rnrm = s_mul(rn, rm);
            if ((neg_flag == 1) && (s_rnrm == 0b10000000000000000000000000000000)) {
                temp_a2 = (char)0b00000000;
                temp_a1 = (UInt16)0b1000000000000000;
                temp_a0 = (UInt16)0;
            } else {
                // ~x + 1 on Int64 is plain negation. No product exceeds 2^30 in magnitude, so the
                // negated value still fits in 32 bits, and bit 31 below gives its sign.
                if (neg_flag == 1)
                    s_rnrm = ~s_rnrm + 1;

                temp_a0 = (UInt16)(s_rnrm&0b00000000000000001111111111111111);
                temp_a1 = (UInt16)((s_rnrm >> 16) & 0b00000000000000001111111111111111);
                if ((s_rnrm & 0b10000000000000000000000000000000) == 0b10000000000000000000000000000000)
                    temp_a2 = (char)0b11111111;
                else
                    temp_a2 = (char)0b00000000;
            }

            // The 40-bit add runs limb by limb. Each limb adds only its low 15 bits (7 for a2), so
            // the top bit of that partial sum is the carry into the limb's sign bit. Adding both
            // sign bits to it gives a 0..3 count: bit 0 is the new top bit and bit 1 is the carry
            // into the next limb.
            answer = (UInt16)((temp_a0 & 0b0111111111111111) + (areg.a0 & 0b0111111111111111));
            answer1 = (char)(((temp_a0 & 0b1000000000000000) >> 15) + ((areg.a0 & 0b1000000000000000) >> 15) + ((answer & 0b1000000000000000) >> 15));
            areg.a0 = (UInt16)(((answer1&0b0000000000000001) << 15) + (answer & 0b0111111111111111));
            // The carry out of a0 enters here through bit 1 of answer1.
            answer= (UInt16)((temp_a1 & 0b0111111111111111)+ (areg.a1 & 0b0111111111111111)+ ((answer1 & 0b0000000000000010) >> 1));
            answer1 = (char)(((temp_a1 & 0b1000000000000000) >> 15) + ((areg.a1 & 0b1000000000000000) >> 15) + ((answer & 0b1000000000000000) >> 15));
            areg.a1 = (UInt16)(((answer1 & 0b0000000000000001) << 15) + (answer & 0b0111111111111111));
            // After this limb, bit 7 of answer is the carry into bit 39 and bit 1 of answer1 is
            // the carry out of bit 39. The saturation checks below need both.
            answer= (UInt16)((temp_a2 & 0b01111111) + (areg.a2 & 0b01111111) + ((answer1 & 0b0000000000000010) >> 1));
            answer1 = (char)(((temp_a2 & 0b10000000) >> 7) + ((areg.a2 & 0b10000000) >> 7) + ((answer & 0b10000000) >> 7));
            areg.a2 = (char)(((answer1 & 0b00000001) << 7) + (answer & 0b01111111));

            // Carry out of bit 39 without a carry into it means two negatives wrapped to a
            // positive, so the sum is clamped to the most negative value 0x80_0000_0000. The
            // reverse case means two positives wrapped negative, so it is clamped to
            // 0x7F_FFFF_FFFF. Example: 0x7F_FFFF_FFFF plus 1 has carry in 1 and carry out 0, so it
            // stays 0x7F_FFFF_FFFF and ov_flag becomes 1.
            if (((answer1 & 0b00000010) >> 1) == 0b1 && ((answer & 0b10000000) >> 7) == 0b0) {
                areg.a0 = 0;
                areg.a1 = 0;
                areg.a2 = (char)0b10000000;
            } else if (((answer1 & 0b00000010) >> 1) == 0b0 && ((answer & 0b10000000) >> 7) == 0b1) {
                areg.a0 = 0b1111111111111111;
                areg.a1 = 0b1111111111111111;
                areg.a2 = (char)0b01111111;
            }
            // Overflow is the carry into bit 39 XOR the carry out of it. ov_flag is written on
            // every call, so it is cleared when no clamp happened.
            psr.ov_flag = (((answer1 & 0b0000000000000010) >> 1)
                               ^ ((answer & 0b10000000) >> 7)) & 0b1;

        }

        /// <summary>
        /// Fractional multiply-accumulate: the product is doubled before the 40-bit saturating add.
        /// So 0x4000 * 0x4000 (0.5 * 0.5) adds 0x00_2000_0000, which is 0.25 in a1.
        /// </summary>
        private void mac(ref a_reg areg, UInt16 rn, UInt16 rm,ref psr_reg psr) {
            UInt16 temp_a0, temp_a1, answer1;
            char answer2, temp_a2;
            Int64 s_rnrm = s_mul(rn, rm);
            // The sign for a2 comes from bit 31 of the product before doubling. For 0x8000 *
            // 0x8000 = 0x40000000, the doubled value is 0x80000000 and a2 stays 0. So +1.0 is held
            // as 0x00_8000_0000 rather than turning negative.
            if (((s_rnrm >> 31) & 0b0000000000000001) == 0b0000000000000001)
                temp_a2 = (char)0b11111111;
            else
                temp_a2 = (char)0b00000000;
            
            s_rnrm = s_rnrm << 1;
            temp_a0 = (UInt16)(s_rnrm & 0b00000000000000001111111111111111);
            // The mask is the 32-bit literal 0xFFFF0000. Bits above 31 of the doubled product are
            // dropped because a2 already carries the sign.
            temp_a1 = (UInt16)((s_rnrm & 0b11111111111111110000000000000000) >> 16);
            answer1 = (UInt16)((areg.a0 & 0b0111111111111111) + (temp_a0 & 0b0111111111111111));
            answer2 = (char)(((areg.a0 & 0b1000000000000000) >> 15) + ((temp_a0 & 0b1000000000000000) >> 15) + ((answer1 & 0b1000000000000000) >> 15));
            areg.a0 = (UInt16)(((answer2 & 0b0000000000000001) << 15) + (answer1 & 0b0111111111111111));
            answer1 = (UInt16)((areg.a1 & 0b0111111111111111) + (temp_a1 & 0b0111111111111111) + ((answer2 & 0b0000000000000010) >> 1));
            answer2 = (char)(((areg.a1 & 0b1000000000000000) >> 15) + ((temp_a1 & 0b1000000000000000) >> 15) + ((answer1 & 0b1000000000000000) >> 15));
            areg.a1 = (UInt16)(((answer2 & 0b0000000000000001) << 15) + (answer1 & 0b0111111111111111));
            answer1 = (UInt16)((areg.a2 & 0b01111111) + (temp_a2 & 0b01111111) + ((answer2 & 0b0000000000000010) >> 1));
            answer2 = (char)(((areg.a2 & 0b10000000) >> 7) + ((temp_a2 & 0b10000000) >> 7) + ((answer1 & 0b10000000) >> 7));
            areg.a2 = (char)(((answer2 & 0b00000001) << 7) + (answer1 & 0b01111111));

            if (((answer2 & 0b00000010) >> 1) == 0b1 && ((answer1 & 0b10000000) >> 7) == 0b0) {
                areg.a0 = 0;
                areg.a1 = 0;
                areg.a2 = (char)0b10000000;
            } else if (((answer2 & 0b00000010) >> 1) == 0b0 && ((answer1 & 0b10000000) >> 7) == 0b1) {
                areg.a0 = 0b1111111111111111;
                areg.a1 = 0b1111111111111111;
                areg.a2 = (char)0b01111111;
            }

            psr.ov_flag = (((answer2 & 0b0000000000000010) >> 1) ^ ((answer1 & 0b10000000) >> 7)) & 0b1;

        }

        /// <summary>
        /// Same as mac, but the doubled product is subtracted from the accumulator, with the same
        /// sign handling and saturation.
        /// </summary>
        private void macn(ref a_reg areg, UInt16 rn, UInt16 rm, ref psr_reg psr) {
            UInt16 temp_a0, temp_a1, answer1;
            char answer2, temp_a2;
            Int64 s_rnrm = s_mul(rn,rm);
            if (((s_rnrm >> 31) & 0b0000000000000001) == 0b0000000000000001)
                temp_a2 = (char)0b11111111;
            else
                temp_a2 = (char)0b00000000;
            
            s_rnrm = s_rnrm << 1;
            temp_a0 = (UInt16)(s_rnrm & 0b00000000000000001111111111111111);
            temp_a1 = (UInt16)((s_rnrm & 0b11111111111111110000000000000000) >> 16);
            // The subtraction runs limb by limb. When a low 15-bit difference is negative it wraps
            // the UInt16, so its top bit is the borrow into the limb's sign bit. answer2 is a
            // small signed value from -2 to 1 stored in a char. Its bit 0 is the new top bit, and
            // bit 1 is set exactly when it was negative, which is a borrow out.
            answer1 = (UInt16)((areg.a0 & 0b0111111111111111) - (temp_a0 & 0b0111111111111111));
            answer2 = (char)(((areg.a0 & 0b1000000000000000) >> 15) - ((temp_a0 & 0b1000000000000000) >> 15) - ((answer1 & 0b1000000000000000) >> 15));
            areg.a0 = (UInt16)(((answer2 & 0b0000000000000001) << 15) + (answer1 & 0b0111111111111111));
            answer1 = (UInt16)((areg.a1 & 0b0111111111111111) - (temp_a1 & 0b0111111111111111) - ((answer2 & 0b0000000000000010) >> 1));
            answer2 = (char)(((areg.a1 & 0b1000000000000000) >> 15) - ((temp_a1 & 0b1000000000000000) >> 15) - ((answer1 & 0b1000000000000000) >> 15));
            areg.a1 = (UInt16)(((answer2 & 0b0000000000000001) << 15) + (answer1 & 0b0111111111111111));
            answer1 = (UInt16)((areg.a2 & 0b01111111) - (temp_a2 & 0b01111111) - ((answer2 & 0b0000000000000010) >> 1));
            answer2 = (char)(((areg.a2 & 0b10000000) >> 7) - ((temp_a2 & 0b10000000) >> 7) - ((answer1 & 0b10000000) >> 7));
            areg.a2 = (char)(((answer2 & 0b00000001) << 7) + (answer1 & 0b01111111));

            // The conditions mirror mac. A borrow into bit 39 without a borrow out means negative
            // minus positive came out positive, so the result is clamped to 0x80_0000_0000. A
            // borrow out without a borrow in means positive minus negative came out negative, so
            // it is clamped to 0x7F_FFFF_FFFF.
            if (((answer2 & 0b00000010) >> 1) == 0b0 && ((answer1 & 0b10000000) >> 7) == 0b1) {
                areg.a0 = 0;
                areg.a1 = 0;
                areg.a2 = (char)0b10000000;
            } else if (((answer2 & 0b00000010) >> 1) == 0b1 && ((answer1 & 0b10000000) >> 7) == 0b0) {
                areg.a0 = 0b1111111111111111;
                areg.a1 = 0b1111111111111111;
                areg.a2 = (char)0b01111111;
            }

            psr.ov_flag = (((answer2 & 0b0000000000000010) >> 1) ^ ((answer1 & 0b10000000) >> 7)) & 0b1;

        }

        /// <summary>
        /// Rounds the accumulator to its high word a1, and a0 is always cleared. round_type 1
        /// rounds half up: a0 of 0x8000 or more adds 1. round_type 0 rounds half to even: a0 above
        /// 0x8000 adds 1, and a0 exactly 0x8000 adds 1 only when a1 is odd. Any other round_type
        /// never rounds up. Example: a1 0x0003 with a0 0x8000 gives 0x0004 under type 0, while a1
        /// 0x0002 stays 0x0002.
        /// </summary>
        private void round_a(ref a_reg areg, int round_type, int sat_flag) {
            // Adding 1 to a value with a2 0x7F and a1 0xFFFF would carry into bit 39 and flip the
            // sign, so this value is only truncated.
            if ((areg.a2 == 127) && (areg.a1 == 65535)) {
                areg.a0 = 0;
            } else if (((round_type == 1) && ((areg.a0 & 0b1000000000000000) == 0b1000000000000000)) ||
                ((round_type == 0) && ((((areg.a0 & 0b1000000000000000) == 0b1000000000000000) && ((areg.a0 & 0b0111111111111111) != 0b0000000000000000)) 
                || (((areg.a1 & 0b0000000000000001) == 0b0000000000000001) && (areg.a0 == 0b1000000000000000))))) {
                UInt16 answer;
                char answer1;
                areg.a0 = 0;

                // The increment carries from a1 into a2 with the same bit split as the add
                // helpers.
                answer = (UInt16)((areg.a1 & 0b0111111111111111) + 1);
                answer1 = (char)(((areg.a1 & 0b1000000000000000) >> 15) + ((answer & 0b1000000000000000) >> 15));
                areg.a1 = (UInt16)((answer & 0b0111111111111111) + ((answer1 & 0b0000000000000001) << 15));
                answer = (UInt16)((areg.a2 & 0b01111111) + ((answer1 & 0b0000000000000010) >> 1));
                answer1 = (char)(((areg.a2 & 0b10000000) >> 7) + ((answer & 0b10000000) >> 7));
                areg.a2 = (char)((answer & 0b01111111) + ((answer1 & 0b00000001) << 7));

            } else areg.a0 = 0;

            // Saturation to the 16-bit range runs only when sat_flag is 0. The value fits when
            // bits 39 through 31 are all equal. Otherwise a1 and a2 become 0x7FFF and 0x00, or
            // 0x8000 and 0xFF. a0 is already 0 at this point.
            if (sat_flag == 0) {
                if (((areg.a2 & 0b10000000) == 0b00000000) && (((areg.a2 & 0b01111111) != 0) || ((areg.a1 & 0b1000000000000000)!=0))){
                    areg.a1 = 32767;
                    areg.a2 = (char)0b00000000;
                }
                else if(((areg.a2 & 0b10000000)==0b10000000)&&(((areg.a2 & 0b01111111) != 0b01111111) || ((areg.a1 & 0b1000000000000000)!=0b1000000000000000))) {
                    areg.a1 = 32768;
                    areg.a2 = (char)0b11111111;
                }
            }

        }

        /// <summary>
        /// Clamps the accumulator to the signed 32-bit range held in a1:a0. It fits when bits 39
        /// through 31 are all equal; otherwise it becomes 0xFF_8000_0000 or 0x00_7FFF_FFFF.
        /// Example: 0x01_0000_0000 becomes 0x00_7FFF_FFFF.
        /// </summary>
        private void sat_a(ref a_reg areg) {
            if (((areg.a2 & 0b10000000) == 0b10000000) && (((areg.a2 & 0b01111111) != 0b01111111) || ((areg.a1 & 0b1000000000000000)!=0b1000000000000000))) {
                areg.a0 = 0;
                areg.a1 = 32768;
                areg.a2 = (char)0b11111111;
            }else if(((areg.a2 & 0b10000000)==0b00000000)&&(((areg.a2 & 0b01111111) != 0) || ((areg.a1 & 0b1000000000000000)!=0))) {
                areg.a0 = 0b1111111111111111;
                areg.a1 = 32767;
                areg.a2 = (char)0b00000000;
            }
        }

        /// <summary>
        /// Reads the low word a0 as a saturated 16-bit integer. It fits only when bits 39 through
        /// 15 are all equal. Otherwise the result is 0x8000 for negative values and 0x7FFF for
        /// positive ones. Example: 0x00_0000_8000 gives 0x7FFF, and 0xFF_FFFF_8000 gives 0x8000.
        /// </summary>
        private UInt16 movs_a(a_reg areg) {
            UInt16 answer;
            if (((areg.a2 & 0b10000000) == 0b10000000) && (((areg.a2 & 0b01111111) != 0b01111111) || ((areg.a1 & 0b1111111111111111) != 0b1111111111111111) || ((areg.a0 & 0b1000000000000000)!=0b1000000000000000))) {
                answer = (UInt16)0b1000000000000000;
            } else if (((areg.a2 & 0b10000000) == 0b00000000) && (((areg.a2 & 0b01111111) != 0) || ((areg.a1 & 0b1111111111111111) != 0) || ((areg.a0 & 0b1000000000000000) != 0))) {
                answer = (UInt16)0b0111111111111111;
            }else  answer = areg.a0;

            return answer;
        }

        /// <summary>
        /// Returns the rounded high word, saturated to 16 bits, without changing the accumulator.
        /// Rounding follows the round_a rules, but saturation here is unconditional. Example: a1
        /// 0x7FFF, a0 0x8000 and round_type 1 round to a1 0x8000 with a2 0, which then saturates to
        /// 0x7FFF.
        /// </summary>
        private UInt16 movr_a(a_reg reg,int round_type) {
            UInt16 answer,temp_a1;
            char answer1,temp_a2;

            // Same guard as round_a: incrementing this top value would wrap the sign, so it is
            // taken unrounded.
            if ((reg.a2 == 127) && (reg.a1 == 65535)) {
                temp_a1 = reg.a1;
                temp_a2 = reg.a2;
            } else if (((round_type == 1) && ((reg.a0 & 0b1000000000000000) == 0b1000000000000000)) ||
                ((round_type == 0) && ((((reg.a0 & 0b1000000000000000) == 0b1000000000000000) && ((reg.a0 & 0b0111111111111111) != 0b0000000000000000))
                || (((reg.a1 & 0b0000000000000001) == 0b0000000000000001) && (reg.a0 == 0b1000000000000000))))) {
                answer = (UInt16)((reg.a1 & 0b0111111111111111) + 1);
                answer1 = (char)(((reg.a1 & 0b1000000000000000) >> 15) + ((answer & 0b1000000000000000) >> 15));
                temp_a1 = (UInt16)((answer & 0b0111111111111111) + ((answer1 & 0b0000000000000001) << 15));
                answer = (UInt16)((reg.a2&0b01111111) + ((answer1 & 0b0000000000000010) >> 1));
                answer1= (char)(((reg.a2&0b10000000)>>7)+((answer & 0b10000000) >> 7));
                temp_a2 = (char)((answer & 0b01111111) + ((answer1 & 0b00000001) << 7));

            } else {
                temp_a1 = reg.a1;
                temp_a2 = reg.a2;
            }

            if (((temp_a2& 0b10000000) == 0b00000000) && (((temp_a2 & 0b01111111) != 0) || (((temp_a1 & 0b1000000000000000)!=0)))) {
                return 32767;
            }else if(((temp_a2 & 0b10000000)==0b10000000)&&(((temp_a2 & 0b01111111) != 0b01111111) || ((temp_a1 & 0b1000000000000000)!=0b1000000000000000))){
                return (UInt16)32768;
            }
            else return temp_a1;
        }

        /// <summary>
        /// Signed compare, returning 1 or 0 as a UInt16. Words must be reinterpreted as Int16
        /// before the call: lt(-1, 0) is 1, while ltu(0xFFFF, 0) is 0.
        /// </summary>
        private UInt16 lt(Int16 rn, Int16 rm) {
            if (rn < rm)
                return (UInt16)0x0001;
            else return (UInt16)0x0000;
        }

        /// <summary>
        /// Unsigned counterpart of lt; le, gt and ge follow the same signed and unsigned pairing.
        /// </summary>
        private UInt16 ltu(UInt16 rn, UInt16 rm) {
            if (rn < rm)
                return (UInt16)0x0001;
            else return (UInt16)0x0000;
        }

        private UInt16 le(Int16 rn, Int16 rm) {
            if (rn <= rm)
                return (UInt16)0x0001;
            else return (UInt16)0x0000;
        }

        private UInt16 leu(UInt16 rn, UInt16 rm) {
            if (rn <= rm)
                return (UInt16)0x0001;
            else return (UInt16)0x0000;
        }

        private UInt16 gt(Int16 rn, Int16 rm) {
            if (rn > rm)
                return (UInt16)0x0001;
            else return (UInt16)0x0000;
        }

        private UInt16 gtu(UInt16 rn, UInt16 rm) {
            if (rn > rm)
                return (UInt16)0x0001;
            else return (UInt16)0x0000;
        }

        private UInt16 ge(Int16 rn,Int16 rm) {
            if (rn >= rm)
                return (UInt16)0x0001;
            else return (UInt16)0x0000;
        }

        private UInt16 geu(UInt16 rn,UInt16 rm) {
            if (rn >= rm)
                return (UInt16)0x0001;
            else return (UInt16)0x0000;
        }

        /// <summary>
        /// Compares raw words, so eq and ne do not depend on sign.
        /// </summary>
        private UInt16 eq(UInt16 rn,UInt16 rm) {
            if (rn == rm)
                return (UInt16)0x0001;
            else return (UInt16)0x0000;
        }

        private UInt16 ne(UInt16 rn,UInt16 rm) {
            if (rn != rm)
                return (UInt16)0x0001;
            else return (UInt16)0x0000;
        }


        /// <summary>
        /// imd &amp; 0xF selects one flag: 0 is c_flag, 1 is ov_flag, 2 is z_flag and 4 is cf_flag.
        /// Any other value, including 3, changes nothing.
        /// </summary>
        private void bitclr(ref psr_reg psr,UInt16 imd) {
            if ((imd & 0x0f) == 0)
                psr.c_flag = 0;
            if ((imd & 0x0f) == 1)
                psr.ov_flag = 0;
            if ((imd & 0x0f) == 2)
                psr.z_flag = 0;
            if ((imd & 0x0f) == 4)
                psr.cf_flag = 0;
        }

        /// <summary>
        /// Same selector as bitclr, setting the chosen flag to 1.
        /// </summary>
        private void bitset(ref psr_reg psr, UInt16 imd) {
            if ((imd & 0x0f) == 0)
                psr.c_flag = 1;
            if ((imd & 0x0f) == 1)
                psr.ov_flag = 1;
            if ((imd & 0x0f) == 2)
                psr.z_flag = 1;
            if ((imd & 0x0f) == 4)
                psr.cf_flag = 1;
        }



        /// <summary>
        /// Low 12 bits, 0..4095.
        /// </summary>
        private UInt16 get_dp_imd(UInt16 inst) {
            return (UInt16)(inst & 0b0000111111111111);
        }

        /// <summary>
        /// Bit 12 alone, 0 or 1.
        /// </summary>
        private UInt16 get_dp_op(UInt16 inst) {
            return (UInt16)((inst & 0b0001000000000000) >> 12);
        }

        /// <summary>
        /// Bits 10..3 as an 8-bit value, 0..255. This overlaps the rn field (bits 5..3) and the rm
        /// field (bits 8..6).
        /// </summary>
        private UInt16 get_rd_imd(UInt16 inst) {
            return (UInt16)((inst & 0b0000011111111000) >> 3);
        }

        /// <summary>
        /// Bits 10..0, 0..2047.
        /// </summary>
        private UInt16 get_ctr_imd(UInt16 inst) {
            return (UInt16)(inst & 0b0000011111111111);
        }

        /// <summary>
        /// Bits 6..3, 0..15, the same range as the imd &amp; 0xF selector in rev.
        /// </summary>
        private UInt16 get_rev_imd(UInt16 inst) {
            return (UInt16)((inst & 0b0000000001111000) >> 3);
        }

        /// <summary>
        /// Register fields: rd is bits 2..0, rn bits 5..3 and rm bits 8..6. Example: 0x01CA decodes
        /// to rd 2, rn 1 and rm 7.
        /// </summary>
        private UInt16 get_rd(UInt16 inst) {
            return (UInt16)(inst & 0b0000000000000111);
        }

        private UInt16 get_rn(UInt16 inst) {
            return (UInt16)((inst & 0b0000000000111000) >> 3);
        }

        private UInt16 get_rm(UInt16 inst) {
            return (UInt16)((inst & 0b0000000111000000) >> 6);
        }
        
    } 
}
