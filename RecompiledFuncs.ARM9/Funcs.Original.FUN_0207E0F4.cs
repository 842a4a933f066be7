/*
 * Emulates the Thumb routine at 0x0207e0f4 on the ARM9 context. It saves R3–R7 and LR on the guest
 * stack, keeps the R0 argument in R4 and calls two setup routines. It then takes one of two paths
 * for argument 0 or 1, and returns at once for any other value. Both paths write values into the
 * word block at 0x021a47f0, clear the word at 0x021a4870, and call FUN_0206BF14, FUN_0206A638 and
 * FUN_0207A240 with arguments built from the pointer stored at 0x0219e200 and the byte at
 * 0x0219f7b4. Each call has a resume label after it, so an unwinding pass can re-enter the method
 * part-way through, while fetch, load and jump costs build up in Scheduler.Cycles.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;
public static partial class Funcs {
    public static partial class Original {

        /// <summary>Function at 0x0207e0f4.</summary>
        public static void FUN_0207E0F4(RecompContext ctx) {
            NoteEntry(0x0207e0f4);
            // Entry return address with the Thumb bit cleared. Each epilogue compares the popped
            // LR against it to tell a plain return from a return through a changed stack slot.
            uint _savedLr = ctx.R14 & 0xFFFFFFFEu;
            // On a re-entry that resumes an interrupted call chain, jumps straight to the label
            // for the recorded address and skips the prologue. Those labels sit just after each
            // call, plus the four places an epilogue can jump to.
            if (HasPendingResume) {
                if (TakePendingResume(0x0207e0fc)) goto resume_0207e0fc;
                if (TakePendingResume(0x0207e100)) goto resume_0207e100;
                if (TakePendingResume(0x0207e10a)) goto label_0207E10A;
                if (TakePendingResume(0x0207e12c)) goto resume_0207e12c;
                if (TakePendingResume(0x0207e140)) goto resume_0207e140;
                if (TakePendingResume(0x0207e15e)) goto resume_0207e15e;
                if (TakePendingResume(0x0207e162)) goto label_0207E162;
                if (TakePendingResume(0x0207e16c)) goto label_0207E16C;
                if (TakePendingResume(0x0207e178)) goto resume_0207e178;
                if (TakePendingResume(0x0207e190)) goto label_0207E190;
                if (TakePendingResume(0x0207e1ba)) goto resume_0207e1ba;
                if (TakePendingResume(0x0207e1ca)) goto resume_0207e1ca;
                if (TakePendingResume(0x0207e1d8)) goto resume_0207e1d8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207e0e0, 4, thumb: true);
            NoteBlock(ctx, 0x0207e0f4);
            // Runs scheduled events once the cycle count reaches the next event time. This check
            // happens only at block entries: here and at the loop head.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0207e0f4);
            uint originalR13_0 = ctx.R13;
            // Pushes R3–R7 and LR as six words below SP, lowest register at the lowest address.
            // Every epilogue pops them from offsets 0 through 20 and then adds 24 to SP.
            uint address_0 = originalR13_0 - 24u;
            NTRModern.ARM9.Memory.Write32(address_0, ctx.R3);
            NTRModern.ARM9.Memory.Write32(address_0 + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(address_0 + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(address_0 + 12u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(address_0 + 16u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(address_0 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address_0, 6, true);
            ctx.R13 = originalR13_0 - 24u;
            // Copies the argument R0 into R4 as an add of zero. C and V always end false because
            // the sum equals R0, while N and Z reflect R0 itself. R4 keeps the argument across the
            // two calls below and chooses the path afterwards.
            uint rnValue_0 = ctx.R0;
            uint operand_0 = 0u;
            uint alu_0 = rnValue_0 + operand_0;
            ctx.N = ((int)alu_0) < 0;
            ctx.Z = alu_0 == 0u;
            ctx.C = alu_0 < rnValue_0;
            ctx.V = ((int)((rnValue_0 ^ alu_0) & (operand_0 ^ alu_0)) < 0);
            ctx.R4 = alu_0;
            // Each call sets LR to the address after the call with bit 0 set to mark Thumb, and
            // records the call site for unwinding.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207929c, thumb: true);
            ctx.R14 = 0x0207e0fd;
            PushActiveCall(0x0207e0fc);
            FUN_0207929C(ctx);
            PopActiveCall();
            // If unwinding is in progress and this frame is not where it should resume, returns at
            // once so the unwind carries on into the caller. Otherwise execution continues at the
            // resume label as after a normal return.
            if (IsUnwinding && !TryResumeAt(0x0207e0fc)) return;
        resume_0207e0fc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207e0e0, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020789b8, thumb: true);
            ctx.R14 = 0x0207e101;
            PushActiveCall(0x0207e100);
            FUN_020789B8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207e100)) return;
        resume_0207e100:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207e100, 2, thumb: true);
            // Argument 0 selects the path at label_0207E10A.
            uint testValue_1 = ctx.R4;
            ctx.Z = testValue_1 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207e10a, thumb: true);
                goto label_0207E10A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207e100, 2, thumb: true);
            // Compares the argument with 1 through a subtraction whose result is dropped; argument
            // 1 selects the path at label_0207E190. C ends set because R4 is already known to be
            // nonzero here.
            uint alu_1 = ctx.R4 - 1u;
            ctx.N = (alu_1 >> 31) != 0;
            ctx.Z = alu_1 == 0u;
            ctx.C = ctx.R4 >= 1u;
            ctx.V = (((ctx.R4 ^ 1u) & (ctx.R4 ^ alu_1)) >> 31) != 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207e190, thumb: true);
                goto label_0207E190;
            }
            // Any other argument, e.g. 2 or 0xFFFFFFFF, returns right after the two setup calls,
            // restoring R3–R7 and popping the saved LR.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0207e100, 1, thumb: true);
            uint address_1 = (uint)ctx.R13;
            ctx.R3 = Read32(address_1);
            ctx.R4 = Read32(address_1 + 4);
            ctx.R5 = Read32(address_1 + 8);
            ctx.R6 = Read32(address_1 + 12);
            ctx.R7 = Read32(address_1 + 16);
            uint savedLr_1 = Read32(address_1 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address_1, 6, false);
            ctx.R13 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(savedLr_1, thumb: (savedLr_1 & 1) != 0);
            // A popped LR that differs from the entry LR is handled three ways. A target at one of
            // the four labels jumps there. Any other target from 0x0207e0f6 to 0x0207e1f3 throws,
            // because the unsigned subtraction is below 0xFE only there (0x0207e100 gives 0xA,
            // while anything below 0x0207e0f6 wraps to a huge value). Every other target runs
            // through IndirectJump and then TailJump.
            if ((savedLr_1 & ~1u) != _savedLr) {
                uint jumpTarget_1 = savedLr_1 & ~1u;
                switch (jumpTarget_1) {
                    case 0x0207e10a: goto label_0207E10A;
                    case 0x0207e162: goto label_0207E162;
                    case 0x0207e16c: goto label_0207E16C;
                    case 0x0207e190: goto label_0207E190;
                }
                if (jumpTarget_1 - 0x0207e0f6 < 0xFE) throw JumpError("FUN_0207E0F4", 0x0207e108, savedLr_1);
                uint jumpReturnAddr_1 = ctx.R14;
                IndirectJump(ctx, savedLr_1);
                TailJump(ctx, jumpReturnAddr_1, _savedLr);
            }
            // The Thumb state bit (bit 5) is taken from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((savedLr_1 & 1u) << 5), 0xFF);
            return;
        // Argument 0 path: stores 32 at offset 120, 9 at offset 72 and 4 at offset 108 of the
        // block at 0x021a47f0 and clears the word at 0x021a4870. R5 = 0 is later used as the loop
        // counter.
        label_0207E10A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207e100, 11, thumb: true) + CPUTiming.FetchCycles(0x0207e120, 6, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207e1e0);
            ctx.R4 = 0x021a47f0;
            ctx.R2 = 32u;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 120, ctx.R2);
            ctx.R0 = 9u;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 72, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207e1e4);
            ctx.R0 = 0x021a4870;
            ctx.R5 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R5);
            ctx.R0 = 4u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207e1e8);
            ctx.R6 = 0x0219e200;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 108, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R1 = 1u;
            // Arguments for FUN_0206BF14: R0 is the pointer loaded from 0x0219e200 plus 192, R1 =
            // 1, and R2 = 32 + 253 = 285, computed as a flag-setting add.
            ctx.R0 = ctx.R0 + 192;
            uint newResult_2 = ctx.R2 + 253u;
            ctx.N = ((int)newResult_2) < 0;
            ctx.Z = newResult_2 == 0;
            ctx.C = newResult_2 < ctx.R2;
            ctx.V = ((int)((ctx.R2 ^ newResult_2) & (253u ^ newResult_2)) < 0);
            ctx.R2 = newResult_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206bf14, thumb: true);
            ctx.R14 = 0x0207e12d;
            PushActiveCall(0x0207e12c);
            FUN_0206BF14(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207e12c)) return;
        resume_0207e12c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207e120, 10, thumb: true);
            // Indexes 48-byte entries from the pointer at 0x0219e200 by the word at offset 108; if
            // the 4 stored earlier is still there, the offset is 4 * 48 = 192. Writes 1 at offset
            // 32 of that entry, then calls FUN_02079034 with R0 = 1, R1 = entry address and R2 =
            // base pointer.
            ctx.R0 = Loads.Word(ctx.R4 + 108);
            ctx.R2 = Loads.Word(ctx.R6);
            ctx.R1 = ctx.R0;
            ctx.R7 = 48u;
            uint result_3 = ctx.R7 * ctx.R1;
            ctx.R1 = result_3;
            uint rnValue_3 = ctx.R2;
            uint operand_3 = ctx.R1;
            uint alu_3 = rnValue_3 + operand_3;
            ctx.C = alu_3 < rnValue_3;
            ctx.V = ((((rnValue_3 ^ alu_3) & (operand_3 ^ alu_3))) >> 31) != 0;
            ctx.R1 = alu_3;
            uint value_3 = 1u;
            ctx.N = (((value_3)) >> 31) != 0;
            ctx.Z = 0u == (value_3);
            ctx.R0 = value_3;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 32, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02079034, thumb: true);
            ctx.R14 = 0x0207e141;
            PushActiveCall(0x0207e140);
            FUN_02079034(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207e140)) return;
        resume_0207e140:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207e140, 15, thumb: true);
            // Reloads index and base from memory because R0–R3 are not preserved across calls
            // under the ARM calling convention. Writes 10 at offset 20 of the entry, then calls
            // FUN_0206A638 with R0 = entry address and R1 = 1.
            ctx.R0 = Loads.Word(ctx.R4 + 108);
            ctx.R2 = Loads.Word(ctx.R6);
            ctx.R1 = ctx.R0;
            uint result_4 = ctx.R7 * ctx.R1;
            ctx.R1 = result_4;
            ctx.R3 = 10u;
            ctx.R0 = ctx.R2 + ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 20, ctx.R3);
            ctx.R0 = Loads.Word(ctx.R4 + 108);
            ctx.R2 = Loads.Word(ctx.R6);
            ctx.R1 = ctx.R0;
            uint result_5 = ctx.R7 * ctx.R1;
            ctx.R1 = result_5;
            uint rnValue_5 = ctx.R2;
            uint operand_5 = ctx.R1;
            uint alu_5 = rnValue_5 + operand_5;
            ctx.C = alu_5 < rnValue_5;
            ctx.V = ((((rnValue_5 ^ alu_5) & (operand_5 ^ alu_5))) >> 31) != 0;
            ctx.R0 = alu_5;
            uint value_5 = 1u;
            ctx.N = (((value_5)) >> 31) != 0;
            ctx.Z = 0u == (value_5);
            ctx.R1 = value_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206a638, thumb: true);
            ctx.R14 = 0x0207e15f;
            PushActiveCall(0x0207e15e);
            FUN_0206A638(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207e15e)) return;
        resume_0207e15e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207e140, 1, thumb: true) + CPUTiming.FetchCycles(0x0207e160, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207e1ec);
            // Sets up the five-pass loop: R6 points at the byte at 0x0219f7b4 and R7 holds 1, the
            // default third argument.
            ctx.R6 = 0x0219f7b4;
            ctx.R7 = 1u;
        // Loop head, run for R5 = 0 through 4. R2 is 0 when the byte at 0x0219f7b4 equals R5 and 1
        // otherwise; e.g. with the byte 2, only the third pass gets 0.
        label_0207E162:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207e160, 4, thumb: true);
            NoteBlock(ctx, 0x0207e162);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0207e162);
            ctx.R0 = Read8(ctx.R6);
            ctx.R2 = ctx.R7;
            uint alu_6 = ctx.R0 - ctx.R5;
            ctx.Z = alu_6 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207e16c, thumb: true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207e160, 1, thumb: true);
                ctx.R2 = 0u;
            }
        // Passes R0 = R5 and R1 = word at offset 108 + 1 + R5, so with 4 at offset 108 the passes
        // get R1 = 5, 6, 7, 8, 9. Entering here by resume or computed jump skips the R2 selection
        // and keeps whatever R2 holds.
        label_0207E16C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207e160, 6, thumb: true);
            ctx.R1 = Loads.Word(ctx.R4 + 108);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R1 + 1u;
            uint rnValue_6 = ctx.R1;
            uint operand_6 = ctx.R5;
            uint alu_7 = rnValue_6 + operand_6;
            ctx.N = ((int)alu_7) < 0;
            ctx.Z = alu_7 == 0;
            ctx.C = alu_7 < rnValue_6;
            ctx.V = ((int)((rnValue_6 ^ alu_7) & (operand_6 ^ alu_7)) < 0);
            ctx.R1 = alu_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207a240, thumb: true);
            ctx.R14 = 0x0207e179;
            PushActiveCall(0x0207e178);
            FUN_0207A240(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207e178)) return;
        resume_0207e178:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207e160, 3, thumb: true);
            // Increments R5 and loops while R5 < 5 as a signed compare (N != V). Starting from R5
            // = 0, that makes five calls to FUN_0207A240.
            ctx.R5 = ctx.R5 + 1u;
            uint rnValue_7 = ctx.R5;
            uint operand_7 = 5u;
            uint alu_9 = rnValue_7 - operand_7;
            ctx.N = ((int)alu_9) < 0;
            ctx.C = rnValue_7 >= operand_7;
            ctx.V = ((int)((rnValue_7 ^ operand_7) & (rnValue_7 ^ alu_9)) < 0);
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207e162, thumb: true);
                goto label_0207E162;
            }
            // After the loop, copies the byte at 0x0219f7b4 into offset 32 of the block, stores
            // 107 at offset 80 and 0 at offset 60, then returns.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0207e160, 1, thumb: true) + CPUTiming.FetchCycles(0x0207e180, 8, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207e1ec);
            ctx.R0 = 0x0219f7b4;
            ctx.R1 = Read8(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207e1e0);
            ctx.R0 = 0x021a47f0;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 32, ctx.R1);
            ctx.R1 = 107u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 80, ctx.R1);
            uint value_8 = 0u;
            ctx.N = (((value_8)) >> 31) != 0;
            ctx.Z = 0u == (value_8);
            ctx.R1 = value_8;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 60, ctx.R1);
            // Same pop and popped-LR check as the first epilogue, reporting 0x0207e18e when the
            // target falls inside this method.
            uint address_9 = (uint)ctx.R13;
            ctx.R3 = Read32(address_9);
            ctx.R4 = Read32(address_9 + 4);
            ctx.R5 = Read32(address_9 + 8);
            ctx.R6 = Read32(address_9 + 12);
            ctx.R7 = Read32(address_9 + 16);
            uint savedLr_9 = Read32(address_9 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address_9, 6, false);
            ctx.R13 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(savedLr_9, thumb: (savedLr_9 & 1) != 0);
            if ((savedLr_9 & ~1u) != _savedLr) {
                uint jumpTarget_9 = savedLr_9 & ~1u;
                switch (jumpTarget_9) {
                    case 0x0207e10a: goto label_0207E10A;
                    case 0x0207e162: goto label_0207E162;
                    case 0x0207e16c: goto label_0207E16C;
                    case 0x0207e190: goto label_0207E190;
                }
                if (jumpTarget_9 - 0x0207e0f6 < 0xFE) throw JumpError("FUN_0207E0F4", 0x0207e18e, savedLr_9);
                uint jumpReturnAddr_9 = ctx.R14;
                IndirectJump(ctx, savedLr_9);
                TailJump(ctx, jumpReturnAddr_9, _savedLr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((savedLr_9 & 1u) << 5), 0xFF);
            return;
        // Argument 1 path. With b the byte at 0x0219f7b4, stores the word at 0x0210611c + 36 * b
        // into offset 120 of the block; e.g. b = 3 reads 0x02106188. It also stores 10 at offset
        // 72 and clears the word at 0x021a4870.
        label_0207E190:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207e180, 8, thumb: true) + CPUTiming.FetchCycles(0x0207e1a0, 13, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207e1ec);
            ctx.R0 = 0x0219f7b4;
            ctx.R2 = 36u;
            ctx.R0 = Read8(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207e1e0);
            ctx.R4 = 0x021a47f0;
            ctx.R7 = 10u;
            ctx.R1 = ctx.R0;
            uint result_10 = ctx.R2 * ctx.R1;
            ctx.R1 = result_10;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207e1f0);
            ctx.R0 = 0x0210611c;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207e1e8);
            ctx.R6 = 0x0219e200;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            ctx.R5 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 120, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207e1e4);
            ctx.R0 = 0x021a4870;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 72, ctx.R7);
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R5);
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R1 = 1u;
            // Calls FUN_0206BF14 with R0 = base pointer + 192, R1 = 1 and R2 = 36 + 250 = 286. R7
            // = 10 and R5 = 0 are kept in callee-saved registers for the stores after the call.
            ctx.R0 = ctx.R0 + 192;
            uint newResult_11 = ctx.R2 + 250u;
            ctx.N = ((int)newResult_11) < 0;
            ctx.Z = newResult_11 == 0;
            ctx.C = newResult_11 < ctx.R2;
            ctx.V = ((int)((ctx.R2 ^ newResult_11) & (250u ^ newResult_11)) < 0);
            ctx.R2 = newResult_11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206bf14, thumb: true);
            ctx.R14 = 0x0207e1bb;
            PushActiveCall(0x0207e1ba);
            FUN_0206BF14(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207e1ba)) return;
        resume_0207e1ba:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207e1a0, 3, thumb: true) + CPUTiming.FetchCycles(0x0207e1c0, 5, thumb: true);
            // Stores 10 at offset 212 from the base pointer, then calls FUN_0206A638 with R0 =
            // base + 192 and R1 = 1.
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R1 = 1u;
            ctx.R0 = ctx.R0 + 212;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R7);
            ctx.R0 = Loads.Word(ctx.R6);
            uint rnValue_12 = ctx.R0;
            uint operand_12 = 192u;
            uint alu_12 = rnValue_12 + operand_12;
            ctx.N = ((int)alu_12) < 0;
            ctx.Z = alu_12 == 0;
            ctx.C = alu_12 < rnValue_12;
            ctx.V = ((int)((rnValue_12 ^ alu_12) & (operand_12 ^ alu_12)) < 0);
            ctx.R0 = alu_12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206a638, thumb: true);
            ctx.R14 = 0x0207e1cb;
            PushActiveCall(0x0207e1ca);
            FUN_0206A638(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207e1ca)) return;
        resume_0207e1ca:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207e1c0, 7, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207e1ec);
            // Clears offset 108 of the block and calls FUN_0207A240 once with R0 = the byte at
            // 0x0219f7b4, R1 = 0 and R2 = 0.
            ctx.R0 = 0x0219f7b4;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 108, ctx.R5);
            ctx.R0 = Read8(ctx.R0);
            ctx.R1 = 0u;
            uint testValue_14 = 0u;
            ctx.N = (((testValue_14)) >> 31) != 0;
            ctx.Z = testValue_14 == 0;
            ctx.R2 = testValue_14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207a240, thumb: true);
            ctx.R14 = 0x0207e1d9;
            PushActiveCall(0x0207e1d8);
            FUN_0207A240(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207e1d8)) return;
        resume_0207e1d8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0207e1c0, 4, thumb: true);
            // Stores 101 at offset 80 and 0 at offset 60, where the argument 0 path writes 107 and
            // 0, then returns.
            uint value_15 = 101u;
            ctx.N = (((value_15)) >> 31) != 0;
            ctx.Z = 0u == (value_15);
            ctx.R0 = value_15;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 80, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 60, ctx.R5);
            // Third copy of the epilogue; it reports 0x0207e1de when the popped target falls
            // inside this method.
            uint address_16 = (uint)ctx.R13;
            ctx.R3 = Read32(address_16);
            ctx.R4 = Read32(address_16 + 4);
            ctx.R5 = Read32(address_16 + 8);
            ctx.R6 = Read32(address_16 + 12);
            ctx.R7 = Read32(address_16 + 16);
            uint savedLr_16 = Read32(address_16 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address_16, 6, false);
            ctx.R13 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(savedLr_16, thumb: (savedLr_16 & 1) != 0);
            if ((savedLr_16 & ~1u) != _savedLr) {
                uint jumpTarget_16 = savedLr_16 & ~1u;
                switch (jumpTarget_16) {
                    case 0x0207e10a: goto label_0207E10A;
                    case 0x0207e162: goto label_0207E162;
                    case 0x0207e16c: goto label_0207E16C;
                    case 0x0207e190: goto label_0207E190;
                }
                if (jumpTarget_16 - 0x0207e0f6 < 0xFE) throw JumpError("FUN_0207E0F4", 0x0207e1de, savedLr_16);
                uint jumpReturnAddr_16 = ctx.R14;
                IndirectJump(ctx, savedLr_16);
                TailJump(ctx, jumpReturnAddr_16, _savedLr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((savedLr_16 & 1u) << 5), 0xFF);
        }
    }
}
