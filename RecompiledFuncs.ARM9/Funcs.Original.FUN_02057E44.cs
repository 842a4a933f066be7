/*
 * Saves R3–R6 and the return address, then reserves 12 bytes of stack for the incoming R2, the
 * word at offset 16 of the structure in R0, and the word at the caller's stack pointer. It then
 * calls FUN_02057E8C with the low two bits of the halfword at offset 22 in R1 and R3. After that
 * call it rereads the halfword and uses its bit 1 to pick one of two 16-byte rows of a
 * function-pointer table. It calls the entry indexed by the incoming R1 and restores the saved
 * registers. Labels L0–L3 let a suspended run resume after either call.
 */
using System.Numerics;
using LibRecomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9 {

    public static partial class Funcs {

        public static partial class Original {

            /// <summary>
            /// Recompiled function at 0x02057E44
            /// </summary>
            public static void FUN_02057E44(RecompContext ctx) {
                NoteEntry(0x02057E44);
                uint R14_last = ctx.R14 & ~1u;
                // When a suspended run is resumed, each pending address maps to the label just
                // after the matching call or branch, skipping the prologue that already ran.
                if (HasPendingResume) {
                    if (TakePendingResume(0x02057E68)) {
                        goto L0;
                    }
                    if (TakePendingResume(0x02057E74)) {
                        goto L1;
                    }
                    if (TakePendingResume(0x02057E76)) {
                        goto L2;
                    }
                    if (TakePendingResume(0x02057E82)) {
                        goto L3;
                    }
                }
                Cycles += FetchCycles(0x02057E40, 14, true) + FetchCycles(0x02057E60, 4, true);
                NoteBlock(ctx, 0x02057E44);
                if (Cycles >= NextEvent) {
                    HandleEvents(ctx, 0x02057E44);
                }
                uint oldSp = ctx.R13;
                uint pushBase = oldSp - 20;
                Write32(pushBase, ctx.R3);
                Write32(pushBase + 4, ctx.R4);
                Write32(pushBase + 8, ctx.R5);
                Write32(pushBase + 12, ctx.R6);
                Write32(pushBase + 16, ctx.R14);
                Cycles -= SequentialSaving(pushBase, 5, true);
                ctx.R13 = oldSp - 20;
                ctx.R13 = ctx.R13 - 12;
                Write32(ctx.R13, ctx.R2);
                ctx.R5 = ctx.R0;
                ctx.R0 = Word(ctx.R5 + 16);
                ctx.R4 = ctx.R1;
                Write32(ctx.R13 + 4, ctx.R0);
                // R13 is now 32 below its entry value, so offset 32 reads the word at the caller's
                // stack pointer, the first stack-passed argument.
                ctx.R0 = Word(ctx.R13 + 32);
                ctx.R2 = ctx.R3;
                Write32(ctx.R13 + 8, ctx.R0);
                ctx.R6 = Halfword(ctx.R5 + 22);
                uint addLhs = ctx.R4;
                uint addRhs = (uint)0;
                uint addSum = addLhs + addRhs;
                ctx.V = (int)((addLhs ^ addSum) & (addRhs ^ addSum)) < 0;
                ctx.R0 = addSum;
                // Shifting left and then right by 31 isolates one bit, so R1 gets bit 1 and R3
                // gets bit 0 of the halfword.
                ctx.R1 = ctx.R6 << 30;
                ctx.R3 = ctx.R6 << 31;
                ctx.R1 = ctx.R1 >> 31;
                uint shifted = ctx.R3 >> 31;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                ctx.C = (ctx.R3 & 0x40000000u) != 0u;
                ctx.R3 = shifted;
                Cycles += JumpCycles(0x02057E8Cu, true);
                // The odd return address marks the call as made from Thumb code. PushActiveCall
                // registers 0x02057E68, the address L0 resumes at.
                ctx.R14 = 0x02057E69u;
                PushActiveCall(0x02057E68u);
                Funcs.FUN_02057E8C(ctx);
                PopActiveCall();
                // While unwinding, return at once unless this call site is the one to resume at.
                if (IsUnwinding && !TryResumeAt(0x02057E68u)) {
                    return;
                }
                L0:
                Cycles += FetchCycles(0x02057E60, 4, true);
                // The halfword is read from memory again rather than taken from R6. Its bit 1
                // becomes 1 or 0 in R0 on the two paths below.
                ctx.R0 = Halfword(ctx.R5 + 22);
                ctx.R0 = ctx.R0 << 30;
                uint flagBit = ctx.R0 >> 31;
                ctx.Z = flagBit == 0;
                ctx.R0 = flagBit;
                if (ctx.Z) {
                    Cycles += JumpCycles(0x02057E74, true);
                } else {
                    Cycles += FetchCycles(0x02057E60, 2, true);
                    ctx.R0 = (uint)1;
                    Cycles += JumpCycles(0x02057E76, true);
                    goto L2;
                }
                L1:
                Cycles += FetchCycles(0x02057E60, 1, true);
                ctx.R0 = (uint)0;
                L2:
                Cycles += FetchCycles(0x02057E60, 5, true) + FetchCycles(0x02057E80, 1, true);
                // The row offset is 0 or 16 bytes and the entry offset is the incoming R1 times 4.
                // For example, bit 1 set and index 2 load from 0x020E4330 + 16 + 8 = 0x020E4348.
                ctx.R2 = ctx.R0 << 4;
                Cycles += ReadWordCycles(0x02057E88);
                ctx.R0 = 0x020E4330u;
                ctx.R1 = ctx.R4 << 2;
                uint tableBase = ctx.R0;
                uint tableOffset = ctx.R2;
                uint tableAddr = tableBase + tableOffset;
                ctx.N = (int)tableAddr < 0;
                ctx.Z = tableAddr == 0;
                ctx.C = tableAddr < tableBase;
                ctx.V = (int)((tableBase ^ tableAddr) & (tableOffset ^ tableAddr)) < 0;
                ctx.R0 = tableAddr;
                ctx.R0 = Word(ctx.R1 + ctx.R0);
                uint callTarget = ctx.R0;
                ctx.R14 = 0x02057E83u;
                Cycles += JumpCycles(callTarget, (callTarget & 1u) != 0u);
                ctx.R14 = 0x02057E83u;
                // The loaded pointer is called through LookupFunc with R0 still holding that
                // pointer.
                LookupFunc(callTarget)(ctx);
                if (IsUnwinding && !TryResumeAt(0x02057E82u)) {
                    return;
                }
                L3:
                Cycles += 1L + FetchCycles(0x02057E80, 2, true);
                ctx.R13 = ctx.R13 + 12;
                uint popSp = ctx.R13;
                uint popBase = popSp;
                ctx.R3 = Read32(popBase);
                ctx.R4 = Read32(popBase + 4);
                ctx.R5 = Read32(popBase + 8);
                ctx.R6 = Read32(popBase + 12);
                uint returnTarget = Read32(popBase + 16);
                Cycles -= SequentialSaving(popBase, 5, false);
                ctx.R13 = popSp + 20;
                Cycles += JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
                // The return address was popped into PC. A match with the entry return address is
                // an ordinary return, and its bit 0 sets the Thumb state.
                if ((returnTarget & ~1u) == R14_last) {
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnTarget & 1u) << 5, 255);
                    return;
                }
                // Targets inside this function go to their labels, and other addresses in its
                // range raise a jump error. Anything else becomes an indirect tail jump.
                switch (returnTarget & ~1u) {
                case 0x02057E74u:
                    goto L1;
                case 0x02057E76u:
                    goto L2;
                case 0x02057E82u:
                    goto L3;
                }
                if ((returnTarget & ~1u) - 0x02057E46u < 70u) {
                    throw JumpError("FUN_02057E44", 0x02057E84u, returnTarget);
                }
                uint savedLr = ctx.R14;
                IndirectJump(ctx, returnTarget);
                TailJump(ctx, savedLr, R14_last);
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnTarget & 1u) << 5, 255);
            }

        }
    }
}
