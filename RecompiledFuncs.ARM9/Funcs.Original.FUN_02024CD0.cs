/*
 * Runs a recompiled Thumb routine. It reserves a 0x1C-byte stack buffer and passes it to
 * FUN_02008130. It then calls a fixed chain of routines, bumps a word and a halfword in the block
 * at 0x02121800, and passes the same buffer to FUN_02008170. It then spins until bit 15 of the
 * halfword at 0x04000280 is clear, sets bit 0 of the word at 0x027E3FF8, and returns through the
 * saved link register. Each call site is bracketed by PushActiveCall/PopActiveCall and has a
 * resume label, so an unwinding Recomp can re-enter the body partway through the dispatch at the
 * top.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes all register and flag state through ctx and returns nothing directly; results live
        /// in ctx and emulated memory.
        /// </summary>
        public static void FUN_02024CD0(RecompContext ctx) {
            Recomp.NoteEntry(0x02024CD0);
            // Bit 0 of the link register carries the Thumb state, so it is cleared here to compare
            // plain addresses with the popped target at the end.
            uint return_address = ctx.R14 & ~1u;
            // On a resumed entry, control jumps straight to the matching label and skips the
            // prologue, so the stack frame pushed earlier is reused as is.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02024CDA)) goto resume_02024CDA;
                if (Recomp.TakePendingResume(0x02024CE0)) goto resume_02024CE0;
                if (Recomp.TakePendingResume(0x02024CE4)) goto resume_02024CE4;
                if (Recomp.TakePendingResume(0x02024CE8)) goto resume_02024CE8;
                if (Recomp.TakePendingResume(0x02024CEE)) goto resume_02024CEE;
                if (Recomp.TakePendingResume(0x02024D02)) goto resume_02024D02;
                if (Recomp.TakePendingResume(0x02024D06)) goto resume_02024D06;
                if (Recomp.TakePendingResume(0x02024D14)) goto resume_02024D14;
                if (Recomp.TakePendingResume(0x02024D18)) goto resume_02024D18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02024CC0, 5, true);
            Recomp.NoteBlock(ctx, 0x02024CD0);
            // Events are serviced only at block starts: here and at the top of the polling loop.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02024CD0);
            }
            // Pushes LR and then opens a further 0x1C bytes, so the saved return address sits at
            // SP+0x1C until the epilogue pops it.
            Memory.Write32(ctx.R13 - 0x4, ctx.R14);
            ctx.R13 = ctx.R13 - 0x4;
            ctx.R13 = ctx.R13 - 0x1C;
            // R0 points at the new stack buffer. FUN_02008130 gets it now, and FUN_02008170 gets
            // the same pointer later, so SP must not change in between.
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02008130, false);
            // The return address has bit 0 set (0x02024CDA | 1) to mark a Thumb return.
            // PushActiveCall records the untagged address used for resuming.
            ctx.R14 = 0x02024CDB;
            Recomp.PushActiveCall(0x02024CDA);
            FUN_02008130(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and it does not stop at this call site, the method exits
            // at once and leaves the rest for a later resume.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02024CDA)) return;
            resume_02024CDA:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02024CC0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02024D30);
            ctx.R0 = 0x0212186C;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024F0C, true);
            ctx.R14 = 0x02024CE1;
            Recomp.PushActiveCall(0x02024CE0);
            FUN_02024F0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02024CE0)) return;
            resume_02024CE0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02024CE0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02027028, true);
            ctx.R14 = 0x02024CE5;
            Recomp.PushActiveCall(0x02024CE4);
            FUN_02027028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02024CE4)) return;
            resume_02024CE4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02024CE0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029458, true);
            ctx.R14 = 0x02024CE9;
            Recomp.PushActiveCall(0x02024CE8);
            FUN_02029458(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02024CE8)) return;
            resume_02024CE8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02024CE0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02024D34);
            ctx.R0 = 0x0227AE74;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5BB4, true);
            ctx.R14 = 0x02024CEF;
            Recomp.PushActiveCall(0x02024CEE);
            FUN_020D5BB4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02024CEE)) return;
            resume_02024CEE:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02024CE0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02024D38);
            ctx.R1 = 0x02121800;
            ctx.R0 = Loads.Word(ctx.R1 + 0x00000028);
            {
                uint left = ctx.R0;
                uint right = 0;
                uint result = left - right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
            }
            // Any nonzero word at 0x02121828 skips the counter update below.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02024D02, true);
                goto resume_02024D02;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02024CE0, 4, true);
            ctx.R2 = Loads.Word(ctx.R1 + 0x00000020);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02024D3C);
            ctx.R0 = 0x7FFFFFFF;
            {
                uint left = ctx.R2;
                uint right = ctx.R0;
                uint result = left - right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
            }
            // C is the unsigned "R2 >= 0x7FFFFFFF" test, so the counter saturates: for example,
            // 0x7FFFFFFE becomes 0x7FFFFFFF, and after that the increment is skipped.
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02024D02, true);
                goto resume_02024D02;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02024CE0, 1, true) + CPUTiming.FetchCycles(0x02024D00, 1, true);
            {
                uint left = ctx.R2;
                uint right = 1u;
                uint result = (uint)((ulong)left + right);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < left;
                ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                ctx.R0 = result;
            }
            // Stores the incremented counter back at 0x02121820. The jumps above skip this store.
            Memory.Write32(ctx.R1 + 0x00000020, ctx.R0);
            // Both paths join here. It is also a resume target, listed in the switch below.
            resume_02024D02:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02024D00, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058950, true);
            ctx.R14 = 0x02024D07;
            Recomp.PushActiveCall(0x02024D06);
            FUN_02058950(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02024D06)) return;
            resume_02024D06:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02024D00, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02024D38);
            ctx.R0 = 0x02121800;
            // Loads the halfword at 0x02121808 and increments it. The 16-bit store truncates, so
            // 0xFFFF wraps to 0.
            ctx.R1 = Loads.Halfword(ctx.R0 + 0x00000008);
            {
                uint left = ctx.R1;
                uint right = 1u;
                uint result = (uint)((ulong)left + right);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < left;
                ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                ctx.R1 = result;
            }
            Memory.Write16(ctx.R0 + 0x00000008, (ushort)ctx.R1);
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02008170, false);
            ctx.R14 = 0x02024D15;
            Recomp.PushActiveCall(0x02024D14);
            FUN_02008170(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02024D14)) return;
            resume_02024D14:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02024D00, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02024D40);
            ctx.R2 = 0x04000280;
            ctx.C = (ctx.R2 & 0x400) != 0;
            // 0x04000280 >> 11 gives the mask 0x8000 (bit 15). C takes bit 10, the last bit
            // shifted out, which is 0 here.
            ctx.R0 = ctx.R2 >> 11;
            resume_02024D18:;
            uint target;
            // Spins as long as the masked bit is set. Each pass charges fetch cycles and may
            // service events, so something outside this method can clear the bit.
            while (true) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02024D00, 3, true);
                Recomp.NoteBlock(ctx, 0x02024D18);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x02024D18);
                }
                ctx.R1 = Loads.Halfword(ctx.R2);
                ctx.Z = (ctx.R1 & ctx.R0) == 0;
                // A set bit takes the jump to after_02024D10 at the end of the body, which starts
                // the next pass of the loop.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02024D18, true);
                    goto after_02024D10;
                }
                Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x02024D00, 1, true) + CPUTiming.FetchCycles(0x02024D20, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02024D44);
                ctx.R3 = 0x027E0000;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02024D48);
                ctx.R1 = 0x00003FF8;
                ctx.R0 = 1;
                // Reads the word at 0x027E3FF8 (0x027E0000 + 0x3FF8), ORs in bit 0, and writes it
                // back. Other bits are kept.
                ctx.R2 = Loads.Word(ctx.R3 + ctx.R1);
                {
                    uint left = ctx.R0;
                    uint right = ctx.R2;
                    uint result = left | right;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.R0 = result;
                }
                Memory.Write32(ctx.R3 + ctx.R1, ctx.R0);
                // The epilogue drops the 0x1C buffer and then pops the return address saved by the
                // prologue.
                ctx.R13 = ctx.R13 + 0x1C;
                target = Memory.Read32(ctx.R13);
                ctx.R13 = ctx.R13 + 4;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // The normal case: the popped address matches the caller's LR, ignoring the Thumb
                // bit.
                if ((target & ~1u) == return_address) {
                    goto return_Direct;
                }
                switch (target & ~1u) {
                    case 0x02024D02: goto resume_02024D02;
                    case 0x02024D18: goto resume_02024D18;
                    default:
                        // Targets from 0x02024CD2 up to 0x02024D4B lie inside this routine but
                        // have no label, so they raise a jump error instead of being dispatched.
                        if ((target & ~1u) - 0x02024CD2 < 0x7A) {
                            throw Recomp.JumpError("FUN_02024CD0", 0x02024D2C, target);
                        }
                        // Any other target is run as an indirect jump, followed by a tail jump
                        // back toward this method's own return address.
                        uint link = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, link, return_address);
                        goto return_Direct;
                }
                // The loop's continue point is reached only from the bit-set branch above. The
                // exit path always leaves through a goto or a throw first.
                after_02024D10:;
            }
            return_Direct:;
            // CPSR bit 5, the Thumb flag, is set from bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target & 1u) << 5), 0xFF);
        }
    }
}
