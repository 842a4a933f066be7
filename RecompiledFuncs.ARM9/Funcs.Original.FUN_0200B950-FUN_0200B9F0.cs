/*
 * Three ARM9 Thumb routines run against a shared RecompContext, guest Memory and the Scheduler
 * cycle counter. Each one pushes callee-saved registers and the return address onto the guest
 * stack, works through calls to other Funcs routines, then pops the frame and checks where the
 * popped return address leads. FUN_0200B950 and FUN_0200B9B4 both build a 16-byte local block and
 * forward their four register arguments to FUN_0200B854. They also pass a halfword and a pointer
 * to that block as stack arguments. FUN_0200B9F0 chains several calls, returns early on a nonzero
 * R0, and otherwise fills a 32-byte local buffer and returns the last call's nonzero result or 2.
 */
#pragma warning disable CS0162
using System.Runtime.CompilerServices;
using LibRecomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /* Address: 0x0200b950 */
        public static void FUN_0200B950(RecompContext ctx)
        {
            // Takes four register arguments and caller stack words read at SP+48 through SP+72
            // once the frame is built. The decimal constants are guest addresses: 33601872 is
            // 0x0200B950, and 33601896, 33601942 and 33601964 are the labels l_0200b968,
            // l_0200b996 and l_0200b9ac.
            LibRecomp.ARM9.Recomp.NoteEntry(33601872u);
            // Caller's return address with the Thumb bit cleared, kept so the epilogue can tell a
            // normal return from a changed one.
            uint raBits_0200b950 = ctx.R14 & 0xFFFFFFFEu;
            // If a pending resume names one of these post-call addresses, control jumps straight
            // to that label and skips the prologue. The routine then relies on the frame already
            // on the guest stack.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33601896u)) goto l_0200b968;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33601942u)) goto l_0200b996;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33601964u)) goto l_0200b9ac;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33601856u, 8, true)
                     + CPUTiming.FetchCycles(33601888u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33601872u);
            // Pending scheduler events run here once the cycle counter reaches NextEvent, before
            // any guest register or memory is touched.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33601872u);
            }
            
            // R4–R7 and R14 are pushed into the 20 bytes below the incoming SP, lowest register at
            // the lowest address. SP then drops 28 more, so locals are SP..SP+27, saved words are
            // SP+28..SP+47, and caller stack arguments start at SP+48.
            uint vS004_0200b950 = ctx.R13;
            uint vS005_0200b950 = vS004_0200b950 - 20u;
            Memory.Write32(vS005_0200b950, ctx.R4);
            Memory.Write32(vS005_0200b950 + 4u, ctx.R5);
            Memory.Write32(vS005_0200b950 + 8u, ctx.R6);
            Memory.Write32(vS005_0200b950 + 12u, ctx.R7);
            Memory.Write32(vS005_0200b950 + 16u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(vS005_0200b950, 5, true);
            ctx.R13 = vS004_0200b950 - 20u;
            ctx.R13 = ctx.R13 - 28u;
            // Incoming R0 and R1 move into R5 and R6 so they survive the calls below.
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            uint tv_0200b958_0 = ctx.R2;
            // Adding zero copies R2 into R7, and because the sum equals the operand, C and V both
            // come out false. N and Z are set by the move of 16 that follows.
            uint tv_0200b958_1 = 0u;
            uint tv_0200b958_2 = tv_0200b958_0 + tv_0200b958_1;
            ctx.C = (tv_0200b958_2 < tv_0200b958_0);
            ctx.V = (((tv_0200b958_0 ^ tv_0200b958_2) & (tv_0200b958_1 ^ tv_0200b958_2)) & 0x80000000u) != 0;
            ctx.R7 = tv_0200b958_2;
            ctx.R0 = 0u;
            // FUN_01FF97D0 receives R0 = 0, R1 = the block at SP+12 and R2 = 16.
            ctx.R1 = ctx.R13 + 12u;
            uint tv_0200b960 = 16u;
            ctx.N = (int)(tv_0200b960) < 0;
            ctx.Z = tv_0200b960 == 0;
            ctx.R2 = tv_0200b960;
            // R3 is parked in the local slot at SP+8 across the call and reloaded before
            // FUN_0200B854 is entered.
            Memory.Write32(ctx.R13+8u, ctx.R3);
            // Second caller stack argument (the caller's SP+4), held in R4 for the block fields
            // below.
            ctx.R4 = Loads.Word(ctx.R13 + 52u);
            Scheduler.Cycles += 2;
            // Return address is the label after the call with bit 0 set, marking Thumb state.
            ctx.R14 = 0x0200b969;
            // The active-call stack brackets the callee. If IsUnwinding is set and TryResumeAt
            // refuses 33601896, the routine returns at once without popping its frame.
            LibRecomp.ARM9.Recomp.PushActiveCall(33601896u);
            Funcs.FUN_01FF97D0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33601896u)) return;

        l_0200b968:

            Scheduler.Cycles += CPUTiming.FetchCycles(33601888u, 12, true)
                     + CPUTiming.FetchCycles(33601920u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33601968u);
            // Block layout: word 7683 at +0 and R4 as halfwords at +4 and +6. The halfword at
            // SP+56 goes to +10, and the low bytes of the stack words at SP+60, SP+64 and SP+72 go
            // to +12, +13 and +14.
            ctx.R1 = 7683u;
            ctx.R0 = ctx.R13 + 12u;
            Memory.Write32(ctx.R13+12u, ctx.R1);
            Memory.Write16(ctx.R0+4u, (ushort)ctx.R4);
            Memory.Write16(ctx.R0+6u, (ushort)ctx.R4);
            ctx.R2 = ctx.R13 + 48u;
            ctx.R2 = Loads.Halfword(ctx.R2+8u);
            Memory.Write16(ctx.R0+10u, (ushort)ctx.R2);
            ctx.R2 = Loads.Word(ctx.R13 + 60u);
            Memory.Write8(ctx.R0+12u, (byte)ctx.R2);
            ctx.R2 = Loads.Word(ctx.R13 + 64u);
            Memory.Write8(ctx.R0+13u, (byte)ctx.R2);
            ctx.R2 = Loads.Word(ctx.R13 + 72u);
            Memory.Write8(ctx.R0+14u, (byte)ctx.R2);
            // The optional field needs both the stack word at SP+68 and R4 to be nonzero. If
            // either is zero, +8 keeps what the earlier call left and the word at +0 stays 7683.
            ctx.R2 = Loads.Word(ctx.R13 + 68u);
            uint tv_0200b98a_0 = ctx.R2;
            ctx.Z = ctx.R2 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33601942u, true);
                goto l_0200b996;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33601920u, 2, true);
            uint tv_0200b98e_0 = ctx.R4;
            ctx.Z = ctx.R4 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33601942u, true);
                goto l_0200b996;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33601920u, 4, true);
            // Sets bit 2 of the block's first word: 7683 | 4 = 7687. R4's low half then goes to
            // +8.
            ctx.R2 = 4u;
            ctx.R1 = ctx.R1 | ctx.R2;
            Memory.Write32(ctx.R13+12u, ctx.R1);
            Memory.Write16(ctx.R0+8u, (ushort)ctx.R4);
        l_0200b996:
            Scheduler.Cycles += CPUTiming.FetchCycles(33601920u, 5, true)
                     + CPUTiming.FetchCycles(33601952u, 6, true);
            // Outgoing stack arguments for FUN_0200B854: SP+0 gets the low halfword of the first
            // caller stack argument, and SP+4 gets the block address.
            ctx.R0 = ctx.R13 + 48u;
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R3 = Loads.Word(ctx.R13 + 8u);
            ctx.R1 = ctx.R6;
            Memory.Write32(ctx.R13+0u, ctx.R0);
            ctx.R0 = ctx.R13 + 12u;
            Memory.Write32(ctx.R13+4u, ctx.R0);
            // Incoming arguments are restored in order: R0 = R5, R1 = R6, R2 = R7 and R3 from
            // SP+8. The zero add sets N and Z from R7 and clears C and V.
            ctx.R0 = ctx.R5;
            uint tv_0200b9aa_0 = ctx.R7;
            uint tv_0200b9aa_1 = 0u;
            uint tv_0200b9aa_2 = tv_0200b9aa_0 + tv_0200b9aa_1;
            ctx.N = (int)(tv_0200b9aa_2) < 0;
            ctx.Z = tv_0200b9aa_2 == 0;
            ctx.C = (tv_0200b9aa_2 < tv_0200b9aa_0);
            ctx.V = (((tv_0200b9aa_0 ^ tv_0200b9aa_2) & (tv_0200b9aa_1 ^ tv_0200b9aa_2)) & 0x80000000u) != 0;
            ctx.R2 = tv_0200b9aa_2;
            // 33601620 is 0x0200B854, the call target.
            Scheduler.Cycles += CPUTiming.JumpCycles(33601620u, true);
            ctx.R14 = 0x0200b9ad;
            LibRecomp.ARM9.Recomp.PushActiveCall(33601964u);
            Funcs.FUN_0200B854(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33601964u)) return;
        l_0200b9ac:
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(33601952u, 2, true));
            // Locals are released first so SP points at the saved R4 again. The five saved words
            // are read back and SP rises by 20 more, matching the prologue.
            ctx.R13 = ctx.R13 + 28u;
            uint vL036_0200b9b0 = ctx.R13;
            uint vL037_0200b9b0 = vL036_0200b9b0;
            ctx.R4 = Memory.Read32(vL037_0200b9b0);
            ctx.R5 = Memory.Read32(vL037_0200b9b0 + 4u);
            ctx.R6 = Memory.Read32(vL037_0200b9b0 + 8u);
            ctx.R7 = Memory.Read32(vL037_0200b9b0 + 12u);
            uint loadTmp_0200b9b0 = Memory.Read32(vL037_0200b9b0 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(vL037_0200b9b0, 5, false);
            uint tmp_0200b9b0 = vL036_0200b9b0;
            ctx.R13 = tmp_0200b9b0 + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(loadTmp_0200b9b0, (loadTmp_0200b9b0 & 1u) != 0);
            // A popped address equal to the entry R14 is the normal case. 0x0200b996 re-runs the
            // call sequence from that label. Any address from 0x0200b952 up to but not including
            // 0x0200b9b4 (0x0200b952 + 98) throws, because unsigned wrap makes lower addresses
            // fail the test. Anything else goes to IndirectJump and TailJump.
            if ((loadTmp_0200b9b0 & 0xFFFFFFFEu) != raBits_0200b950)
            {
                if ((loadTmp_0200b9b0 & 0xFFFFFFFEu) == 0x0200b996u)
                    goto l_0200b996;
                if ((loadTmp_0200b9b0 & 0xFFFFFFFEu) - 0x0200b952u < 98u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200B950", 0x0200b9aeu, loadTmp_0200b9b0);
                // R14 is captured before IndirectJump and handed to TailJump together with the
                // entry return address.
                uint runtimeLr_0200b9b0 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, loadTmp_0200b9b0);
                LibRecomp.ARM9.Recomp.TailJump(ctx, runtimeLr_0200b9b0, raBits_0200b950);
            }
            // CPSR bit 5 (T) is taken from bit 0 of the return address. The mask keeps every other
            // bit as it was.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((loadTmp_0200b9b0 & 1u) << 5), 0xFF);
        }

        /* Address: 0x0200b9b4 */
        public static void FUN_0200B9B4(RecompContext ctx)
        {
            // Same pattern with two caller stack words (SP+48 and SP+52) and a 16-byte block at
            // SP+8. 33601994 and 33602028 are the resume labels l_0200b9ca and l_0200b9ec.
            LibRecomp.ARM9.Recomp.NoteEntry(33601972u);
            uint raBits_0200b9b4 = ctx.R14 & 0xFFFFFFFEu;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33601994u)) goto l_0200b9ca;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33602028u)) goto l_0200b9ec;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33601952u, 6, true)
                     + CPUTiming.FetchCycles(33601984u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33601972u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33601972u);
            }
            
            // Six registers (R3–R7, R14) fill 24 bytes and 24 more are reserved. Locals are
            // SP..SP+23, saved words SP+24..SP+47, and caller stack arguments again start at
            // SP+48.
            uint vS008_0200b9b4 = ctx.R13;
            uint vS009_0200b9b4 = vS008_0200b9b4 - 24u;
            Memory.Write32(vS009_0200b9b4, ctx.R3);
            Memory.Write32(vS009_0200b9b4 + 4u, ctx.R4);
            Memory.Write32(vS009_0200b9b4 + 8u, ctx.R5);
            Memory.Write32(vS009_0200b9b4 + 12u, ctx.R6);
            Memory.Write32(vS009_0200b9b4 + 16u, ctx.R7);
            Memory.Write32(vS009_0200b9b4 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(vS009_0200b9b4, 6, true);
            ctx.R13 = vS008_0200b9b4 - 24u;
            ctx.R13 = ctx.R13 - 24u;
            // Arguments move to R5, R4, R6 and, through the zero add with C and V always false,
            // R7, so all four survive the call.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R6 = ctx.R2;
            ctx.R0 = 0u;
            // FUN_01FF97D0 receives R0 = 0, R1 = the block at SP+8 and R2 = 16.
            ctx.R1 = ctx.R13 + 8u;
            ctx.R2 = 16u;
            uint tv_0200b9c4_0 = ctx.R3;
            uint tv_0200b9c4_1 = 0u;
            uint tv_0200b9c4_2 = tv_0200b9c4_0 + tv_0200b9c4_1;
            ctx.N = (int)(tv_0200b9c4_2) < 0;
            ctx.Z = tv_0200b9c4_2 == 0;
            ctx.C = (tv_0200b9c4_2 < tv_0200b9c4_0);
            ctx.V = (((tv_0200b9c4_0 ^ tv_0200b9c4_2) & (tv_0200b9c4_1 ^ tv_0200b9c4_2)) & 0x80000000u) != 0;
            ctx.R7 = tv_0200b9c4_2;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0200b9cb;
            LibRecomp.ARM9.Recomp.PushActiveCall(33601994u);
            Funcs.FUN_01FF97D0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33601994u)) return;

        l_0200b9ca:

            Scheduler.Cycles += CPUTiming.FetchCycles(33601984u, 11, true)
                     + CPUTiming.FetchCycles(33602016u, 6, true);
            // Block contents: word 3 at +0 and the low halfword of the second caller stack
            // argument (SP+52) at both +4 and +6.
            ctx.R0 = 3u;
            Memory.Write32(ctx.R13+8u, ctx.R0);
            ctx.R1 = ctx.R13 + 48u;
            ctx.R2 = Loads.Halfword(ctx.R1+4u);
            ctx.R0 = ctx.R13 + 8u;
            ctx.R3 = ctx.R7;
            Memory.Write16(ctx.R0+4u, (ushort)ctx.R2);
            Memory.Write16(ctx.R0+6u, (ushort)ctx.R2);
            // R1 still holds SP+48, so this reads the first caller stack argument's low half. It
            // becomes the outgoing stack argument at SP+0, and SP+4 gets the block address.
            ctx.R0 = Loads.Halfword(ctx.R1);
            ctx.R1 = ctx.R4;
            ctx.R2 = ctx.R6;
            Memory.Write32(ctx.R13+0u, ctx.R0);
            ctx.R0 = ctx.R13 + 8u;
            Memory.Write32(ctx.R13+4u, ctx.R0);
            ctx.R0 = ctx.R5;
            // The zero add leaves R0 = R5, sets N and Z from it, and clears C and V.
            uint tv_0200b9ea_0 = ctx.R0;
            uint tv_0200b9ea_1 = 0u;
            uint tv_0200b9ea_2 = tv_0200b9ea_0 + tv_0200b9ea_1;
            ctx.N = (int)(tv_0200b9ea_2) < 0;
            ctx.Z = tv_0200b9ea_2 == 0;
            ctx.C = (tv_0200b9ea_2 < tv_0200b9ea_0);
            ctx.V = (((tv_0200b9ea_0 ^ tv_0200b9ea_2) & (tv_0200b9ea_1 ^ tv_0200b9ea_2)) & 0x80000000u) != 0;
            ctx.R0 = tv_0200b9ea_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33601620u, true);
            ctx.R14 = 0x0200b9ed;
            LibRecomp.ARM9.Recomp.PushActiveCall(33602028u);
            Funcs.FUN_0200B854(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33602028u)) return;
        l_0200b9ec:
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(33602016u, 2, true));
            // Epilogue mirrors the prologue: drop 24 bytes of locals, restore R3–R7 and the return
            // address, then release 24 more.
            ctx.R13 = ctx.R13 + 24u;
            uint vL042_0200b9ee = ctx.R13;
            uint vL043_0200b9ee = vL042_0200b9ee;
            ctx.R3 = Memory.Read32(vL043_0200b9ee);
            ctx.R4 = Memory.Read32(vL043_0200b9ee + 4u);
            ctx.R5 = Memory.Read32(vL043_0200b9ee + 8u);
            ctx.R6 = Memory.Read32(vL043_0200b9ee + 12u);
            ctx.R7 = Memory.Read32(vL043_0200b9ee + 16u);
            uint loadTmp_0200b9ee = Memory.Read32(vL043_0200b9ee + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(vL043_0200b9ee, 6, false);
            uint tmp_0200b9ee = vL042_0200b9ee;
            ctx.R13 = tmp_0200b9ee + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(loadTmp_0200b9ee, (loadTmp_0200b9ee & 1u) != 0);
            // There is no in-routine label to loop back to here. Any address from 0x0200b9b6 up to
            // but not including 0x0200b9f0 (0x0200b9b6 + 58) throws, and other mismatches go
            // through IndirectJump and TailJump.
            if ((loadTmp_0200b9ee & 0xFFFFFFFEu) != raBits_0200b9b4)
            {
                if ((loadTmp_0200b9ee & 0xFFFFFFFEu) - 0x0200b9b6u < 58u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200B9B4", 0x0200b9eeu, loadTmp_0200b9ee);
                uint runtimeLr_0200b9ee = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, loadTmp_0200b9ee);
                LibRecomp.ARM9.Recomp.TailJump(ctx, runtimeLr_0200b9ee, raBits_0200b9b4);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((loadTmp_0200b9ee & 1u) << 5), 0xFF);
        }

        /* Address: 0x0200b9f0 */
        public static void FUN_0200B9F0(RecompContext ctx)
        {
            // Takes R0 and R1 and returns R0. FUN_0200AC9C runs first, then FUN_0200ACA8, and a
            // nonzero R0 from that is returned at once. Otherwise FUN_0200AB88, FUN_01FF97D0,
            // FUN_01FF97E4 and FUN_0200AC54 run in turn. The seven constants are the resume points
            // after each call.
            LibRecomp.ARM9.Recomp.NoteEntry(33602032u);
            uint raBits_0200b9f0 = ctx.R14 & 0xFFFFFFFEu;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33602044u)) goto l_0200b9fc;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33602048u)) goto l_0200ba00;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33602062u)) goto l_0200ba0e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33602074u)) goto l_0200ba1a;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33602088u)) goto l_0200ba28;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33602096u)) goto l_0200ba30;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33602102u)) goto l_0200ba36;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33602016u, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33602032u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33602032u);
            }
            
            // R4–R6 and R14 are pushed (16 bytes), then 32 bytes are reserved. The buffer is
            // SP..SP+31 and the saved words sit at SP+32..SP+47.
            uint vS012_0200b9f0 = ctx.R13;
            uint vS013_0200b9f0 = vS012_0200b9f0 - 16u;
            Memory.Write32(vS013_0200b9f0, ctx.R4);
            Memory.Write32(vS013_0200b9f0 + 4u, ctx.R5);
            Memory.Write32(vS013_0200b9f0 + 8u, ctx.R6);
            Memory.Write32(vS013_0200b9f0 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(vS013_0200b9f0, 4, true);
            ctx.R13 = vS012_0200b9f0 - 16u;
            ctx.R13 = ctx.R13 - 32u;
            // The first argument is kept in R5 and the second in R4. FUN_0200AC9C is entered with
            // R0 and R1 still as passed in.
            ctx.R5 = ctx.R0;
            uint tv_0200b9f8_0 = ctx.R1;
            uint tv_0200b9f8_1 = 0u;
            uint tv_0200b9f8_2 = tv_0200b9f8_0 + tv_0200b9f8_1;
            ctx.N = (int)(tv_0200b9f8_2) < 0;
            ctx.Z = tv_0200b9f8_2 == 0;
            ctx.C = (tv_0200b9f8_2 < tv_0200b9f8_0);
            ctx.V = (((tv_0200b9f8_0 ^ tv_0200b9f8_2) & (tv_0200b9f8_1 ^ tv_0200b9f8_2)) & 0x80000000u) != 0;
            ctx.R4 = tv_0200b9f8_2;
            // 33598620 is 0x0200AC9C. The later JumpCycles targets are 0x0200ACA8, 0x0200AB88 and
            // 0x0200AC54 in the same way.
            Scheduler.Cycles += CPUTiming.JumpCycles(33598620u, true);
            ctx.R14 = 0x0200b9fd;
            LibRecomp.ARM9.Recomp.PushActiveCall(33602044u);
            Funcs.FUN_0200AC9C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33602044u)) return;

        l_0200b9fc:

            Scheduler.Cycles += CPUTiming.FetchCycles(33602016u, 2, true)
                     + CPUTiming.JumpCycles(33598632u, true);
            ctx.R14 = 0x0200ba01;
            LibRecomp.ARM9.Recomp.PushActiveCall(33602048u);
            Funcs.FUN_0200ACA8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33602048u)) return;

        l_0200ba00:

            Scheduler.Cycles += CPUTiming.FetchCycles(33602048u, 2, true);
            // Comparing R0 with zero always sets C and clears V, so only Z matters. A nonzero
            // result from FUN_0200ACA8 skips to the epilogue and is returned unchanged.
            uint tv_0200ba02_0 = ctx.R0;
            uint tv_0200ba02_1 = 0u;
            uint tv_0200ba02_2 = tv_0200ba02_0 - tv_0200ba02_1;
            ctx.N = (int)(tv_0200ba02_2) < 0;
            ctx.Z = tv_0200ba02_2 == 0;
            ctx.C = (tv_0200ba02_0 >= tv_0200ba02_1);
            ctx.V = (((tv_0200ba02_0 ^ tv_0200ba02_2) & (tv_0200ba02_0 ^ tv_0200ba02_1)) & 0x80000000u) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33602102u, true);
                goto l_0200ba36;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33602048u, 5, true);
            // FUN_0200AB88 receives R0 = 35 and R1 = the first argument. R6 keeps 35 so it can be
            // written as the buffer's first halfword after later calls.
            ctx.R0 = 35u;
            uint tv_0200ba06_0 = ctx.R5;
            uint tv_0200ba06_1 = 0u;
            uint tv_0200ba06_2 = tv_0200ba06_0 + tv_0200ba06_1;
            ctx.C = (tv_0200ba06_2 < tv_0200ba06_0);
            ctx.V = (((tv_0200ba06_0 ^ tv_0200ba06_2) & (tv_0200ba06_1 ^ tv_0200ba06_2)) & 0x80000000u) != 0;
            ctx.R1 = tv_0200ba06_2;
            uint tv_0200ba08 = 35u;
            ctx.N = (int)(tv_0200ba08) < 0;
            ctx.Z = tv_0200ba08 == 0;
            ctx.R6 = tv_0200ba08;
            Scheduler.Cycles += CPUTiming.JumpCycles(33598344u, true);
            ctx.R14 = 0x0200ba0f;
            LibRecomp.ARM9.Recomp.PushActiveCall(33602062u);
            Funcs.FUN_0200AB88(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33602062u)) return;

        l_0200ba0e:

            Scheduler.Cycles += CPUTiming.FetchCycles(33602048u, 6, true);
            // R5 is reused for the buffer address, since the first argument is not read after
            // FUN_0200AB88. FUN_01FF97D0 receives R0 = 0, R1 = SP and R2 = 32, the whole local
            // area.
            ctx.R5 = ctx.R13;
            ctx.R0 = 0u;
            uint tv_0200ba10_0 = ctx.R5;
            uint tv_0200ba10_1 = 0u;
            uint tv_0200ba10_2 = tv_0200ba10_0 + tv_0200ba10_1;
            ctx.C = (tv_0200ba10_2 < tv_0200ba10_0);
            ctx.V = (((tv_0200ba10_0 ^ tv_0200ba10_2) & (tv_0200ba10_1 ^ tv_0200ba10_2)) & 0x80000000u) != 0;
            ctx.R1 = tv_0200ba10_2;
            uint tv_0200ba12 = 32u;
            ctx.N = (int)(tv_0200ba12) < 0;
            ctx.Z = tv_0200ba12 == 0;
            ctx.R2 = tv_0200ba12;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0200ba1b;
            LibRecomp.ARM9.Recomp.PushActiveCall(33602074u);
            Funcs.FUN_01FF97D0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33602074u)) return;

        l_0200ba1a:

            Scheduler.Cycles += CPUTiming.FetchCycles(33602048u, 3, true)
                     + CPUTiming.FetchCycles(33602080u, 4, true);
            // Halfword 35 goes to SP+0. FUN_01FF97E4 then receives R0 = the second argument, R1 =
            // SP+4 and R2 = 28, which spans the rest of the 32-byte buffer (4 + 28 = 32).
            ctx.R0 = ctx.R13;
            Memory.Write16(ctx.R0+0u, (ushort)ctx.R6);
            uint tv_0200ba20_0 = ctx.R4;
            uint tv_0200ba20_1 = 0u;
            uint tv_0200ba20_2 = tv_0200ba20_0 + tv_0200ba20_1;
            ctx.C = (tv_0200ba20_2 < tv_0200ba20_0);
            ctx.V = (((tv_0200ba20_0 ^ tv_0200ba20_2) & (tv_0200ba20_1 ^ tv_0200ba20_2)) & 0x80000000u) != 0;
            ctx.R0 = tv_0200ba20_2;
            ctx.R1 = ctx.R13 + 4u;
            uint tv_0200ba24 = 28u;
            ctx.N = (int)(tv_0200ba24) < 0;
            ctx.Z = tv_0200ba24 == 0;
            ctx.R2 = tv_0200ba24;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0200ba29;
            LibRecomp.ARM9.Recomp.PushActiveCall(33602088u);
            Funcs.FUN_01FF97E4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33602088u)) return;

        l_0200ba28:

            Scheduler.Cycles += CPUTiming.FetchCycles(33602080u, 4, true)
                     + CPUTiming.JumpCycles(33598548u, true);
            // FUN_0200AC54 receives R0 = the buffer address and R1 = 32.
            uint tv_0200ba2c_0 = ctx.R5;
            uint tv_0200ba2c_1 = 0u;
            uint tv_0200ba2c_2 = tv_0200ba2c_0 + tv_0200ba2c_1;
            ctx.C = (tv_0200ba2c_2 < tv_0200ba2c_0);
            ctx.V = (((tv_0200ba2c_0 ^ tv_0200ba2c_2) & (tv_0200ba2c_1 ^ tv_0200ba2c_2)) & 0x80000000u) != 0;
            ctx.R0 = tv_0200ba2c_2;
            uint tv_0200ba30 = 32u;
            ctx.N = (int)(tv_0200ba30) < 0;
            ctx.Z = tv_0200ba30 == 0;
            ctx.R1 = tv_0200ba30;
            ctx.R14 = 0x0200ba31;
            LibRecomp.ARM9.Recomp.PushActiveCall(33602096u);
            Funcs.FUN_0200AC54(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33602096u)) return;

        l_0200ba30:

            Scheduler.Cycles += CPUTiming.FetchCycles(33602080u, 2, true);
            // Same zero test on FUN_0200AC54's result. A nonzero value passes through unchanged,
            // and zero is replaced by 2, which leaves N and Z false.
            uint tv_0200ba36_0 = ctx.R0;
            uint tv_0200ba36_1 = 0u;
            uint tv_0200ba36_2 = tv_0200ba36_0 - tv_0200ba36_1;
            ctx.N = (int)(tv_0200ba36_2) < 0;
            ctx.Z = tv_0200ba36_2 == 0;
            ctx.C = (tv_0200ba36_0 >= tv_0200ba36_1);
            ctx.V = (((tv_0200ba36_0 ^ tv_0200ba36_1) & (tv_0200ba36_0 ^ tv_0200ba36_2)) & 0x80000000u) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33602102u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33602080u, 1, true);
                ctx.N = 0 != 0;
                ctx.Z = 2u == 0;
                ctx.R0 = 2u;
            }
        l_0200ba36:
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(33602080u, 2, true));
            // Epilogue: drop 32 bytes of locals, restore R4–R6 and the return address, then
            // release 16 more.
            ctx.R13 = ctx.R13 + 32u;
            uint vL049_0200ba66 = ctx.R13;
            uint vL050_0200ba66 = vL049_0200ba66;
            ctx.R4 = Memory.Read32(vL050_0200ba66);
            ctx.R5 = Memory.Read32(vL050_0200ba66 + 4u);
            ctx.R6 = Memory.Read32(vL050_0200ba66 + 8u);
            uint loadTmp_0200ba66 = Memory.Read32(vL050_0200ba66 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(vL050_0200ba66, 4, false);
            uint tmp_0200ba66 = vL049_0200ba66;
            ctx.R13 = tmp_0200ba66 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(loadTmp_0200ba66, (loadTmp_0200ba66 & 1u) != 0);
            // On a mismatch, 0x0200ba36 re-enters the epilogue label. Other addresses from
            // 0x0200b9f2 up to but not including 0x0200ba3a (0x0200b9f2 + 72) throw, and the rest
            // go through IndirectJump and TailJump.
            if ((loadTmp_0200ba66 & 0xFFFFFFFEu) != raBits_0200b9f0)
            {
                if ((loadTmp_0200ba66 & 0xFFFFFFFEu) == 0x0200ba36u)
                    goto l_0200ba36;
                if ((loadTmp_0200ba66 & 0xFFFFFFFEu) - 0x0200b9f2u < 72u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200B9F0", 0x0200ba38u, loadTmp_0200ba66);
                uint runtimeLr_0200ba66 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, loadTmp_0200ba66);
                LibRecomp.ARM9.Recomp.TailJump(ctx, runtimeLr_0200ba66, raBits_0200b9f0);
            }
            // Also reached after TailJump, because that branch does not return first; the T bit
            // follows the popped address either way.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((loadTmp_0200ba66 & 1u) << 5), 0xFF);
        }
    }
}
