/*
 * Removes a node, whose pointer arrives in R0, from a doubly linked list, then clears three of its
 * fields. The node pointer is saved in R5 first. FUN_037FE584 is called before the list is
 * touched, and FUN_037FE598 is called last, with the value the first call returned in R0. The node
 * is unlinked only when its word at +0 is non-zero. Offsets +20 and +24 are the link fields, and a
 * base structure, whose address is read from the literal word at 0x037fdf00, holds the head at +4
 * and the tail at +8.
 */
using System.Runtime.CompilerServices;
using NTRModern;
using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;

using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Entry: 037fde80, Exit: 037fdf04
        /// </summary>
        public static void FUN_037FDE80(RecompContext ctx) {
            // The caller's return address is kept with bit 0 cleared, so the exit code can tell a
            // normal return from a popped LR that points somewhere else.
            Recomp.NoteEntry(0x037FDE80);
            uint ctx_r14 = ctx.R14 & 0xFFFFFFFE;

            // When an unwind is being resumed, control jumps straight to the label after the
            // matching call. This skips the prologue, because the stack frame already exists.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x37FDE8C)) goto L_037fde8c;
                if (Recomp.TakePendingResume(0x37FDEA0)) goto L_037fdea0;
                if (Recomp.TakePendingResume(0x37FDEE0)) goto L_037fdee0;
                if (Recomp.TakePendingResume(0x37FDEF4)) goto L_037fdef4;
                if (Recomp.TakePendingResume(0x37FDEF8)) goto L_037fdef8;
            }
            // Cycle cost is charged to the scheduler, and any events that are now due run before
            // the block's own work.
            Scheduler.Cycles += 6; Recomp.NoteBlock(ctx, 0x037FDE80); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FDE80);
            uint r13_1 = ctx.R13;
            uint ptr_1 = r13_1 - 16;
            Memory.Write32((uint)(ptr_1), (uint)(ctx.R3));
            Memory.Write32((uint)(ptr_1 + 4), (uint)(ctx.R4));
            Memory.Write32((uint)(ptr_1 + 8), (uint)(ctx.R5));
            Memory.Write32((uint)(ptr_1 + 12), (uint)(ctx.R14));
            // The four stores are timed as one sequential burst, so the burst saving is taken off
            // the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_1, 4);
            ctx.R13 = r13_1 - 16;
            // R5 holds the node for the rest of the function, because R0 is overwritten by the
            // call that follows.
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FDE8C;
            Recomp.PushActiveCall(0x37FDE8C);
            // R0 comes back from this call and is copied to R4, and R4 is handed to FUN_037FE598
            // as its argument at the end.
            Funcs.FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FDE8C)) return;
            L_037fde8c:
            Scheduler.Cycles += 10;
            // A zero word at node+0 makes the function skip the unlink and the clearing, and go
            // straight to the final call.
            ctx.R1 = Word(ctx.R5);
            ctx.R4 = ctx.R0;
            uint tmp_1 = (uint)(ctx.R1 - 0);
            ctx.N = (((int)(uint)(ctx.R1)) < ((int)(uint)(0)));
            // These flags copy an ARM compare with zero, and only Z decides the branch.
            ctx.Z = tmp_1 == 0; ctx.C = ctx.R1 >= 0; ctx.V = (int)((ctx.R1 ^ 0) & (ctx.R1 ^ tmp_1)) < 0;
            if (!ctx.Z) { Scheduler.Cycles += 4; } else {
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
                goto L_037fdef4;
            }
            L_037fdea0:
            Scheduler.Cycles += 26;
            // If the link at +24 is zero, the node is the tail, so the base's tail at +8 is set to
            // the node's +20 link. Otherwise the +24 neighbour's +20 field takes that value.
            ctx.R0 = Word(ctx.R5 + 24);
            uint tmp_2 = (uint)(ctx.R0 - 0);
            ctx.Z = tmp_2 == 0;
            if (ctx.Z) { Scheduler.Cycles += 2; ctx.R2 = Word(ctx.R5 + 20); }
            if (ctx.Z) { Scheduler.Cycles += 2; ctx.R1 = Word(0x037fdf00); }
            if (ctx.Z) Memory.Write32((uint)(ctx.R1 + 8), (uint)(ctx.R2));
            if (!ctx.Z) { Scheduler.Cycles += 2; ctx.R1 = Word(ctx.R5 + 20); }
            if (!ctx.Z) Memory.Write32((uint)(ctx.R0 + 20), (uint)(ctx.R1));
            // The +20 link is checked next. If it is non-zero, its +24 field is set to the node's
            // +24 link, which R0 still holds.
            ctx.R1 = Word(ctx.R5 + 20);
            uint tmp_3 = (uint)(ctx.R1 - 0);
            ctx.N = (((int)(uint)(ctx.R1)) < ((int)(uint)(0)));
            ctx.Z = tmp_3 == 0; ctx.C = ctx.R1 >= 0; ctx.V = (int)((ctx.R1 ^ 0) & (ctx.R1 ^ tmp_3)) < 0;
            if (!ctx.Z) Memory.Write32((uint)(ctx.R1 + 24), (uint)(ctx.R0));
            if (!ctx.Z) { Scheduler.Cycles += 4; } else {
                Scheduler.Cycles += 10;
                // If there is no +20 neighbour, the node was the head, so the base's head at +4
                // becomes the +24 link. FUN_037FDB90 is then called with that new head in R0,
                // unless the list is now empty.
                ctx.R1 = Word(0x037fdf00);
                uint tmp_4 = (uint)(ctx.R0 - 0);
                ctx.N = (((int)(uint)(ctx.R0)) < ((int)(uint)(0)));
                ctx.Z = tmp_4 == 0; ctx.C = ctx.R0 >= 0; ctx.V = (int)((ctx.R0 ^ 0) & (ctx.R0 ^ tmp_4)) < 0;
                Memory.Write32((uint)(ctx.R1 + 4), (uint)(ctx.R0));
                if (ctx.Z) { Scheduler.Cycles += 4; } else {
                    Scheduler.Cycles += 2;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x037FDEE0;
                    // bl #0x37fdb90 (TCM)
                    Recomp.PushActiveCall(0x37FDEE0);
                    Funcs.FUN_037FDB90(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FDEE0)) return;
                }
            }
            L_037fdee0:
            Scheduler.Cycles += 10;
            ctx.R1 = 0;
            ctx.R0 = ctx.R4;
            // Fields +0, +28 and +32 are zeroed. Because +0 is now zero, a second removal of the
            // same node takes the skip path at the test above.
            Memory.Write32((uint)(ctx.R5), (uint)(ctx.R1));
            Memory.Write32((uint)(ctx.R5 + 28), (uint)(ctx.R1));
            Memory.Write32((uint)(ctx.R5 + 32), (uint)(ctx.R1));
            L_037fdef4:
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FDEF8;
            Recomp.PushActiveCall(0x37FDEF8);
            // R0 here is always the value FUN_037FE584 returned: on the skip path it was never
            // changed, and on the unlink path it was restored from R4.
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FDEF8)) return;
            L_037fdef8:
            Scheduler.Cycles += 6;

            // The four registers pushed on entry are restored, and SP is raised by 16.
            uint r13_8 = ctx.R13;
            uint ambiguous = r13_8;
            ctx.R3 = Memory.Read32((uint)ambiguous);
            ctx.R4 = Memory.Read32((uint)ambiguous + 4);
            ctx.R5 = Memory.Read32((uint)ambiguous + 8);
            ctx.R14 = Memory.Read32((uint)ambiguous + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ambiguous, 4);
            ctx.R13 = r13_8 + 16;
            uint r14_3 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_3, (r14_3 & 1) != 0);
            // A popped LR that differs from the entry LR is sent to a label inside this function
            // when one matches.
            if ((r14_3 & 0xFFFFFFFE) != ctx_r14) {
                switch (r14_3 & 0xFFFFFFFE) {
                    case 0x037FDEA0: goto L_037fdea0;
                    case 0x037FDEE0: goto L_037fdee0;
                    case 0x037FDEF4: goto L_037fdef4;
                    default:
                        // The unsigned subtraction covers return addresses from 0x037fde82 up to
                        // 0x037fde82 + 0x7d = 0x037fdeff, which is inside this function. An
                        // address below 0x037fde82 wraps around to a large value and goes to the
                        // indirect jump.
                        if (((r14_3 & 0xFFFFFFFE) - 0x037fde82) <= 0x07d) {
                            // bx has tailcall: jumping inside function, to 0x037FDEFC
                            throw Recomp.JumpError("FUN_037FDE80", 0x037fdefc, r14_3);
                        } else {
                            uint r14_4 = ctx.R14;
                            Recomp.IndirectJump(ctx, r14_3);
                            Recomp.TailJump(ctx, r14_4, ctx_r14);
                        }
                        break;
                }
            }
            // CPSR bit 5, the Thumb flag, is set from bit 0 of the return address. For example, an
            // LR ending in 1 resumes in Thumb state.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5));
        }
    }
}
