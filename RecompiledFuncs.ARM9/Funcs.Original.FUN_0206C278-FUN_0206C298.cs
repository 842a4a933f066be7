/*
 * Two Thumb routines run register by register on a shared RecompContext, adding cycle costs to
 * Scheduler.Cycles and checking for due events at the start of each block. FUN_0206C278 takes an
 * index in R0, loads a record pointer from a word table, and calls FUN_020236D0 on each 0x4C-byte
 * record until it reaches one whose word at offset 4 is zero. FUN_0206C298 calls FUN_0205C15C,
 * then calls FUN_0206A638 and FUN_01FF98E8 on each of thirty 0x30-byte entries under a base
 * pointer. Both keep their saved registers in a stack frame at R13, and both can be re-entered at
 * the instruction after each call through the pending-resume labels.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 206c278-206c297, 32 bytes
        // push r4, lr
        public static void FUN_0206C278(RecompContext ctx)
        {
            Recomp.NoteEntry(0x206c278);
            // Bit 0 of the link register only marks Thumb state, so it is cleared here. The result
            // is the caller address that the popped return address is compared against at the end.
            uint retAddr_1 = (ctx.R14 & 0xfffffffe);
            uint savedR4;
            uint savedR14;
            uint retAddr_2;
            // When a pending resume names one of these addresses, control jumps straight to that
            // label and skips the prologue. The stack frame and R4 must therefore still hold the
            // values left by the earlier run.
            if (Recomp.HasPendingResume) {
                do {
                    if (Recomp.TakePendingResume(0x206c282)) goto resume_206c282;
                    if (Recomp.TakePendingResume(0x206c288)) goto resume_206c288;
                    if (Recomp.TakePendingResume(0x206c28a)) goto resume_206c28a;
                    break;
                } while (false);
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206c260, 4, true) + CPUTiming.FetchCycles(0x206c280, 1, true);
            Recomp.NoteBlock(ctx, 0x206c278);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206c278);
            // Emulates push {r4, lr}: R4 goes at the lower address and LR above it, and R13 drops
            // by 8 only after both writes.
            savedR4 = ctx.R13;
            savedR14 = savedR4 - 8;
            Memory.Write32(savedR14 + 0, ctx.R4);
            Memory.Write32(savedR14 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedR14, 2, true);
            ctx.R13 = savedR4 - 8;
            // R0 is a word index into the table at 0x2100834. For R0 = 3, R1 = 12 and the load
            // reads 0x2100840, which gives the first record pointer in R4.
            ctx.R1 = ctx.R0 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206c294);
            ctx.R0 = 0x2100834;
            ctx.R4 = Loads.Word(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206c28a, true);
            // The loop enters at its test, so a first record whose offset-4 word is zero leads to
            // no calls at all.
            goto resume_206c28a;
        resume_206c282:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206c280, 3, true);
            Recomp.NoteBlock(ctx, 0x206c282);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206c282);
            // Adding zero just copies R4 into R0 as the call argument and sets the flags; C and V
            // always come out false.
            uint shortAddOp1_1 = ctx.R4;
            uint shortAddOp2_1 = 0;
            uint shortAddFlags_1 = shortAddOp1_1 + shortAddOp2_1;
            ctx.N = (int)shortAddFlags_1 < 0;
            ctx.Z = shortAddFlags_1 == 0;
            ctx.C = shortAddFlags_1 < shortAddOp1_1;
            ctx.V = (int)((shortAddOp1_1 ^ shortAddFlags_1) & (shortAddOp2_1 ^ shortAddFlags_1)) < 0;
            ctx.R0 = shortAddFlags_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20236d0, true);
            // The return address has bit 0 set to mark Thumb state. The active-call entry and
            // TryResumeAt use the even address, which matches the resume_206c288 label.
            ctx.R14 = 0x206c289;
            Recomp.PushActiveCall(0x206c288);
            Funcs.FUN_020236D0(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and no resume at 0x206c288 is taken, this method returns
            // at once and its stack frame stays in place.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206c288)) return;
        resume_206c288:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206c280, 1, true);
            // Reusing R4 after the call depends on the callee preserving it. 0x4C is the record
            // stride, so the third record sits at base + 0x98.
            ctx.R4 = ctx.R4 + 0x4c;
        resume_206c28a:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206c280, 3, true);
            // The word at offset 4 of the current record ends the loop: a nonzero value goes back
            // to the call, and zero falls through to the epilogue.
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            uint shortCmpFlags_2 = ctx.R0;
            uint shortCmpOp2_2 = 0;
            uint shortScmpResult_2 = shortCmpFlags_2 - shortCmpOp2_2;
            ctx.N = (int)shortScmpResult_2 < 0;
            ctx.Z = shortScmpResult_2 == 0;
            ctx.C = shortCmpFlags_2 >= shortCmpOp2_2;
            ctx.V = (int)((shortCmpFlags_2 ^ shortCmpOp2_2) & (shortCmpFlags_2 ^ shortScmpResult_2)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206c282, true);
                goto resume_206c282;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206c280, 1, true);
            // Emulates pop {r4, pc}: R4 and the return address are read from the frame before R13
            // rises by 8.
            savedR4 = ctx.R13;
            ctx.R4 = Memory.Read32(savedR4 + 0);
            retAddr_2 = Memory.Read32(savedR4 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedR4, 2, false);
            ctx.R13 = savedR4 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(retAddr_2, (retAddr_2 & 1) != 0);
            // A return to the original caller finishes normally, and a popped address at a label
            // inside this routine is dispatched to that label.
            if ((retAddr_2 & 0xfffffffe) == retAddr_1) goto tail_pop_pc;
            if ((retAddr_2 & 0xfffffffe) == 0x206c282) goto resume_206c282;
            if ((retAddr_2 & 0xfffffffe) == 0x206c28a) goto resume_206c28a;
            // Unsigned subtraction makes addresses below 0x206c27a wrap to large values, so only
            // 0x206c27a through 0x206c297 count as inside. For example, 0x206c290 gives 22 and
            // throws.
            if ((retAddr_2 & 0xfffffffe) - 0x206c27a < 30) {
                throw Recomp.JumpError("FUN_0206C278", 0x206c290, retAddr_2);
            }
            // Any other target goes through IndirectJump. TailJump then receives the R14 read
            // before that jump and the entry return address.
            uint switchRetAddr_2 = ctx.R14;
            Recomp.IndirectJump(ctx, retAddr_2);
            Recomp.TailJump(ctx, switchRetAddr_2, retAddr_1);
        tail_pop_pc:;
            // Bit 5 of CPSR is the Thumb bit. It is rewritten from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((retAddr_2 & 1) << 5), 255);
        }

        // 206c298-206c2cf, 56 bytes
        // push r3-r7, lr
        public static void FUN_0206C298(RecompContext ctx)
        {
            Recomp.NoteEntry(0x206c298);
            // This is the even caller address; comparing it with the popped PC at the end detects
            // an ordinary return.
            uint retAddr_1 = (ctx.R14 & 0xfffffffe);
            uint savedR7;
            uint retAddr_2;
            uint savedR3;
            uint retAddr_3;
            // The resume labels are the points right after each call and the loop head, so a
            // resumed run relies on R5, R7 and the saved frame still holding their earlier values.
            if (Recomp.HasPendingResume) {
                do {
                    if (Recomp.TakePendingResume(0x206c2a6)) goto resume_206c2a6;
                    if (Recomp.TakePendingResume(0x206c2a8)) goto resume_206c2a8;
                    if (Recomp.TakePendingResume(0x206c2b8)) goto resume_206c2b8;
                    if (Recomp.TakePendingResume(0x206c2c2)) goto resume_206c2c2;
                    break;
                } while (false);
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206c280, 4, true) + CPUTiming.FetchCycles(0x206c2a0, 3, true);
            Recomp.NoteBlock(ctx, 0x206c298);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206c298);
            // Emulates push {r3-r7, lr}: six words go up from R13 - 24, and R13 is lowered only
            // after the writes.
            savedR7 = ctx.R13;
            retAddr_2 = savedR7 - 24;
            Memory.Write32(retAddr_2 + 0, ctx.R3);
            Memory.Write32(retAddr_2 + 4, ctx.R4);
            Memory.Write32(retAddr_2 + 8, ctx.R5);
            Memory.Write32(retAddr_2 + 12, ctx.R6);
            Memory.Write32(retAddr_2 + 16, ctx.R7);
            Memory.Write32(retAddr_2 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(retAddr_2, 6, true);
            ctx.R13 = savedR7 - 24;
            // FUN_0205C15C receives zero in R0, R1 and R2. R5 is cleared by a flag-setting move
            // and serves as the loop counter.
            ctx.R0 = 0;
            ctx.R1 = 0;
            ctx.R2 = 0;
            uint shortCmpFlags_2 = 0;
            ctx.N = (int)shortCmpFlags_2 < 0;
            ctx.Z = shortCmpFlags_2 == 0;
            ctx.R5 = shortCmpFlags_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205c15c, true);
            ctx.R14 = 0x206c2a7;
            Recomp.PushActiveCall(0x206c2a6);
            Funcs.FUN_0205C15C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206c2a6)) return;
        resume_206c2a6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206c2a0, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206c2cc);
            // R7 stays fixed for the whole loop. Each pass rereads the base pointer from R7 + 20,
            // so a change made by a callee shows up on the next pass.
            ctx.R7 = 0x219e1ec;
        resume_206c2a8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206c2a0, 8, true);
            Recomp.NoteBlock(ctx, 0x206c2a8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206c2a8);
            ctx.R4 = Loads.Word(ctx.R7 + 20);
            ctx.R0 = 0x30;
            ctx.R6 = ctx.R5;
            // R6 becomes the counter times 0x30. For R5 = 2 it is 0x60, and R0 = base + 0x60 is
            // that entry's address.
            uint mlLHS_3 = ctx.R0;
            uint mlRHS_3 = ctx.R6;
            uint mlOut_3 = mlLHS_3 * mlRHS_3;
            ctx.R6 = mlOut_3;
            uint shortAddOp1_3 = ctx.R4;
            uint shortAddOp2_3 = ctx.R6;
            uint shortAddFlags_3 = shortAddOp1_3 + shortAddOp2_3;
            // N and Z are not computed here because the following move of zero into R1 sets them.
            ctx.C = shortAddFlags_3 < shortAddOp1_3;
            ctx.V = (int)((shortAddOp1_3 ^ shortAddFlags_3) & (shortAddOp2_3 ^ shortAddFlags_3)) < 0;
            ctx.R0 = shortAddFlags_3;
            uint shortCmpFlags_4 = 0;
            ctx.N = (int)shortCmpFlags_4 < 0;
            ctx.Z = shortCmpFlags_4 == 0;
            ctx.R1 = shortCmpFlags_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206a638, true);
            ctx.R14 = 0x206c2b9;
            Recomp.PushActiveCall(0x206c2b8);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206c2b8)) return;
        resume_206c2b8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206c2a0, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206c2c0, 1, true);
            // The entry address is rebuilt from R4 and R6, which the previous call must have
            // preserved. It is passed with R1 = 0 and R2 = 0x30, the same size as the stride.
            uint addOp1 = ctx.R4;
            uint addOp2 = ctx.R6;
            uint addResult = addOp1 + addOp2;
            ctx.C = addResult < addOp1;
            ctx.V = (int)((addOp1 ^ addResult) & (addOp2 ^ addResult)) < 0;
            ctx.R0 = addResult;
            ctx.R1 = 0;
            uint movFlags_4 = 0x30;
            ctx.N = (int)movFlags_4 < 0;
            ctx.Z = movFlags_4 == 0;
            ctx.R2 = movFlags_4;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x206c2c3;
            Recomp.PushActiveCall(0x206c2c2);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206c2c2)) return;
        resume_206c2c2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x206c2c0, 3, true);
            // The signed less-than test (N differs from V) repeats the loop while R5 < 30. Entries
            // 0 through 29 are handled, the last at base + 0x570.
            ctx.R5 = ctx.R5 + 1;
            uint cmpOp1_5 = ctx.R5;
            uint cmpOp2_5 = 0x1e;
            uint scmpResult_5 = cmpOp1_5 - cmpOp2_5;
            ctx.N = (int)scmpResult_5 < 0;
            ctx.Z = scmpResult_5 == 0;
            ctx.C = cmpOp1_5 >= cmpOp2_5;
            ctx.V = (int)((cmpOp1_5 ^ cmpOp2_5) & (cmpOp1_5 ^ scmpResult_5)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206c2a8, true);
                goto resume_206c2a8;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206c2c0, 1, true);
            // Emulates pop {r3-r7, pc}, restoring all five registers from the frame before R13
            // rises by 24.
            retAddr_3 = ctx.R13;
            savedR3 = retAddr_3;
            ctx.R3 = Memory.Read32(savedR3 + 0);
            ctx.R4 = Memory.Read32(savedR3 + 4);
            ctx.R5 = Memory.Read32(savedR3 + 8);
            ctx.R6 = Memory.Read32(savedR3 + 12);
            ctx.R7 = Memory.Read32(savedR3 + 16);
            retAddr_3 = Memory.Read32(savedR3 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedR3, 6, false);
            ctx.R13 = savedR3 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(retAddr_3, (retAddr_3 & 1) != 0);
            if ((retAddr_3 & 0xfffffffe) == retAddr_1) goto tail_pop_pc;
            if ((retAddr_3 & 0xfffffffe) == 0x206c2a8) goto resume_206c2a8;
            // The unsigned range 0x206c29a to 0x206c2cf covers this routine, including its literal
            // word at 0x206c2cc. A return into that range anywhere other than the loop head
            // throws.
            if ((retAddr_3 & 0xfffffffe) - 0x206c29a < 54) {
                throw Recomp.JumpError("FUN_0206C298", 0x206c2c8, retAddr_3);
            }
            uint switchRetAddr_3 = ctx.R14;
            Recomp.IndirectJump(ctx, retAddr_3);
            Recomp.TailJump(ctx, switchRetAddr_3, retAddr_1);
        tail_pop_pc:;
            // The Thumb bit is rewritten from bit 0 of the popped return address, just as in the
            // first routine.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((retAddr_3 & 1) << 5), 255);
        }
    }
}
