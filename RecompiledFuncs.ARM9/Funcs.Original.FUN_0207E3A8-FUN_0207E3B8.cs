/*
 * Runs two ARM9 guest routines against a RecompContext register set, modelling their stack traffic
 * through Read32/Write32 and charging their time to the shared Cycles counter. Both push
 * registers, hand FUN_0207E1F4 pointers to the two lowest slots of the new frame, and read those
 * slots back afterwards. The first routine returns the two slots in R1 and R2. The second checks
 * R0 from that call: on zero it runs a chain of calls on a frame buffer and stores 200 at a fixed
 * address, otherwise it passes the two slots to FUN_020806CC. Every call is bracketed by
 * PushActiveCall/PopActiveCall, and a pending resume lets a routine re-enter at the label just
 * after a call instead of at its start.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {

            /// <summary>
            /// Entry either resumes after the single call or runs the prologue at L0; both paths
            /// end in the shared pop-and-return block.
            /// </summary>
            [RecompiledFunc(0x0207E3A8u, 0x0207E3B8u)]
            public static void FUN_0207E3A8(RecompContext ctx) {
                NoteEntry(34071464u);
                // Bit 0 of the link value is cleared so the later comparison with the popped
                // return address ignores the Thumb flag; for example R14 = 0x1001 gives ret =
                // 0x1000.
                uint ret = ctx.R14 & 0xFFFFFFFEu;
                // With a resume pending for the site after FUN_0207E1F4, control skips the
                // prologue and goes straight to the epilogue, which expects the 16-byte frame
                // pushed earlier to still be on the stack.
                if (!HasPendingResume || !TakePendingResume(34071476u)) goto L0;
                Schedule_0207E3B0:
                Cycles += 1 + FetchCycles(34071456u, 1, true);
                uint r13_2 = ctx.R13;
                uint r13_3 = r13_2;
                // Slot SP, whose address was passed in R2, loads into R1, and slot SP+4, passed in
                // R1, loads into R2. Values left through those pointers therefore come back in the
                // opposite registers, while untouched slots just restore the pushed R1 and R2.
                ctx.R1 = Read32(r13_3);
                ctx.R2 = Read32(r13_3 + 4);
                ctx.R3 = Read32(r13_3 + 8);
                uint r14 = Read32(r13_3 + 12);
                Cycles -= SequentialSaving(r13_3, 4, false);
                ctx.R13 = r13_2 + 16u;
                Cycles += JumpCycles(r14, (r14 & 1u) != 0);
                // A popped address other than the caller's return is a different target. The
                // unsigned subtraction wraps anything below the window start to a huge value, so
                // one test covers both bounds: targets inside the 12-byte window have no label
                // here and raise JumpError, and all others go through IndirectJump and then
                // TailJump toward ret.
                if ((r14 & 0xFFFFFFFEu) != ret) {
                    if (((r14 & 0xFFFFFFFEu) - (34071466u)) < 12u) throw JumpError("FUN_0207E3A8", 34071476u, r14);
                    uint tailCallRet = ctx.R14;
                    IndirectJump(ctx, r14);
                    TailJump(ctx, tailCallRet, ret);
                }
                // CPSR bit 5 is the Thumb state bit, and it is copied from bit 0 of the
                // popped return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14 & 1u) << 5), 0xFF);
                return;
                // Normal entry counts fetch cycles and services due scheduler events before
                // touching the stack.
                L0:
                Cycles += FetchCycles(34071456u, 6, true);
                NoteBlock(ctx, 34071464u);
                if (Cycles >= NextEvent) HandleEvents(ctx, 34071464u);
                uint r13 = ctx.R13;
                // Full-descending push: R1, R2, R3 and R14 are written upward from SP-16, and SP
                // is lowered only after all four writes.
                uint r13_1 = r13 - 16u;
                Write32(r13_1, ctx.R1);
                Write32(r13_1 + 4, ctx.R2);
                Write32(r13_1 + 8, ctx.R3);
                Write32(r13_1 + 12, ctx.R14);
                Cycles -= SequentialSaving(r13_1, 4, true);
                ctx.R13 = r13 - 16u;
                // Adding zero acts as a flag-setting move: C and V come out 0, N copies bit 31,
                // and Z is set only for zero. For example, R1 = 0x80000000 gives N=1, Z=0.
                uint lhs = ctx.R1, rhs = 0;
                uint r1 = lhs + rhs;
                (ctx.N, ctx.Z, ctx.C, ctx.V) = ((r1 >> 31) != 0, r1 == 0, r1 < lhs, (((lhs ^ r1) & (rhs ^ r1)) >> 31) != 0);
                // The incoming R1 moves to R3 because R1 and R2 are reused as pointers to the
                // frame slots SP+4 and SP.
                ctx.R3 = r1;
                ctx.R1 = ctx.R13 + 4u;
                ctx.R2 = ctx.R13;
                Cycles += JumpCycles(34071028u, true);
                // The link value is the resume site plus one; bit 0 set marks a Thumb return,
                // which the epilogue copies into CPSR bit 5.
                ctx.R14 = 34071477u;
                PushActiveCall(34071476u);
                Funcs.FUN_0207E1F4(ctx);
                PopActiveCall();
                // After an unwinding return, execution continues only if TryResumeAt accepts this
                // site; otherwise the function exits at once, leaving its frame on the stack.
                if (IsUnwinding) if (!TryResumeAt(34071476u)) return;
                goto Schedule_0207E3B0;
            }

            /// <summary>
            /// Seven call-return sites can each serve as a resume point, besides the normal entry.
            /// </summary>
            [RecompiledFunc(0x0207E3B8u, 0x0207E460u)]
            public static void FUN_0207E3B8(RecompContext ctx) {
                NoteEntry(34071480u);
                uint ret = ctx.R14 & 0xFFFFFFFEu;
                // A pending resume is matched against each site in turn; one matching none of them
                // falls through to the normal prologue.
                if (!HasPendingResume) goto L0;
                if (TakePendingResume(34071498u)) goto Schedule_0207E3DC;
                if (TakePendingResume(34071512u)) goto Schedule_0207E3F4;
                if (TakePendingResume(34071518u)) goto Schedule_0207E406;
                if (TakePendingResume(34071526u)) goto Schedule_0207E42C;
                if (TakePendingResume(34071534u)) goto Schedule_0207E448;
                if (TakePendingResume(34071542u)) goto Schedule_0207E458;
                if (TakePendingResume(34071550u)) goto Schedule_0207E45C;
                L0:
                Cycles += FetchCycles(34071456u, 4, true) + FetchCycles(34071488u, 5, true);
                NoteBlock(ctx, 34071480u);
                if (Cycles >= NextEvent) HandleEvents(ctx, 34071480u);
                uint r13 = ctx.R13;
                uint r13_1 = r13 - 16u;
                Write32(r13_1, ctx.R4);
                Write32(r13_1 + 4, ctx.R5);
                Write32(r13_1 + 8, ctx.R6);
                Write32(r13_1 + 12, ctx.R14);
                Cycles -= SequentialSaving(r13_1, 4, true);
                ctx.R13 = r13 - 16u;
                // After the 16-byte push, 24 more bytes are reserved. SP and SP+4 are the slots
                // handed to FUN_0207E1F4 through R2 and R1, and the area from SP+8 up to the saved
                // registers is what R6 later points at.
                ctx.R13 -= 24;
                ctx.R1 = ctx.R13 + 4u;
                ctx.R2 = ctx.R13;
                ctx.R3 = 0u;
                // R0 is kept in R5 for the later FUN_0203C8C0 call, and R4 is zeroed for
                // FUN_0205CEA8. The flags end as N=0, Z=1 from the constant and C=V=0 from the
                // zero add.
                uint lhs = ctx.R0, rhs = 0;
                uint r0 = lhs + rhs;
                (ctx.C, ctx.V) = (r0 < lhs, (((lhs ^ r0) & (rhs ^ r0)) >> 31) != 0);
                ctx.R5 = r0;
                uint _0207e3fc = (0u);
                (ctx.N, ctx.Z) = ((_0207e3fc >> 31) != 0, _0207e3fc == 0);
                ctx.R4 = _0207e3fc;
                Cycles += JumpCycles(34071028u, true);
                ctx.R14 = 34071499u;
                PushActiveCall(34071498u);
                Funcs.FUN_0207E1F4(ctx);
                PopActiveCall();
                if (IsUnwinding) if (!TryResumeAt(34071498u)) return;
                Schedule_0207E3DC:
                Cycles += FetchCycles(34071488u, 2, true);
                // Comparing R0 with zero sets Z only when the call returned 0; C is always 1 and V
                // is 0. For example, R0 = 5 clears Z and jumps to the FUN_020806CC block, skipping
                // everything in between.
                uint lhs2 = ctx.R0, rhs2 = (0u);
                uint t_0207e3fc = lhs2 - rhs2;
                (ctx.N, ctx.Z, ctx.C, ctx.V) = ((t_0207e3fc >> 31) != 0, t_0207e3fc == 0, lhs2 >= rhs2, (((lhs2 ^ rhs2) & (lhs2 ^ t_0207e3fc)) >> 31) != 0);
                if (!ctx.Z) {
                    Cycles += JumpCycles(34071542u, true);
                    goto Schedule_0207E458;
                }
                Cycles += FetchCycles(34071488u, 5, true);
                // R6 is read again after FUN_0203C8C0 returns, so the buffer address survives that
                // call in R6 rather than in R0.
                ctx.R6 = ctx.R13 + 8u;
                ctx.R0 = ctx.R6;
                uint lhs3 = ctx.R5, rhs3 = 0;
                uint r1_11 = lhs3 + rhs3;
                (ctx.N, ctx.Z, ctx.C, ctx.V) = ((r1_11 >> 31) != 0, r1_11 == 0, r1_11 < lhs3, (((lhs3 ^ r1_11) & (rhs3 ^ r1_11)) >> 31) != 0);
                ctx.R1 = r1_11;
                Cycles += JumpCycles(33802432u, true);
                ctx.R14 = 34071513u;
                PushActiveCall(34071512u);
                Funcs.FUN_0203C8C0(ctx);
                PopActiveCall();
                if (IsUnwinding) if (!TryResumeAt(34071512u)) return;
                Schedule_0207E3F4:
                Cycles += FetchCycles(34071488u, 3, true);
                uint lhs4 = ctx.R6, rhs4 = 0;
                uint r0_18 = lhs4 + rhs4;
                (ctx.N, ctx.Z, ctx.C, ctx.V) = ((r0_18 >> 31) != 0, r0_18 == 0, r0_18 < lhs4, (((lhs4 ^ r0_18) & (rhs4 ^ r0_18)) >> 31) != 0);
                ctx.R0 = r0_18;
                Cycles += JumpCycles(34033824u, true);
                ctx.R14 = 34071519u;
                PushActiveCall(34071518u);
                Funcs.FUN_020750A0(ctx);
                PopActiveCall();
                if (IsUnwinding) if (!TryResumeAt(34071518u)) return;
                Schedule_0207E406:
                Cycles += FetchCycles(34071488u, 1, true);
                Cycles += FetchCycles(34071520u, 3, true);
                // The result of FUN_020750A0 becomes the second argument and 10 the first for
                // FUN_02025A28.
                uint lhs5 = ctx.R0, rhs5 = 0;
                uint r1 = lhs5 + rhs5;
                (ctx.C, ctx.V) = (r1 < lhs5, (((lhs5 ^ r1) & (rhs5 ^ r1)) >> 31) != 0);
                ctx.R1 = r1;
                uint _0207e432 = (10u);
                (ctx.N, ctx.Z) = ((_0207e432 >> 31) != 0, _0207e432 == 0);
                ctx.R0 = _0207e432;
                Cycles += JumpCycles(33708584u, true);
                ctx.R14 = 34071527u;
                PushActiveCall(34071526u);
                Funcs.FUN_02025A28(ctx);
                PopActiveCall();
                if (IsUnwinding) if (!TryResumeAt(34071526u)) return;
                Schedule_0207E42C:
                Cycles += FetchCycles(34071520u, 4, true);
                // R4 still holds the zero set before the first call, so FUN_0205CEA8 receives R0 =
                // 0 and R1 = 79.
                uint lhs6 = ctx.R4, rhs6 = 0;
                uint r0_2 = lhs6 + rhs6;
                (ctx.C, ctx.V) = (r0_2 < lhs6, (((lhs6 ^ r0_2) & (rhs6 ^ r0_2)) >> 31) != 0);
                ctx.R0 = r0_2;
                uint _02025a28 = (79u);
                (ctx.N, ctx.Z) = ((_02025a28 >> 31) != 0, _02025a28 == 0);
                ctx.R1 = _02025a28;
                Cycles += JumpCycles(33935016u, true);
                ctx.R14 = 34071535u;
                PushActiveCall(34071534u);
                Funcs.FUN_0205CEA8(ctx);
                PopActiveCall();
                if (IsUnwinding) if (!TryResumeAt(34071534u)) return;
                Schedule_0207E448:
                Cycles += FetchCycles(34071520u, 4, true);
                Cycles += ReadWordCycles(34071556u);
                // On the zero path, 200 is written at offset 80 from a fixed address, and control
                // then jumps over the FUN_020806CC block straight to the epilogue.
                ctx.R0 = 35276784u;
                uint _0205cea8 = (200u);
                (ctx.N, ctx.Z) = ((_0205cea8 >> 31) != 0, _0205cea8 == 0);
                ctx.R1 = _0205cea8;
                Write32(ctx.R0 + 80, ctx.R1);
                Cycles += JumpCycles(34071550u, true);
                goto Schedule_0207E45C;
                Schedule_0207E458:
                Cycles += FetchCycles(34071520u, 4, true);
                // Reached on a nonzero result or by resume: the words at SP+4 and SP become R0 and
                // R1 for FUN_020806CC.
                ctx.R0 = Word(ctx.R13 + 4);
                ctx.R1 = Word(ctx.R13);
                Cycles += JumpCycles(34080460u, true);
                ctx.R14 = 34071551u;
                PushActiveCall(34071550u);
                Funcs.FUN_020806CC(ctx);
                PopActiveCall();
                if (IsUnwinding) if (!TryResumeAt(34071550u)) return;
                Schedule_0207E45C:
                Cycles += 1 + FetchCycles(34071520u, 1, true) + FetchCycles(34071552u, 1, true);
                // The 24-byte local area is released first so the four saved words sit at SP
                // again; R4 to R6 are then restored, and the popped word decides where control
                // goes.
                uint r13_4 = ctx.R13 + 24u;
                ctx.R13 = r13_4;
                uint r13_7 = r13_4;
                ctx.R4 = Read32(r13_7);
                ctx.R5 = Read32(r13_7 + 4);
                ctx.R6 = Read32(r13_7 + 8);
                uint r14_2 = Read32(r13_7 + 12);
                Cycles -= SequentialSaving(r13_7, 4, false);
                ctx.R13 = r13_4 + 16u;
                Cycles += JumpCycles(r14_2, (r14_2 & 1u) != 0);
                // A popped address matching one of the two labelled sites continues there. Any
                // other address inside the 78-byte window raises JumpError, and everything else
                // leaves through IndirectJump and TailJump.
                if ((r14_2 & 0xFFFFFFFEu) != ret) {
                    uint target = r14_2 & 0xFFFFFFFEu;
                    if (target == 34071542u) goto Schedule_0207E458;
                    if (target == 34071550u) goto Schedule_0207E45C;
                    if ((target - (34071482u)) < 78u) throw JumpError("FUN_0207E3B8", 34071552u, r14_2);
                    uint tailCallRet = ctx.R14;
                    IndirectJump(ctx, r14_2);
                    TailJump(ctx, tailCallRet, ret);
                }
                // CPSR bit 5 follows bit 0 of the popped address, as in the first routine.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((r14_2 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
