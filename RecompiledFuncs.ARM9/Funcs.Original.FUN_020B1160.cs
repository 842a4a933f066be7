/*
 * Emulates a routine that writes the constant 0x0210AA9C into the first word of the object at R0
 * and calls FUN_020B0AE8 with that object still in R0. It then returns the object pointer in R0
 * rather than the callee's result. R4 holds the object across the call and is saved, together with
 * the link register, in an eight-byte frame that is restored before returning. When a pending
 * resume matches the point after the call, the prologue and call are skipped and only the return
 * sequence runs.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // 020b1160: push { r4, lr }
            // 020b1164: ldr r1, [pc, #36]
            // 020b1168: add r0, r0, #0
            // 020b116c: str r1, [r4]
            public static void FUN_020B1160(RecompContext ctx) {
                Recomp.NoteEntry(34279776);
                uint tailTarget = (uint)(ctx.R14 & 0xFFFFFFFEu);
                // The block runs unless a pending resume at 34279788 is taken. In that case, R4
                // and the frame at R13 must already hold the object and the saved words.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34279788)) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34279776u, 6, true);
                    // push { r4, lr }
                    Recomp.NoteBlock(ctx, 34279776);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 34279776);
                    }
                    // Frame layout: R4 goes to R13-8 and R14 to R13-4, then R13 is lowered by 8.
                    uint r13_local4_unseq_5 = ctx.R13;
                    uint addr = r13_local4_unseq_5 - (uint)(8);
                    Memory.Write32(addr, ctx.R4);
                    Memory.Write32(addr + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
                    ctx.R13 = r13_local4_unseq_5 - (uint)(8);
                    // ldr r1, [pc, #36]
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34279792);
                    // The literal load is charged as a word read, while R1 receives the fixed
                    // value directly.
                    ctx.R1 = (uint)(0x0210AA9C);
                    // add r0, r0, #0
                    uint a_11_unseq_16 = ctx.R0;
                    // Copying R0 into R4 by adding zero sets N and Z from the pointer and clears C
                    // and V.
                    uint b_11_unseq_16 = (uint)(0);
                    uint r_11_unseq_16 = a_11_unseq_16 + b_11_unseq_16;
                    ctx.N = (int)r_11_unseq_16 < 0;
                    ctx.Z = r_11_unseq_16 == 0;
                    ctx.C = r_11_unseq_16 < a_11_unseq_16;
                    ctx.V = ((int)(((a_11_unseq_16 ^ r_11_unseq_16) & (b_11_unseq_16 ^ r_11_unseq_16)))) < 0;
                    // R4 becomes the store address just below. For example, an object at
                    // 0x02200000 receives 0x0210AA9C in its word at 0x02200000.
                    ctx.R4 = r_11_unseq_16;
                    // str r1, [r4]
                    Memory.Write32(ctx.R4, ctx.R1);
                    // bl FUN_020B0AE8
                    Scheduler.Cycles += CPUTiming.JumpCycles(34278120u, true);
                    // The odd link value 34279789 is resume point 34279788 with the Thumb bit set.
                    ctx.R14 = 34279789u;
                    Recomp.PushActiveCall(34279788);
                    Funcs.FUN_020B0AE8(ctx);
                    Recomp.PopActiveCall();
                    // While unwinding, the method returns at once unless TryResumeAt accepts
                    // 34279788.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34279788)) return;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34279776u, 2, true);
                // mov r0, r4
                uint a_17_unseq_25 = ctx.R4;
                // The return value is the object from R4, not the callee's R0; flags follow that
                // pointer, with C and V cleared.
                uint b_17_unseq_25 = (uint)(0);
                uint r_17_unseq_25 = a_17_unseq_25 + b_17_unseq_25;
                ctx.N = (int)r_17_unseq_25 < 0;
                ctx.Z = r_17_unseq_25 == 0;
                ctx.C = r_17_unseq_25 < a_17_unseq_25;
                ctx.V = ((int)(((a_17_unseq_25 ^ r_17_unseq_25) & (b_17_unseq_25 ^ r_17_unseq_25)))) < 0;
                ctx.R0 = r_17_unseq_25;
                // ldr r4, [r13]
                uint r13_local13_unseq_30 = ctx.R13;
                // Teardown restores R4, takes the saved return address from the frame, and raises
                // R13 by 8.
                uint addr2 = r13_local13_unseq_30;
                ctx.R4 = Memory.Read32(addr2);
                uint t44j0p = Memory.Read32(addr2 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, false);
                ctx.R13 = r13_local13_unseq_30 + (uint)(8);
                // ldr r14, [r13, #4]
                // add r13, r13, #8
                // bx r14
                Scheduler.Cycles += CPUTiming.JumpCycles(t44j0p, (t44j0p & 1u) != 0u);
                if ((t44j0p & 0xFFFFFFFEu) != tailTarget) {
                    // Masked return targets from 34279778 to 34279795 fall inside this method and
                    // throw; other non-caller targets go through IndirectJump and TailJump.
                    if ((t44j0p & 0xFFFFFFFEu) - 34279778u < 18u) {
                        throw Recomp.JumpError("FUN_020B1160", 34279790, t44j0p);
                    }
                    {
                        uint tailLink = ctx.R14;
                        Recomp.IndirectJump(ctx, t44j0p);
                        Recomp.TailJump(ctx, tailLink, tailTarget);
                    }
                }
                // CPSR bit 5 follows bit 0 of the popped return address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((uint)(t44j0p & 1u) << 5), 0xFF);
            }
        }
    }
}
