/*
 * Runs a recompiled Thumb routine that saves R4 and LR, reserves 16 bytes of stack and keeps the
 * incoming R0 in R4 while calling FUN_020A532C with it. The call's result and R4 are stored as two
 * pairs in the reserved area. Depending on that result, either 1 or the return value of
 * FUN_02032D04 becomes the argument to FUN_02062CD8. The routine then returns 0, restoring R4 and
 * popping the return address. Each label after a call is a point where a pending resume or an
 * unwind re-enters the body, so those labels must match the addresses checked at entry.
 */
using LibRecomp;
using LibRecomp.ARM9;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            ///<summary>
            ///@ FUN_02039910
            ///</summary>
            public static void FUN_02039910(RecompContext ctx) {
                uint lr;
                uint r4;
                uint r0;
                uint pc;
                Recomp.NoteEntry(0x2039910);
                // Bit 0 of the link register carries the Thumb state, so clearing it lets the
                // final check compare it with the popped pc, which has the same bit cleared.
                lr = ctx.R14 & ~1u;
                // A pending resume jumps straight to the label after the interrupted call and
                // skips the prologue, because that frame is already on the stack.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x203991A)) goto L_0203991A;
                    if (Recomp.TakePendingResume(0x2039934)) goto L_02039934;
                    if (Recomp.TakePendingResume(0x2039936)) goto L_02039936;
                    if (Recomp.TakePendingResume(0x203993C)) goto L_0203993C;
                }
                // The first block's cycles are charged before any work, and pending scheduler
                // events run once the count reaches NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2039900, 5, true);
                Recomp.NoteBlock(ctx, 0x2039910);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x2039910);
                }
                r4 = ctx.R4;
                // Models push {r4, lr}, with R4 at sp-8 and LR at sp-4; SequentialSaving then
                // subtracts the discount for the second, sequential access.
                Memory.Write32(ctx.R13 - 8, r4);
                Memory.Write32(ctx.R13 - 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 8, 2, true);
                ctx.R13 = ctx.R13 - 8;
                // Reserves the 16 bytes used at sp+0 through sp+15 below.
                ctx.R13 = ctx.R13 - 16;
                r0 = ctx.R0;
                {
                    // Adding zero mirrors a flag-setting move: N and Z follow the value, while C
                    // and V always come out false.
                    uint temp_result = r0 + 0u;
                    ctx.N = (int)temp_result < 0;
                    ctx.Z = temp_result == 0u;
                    ctx.C = temp_result < r0;
                    ctx.V = (int)((r0 ^ temp_result) & (0u ^ temp_result)) < 0;
                    ctx.R4 = temp_result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20A532C, true);
                // The return address has bit 0 set so the callee returns in Thumb state.
                ctx.R14 = 0x203991B;
                Recomp.PushActiveCall(0x203991A);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // After an unwind starts inside the callee, execution continues here only if the
                // unwind resumes at this address; otherwise the method returns so the unwind
                // reaches outer frames.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203991A)) return;
            L_0203991A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2039900, 3, true) + CPUTiming.FetchCycles(0x2039920, 6, true);
                // Fills the area so that sp+0 and sp+8 hold the call result and sp+4 and sp+12
                // hold the saved input; R1 is left pointing at sp+0.
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                Memory.Write32(ctx.R13 + 0, ctx.R0);
                ctx.R0 = ctx.R0 - 1;
                ctx.R2 = 1;
                Memory.Write32(ctx.R13 + 12, ctx.R4);
                ctx.R1 = ctx.R13;
                Memory.Write32(ctx.R13 + 4, ctx.R4);
                // R0 was already decremented, so Z is set only when the call returned 2 (2 → 1 →
                // 1-1 = 0). Any other result branches with R2 still 1.
                ctx.Z = (ctx.R0 - 1) == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2039936, true);
                    goto L_02039936;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2039920, 4, true);
                {
                    uint temp_r1 = ctx.R1;
                    uint temp_result = temp_r1 + 0u;
                    ctx.C = temp_result < temp_r1;
                    ctx.V = (int)((temp_r1 ^ temp_result) & (0u ^ temp_result)) < 0;
                    ctx.R0 = temp_result;
                }
                ctx.N = false;
                ctx.Z = true;
                // FUN_02032D04 receives the address of the 16-byte area in R0 and zero in R1.
                ctx.R1 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2032D04, true);
                ctx.R14 = 0x2039935;
                Recomp.PushActiveCall(0x2039934);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2039934)) return;
            L_02039934:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2039920, 1, true);
                // The return value of FUN_02032D04 replaces the default 1 as the argument for the
                // next call.
                ctx.R2 = ctx.R0;
            L_02039936:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2039920, 3, true);
                {
                    uint temp_r2 = ctx.R2;
                    uint temp_result = temp_r2 + 0u;
                    ctx.N = (int)temp_result < 0;
                    ctx.Z = temp_result == 0u;
                    ctx.C = temp_result < temp_r2;
                    ctx.V = (int)((temp_r2 ^ temp_result) & (0u ^ temp_result)) < 0;
                    ctx.R0 = temp_result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2062CD8, true);
                ctx.R14 = 0x203993D;
                Recomp.PushActiveCall(0x203993C);
                Funcs.FUN_02062CD8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203993C)) return;
            L_0203993C:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2039920, 2, true) + CPUTiming.FetchCycles(0x2039940, 1, true);
                // The routine returns 0 whatever the calls returned.
                ctx.N = false;
                ctx.Z = true;
                ctx.R0 = 0u;
                ctx.R13 = ctx.R13 + 16;
                {
                    uint temp_r13_2 = ctx.R13;
                    ctx.R4 = Memory.Read32(temp_r13_2);
                    pc = Memory.Read32(temp_r13_2 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_2, 2, false);
                    ctx.R13 = temp_r13_2 + 8;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1u) != 0);
                // If the popped address differs from the caller's, 0x2039936 re-enters the body.
                // Any other address from 0x2039912 through 0x2039941 raises JumpError. Everything
                // else goes through an indirect jump, then a tail jump toward lr.
                if ((pc & ~1u) != lr) {
                    if ((pc & ~1u) == (0x2039936))
                        goto L_02039936;
                    if ((pc & ~1u) - 0x2039912 < 0x30u)
                        throw Recomp.JumpError("FUN_02039910", 0x2039940, pc);
                    r0 = ctx.R14;
                    Recomp.IndirectJump(ctx, pc);
                    Recomp.TailJump(ctx, r0, lr);
                }
                // The CPSR Thumb bit (0x20) is set from bit 0 of the popped return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc & 1u) << 5), 0xff);
                return;
            }
        }
    }
}
