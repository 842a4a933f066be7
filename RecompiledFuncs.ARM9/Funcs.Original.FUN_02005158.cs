/*
 * Takes a start address in R1 and an amount in R2 and decides from their top address bytes whether
 * to call FUN_02004C7C. It does nothing when R0 is nonzero. R3 selects the adjustment: 0 adds R2
 * to R1, 0x00800000 subtracts it, and any other value leaves R1 unchanged. The call is made when
 * the top byte of the original or the adjusted address is exactly 0x04, or when either address is
 * 0x08000000 or above. R4 and LR are saved on entry and restored before the return through LR.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_02005158(RecompContext ctx) {
                Recomp.NoteEntry(0x02005158);
                // Caller's return address with bit 0 cleared. It is compared with the popped LR at
                // exit.
                uint __resume_lr = ctx.R14 & ~1u;
                uint lhs, rhs, diff;
                // A pending resume re-enters at the first of these labels that TakePendingResume
                // accepts.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x02005172)) {
                        goto L_02005172;
                    }
                    if (Recomp.TakePendingResume(0x02005176)) {
                        goto L_02005176;
                    }
                    if (Recomp.TakePendingResume(0x02005178)) {
                        goto L_02005178;
                    }
                    if (Recomp.TakePendingResume(0x02005198)) {
                        goto L_02005198;
                    }
                    if (Recomp.TakePendingResume(0x0200519C)) {
                        goto L_0200519C;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005140, 3, true);
                Recomp.NoteBlock(ctx, 0x02005158);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x02005158);
                }
                // Pushes R4 and LR as one two-word burst.
                uint sp_9 = ctx.R13;
                ctx.R13 -= 0x8;
                Memory.Write32(ctx.R13, ctx.R4);
                Memory.Write32(ctx.R13 + 4, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
                ctx.R13 = sp_9 - 0x8;
                lhs = ctx.R0;
                rhs = 0x0;
                diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                // Any nonzero R0 goes straight to the epilogue, so no check and no call is made.
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0200519C, true);
                    goto L_0200519C;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005140, 1, true) + CPUTiming.FetchCycles(0x02005160, 4, true);
                ctx.R0 = 0xff;
                ctx.R0 = ctx.R0 << 24;
                // R0 keeps only the top byte of the original R1, for example 0x02345678 becomes
                // 0x02000000.
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.Z = ctx.R3 == 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02005172, true);
                    goto L_02005172;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005160, 4, true);
                ctx.R4 = 0x2;
                // R4 = 2 << 22 = 0x00800000.
                ctx.R4 = ctx.R4 << 22;
                diff = ctx.R3 - ctx.R4;
                ctx.Z = diff == 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02005176, true);
                    goto L_02005176;
                }
                // Any R3 other than 0 or 0x00800000 leaves R1 as it is.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005160, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02005178, true);
                goto L_02005178;

                // 0x02005172
            L_02005172:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005160, 2, true);
                // Adds without a carry check. An end address past 0xFFFFFFFF wraps to a small
                // value.
                ctx.R1 = ctx.R1 + ctx.R2;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02005178, true);
                goto L_02005178;

                // 0x02005176
            L_02005176:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005160, 1, true);
                ctx.R1 = ctx.R1 - ctx.R2;

                // 0x02005178
            L_02005178:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005160, 4, true) + CPUTiming.FetchCycles(0x02005180, 4, true);
                ctx.R2 = 0xff;
                ctx.R2 = ctx.R2 << 24;
                ctx.R3 = ctx.R1;
                // R3 is the top byte of the adjusted address. For example, R1 = 0x03FFFFF0 plus R2
                // = 0x20 gives 0x04000010, so R3 = 0x04000000.
                ctx.R3 = ctx.R3 & ctx.R2;
                ctx.R2 = 0x1;
                ctx.R2 = ctx.R2 << 26;
                lhs = ctx.R0;
                rhs = ctx.R2;
                diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                // An original top byte of exactly 0x04 makes the call.
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02005198, true);
                    goto L_02005198;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005180, 3, true);
                ctx.R1 = ctx.R2 << 0x1;
                lhs = ctx.R0;
                rhs = ctx.R1;
                diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                // The unsigned compare (C set) sends any original address at or above 0x08000000
                // to the call.
                if (ctx.C) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02005198, true);
                    goto L_02005198;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005180, 2, true);
                lhs = ctx.R3;
                rhs = ctx.R2;
                diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                // The adjusted address is tested the same way: a top byte of 0x04 makes the call.
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02005198, true);
                    goto L_02005198;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005180, 3, true);
                ctx.R0 = ctx.R1;
                lhs = ctx.R3;
                rhs = ctx.R0;
                diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                // Below 0x08000000 and not 0x04 means no call. For example, 0x02FFFFF0 + 0x20 =
                // 0x03000010 gives 0x03000000 and returns without calling. On the call path R0 is
                // left as 0x08000000.
                if (!ctx.C) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0200519C, true);
                    goto L_0200519C;
                }

                // 0x02005198
            L_02005198:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005180, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004C7C, true);
                ctx.R14 = 0x0200519D;
                Recomp.PushActiveCall(0x0200519C);
                Funcs.FUN_02004C7C(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and resuming at 0x0200519C fails, the function
                // returns without popping R4 and LR.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200519C)) {
                    return;
                }

                // 0x0200519C
            L_0200519C:
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005180, 1, true);
                // Pops R4 and the saved LR. Only R4 is restored into a register; the LR word goes
                // to tmp2 to serve as the return target.
                uint sp_12 = ctx.R13;
                uint ptmp = sp_12;
                ctx.R4 = Memory.Read32(ptmp);
                uint tmp2 = Memory.Read32(ptmp + 4);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(ptmp, 2, false);
                ctx.R13 = sp_12 + 0x8;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmp2, (tmp2 & 0x1) != 0);
                // A popped LR equal to the entry LR returns normally. A target at one of the
                // labels jumps there, and any other target inside 0x0200515A–0x0200519D raises
                // JumpError.
                if ((tmp2 & ~1u) == __resume_lr) {
                    goto end;
                }
                switch (tmp2 & ~1u) {
                    case 0x02005172: goto L_02005172;
                    case 0x02005176: goto L_02005176;
                    case 0x02005178: goto L_02005178;
                    case 0x02005198: goto L_02005198;
                    case 0x0200519C: goto L_0200519C;
                }
                if ((tmp2 & ~1u) - 0x0200515A < 68) {
                    throw Recomp.JumpError("FUN_02005158", 0x0200519C, tmp2);
                }
                uint _r14 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp2);
                Recomp.TailJump(ctx, _r14, __resume_lr);
            end:
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp2 & 1) << 5), 0xff);
            }
        }
    }
}
