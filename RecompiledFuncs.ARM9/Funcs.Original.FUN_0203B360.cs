/*
 * Runs one guest Thumb routine on the emulated context ctx. It saves R3–R7 and the return address,
 * reserves a 72-byte frame, and chains guest calls whose results choose the values passed on.
 * FUN_020A532C gets the R0 argument, and FUN_02032D04 is queried with indices 0, 1 and 2.
 * FUN_0203611C's result and a 16-bit value then pick the source of four values: zeros, a pointer
 * in the frame, or a buffer filled by FUN_02031064. Every path calls FUN_020B28D8 four times on
 * the object at sp+24, then FUN_020A5B2C and FUN_020B2560, and returns 1.
 */
using global::System;
using global::System.Runtime.InteropServices;
using global::LibRecomp;
using global::LibRecomp.ARM9;
using global::NTRModern.ARM9;
using global::NTRModern;
using global::RecompiledFuncs.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Frame layout after the prologue, relative to R13: [0] holds a stack-passed argument word
        /// and +4 is a four-byte buffer. +8 and +16 hold two copies of the pair (FUN_020A532C
        /// result, original argument). +24 is the object given to FUN_020B2E8C, FUN_020B28D8 and
        /// FUN_020B2560, +28 and +32 are words read for FUN_020A5B2C, and +36 is the area given to
        /// FUN_02032710 and FUN_020A5B2C. The saved registers sit at +72 to +95.
        /// </summary>
        public static void FUN_0203B360(RecompContext ctx)
        {
            Recomp.NoteEntry(0x203B360);
            // seed is the caller's return address with the Thumb bit cleared; the epilogue
            // compares the popped return address against it to choose between a normal return and
            // a redirected jump.
            var seed = ctx.R14 & ~1u;
            // Each address below is a call's return point or a branch target inside this routine,
            // and the first pending match jumps to its label. This skips the prologue, so R13 must
            // already point at this routine's frame when resuming.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x203B36A)) goto L0;
                if (Recomp.TakePendingResume(0x203B37E)) goto L1;
                if (Recomp.TakePendingResume(0x203B38A)) goto L2;
                if (Recomp.TakePendingResume(0x203B392)) goto L3;
                if (Recomp.TakePendingResume(0x203B39A)) goto L4;
                if (Recomp.TakePendingResume(0x203B3A8)) goto L5;
                if (Recomp.TakePendingResume(0x203B3BE)) goto L6;
                if (Recomp.TakePendingResume(0x203B3CC)) goto L7;
                if (Recomp.TakePendingResume(0x203B3D4)) goto L8;
                if (Recomp.TakePendingResume(0x203B3D6)) goto L9;
                if (Recomp.TakePendingResume(0x203B3E6)) goto L10;
                if (Recomp.TakePendingResume(0x203B3EC)) goto L11;
                if (Recomp.TakePendingResume(0x203B3F0)) goto L12;
                if (Recomp.TakePendingResume(0x203B3FA)) goto L13;
                if (Recomp.TakePendingResume(0x203B400)) goto L14;
                if (Recomp.TakePendingResume(0x203B402)) goto L15;
                if (Recomp.TakePendingResume(0x203B40C)) goto L16;
                if (Recomp.TakePendingResume(0x203B414)) goto L17;
                if (Recomp.TakePendingResume(0x203B424)) goto L18;
                if (Recomp.TakePendingResume(0x203B430)) goto L19;
                if (Recomp.TakePendingResume(0x203B43A)) goto L20;
                if (Recomp.TakePendingResume(0x203B444)) goto L21;
                if (Recomp.TakePendingResume(0x203B44C)) goto L22;
                if (Recomp.TakePendingResume(0x203B456)) goto L23;
                if (Recomp.TakePendingResume(0x203B460)) goto L24;
                if (Recomp.TakePendingResume(0x203B46A)) goto L25;
                if (Recomp.TakePendingResume(0x203B470)) goto L26;
                if (Recomp.TakePendingResume(0x203B474)) goto L27;
                if (Recomp.TakePendingResume(0x203B47E)) goto L28;
                if (Recomp.TakePendingResume(0x203B484)) goto L29;
            }
            // Charges the fetch cost of the first block, records the block, and services scheduler
            // events once the cycle count reaches NextEvent, all before any guest state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B360, 5, true);
            Recomp.NoteBlock(ctx, 0x203B360);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x203B360);
            // Pushes R3–R7 and R14 as six words at R13-24, lowest register at the lowest address.
            // The epilogue pops them from the same offsets in the same order, so the two lists
            // must stay in step.
            var sp = ctx.R13 - 24;
            Memory.Write32(sp + 0, ctx.R3);
            Memory.Write32(sp + 4, ctx.R4);
            Memory.Write32(sp + 8, ctx.R5);
            Memory.Write32(sp + 12, ctx.R6);
            Memory.Write32(sp + 16, ctx.R7);
            Memory.Write32(sp + 20, ctx.R14);
            // Sequential stores cost less than separate accesses, so the saving CPUTiming reports
            // for six words from sp is taken back off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
            ctx.R13 = sp;
            ctx.R13 -= 72;
            // R4 holds the argument across FUN_020A532C, after which it is stored into the frame;
            // N and Z follow the moved value as a flag-setting move would.
            ctx.R4 = ctx.R0;
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A532C, true);
            // R14 gets the return point with bit 0 set to mark Thumb state, and
            // PushActiveCall/PopActiveCall bracket the call with the same address listed at entry.
            // If an unwind is in progress and TryResumeAt refuses this point, the routine returns
            // without running further.
            ctx.R14 = 0x203B36B;
            Recomp.PushActiveCall(0x203B36A);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B36A)) { return; }
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B360, 10, true);
            // R6 keeps the address of the pair at sp+8 for the FUN_02032D04 calls. The call result
            // goes to sp+8 and sp+16, and the argument to sp+12 and sp+20, so the frame holds two
            // identical (result, argument) pairs; sp+12 is read back as FUN_020A5B2C's first
            // argument.
            ctx.R6 = ctx.R13 + 8;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = ctx.R6;
            ctx.C = false;
            ctx.V = false;
            ctx.R1 = 0;
            Memory.Write32(ctx.R13 + 20, ctx.R4);
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            // R7 stays 0 for the whole routine and is the zero source for R5 and for the four
            // values on the R4 == 0 path.
            ctx.R7 = 0;
            ctx.N = false;
            ctx.Z = true;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04, true);
            ctx.R14 = 0x203B37F;
            Recomp.PushActiveCall(0x203B37E);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B37E)) { return; }
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B360, 1, true) + CPUTiming.FetchCycles(0x203B380, 5, true);
            // The index-0 result moves to R4. R5 is set to 1 here and keeps that value until the
            // bit test after FUN_02032710 decides whether it is cleared.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R6;
            ctx.C = false;
            ctx.V = false;
            ctx.R1 = 1;
            ctx.R5 = 1;
            ctx.N = false;
            ctx.Z = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04, true);
            ctx.R14 = 0x203B38B;
            Recomp.PushActiveCall(0x203B38A);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B38A)) { return; }
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B380, 4, true);
            // FUN_0203611C receives the index-0 result in R0 and the index-1 result in R1; its
            // result replaces R4.
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203611C, true);
            ctx.R14 = 0x203B393;
            Recomp.PushActiveCall(0x203B392);
            Funcs.FUN_0203611C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B392)) { return; }
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B380, 4, true);
            ctx.R4 = ctx.R0;
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0;
            ctx.C = false;
            ctx.V = false;
            // The object at sp+24 goes to FUN_020B2E8C before any FUN_020B28D8 call uses it; R4
            // must survive this call because it is tested right after.
            ctx.R0 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20B2E8C, true);
            ctx.R14 = 0x203B39B;
            Recomp.PushActiveCall(0x203B39A);
            Funcs.FUN_020B2E8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B39A)) { return; }
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B380, 2, true);
            // A zero result from FUN_0203611C skips the remaining lookups and sends four zeros to
            // FUN_020B28D8 through L22.
            if (ctx.Z = ctx.R4 == 0)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203B44C, true);
                goto L22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B380, 1, true) + CPUTiming.FetchCycles(0x203B3A0, 4, true);
            // Non-zero path: index 2 is queried. R6 now holds 2, which later becomes 0x800 through
            // a left shift by 10.
            ctx.R0 = ctx.R6;
            ctx.C = false;
            ctx.V = false;
            ctx.R1 = 2;
            ctx.R6 = 2;
            ctx.N = false;
            ctx.Z = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04, true);
            ctx.R14 = 0x203B3A9;
            Recomp.PushActiveCall(0x203B3A8);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B3A8)) { return; }
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B3A0, 3, true);
            // Keeps only the low 16 bits in R3. For R0 = 0x12340000 the result is 0 and control
            // goes to L17; for 0x00010005 it is 5 and the FUN_02032710 path runs.
            ctx.R0 = ctx.R0 << 16;
            if (ctx.Z = (ctx.R3 = ctx.R0 >> 16) == 0)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203B414, true);
                goto L17;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B3A0, 8, true);
            // R6 = 2 shifted left by 10 gives 0x800, stored at [sp] as the stack-passed fifth
            // argument. R1 and R2 come from the words at offsets 16 and 44 of the FUN_0203611C
            // result, R0 points at sp+36, and R3 holds the 16-bit value.
            ctx.R0 = ctx.R6 << 10;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R4 + 16);
            ctx.R2 = Loads.Word(ctx.R4 + 44);
            ctx.R0 = ctx.R13 + 36;
            var addend = ctx.R1;
            ctx.R1 = addend + 0xA4;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            // Carry is set when the unsigned add wraps: 0xFFFFFF70 + 0xA4 gives 0x14, which is
            // below the addend.
            ctx.C = ctx.R1 < addend;
            // Overflow is set when both operands share a sign that the result lacks: 0x7FFFFF80 +
            // 0xA4 gives 0x80000024, so V is true.
            ctx.V = (int)((addend ^ ctx.R1) & (0xA4u ^ ctx.R1)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032710, false);
            ctx.R14 = 0x203B3BF;
            Recomp.PushActiveCall(0x203B3BE);
            Funcs.FUN_02032710(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B3BE)) { return; }
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B3A0, 1, true) + CPUTiming.FetchCycles(0x203B3C0, 5, true);
            ctx.R0 = ctx.R13 + 4;
            // Reads the halfword at sp+66, which lies inside the area at sp+36 given to
            // FUN_02032710, and keeps only bit 0 via the shift pair: 0x0003 becomes 0x80000000,
            // then 1.
            ctx.R0 = Loads.Halfword(ctx.R0 + 62);
            ctx.R0 = ctx.R0 << 31;
            ctx.R0 = ctx.R0 >> 31;
            // R0 - 1 is zero only when bit 0 was set; in that case R5 keeps the earlier 1,
            // otherwise it takes R7's zero.
            if (ctx.Z = ctx.R0 - 1 == 0)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203B3CC, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203B3C0, 1, true);
                ctx.R5 = ctx.R7;
            }
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B3C0, 2, true);
            // The branches cross over. R5 = 1 (bit set) is cleared and jumps to L9, so the
            // zero-value path runs. R5 = 0 (bit clear) loads the word at sp+68 as a pointer to
            // test.
            if (ctx.Z = ctx.R5 == 0)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203B3D4, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x203B3C0, 2, true);
                ctx.R5 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203B3D6, true);
                goto L9;
            }
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B3C0, 1, true);
            // sp+68 is the last word of the 72-byte frame and also falls inside the sp+36 area.
            ctx.R5 = Loads.Word(ctx.R13 + 68);
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B3C0, 3, true);
            // R4 is set to sp+24 on both outcomes, so L15 and L16, reached only from here, can
            // pass it as the object.
            ctx.Z = ctx.R5 == 0;
            ctx.R4 = ctx.R13 + 24;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x203B402, true);
                goto L15;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B3C0, 2, true) + CPUTiming.FetchCycles(0x203B3E0, 3, true);
            // A non-null R5 supplies two halfwords: the one at offset 2 goes with the first
            // constant and the one at offset 0 with the second. The third and fourth calls get 0.
            ctx.R2 = Loads.Halfword(ctx.R5 + 2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B48C);
            ctx.R1 = 0x20FC342;
            ctx.R0 = ctx.R4;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20B28D8, true);
            ctx.R14 = 0x203B3E7;
            Recomp.PushActiveCall(0x203B3E6);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B3E6)) { return; }
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B3E0, 3, true);
            ctx.R2 = Loads.Halfword(ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B490);
            ctx.R1 = 0x20FC347;
            ctx.R0 = ctx.R4;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B3E0, 2, true);
            // As a branch target L11 starts a new block, so it is noted and due events are handled
            // before the shared second call.
            Recomp.NoteBlock(ctx, 0x203B3EC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x203B3EC);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20B28D8, true);
            ctx.R14 = 0x203B3F1;
            Recomp.PushActiveCall(0x203B3F0);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B3F0)) { return; }
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B3E0, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B494);
            ctx.R1 = 0x20FC387;
            ctx.R0 = ctx.R4;
            ctx.C = false;
            ctx.V = false;
            ctx.R2 = 0;
            ctx.N = false;
            ctx.Z = true;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20B28D8, true);
            ctx.R14 = 0x203B3FB;
            Recomp.PushActiveCall(0x203B3FA);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B3FA)) { return; }
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B3E0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B498);
            ctx.R1 = 0x20FC38B;
            ctx.R0 = ctx.R4;
            ctx.C = false;
            ctx.V = false;
            ctx.R2 = 0;
            ctx.N = false;
            ctx.Z = true;
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B400, 1, true);
            // L14 is reached by falling in from L13 or by the jump from L21, and it ends by
            // jumping to L26, where the fourth FUN_020B28D8 call is made.
            Recomp.NoteBlock(ctx, 0x203B400);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x203B400);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203B470, true);
            goto L26;
            L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B400, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B48C);
            ctx.R1 = 0x20FC342;
            ctx.R0 = ctx.R4;
            ctx.C = false;
            ctx.V = false;
            ctx.R2 = 0;
            ctx.N = false;
            ctx.Z = true;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20B28D8, true);
            ctx.R14 = 0x203B40D;
            Recomp.PushActiveCall(0x203B40C);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B40C)) { return; }
            L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B400, 4, true);
            ctx.R0 = ctx.R4;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B490);
            ctx.R1 = 0x20FC347;
            ctx.R2 = 0;
            ctx.N = false;
            ctx.Z = true;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203B3EC, true);
            goto L11;
            L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B400, 6, true) + CPUTiming.FetchCycles(0x203B420, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B49C);
            // FUN_02031064's first argument is the word at offset 12 of the structure whose
            // address is stored at 0x219C0D0. R1 is the word at offset 44 of the FUN_0203611C
            // result, R2 is 0x800, and R3 points at the four-byte buffer at sp+4.
            ctx.R0 = 0x219C0D0;
            ctx.R1 = Loads.Word(ctx.R4 + 44);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R2 = ctx.R6 << 10;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            // Carry is the last bit shifted out by the shift of 10, which is bit 22 of R6; with R6
            // = 2 it is clear.
            ctx.C = (ctx.R6 & 0x400000u) != 0;
            ctx.R0 = Loads.Word(ctx.R0 + 12);
            ctx.R3 = ctx.R13 + 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2031064, false);
            ctx.R14 = 0x203B425;
            Recomp.PushActiveCall(0x203B424);
            Funcs.FUN_02031064(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B424)) { return; }
            L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B420, 6, true);
            // The buffer at sp+4 supplies the four values: halfwords at +0 and +2, then single
            // bytes at +2 and +3, so the byte values overlap the second halfword.
            ctx.R4 = ctx.R13 + 4;
            ctx.R2 = Loads.Halfword(ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B48C);
            ctx.R1 = 0x20FC342;
            ctx.R0 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20B28D8, true);
            ctx.R14 = 0x203B431;
            Recomp.PushActiveCall(0x203B430);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B430)) { return; }
            L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B420, 5, true);
            ctx.R2 = Loads.Halfword(ctx.R4 + 2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B490);
            ctx.R1 = 0x20FC347;
            ctx.R0 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20B28D8, true);
            ctx.R14 = 0x203B43B;
            Recomp.PushActiveCall(0x203B43A);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B43A)) { return; }
            L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B420, 3, true) + CPUTiming.FetchCycles(0x203B440, 2, true);
            ctx.R2 = Memory.Read8(ctx.R4 + 2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B494);
            ctx.R1 = 0x20FC387;
            ctx.R0 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20B28D8, true);
            ctx.R14 = 0x203B445;
            Recomp.PushActiveCall(0x203B444);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B444)) { return; }
            L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B440, 4, true);
            ctx.R0 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B498);
            ctx.R1 = 0x20FC38B;
            ctx.R2 = Memory.Read8(ctx.R4 + 3);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203B400, true);
            goto L14;
            L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B440, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B48C);
            ctx.R1 = 0x20FC342;
            ctx.R0 = ctx.R13 + 24;
            ctx.R2 = ctx.R7;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20B28D8, true);
            ctx.R14 = 0x203B457;
            Recomp.PushActiveCall(0x203B456);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B456)) { return; }
            L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B440, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B490);
            ctx.R1 = 0x20FC347;
            ctx.R0 = ctx.R13 + 24;
            ctx.R2 = ctx.R7;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20B28D8, true);
            ctx.R14 = 0x203B461;
            Recomp.PushActiveCall(0x203B460);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B460)) { return; }
            L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B460, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B494);
            ctx.R1 = 0x20FC387;
            ctx.R0 = ctx.R13 + 24;
            ctx.R2 = ctx.R7;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20B28D8, true);
            ctx.R14 = 0x203B46B;
            Recomp.PushActiveCall(0x203B46A);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B46A)) { return; }
            L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B460, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x203B498);
            ctx.R1 = 0x20FC38B;
            ctx.R0 = ctx.R13 + 24;
            ctx.R2 = ctx.R7;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            ctx.C = false;
            ctx.V = false;
            L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B460, 2, true);
            // Every path arrives here with R0 = sp+24, R1 = the fourth constant and R2 already
            // set, and this makes the fourth call.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20B28D8, true);
            ctx.R14 = 0x203B475;
            Recomp.PushActiveCall(0x203B474);
            Funcs.FUN_020B28D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B474)) { return; }
            L27:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203B460, 5, true);
            // Acts as a load-multiple with writeback: R1 and R2 get the words at sp+28 and sp+32,
            // and R3 ends as sp+36. R0 is the original argument saved at sp+12.
            ctx.R3 = ctx.R13 + 28;
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            var block = ctx.R3;
            ctx.R1 = Memory.Read32(block);
            ctx.R2 = Memory.Read32(block + 4);
            // The two sequential loads cost less than separate ones, so their saving is
            // subtracted.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(block, 2, false);
            ctx.R3 = block + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A5B2C, true);
            ctx.R14 = 0x203B47F;
            Recomp.PushActiveCall(0x203B47E);
            Funcs.FUN_020A5B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B47E)) { return; }
            L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B460, 1, true) + CPUTiming.FetchCycles(0x203B480, 2, true);
            // FUN_020B2560 is the last use of the sp+24 object before the frame is released.
            ctx.R0 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20B2560, true);
            ctx.R14 = 0x203B485;
            Recomp.PushActiveCall(0x203B484);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B484)) { return; }
            L29:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203B480, 3, true);
            // R0 = 1 is the result on every path that reaches the epilogue.
            ctx.R0 = 1;
            ctx.N = false;
            ctx.Z = false;
            // Releases the frame, then pops R3–R7 and the return address from the prologue's
            // offsets, leaving R13 24 bytes higher.
            ctx.R13 += 72;
            sp = ctx.R13;
            ctx.R3 = Memory.Read32(sp + 0);
            ctx.R4 = Memory.Read32(sp + 4);
            ctx.R5 = Memory.Read32(sp + 8);
            ctx.R6 = Memory.Read32(sp + 12);
            ctx.R7 = Memory.Read32(sp + 16);
            var returnAddress = Memory.Read32(sp + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
            ctx.R13 = sp + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            // A return address other than the caller's, compared without the Thumb bit, is treated
            // as a jump, and a listed label jumps back into this routine's body.
            if ((returnAddress & ~0x1u) != seed)
            {
                switch (returnAddress & ~0x1u)
                {
                    case 0x203B3CC: goto L7;
                    case 0x203B3D4: goto L8;
                    case 0x203B3D6: goto L9;
                    case 0x203B3EC: goto L11;
                    case 0x203B400: goto L14;
                    case 0x203B402: goto L15;
                    case 0x203B414: goto L17;
                    case 0x203B44C: goto L22;
                    case 0x203B470: goto L26;
                }
                // Unsigned subtraction tests the range 0x203B362 to 0x203B49F in one compare, and
                // an address in range that is not a listed label raises a jump error. An address
                // below the range wraps high: 0x203B360 - 0x203B362 gives 0xFFFFFFFE and skips the
                // throw.
                if ((returnAddress & ~0x1u) - 0x203B362 < 0x13E)
                {
                    throw Recomp.JumpError("FUN_0203B360", 0x203B488, returnAddress);
                }
                // R14 is read before IndirectJump, so TailJump gets the value it had at the jump,
                // together with seed.
                var blreg = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, blreg, seed);
            }
            // Normal return: bit 5 of CPSR, the Thumb state bit, is set from bit 0 of the return
            // address, so an even address leaves it cleared.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddress & 1) << 5), 0xFF);
        }
    }
}
