/*
 * Runs a three-pass loop over indices 0 to 2 and calls FUN_02004C7C for some of them, while
 * keeping the guest registers, the stack in Memory and the scheduler cycle count up to date. On
 * entry it saves R3–R7 and LR. It then builds a six-word table in a second 0x18-byte stack frame
 * and keeps R5 = incoming R1, R6 = 0x08000000 and R7 = 0x80000000 for the whole loop. Each pass
 * reads a word at 0x040000B8 + 12 * index and decides from that word whether to make the call. On
 * exit it pops the saved registers and returns through the popped LR. Labels at the branch targets
 * let a pending resume or a return address re-enter the loop part way through.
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
            public static void FUN_020050BC(RecompContext ctx) {
                Recomp.NoteEntry(0x020050BC);
                // The caller's return address with the mode bit cleared. At exit it is compared
                // with the popped LR to tell a normal return apart from a jump elsewhere.
                uint __resume_lr = ctx.R14 & ~1u;
                uint lhs, rhs, diff;
                // When a resume is pending, the first of these addresses that TakePendingResume
                // accepts picks the label to re-enter at, which skips the prologue and the table
                // setup.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020050E4)) {
                        goto L_020050E4;
                    }
                    if (Recomp.TakePendingResume(0x0200510E)) {
                        goto L_0200510E;
                    }
                    if (Recomp.TakePendingResume(0x02005118)) {
                        goto L_02005118;
                    }
                    if (Recomp.TakePendingResume(0x02005146)) {
                        goto L_02005146;
                    }
                    if (Recomp.TakePendingResume(0x0200514A)) {
                        goto L_0200514A;
                    }
                }
                // Fetch cost for the entry block is charged before the block runs, and events are
                // serviced once the running count reaches NextEvent. Every later block repeats
                // this pattern.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020050A0, 2, true) + CPUTiming.FetchCycles(0x020050C0, 16, true) + CPUTiming.FetchCycles(0x020050E0, 2, true);
                Recomp.NoteBlock(ctx, 0x020050BC);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020050BC);
                }
                // Pushes R3–R7 and LR as six consecutive words (0x18 bytes). SequentialSaving is
                // subtracted because the words are written as one burst.
                uint sp_4 = ctx.R13;
                ctx.R13 -= 0x18;
                Memory.Write32(ctx.R13, ctx.R3);
                Memory.Write32(ctx.R13 + 4, ctx.R4);
                Memory.Write32(ctx.R13 + 8, ctx.R5);
                Memory.Write32(ctx.R13 + 12, ctx.R6);
                Memory.Write32(ctx.R13 + 16, ctx.R7);
                Memory.Write32(ctx.R13 + 20, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
                ctx.R13 = sp_4 - 0x18;
                // Opens a second 0x18-byte frame for the table. [sp] = incoming R0, [sp+4] =
                // 0x10000000, [sp+8] = 0x10000000, [sp+12] = (3<<28)>>1 = 0x18000000, [sp+16] =
                // 0x20000000, [sp+20] = 0x10000000.
                ctx.R13 -= 0x18;
                ctx.R6 = 0x2;
                ctx.R6 = ctx.R6 << 26;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R6 << 1;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = ctx.R6 << 2;
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                ctx.R0 = 0x3;
                ctx.R0 = ctx.R0 << 28;
                ctx.R0 = ctx.R0 >> 1;
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                ctx.R0 = ctx.R6 << 1;
                Memory.Write32(ctx.R13 + 20, ctx.R0);
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = 0xa;
                ctx.R5 = ctx.R1;
                ctx.R4 = 0x0;
                // 0xA << 30 keeps only bit 31 in a uint, so R7 = 0x80000000. R4 is the loop index
                // and starts at 0.
                ctx.R7 = ctx.R0 << 30;

                // 0x020050E4
            L_020050E4:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020050E0, 3, true);
                Recomp.NoteBlock(ctx, 0x020050E4);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020050E4);
                }
                // The index equal to the incoming R0 stored at [sp] is skipped without reading its
                // word. If R0 is 3 or more, no index is skipped this way.
                ctx.R0 = Loads.Word(ctx.R13 + 0x0);
                diff = ctx.R4 - ctx.R0;
                ctx.Z = diff == 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0200514A, true);
                    goto L_0200514A;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020050E0, 8, true);
                ctx.R0 = 0xc;
                ctx.R1 = ctx.R4;
                // The address steps by 12 per index, so index 2 reads from 0x040000B8 + 0x18 =
                // 0x040000D0.
                ctx.R1 = ctx.R0 * ctx.R1;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02005154);
                ctx.R0 = 0x40000b8;
                ctx.R1 = Loads.Word(ctx.R1 + ctx.R0);
                ctx.R0 = ctx.R1;
                // If bit 31 of the word is clear, the pass goes straight to the increment.
                ctx.Z = (ctx.R0 & ctx.R7) == 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0200514A, true);
                    goto L_0200514A;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020050E0, 3, true) + CPUTiming.FetchCycles(0x02005100, 2, true);
                ctx.R0 = 0xe;
                ctx.R0 = ctx.R0 << 26;
                // Keeps bits 27–29 (mask 0x38000000) in R0. A field that matches no later
                // comparison is skipped, and that includes 0.
                ctx.R0 = ctx.R0 & ctx.R1;
                // A field equal to the incoming R1, held in R5, is skipped.
                diff = ctx.R0 - ctx.R5;
                ctx.Z = diff == 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0200514A, true);
                    goto L_0200514A;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005100, 2, true);
                // Field 0x08000000 is skipped when R5 is 0x10000000. Otherwise it falls into the
                // 0x0200510E test, fails it, and later matches R6 at 0x02005118.
                diff = ctx.R0 - ctx.R6;
                ctx.Z = diff == 0;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0200510E, true);
                    goto L_0200510E;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005100, 3, true);
                ctx.R1 = Loads.Word(ctx.R13 + 0x4);
                diff = ctx.R5 - ctx.R1;
                ctx.Z = diff == 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0200514A, true);
                    goto L_0200514A;
                }

                // 0x0200510E
            L_0200510E:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005100, 3, true);
                // Field 0x10000000 is skipped when R5 is 0x08000000. Otherwise it falls through to
                // the chain below and finally matches [sp+20].
                ctx.R1 = Loads.Word(ctx.R13 + 0x8);
                diff = ctx.R0 - ctx.R1;
                ctx.Z = diff == 0;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02005118, true);
                    goto L_02005118;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005100, 2, true);
                diff = ctx.R5 - ctx.R6;
                ctx.Z = diff == 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0200514A, true);
                    goto L_0200514A;
                }

                // 0x02005118
            L_02005118:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005100, 3, true);
                // Compares the field with each value from 0x08000000 to 0x38000000 in turn, and
                // any match makes the call. Only the Z flag decides the branches, although all
                // four flags are set.
                ctx.R1 = Loads.Word(ctx.R13 + 0xc);
                lhs = ctx.R0;
                rhs = ctx.R1;
                diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02005146, true);
                    goto L_02005146;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005100, 1, true) + CPUTiming.FetchCycles(0x02005120, 2, true);
                ctx.R1 = Loads.Word(ctx.R13 + 0x10);
                lhs = ctx.R0;
                rhs = ctx.R1;
                diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02005146, true);
                    goto L_02005146;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005120, 4, true);
                ctx.R1 = 0xa;
                ctx.R1 = ctx.R1 << 26;
                lhs = ctx.R0;
                rhs = ctx.R1;
                diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02005146, true);
                    goto L_02005146;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005120, 4, true);
                ctx.R1 = 0x3;
                ctx.R1 = ctx.R1 << 28;
                lhs = ctx.R0;
                rhs = ctx.R1;
                diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02005146, true);
                    goto L_02005146;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005120, 4, true);
                ctx.R1 = 0xe;
                ctx.R1 = ctx.R1 << 26;
                lhs = ctx.R0;
                rhs = ctx.R1;
                diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02005146, true);
                    goto L_02005146;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005120, 2, true);
                lhs = ctx.R0;
                rhs = ctx.R6;
                diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02005146, true);
                    goto L_02005146;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005140, 3, true);
                ctx.R1 = Loads.Word(ctx.R13 + 0x14);
                lhs = ctx.R0;
                rhs = ctx.R1;
                diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                // A field that got this far without matching is left uncalled.
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0200514A, true);
                    goto L_0200514A;
                }

                // 0x02005146
            L_02005146:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005140, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004C7C, true);
                // LR is set to the address after the call with bit 0 set. PushActiveCall and
                // PopActiveCall bracket the call so the resume logic knows where it was made.
                ctx.R14 = 0x0200514B;
                Recomp.PushActiveCall(0x0200514A);
                Funcs.FUN_02004C7C(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and this function cannot resume at 0x0200514A, it
                // returns at once and leaves its stack frames in place.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200514A)) {
                    return;
                }

                // 0x0200514A
            L_0200514A:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02005140, 3, true);
                // The loop repeats while the index is signed-less-than 3 (N != V), giving indices
                // 0, 1 and 2.
                ctx.R4++;
                lhs = ctx.R4;
                rhs = 0x3;
                diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020050E4, true);
                    goto L_020050E4;
                }
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005140, 2, true);
                // Drops the table frame first, then pops the saved registers and LR from the frame
                // beneath it.
                ctx.R13 = ctx.R13 + 0x18;
                uint sp_8 = ctx.R13;
                uint ptmp = sp_8;
                ctx.R3 = Memory.Read32(ptmp);
                ctx.R4 = Memory.Read32(ptmp + 4);
                ctx.R5 = Memory.Read32(ptmp + 8);
                ctx.R6 = Memory.Read32(ptmp + 12);
                ctx.R7 = Memory.Read32(ptmp + 16);
                uint tmp = Memory.Read32(ptmp + 20);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(ptmp, 6, false);
                ctx.R13 = sp_8 + 0x18;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmp, (tmp & 0x1) != 0);
                // A popped LR that matches the entry LR is a plain return to the caller.
                if ((tmp & ~1u) == __resume_lr) {
                    goto end;
                }
                switch (tmp & ~1u) {
                    case 0x020050E4: goto L_020050E4;
                    case 0x0200510E: goto L_0200510E;
                    case 0x02005118: goto L_02005118;
                    case 0x02005146: goto L_02005146;
                    case 0x0200514A: goto L_0200514A;
                }
                // Any other target inside 0x020050BE–0x02005157 that is not a known label raises a
                // JumpError. The unsigned subtraction wraps lower addresses into large values, so
                // a single compare covers both ends of the range.
                if ((tmp & ~1u) - 0x020050BE < 154) {
                    throw Recomp.JumpError("FUN_020050BC", 0x02005152, tmp);
                }
                uint _r14 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp);
                Recomp.TailJump(ctx, _r14, __resume_lr);
            // Bit 5 of CPSR (the Thumb state bit) is set from bit 0 of the return address.
            end:
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp & 1) << 5), 0xff);
            }
        }
    }
}
