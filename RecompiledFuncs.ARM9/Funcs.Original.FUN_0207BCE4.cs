/*
 * Computes a 0 or 1 result in R0 as a Thumb routine, saving R4 and the link register on the guest
 * stack at entry and restoring them at exit. When R1 is not 1 the result is 0. Otherwise it reads
 * a byte from a 20-byte record at R0 + R2*20 and returns 1 when that byte is 100. For any other
 * byte it calls FUN_02076A18 with R1 set to 3 and returns 0 only if that call leaves a positive
 * signed R0. Each block adds its cycle cost to Scheduler.Cycles, and pending resume points let an
 * unwound run re-enter after the call or at the shared exit labels.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_0207BCE4(RecompContext ctx) {
                Recomp.NoteEntry(34061540);
                // Keeps the caller's return address with the Thumb bit cleared; the exit compares
                // the popped link register with it to tell an ordinary return from a jump
                // elsewhere.
                uint local_10 = ctx.R14 & ~1U;
                // On a resumed run the saved position picks one of three labels, skipping the
                // prologue that already ran.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34061566)) goto label_2072100;
                    if (Recomp.TakePendingResume(34061572)) goto label_20720b8;
                    if (Recomp.TakePendingResume(34061574)) goto label_20720ba;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34061536, 4, true); /* push {r4, lr} */;
                Recomp.NoteBlock(ctx, 34061540);
                // Pending scheduler events are handled once the cycle count reaches the next
                // event, before any guest state changes.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34061540);
                uint local_4 = ctx.R13;
                uint local_0 = local_4 - 8;
                Memory.Write32(local_0 + 0, ctx.R4);
                Memory.Write32(local_0 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(local_0, 2, true);
                // The stack pointer drops only after both words are stored, so R13 matches a
                // finished push.
                ctx.R13 = (local_4 - 8);
                // R4 holds the result until the exit copies it into R0.
                ctx.R4 = 0;
                /* mov r4, #0 */;
                uint local_190 = ctx.R1 - 1;
                /* subs r1, r1, #1 */;
                ctx.Z = local_190 == 0;
                // Any R1 other than 1 goes straight to the exit with result 0, including R1 = 0,
                // which wraps to 0xFFFFFFFF.
                if (ctx.Z == false) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34061574, true);
                    goto label_20720ba /* bne */;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34061536, 6, true);
                ctx.R1 = 20;
                /* mov r1, #0x14 */;
                uint local_194 = ctx.R2 * ctx.R1;
                /* mul r1, r2, r1 */;
                ctx.R1 = local_194;
                ctx.R1 = ctx.R0 + ctx.R1;
                /* add r1, r0, r1 */;
                // Example: with R2 = 3 the byte is read from R0 + 60 + 0x1a, that is R0 + 86.
                ctx.R1 = Memory.Read8(ctx.R1 + 0x1a);
                /* ldrb r1, [r1, #0x1a] */;
                uint local_198 = ctx.R1 - 100;
                /* cmp r1, #0x64 */;
                ctx.Z = local_198 == 0;
                ctx.C = ctx.R1 >= 100;
                ctx.V = (int)((ctx.R1 ^ 100) & (ctx.R1 ^ local_198)) < 0;
                // A byte of 100 sets the result to 1 without calling the helper.
                if (ctx.Z == true) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34061572, true);
                    goto label_20720b8 /* beq */;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34061536, 3, true); /* bl */
                uint local_19c = 3;
                ctx.N = (int)local_19c < 0;
                ctx.Z = local_19c == 0;
                ctx.R1 = local_19c;
                /* mov r1, #3 */;
                Scheduler.Cycles += CPUTiming.JumpCycles(34040344, true);
                // The return address given to the callee has its low bit set, marking a Thumb
                // return.
                ctx.R14 = 0x207bcff;
                // The resume point recorded here lets an unwinding run re-enter at label_2072100
                // after the callee.
                Recomp.PushActiveCall(34061566);
                Funcs.FUN_02076A18(ctx);
                Recomp.PopActiveCall();
                // If unwinding is under way and cannot resume at this point, the function leaves
                // at once without running its epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34061566)) {
                    return;
                }
            label_2072100:
                Scheduler.Cycles += CPUTiming.FetchCycles(34061536, 1, true) + CPUTiming.FetchCycles(34061568, 1, true); /* cmp r0, #0 */;
                uint local_1a0 = ctx.R0;
                uint local_24 = 0;
                uint local_1d0 = local_1a0 - local_24;
                ctx.N = (int)local_1d0 < 0;
                ctx.Z = local_1d0 == 0;
                ctx.V = (int)((local_1a0 ^ local_24) & (local_1a0 ^ local_1d0)) < 0;
                // When Z is clear and N equals V, the result stays 0. Otherwise control falls
                // through to set it to 1.
                if (ctx.Z == false && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34061574, true);
                    goto label_20720ba /* bgt */;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34061568, 1, true) + CPUTiming.JumpCycles(34061572, true);
                goto label_20720b8 /* b */;
            label_20720b8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34061568, 1, true); /* add r4, r4, #1 */;
                ctx.R4 = 1;
            label_20720ba:
                uint local_4c;
                while (true) {
                    // R0 = R4 + 0 sets N and Z from the result and clears C and V, as a
                    // flag-setting add of zero does.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34061568, 2, true); /* add r0, r4, #0 */;
                    uint local_1d4 = ctx.R4;
                    uint local_20 = 0;
                    uint local_1d8 = local_1d4 + local_20;
                    ctx.N = (int)local_1d8 < 0;
                    ctx.Z = local_1d8 == 0;
                    ctx.C = local_1d8 < local_1d4;
                    ctx.V = (int)((local_1d4 ^ local_1d8) & (local_20 ^ local_1d8)) < 0;
                    ctx.R0 = local_1d8;
                    /* mov r0, r4 */;
                    uint local_1dc = ctx.R13;
                    uint local_1c = local_1dc;
                    // R4 and the return address are reloaded from the stack before R13 is raised
                    // by 8.
                    ctx.R4 = Memory.Read32(local_1c + 0);
                    local_4c = Memory.Read32(local_1c + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(local_1c, 2, false);
                    ctx.R13 = (local_1dc + 8);
                    Scheduler.Cycles += CPUTiming.JumpCycles(local_4c, (local_4c & 1) != 0);
                    // Normal case: the popped address is the one the caller supplied.
                    if ((local_4c & ~1U) == local_10) {
                        goto label_20720c2 /* pop {...} */;
                    }
                    // A popped address that names one of this function's own labels re-enters it
                    // there; the loop's own label repeats the epilogue.
                    switch (local_4c & ~1U) {
                        case 34061572: {
                            goto label_20720b8;
                        }
                        case 34061574: {
                            continue;
                        }
                        default: break;
                    }
                    // Any other address inside this function's range cannot be entered here and
                    // raises a jump error; 36U bounds that range.
                    if ((local_4c & ~1U) - 0x207bce6 < 36U) {
                        throw Recomp.JumpError("FUN_0207BCE4", 0x207bd08, local_4c);
                    }
                    uint local_50 = ctx.R14;
                    // Addresses outside it run through IndirectJump, and TailJump then gets the
                    // link register read just before that and the entry return address.
                    Recomp.IndirectJump(ctx, local_4c);
                    Recomp.TailJump(ctx, local_50, local_10);
                    goto label_20720c2 /* bx */;
                }
            label_20720c2:
                ;
                // Bit 5 of CPSR is set from the return address's low bit, keeping the caller's
                // Thumb state.
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((local_4c & 1) << 5), 0xFF); /* msr cpsr_f, r14 */;
                return;
            }

        }

    }

}
