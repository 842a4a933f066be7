/*
 * Emulates one ARM9 Thumb routine over a shared RecompContext. R0 points to a record whose flag
 * word at +8 steers the work and whose word at +0 receives the result, and R1 is a mode value
 * compared against 32, 64 and 96. Every path ends by adding 2 to 4 to the record's word at +0: one
 * is added for mode 64 or 96 and one for mode 32 or 96. When bit 0x200 of the flag word is clear,
 * the routine also writes words to 0x04000400, passes ranges to FUN_01FF97FC, and fills areas of a
 * 200-byte local frame through FUN_02001B30, FUN_01FF8684, FUN_02000DE8 and FUN_01FF909C. It
 * stores the derived words at 0x020fa798 through 0x020fa7ac, and bits 0 and 1 of the word at
 * 0x021177e4+124 pick one of three send sequences. Blocks add their cost to Scheduler.Cycles, each
 * call site is bracketed by PushActiveCall and PopActiveCall, and a pending resume can re-enter at
 * any listed label.
 */
using LibRecomp;
using System.Runtime.CompilerServices;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Recomp = LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs come from the context: R0 is the record pointer, kept in R5, and R1 is the mode,
        /// kept in R4. R3–R7 and R14 are saved on entry and restored on both exits, and R0 ends
        /// holding the new value of the record's word at +0.
        /// </summary>
        public static void FUN_0201D81C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201d81c);
            // This is the caller's return address with the Thumb bit cleared. Each epilogue
            // compares the popped return address against it to tell a plain return from a
            // redirected one.
            uint lr_5 = ctx.R14 & ~1U;
            // On a pending resume, execution re-enters at the label whose address
            // TakePendingResume accepts. The prologue is skipped, so the code relies on ctx.R13
            // and the frame it points to being as they were left when the routine was suspended.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201d836U))
                {
                    goto l_0201d836;
                }
                if (Recomp.TakePendingResume(0x0201d838U))
                {
                    goto l_0201d838;
                }
                if (Recomp.TakePendingResume(0x0201d840U))
                {
                    goto l_0201d840;
                }
                if (Recomp.TakePendingResume(0x0201d842U))
                {
                    goto l_0201d842;
                }
                if (Recomp.TakePendingResume(0x0201d84cU))
                {
                    goto l_0201d84c;
                }
                if (Recomp.TakePendingResume(0x0201d854U))
                {
                    goto l_0201d854;
                }
                if (Recomp.TakePendingResume(0x0201d868U))
                {
                    goto l_0201d868;
                }
                if (Recomp.TakePendingResume(0x0201d86aU))
                {
                    goto l_0201d86a;
                }
                if (Recomp.TakePendingResume(0x0201d87aU))
                {
                    goto l_0201d87a;
                }
                if (Recomp.TakePendingResume(0x0201d892U))
                {
                    goto l_0201d892;
                }
                if (Recomp.TakePendingResume(0x0201d898U))
                {
                    goto l_0201d898;
                }
                if (Recomp.TakePendingResume(0x0201d8aaU))
                {
                    goto l_0201d8aa;
                }
                if (Recomp.TakePendingResume(0x0201d8b0U))
                {
                    goto l_0201d8b0;
                }
                if (Recomp.TakePendingResume(0x0201d8b6U))
                {
                    goto l_0201d8b6;
                }
                if (Recomp.TakePendingResume(0x0201d8c4U))
                {
                    goto l_0201d8c4;
                }
                if (Recomp.TakePendingResume(0x0201d8c8U))
                {
                    goto l_0201d8c8;
                }
                if (Recomp.TakePendingResume(0x0201d8ceU))
                {
                    goto l_0201d8ce;
                }
                if (Recomp.TakePendingResume(0x0201d8e2U))
                {
                    goto l_0201d8e2;
                }
                if (Recomp.TakePendingResume(0x0201d8ecU))
                {
                    goto l_0201d8ec;
                }
                if (Recomp.TakePendingResume(0x0201d8f6U))
                {
                    goto l_0201d8f6;
                }
                if (Recomp.TakePendingResume(0x0201d914U))
                {
                    goto l_0201d914;
                }
                if (Recomp.TakePendingResume(0x0201d918U))
                {
                    goto l_0201d918;
                }
                if (Recomp.TakePendingResume(0x0201d920U))
                {
                    goto l_0201d920;
                }
                if (Recomp.TakePendingResume(0x0201d92eU))
                {
                    goto l_0201d92e;
                }
                if (Recomp.TakePendingResume(0x0201d930U))
                {
                    goto l_0201d930;
                }
                if (Recomp.TakePendingResume(0x0201d946U))
                {
                    goto l_0201d946;
                }
                if (Recomp.TakePendingResume(0x0201d94aU))
                {
                    goto l_0201d94a;
                }
                if (Recomp.TakePendingResume(0x0201d94cU))
                {
                    goto l_0201d94c;
                }
                if (Recomp.TakePendingResume(0x0201d956U))
                {
                    goto l_0201d956;
                }
                if (Recomp.TakePendingResume(0x0201d95eU))
                {
                    goto l_0201d95e;
                }
                if (Recomp.TakePendingResume(0x0201d97eU))
                {
                    goto l_0201d97e;
                }
            }
            // The entry block's fetch cost is charged before the event check, so HandleEvents sees
            // an up-to-date cycle count.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d800, 2, thumb:true) + CPUTiming.FetchCycles(0x0201d820, 7, thumb:true);
            Recomp.NoteBlock(ctx, 0x0201d81c);
            // If the next scheduled event is due, HandleEvents runs for this block before any
            // register is saved.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0201d81c);
            }
            // R3–R7 and R14 are pushed as six words below SP, with the lowest register at the
            // lowest address. Both epilogues pop them from SP+0 to SP+20 in this same layout after
            // releasing the local frame.
            uint sp_0 = ctx.R13;
            uint sp_1 = sp_0 - 24;
            Memory.Write32(sp_1, ctx.R3);
            Memory.Write32(sp_1 + 4, ctx.R4);
            Memory.Write32(sp_1 + 8, ctx.R5);
            Memory.Write32(sp_1 + 12, ctx.R6);
            Memory.Write32(sp_1 + 16, ctx.R7);
            Memory.Write32(sp_1 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_1, 6, true);
            // SP drops by 24 for the saved registers and then by 0xC8 (200) for locals. Locals
            // therefore span SP+0 to SP+199, and the saved words start at SP+200.
            ctx.R13 = sp_0 - 24;
            ctx.R13 = ctx.R13 - 0xc8;
            // R5 keeps the record pointer and R4 the mode for the whole routine. R6 starts at 2
            // and becomes the amount added to the word at [R5].
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R6 = 2;
            // Bit 0x200 (2 << 8) of the flag word at R5+8 picks the path. When it is clear,
            // control goes to the long path at l_0201d84c; when it is set, the short path below
            // only adjusts the counter.
            ctx.R1 = Loads.Word(ctx.R5 + 8u);
            ctx.R0 = ctx.R6 << 8;
            uint tmp_46 = ctx.R0 & ctx.R1;
            ctx.Z = tmp_46 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201d84c, thumb:true);
                goto l_0201d84c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d820, 2, thumb:true);
            // On the short path, modes 64 and 96 both reach l_0201d836 and add one to R6. Any
            // other mode skips to l_0201d838.
            uint tmp_55 = ctx.R4 - 64;
            ctx.Z = tmp_55 == 0;
            uint tmp_57;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201d836, thumb:true);
                goto l_0201d836;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d820, 2, thumb:true);
            tmp_57 = ctx.R4 - 96;
            ctx.Z = tmp_57 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201d838, thumb:true);
                goto l_0201d838;
            }
            l_0201d836:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d820, 1, thumb:true);
            ctx.R6 = ctx.R6 + 1;
            l_0201d838:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d820, 2, thumb:true);
            // The second test adds one more at l_0201d840 for mode 32 or 96. For example, mode 96
            // gives 2+1+1 = 4, mode 64 or 32 gives 3, and any other mode leaves 2.
            uint tmp_68 = ctx.R4 - 32;
            ctx.Z = tmp_68 == 0;
            uint tmp_72;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201d840, thumb:true);
                goto l_0201d840;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d820, 2, thumb:true);
            tmp_72 = ctx.R4 - 96;
            ctx.Z = tmp_72 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201d842, thumb:true);
                goto l_0201d842;
            }
            l_0201d840:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d840, 1, thumb:true);
            ctx.R6 = ctx.R6 + 1;
            l_0201d842:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201d840, 5, thumb:true);
            // The word at [R5] gains R6 and is written back with 32-bit wraparound, so 0xFFFFFFFF
            // plus 2 stores 1. The 0xC8 frame is released first so that SP points at the saved
            // registers for the pop below.
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R13 = ctx.R13 + 0xc8;
            uint tmp_130 = ctx.R0;
            uint tmp_131 = ctx.R6;
            uint tmp_132 = tmp_130 + tmp_131;
            // N, Z, C and V follow the ADDS rules. C is the unsigned carry-out, and V is set when
            // the result's sign differs from the sign of both operands.
            ctx.N = (int)(tmp_132) < 0;
            ctx.Z = tmp_132 == 0;
            ctx.C = tmp_132 < tmp_130;
            ctx.V = (int)((tmp_130 ^ tmp_132) & (tmp_131 ^ tmp_132)) < 0;
            ctx.R0 = tmp_132;
            Memory.Write32(ctx.R5, ctx.R0);
            uint sp_134 = ctx.R13;
            uint sp_135 = sp_134;
            ctx.R3 = Memory.Read32(sp_135);
            ctx.R4 = Memory.Read32(sp_135 + 4);
            ctx.R5 = Memory.Read32(sp_135 + 8);
            ctx.R6 = Memory.Read32(sp_135 + 12);
            ctx.R7 = Memory.Read32(sp_135 + 16);
            // The saved R14 slot is popped straight into the jump target rather than back into
            // R14.
            uint jump_1 = Memory.Read32(sp_135 + 20);
            // The charged cycles are reduced by what SequentialSaving returns for six consecutive
            // words, as in the prologue.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_135, 6, false);
            ctx.R13 = sp_134 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(jump_1, thumb:(jump_1 & 1) != 0);
            uint bctr_1 = jump_1 & ~1U;
            // A popped address equal to the entry return address is a plain return. Any other
            // target is matched against the labels listed below first.
            if (bctr_1 != lr_5)
            {
                switch (bctr_1 & ~1U)
                {
                    case 0x0201d836:
                        goto l_0201d836;
                    case 0x0201d838:
                        goto l_0201d838;
                    case 0x0201d840:
                        goto l_0201d840;
                    case 0x0201d842:
                        goto l_0201d842;
                    case 0x0201d84c:
                        goto l_0201d84c;
                    case 0x0201d854:
                        goto l_0201d854;
                    case 0x0201d868:
                        goto l_0201d868;
                    case 0x0201d86a:
                        goto l_0201d86a;
                    case 0x0201d87a:
                        goto l_0201d87a;
                    case 0x0201d892:
                        goto l_0201d892;
                    case 0x0201d8b6:
                        goto l_0201d8b6;
                    case 0x0201d8c8:
                        goto l_0201d8c8;
                    case 0x0201d8ce:
                        goto l_0201d8ce;
                    case 0x0201d918:
                        goto l_0201d918;
                    case 0x0201d930:
                        goto l_0201d930;
                    case 0x0201d94c:
                        goto l_0201d94c;
                    case 0x0201d956:
                        goto l_0201d956;
                    case 0x0201d95e:
                        goto l_0201d95e;
                    case 0x0201d97e:
                        goto l_0201d97e;
                }
                // Unsigned wraparound turns this single comparison into a range test. Unmatched
                // targets from 0x0201d81e through 0x0201d9b3 raise JumpError, while a target such
                // as 0x0201d800 wraps to a huge value and goes to IndirectJump instead.
                if (bctr_1 - 0x0201d81e < 0x196)
                {
                    throw Recomp.JumpError("FUN_0201D81C", 0x0201d84a, jump_1);
                }
                // Any other target runs through IndirectJump. TailJump then receives the R14 value
                // read before that call together with the entry return address, after which
                // control falls through to the CPSR write and return.
                uint lr_50 = ctx.R14;
                Recomp.IndirectJump(ctx, jump_1);
                Recomp.TailJump(ctx, lr_50, lr_5);
            }
            // Clears CPSR bit 5 and then sets it from bit 0 of the popped
            // return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((jump_1 & 1U) << 5), 0xff);
            return;
            // This is the start of the long path. Mode 64 or 96 goes to l_0201d854; any other mode
            // skips the first send and reaches l_0201d87a with R6 still at 2.
            l_0201d84c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d840, 2, thumb:true);
            uint tmp_75 = ctx.R4 - 64;
            ctx.Z = tmp_75 == 0;
            uint tmp_77;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201d854, thumb:true);
                goto l_0201d854;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d840, 2, thumb:true);
            tmp_77 = ctx.R4 - 96;
            ctx.Z = tmp_77 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201d87a, thumb:true);
                goto l_0201d87a;
            }
            l_0201d854:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d840, 5, thumb:true);
            // R6 is incremented before the 0x100 test. The counter amount therefore grows for mode
            // 64 or 96 even when bit 0x100 of the flag word, still in R1, skips the send.
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 << 8;
            ctx.R6 = ctx.R6 + 1;
            uint tmp_96 = ctx.R0 & ctx.R1;
            ctx.Z = tmp_96 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201d87a, thumb:true);
                goto l_0201d87a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d840, 1, thumb:true) + CPUTiming.FetchCycles(0x0201d860, 2, thumb:true);
            // Mode 64 reads byte +2 of the structure that [R5] points to, and mode 96 reads byte
            // +3 via l_0201d868. The word load sits between the compare and the branch because
            // Loads.Word leaves ctx.Z untouched.
            uint tmp_109 = ctx.R4;
            uint tmp_110 = 64;
            uint tmp_111 = tmp_109 - tmp_110;
            ctx.Z = tmp_111 == 0;
            ctx.C = tmp_109 >= tmp_110;
            ctx.V = (int)((tmp_109 ^ tmp_110) & (tmp_109 ^ tmp_111)) < 0;
            ctx.R0 = Loads.Word(ctx.R5);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201d868, thumb:true);
                goto l_0201d868;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d860, 2, thumb:true);
            ctx.R0 = Memory.Read8(ctx.R0 + 2u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201d86a, thumb:true);
            goto l_0201d86a;
            l_0201d868:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d860, 1, thumb:true);
            ctx.R0 = Memory.Read8(ctx.R0 + 3u);
            l_0201d86a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d860, 8, thumb:true);
            // The chosen byte is widened to a word at SP+4 and 20 is written to 0x04000400.
            // FUN_01FF97FC then gets R0 = SP+4, R1 = 0x04000400 and R2 = 4.
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201d988);
            ctx.R1 = 0x04000400;
            ctx.R0 = 20;
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R0 = ctx.R13 + 4;
            uint tmp_113 = 4;
            ctx.N = (int)(tmp_113) < 0;
            ctx.Z = tmp_113 == 0;
            ctx.R2 = tmp_113;
            Scheduler.Cycles += 2;
            // R14 holds the return address with bit 0 set for Thumb, and PushActiveCall records
            // the label where this routine continues.
            ctx.R14 = 0x0201d87b;
            Recomp.PushActiveCall(0x0201d87a);
            FUN_01FF97FC(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and TryResumeAt does not accept this return address, the
            // routine returns at once. The counter word and the emulated stack are left as they
            // are.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201d87aU))
            {
                return;
            }
            l_0201d87a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d860, 3, thumb:true) + CPUTiming.FetchCycles(0x0201d880, 2, thumb:true);
            ctx.R0 = 1;
            ctx.R1 = Loads.Word(ctx.R5 + 8u);
            ctx.R0 = ctx.R0 << 8;
            uint tmp_142 = ctx.R0 & ctx.R1;
            ctx.Z = tmp_142 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201d956, thumb:true);
                goto l_0201d956;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d880, 7, thumb:true) + CPUTiming.ReadWordCycles(0x0201d98c);
            // 0x151110 and then two zero words are written to 0x04000400, in that order. R7 is
            // then set to SP+136, which the following calls use as their main pointer.
            ctx.R0 = 0x151110;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201d988);
            ctx.R1 = 0x04000400;
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R0 = 0;
            Memory.Write32(ctx.R1, ctx.R0);
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R7 = ctx.R13 + 136;
            // This is the loop head: FUN_02001B30 is called with R0 = SP+136 until it returns
            // zero. The block check lets pending events run on each pass, and the loop relies on
            // R7 keeping its value across the call.
            l_0201d892:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d880, 3, thumb:true);
            Recomp.NoteBlock(ctx, 0x0201d892);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0201d892);
            }
            // R0 = R7 + 0 with the flags updated, which is a flag-setting copy of the pointer.
            uint tmp_149 = ctx.R7;
            uint tmp_150 = 0;
            uint tmp_151 = tmp_149 + tmp_150;
            ctx.N = (int)(tmp_151) < 0;
            ctx.Z = tmp_151 == 0;
            ctx.C = tmp_151 < tmp_149;
            ctx.V = (int)((tmp_149 ^ tmp_151) & (tmp_150 ^ tmp_151)) < 0;
            ctx.R0 = tmp_151;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02001b30, thumb:true);
            ctx.R14 = 0x0201d899;
            Recomp.PushActiveCall(0x0201d898);
            FUN_02001B30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201d898U))
            {
                return;
            }
            l_0201d898:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d880, 2, thumb:true);
            // The return value is compared with zero, and any nonzero value repeats the loop.
            uint tmp_154 = ctx.R0;
            uint tmp_155 = 0;
            uint tmp_156 = tmp_154 - tmp_155;
            ctx.Z = tmp_156 == 0;
            ctx.C = tmp_154 >= tmp_155;
            ctx.V = (int)((tmp_154 ^ tmp_155) & (tmp_154 ^ tmp_156)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201d892, thumb:true);
                goto l_0201d892;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d880, 2, thumb:true) + CPUTiming.FetchCycles(0x0201d8a0, 3, thumb:true);
            // Bits of the word at 0x021177e4+124 choose what fills the second argument of
            // FUN_02000DE8. Bit 0 wins when both are set: FUN_01FF8684 is called with
            // FUN_0201C944's R0 and SP+72. Bit 1 alone calls it with 0x021177b0 and SP+8. With
            // neither bit set, control goes straight to l_0201d8ce and FUN_02000DE8 is not called.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201d990);
            ctx.R0 = 0x021177e4;
            ctx.R1 = 1;
            ctx.R0 = Loads.Word(ctx.R0 + 124);
            uint tmp_170 = ctx.R1 & ctx.R0;
            ctx.N = (int)(tmp_170) < 0;
            ctx.Z = tmp_170 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201d8b6, thumb:true);
                goto l_0201d8b6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d8a0, 2, thumb:true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c944, thumb:true);
            ctx.R14 = 0x0201d8ab;
            Recomp.PushActiveCall(0x0201d8aa);
            FUN_0201C944(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201d8aaU))
            {
                return;
            }
            l_0201d8aa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d8a0, 3, thumb:true);
            // R0 is whatever FUN_0201C944 left there. R1 points to SP+72, which is 64 bytes below
            // the SP+136 area.
            ctx.R1 = ctx.R13 + 72;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0201d8b1;
            Recomp.PushActiveCall(0x0201d8b0);
            FUN_01FF8684(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201d8b0U))
            {
                return;
            }
            l_0201d8b0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d8a0, 3, thumb:true);
            // Both branches meet at l_0201d8c8 with R0 = R7 (SP+136) and R1 pointing to the area
            // just filled, either SP+72 or SP+8.
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R13 + 72;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201d8c8, thumb:true);
            goto l_0201d8c8;
            l_0201d8b6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d8a0, 3, thumb:true);
            ctx.R1 = 2;
            uint tmp_191 = ctx.R0 & ctx.R1;
            ctx.N = (int)(tmp_191) < 0;
            ctx.Z = tmp_191 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201d8ce, thumb:true);
                goto l_0201d8ce;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d8a0, 2, thumb:true) + CPUTiming.FetchCycles(0x0201d8c0, 2, thumb:true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201d994);
            ctx.R0 = 0x021177b0;
            ctx.R1 = ctx.R13 + 8;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0201d8c5;
            Recomp.PushActiveCall(0x0201d8c4);
            FUN_01FF8684(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201d8c4U))
            {
                return;
            }
            l_0201d8c4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d8c0, 2, thumb:true);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R13 + 8;
            l_0201d8c8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d8c0, 3, thumb:true);
            // R2 also gets SP+136, so FUN_02000DE8 receives the same pointer in R0 and R2. Its
            // jump is timed as ARM state (thumb:false), unlike the other calls here.
            uint tmp_218 = ctx.R7;
            uint tmp_219 = 0;
            uint tmp_220 = tmp_218 + tmp_219;
            ctx.N = (int)(tmp_220) < 0;
            ctx.Z = tmp_220 == 0;
            ctx.C = tmp_220 < tmp_218;
            ctx.V = (int)((tmp_218 ^ tmp_220) & (tmp_219 ^ tmp_220)) < 0;
            ctx.R2 = tmp_220;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02000de8, thumb:false);
            ctx.R14 = 0x0201d8cf;
            Recomp.PushActiveCall(0x0201d8ce);
            FUN_02000DE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201d8ceU))
            {
                return;
            }
            // Three words at SP+184, SP+188 and SP+192 are copied to 0x020fa798..0x020fa7a0. When
            // neither selector bit was set, the SP+136 area holds only what the FUN_02001B30 loop
            // left in it.
            l_0201d8ce:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d8c0, 9, thumb:true) + CPUTiming.FetchCycles(0x0201d8e0, 1, thumb:true);
            ctx.R1 = Loads.Word(ctx.R13 + 184);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201d998);
            ctx.R0 = 0x020fa798;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 188);
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 192);
            Memory.Write32(ctx.R0 + 8, ctx.R1);
            // FUN_01FF909C is called on SP+136, SP+152 and SP+168, which are 16 bytes apart. Its
            // results go to 0x020fa7a4, 0x020fa7a8 and 0x020fa7ac in turn, so the stored words run
            // contiguously from 0x020fa798 to 0x020fa7b0.
            ctx.R0 = ctx.R13 + 136;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0201d8e3;
            Recomp.PushActiveCall(0x0201d8e2);
            FUN_01FF909C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201d8e2U))
            {
                return;
            }
            l_0201d8e2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d8e0, 5, thumb:true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201d99c);
            ctx.R1 = 0x020fa7a4;
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R0 = ctx.R13 + 152;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0201d8ed;
            Recomp.PushActiveCall(0x0201d8ec);
            FUN_01FF909C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201d8ecU))
            {
                return;
            }
            l_0201d8ec:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d8e0, 5, thumb:true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201d99c);
            ctx.R1 = 0x020fa7a4;
            Memory.Write32(ctx.R1 + 4, ctx.R0);
            ctx.R0 = ctx.R13 + 168;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0201d8f7;
            Recomp.PushActiveCall(0x0201d8f6);
            FUN_01FF909C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201d8f6U))
            {
                return;
            }
            l_0201d8f6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d8e0, 5, thumb:true) + CPUTiming.FetchCycles(0x0201d900, 2, thumb:true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201d99c);
            ctx.R1 = 0x020fa7a4;
            Memory.Write32(ctx.R1 + 8, ctx.R0);
            // The word at 0x021177e4+124 is read again after the calls and its bits are tested
            // afresh. Bit 0 takes the path below, bit 1 alone takes l_0201d930, and neither bit
            // takes l_0201d94c.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201d990);
            ctx.R0 = 0x021177e4;
            ctx.R1 = Loads.Word(ctx.R0 + 124);
            ctx.R0 = 1;
            uint tmp_259 = ctx.R0 & ctx.R1;
            ctx.Z = tmp_259 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201d930, thumb:true);
                goto l_0201d930;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d900, 8, thumb:true) + CPUTiming.ReadWordCycles(0x0201d988);
            // On the bit-0 path, 0x171012 is written to 0x04000400, then FUN_01FF97FC gets
            // 0x020fa76c, 0x04000400 and 8. From here R7 holds 0x04000400 instead of the frame
            // pointer, and later steps reuse it as R1.
            ctx.R7 = 0x04000400;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201d9a0);
            ctx.R0 = 0x171012;
            uint tmp_271 = ctx.R7;
            uint tmp_272 = 0;
            uint tmp_273 = tmp_271 + tmp_272;
            ctx.C = tmp_273 < tmp_271;
            ctx.V = (int)((tmp_271 ^ tmp_273) & (tmp_272 ^ tmp_273)) < 0;
            ctx.R1 = tmp_273;
            Memory.Write32(ctx.R7, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201d9a4);
            ctx.R0 = 0x020fa76c;
            uint tmp_280 = 8;
            ctx.N = (int)(tmp_280) < 0;
            ctx.Z = tmp_280 == 0;
            ctx.R2 = tmp_280;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0201d915;
            Recomp.PushActiveCall(0x0201d914);
            FUN_01FF97FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201d914U))
            {
                return;
            }
            l_0201d914:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d900, 2, thumb:true);
            // FUN_0201C968 is called next, and the R0 it returns becomes R0 for the call with R2 =
            // 48 at l_0201d918.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c968, thumb:true);
            ctx.R14 = 0x0201d919;
            Recomp.PushActiveCall(0x0201d918);
            FUN_0201C968(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201d918U))
            {
                return;
            }
            // This join point is shared with the bit-1 path after FUN_0201C8D4, hence the event
            // check. R0 comes from whichever of those two calls ran, with R1 = 0x04000400 and R2 =
            // 48.
            l_0201d918:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d900, 4, thumb:true);
            Recomp.NoteBlock(ctx, 0x0201d918);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0201d918);
            }
            uint tmp_291 = ctx.R7;
            uint tmp_292 = 0;
            uint tmp_293 = tmp_291 + tmp_292;
            ctx.C = tmp_293 < tmp_291;
            ctx.V = (int)((tmp_291 ^ tmp_293) & (tmp_292 ^ tmp_293)) < 0;
            ctx.R1 = tmp_293;
            uint tmp_295 = 48;
            ctx.N = (int)(tmp_295) < 0;
            ctx.Z = tmp_295 == 0;
            ctx.R2 = tmp_295;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0201d921;
            Recomp.PushActiveCall(0x0201d920);
            FUN_01FF97FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201d920U))
            {
                return;
            }
            l_0201d920:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d920, 7, thumb:true) + CPUTiming.ReadWordCycles(0x0201d9a8);
            // 0x1b19 is written to 0x04000400, then FUN_01FF97FC gets 0x020fa774 and R2 = 60.
            // 0x020fa774 is 0x020fa76c + 8, and 0x020fa774 + 60 = 0x020fa7b0, the end of the words
            // stored at 0x020fa798..0x020fa7ac above.
            ctx.R0 = 0x1b19;
            uint tmp_303 = ctx.R7;
            uint tmp_304 = 0;
            uint tmp_305 = tmp_303 + tmp_304;
            ctx.C = tmp_305 < tmp_303;
            ctx.V = (int)((tmp_303 ^ tmp_305) & (tmp_304 ^ tmp_305)) < 0;
            ctx.R1 = tmp_305;
            Memory.Write32(ctx.R7, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201d9ac);
            ctx.R0 = 0x020fa774;
            uint tmp_312 = 60;
            ctx.N = (int)(tmp_312) < 0;
            ctx.Z = tmp_312 == 0;
            ctx.R2 = tmp_312;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0201d92f;
            Recomp.PushActiveCall(0x0201d92e);
            FUN_01FF97FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201d92eU))
            {
                return;
            }
            l_0201d92e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d920, 1, thumb:true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201d956, thumb:true);
            goto l_0201d956;
            l_0201d930:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d920, 3, thumb:true);
            ctx.R0 = 2;
            uint tmp_315 = ctx.R0 & ctx.R1;
            ctx.Z = tmp_315 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201d94c, thumb:true);
                goto l_0201d94c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d920, 5, thumb:true) + CPUTiming.FetchCycles(0x0201d940, 3, thumb:true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201d988);
            ctx.R7 = 0x04000400;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201d9a0);
            ctx.R0 = 0x171012;
            uint tmp_327 = ctx.R7;
            uint tmp_328 = 0;
            uint tmp_329 = tmp_327 + tmp_328;
            ctx.C = tmp_329 < tmp_327;
            ctx.V = (int)((tmp_327 ^ tmp_329) & (tmp_328 ^ tmp_329)) < 0;
            ctx.R1 = tmp_329;
            Memory.Write32(ctx.R7, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201d9a4);
            ctx.R0 = 0x020fa76c;
            uint tmp_336 = 8;
            ctx.N = (int)(tmp_336) < 0;
            ctx.Z = tmp_336 == 0;
            ctx.R2 = tmp_336;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0201d947;
            Recomp.PushActiveCall(0x0201d946);
            FUN_01FF97FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201d946U))
            {
                return;
            }
            l_0201d946:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d940, 2, thumb:true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c8d4, thumb:true);
            ctx.R14 = 0x0201d94b;
            Recomp.PushActiveCall(0x0201d94a);
            FUN_0201C8D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201d94aU))
            {
                return;
            }
            l_0201d94a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d940, 1, thumb:true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201d918, thumb:true);
            goto l_0201d918;
            // With neither bit set there is a single call with 0x020fa768, 0x04000400 and R2 = 72.
            // 0x020fa768 + 72 = 0x020fa7b0, the same end address the other two sequences reach.
            l_0201d94c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d940, 5, thumb:true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201d9b0);
            ctx.R0 = 0x020fa768;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201d988);
            ctx.R1 = 0x04000400;
            uint tmp_347 = 72;
            ctx.N = (int)(tmp_347) < 0;
            ctx.Z = tmp_347 == 0;
            ctx.R2 = tmp_347;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0201d957;
            Recomp.PushActiveCall(0x0201d956);
            FUN_01FF97FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201d956U))
            {
                return;
            }
            // Second mode step: mode 32 or 96 continues at l_0201d95e, and other modes go straight
            // to the final counter update.
            l_0201d956:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d940, 2, thumb:true);
            uint tmp_350 = ctx.R4 - 32;
            ctx.Z = tmp_350 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201d95e, thumb:true);
                goto l_0201d95e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d940, 2, thumb:true);
            uint tmp_352 = ctx.R4 - 96;
            ctx.Z = tmp_352 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201d97e, thumb:true);
                goto l_0201d97e;
            }
            l_0201d95e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d940, 1, thumb:true) + CPUTiming.FetchCycles(0x0201d960, 5, thumb:true);
            // R6 is incremented before the test, as at l_0201d854, and bit 0x100 of the reloaded
            // flag word skips the send. With the earlier step, mode 96 leaves R6 at 4 here, which
            // matches the short path.
            ctx.R0 = 1;
            ctx.R1 = Loads.Word(ctx.R5 + 8u);
            ctx.R0 = ctx.R0 << 8;
            uint tmp_356 = ctx.R6;
            uint tmp_357 = 1;
            uint tmp_358 = tmp_356 + tmp_357;
            ctx.C = tmp_358 < tmp_356;
            ctx.V = (int)((tmp_356 ^ tmp_358) & (tmp_357 ^ tmp_358)) < 0;
            ctx.R6 = tmp_358;
            uint tmp_373 = ctx.R0 & ctx.R1;
            ctx.Z = tmp_373 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201d97e, thumb:true);
                goto l_0201d97e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201d960, 10, thumb:true);
            // This step reads byte +2 of the [R5] structure for both mode 32 and mode 96. The byte
            // goes to SP+0 and 19 is written to 0x04000400, then FUN_01FF97FC gets R0 = SP, R1 =
            // 0x04000400 and R2 = 4.
            ctx.R0 = Loads.Word(ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201d988);
            ctx.R1 = 0x04000400;
            ctx.R0 = Memory.Read8(ctx.R0 + 2u);
            ctx.R2 = 4;
            Memory.Write32(ctx.R13, ctx.R0);
            uint tmp_369 = 19;
            ctx.N = (int)(tmp_369) < 0;
            ctx.Z = tmp_369 == 0;
            ctx.R0 = tmp_369;
            Memory.Write32(ctx.R1, ctx.R0);
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0201d97f;
            Recomp.PushActiveCall(0x0201d97e);
            FUN_01FF97FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201d97eU))
            {
                return;
            }
            l_0201d97e:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201d960, 1, thumb:true) + CPUTiming.FetchCycles(0x0201d980, 4, thumb:true);
            ctx.R0 = Loads.Word(ctx.R5);
            uint tmp_391 = ctx.R0;
            uint tmp_392 = ctx.R6;
            uint tmp_393 = tmp_391 + tmp_392;
            ctx.N = (int)(tmp_393) < 0;
            ctx.Z = tmp_393 == 0;
            ctx.C = tmp_393 < tmp_391;
            ctx.V = (int)((tmp_391 ^ tmp_393) & (tmp_392 ^ tmp_393)) < 0;
            ctx.R0 = tmp_393;
            Memory.Write32(ctx.R5, ctx.R0);
            ctx.R13 = ctx.R13 + 0xc8;
            uint sp_337 = ctx.R13;
            uint sp_338 = sp_337;
            ctx.R3 = Memory.Read32(sp_338);
            ctx.R4 = Memory.Read32(sp_338 + 4);
            ctx.R5 = Memory.Read32(sp_338 + 8);
            ctx.R6 = Memory.Read32(sp_338 + 12);
            ctx.R7 = Memory.Read32(sp_338 + 16);
            jump_1 = Memory.Read32(sp_338 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_338, 6, false);
            ctx.R13 = sp_337 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(jump_1, thumb:(jump_1 & 1) != 0);
            bctr_1 = jump_1 & ~1U;
            // Return handling is the same as in the first epilogue; only the address passed to
            // JumpError differs.
            if (bctr_1 != lr_5)
            {
                switch (bctr_1 & ~1U)
                {
                    case 0x0201d836:
                        goto l_0201d836;
                    case 0x0201d838:
                        goto l_0201d838;
                    case 0x0201d840:
                        goto l_0201d840;
                    case 0x0201d842:
                        goto l_0201d842;
                    case 0x0201d84c:
                        goto l_0201d84c;
                    case 0x0201d854:
                        goto l_0201d854;
                    case 0x0201d868:
                        goto l_0201d868;
                    case 0x0201d86a:
                        goto l_0201d86a;
                    case 0x0201d87a:
                        goto l_0201d87a;
                    case 0x0201d892:
                        goto l_0201d892;
                    case 0x0201d8b6:
                        goto l_0201d8b6;
                    case 0x0201d8c8:
                        goto l_0201d8c8;
                    case 0x0201d8ce:
                        goto l_0201d8ce;
                    case 0x0201d918:
                        goto l_0201d918;
                    case 0x0201d930:
                        goto l_0201d930;
                    case 0x0201d94c:
                        goto l_0201d94c;
                    case 0x0201d956:
                        goto l_0201d956;
                    case 0x0201d95e:
                        goto l_0201d95e;
                    case 0x0201d97e:
                        goto l_0201d97e;
                }
                if (bctr_1 - 0x0201d81e < 0x196)
                {
                    throw Recomp.JumpError("FUN_0201D81C", 0x0201d986, jump_1);
                }
                uint lr_58 = ctx.R14;
                Recomp.IndirectJump(ctx, jump_1);
                Recomp.TailJump(ctx, lr_58, lr_5);
            }
            // This line is reached both on a plain return and after TailJump comes back.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((jump_1 & 1U) << 5), 0xff);
        }
    }
}
