/*
 * Four ARM9 Thumb routines run here against one RecompContext register set, the emulated Memory
 * and the shared Scheduler cycle counter. Each one saves R4 and the return address on the emulated
 * stack and reserves 16 bytes of locals filled from the entry R0. It then calls a fixed chain of
 * other Funcs routines, with R0 pointing at those locals for the second call. FUN_02036C5C and
 * FUN_02036C8C finish with R0 = 1, while FUN_02036CBC and FUN_02036CEC turn the R0 of FUN_02032D04
 * into a 0 or 1 flag, pass it on and finish with R0 = 0. Each call is wrapped by the Recomp
 * active-call and unwinding hooks, and each entry tests for a pending resume before its prologue,
 * so an unwound routine can re-enter just after the call it left.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Keeps the entry R0 in R4 and calls FUN_020A532C. It then builds the locals, passes R0 =
        /// sp and R1 = 0 to FUN_02032D04, and hands that call's R0 straight to FUN_0206260C. Next
        /// it calls FUN_020A4490 with R0 = entry R0 (reloaded from [sp+4]) and R1 = the result of
        /// FUN_0206260C. It returns R0 = 1 with R4 restored.
        /// </summary>
        public static void FUN_02036C5C(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x2036C5C);
            // __frame is the caller's return address with the Thumb bit cleared. The epilogue
            // compares the popped address with it to tell a plain return from any other target.
            uint __frame = ctx.R14 & 0xFFFFFFFE;
            // The resume tests run before the cycle charge and the prologue, so a resumed entry
            // neither pushes a second frame nor moves R13. It relies on ctx.R13 still pointing at
            // the 16-byte locals from the earlier run. Each tested address is the return point of
            // one of the four calls below.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2036C66)) goto R_2036C66;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2036C78)) goto R_2036C78;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2036C7C)) goto R_2036C7C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2036C84)) goto R_2036C84;
            }
            // The entry block is charged its fetch cycles first. HandleEvents is called only when
            // the running count has reached Scheduler.NextEvent, and in this routine only here at
            // entry.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2036C40, 2, true) + CPUTiming.FetchCycles(0x2036C60, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2036C5C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2036C5C);
            }
            // R4 goes to sp-8 and the return address to sp-4, then R13 drops by 8 and by 16 more.
            // Example: entry R13 = 0x02300000 writes 0x022FFFF8 and 0x022FFFFC and leaves R13 =
            // 0x022FFFE8, the base of the locals.
            uint stackPointer = ctx.R13;
            uint __ret_addr = stackPointer - 8;
            Memory.Write32(__ret_addr, ctx.R4);
            Memory.Write32(__ret_addr + 4, ctx.R14);
            // The two-word push is charged by taking a SequentialSaving amount off the cycle
            // count, not by adding a separate store cost.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__ret_addr, 2, true);
            ctx.R13 = stackPointer - 8;
            ctx.R13 = ctx.R13 - 16;
            // Adding 0 with flag updates copies R0 into R4 and sets N and Z from it. C and V
            // always end up clear: with right = 0 the result equals left, so result < left is
            // false and left ^ result is 0. Example: R0 = 0x80000000 gives N = 1, Z = 0, C = 0, V
            // = 0.
            var left = ctx.R0;
            var right = (uint)0;
            var result = left + right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < left;
            ctx.V = ((int)((left ^ result) & (right ^ result))) < 0;
            ctx.R4 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A532C, true);
            // 0x2036C67 is the label address 0x2036C66 with bit 0 set for Thumb state. The same
            // even address is pushed as the active call and later tested by TryResumeAt here and
            // by TakePendingResume at entry.
            ctx.R14 = 0x2036C67;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2036C66);
            Funcs.FUN_020A532C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // During an unwind, if TryResumeAt returns false for this return point, the method
            // returns at once without popping its frame. Otherwise execution continues at the
            // label below.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2036C66)) return;
        R_2036C66:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2036C60, 9, true);
            // R1 takes sp before the stores, and the add-0 below moves that pointer into R0 with C
            // and V cleared. N and Z come from the zero then put in R1, so Z is set going into
            // FUN_02032D04.
            ctx.R1 = ctx.R13;
            // After these stores, [sp] and [sp+8] hold the R0 returned by FUN_020A532C, and [sp+4]
            // and [sp+12] hold the entry R0 kept in R4.
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            var left_1 = ctx.R1;
            var right_1 = (uint)0;
            var result_1 = left_1 + right_1;
            ctx.C = result_1 < left_1;
            ctx.V = ((int)((left_1 ^ result_1) & (right_1 ^ result_1))) < 0;
            ctx.R0 = result_1;
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            var result_2 = (uint)0;
            ctx.N = (int)result_2 < 0;
            ctx.Z = result_2 == 0;
            ctx.R1 = result_2;
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04, true);
            ctx.R14 = 0x2036C79;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2036C78);
            Funcs.FUN_02032D04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2036C78)) return;
        R_2036C78:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2036C60, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206260C, true);
            ctx.R14 = 0x2036C7D;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2036C7C);
            Funcs.FUN_0206260C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2036C7C)) return;
        R_2036C7C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2036C60, 2, true) + CPUTiming.FetchCycles(0x2036C80, 2, true);
            // The add-0 moves the result of FUN_0206260C into R1, with C and V clear as before. R0
            // is reloaded from [sp+4], so FUN_020A4490 receives the entry R0 and that result.
            var left_2 = ctx.R0;
            var right_2 = (uint)0;
            var result_3 = left_2 + right_2;
            ctx.N = (int)result_3 < 0;
            ctx.Z = result_3 == 0;
            ctx.C = result_3 < left_2;
            ctx.V = ((int)((left_2 ^ result_3) & (right_2 ^ result_3))) < 0;
            ctx.R1 = result_3;
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A4490, true);
            ctx.R14 = 0x2036C85;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2036C84);
            Funcs.FUN_020A4490(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2036C84)) return;
        R_2036C84:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2036C80, 3, true);
            // R0 = 1 is the return value, and Z is cleared because 1 is non-zero.
            var result_5 = (uint)1;
            ctx.N = (int)result_5 < 0;
            ctx.Z = result_5 == 0;
            ctx.R0 = result_5;
            // Dropping the 16 bytes of locals puts R13 back at the pushed pair, so the pop reads
            // the R4 and the return address written at entry. This holds only if the called
            // routines left R13 where they found it.
            ctx.R13 = ctx.R13 + 16;
            var loadAddress = ctx.R13;
            var __addr = loadAddress;
            ctx.R4 = Memory.Read32(__addr);
            // __rhs is the popped return address. Its bit 0 gives the Thumb state both to
            // JumpCycles here and to the CPSR write below.
            var __rhs = Memory.Read32(__addr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, false);
            // R13 ends 8 above the saved pair. In the entry example that is 0x02300000 again.
            ctx.R13 = loadAddress + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(__rhs, ((__rhs & 1) != 0));
            {
                uint __targetAddr = __rhs;
                // A popped address equal to __frame is a plain return and falls through to the
                // CPSR write. Any address inside 0x2036C5E to 0x2036C89 raises JumpError. The
                // unsigned subtraction wraps lower addresses to huge values, so one compare covers
                // both bounds. Example: 0x2036C70 gives 0x12 < 0x2C and throws, while 0x2036C40
                // wraps to 0xFFFFFFE2 and goes to IndirectJump.
                if ((__targetAddr & 0xFFFFFFFE) != __frame)
                {
                    if ((__targetAddr & 0xFFFFFFFE) - 0x2036C5E < 0x2C) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02036C5C", 0x2036C88, __targetAddr);
                    // R14 is captured before IndirectJump receives ctx. TailJump therefore gets
                    // the link value from before that call together with this entry's frame.
                    var __tcRet = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __rhs);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __tcRet, __frame);
                }
            }
            // Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((__rhs & 1) << 5), 255);
        }

        /// <summary>
        /// Runs the same sequence as FUN_02036C5C with its own addresses. The only difference in
        /// the calls made is that the third one goes to FUN_02062634 instead of FUN_0206260C. It
        /// also returns R0 = 1.
        /// </summary>
        public static void FUN_02036C8C(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x2036C8C);
            uint __frame = ctx.R14 & 0xFFFFFFFE;
            // Each tested address is the return point of one call below. A match jumps past the
            // push, so R13 must still address this routine's locals.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2036C96)) goto R_2036C96;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2036CA8)) goto R_2036CA8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2036CAC)) goto R_2036CAC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2036CB4)) goto R_2036CB4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2036C80, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2036C8C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2036C8C);
            }
            // The stack frame mirrors FUN_02036C5C: R4 at sp-8, the return address at sp-4, then
            // 16 bytes of locals below them.
            uint stackPointer = ctx.R13;
            uint __ret_addr = stackPointer - 8;
            Memory.Write32(__ret_addr, ctx.R4);
            Memory.Write32(__ret_addr + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__ret_addr, 2, true);
            ctx.R13 = stackPointer - 8;
            ctx.R13 = ctx.R13 - 16;
            var left = ctx.R0;
            var right = (uint)0;
            var result = left + right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < left;
            ctx.V = ((int)((left ^ result) & (right ^ result))) < 0;
            ctx.R4 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A532C, true);
            // 0x2036C97 is 0x2036C96 with the Thumb bit set, matching the label and the resume
            // tests for this call.
            ctx.R14 = 0x2036C97;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2036C96);
            Funcs.FUN_020A532C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2036C96)) return;
        R_2036C96:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2036C80, 5, true) + CPUTiming.FetchCycles(0x2036CA0, 4, true);
            // This gives the same locals layout as FUN_02036C5C: the R0 from FUN_020A532C at [sp]
            // and [sp+8], and the entry R0 at [sp+4] and [sp+12]. FUN_02032D04 then gets R0 = sp
            // and R1 = 0.
            ctx.R1 = ctx.R13;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            var left_1 = ctx.R1;
            var right_1 = (uint)0;
            var result_1 = left_1 + right_1;
            ctx.C = result_1 < left_1;
            ctx.V = ((int)((left_1 ^ result_1) & (right_1 ^ result_1))) < 0;
            ctx.R0 = result_1;
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            var result_2 = (uint)0;
            ctx.N = (int)result_2 < 0;
            ctx.Z = result_2 == 0;
            ctx.R1 = result_2;
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04, true);
            ctx.R14 = 0x2036CA9;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2036CA8);
            Funcs.FUN_02032D04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2036CA8)) return;
        R_2036CA8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2036CA0, 2, true);
            // FUN_02062634 receives R0 exactly as FUN_02032D04 returned it.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2062634, true);
            ctx.R14 = 0x2036CAD;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2036CAC);
            Funcs.FUN_02062634(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2036CAC)) return;
        R_2036CAC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2036CA0, 4, true);
            var left_2 = ctx.R0;
            var right_2 = (uint)0;
            var result_3 = left_2 + right_2;
            ctx.N = (int)result_3 < 0;
            ctx.Z = result_3 == 0;
            ctx.C = result_3 < left_2;
            ctx.V = ((int)((left_2 ^ result_3) & (right_2 ^ result_3))) < 0;
            ctx.R1 = result_3;
            // R1 gets the result of FUN_02062634, and R0 gets the entry R0 back from [sp+4] for
            // FUN_020A4490.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A4490, true);
            ctx.R14 = 0x2036CB5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2036CB4);
            Funcs.FUN_020A4490(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2036CB4)) return;
        R_2036CB4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2036CA0, 3, true);
            var result_5 = (uint)1;
            ctx.N = (int)result_5 < 0;
            ctx.Z = result_5 == 0;
            // The return value is 1. The locals are then dropped, and the pop restores R4 and
            // reads the return address.
            ctx.R0 = result_5;
            ctx.R13 = ctx.R13 + 16;
            var loadAddress = ctx.R13;
            var __addr = loadAddress;
            ctx.R4 = Memory.Read32(__addr);
            var __rhs = Memory.Read32(__addr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, false);
            ctx.R13 = loadAddress + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(__rhs, ((__rhs & 1) != 0));
            {
                uint __targetAddr = __rhs;
                if ((__targetAddr & 0xFFFFFFFE) != __frame)
                {
                    // The range tested here is 0x2036C8E to 0x2036CB9, since 0x2036C8E + 0x2C =
                    // 0x2036CBA is excluded. Any non-frame address inside it throws. Any address
                    // outside it goes to IndirectJump and then TailJump.
                    if ((__targetAddr & 0xFFFFFFFE) - 0x2036C8E < 0x2C) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02036C8C", 0x2036CB8, __targetAddr);
                    var __tcRet = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __rhs);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __tcRet, __frame);
                }
            }
            // The Thumb state bit is taken from bit 0 of the popped address, as in FUN_02036C5C.
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((__rhs & 1) << 5), 255);
        }

        /// <summary>
        /// Builds the same locals as the two routines above, then clears R4. R4 becomes 1 only if
        /// FUN_02032D04 returns a non-zero R0. That 0 or 1 flag goes in R0 to FUN_020625E8, and the
        /// routine returns R0 = 0.
        /// </summary>
        public static void FUN_02036CBC(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x2036CBC);
            uint __frame = ctx.R14 & 0xFFFFFFFE;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // The four resume points include R_2036CE0, which also serves as the join of the
                // branch below, so a resume there skips the flag decision and uses the R4 present
                // at that moment.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2036CC6)) goto R_2036CC6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2036CDA)) goto R_2036CDA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2036CE0)) goto R_2036CE0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2036CE6)) goto R_2036CE6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2036CA0, 2, true) + CPUTiming.FetchCycles(0x2036CC0, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2036CBC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2036CBC);
            }
            uint stackPointer = ctx.R13;
            uint __ret_addr = stackPointer - 8;
            Memory.Write32(__ret_addr, ctx.R4);
            Memory.Write32(__ret_addr + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__ret_addr, 2, true);
            ctx.R13 = stackPointer - 8;
            ctx.R13 = ctx.R13 - 16;
            var left = ctx.R0;
            var right = (uint)0;
            var result = left + right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < left;
            ctx.V = ((int)((left ^ result) & (right ^ result))) < 0;
            ctx.R4 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A532C, true);
            ctx.R14 = 0x2036CC7;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2036CC6);
            Funcs.FUN_020A532C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2036CC6)) return;
        R_2036CC6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2036CC0, 10, true);
            // The stores come in a different order from FUN_02036C5C but leave the same layout.
            // The entry R0 in R4 reaches [sp+12] and [sp+4] before R4 is zeroed, so the zeroing
            // loses nothing the locals need.
            ctx.R1 = ctx.R13;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            var left_1 = ctx.R1;
            var right_1 = (uint)0;
            var result_1 = left_1 + right_1;
            ctx.C = result_1 < left_1;
            ctx.V = ((int)((left_1 ^ result_1) & (right_1 ^ result_1))) < 0;
            ctx.R0 = result_1;
            var result_2 = (uint)0;
            ctx.R1 = result_2;
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            // R4 = 0 is the default flag. This move also leaves Z set and N clear going into the
            // call.
            var result_4 = (uint)0;
            ctx.N = (int)result_4 < 0;
            ctx.Z = result_4 == 0;
            ctx.R4 = result_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04, true);
            ctx.R14 = 0x2036CDB;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2036CDA);
            Funcs.FUN_02032D04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2036CDA)) return;
        R_2036CDA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2036CC0, 2, true);
            // Z is taken from the R0 of FUN_02032D04. Zero branches to R_2036CE0 and keeps R4 = 0,
            // while any other value sets R4 = 1 first. Example: R0 = 7 gives R4 = 1, and R0 = 0
            // gives R4 = 0. The taken path is charged JumpCycles, and the fall-through path is
            // charged one more fetch.
            var branchCondition = ctx.R0;
            ctx.Z = branchCondition == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2036CE0, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2036CC0, 1, true);
                var result_6 = (uint)1;
                ctx.R4 = result_6;
            }
        R_2036CE0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2036CE0, 3, true);
            // R4 is copied to R0 with flags, so FUN_020625E8 receives exactly 0 or 1.
            var left_3 = ctx.R4;
            var right_3 = (uint)0;
            var result_8 = left_3 + right_3;
            ctx.N = (int)result_8 < 0;
            ctx.Z = result_8 == 0;
            ctx.C = result_8 < left_3;
            ctx.V = ((int)((left_3 ^ result_8) & (right_3 ^ result_8))) < 0;
            ctx.R0 = result_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20625E8, true);
            ctx.R14 = 0x2036CE7;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2036CE6);
            Funcs.FUN_020625E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2036CE6)) return;
        R_2036CE6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2036CE0, 3, true);
            // The return value is 0 whatever the flag was, and Z ends set.
            var result_9 = (uint)0;
            ctx.N = (int)result_9 < 0;
            ctx.Z = result_9 == 0;
            ctx.R0 = result_9;
            ctx.R13 = ctx.R13 + 16;
            var loadAddress = ctx.R13;
            var __addr = loadAddress;
            ctx.R4 = Memory.Read32(__addr);
            var __rhs = Memory.Read32(__addr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, false);
            ctx.R13 = loadAddress + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(__rhs, ((__rhs & 1) != 0));
            {
                uint __targetAddr = __rhs;
                if ((__targetAddr & 0xFFFFFFFE) != __frame)
                {
                    // A popped address equal to 0x2036CE0 jumps to that label instead of raising.
                    // This test must come before the range test: 0x2036CE0 lies inside 0x2036CBE
                    // to 0x2036CEB (0x2E wide here), so it would otherwise throw JumpError.
                    if ((__targetAddr & 0xFFFFFFFE) == 0x2036CE0) goto R_2036CE0;
                    if ((__targetAddr & 0xFFFFFFFE) - 0x2036CBE < 0x2E) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02036CBC", 0x2036CEA, __targetAddr);
                    var __tcRet = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __rhs);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __tcRet, __frame);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((__rhs & 1) << 5), 255);
        }

        /// <summary>
        /// Uses the same flag logic as FUN_02036CBC with its own addresses. Here FUN_0205F034
        /// receives the 0 or 1 flag, and the routine also returns R0 = 0.
        /// </summary>
        public static void FUN_02036CEC(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x2036CEC);
            uint __frame = ctx.R14 & 0xFFFFFFFE;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2036CF6)) goto R_2036CF6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2036D0A)) goto R_2036D0A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2036D10)) goto R_2036D10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x2036D16)) goto R_2036D16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2036CE0, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2036CEC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2036CEC);
            }
            uint stackPointer = ctx.R13;
            uint __ret_addr = stackPointer - 8;
            Memory.Write32(__ret_addr, ctx.R4);
            Memory.Write32(__ret_addr + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__ret_addr, 2, true);
            ctx.R13 = stackPointer - 8;
            ctx.R13 = ctx.R13 - 16;
            var left = ctx.R0;
            var right = (uint)0;
            var result = left + right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < left;
            ctx.V = ((int)((left ^ result) & (right ^ result))) < 0;
            ctx.R4 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A532C, true);
            ctx.R14 = 0x2036CF7;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2036CF6);
            Funcs.FUN_020A532C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2036CF6)) return;
        R_2036CF6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2036CE0, 5, true) + CPUTiming.FetchCycles(0x2036D00, 5, true);
            ctx.R1 = ctx.R13;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            var left_1 = ctx.R1;
            var right_1 = (uint)0;
            var result_1 = left_1 + right_1;
            ctx.C = result_1 < left_1;
            ctx.V = ((int)((left_1 ^ result_1) & (right_1 ^ result_1))) < 0;
            ctx.R0 = result_1;
            var result_2 = (uint)0;
            ctx.R1 = result_2;
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            var result_4 = (uint)0;
            ctx.N = (int)result_4 < 0;
            ctx.Z = result_4 == 0;
            ctx.R4 = result_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04, true);
            ctx.R14 = 0x2036D0B;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2036D0A);
            Funcs.FUN_02032D04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2036D0A)) return;
        R_2036D0A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2036D00, 2, true);
            // A zero R0 from FUN_02032D04 branches to R_2036D10 with R4 = 0, and any non-zero R0
            // sets R4 = 1. Example: R0 = 0x100 gives a flag of 1.
            var branchCondition = ctx.R0;
            ctx.Z = branchCondition == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2036D10, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2036D00, 1, true);
                var result_6 = (uint)1;
                ctx.R4 = result_6;
            }
        R_2036D10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2036D00, 3, true);
            // The flag in R4 is copied into R0 for FUN_0205F034, with Z set when the flag is 0.
            var left_3 = ctx.R4;
            var right_3 = (uint)0;
            var result_8 = left_3 + right_3;
            ctx.N = (int)result_8 < 0;
            ctx.Z = result_8 == 0;
            ctx.C = result_8 < left_3;
            ctx.V = ((int)((left_3 ^ result_8) & (right_3 ^ result_8))) < 0;
            ctx.R0 = result_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205F034, true);
            ctx.R14 = 0x2036D17;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x2036D16);
            Funcs.FUN_0205F034(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2036D16)) return;
        R_2036D16:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2036D00, 3, true);
            // R0 = 0 is returned regardless of the flag. Dropping 16 bytes brings R13 back to the
            // saved R4 and return address.
            var result_9 = (uint)0;
            ctx.N = (int)result_9 < 0;
            ctx.Z = result_9 == 0;
            ctx.R0 = result_9;
            ctx.R13 = ctx.R13 + 16;
            var loadAddress = ctx.R13;
            var __addr = loadAddress;
            ctx.R4 = Memory.Read32(__addr);
            var __rhs = Memory.Read32(__addr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 2, false);
            ctx.R13 = loadAddress + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(__rhs, ((__rhs & 1) != 0));
            {
                uint __targetAddr = __rhs;
                if ((__targetAddr & 0xFFFFFFFE) != __frame)
                {
                    // Re-entry at R_2036D10 is tested first because 0x2036D10 falls within this
                    // routine's range 0x2036CEE to 0x2036D1B. Every other non-frame address in
                    // that range raises JumpError.
                    if ((__targetAddr & 0xFFFFFFFE) == 0x2036D10) goto R_2036D10;
                    if ((__targetAddr & 0xFFFFFFFE) - 0x2036CEE < 0x2E) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02036CEC", 0x2036D1A, __targetAddr);
                    var __tcRet = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __rhs);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __tcRet, __frame);
                }
            }
            // After the frame check, CPSR bit 5 is set from bit 0 of __rhs, as in the three
            // routines above.
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((__rhs & 1) << 5), 255);
        }
    }
}
