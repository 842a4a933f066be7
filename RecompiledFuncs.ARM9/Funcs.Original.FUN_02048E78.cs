/*
 * Runs the Thumb routine at 0x02048E78 against the registers, flags and emulated memory held in a
 * RecompContext, and charges every fetch, literal read and jump to Scheduler.Cycles as it goes. It
 * saves R4-R7 and R14, reserves an 84-byte frame and calls a helper with the entry R0. A setup
 * phase is guarded by the byte at 0x0219F7B8. Control then settles into a retry loop at
 * 0x02048F02, which calls FUN_02045898 and dispatches its result 0 to 4 through a halfword offset
 * table; each branch either loops back or leaves through a shared exit. Every call site is also a
 * resume label, so a pending resume can re-enter the body in the middle. The value in R4 at the
 * exit becomes the returned R0.
 */
using System;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in R0 and returns its result in R0. R4-R7 are restored from the frame
        /// before returning, and R13 ends 104 bytes above the frame base (20 bytes of saved
        /// registers plus 84 of locals), which is where it started.
        /// </summary>
        public static void FUN_02048E78(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02048E78);
            // The entry return address with bit 0 cleared is what a plain return pops back. For
            // example, a Thumb caller's R14 of 0x02001235 becomes 0x02001234 here, and the
            // epilogue compares the popped word against it.
            uint r_index_addr = ctx.R14 & 0xfffffffe;

            // When a resume is pending, each TakePendingResume call tests one return site and the
            // first match jumps straight to its label. That path skips the prologue, so the frame
            // and registers are whatever the context already holds.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02048E82)) goto resume_02048E82;
                if (Recomp.TakePendingResume(0x02048E92)) goto resume_02048E92;
                if (Recomp.TakePendingResume(0x02048E98)) goto resume_02048E98;
                if (Recomp.TakePendingResume(0x02048EA4)) goto resume_02048EA4;
                if (Recomp.TakePendingResume(0x02048EB2)) goto resume_02048EB2;
                if (Recomp.TakePendingResume(0x02048EB6)) goto resume_02048EB6;
                if (Recomp.TakePendingResume(0x02048EC2)) goto resume_02048EC2;
                if (Recomp.TakePendingResume(0x02048EC8)) goto resume_02048EC8;
                if (Recomp.TakePendingResume(0x02048ECC)) goto resume_02048ECC;
                if (Recomp.TakePendingResume(0x02048ED2)) goto resume_02048ED2;
                if (Recomp.TakePendingResume(0x02048ED8)) goto resume_02048ED8;
                if (Recomp.TakePendingResume(0x02048EDE)) goto resume_02048EDE;
                if (Recomp.TakePendingResume(0x02048EE4)) goto resume_02048EE4;
                if (Recomp.TakePendingResume(0x02048EF0)) goto resume_02048EF0;
                if (Recomp.TakePendingResume(0x02048EF2)) goto resume_02048EF2;
                if (Recomp.TakePendingResume(0x02048EF8)) goto resume_02048EF8;
                if (Recomp.TakePendingResume(0x02048F00)) goto resume_02048F00;
                if (Recomp.TakePendingResume(0x02048F02)) goto resume_02048F02;
                if (Recomp.TakePendingResume(0x02048F18)) goto resume_02048F18;
                if (Recomp.TakePendingResume(0x02048F32)) goto resume_02048F32;
                if (Recomp.TakePendingResume(0x02048F38)) goto resume_02048F38;
                if (Recomp.TakePendingResume(0x02048F3A)) goto resume_02048F3A;
                if (Recomp.TakePendingResume(0x02048F42)) goto resume_02048F42;
                if (Recomp.TakePendingResume(0x02048F4C)) goto resume_02048F4C;
                if (Recomp.TakePendingResume(0x02048F4E)) goto resume_02048F4E;
                if (Recomp.TakePendingResume(0x02048F52)) goto resume_02048F52;
                if (Recomp.TakePendingResume(0x02048F58)) goto resume_02048F58;
                if (Recomp.TakePendingResume(0x02048F5C)) goto resume_02048F5C;
                if (Recomp.TakePendingResume(0x02048F64)) goto resume_02048F64;
                if (Recomp.TakePendingResume(0x02048F66)) goto resume_02048F66;
                if (Recomp.TakePendingResume(0x02048F6A)) goto resume_02048F6A;
                if (Recomp.TakePendingResume(0x02048F6C)) goto resume_02048F6C;
                if (Recomp.TakePendingResume(0x02048F72)) goto resume_02048F72;
                if (Recomp.TakePendingResume(0x02048F78)) goto resume_02048F78;
                if (Recomp.TakePendingResume(0x02048F82)) goto resume_02048F82;
                if (Recomp.TakePendingResume(0x02048F86)) goto resume_02048F86;
                if (Recomp.TakePendingResume(0x02048F8E)) goto resume_02048F8E;
                if (Recomp.TakePendingResume(0x02048F9A)) goto resume_02048F9A;
                if (Recomp.TakePendingResume(0x02048F9E)) goto resume_02048F9E;
                if (Recomp.TakePendingResume(0x02048FAA)) goto resume_02048FAA;
                if (Recomp.TakePendingResume(0x02048FB6)) goto resume_02048FB6;
                if (Recomp.TakePendingResume(0x02048FBE)) goto resume_02048FBE;
                if (Recomp.TakePendingResume(0x02048FC4)) goto resume_02048FC4;
                if (Recomp.TakePendingResume(0x02048FCA)) goto resume_02048FCA;
                if (Recomp.TakePendingResume(0x02048FCE)) goto resume_02048FCE;
                if (Recomp.TakePendingResume(0x02048FD8)) goto resume_02048FD8;
                if (Recomp.TakePendingResume(0x02048FDA)) goto resume_02048FDA;
                if (Recomp.TakePendingResume(0x02048FE0)) goto resume_02048FE0;
                if (Recomp.TakePendingResume(0x02048FE4)) goto resume_02048FE4;
                if (Recomp.TakePendingResume(0x02048FEA)) goto resume_02048FEA;
                if (Recomp.TakePendingResume(0x02048FEE)) goto resume_02048FEE;
                if (Recomp.TakePendingResume(0x02048FF0)) goto resume_02048FF0;
                if (Recomp.TakePendingResume(0x02048FF4)) goto resume_02048FF4;
                if (Recomp.TakePendingResume(0x02048FFA)) goto resume_02048FFA;
                if (Recomp.TakePendingResume(0x02048FFC)) goto resume_02048FFC;
                if (Recomp.TakePendingResume(0x02049008)) goto resume_02049008;
                if (Recomp.TakePendingResume(0x02049010)) goto resume_02049010;
                if (Recomp.TakePendingResume(0x02049016)) goto resume_02049016;
                if (Recomp.TakePendingResume(0x0204901A)) goto resume_0204901A;
            }

            // Fetch cost is charged per 32-byte-aligned region: the halfwords
            // 0x02048E78-0x02048E7E lie in the region at 0x02048E60 and one more lies at
            // 0x02048E80. Later blocks follow the same pattern with their own counts.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048E60, 4, true) + CPUTiming.FetchCycles(0x02048E80, 1, true);
            Recomp.NoteBlock(ctx, 0x02048E78);
            // Events are serviced here once the cycle count reaches the next scheduled event. The
            // same check recurs at each loop head below, so a loop that spins for a long time
            // still lets events run.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02048E78);
            // Pushes R4-R7 and R14 as five words at descending addresses below the old R13. The
            // low word gets R4 and the high word gets R14, which is the layout the epilogue reads
            // back.
            uint saved_addr = ctx.R13;
            uint stack_addr = saved_addr - 20;
            Memory.Write32(stack_addr, ctx.R4);
            Memory.Write32(stack_addr + 4, ctx.R5);
            Memory.Write32(stack_addr + 8, ctx.R6);
            Memory.Write32(stack_addr + 12, ctx.R7);
            Memory.Write32(stack_addr + 16, ctx.R14);
            // The pushed block is credited back through SequentialSaving, which charges the five
            // stores as sequential accesses.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stack_addr, 5, true);
            ctx.R13 = saved_addr - 20;

            // Reserves 84 bytes of locals. Offsets 0-8 carry stack arguments, 12-27 hold four
            // saved words, 28 onward is a buffer, and 46 is a second buffer address.
            ctx.R13 -= 84;
            // Adding zero is a flag-setting move. Because d0 is 0, C and V always come out false,
            // and N/Z just reflect the entry argument, which R4 keeps for later.
            uint s0 = ctx.R0;
            uint d0 = 0;
            uint r0 = unchecked(s0 + d0);
            ctx.N = unchecked((int)r0 < 0);
            ctx.Z = r0 == 0;
            ctx.C = r0 < s0;
            ctx.V = ((int)((s0 ^ r0) & (d0 ^ r0))) < 0;
            ctx.R4 = r0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            // Each return address is the call site plus 1; bit 0 set marks a Thumb return, e.g.
            // the call at 0x02048E82 stores 0x02048E83.
            ctx.R14 = 0x02048E83;
            // The call is bracketed by PushActiveCall/PopActiveCall. If the callee leaves the
            // runtime unwinding and TryResumeAt does not accept this site, the function returns at
            // once; otherwise execution continues at the label below.
            Recomp.PushActiveCall(0x02048E82);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048E82)) return;
        resume_02048E82:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048E80, 8, true);
            // Stores the helper's result at +12 and +20 and the entry argument at +16 and +24.
            // This gives the four-word block whose address is later passed to FUN_02032D04.
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = 1;
            Memory.Write32(ctx.R13 + 24, ctx.R4);
            Memory.Write32(ctx.R13 + 16, ctx.R4);
            // R5 is set to 1 here and is later written as the value 1 at 0x020FCDEC+2 and at
            // 0x0219F7B8, and passed as the first argument of FUN_020C9ED4.
            uint r5_a = 1;
            ctx.N = unchecked((int)r5_a < 0);
            ctx.Z = r5_a == 0;
            ctx.R5 = r5_a;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4, true);
            ctx.R14 = 0x02048E93;
            Recomp.PushActiveCall(0x02048E92);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048E92)) return;
        resume_02048E92:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048E80, 3, true);
            uint r0_c1 = 1;
            ctx.N = unchecked((int)r0_c1 < 0);
            ctx.Z = r0_c1 == 0;
            ctx.R0 = r0_c1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264, true);
            ctx.R14 = 0x02048E99;
            Recomp.PushActiveCall(0x02048E98);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048E98)) return;
        resume_02048E98:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048E80, 4, true) + CPUTiming.FetchCycles(0x02048EA0, 2, true);
            // The literal read at 0x02049020 is charged and then its value is set directly. R6
            // keeps the base 0x020FCDEC only until FUN_02032D04's result replaces it.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049020);
            ctx.R6 = 0x020FCDEC;
            uint r4_d1 = 0;
            ctx.N = unchecked((int)r4_d1 < 0);
            ctx.Z = r4_d1 == 0;
            ctx.R4 = r4_d1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049024);
            ctx.R0 = 0x12F807B5;
            // Clears the halfword at 0x020FCDEC+2, using R4 that was just set to 0.
            Memory.Write16(ctx.R6 + 2, (ushort)ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x02048EA5;
            Recomp.PushActiveCall(0x02048EA4);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048EA4)) return;
        resume_02048EA4:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048EA0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049028);
            ctx.R7 = 0x0219F7B8;
            // Reads the byte flag at 0x0219F7B8 and compares it with 1. Equal skips the whole
            // setup sequence and goes to 0x02048EF2; any other value, including 0, runs it.
            ctx.R0 = Memory.Read8(ctx.R7);
            uint s0_e1 = ctx.R0;
            uint d0_e2 = 1;
            uint r0_e3 = unchecked(s0_e1 - d0_e2);
            ctx.N = unchecked((int)r0_e3 < 0);
            ctx.Z = r0_e3 == 0;
            ctx.C = s0_e1 >= d0_e2;
            ctx.V = ((int)((s0_e1 ^ d0_e2) & (s0_e1 ^ r0_e3))) < 0;
            if (ctx.Z)
            {

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02048EF2, true);
                goto resume_02048EF2;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048EA0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204902C);
            ctx.R0 = 0x6292F33A;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x02048EB3;
            Recomp.PushActiveCall(0x02048EB2);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048EB2)) return;
        resume_02048EB2:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048EA0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8, true);
            ctx.R14 = 0x02048EB7;
            Recomp.PushActiveCall(0x02048EB6);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048EB6)) return;
        resume_02048EB6:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048EA0, 2, true);
            // Compares FUN_0203C2F8's result with 2. Exactly 2 takes the short path through
            // 0x02048EC2, which returns early; any other value continues the setup at 0x02048ECC.
            uint s0_17 = ctx.R0;
            uint d0_18 = 2;
            uint r0_19 = unchecked(s0_17 - d0_18);
            ctx.N = unchecked((int)r0_19 < 0);
            ctx.Z = r0_19 == 0;
            ctx.C = s0_17 >= d0_18;
            ctx.V = ((int)((s0_17 ^ d0_18) & (s0_17 ^ r0_19))) < 0;
            if (!ctx.Z)
            {

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02048ECC, true);
                goto resume_02048ECC;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048EA0, 3, true) + CPUTiming.FetchCycles(0x02048EC0, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049030);
            ctx.R0 = 0x8C9C9216;
            // Writes 1 from R5 into the halfword at 0x020FCDEC+2 before the early return.
            Memory.Write16(ctx.R6 + 2, (ushort)ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x02048EC3;
            Recomp.PushActiveCall(0x02048EC2);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048EC2)) return;
        resume_02048EC2:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048EC0, 3, true);
            // Also reached from the dispatch branch at 0x02048F6C when FUN_02048B3C returns
            // non-zero, so it is a shared exit that passes R4 to FUN_0205C7B4 and FUN_0205C264.
            Recomp.NoteBlock(ctx, 0x02048EC2);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02048EC2);
            uint r0_20 = ctx.R4;
            uint d0_21 = 0;
            uint r0_22 = unchecked(r0_20 + d0_21);
            ctx.N = unchecked((int)r0_22 < 0);
            ctx.Z = r0_22 == 0;
            ctx.C = r0_22 < r0_20;
            ctx.V = ((int)((r0_20 ^ r0_22) & (d0_21 ^ r0_22))) < 0;
            ctx.R0 = r0_22;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4, true);
            ctx.R14 = 0x02048EC9;
            Recomp.PushActiveCall(0x02048EC8);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048EC8)) return;
        resume_02048EC8:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048EC0, 2, true);
            uint r0_23 = ctx.R4;
            uint d0_24 = 0;
            uint r0_25 = unchecked(r0_23 + d0_24);
            ctx.N = unchecked((int)r0_25 < 0);
            ctx.Z = r0_25 == 0;
            ctx.C = r0_25 < r0_23;
            ctx.V = ((int)((r0_23 ^ r0_25) & (d0_24 ^ r0_25))) < 0;
            ctx.R0 = r0_25;
            // Jumps past the zeroing at 0x02048F5C, so R0 still holds R4 when FUN_0205C264 is
            // called at 0x02048F66.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02048F66, true);
            goto resume_02048F66;
        resume_02048ECC:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048EC0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049034);
            ctx.R0 = 0x1595C3AC;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x02048ED3;
            Recomp.PushActiveCall(0x02048ED2);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048ED2)) return;
        resume_02048ED2:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048EC0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049038);
            ctx.R0 = 0x50A491B8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x02048ED9;
            Recomp.PushActiveCall(0x02048ED8);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048ED8)) return;
        resume_02048ED8:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048EC0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204903C);
            ctx.R0 = 0x27A3A12E;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x02048EDF;
            Recomp.PushActiveCall(0x02048EDE);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048EDE)) return;
        resume_02048EDE:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048EC0, 1, true) + CPUTiming.FetchCycles(0x02048EE0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049040);
            ctx.R0 = 0x95A5B531;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x02048EE5;
            Recomp.PushActiveCall(0x02048EE4);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048EE4)) return;
        resume_02048EE4:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048EE0, 6, true);
            // R0 = 1 from R5, R1 = 13, R2 = 4 are the arguments of FUN_020C9ED4. The flag byte at
            // 0x0219F7B8 is set to 1 just before, so a later call that finds it still 1 skips this
            // setup.
            uint r0_2f = ctx.R5;
            uint d0_30 = 0;
            uint r0_31 = unchecked(r0_2f + d0_30);
            ctx.C = r0_31 < r0_2f;
            ctx.V = ((int)((r0_2f ^ r0_31) & (d0_30 ^ r0_31))) < 0;
            ctx.R0 = r0_31;
            ctx.R1 = 0xD;
            uint r2_32 = 4;
            ctx.N = unchecked((int)r2_32 < 0);
            ctx.Z = r2_32 == 0;
            ctx.R2 = r2_32;
            Memory.Write8(ctx.R7, (byte)ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9ED4, true);
            ctx.R14 = 0x02048EF1;
            Recomp.PushActiveCall(0x02048EF0);
            Funcs.FUN_020C9ED4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048EF0)) return;
        resume_02048EF0:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048EE0, 1, true);
            // Both setup outcomes meet at 0x02048EF8: this branch, and the path at 0x02048EF2
            // taken when the flag byte was already 1.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02048EF8, true);
            goto resume_02048EF8;
        resume_02048EF2:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048EE0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049044);
            ctx.R0 = 0x8BF1560F;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x02048EF9;
            Recomp.PushActiveCall(0x02048EF8);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048EF8)) return;
        resume_02048EF8:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048EE0, 4, true);
            // Passes the address of the four-word block at R13+12 (two copies of the first helper
            // result and of the entry argument) with R1 = 0.
            ctx.R0 = ctx.R13 + 12;
            uint d1_34 = 0;
            ctx.N = unchecked((int)d1_34 < 0);
            ctx.Z = d1_34 == 0;
            ctx.R1 = d1_34;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x02048F01;
            Recomp.PushActiveCall(0x02048F00);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048F00)) return;
        resume_02048F00:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F00, 1, true);
            uint r0_35 = ctx.R0;
            uint d0_36 = 0;
            uint r0_37 = unchecked(r0_35 + d0_36);
            ctx.C = r0_37 < r0_35;
            ctx.V = ((int)((r0_35 ^ r0_37) & (d0_36 ^ r0_37))) < 0;
            // FUN_02032D04's result replaces 0x020FCDEC in R6. That is why the later halfword
            // writes reload 0x020FCDEC into R0 first, and why R6 is passed as the first argument
            // of FUN_02044824.
            ctx.R6 = r0_37;
        resume_02048F02:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F00, 11, true);
            // Loop head of the main retry cycle; all retry branches below come back here. R4 is
            // zeroed on each pass.
            Recomp.NoteBlock(ctx, 0x02048F02);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02048F02);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049048);
            // The word stored at R13 is this first constant. R0 is then reloaded, so the call gets
            // R0-R3 plus three stack words: that constant and two zeros at R13+4 and R13+8.
            ctx.R0 = 0x55FD11C9;
            uint r5_38 = 0;
            ctx.N = unchecked((int)r5_38 < 0);
            ctx.Z = r5_38 == 0;
            ctx.R4 = r5_38;
            Memory.Write32(ctx.R13, ctx.R0);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204904C);
            ctx.R0 = 0x5290D5D0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049050);
            ctx.R1 = 0xCB99846A;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049054);
            ctx.R2 = 0xBC9EB4FC;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049058);
            ctx.R3 = 0x22FA215F;
            Memory.Write32(ctx.R13 + 8, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02045898, true);
            ctx.R14 = 0x02048F19;
            Recomp.PushActiveCall(0x02048F18);
            Funcs.FUN_02045898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048F18)) return;
        resume_02048F18:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F00, 2, true);
            // C && !Z is an unsigned "greater than 4". A result of 5 goes to 0x02048FFC, and so
            // does 0xFFFFFFFF, because the comparison is unsigned. Only 0 to 4 reach the table.
            uint s0_39 = ctx.R0;
            uint d0_3a = 4;
            uint r0_3b = unchecked(s0_39 - d0_3a);
            ctx.Z = r0_3b == 0;
            ctx.C = s0_39 >= d0_3a;
            ctx.V = ((int)((s0_39 ^ d0_3a) & (s0_39 ^ r0_3b))) < 0;
            if (ctx.C && !ctx.Z)
            {

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02048FFC, true);
                goto resume_02048FFC;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F00, 2, true) + CPUTiming.FetchCycles(0x02048F20, 4, true);
            // Doubling the index selects a halfword entry. Entry n is read from 0x02048F22 + 2n +
            // 6, so index 0 reads 0x02048F28 and index 4 reads 0x02048F30.
            uint r0_3c = ctx.R0;
            uint d0_3d = ctx.R0;
            uint r0_3e = unchecked(r0_3c + d0_3d);
            ctx.V = ((int)((r0_3c ^ r0_3e) & (d0_3d ^ r0_3e))) < 0;
            ctx.R0 = r0_3e;
            ctx.R0 = ctx.R0 + 0x02048F22;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
            // The shift pair sign-extends the halfword, so table entries are signed offsets from
            // 0x02048F2A. An offset of 8, for example, lands on 0x02048F32.
            ctx.R0 = ctx.R0 << 16;
            uint d0_3f = (uint)((int)ctx.R0 >> 16);
            ctx.N = unchecked((int)d0_3f < 0);
            ctx.Z = d0_3f == 0;
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R0 = d0_3f;
            uint r0_40 = 0x02048F2A + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(r0_40, true);
            // Bit 0 is masked off before matching. Only five targets are accepted, and any other
            // computed address throws SwitchError.
            switch (r0_40 & ~1u)
            {
                case 0x02048F32:
                    goto resume_02048F32;
                case 0x02048F6C:
                    goto resume_02048F6C;
                case 0x02048F78:
                    goto resume_02048F78;
                case 0x02048FEA:
                    goto resume_02048FEA;
                case 0x02048FEE:
                    goto resume_02048FEE;
            }

            throw Recomp.SwitchError("FUN_02048E78", 0x02048F26, r0_40);
        resume_02048F32:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F20, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204905C);
            ctx.R0 = 0xFB9BA280;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x02048F39;
            Recomp.PushActiveCall(0x02048F38);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048F38)) return;
        resume_02048F38:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F20, 1, true);
            // R4 was zeroed at 0x02048F02, so R5 becomes 0 - 1 = 0xFFFFFFFF, the value compared
            // against FUN_02044824's result below.
            ctx.R5 = ctx.R4 - 1;
        resume_02048F3A:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F20, 3, true) + CPUTiming.FetchCycles(0x02048F40, 1, true);
            Recomp.NoteBlock(ctx, 0x02048F3A);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02048F3A);
            // Inner loop head: R0 = R6 (FUN_02032D04's result) and R1 = R4 = 0 are passed to
            // FUN_02044824 on each pass.
            ctx.R0 = ctx.R6;
            uint r4_42 = ctx.R4;
            uint d0_43 = 0;
            uint r0_44 = unchecked(r4_42 + d0_43);
            ctx.N = unchecked((int)r0_44 < 0);
            ctx.Z = r0_44 == 0;
            ctx.C = r0_44 < r4_42;
            ctx.V = ((int)((r4_42 ^ r0_44) & (d0_43 ^ r0_44))) < 0;
            ctx.R1 = r0_44;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02044824, true);
            ctx.R14 = 0x02048F43;
            Recomp.PushActiveCall(0x02048F42);
            Funcs.FUN_02044824(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048F42)) return;
        resume_02048F42:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F40, 2, true);
            // A result equal to 0xFFFFFFFF in R5 ends the inner loop with R4 still 0. After one
            // more FUN_0203C160 call, control goes to 0x02048F58 and back to the outer retry.
            uint r0_45 = ctx.R0;
            uint r5_46 = ctx.R5;
            uint r0_47 = unchecked(r0_45 - r5_46);
            ctx.N = unchecked((int)r0_47 < 0);
            ctx.Z = r0_47 == 0;
            ctx.C = r0_45 >= r5_46;
            ctx.V = ((int)((r0_45 ^ r5_46) & (r0_45 ^ r0_47))) < 0;
            if (!ctx.Z)
            {

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02048F4E, true);
                goto resume_02048F4E;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F40, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049060);
            ctx.R0 = 0x6B24BF11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x02048F4D;
            Recomp.PushActiveCall(0x02048F4C);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048F4C)) return;
        resume_02048F4C:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F40, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02048F58, true);
            goto resume_02048F58;
        resume_02048F4E:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F40, 2, true);
            // R0 still holds FUN_02044824's result here, so it becomes FUN_02048998's argument. A
            // non-zero answer repeats the inner loop.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02048998, true);
            ctx.R14 = 0x02048F53;
            Recomp.PushActiveCall(0x02048F52);
            Funcs.FUN_02048998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048F52)) return;
        resume_02048F52:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F40, 2, true);
            uint r0_4c = ctx.R0;
            ctx.Z = r0_4c == 0;
            if (!ctx.Z)
            {

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02048F3A, true);
                goto resume_02048F3A;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F40, 1, true);
            // A zero answer from FUN_02048998 sets R4 to 1, which makes the test at 0x02048F58
            // leave the retry cycle.
            ctx.R4 = 1;
        resume_02048F58:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F40, 2, true);
            // R4 acts as the exit flag: zero restarts the outer loop at 0x02048F02, and non-zero
            // falls into the shared exit at 0x02048F5C.
            uint s4_4d = ctx.R4;
            uint d4_4e = 0;
            uint r4_4f = unchecked(s4_4d - d4_4e);
            ctx.Z = r4_4f == 0;
            ctx.C = s4_4d >= d4_4e;
            ctx.V = ((int)((s4_4d ^ d4_4e) & (s4_4d ^ r4_4f))) < 0;
            if (ctx.Z)
            {

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02048F02, true);
                goto resume_02048F02;
            }
        resume_02048F5C:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F40, 2, true) + CPUTiming.FetchCycles(0x02048F60, 2, true);
            Recomp.NoteBlock(ctx, 0x02048F5C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02048F5C);
            // This exit zeroes both R0 and R4, so FUN_0205C7B4 and FUN_0205C264 get 0 and the
            // function returns 0.
            ctx.R0 = 0;
            uint d0_48 = 0;
            ctx.N = unchecked((int)d0_48 < 0);
            ctx.Z = d0_48 == 0;
            ctx.R4 = d0_48;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4, true);
            ctx.R14 = 0x02048F65;
            Recomp.PushActiveCall(0x02048F64);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048F64)) return;
        resume_02048F64:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F60, 1, true);
            // R0 is set to 0 again after the call because FUN_0205C7B4 may have left another value
            // in R0.
            uint r0_49 = 0;
            ctx.N = unchecked((int)r0_49 < 0);
            ctx.Z = r0_49 == 0;
            ctx.R0 = r0_49;
        // Join point: R0 is 0 when arriving from 0x02048F5C, or the copy of R4 when arriving from
        // 0x02048EC2.
        resume_02048F66:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F60, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264, true);
            ctx.R14 = 0x02048F6B;
            Recomp.PushActiveCall(0x02048F6A);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048F6A)) return;
        resume_02048F6A:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F60, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0204901A, true);
            goto resume_0204901A;
        resume_02048F6C:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F60, 3, true);
            // This dispatch branch calls FUN_02048B3C with 1. A zero result retries at 0x02048F02;
            // anything else takes the exit at 0x02048EC2.
            uint r0_4a = 1;
            ctx.N = unchecked((int)r0_4a < 0);
            ctx.Z = r0_4a == 0;
            ctx.R0 = r0_4a;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02048B3C, true);
            ctx.R14 = 0x02048F73;
            Recomp.PushActiveCall(0x02048F72);
            Funcs.FUN_02048B3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048F72)) return;
        resume_02048F72:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F60, 2, true);
            uint s0_4b = ctx.R0;
            uint d0_4c = 0;
            uint r0_4d = unchecked(s0_4b - d0_4c);
            ctx.Z = r0_4d == 0;
            ctx.C = s0_4b >= d0_4c;
            ctx.V = ((int)((s0_4b ^ d0_4c) & (s0_4b ^ r0_4d))) < 0;
            if (ctx.Z)
            {

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02048F02, true);
                goto resume_02048F02;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F60, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02048EC2, true);
            goto resume_02048EC2;
        resume_02048F78:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F60, 4, true) + CPUTiming.FetchCycles(0x02048F80, 1, true);
            // R6 no longer holds 0x020FCDEC, so the base is reloaded into R0 before the zero in R4
            // is written to 0x020FCDEC+2.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049020);
            ctx.R0 = 0x020FCDEC;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049064);
            ctx.R0 = 0x57C955A1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x02048F83;
            Recomp.PushActiveCall(0x02048F82);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048F82)) return;
        resume_02048F82:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F80, 2, true);
            // R4 = 1 is the index passed to FUN_02044824 in this loop, and R7 = 1 - 2 = 0xFFFFFFFF
            // is the value its result is compared against.
            ctx.R4 = 1;
            ctx.R7 = ctx.R4 - 2;
        resume_02048F86:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F80, 4, true);
            // Loop head of the second inner loop. It repeats after a result of 2 from
            // FUN_0203C2F8, or after a non-zero answer from FUN_02048998.
            Recomp.NoteBlock(ctx, 0x02048F86);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02048F86);
            ctx.R0 = ctx.R6;
            uint r4_50 = ctx.R4;
            uint d0_51 = 0;
            uint r1_52 = unchecked(r4_50 + d0_51);
            ctx.N = unchecked((int)r1_52 < 0);
            ctx.Z = r1_52 == 0;
            ctx.C = r1_52 < r4_50;
            ctx.V = ((int)((r4_50 ^ r1_52) & (d0_51 ^ r1_52))) < 0;
            ctx.R1 = r1_52;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02044824, true);
            ctx.R14 = 0x02048F8F;
            Recomp.PushActiveCall(0x02048F8E);
            Funcs.FUN_02044824(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048F8E)) return;
        resume_02048F8E:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F80, 3, true);
            // The result is kept in R5 because it is passed to FUN_020765C0 and FUN_02048998
            // below. A result equal to 0xFFFFFFFF leaves the loop instead.
            ctx.R5 = ctx.R0;
            uint r5_53 = ctx.R5;
            uint r7_54 = ctx.R7;
            uint r5_55 = unchecked(r5_53 - r7_54);
            ctx.N = unchecked((int)r5_55 < 0);
            ctx.Z = r5_55 == 0;
            ctx.C = r5_53 >= r7_54;
            ctx.V = ((int)((r5_53 ^ r7_54) & (r5_53 ^ r5_55))) < 0;
            if (!ctx.Z)
            {

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02048F9E, true);
                goto resume_02048F9E;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F80, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049068);
            ctx.R0 = 0x0538BEC6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x02048F9B;
            Recomp.PushActiveCall(0x02048F9A);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048F9A)) return;
        resume_02048F9A:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F80, 2, true);
            // Clearing R4 makes the test at 0x02048FE4 send control back to the outer retry at
            // 0x02048F02.
            ctx.R4 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02048FE4, true);
            goto resume_02048FE4;
        resume_02048F9E:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048F80, 1, true) + CPUTiming.FetchCycles(0x02048FA0, 5, true);
            // Arguments are R0 = R13+46, R1 = the FUN_02044824 result, and R2 = R4.
            ctx.R0 = ctx.R13 + 44;
            ctx.R0 = ctx.R0 + 2;
            ctx.R1 = ctx.R5;
            uint r4_56 = ctx.R4;
            uint d0_57 = 0;
            uint r2_58 = unchecked(r4_56 + d0_57);
            ctx.N = unchecked((int)r2_58 < 0);
            ctx.Z = r2_58 == 0;
            ctx.C = r2_58 < r4_56;
            ctx.V = ((int)((r4_56 ^ r2_58) & (d0_57 ^ r2_58))) < 0;
            ctx.R2 = r2_58;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020765C0, true);
            ctx.R14 = 0x02048FAB;
            Recomp.PushActiveCall(0x02048FAA);
            Funcs.FUN_020765C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048FAA)) return;
        resume_02048FAA:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048FA0, 6, true);
            // FUN_020751A4 gets R13+46 again as its first argument, R13+28 as its second, and 8 in
            // R2.
            ctx.R0 = ctx.R13 + 44;
            uint r0_59 = ctx.R0;
            uint d0_5a = 2;
            uint r0_5b = unchecked(r0_59 + d0_5a);
            ctx.C = r0_5b < r0_59;
            ctx.V = ((int)((r0_59 ^ r0_5b) & (d0_5a ^ r0_5b))) < 0;
            ctx.R0 = r0_5b;
            ctx.R1 = ctx.R13 + 28;
            uint r2_5c = 8;
            ctx.N = unchecked((int)r2_5c < 0);
            ctx.Z = r2_5c == 0;
            ctx.R2 = r2_5c;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020751A4, true);
            ctx.R14 = 0x02048FB7;
            Recomp.PushActiveCall(0x02048FB6);
            Funcs.FUN_020751A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048FB6)) return;
        resume_02048FB6:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048FA0, 4, true);
            // FUN_02025A28 gets 13 and the address R13+28 that FUN_020751A4 was just given.
            uint r0_5d = 13;
            ctx.N = unchecked((int)r0_5d < 0);
            ctx.Z = r0_5d == 0;
            ctx.R0 = r0_5d;
            ctx.R1 = ctx.R13 + 28;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28, true);
            ctx.R14 = 0x02048FBF;
            Recomp.PushActiveCall(0x02048FBE);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048FBE)) return;
        resume_02048FBE:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048FA0, 1, true) + CPUTiming.FetchCycles(0x02048FC0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204906C);
            ctx.R0 = 0x20CE6537;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x02048FC5;
            Recomp.PushActiveCall(0x02048FC4);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048FC4)) return;
        resume_02048FC4:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048FC0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049070);
            ctx.R0 = 0xB9C7348D;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x02048FCB;
            Recomp.PushActiveCall(0x02048FCA);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048FCA)) return;
        resume_02048FCA:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048FC0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8, true);
            ctx.R14 = 0x02048FCF;
            Recomp.PushActiveCall(0x02048FCE);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048FCE)) return;
        resume_02048FCE:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048FC0, 2, true);
            // As at 0x02048EB6, a result of exactly 2 calls FUN_0203C160 and repeats this inner
            // loop with the same R4. Any other value goes on to FUN_02048998.
            uint s0_5e = ctx.R0;
            uint d0_5f = 2;
            uint r0_60 = unchecked(s0_5e - d0_5f);
            ctx.N = unchecked((int)r0_60 < 0);
            ctx.Z = r0_60 == 0;
            ctx.C = s0_5e >= d0_5f;
            ctx.V = ((int)((s0_5e ^ d0_5f) & (s0_5e ^ r0_60))) < 0;
            if (!ctx.Z)
            {

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02048FDA, true);
                goto resume_02048FDA;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048FC0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049074);
            ctx.R0 = 0xCEC0041B;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x02048FD9;
            Recomp.PushActiveCall(0x02048FD8);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048FD8)) return;
        resume_02048FD8:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048FC0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02048F86, true);
            goto resume_02048F86;
        resume_02048FDA:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048FC0, 3, true);
            // Passes the FUN_02044824 result kept in R5. A non-zero answer repeats the loop, and
            // zero falls through to the R4 test.
            uint r5_5a = ctx.R5;
            uint d0_5b = 0;
            uint r0_5c = unchecked(r5_5a + d0_5b);
            ctx.N = unchecked((int)r0_5c < 0);
            ctx.Z = r0_5c == 0;
            ctx.C = r0_5c < r5_5a;
            ctx.V = ((int)((r5_5a ^ r0_5c) & (d0_5b ^ r0_5c))) < 0;
            ctx.R0 = r0_5c;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02048998, true);
            ctx.R14 = 0x02048FE1;
            Recomp.PushActiveCall(0x02048FE0);
            Funcs.FUN_02048998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048FE0)) return;
        resume_02048FE0:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048FE0, 2, true);
            uint r0_5f = ctx.R0;
            ctx.Z = r0_5f == 0;
            if (!ctx.Z)
            {

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02048F86, true);
                goto resume_02048F86;
            }
        resume_02048FE4:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048FE0, 2, true);
            // Shared by both ways out of the second inner loop: R4 cleared at 0x02048F9A retries
            // at 0x02048F02, and a non-zero R4 exits through 0x02048F5C.
            uint s4_60 = ctx.R4;
            uint d4_61 = 0;
            uint r4_62 = unchecked(s4_60 - d4_61);
            ctx.Z = r4_62 == 0;
            ctx.C = s4_60 >= d4_61;
            ctx.V = ((int)((s4_60 ^ d4_61) & (s4_60 ^ r4_62))) < 0;
            if (ctx.Z)
            {

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02048F02, true);
                goto resume_02048F02;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048FE0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02048F5C, true);
            goto resume_02048F5C;
        resume_02048FEA:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048FE0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049038);
            ctx.R0 = 0x50A491B8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02048FF0, true);
            goto resume_02048FF0;
        resume_02048FEE:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048FE0, 1, true);
            // Reads the same literal word (0x0204903C) used at 0x02048ED8, then falls into the
            // shared call below.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204903C);
            ctx.R0 = 0x27A3A12E;
        resume_02048FF0:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048FE0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x02048FF5;
            Recomp.PushActiveCall(0x02048FF4);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048FF4)) return;
        resume_02048FF4:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048FE0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049068);
            ctx.R0 = 0x0538BEC6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
            ctx.R14 = 0x02048FFB;
            Recomp.PushActiveCall(0x02048FFA);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02048FFA)) return;
        resume_02048FFA:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048FE0, 1, true);
            // After the pair of calls, both of these dispatch branches restart the outer loop.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02048F02, true);
            goto resume_02048F02;
        resume_02048FFC:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02048FE0, 2, true) + CPUTiming.FetchCycles(0x02049000, 4, true);
            // Reached only for a FUN_02045898 result above 4. It writes 1 into the halfword at
            // 0x020FCDEC+2, reloading the base because R6 was overwritten.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049020);
            ctx.R0 = 0x020FCDEC;
            uint r1_5a = 1;
            ctx.N = unchecked((int)r1_5a < 0);
            ctx.Z = r1_5a == 0;
            ctx.R1 = r1_5a;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02049078);
            ctx.R0 = 0xFCF66699;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
            ctx.R14 = 0x02049009;
            Recomp.PushActiveCall(0x02049008);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049008)) return;
        resume_02049008:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02049000, 4, true);
            // Zeroes R0 for the calls and R4 for the return, so this path returns 0 after
            // FUN_020743A8.
            ctx.R0 = 0;
            uint d0_5c = 0;
            ctx.N = unchecked((int)d0_5c < 0);
            ctx.Z = d0_5c == 0;
            ctx.R4 = d0_5c;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4, true);
            ctx.R14 = 0x02049011;
            Recomp.PushActiveCall(0x02049010);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049010)) return;
        resume_02049010:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02049000, 3, true);
            uint r0_5e = 0;
            ctx.N = unchecked((int)r0_5e < 0);
            ctx.Z = r0_5e == 0;
            ctx.R0 = r0_5e;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264, true);
            ctx.R14 = 0x02049017;
            Recomp.PushActiveCall(0x02049016);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02049016)) return;
        resume_02049016:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02049000, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020743A8, true);
            ctx.R14 = 0x0204901B;
            Recomp.PushActiveCall(0x0204901A);
            Funcs.FUN_020743A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204901A)) return;
        resume_0204901A:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02049000, 3, true);
            // The return value is always taken from R4, through the same flag-setting add-zero
            // move.
            uint r4_61 = ctx.R4;
            uint d0_62 = 0;
            uint r0_63 = unchecked(r4_61 + d0_62);
            ctx.N = unchecked((int)r0_63 < 0);
            ctx.Z = r0_63 == 0;
            ctx.C = r0_63 < r4_61;
            ctx.V = ((int)((r4_61 ^ r0_63) & (d0_62 ^ r0_63))) < 0;
            ctx.R0 = r0_63;
            // Releases the 84-byte frame first, so R13 points back at the five words pushed on
            // entry.
            ctx.R13 += 84;
            uint r13_64 = ctx.R13;
            uint r13_65 = r13_64;
            ctx.R4 = Memory.Read32(r13_65);
            ctx.R5 = Memory.Read32(r13_65 + 4);
            ctx.R6 = Memory.Read32(r13_65 + 8);
            ctx.R7 = Memory.Read32(r13_65 + 12);

            // The saved R14 slot is popped into a local rather than R14, because it is used as a
            // jump target. Bit 0 of that word selects Thumb for JumpCycles and for the CPSR update
            // at the end.
            uint r0_67 = Memory.Read32(r13_65 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_65, 5, false);
            ctx.R13 = r13_64 + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(r0_67, (r0_67 & 1u) != 0u);
            // A popped address equal to the caller's return address is a normal return, and goes
            // straight to the CPSR update.
            if ((r0_67 & ~1u) == r_index_addr) goto end;
            // A popped address that matches one of these labels continues inside this function
            // instead of returning.
            switch (r0_67 & ~1u)
            {
                case 0x02048EC2:
                    goto resume_02048EC2;
                case 0x02048ECC:
                    goto resume_02048ECC;
                case 0x02048EF2:
                    goto resume_02048EF2;
                case 0x02048EF8:
                    goto resume_02048EF8;
                case 0x02048F02:
                    goto resume_02048F02;
                case 0x02048F32:
                    goto resume_02048F32;
                case 0x02048F3A:
                    goto resume_02048F3A;
                case 0x02048F4E:
                    goto resume_02048F4E;
                case 0x02048F58:
                    goto resume_02048F58;
                case 0x02048F5C:
                    goto resume_02048F5C;
                case 0x02048F66:
                    goto resume_02048F66;
                case 0x02048F6C:
                    goto resume_02048F6C;
                case 0x02048F78:
                    goto resume_02048F78;
                case 0x02048F86:
                    goto resume_02048F86;
                case 0x02048F9E:
                    goto resume_02048F9E;
                case 0x02048FDA:
                    goto resume_02048FDA;
                case 0x02048FE4:
                    goto resume_02048FE4;
                case 0x02048FEA:
                    goto resume_02048FEA;
                case 0x02048FEE:
                    goto resume_02048FEE;
                case 0x02048FF0:
                    goto resume_02048FF0;
                case 0x02048FFC:
                    goto resume_02048FFC;
                case 0x0204901A:
                    goto resume_0204901A;
            }

            // The unsigned difference flags any other address from 0x02048E7A to 0x0204907B as an
            // error. An address below that range wraps to a huge value, e.g. 0x02048E78 gives
            // 0xFFFFFFFE, so it is not thrown here.
            if ((r0_67 & ~1u) - 0x02048E7A < 0x202) throw Recomp.JumpError("FUN_02048E78", 0x0204901E, r0_67);
            // R14 is captured before IndirectJump runs, so TailJump gets the value as it stood
            // after the pop, together with the entry return address.
            uint r14 = ctx.R14;
            Recomp.IndirectJump(ctx, r0_67);
            Recomp.TailJump(ctx, r14, r_index_addr);
        // Bit 0 of the popped return address is copied into CPSR bit 5. The mask 0xFFFFFFDF clears only that bit.
        end:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((r0_67 & 0x00000001) << 5), 255);
        }
    }
}
