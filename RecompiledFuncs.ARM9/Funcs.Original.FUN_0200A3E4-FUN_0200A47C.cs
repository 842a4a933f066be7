/*
 * Three routines run ARM Thumb code against the registers in RecompContext, adding
 * instruction-fetch and memory timing to Scheduler.Cycles and checking for due events at loop
 * heads. FUN_0200A3E4 returns 0x20 in R0 when bit 29 of the word at 0x02FFFC00 is clear. Otherwise
 * it calls FUN_0200A300 with R0=0xD6 and R1=0, writes a masked value derived from the word at
 * 0x02FFFAE0 to 0x040001A4, waits for bit 23 there, and returns the word read from 0x04100010.
 * FUN_0200A47C calls FUN_0200A300 with R0=0xB5, does a similar write, then waits for bit 31 at
 * 0x040001A4 to clear. FUN_0200A438 treats its R0 argument as a mask and returns early unless the
 * result of FUN_0200A3E4 shares a bit with it; otherwise it calls FUN_0200A47C and loops over
 * helper calls until FUN_0200A3E4 returns a value with bit 5 set. Each function can be re-entered
 * at a block label through the pending-resume mechanism.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

/// <summary>
/// Recompiled functions from ARM9 main binary.
/// </summary>
public static partial class Funcs
{
    /// <summary>
    /// Original uncorrected versions of functions.
    /// </summary>
    public static partial class Original
    {
        /// <summary>
        /// Address: 0x0200A3E4
        /// </summary>
        public static void FUN_0200A3E4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x200A3E4); // entry
            // lr is the entry link register with bit 0 cleared. Each exit compares the popped
            // return address against it to choose between a plain return and a redirected jump.
            uint lr = ctx.R14 & ~1u;
            // When an earlier unwind left a resume pending, control jumps straight to the recorded
            // block and skips the prologue. Registers such as R2 and R4 must then already hold the
            // values that block expects.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200A3F6)) goto block_0200A3F6;
                if (Recomp.TakePendingResume(0x0200A3FE)) goto block_0200A3FE;
                if (Recomp.TakePendingResume(0x0200A418)) goto block_0200A418;
            }
            // The fetch cost of this block's 7 instructions is charged first. HandleEvents runs
            // whenever the running total reaches Scheduler.NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A3E0, 7, true);
            Recomp.NoteBlock(ctx, 0x0200A3E4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200A3E4);
            // Pushes R4 and LR as one two-word store, with R4 at SP-8 and LR at SP-4, then lowers
            // SP by 8. Both exits pop them back from the same layout.
            uint __sp_pre_0 = ctx.R13;
            Memory.Write32(__sp_pre_0 - 8u, ctx.R4);
            Memory.Write32(__sp_pre_0 - 8u + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_pre_0 - 8u, 2, true);
            ctx.R13 = (__sp_pre_0 - 8u);
            // Charges for the word read at 0x0200A424; the next line sets the loaded value
            // directly.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200A424);
            ctx.R0 = 0x02FFFC00u;
            ctx.R4 = 2;
            ctx.R0 = Loads.Word(ctx.R0);
            // R4 becomes 2 << 28 = 0x20000000, which is bit 29. C takes bit 4 of the old R4, the
            // last bit shifted out, which is 0 here.
            uint __shl_3_63 = ctx.R4 << 28;
            ctx.C = ((ctx.R4 & 0x10) != 0);
            ctx.R4 = __shl_3_63;
            uint __and_3_64 = ctx.R0 & ctx.R4;
            ctx.Z = __and_3_64 == 0;
            // If bit 29 of the word at 0x02FFFC00 is set, the long path is taken; if it is clear,
            // the function returns 0x20.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A3F6, true);
                goto block_0200A3F6;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200A3E0, 2, true);
            // Fast path: this is a flag-setting move of 0x20 into R0, the return value.
            uint __mov_r1_to_r0_3_68 = 0x20u;
            ctx.N = (int)__mov_r1_to_r0_3_68 < 0;
            ctx.Z = __mov_r1_to_r0_3_68 == 0;
            ctx.R0 = __mov_r1_to_r0_3_68;
            // Pops R4 and the return address. If the address differs from the entry lr, it goes to
            // a local block. An address from 0x0200A3E6 up to 0x0200A437 raises JumpError, and any
            // other address goes to IndirectJump followed by TailJump.
            uint __sp_save_21 = ctx.R13;
            uint __sp_late_22 = __sp_save_21;
            ctx.R4 = Memory.Read32(__sp_late_22);
            uint __sp_popv_clr_22 = Memory.Read32(__sp_late_22 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_late_22, 2, false);
            ctx.R13 = (__sp_save_21 + 8u);
            Scheduler.Cycles += CPUTiming.JumpCycles(__sp_popv_clr_22, (__sp_popv_clr_22 & 1u) != 0);
            if ((__sp_popv_clr_22 & ~(uint)1) != lr)
            {
                switch (__sp_popv_clr_22 & ~(uint)1)
                {
                    case 0x0200A3F6: goto block_0200A3F6;
                    case 0x0200A418: goto block_0200A418;
                }
                if ((__sp_popv_clr_22 & ~(uint)1) - 0x0200A3E6u < 0x52u) throw Recomp.JumpError("FUN_0200A3E4", 0x0200A3F4, __sp_popv_clr_22);
                uint __addr_clr_ret_22 = ctx.R14; Recomp.IndirectJump(ctx, __sp_popv_clr_22); Recomp.TailJump(ctx, __addr_clr_ret_22, lr);
            }
            // Plain return: the CPSR T bit (bit 5) is set from bit 0 of R14, which selects Thumb
            // or ARM state for the caller.
            uint __bx_3_32 = ctx.R14;
            uint __bx_3_33 = __bx_3_32 & 1u;
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__bx_3_33 & 0x1u) << 5), 0xFF);
            return;
            block_0200A3F6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A3E0, 4, true);
            // Sets R0=0xD6 and R1=0 as the arguments for FUN_0200A300.
            uint __mov_r1_to_r0_3_41 = 0xD6u;
            ctx.N = (int)__mov_r1_to_r0_3_41 < 0;
            ctx.Z = __mov_r1_to_r0_3_41 == 0;
            ctx.R0 = __mov_r1_to_r0_3_41;
            uint __mov_r1_to_r0_3_40 = 0x0u;
            ctx.N = (int)__mov_r1_to_r0_3_40 < 0;
            ctx.Z = __mov_r1_to_r0_3_40 == 0;
            ctx.R1 = __mov_r1_to_r0_3_40;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A300, true);
            // R14 holds the return address 0x0200A3FE with bit 0 set for Thumb. PushActiveCall
            // records it without that bit so an unwind can resume at block_0200A3FE. If an unwind
            // cannot resume here, the function leaves at once.
            ctx.R14 = 0x0200A3FF;
            Recomp.PushActiveCall(0x0200A3FE);
            Funcs.FUN_0200A300(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A3FE)) return;
            block_0200A3FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A3E0, 1, true) + CPUTiming.FetchCycles(0x0200A400, 12, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200A428);
            // R2 ends up holding a copy of the word at 0x02FFFAE0.
            ctx.R0 = 0x02FFFAE0u;
            ctx.R1 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200A42C);
            ctx.R0 = 0xF8FFFFFFu;
            uint __add_reg_3_45 = ctx.R1;
            uint __add_reg_3_46 = 0u;
            uint __add_reg_3_47 = __add_reg_3_45 + __add_reg_3_46;
            ctx.V = (int)((__add_reg_3_45 ^ __add_reg_3_47) & (__add_reg_3_46 ^ __add_reg_3_47)) < 0;
            ctx.R2 = __add_reg_3_47;
            ctx.R1 = 0xA7u;
            // R1 = (R2 & 0xF8FFFFFF) | 0xA7000000, so bits 24-26 are cleared and the top byte is
            // ORed with 0xA7. Example: R2 = 0x12345678 gives 0xB7345678.
            uint __and_3_48 = ctx.R2 & ctx.R0;
            uint __shl_3_49 = ctx.R1 << 24;
            uint __or_3_50 = __and_3_48 | __shl_3_49;
            ctx.R1 = __or_3_50;
            // 0xF8FFFFFF << 13 wraps to 0xFFFFE000, so the stored value has its low 13 bits
            // cleared. In the example above, 0xB7345678 & 0xFFFFE000 = 0xB7344000 is written to
            // 0x040001A4.
            uint __shl_3_51 = ctx.R0 << 13;
            ctx.R0 = __shl_3_51;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200A430);
            ctx.R2 = 0x040001A4u;
            uint __and_3_52 = ctx.R0 & ctx.R1;
            Memory.Write32(ctx.R2, __and_3_52);
            // R0 = 0x20000000 >> 6 = 0x00800000, the bit-23 mask polled below. C takes bit 5 of
            // R4, the last bit shifted out.
            uint __shr_3_53 = ctx.R4 >> 6;
            ctx.C = ((ctx.R4 & 0x20) != 0);
            ctx.R0 = __shr_3_53;
            block_0200A418:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A400, 3, true);
            Recomp.NoteBlock(ctx, 0x0200A418);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200A418);
            ctx.R1 = Loads.Word(ctx.R2);
            uint __and_3_54 = ctx.R1 & ctx.R0;
            ctx.N = (int)__and_3_54 < 0;
            ctx.Z = __and_3_54 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A418, true);
                goto block_0200A418;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200A400, 1, true) + CPUTiming.FetchCycles(0x0200A420, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200A434);
            // Result: R0 holds the word read from 0x04100010 and is returned to the caller.
            ctx.R0 = 0x04100010u;
            ctx.R0 = Loads.Word(ctx.R0);
            // Uses the same pop and return dispatch as the fast path, but reports 0x0200A422 as
            // the failing site.
            uint __sp_save_75 = ctx.R13;
            uint __sp_late_76 = __sp_save_75;
            ctx.R4 = Memory.Read32(__sp_late_76);
            uint __sp_popv_clr_76 = Memory.Read32(__sp_late_76 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_late_76, 2, false);
            ctx.R13 = (__sp_save_75 + 8u);
            Scheduler.Cycles += CPUTiming.JumpCycles(__sp_popv_clr_76, (__sp_popv_clr_76 & 1u) != 0);
            if ((__sp_popv_clr_76 & ~(uint)1) != lr)
            {
                switch (__sp_popv_clr_76 & ~(uint)1)
                {
                    case 0x0200A3F6: goto block_0200A3F6;
                    case 0x0200A418: goto block_0200A418;
                }
                if ((__sp_popv_clr_76 & ~(uint)1) - 0x0200A3E6u < 0x52u) throw Recomp.JumpError("FUN_0200A3E4", 0x0200A422, __sp_popv_clr_76);
                uint __addr_clr_ret_76 = ctx.R14; Recomp.IndirectJump(ctx, __sp_popv_clr_76); Recomp.TailJump(ctx, __addr_clr_ret_76, lr);
            }
            // Plain return, with the T bit taken from bit 0 of R14.
            uint __bx_3_68 = ctx.R14;
            uint __bx_3_69 = __bx_3_68 & 1u;
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__bx_3_69 & 0x1u) << 5), 0xFF);
        }

        /// <summary>
        /// Address: 0x0200A438
        /// </summary>
        public static void FUN_0200A438(RecompContext ctx)
        {
            Recomp.NoteEntry(0x200A438); // entry
            // lr is the entry link register with bit 0 cleared, compared against the popped
            // address at block_0200A474.
            uint lr = ctx.R14 & ~1u;
            // There are eight resume points, one per block label, including the loop head
            // block_0200A458 and the shared exit block_0200A474.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200A440)) goto block_0200A440;
                if (Recomp.TakePendingResume(0x0200A448)) goto block_0200A448;
                if (Recomp.TakePendingResume(0x0200A44C)) goto block_0200A44C;
                if (Recomp.TakePendingResume(0x0200A458)) goto block_0200A458;
                if (Recomp.TakePendingResume(0x0200A462)) goto block_0200A462;
                if (Recomp.TakePendingResume(0x0200A46C)) goto block_0200A46C;
                if (Recomp.TakePendingResume(0x0200A470)) goto block_0200A470;
                if (Recomp.TakePendingResume(0x0200A474)) goto block_0200A474;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A420, 4, true);
            Recomp.NoteBlock(ctx, 0x0200A438);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200A438);
            // Pushes R4, R5, R6 and LR into the 16 bytes below SP, lowest register at the lowest
            // address. block_0200A474 pops them from the same layout.
            uint __sp_pre_101 = ctx.R13;
            Memory.Write32(__sp_pre_101 - 0x10u, ctx.R4);
            Memory.Write32(__sp_pre_101 - 0x10u + 4u, ctx.R5);
            Memory.Write32(__sp_pre_101 - 0x10u + 8u, ctx.R6);
            Memory.Write32(__sp_pre_101 - 0x10u + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_pre_101 - 0x10u, 4, true);
            ctx.R13 = (__sp_pre_101 - 0x10u);
            // R4 keeps the caller's R0 as a bit mask. The add of 0 also sets N and Z from it and
            // clears C and V.
            uint __add_reg_3_103 = ctx.R0;
            uint __add_reg_3_104 = 0u;
            uint __add_reg_3_105 = __add_reg_3_103 + __add_reg_3_104;
            ctx.N = (int)__add_reg_3_105 < 0;
            ctx.Z = __add_reg_3_105 == 0;
            ctx.C = __add_reg_3_105 < __add_reg_3_103;
            ctx.V = (int)((__add_reg_3_103 ^ __add_reg_3_105) & (__add_reg_3_104 ^ __add_reg_3_105)) < 0;
            ctx.R4 = __add_reg_3_105;
            // First status read: FUN_0200A3E4 leaves 0x20 or the word from 0x04100010 in R0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A3E4, true);
            ctx.R14 = 0x0200A441;
            Recomp.PushActiveCall(0x0200A440);
            Funcs.FUN_0200A3E4(ctx);
            Recomp.PopActiveCall();
            // If unwinding is in progress and cannot resume at block_0200A440, the function
            // returns at once; each later call site follows the same rule.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A440)) return;
            block_0200A440:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A440, 2, true);
            // If the result shares no bit with the mask, the function exits with that result in
            // R0. Example: mask 0x20 with result 0x20 continues; mask 0x01 with result 0x20 exits.
            uint __and_3_107 = ctx.R0 & ctx.R4;
            ctx.N = (int)__and_3_107 < 0;
            ctx.Z = __and_3_107 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A474, true);
                goto block_0200A474;
            }
            // Calls FUN_0200A47C; its R0 is then replaced by the next FUN_0200A3E4 call.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A440, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A47C, true);
            ctx.R14 = 0x0200A449;
            Recomp.PushActiveCall(0x0200A448);
            Funcs.FUN_0200A47C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A448)) return;
            block_0200A448:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A440, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A3E4, true);
            ctx.R14 = 0x0200A44d;
            Recomp.PushActiveCall(0x0200A44C);
            Funcs.FUN_0200A3E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A44C)) return;
            block_0200A44C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A440, 3, true);
            // If bit 5 (0x20) is set in the fresh result, the function exits.
            uint __mov_r1_to_r0_3_115 = 0x20u;
            ctx.N = (int)__mov_r1_to_r0_3_115 < 0;
            ctx.Z = __mov_r1_to_r0_3_115 == 0;
            ctx.R1 = __mov_r1_to_r0_3_115;
            uint __and_3_116 = ctx.R0 & ctx.R1;
            ctx.N = (int)__and_3_116 < 0;
            ctx.Z = __and_3_116 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A474, true);
                goto block_0200A474;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A440, 3, true);
            // Sets up the loop with R5 = 0x02113A90, R6 = 1 and R4 = 0x20. From here on the mask
            // is bit 5, regardless of the caller's argument.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200A478);
            ctx.R5 = 0x02113A90u;
            ctx.R6 = 1;
            ctx.R4 = ctx.R1;
            block_0200A458:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A440, 3, true);
            Recomp.NoteBlock(ctx, 0x0200A458);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200A458);
            // Loop head: if the word at 0x02113A90 is zero, both helper calls are skipped.
            ctx.R0 = Loads.Word(ctx.R5);
            uint __sub_3_120 = ctx.R0;
            uint __sub_3_121 = 0u;
            uint __sub_3_122 = __sub_3_120 - __sub_3_121;
            ctx.N = (int)__sub_3_122 < 0;
            ctx.Z = __sub_3_122 == 0;
            ctx.C = __sub_3_120 >= __sub_3_121;
            ctx.V = (int)((__sub_3_120 ^ __sub_3_121) & (__sub_3_120 ^ __sub_3_122)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A46C, true);
                goto block_0200A46C;
            }
            // FUN_020044B8 is called with that nonzero word still in R0. A zero return skips
            // FUN_0200358C.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A440, 1, true) + CPUTiming.FetchCycles(0x0200A460, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020044B8, true);
            ctx.R14 = 0x0200A463;
            Recomp.PushActiveCall(0x0200A462);
            Funcs.FUN_020044B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A462)) return;
            block_0200A462:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A460, 2, true);
            uint __sub_3_130 = ctx.R0;
            uint __sub_3_131 = 0u;
            uint __sub_3_132 = __sub_3_130 - __sub_3_131;
            ctx.N = (int)__sub_3_132 < 0;
            ctx.Z = __sub_3_132 == 0;
            ctx.C = __sub_3_130 >= __sub_3_131;
            ctx.V = (int)((__sub_3_130 ^ __sub_3_131) & (__sub_3_130 ^ __sub_3_132)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A46C, true);
                goto block_0200A46C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A460, 3, true);
            // R0 = R6 = 1 is the argument for FUN_0200358C; the add of 0 also updates the flags.
            uint __add_3_138 = ctx.R6;
            uint __add_3_139 = 0u;
            uint __add_3_140 = __add_3_138 + __add_3_139;
            ctx.N = (int)__add_3_140 < 0;
            ctx.Z = __add_3_140 == 0;
            ctx.C = __add_3_140 < __add_3_138;
            ctx.V = (int)((__add_3_138 ^ __add_3_140) & (__add_3_139 ^ __add_3_140)) < 0;
            ctx.R0 = __add_3_140;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200358C, true);
            ctx.R14 = 0x0200A46d;
            Recomp.PushActiveCall(0x0200A46C);
            Funcs.FUN_0200358C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A46C)) return;
            block_0200A46C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A460, 2, true);
            // Each pass ends with another FUN_0200A3E4 call, whose result decides whether the loop
            // continues.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A3E4, true);
            ctx.R14 = 0x0200A471;
            Recomp.PushActiveCall(0x0200A470);
            Funcs.FUN_0200A3E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A470)) return;
            block_0200A470:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A460, 2, true);
            // Loops back to block_0200A458 while the result lacks bit 5. A result of exactly 0x20
            // from the fast path of FUN_0200A3E4 stops the loop, and so does a word from
            // 0x04100010 that has bit 5 set.
            uint __and_3_147 = ctx.R0 & ctx.R4;
            ctx.N = (int)__and_3_147 < 0;
            ctx.Z = __and_3_147 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A458, true);
                goto block_0200A458;
            }
            block_0200A474:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200A460, 1, true);
            // Pops R4-R6 and the return address. A redirect goes to one of three local blocks. An
            // address from 0x0200A43A up to 0x0200A47B raises JumpError, and any other address is
            // dispatched indirectly.
            uint __sp_save_129 = ctx.R13;
            uint __sp_late_130 = __sp_save_129;
            ctx.R4 = Memory.Read32(__sp_late_130);
            ctx.R5 = Memory.Read32(__sp_late_130 + 4);
            ctx.R6 = Memory.Read32(__sp_late_130 + 8);
            uint __sp_popv_clr_130 = Memory.Read32(__sp_late_130 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_late_130, 4, false);
            ctx.R13 = (__sp_save_129 + 0x10u);
            Scheduler.Cycles += CPUTiming.JumpCycles(__sp_popv_clr_130, (__sp_popv_clr_130 & 1u) != 0);
            if ((__sp_popv_clr_130 & ~(uint)1) != lr)
            {
                switch (__sp_popv_clr_130 & ~(uint)1)
                {
                    case 0x0200A458: goto block_0200A458;
                    case 0x0200A46C: goto block_0200A46C;
                    case 0x0200A474: goto block_0200A474;
                }
                if ((__sp_popv_clr_130 & ~(uint)1) - 0x0200A43Au < 0x42u) throw Recomp.JumpError("FUN_0200A438", 0x0200A474, __sp_popv_clr_130);
                uint __addr_clr_ret_130 = ctx.R14; Recomp.IndirectJump(ctx, __sp_popv_clr_130); Recomp.TailJump(ctx, __addr_clr_ret_130, lr);
            }
            // Plain return, with the CPSR T bit set from bit 0 of R14.
            uint __bx_3_119 = ctx.R14;
            uint __bx_3_120 = __bx_3_119 & 1u;
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__bx_3_120 & 0x1u) << 5), 0xFF);
        }
        /// <summary>
        /// Address: 0x0200A47C
        /// </summary>
        public static void FUN_0200A47C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x200A47C); // entry
            // lr is the entry link register with bit 0 cleared, checked against the popped address
            // on exit.
            uint lr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200A486)) goto block_0200A486;
                if (Recomp.TakePendingResume(0x0200A4A0)) goto block_0200A4A0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A460, 2, true) + CPUTiming.FetchCycles(0x0200A480, 3, true);
            Recomp.NoteBlock(ctx, 0x0200A47C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200A47C);
            // Saves R3 together with LR, so the frame is 8 bytes; R3 is restored on exit.
            uint __sp_pre_149 = ctx.R13;
            Memory.Write32(__sp_pre_149 - 8u, ctx.R3);
            Memory.Write32(__sp_pre_149 - 8u + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_pre_149 - 8u, 2, true);
            ctx.R13 = (__sp_pre_149 - 8u);
            // Sets R0=0xB5 and R1=0 as the arguments for FUN_0200A300.
            uint __mov_r1_to_r0_3_151 = 0xB5u;
            ctx.N = (int)__mov_r1_to_r0_3_151 < 0;
            ctx.Z = __mov_r1_to_r0_3_151 == 0;
            ctx.R0 = __mov_r1_to_r0_3_151;
            uint __mov_r1_to_r0_3_150 = 0x0u;
            ctx.N = (int)__mov_r1_to_r0_3_150 < 0;
            ctx.Z = __mov_r1_to_r0_3_150 == 0;
            ctx.R1 = __mov_r1_to_r0_3_150;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A300, true);
            ctx.R14 = 0x0200A487;
            Recomp.PushActiveCall(0x0200A486);
            Funcs.FUN_0200A300(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200A486)) return;
            block_0200A486:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A480, 13, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200A4A8);
            // Builds the same kind of value as FUN_0200A3E4, but ORs in 0xA0000000 as the top
            // bits: (word & 0xF8FFFFFF) | 0xA0000000, then ANDs it with 0xFFFFE000. Example:
            // 0x12345678 becomes 0xB0344000.
            ctx.R0 = 0x02FFFAE0u;
            ctx.R1 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200A4AC);
            ctx.R0 = 0xF8FFFFFFu;
            uint __add_reg_3_153 = ctx.R1;
            uint __add_reg_3_154 = 0u;
            uint __add_reg_3_155 = __add_reg_3_153 + __add_reg_3_154;
            ctx.V = (int)((__add_reg_3_153 ^ __add_reg_3_155) & (__add_reg_3_154 ^ __add_reg_3_155)) < 0;
            ctx.R2 = __add_reg_3_155;
            ctx.R1 = 0xAu;
            uint __and_3_156 = ctx.R2 & ctx.R0;
            uint __shl_3_157 = ctx.R1 << 28;
            ctx.R1 = __shl_3_157;
            uint __orr_r1_into_r0_r0_158 = __and_3_156 | __shl_3_157;
            ctx.R2 = __orr_r1_into_r0_r0_158;
            uint __shl_3_159 = ctx.R0 << 13;
            ctx.R0 = __shl_3_159;
            uint __and_3_160 = ctx.R0 & ctx.R2;
            ctx.R0 = __and_3_160;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200A4B0);
            ctx.R2 = 0x040001A4u;
            Memory.Write32(ctx.R2, ctx.R0);
            // R0 = 0xA0000000 << 2 = 0x80000000, the bit-31 mask. C takes bit 30 of R1, which is
            // 0.
            uint __shl_3_161 = ctx.R1 << 2;
            ctx.C = ((ctx.R1 & 0x40000000) != 0);
            ctx.R0 = __shl_3_161;
            block_0200A4A0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200A4A0, 3, true);
            Recomp.NoteBlock(ctx, 0x0200A4A0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200A4A0);
            ctx.R1 = Loads.Word(ctx.R2);
            uint __and_3_162 = ctx.R1 & ctx.R0;
            ctx.N = (int)__and_3_162 < 0;
            ctx.Z = __and_3_162 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A4A0, true);
                goto block_0200A4A0;
            }
            // On exit R0 still holds the mask 0x80000000.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200A4A0, 1, true);
            // The pop restores R3. A redirected return goes to block_0200A4A0, an address from
            // 0x0200A47E up to 0x0200A4B3 raises JumpError, and any other address takes an
            // indirect jump.
            uint __sp_save_155 = ctx.R13;
            uint __sp_late_156 = __sp_save_155;
            ctx.R3 = Memory.Read32(__sp_late_156);
            uint __sp_popv_clr_156 = Memory.Read32(__sp_late_156 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_late_156, 2, false);
            ctx.R13 = (__sp_save_155 + 8u);
            Scheduler.Cycles += CPUTiming.JumpCycles(__sp_popv_clr_156, (__sp_popv_clr_156 & 1u) != 0);
            if ((__sp_popv_clr_156 & ~(uint)1) != lr)
            {
                switch (__sp_popv_clr_156 & ~(uint)1)
                {
                    case 0x0200A4A0: goto block_0200A4A0;
                }
                if ((__sp_popv_clr_156 & ~(uint)1) - 0x0200A47Eu < 0x36u) throw Recomp.JumpError("FUN_0200A47C", 0x0200A4A6, __sp_popv_clr_156);
                uint __addr_clr_ret_156 = ctx.R14; Recomp.IndirectJump(ctx, __sp_popv_clr_156); Recomp.TailJump(ctx, __addr_clr_ret_156, lr);
            }
            // Plain return, with the T bit taken from bit 0 of R14.
            uint __bx_3_148 = ctx.R14;
            uint __bx_3_149 = __bx_3_148 & 1u;
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__bx_3_149 & 0x1u) << 5), 0xFF);
        }
    }
}
