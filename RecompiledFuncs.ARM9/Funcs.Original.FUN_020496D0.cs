/*
 * Runs a guest routine on the emulated register state in ctx, charging cycles to the scheduler as
 * it goes. It saves R3 and the link register on the guest stack, then makes up to two attempts.
 * Each attempt loads a constant into R0, calls FUN_0203C160 and then FUN_0203C2F8, and if R0 comes
 * back as 2 it calls FUN_0203C0D8 and returns 1. If both attempts see any other value, it calls
 * FUN_0203C0D8 with a third constant, stores byte 1 through a fixed address and also returns 1.
 * Labels L0 to L8 follow each call so that an interrupted call chain can resume partway through
 * the routine.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// <para>Function at 0x020496d0.</para>
            /// </summary>
            public static void FUN_020496D0(RecompContext ctx)
            {
                /* Virtual address: 0x020496d0, instruction: */
                Recomp.NoteEntry(33855184u);
                // This is the caller's return address with the Thumb bit cleared, captured before
                // the first call overwrites R14. Each exit compares the popped link value against
                // it to choose between a plain return and a jump.
                uint returnPC = ctx.R14 & ~1u;
                // When a resume is pending, each TakePendingResume checks one call-site address
                // and, on a match, jumps to the label just after that call. This skips the
                // prologue, so the code there relies on the frame pushed on the earlier pass.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33855192u)) goto L0;
                    if (Recomp.TakePendingResume(33855196u)) goto L1;
                    if (Recomp.TakePendingResume(33855206u)) goto L2;
                    if (Recomp.TakePendingResume(33855210u)) goto L3;
                    if (Recomp.TakePendingResume(33855216u)) goto L4;
                    if (Recomp.TakePendingResume(33855220u)) goto L5;
                    if (Recomp.TakePendingResume(33855230u)) goto L6;
                    if (Recomp.TakePendingResume(33855234u)) goto L7;
                    if (Recomp.TakePendingResume(33855240u)) goto L8;
                }
                // Scheduler events are checked only here at entry; later cycle charges in this
                // method accumulate without a further check.
                Scheduler.Cycles += CPUTiming.FetchCycles(33855168u, 4, true);
                Recomp.NoteBlock(ctx, 33855184u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33855184u);
                /* stmdb sp!, {r3, lr} */
                ulong FUN_020496D0_0x020496d0_tmp = ctx.R13;
                // Pushes in descending order: R3 goes to SP-8 and R14 to SP-4, so the lower
                // register sits at the lower address. SP drops by 8 only after both writes.
                ulong FUN_020496D0_0x020496d0_addr = FUN_020496D0_0x020496d0_tmp - 8;
                Memory.Write32((uint)FUN_020496D0_0x020496d0_addr, (uint)(ctx.R3));
                Memory.Write32((uint)(FUN_020496D0_0x020496d0_addr + 4), (uint)(ctx.R14));
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)FUN_020496D0_0x020496d0_addr, 2, true);
                ctx.R13 = (uint)(FUN_020496D0_0x020496d0_tmp - 8);
                /* ldr r0, [pc, #200] */
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33855248u);
                // R0 receives the literal-pool word directly as a constant; ReadWordCycles above
                // still charges the memory read.
                ctx.R0 = 1334350470u;
                /* bl 0x0203c160 */
                Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
                // R14 is set to the call site plus 1, so bit 0 marks a Thumb return: 33855192 + 1
                // = 33855193. The same call-site address is used by TryResumeAt below and by
                // TakePendingResume at entry.
                ctx.R14 = 33855193u; Recomp.PushActiveCall(33855192u);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                // If the callee left the runtime unwinding and this call site cannot take the
                // resume, the method returns at once without popping its frame or touching more
                // registers.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33855192u)) return;
                L0: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33855168u, 2, true);
                /* bl 0x0203c2f8 */
                Scheduler.Cycles += CPUTiming.JumpCycles(33800952u, true);
                ctx.R14 = 33855197u; Recomp.PushActiveCall(33855196u);
                Funcs.FUN_0203C2F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33855196u)) return;
                L1: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33855168u, 2, true);
                /* cmp r0, #2 */
                {
                    // Sets the flags as for R0 - 2. Z is set only when R0 is 2, and C means no
                    // borrow (R0 >= 2 unsigned). V is set when the operands differ in sign and the
                    // result's sign differs from R0. Example: R0 = 1 gives result1 = 0xFFFFFFFF,
                    // so N is set and Z, C and V are clear.
                    uint result = ctx.R0;
                    uint shift = 2;
                    uint result1 = result - shift;
                    ctx.N = (int)result1 < 0;
                    ctx.Z = result1 == 0;
                    ctx.C = result >= shift;
                    ctx.V = (int)((result ^ shift) & (result ^ result1)) < 0;
                }
                /* bne 0x020496ea */
                if (!ctx.Z) {
                    // Any R0 other than 2 from FUN_0203C2F8 skips to the second attempt at L3;
                    // only an exact 2 reaches the FUN_0203C0D8 call below.
                    Scheduler.Cycles += CPUTiming.JumpCycles(33855210u, true);
                    goto L3;
                }
                /* ldr r0, [pc, #172] */
                Scheduler.Cycles += CPUTiming.FetchCycles(33855200u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33855252u);
                ctx.R0 = 1222989471u;
                /* bl 0x0203c0d8 */
                Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
                ctx.R14 = 33855207u; Recomp.PushActiveCall(33855206u);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33855206u)) return;
                L2: ;
                /* mov r0, #1 */
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33855200u, 2, true);
                // Every exit of this routine leaves 1 in R0. N and Z are updated as for a
                // flag-setting move, so both end up clear.
                uint FUN_020496D0_0x0204970c_result = 1;
                ctx.N = (int)FUN_020496D0_0x0204970c_result < 0;
                ctx.Z = FUN_020496D0_0x0204970c_result == 0;
                ctx.R0 = FUN_020496D0_0x0204970c_result;
                /* ldmia sp!, {r3, lr} */
                ulong FUN_020496D0_0x02049c70_addr = ctx.R13;
                // Pops in the layout the prologue pushed: R3 from SP and the link value from SP+4.
                // SP then rises by 8, restoring the caller's stack pointer.
                uint FUN_020496D0_0x02049c70_val3 = Memory.Read32((uint)FUN_020496D0_0x02049c70_addr);
                uint FUN_020496D0_0x02049c70_val14 = Memory.Read32((uint)(FUN_020496D0_0x02049c70_addr + 4));
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)FUN_020496D0_0x02049c70_addr, 2, false);
                ctx.R13 = (uint)(FUN_020496D0_0x02049c70_addr + 8);
                ctx.R3 = FUN_020496D0_0x02049c70_val3;
                ctx.R14 = FUN_020496D0_0x02049c70_val14;
                /* bx lr */
                Scheduler.Cycles += CPUTiming.JumpCycles(FUN_020496D0_0x02049c70_val14, (FUN_020496D0_0x02049c70_val14 & 1) != 0);
                // The popped link value is written back to R14 and used as the branch target.
                // When it matches the caller's return address, the routine returns
                // normally; otherwise it is dispatched as a jump.
                if ((FUN_020496D0_0x02049c70_val14 & ~1u) != returnPC) {
                    // If the popped link value is not the caller's return address but lands on one
                    // of this routine's two branch targets, execution continues at that label
                    // instead of leaving.
                    switch (FUN_020496D0_0x02049c70_val14 & ~1u) {
                        case 33855210: goto L3;
                        case 33855234: goto L7;
                    }
                    // Unsigned subtraction folds both bounds into one test. Targets from 33855186
                    // up to 33855267 fall inside this routine and raise JumpError, while a lower
                    // target wraps to a huge value and passes. Example: 33855200 - 33855186 = 14 <
                    // 82 throws; 33855000 wraps and goes on to IndirectJump.
                    if ((FUN_020496D0_0x02049c70_val14 & ~1u) - 33855186u < 82u) throw Recomp.JumpError("FUN_020496D0", 33855208u, FUN_020496D0_0x02049c70_val14);
                    // Any other target is taken as an indirect jump. R14, which equals the popped
                    // value here, is captured first and handed to TailJump together with returnPC.
                    uint FUN_020496D0_0x02049c70_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, (FUN_020496D0_0x02049c70_val14));
                    Recomp.TailJump(ctx, FUN_020496D0_0x02049c70_lr, returnPC);
                }
                // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((FUN_020496D0_0x02049c70_val14 & 1U) << 5), 0xFF);
                // On a normal return, R0, R3, R14 and SP hold their final values for the caller.
                return;
                // Second attempt, reached from the first bne or from a popped link value equal to
                // 33855210. It repeats the call pair with a different argument.
                L3: ;
                /* ldr r0, [pc, #152] */
                Scheduler.Cycles += CPUTiming.FetchCycles(33855200u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33855256u);
                // This is the argument for the second FUN_0203C160 call. The rest of the attempt
                // mirrors the first but uses its own call-site addresses for resume.
                ctx.R0 = 948937232u;
                /* bl 0x0203c160 */
                Scheduler.Cycles += CPUTiming.JumpCycles(33800544u, true);
                ctx.R14 = 33855217u; Recomp.PushActiveCall(33855216u);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33855216u)) return;
                L4: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33855200u, 2, true);
                /* bl 0x0203c2f8 */
                Scheduler.Cycles += CPUTiming.JumpCycles(33800952u, true);
                ctx.R14 = 33855221u; Recomp.PushActiveCall(33855220u);
                Funcs.FUN_0203C2F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33855220u)) return;
                L5: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(33855200u, 2, true);
                /* cmp r0, #2 */
                {
                    uint result = ctx.R0;
                    uint shift = 2;
                    uint result1 = result - shift;
                    ctx.N = (int)result1 < 0;
                    ctx.Z = result1 == 0;
                    ctx.C = result >= shift;
                    ctx.V = (int)((result ^ shift) & (result ^ result1)) < 0;
                }
                /* bne 0x02049702 */
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33855234u, true);
                    // If R0 is again anything other than 2, execution falls to L7, the final path,
                    // which tests no result.
                    goto L7;
                }
                /* ldr r0, [pc, #108] */
                Scheduler.Cycles += CPUTiming.FetchCycles(33855200u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33855252u);
                // Same constant as the first attempt's FUN_0203C0D8 argument, charged as a read
                // from the same literal slot at 33855252.
                ctx.R0 = 1222989471u;
                /* bl 0x0203c0d8 */
                Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
                ctx.R14 = 33855231u; Recomp.PushActiveCall(33855230u);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33855230u)) return;
                L6: ;
                /* mov r0, #1 */
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33855200u, 1, true) + CPUTiming.FetchCycles(33855232u, 1, true);
                // Same result and exit as after the first attempt: R0 = 1, then the frame is
                // popped and the routine returns.
                uint FUN_020496D0_0x020497b8_result = 1;
                ctx.N = (int)FUN_020496D0_0x020497b8_result < 0;
                ctx.Z = FUN_020496D0_0x020497b8_result == 0;
                ctx.R0 = FUN_020496D0_0x020497b8_result;
                /* ldmia sp!, {r3, lr} */
                ulong FUN_020496D0_0x02049c7c_addr = ctx.R13;
                uint FUN_020496D0_0x02049c7c_val3 = Memory.Read32((uint)FUN_020496D0_0x02049c7c_addr);
                uint FUN_020496D0_0x02049c7c_val14 = Memory.Read32((uint)(FUN_020496D0_0x02049c7c_addr + 4));
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)FUN_020496D0_0x02049c7c_addr, 2, false);
                ctx.R13 = (uint)(FUN_020496D0_0x02049c7c_addr + 8);
                ctx.R3 = FUN_020496D0_0x02049c7c_val3;
                ctx.R14 = FUN_020496D0_0x02049c7c_val14;
                /* bx lr */
                Scheduler.Cycles += CPUTiming.JumpCycles(FUN_020496D0_0x02049c7c_val14, (FUN_020496D0_0x02049c7c_val14 & 1) != 0);
                // Same exit dispatch as the first one; only the address reported by JumpError
                // differs.
                if ((FUN_020496D0_0x02049c7c_val14 & ~1u) != returnPC) {
                    switch (FUN_020496D0_0x02049c7c_val14 & ~1u) {
                        case 33855210: goto L3;
                        case 33855234: goto L7;
                    }
                    if ((FUN_020496D0_0x02049c7c_val14 & ~1u) - 33855186u < 82u) throw Recomp.JumpError("FUN_020496D0", 33855232u, FUN_020496D0_0x02049c7c_val14);
                    uint FUN_020496D0_0x02049c7c_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, (FUN_020496D0_0x02049c7c_val14));
                    Recomp.TailJump(ctx, FUN_020496D0_0x02049c7c_lr, returnPC);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((FUN_020496D0_0x02049c7c_val14 & 1U) << 5), 0xFF);
                return;
                // Final path, reached when neither attempt saw R0 equal to 2, or from a popped
                // link value equal to 33855234.
                L7: ;
                /* ldr r0, [pc, #80] */
                Scheduler.Cycles += CPUTiming.FetchCycles(33855232u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33855260u);
                // This is the argument for FUN_0203C0D8 on the final path. As on the other paths,
                // whatever the call returns in R0 is replaced by 1 below.
                ctx.R0 = 2821767041u;
                /* bl 0x0203c0d8 */
                Scheduler.Cycles += CPUTiming.JumpCycles(33800408u, true);
                ctx.R14 = 33855241u; Recomp.PushActiveCall(33855240u);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33855240u)) return;
                L8: ;
                /* mov r0, #1 */
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33855232u, 4, true);
                /* ldr r1, [pc, #68] */
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33855264u);
                // R1 gets a fixed address from the literal pool. The store below uses offset 6, so
                // the byte goes to 35256332 + 6 = 35256338.
                ctx.R1 = 35256332;
                /* strb r0, [r1, #6] */
                uint FUN_020496D0_0x0204a110_result = 1;
                ctx.N = (int)FUN_020496D0_0x0204a110_result < 0;
                ctx.Z = FUN_020496D0_0x0204a110_result == 0;
                ctx.R0 = FUN_020496D0_0x0204a110_result;
                // Only the low byte of R0 is written, so exactly one byte at that address becomes
                // 1. R0 itself stays 1 and is returned.
                Memory.Write8((uint)(ctx.R1 + 6), (byte)(ctx.R0));
                /* ldmia sp!, {r3, lr} */
                ulong FUN_020496D0_0x02049c88_addr = ctx.R13;
                uint FUN_020496D0_0x02049c88_val3 = Memory.Read32((uint)FUN_020496D0_0x02049c88_addr);
                uint FUN_020496D0_0x02049c88_val14 = Memory.Read32((uint)(FUN_020496D0_0x02049c88_addr + 4));
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)FUN_020496D0_0x02049c88_addr, 2, false);
                ctx.R13 = (uint)(FUN_020496D0_0x02049c88_addr + 8);
                ctx.R3 = FUN_020496D0_0x02049c88_val3;
                ctx.R14 = FUN_020496D0_0x02049c88_val14;
                /* bx lr */
                Scheduler.Cycles += CPUTiming.JumpCycles(FUN_020496D0_0x02049c88_val14, (FUN_020496D0_0x02049c88_val14 & 1) != 0);
                if ((FUN_020496D0_0x02049c88_val14 & ~1u) != returnPC) {
                    switch (FUN_020496D0_0x02049c88_val14 & ~1u) {
                        case 33855210: goto L3;
                        case 33855234: goto L7;
                    }
                    if ((FUN_020496D0_0x02049c88_val14 & ~1u) - 33855186u < 82u) throw Recomp.JumpError("FUN_020496D0", 33855246u, FUN_020496D0_0x02049c88_val14);
                    uint FUN_020496D0_0x02049c88_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, (FUN_020496D0_0x02049c88_val14));
                    Recomp.TailJump(ctx, FUN_020496D0_0x02049c88_lr, returnPC);
                }
                // Sets the CPSR Thumb state bit from bit 0 of the popped value. Reaching the end
                // of the method after this is the return on this path.
                ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((FUN_020496D0_0x02049c88_val14 & 1U) << 5), 0xFF);
            }
        }
    }
}
