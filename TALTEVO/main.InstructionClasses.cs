/*
 * Simulates the core's instruction set: ordinary and immediate arithmetic, compares and
 * multiplies, psr bit and pointer operations, control flow, and parallel arithmetic combined with
 * memory loads. Each handler takes a 16-bit instruction word, gets register indices from get_rn,
 * get_rm and get_rd, and picks its operation from a bit field. Every handler reads and writes the
 * shared core_status: registers r, flag register psr, mode register pmr, accumulator areg, data
 * pointers dp0 and dp1, and the loop and link state. Of these handlers only ctr_fun writes PC.
 * pal_cal_fun loads XDM and YDM at dp0 and dp1 after its arithmetic, so each operation uses the
 * register values from before the loads.
 */
using System;
using System.Windows.Forms;

namespace TALTEVO
{
    public partial class main : Form
    {
        /***************************************************************************/
        /*常規運算命令*/
        private void cal_fun1(UInt16 inst)
        {
            /*指定對應的來源與目的暫存器*/
            UInt16 rn = get_rn(inst), rm = get_rm(inst), rd = get_rd(inst);

            // Bits 9-10 give four codes, so every value from 0 to 3 has a case and default is
            // never reached. max, min and lim cast their operands to Int16, so 0xFFFF compares as
            // -1.
            switch ((inst & 0x600) >> 9)
            {
                case 0:  /*max*/
                    core_status.r[rd] = max_ex((Int16)core_status.r[rn], (Int16)core_status.r[rm]);
                    break;
                case 1:  /*min*/
                    core_status.r[rd] = min_ex((Int16)core_status.r[rn], (Int16)core_status.r[rm]);
                    break;
                case 2:  /*lim*/
                    // lim clamps rd itself, with rn as the upper bound and rm as the lower bound.
                    core_status.r[rd] = lim((Int16)core_status.r[rd], (Int16)core_status.r[rn], (Int16)core_status.r[rm]);
                    break;
                case 3:  /*div*/
                    // div builds a 32-bit dividend from rn (high half) and rm (low half) and
                    // divides it by rd. It writes the quotient back into those two registers
                    // through ref and returns the remainder, which goes into rd. A pmr.sd_flag of
                    // 1 selects signed division.
                    core_status.r[rd] = div(ref core_status.r[rn],
                                            ref core_status.r[rm],
                                            core_status.r[rd],
                                            ref core_status.psr,
                                            core_status.pmr.sd_flag);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Every path writes rn and rm and returns a value for rd, so all three caller registers
        /// change even on division by zero. In that case ov_flag is set to 1 and fixed quotient
        /// patterns are written.
        /// </summary>
        private UInt16 div(ref UInt16 rn, ref UInt16 rm, UInt16 rd, ref psr_reg psr, int signed_flag)
        {
            UInt32 remainder, unsigned_dividend, old_rm, unsigned_divisor;
            // The signed quotient is 64 bits wide, so 0x8000:0x0000 over -1 gives 0x8000:0x0000
            // instead of overflowing.
            Int64 signed_dividend;
            Int32 signed_divisor;

            if (rd == 0)
                psr.ov_flag = 1;
            else
                psr.ov_flag = 0;

            // Example: rn 0x0001 and rm 0x0000 make the unsigned dividend 65536.
            unsigned_dividend = (UInt32)rn << 16;
            unsigned_dividend = unsigned_dividend + (UInt32)rm;

            // Shifting the Int32 left by 16 moves bit 15 of rn into the sign bit, so rn 0xFFFF and
            // rm 0xFFF9 give -7. The sum is then widened to Int64, keeping its sign.
            signed_dividend = ((Int32)rn << 16) + (Int32)rm;


            unsigned_divisor = (UInt32)rd;
            // The divisor is sign-extended for sdiv, so 0xFFFF divides as -1. unsigned_divisor
            // keeps it as 65535 for udiv.
            signed_divisor = (Int16)rd;

            // Division by zero does not throw. It returns the old rm as the remainder and picks
            // the quotient from the dividend's sign and the signed mode.
            if (rd == 0)  /*錯誤 rd=0*/
            {
                if (signed_flag == 1)  /*如果是sdiv*/
                {
                    // Negative dividend over zero gives the quotient 0x0000:0x0001 in rn:rm.
                    if ((rn & 0x8000) == 0x8000)  /*負數除以0*/
                    {
                        old_rm = (UInt32)rm;
                        rm = 1;
                        rn = 0;
                        return (UInt16)old_rm;
                    }
                    else					/*正數除以0*/
                    {
                        // A non-negative dividend over zero gives the quotient 0xFFFF:0xFFFF in
                        // rn:rm, the same result as the udiv case below.
                        old_rm = (UInt32)rm;
                        rm = 0xffff;
                        rn = 0xffff;
                        return (UInt16)old_rm;
                    }
                }
                else /*如果是udiv*/
                {
                    old_rm = (UInt32)rm;
                    rm = 0xffff;
                    rn = 0xffff;
                    return (UInt16)old_rm;
                }
            }
            else
            {
                // signed_flag comes from pmr.sd_flag, and any value other than 1 takes the
                // unsigned path.
                if (signed_flag == 1)
                {
                    // The remainder must be taken before signed_dividend is overwritten by the
                    // quotient. C# remainders take the dividend's sign, so -7 / 2 leaves quotient
                    // -3 and remainder -1 (0xFFFF once narrowed).
                    remainder = (UInt32)(signed_dividend % signed_divisor);
                    signed_dividend = signed_dividend / signed_divisor;

                    // Masking takes bits 16-31 of the 64-bit quotient as the new rn and bits 0-15
                    // as rm. Bits above 31 are dropped.
                    rn = (UInt16)((signed_dividend & 0xffff0000) >> 16);
                    rm = (UInt16)(signed_dividend & 0x0000ffff);
                    return (UInt16)remainder;
                }
                else
                {
                    // Example: 0x0001:0x0000 over 3 gives quotient 21845 and remainder 1, so rn
                    // becomes 0, rm 0x5555 and rd 1. A divisor of 0xFFFF counts as 65535 on this
                    // path.
                    remainder = unsigned_dividend % unsigned_divisor;
                    unsigned_dividend = unsigned_dividend / unsigned_divisor;

                    rn = (UInt16)((unsigned_dividend & 0xffff0000) >> 16);
                    rm = (UInt16)(unsigned_dividend & 0x0000ffff);
                    return (UInt16)remainder;
                }
            }
        }


        /***************************************************************************/
        //常規立即數命令

        private void rev_imd(UInt16 inst)
        {
            // The second operand is an immediate from get_rev_imd, not a register, and rd is both
            // source and destination.
            UInt16 rd = get_rd(inst), imd = get_rev_imd(inst);

            // Bits 7-9 give codes 0-7, and codes 5-7 leave rd unchanged. Codes 2 and 4 run the
            // same shl call. The shift helpers receive psr by ref, but rev does not take psr.
            switch ((inst & 0x380) >> 7)
            {
                case 0:
                    core_status.r[rd] = rev(core_status.r[rd], imd);
                    break;
                case 1:
                    core_status.r[rd] = ashr(core_status.r[rd], imd, ref core_status.psr);
                    break;
                case 2:
                    core_status.r[rd] = shl(core_status.r[rd], imd, ref core_status.psr);
                    break;
                case 3:
                    core_status.r[rd] = lshr(core_status.r[rd], imd, ref core_status.psr);
                    break;
                case 4:
                    core_status.r[rd] = shl(core_status.r[rd], imd, ref core_status.psr);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns sr2 unchanged.
        /// </summary>
        UInt16 mov_sr1_sr2(UInt16 sr2)
        {
            return sr2;

        }

        private void cal_fun2(UInt16 inst)
        {
            // Two-register form: rd is both the first operand and the destination, and rn is the
            // second operand.
            UInt16 rd = get_rd(inst), rn = get_rn(inst);

            // Bits 6-10 give codes 0-31, but only 0-18 have cases, so codes 19-31 leave every
            // register and flag unchanged.
            switch ((inst & 0x7C0) >> 6)
            {
                case 0:  /*addc*/
                    // The add and subtract helpers receive psr by ref. The and, or and xor cases
                    // below are computed inline and leave psr as it was.
                    core_status.r[rd] = addc(core_status.r[rd], core_status.r[rn], ref core_status.psr);

                    break;
                case 1: /*add*/
                    core_status.r[rd] = add(core_status.r[rd], core_status.r[rn], ref core_status.psr);

                    break;
                case 2:
                    core_status.r[rd] = subb(core_status.r[rd], core_status.r[rn], ref core_status.psr);

                    break;
                case 3:
                    core_status.r[rd] = sub(core_status.r[rd], core_status.r[rn], ref core_status.psr);

                    break;
                case 4:
                    // The bitwise operators promote to int, so the result is cast back to UInt16.
                    core_status.r[rd] = (UInt16)(core_status.r[rd] & core_status.r[rn]);

                    break;
                case 5:
                    core_status.r[rd] = (UInt16)(core_status.r[rd] | core_status.r[rn]);

                    break;
                case 6:
                    core_status.r[rd] = (UInt16)(core_status.r[rd] ^ core_status.r[rn]);

                    break;
                case 7:
                    // Cases 7-10 shift by the value in register rn, in the same order as the
                    // immediate forms in rev_imd. Cases 8 and 10 both call shl.
                    core_status.r[rd] = ashr(core_status.r[rd], core_status.r[rn], ref core_status.psr);

                    break;
                case 8:
                    core_status.r[rd] = shl(core_status.r[rd], core_status.r[rn], ref core_status.psr);

                    break;
                case 9:
                    core_status.r[rd] = lshr(core_status.r[rd], core_status.r[rn], ref core_status.psr);

                    break;
                case 10:
                    core_status.r[rd] = shl(core_status.r[rd], core_status.r[rn], ref core_status.psr);

                    break;
                case 11:
                    // clb_rn reads only rn, and the old value of rd is discarded.
                    core_status.r[rd] = clb_rn(core_status.r[rn]);

                    break;
                case 12:
                    core_status.r[rd] = 0;  /*clr rd*/
                    break;
                case 13:
                    // incr and decr wrap without touching flags: 0xFFFF plus one becomes 0, and 0
                    // minus one becomes 0xFFFF.
                    core_status.r[rd]++;  /*incr*/
                    break;
                case 14:
                    core_status.r[rd]--; /*decr*/
                    break;
                case 15:
                    // ~ yields an int, so the cast keeps only the low 16 bits: 0x00F0 becomes
                    // 0xFF0F.
                    core_status.r[rd] = (UInt16)(~core_status.r[rd]);  /*inv*/
                    break;
                case 16:
                    core_status.r[rd] = neg_rd(core_status.r[rd]);
                    break;
                case 17:
                    core_status.r[rd] = abs_rd(core_status.r[rd]);
                    break;
                case 18:
                    // The source here is the accumulator areg, passed by ref, not a general
                    // register.
                    core_status.r[rd] = clb_a(ref core_status.areg);
                    break;
                default:
                    break;
            }
        }

        /**************************************************************************/
        //條件運算命令
        private void cal_fun3(UInt16 inst)
        {
            // Only rn and rm are decoded: compares write cf_flag and the multiply forms write the
            // accumulator, so no rd is needed.
            UInt16 rn = get_rn(inst), rm = get_rm(inst);

            // Bits 9-10 are moved down to bits 3-4 and added to the low three bits, so the case is
            // field*8 + low. Example: 0x0202 gives 8 + 2 = 10. Codes 0-9 set only cf_flag, 16-25
            // write the accumulator (20-25 also ov_flag), and 10-15 and 26-31 do nothing.
            switch ((inst & 0x7) + ((inst & 0x600) >> 6))
            {
                case 0:
                    // The signed compares cast both registers to Int16, while the u-suffixed ones
                    // compare raw UInt16. So 0xFFFF against 1 is compared as -1 in the signed
                    // forms and as 65535 in the unsigned forms.
                    core_status.psr.cf_flag = lt((Int16)core_status.r[rn], (Int16)core_status.r[rm]);
                    break;
                case 1:
                    core_status.psr.cf_flag = ltu(core_status.r[rn], core_status.r[rm]);
                    break;
                case 2:
                    core_status.psr.cf_flag = le((Int16)core_status.r[rn], (Int16)core_status.r[rm]);
                    break;
                case 3:
                    core_status.psr.cf_flag = leu(core_status.r[rn], core_status.r[rm]);
                    break;
                case 4:
                    core_status.psr.cf_flag = gt((Int16)core_status.r[rn], (Int16)core_status.r[rm]);
                    break;
                case 5:
                    core_status.psr.cf_flag = gtu(core_status.r[rn], core_status.r[rm]);
                    break;
                case 6:
                    core_status.psr.cf_flag = ge((Int16)core_status.r[rn], (Int16)core_status.r[rm]);
                    break;
                case 7:
                    core_status.psr.cf_flag = geu(core_status.r[rn], core_status.r[rm]);
                    break;
                case 8:
                    core_status.psr.cf_flag = eq(core_status.r[rn], core_status.r[rm]);
                    break;
                case 9:
                    core_status.psr.cf_flag = ne(core_status.r[rn], core_status.r[rm]);
                    break;
                case 16:
                    // The three plain multiply forms receive no psr argument, while the mac forms
                    // pass psr by ref.
                    Imulu(ref core_status.areg, core_status.r[rn], core_status.r[rm]);
                    break;
                case 17:
                    Imul(ref core_status.areg, core_status.r[rn], core_status.r[rm]);
                    break;
                case 18:
                    mul(ref core_status.areg, core_status.r[rn], core_status.r[rm]);
                    break;
                case MULR_OP:
                    // The rounded variants first run the multiply or accumulate and then call
                    // round_a with pmr.rf_flag and pmr.sat_flag, so rounding applies to the
                    // updated accumulator.
                    mul(ref core_status.areg, core_status.r[rn], core_status.r[rm]);
                    round_a(ref core_status.areg, core_status.pmr.rf_flag, core_status.pmr.sat_flag);
                    break;
                case LMAC_OP:
                    // Imac's last argument is 0 here and 1 for LMACN_OP, which is the only
                    // difference between the two cases.
                    Imac(ref core_status.areg, core_status.r[rn], core_status.r[rm], ref core_status.psr, 0);
                    break;
                case LMACN_OP:
                    Imac(ref core_status.areg, core_status.r[rn], core_status.r[rm], ref core_status.psr, 1);
                    break;
                case MAC_OP:
                    mac(ref core_status.areg, core_status.r[rn], core_status.r[rm], ref core_status.psr);
                    break;
                case MACN_OP:
                    macn(ref core_status.areg, core_status.r[rn], core_status.r[rm], ref core_status.psr);
                    break;
                case MACR_OP:
                    mac(ref core_status.areg, core_status.r[rn], core_status.r[rm], ref core_status.psr);
                    round_a(ref core_status.areg, core_status.pmr.rf_flag, core_status.pmr.sat_flag);
                    break;
                case MACNR_OP:
                    macn(ref core_status.areg, core_status.r[rn], core_status.r[rm], ref core_status.psr);
                    round_a(ref core_status.areg, core_status.pmr.rf_flag, core_status.pmr.sat_flag);

                    break;
                default:
                    break;
            }

        }

        private void cal_fun4(UInt16 inst)
        {

            // The immediate feeds only the psr bit cases, and the other cases ignore it.
            UInt16 imd = get_rev_imd(inst);

            // Bits 7-10 give codes 0-15, and codes 9-15 do nothing.
            switch ((inst & 0x780) >> 7)
            {
                case 0:
                    // imd selects what bitclr and bitset change in psr.
                    bitclr(ref core_status.psr, imd);
                    break;
                case 1:
                    bitset(ref core_status.psr, imd);
                    break;
                case 2:
                    // Cases 2-5 step a data pointer by one without touching memory. pal_cal_fun
                    // reads XDM and YDM at these pointers.
                    core_status.dp0++;
                    break;
                case 3:
                    core_status.dp1++;
                    break;
                case 4:
                    core_status.dp0--;
                    break;
                case 5:
                    core_status.dp1--;
                    break;
                case 6:
                    // Clearing the accumulator zeroes all three parts: a0, a1 and a2.
                    core_status.areg.a0 = core_status.areg.a1 = 0;
                    core_status.areg.a2 = '\0';
                    break;
                case 7:
                    // round_a and sat_a act on areg in place, and no general register changes.
                    round_a(ref core_status.areg, core_status.pmr.rf_flag, core_status.pmr.sat_flag);
                    break;
                case 8:
                    sat_a(ref core_status.areg);
                    break;
                default:
                    break;
            }
        }

        /**************************************************************************/
        //控制程式指令

        private void ctr_fun(UInt16 inst)
        {
            // rd_value is read once before any branch, so every jump uses the register value as it
            // was on entry.
            UInt16 rd = get_rd(inst), imd, rd_value = core_status.r[rd];

            // imd is decoded for every instruction, but only the forms with bits 11-12 set read
            // it.
            imd = get_ctr_imd(inst);

            // Bits 11-12 equal to zero select the register-based and loop operations. Any other
            // value selects an immediate jump form.
            if ((inst & 0x1800) == 0)
            {
                // Codes without a case, such as 1-3, leave PC unchanged, and so does trap2.
                switch ((inst & PAL_MACR_D_OP) >> 3)
                {
                    case 0:   //nop
                        core_status.PC++;
                        break;
                    case 4:  //adr rd
                        core_status.PC = rd_value;
                        break;
                    case 5: /*adrr rd*/
                        // adrr adds rd to the current PC without the +1 that nop uses. An offset
                        // of 1 reaches the next instruction, and 0 leaves PC where it is.
                        core_status.PC += rd_value;
                        break;
                    case 6:
                        // If cf_flag is not 1, execution falls through to the next instruction.
                        // The compares in cal_fun3 set this flag.
                        if (core_status.psr.cf_flag == 1)
                            core_status.PC = rd_value;
                        else
                            core_status.PC++;
                        break;
                    case 7:
                        if (core_status.psr.cf_flag == 1)
                            core_status.PC += rd_value;
                        else
                            core_status.PC++;
                        break;
                    case 8:  /*loop1*/
                        // loop_f indexes three slots used as a downward ring: 0 wraps to 3 before
                        // the decrement, so starting from 0, successive loop1 instructions use
                        // slots 2, 1, 0, then 2 again. Example: loop_f 0 and PC 0x10 with lir 4
                        // and loop 5 store start 0x11, end 0x14 and count 5 in slot 2.
                        if (core_status.loop_f == 0) core_status.loop_f = 3;

                        core_status.loop_f--;

                        core_status.loop_s[core_status.loop_f] = (UInt16)(core_status.PC + 1);

                        // A lir of 0 counts as 1 and a loop of 0 counts as 1, so the stored end is
                        // at least PC+1 and the stored count is at least 1.
                        core_status.loop_e[core_status.loop_f] = (UInt16)(core_status.PC + ((core_status.lir == 0) ? 1 : core_status.lir));

                        core_status.loop_c[core_status.loop_f] = (UInt16)((core_status.loop == 0) ? 1 : core_status.loop);

                        core_status.PC++;
                        break;
                    case 9: /*trap2*/
                        break;
                    case 10:  /*jalr */
                        // jalr saves PC+1 in lnkr before jumping, and case 11 later jumps back to
                        // lnkr.
                        core_status.lnkr = (UInt16)(core_status.PC + 1);
                        core_status.PC = rd_value;
                        break;
                    case 11:
                        // The return leaves lnkr as it is.
                        core_status.PC = core_status.lnkr;
                        break;
                    case 12:
                        core_status.PC++;
                        break;
                    case 13:
                        // Case 13 moves loop_f with the same 0-to-3 wrap as loop1 but stores no
                        // loop state.
                        if (core_status.loop_f == 0) core_status.loop_f = 3;
                        core_status.loop_f--;
                        core_status.PC++;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // In this branch the field is 1-3, so default is never reached. The target is the
                // immediate from get_ctr_imd, used as an absolute address.
                switch ((inst & 0x1800) >> 11)
                {
                    case 1:  /*jal imd*/
                        // jal keeps a single return address in lnkr, so a later jal or jalr
                        // overwrites it.
                        core_status.lnkr = (UInt16)(core_status.PC + 1);
                        core_status.PC = imd;
                        break;
                    case 2:  /*jmpa imd*/
                        core_status.PC = imd;
                        break;
                    case 3:
                        // Conditional absolute jump: cf_flag 1 jumps to imd, and otherwise PC
                        // advances by one.
                        if (core_status.psr.cf_flag == 1)
                            core_status.PC = imd;
                        else
                            core_status.PC++;
                        break;
                    default:
                        break;
                }
            }
        }

        private void pal_cal_fun(UInt16 inst)
        {
            // Here rn and rm are the sources and rd is only the destination, unlike cal_fun2,
            // where rd is also a source.
            UInt16 rd = get_rd(inst), rn = get_rn(inst), rm = get_rm(inst);
            /*處理zr的apl運算*/

            switch ((inst & 0x1E00) >> 9)
            {
                // Bits 9-12 pick the operation, and only codes 0-3 act in this switch. The result
                // is written before rn and rm are reloaded from XDM[dp0] and YDM[dp1], and the
                // pointers do not move. If rd names rn or rm, the load overwrites the result.
                case 0:  /*addc & dm1*/
                    core_status.r[rd] = addc(core_status.r[rn], core_status.r[rm], ref core_status.psr);
                    core_status.r[rn] = XDM[core_status.dp0];
                    core_status.r[rm] = YDM[core_status.dp1];
                    break;
                case 1:
                    core_status.r[rd] = add(core_status.r[rn], core_status.r[rm], ref core_status.psr);
                    core_status.r[rn] = XDM[core_status.dp0];
                    core_status.r[rm] = YDM[core_status.dp1];
                    break;
                case 2:
                    core_status.r[rd] = subb(core_status.r[rn], core_status.r[rm], ref core_status.psr);
                    core_status.r[rn] = XDM[core_status.dp0];
                    core_status.r[rm] = YDM[core_status.dp1];
                    break;
                case 3:
                    core_status.r[rd] = sub(core_status.r[rn], core_status.r[rm], ref core_status.psr);
                    core_status.r[rn] = XDM[core_status.dp0];
                    core_status.r[rm] = YDM[core_status.dp1];
                    break;
                default:
                    break;
            }

            // This switch rebuilds the code as field*8 plus bits 0-2, so fields 0-3 give at most
            // 31 and never match these cases. Example: field 10 with low bits 3 gives 83, which
            // multiplies and then rounds. Cases 80-89 call the same helpers in the same order as
            // cal_fun3's accumulator cases and post-increment both pointers. Cases 112-121 do the
            // same with post-decrement, and all other values do nothing.
            switch (((inst & 0x1E00) >> 6) + (inst & 0x7))
            {
                case 80:
                    Imulu(ref core_status.areg, core_status.r[rn], core_status.r[rm]);
                    // The post-increment reads at the old pointer and then advances it, so dp0 at
                    // 5 loads XDM[5] and leaves dp0 at 6. The multiply above already used the
                    // register values from before this load.
                    core_status.r[rn] = XDM[core_status.dp0++];
                    core_status.r[rm] = YDM[core_status.dp1++];
                    break;
                case 81:
                    Imul(ref core_status.areg, core_status.r[rn], core_status.r[rm]);
                    core_status.r[rn] = XDM[core_status.dp0++];
                    core_status.r[rm] = YDM[core_status.dp1++];
                    break;
                case 82:
                    mul(ref core_status.areg, core_status.r[rn], core_status.r[rm]);
                    core_status.r[rn] = XDM[core_status.dp0++];
                    core_status.r[rm] = YDM[core_status.dp1++];
                    break;
                case 83:
                    mul(ref core_status.areg, core_status.r[rn], core_status.r[rm]);
                    round_a(ref core_status.areg, core_status.pmr.rf_flag, core_status.pmr.sat_flag);
                    core_status.r[rn] = XDM[core_status.dp0++];
                    core_status.r[rm] = YDM[core_status.dp1++];
                    break;
                case 84:
                    Imac(ref core_status.areg, core_status.r[rn], core_status.r[rm], ref core_status.psr, 0);
                    core_status.r[rn] = XDM[core_status.dp0++];
                    core_status.r[rm] = YDM[core_status.dp1++];
                    break;
                case 85:
                    Imac(ref core_status.areg, core_status.r[rn], core_status.r[rm], ref core_status.psr, 1);
                    core_status.r[rn] = XDM[core_status.dp0++];
                    core_status.r[rm] = YDM[core_status.dp1++];
                    break;
                case 86:
                    mac(ref core_status.areg, core_status.r[rn], core_status.r[rm], ref core_status.psr);
                    core_status.r[rn] = XDM[core_status.dp0++];
                    core_status.r[rm] = YDM[core_status.dp1++];
                    break;
                case 87:
                    macn(ref core_status.areg, core_status.r[rn], core_status.r[rm], ref core_status.psr);
                    core_status.r[rn] = XDM[core_status.dp0++];
                    core_status.r[rm] = YDM[core_status.dp1++];
                    break;
                case 88:
                    mac(ref core_status.areg, core_status.r[rn], core_status.r[rm], ref core_status.psr);
                    // The flags are cast here but passed uncast in the sibling cases, so round_a
                    // receives the same values either way for flags from 0 to 65535.
                    round_a(ref core_status.areg, (UInt16)core_status.pmr.rf_flag, (UInt16)core_status.pmr.sat_flag);
                    core_status.r[rn] = XDM[core_status.dp0++];
                    core_status.r[rm] = YDM[core_status.dp1++];
                    break;
                case 89:
                    macn(ref core_status.areg, core_status.r[rn], core_status.r[rm], ref core_status.psr);
                    round_a(ref core_status.areg, core_status.pmr.rf_flag, core_status.pmr.sat_flag);
                    core_status.r[rn] = XDM[core_status.dp0++];
                    core_status.r[rm] = YDM[core_status.dp1++];
                    break;
                /*處理DM1a*/
                case 112:
                    // Post-decrement: dp0 at 5 loads XDM[5] and leaves dp0 at 4.
                    Imulu(ref core_status.areg, core_status.r[rn], core_status.r[rm]);
                    core_status.r[rn] = XDM[core_status.dp0--];
                    core_status.r[rm] = YDM[core_status.dp1--];
                    break;
                case 113:
                    Imul(ref core_status.areg, core_status.r[rn], core_status.r[rm]);
                    core_status.r[rn] = XDM[core_status.dp0--];
                    core_status.r[rm] = YDM[core_status.dp1--];
                    break;
                case 114:
                    mul(ref core_status.areg, core_status.r[rn], core_status.r[rm]);
                    core_status.r[rn] = XDM[core_status.dp0--];
                    core_status.r[rm] = YDM[core_status.dp1--];
                    break;
                case 115:
                    mul(ref core_status.areg, core_status.r[rn], core_status.r[rm]);
                    round_a(ref core_status.areg, core_status.pmr.rf_flag, core_status.pmr.sat_flag);
                    core_status.r[rn] = XDM[core_status.dp0--];
                    core_status.r[rm] = YDM[core_status.dp1--];
                    break;
                case 116:
                    Imac(ref core_status.areg, core_status.r[rn], core_status.r[rm], ref core_status.psr, 0);
                    core_status.r[rn] = XDM[core_status.dp0--];
                    core_status.r[rm] = YDM[core_status.dp1--];
                    break;
                case 117:
                    Imac(ref core_status.areg, core_status.r[rn], core_status.r[rm], ref core_status.psr, 1);
                    core_status.r[rn] = XDM[core_status.dp0--];
                    core_status.r[rm] = YDM[core_status.dp1--];
                    break;
                case 118:
                    mac(ref core_status.areg, core_status.r[rn], core_status.r[rm], ref core_status.psr);
                    core_status.r[rn] = XDM[core_status.dp0--];
                    core_status.r[rm] = YDM[core_status.dp1--];
                    break;
                case 119:
                    macn(ref core_status.areg, core_status.r[rn], core_status.r[rm], ref core_status.psr);
                    core_status.r[rn] = XDM[core_status.dp0--];
                    core_status.r[rm] = YDM[core_status.dp1--];
                    break;
                case 120:
                    mac(ref core_status.areg, core_status.r[rn], core_status.r[rm], ref core_status.psr);
                    round_a(ref core_status.areg, core_status.pmr.rf_flag, core_status.pmr.sat_flag);
                    core_status.r[rn] = XDM[core_status.dp0--];
                    core_status.r[rm] = YDM[core_status.dp1--];
                    break;
                case 121:
                    macn(ref core_status.areg, core_status.r[rn], core_status.r[rm], ref core_status.psr);
                    round_a(ref core_status.areg, core_status.pmr.rf_flag, core_status.pmr.sat_flag);
                    core_status.r[rn] = XDM[core_status.dp0--];
                    core_status.r[rm] = YDM[core_status.dp1--];
                    break;
                default:
                    break;
            }


        }

        /// <summary>
        /// The Int16 parameters make the compare signed, and the cast back keeps the bit pattern:
        /// 0xFFFF (-1) against 1 returns 1. A tie returns rn, which has the same value as rm.
        /// </summary>
        private UInt16 max_ex(Int16 rn, Int16 rm)
        {
            if (rn >= rm)
                return (UInt16)rn;
            else
                return (UInt16)rm;
        }

        /// <summary>
        /// Uses the same signed compare as max_ex, so 0xFFFF against 1 returns 0xFFFF.
        /// </summary>
        private UInt16 min_ex(Int16 rn, Int16 rm)
        {
            if (rn >= rm)
                return (UInt16)rm;
            else
                return (UInt16)rn;
        }

        /// <summary>
        /// rn is the upper bound and rm the lower, checked in that order: rd 50 with bounds 10 and
        /// -5 gives 10, and rd -10 gives 0xFFFB (-5). If rn is below rm the upper check wins, so rd
        /// 3 with rn 0 and rm 5 gives 0.
        /// </summary>
        private UInt16 lim(Int16 rd, Int16 rn, Int16 rm)
        {
            if (rd > rn)
                return (UInt16)rn;
            else if (rd < rm)
                return (UInt16)rm;
            else
                return (UInt16)rd;
        }
    }
}
