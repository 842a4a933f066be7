/*
 * Stores a constant word into the first word of the object in R0, then makes five calls in a fixed
 * order. FUN_020D08F4 gets R1 = 0. FUN_020CFC74 follows with whatever registers that call leaves.
 * FUN_020261C4 gets R0 = 35216216. FUN_020CF3B4 and finally FUN_0205799C each receive the object
 * in R0. R4 keeps the object pointer across the calls; R4 itself is saved and restored through the
 * stack, and the object pointer is returned in R0. Five resume points, one after each call, let a
 * pending resume re-enter the body just past the matching call.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {

        /// <summary>
        /// Function at 0x020babc0. Size: 48 bytes.
        /// Callees: FUN_020d08f4, FUN_020cfc74, FUN_020261c4, FUN_020cf3b4, FUN_0205799c
        /// </summary>
        [RecompiledFunction("mm3", "FUN_020BABC0")]
        public static void FUN_020BABC0(RecompContext ctx) {
            // 34319296 is 0x020BABC0, the entry address, written in decimal.
            Recomp.NoteEntry(34319296);
            {
                // Return address with bit 0 cleared, kept for the comparison in the final pop.
                uint returnTarget = ctx.R14 & ~0x1u;
                // Resume ids are the addresses after each bl, in call order. The first id that
                // TakePendingResume accepts picks the label and skips the prologue, so the stack
                // frame and R4 must already hold what the interrupted run left there. If no id
                // matches, the function runs from the top.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34319310)) goto L_020BABCE;
                    if (Recomp.TakePendingResume(34319314)) goto L_020BABD2;
                    if (Recomp.TakePendingResume(34319320)) goto L_020BABD8;
                    if (Recomp.TakePendingResume(34319326)) goto L_020BABDE;
                    if (Recomp.TakePendingResume(34319332)) goto L_020BABE4;
                }
                // Seven fetches are charged for the first block. Events are serviced at this point
                // if the cycle count has reached Scheduler.NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BABC0u, 7, true); // @ $020babc0
                Recomp.NoteBlock(ctx, 0x020BABC0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BABC0);
                // @ $020babc0 push { r4, lr }
                {
                    // Saves R4 and LR in an 8-byte frame. The pop at the end reads R4 back from
                    // [R13] and the return address from [R13 + 4].
                    uint r13_115 = ctx.R13;
                    uint r13_116 = r13_115 - 8;
                    Memory.Write32(r13_116, ctx.R4); // @ $020babc0
                    Memory.Write32(r13_116 + 4, ctx.R14); // @ $020babc0
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_116, 2, true);
                    ctx.R13 = r13_115 - 8;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BABE8u); // @ $020babc2
                // Constant taken from the literal word at 0x020BABE8; it becomes the first word of
                // the object.
                ctx.R1 = 34651592; // @ $020babc2
                // @ $020babc4 add r4, r0, #0
                {
                    // Moves the object pointer from R0 into R4, which this function saves and
                    // restores. Only C and V are written, and both are always false for an add of
                    // zero; the next instruction sets N and Z.
                    uint op1_134 = ctx.R0;
                    uint op2_119 = 0;
                    uint res_131 = op1_134 + op2_119;
                    ctx.C = res_131 < op1_134;
                    ctx.V = (((op1_134 ^ res_131) & (op2_119 ^ res_131)) >> 31) != 0;
                    ctx.R4 = res_131;
                }
                // @ $020babc6 str r1, [r4]
                Memory.Write32(ctx.R4, ctx.R1);                   // @ $020babc6
                // @ $020babc8 mov r1, #0
                {
                    uint r1_87 = 0;
                    ctx.N = ((int)r1_87) < 0;
                    ctx.Z = ((int)r1_87) == 0;
                    ctx.R1 = r1_87;
                    // mov r1, #0 leaves Z set and N clear. The cycles for the branch to
                    // FUN_020D08F4 are charged before R14 is set.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08F4u, true);

                    // @ $020babca bl $020d08f4
                    ctx.R14 = 0x020BABCFu;
                    // PushActiveCall and PopActiveCall bracket the call with its resume id. If the
                    // callee leaves an unwind in progress, the function returns at once, unless
                    // TryResumeAt claims this id; then execution falls into L_020BABCE.
                    Recomp.PushActiveCall(34319310);
                    Funcs.FUN_020D08F4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34319310)) return;
                }
            L_020BABCE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BABC0u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFC74u, true);
                // @ $020babce bl $020cfc74
                ctx.R14 = 0x020BABD3u;
                Recomp.PushActiveCall(34319314);
                Funcs.FUN_020CFC74(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34319314)) return;
            L_020BABD2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BABC0u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BABECu); // @ $020babd2
                // R0 now holds a fixed constant for FUN_020261C4 rather than the object, which is
                // still in R4.
                ctx.R0 = 35216216; // @ $020babd2
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020261C4u, true);
                // @ $020babd4 bl $020261c4
                ctx.R14 = 0x020BABD9u;
                Recomp.PushActiveCall(34319320);
                Funcs.FUN_020261C4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34319320)) return;
            L_020BABD8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BABC0u, 3, true);
                // @ $020babd8 add r0, r4, #0
                {
                    // Restores the object pointer into R0 for FUN_020CF3B4. For an add of zero the
                    // flags come out N = bit 31 of R4, Z = (R4 == 0), C = V = false.
                    uint op1_126 = ctx.R4;
                    uint op2_111 = 0;
                    uint res_123 = op1_126 + op2_111;
                    ctx.N = ((int)res_123) < 0;
                    ctx.Z = res_123 == 0;
                    ctx.C = res_123 < op1_126;
                    ctx.V = (((op1_126 ^ res_123) & (op2_111 ^ res_123)) >> 31) != 0;
                    ctx.R0 = res_123;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4u, true);
                // @ $020babda bl $020cf3b4
                ctx.R14 = 0x020BABDFu;
                Recomp.PushActiveCall(34319326);
                Funcs.FUN_020CF3B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34319326)) return;
            L_020BABDE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BABC0u, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BABE0u, 2, true); // @ $020babde
                // @ $020babde add r0, r4, #0
                {
                    // R0 = object again, this time as the argument to FUN_0205799C.
                    uint op1_171 = ctx.R4;
                    uint op2_154 = 0;
                    uint res_168 = op1_171 + op2_154;
                    ctx.N = ((int)res_168) < 0;
                    ctx.Z = res_168 == 0;
                    ctx.C = res_168 < op1_171;
                    ctx.V = (((op1_171 ^ res_168) & (op2_154 ^ res_168)) >> 31) != 0;
                    ctx.R0 = res_168;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true); // @ $020babe0
                // @ $020babe0 bl $0205799c
                ctx.R14 = 0x020BABE5u;
                Recomp.PushActiveCall(34319332);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34319332)) return;
            L_020BABE4:
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BABE0u, 2, true);
                // @ $020babe4 add r0, r4, #0
                {
                    // Sets the return value to the object pointer, overwriting whatever
                    // FUN_0205799C returned.
                    uint op1_156 = ctx.R4;
                    uint op2_138 = 0;
                    uint res_157 = op1_156 + op2_138;
                    ctx.N = ((int)res_157) < 0;
                    ctx.Z = res_157 == 0;
                    ctx.C = res_157 < op1_156;
                    ctx.V = (((op1_156 ^ res_157) & (op2_138 ^ res_157)) >> 31) != 0;
                    ctx.R0 = res_157;
                    // @ $020babe6 pop { r4, pc }
                    ctx.R4 = Memory.Read32(ctx.R13);                  // @ $020babe6
                    // Reads the saved return address; R4 was just restored from the word below it.
                    // R13 goes back up by 8 only after both reads.
                    uint popTarget = Memory.Read32(ctx.R13 + 4);      // @ $020babe6
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
                    ctx.R13 = ctx.R13 + 8;                            // @ $020babe6
                    Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1) != 0);
                    // A mismatched return address from 0x020BABC2 up to 0x020BABF0 (exclusive)
                    // throws JumpError; wrapping unsigned subtraction turns the bounds check into
                    // one compare. For example, 0x020BABE4 - 0x020BABC2 = 34 < 46 throws. The
                    // entry 0x020BABC0 itself wraps to a huge value and is taken as an indirect
                    // jump followed by TailJump.
                    if ((popTarget & ~0x1u) != returnTarget) {
                        if ((popTarget & ~0x1u) - 34319298u < 46u) throw Recomp.JumpError("FUN_020BABC0", 0x020BABE6u, popTarget);
                        uint jumpTarget = ctx.R14;
                        Recomp.IndirectJump(ctx, popTarget);
                        Recomp.TailJump(ctx, jumpTarget, returnTarget);
                    }
                    // The Thumb bit (0x20) is taken from bit 0 of the return address.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((popTarget & 1) << 5), 0xFF);
                }
            }
        }
    }
}
