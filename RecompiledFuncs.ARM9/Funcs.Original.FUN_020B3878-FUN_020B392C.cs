/*
 * Two routines of ARM9 Thumb code run against the CPU state in ctx, emulated memory and the cycle
 * scheduler. FUN_020B3878 takes an object pointer in R0 and a value in R1 and passes the word at
 * object+4 to FUN_02026CE8 if it is nonzero. It then picks one of three 160-byte stack buffers by
 * the object's address and by FUN_02026E10, runs FUN_0202E01C, FUN_0202DD10 and FUN_0202E040 on
 * that buffer, stores the FUN_0202DD10 result at object+4, and checks that word with FUN_0201B574,
 * clearing it on a zero result. FUN_020B392C gets a pointer from FUN_02059D88 and calls
 * FUN_0202AEC8 with four register and three stack arguments built from its inputs. Both methods
 * share the same entry, resume, call and return protocol through Recomp.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Saves R4–R6 and the return address, then reserves 480 bytes of locals. Every path that
        /// finishes normally reaches the single epilogue at L_020B3922, which undoes both stack
        /// adjustments before popping the saved PC.
        /// </summary>
        public static void FUN_020B3878(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B3878);
            // The caller's return address with its Thumb bit cleared. The epilogue compares the
            // popped PC with it to tell a plain return from a jump elsewhere.
            var entryTarget = ctx.R14 & ~1u;
            // When a resume is pending, execution re-enters at the label just after the matching
            // call and skips the prologue. Each label is the return address of one BL below, one
            // less than the odd value put in R14 (0x020B388B becomes 0x020B388A).
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B388A)) goto L_020B388A;
                if (Recomp.TakePendingResume(0x020B38A0)) goto L_020B38A0;
                if (Recomp.TakePendingResume(0x020B38B2)) goto L_020B38B2;
                if (Recomp.TakePendingResume(0x020B38BC)) goto L_020B38BC;
                if (Recomp.TakePendingResume(0x020B38C4)) goto L_020B38C4;
                if (Recomp.TakePendingResume(0x020B38C6)) goto L_020B38C6;
                if (Recomp.TakePendingResume(0x020B38D4)) goto L_020B38D4;
                if (Recomp.TakePendingResume(0x020B38DC)) goto L_020B38DC;
                if (Recomp.TakePendingResume(0x020B38E4)) goto L_020B38E4;
                if (Recomp.TakePendingResume(0x020B38E6)) goto L_020B38E6;
                if (Recomp.TakePendingResume(0x020B38F4)) goto L_020B38F4;
                if (Recomp.TakePendingResume(0x020B38FE)) goto L_020B38FE;
                if (Recomp.TakePendingResume(0x020B3906)) goto L_020B3906;
                if (Recomp.TakePendingResume(0x020B3910)) goto L_020B3910;
                if (Recomp.TakePendingResume(0x020B391A)) goto L_020B391A;
                if (Recomp.TakePendingResume(0x020B3922)) goto L_020B3922;
            }
            // Charges fetch time for the seven instructions from PUSH to BEQ. Four of them
            // (0x020B3878–0x020B387E) lie in the 32-byte line at 0x020B3860 and three in the line
            // at 0x020B3880; later blocks charge per line the same way.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3860, 4, true) + CPUTiming.FetchCycles(0x020B3880, 3, true);
            Recomp.NoteBlock(ctx, 0x020B3878);
            // Pending scheduler events run here, before the block touches memory, once the cycle
            // count reaches the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020B3878);
            // sp and sp_0 are scratch addresses for the pushed and popped words; ctx.R13 itself is
            // moved separately.
            uint sp, sp_0;
            uint r15;
            // PUSH {r4, r5, r6, lr}
            sp = (ctx.R13) - 16u;
            Memory.Write32(sp, ctx.R4);
            Memory.Write32(sp + 4u, ctx.R5);
            Memory.Write32(sp + 8u, ctx.R6);
            Memory.Write32(sp + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, true);
            // R13 is lowered only after the four stores, which use the precomputed sp.
            ctx.R13 = (ctx.R13) - 16u;
            // Reserves 480 bytes of locals: three 160-byte buffers at sp+320, sp+160 and sp+0, one
            // for each of the three paths below.
            ctx.R13 = (ctx.R13) - 480u;
            // R5 keeps the object pointer and R4 the second argument across all calls, since
            // callees preserve R4–R7 under the ARM calling convention.
            ctx.R5 = ctx.R0;
            // LDR r0, [r5, #4]
            ctx.R0 = Loads.Word((uint)((ctx.R5) + 4u));
            ctx.R4 = ctx.R1;
            // CMP r0, #0
            {
                var lhs = ctx.R0;
                var rhs = 0u;
                // With rhs 0, C is always set and V always clear, so only N and Z depend on the
                // loaded word.
                var res = unchecked(lhs - rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (((lhs ^ rhs) & (lhs ^ res)) >> 31) != 0u;
            }
            // BEQ 0x020b388a
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B388A, true);
                goto L_020B388A;
            }
            // Charges the two halfwords of the BL pair plus the jump into the callee.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3880, 2, true) + CPUTiming.JumpCycles(0x02026CE8, true);
            // BL 0x02026ce8
            ctx.R14 = 0x020B388B;
            Recomp.PushActiveCall(0x020B388A);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            // If the callee left an unwind in progress and TryResumeAt does not take this return
            // address, the method returns at once without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B388A))
                return;
            L_020B388A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3880, 4, true);
            // MOV r0, #2
            ctx.R0 = 2u;
            // LSL r0, r0, #0x18
            ctx.R0 = (ctx.R0) << 24;
            // CMP r5, r0
            {
                var lhs = ctx.R5;
                var rhs = ctx.R0;
                // Only C is computed, since BCC reads nothing else.
                ctx.C = lhs >= rhs;
            }
            // BCC 0x020b38e6
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B38E6, true);
                goto L_020B38E6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3880, 4, true);
            // MOV r0, #9
            ctx.R0 = 9u;
            // LSL r0, r0, #0x16
            ctx.R0 = (ctx.R0) << 22;
            // CMP r5, r0
            {
                var lhs = ctx.R5;
                var rhs = ctx.R0;
                var res = unchecked(lhs - rhs);
                ctx.Z = res == 0u;
                ctx.C = lhs >= rhs;
            }
            // BHI 0x020b38e6
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B38E6, true);
                goto L_020B38E6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3880, 3, true);
            // ADD r0, r5, #0
            {
                var lhs = ctx.R5;
                var rhs = 0u;
                // With rhs 0, res equals lhs, so C and V come out clear and N and Z follow the
                // pointer now placed in R0.
                var res = unchecked(lhs + rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = ((~(lhs ^ rhs) & (lhs ^ res)) >> 31) != 0u;
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E10, true);
            // BL 0x02026e10
            ctx.R14 = 0x020B38A1;
            Recomp.PushActiveCall(0x020B38A0);
            Funcs.FUN_02026E10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B38A0))
                return;
            L_020B38A0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B38A0, 2, true);
            // CMP r0, #0
            {
                var lhs = ctx.R0;
                var rhs = 0u;
                var res = unchecked(lhs - rhs);
                ctx.Z = res == 0u;
            }
            // BEQ 0x020b38c6
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B38C6, true);
                goto L_020B38C6;
            }
            // ReadWordCycles charges the literal-pool load at 0x020B3928, whose value 0x020FAB44
            // is placed directly in R2 and then dereferenced.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B38A0, 7, true) + CPUTiming.ReadWordCycles(0x020B3928);
            // LDR r2, [pc, #0x80]
            ctx.R2 = 0x020FAB44u;
            // ADD r6, sp, #0x140
            ctx.R6 = (ctx.R13) + 320u;
            // R2 receives the word stored at 0x020FAB44 and becomes the third argument to
            // FUN_0202E01C, after the buffer in R0 and the saved second argument in R1.
            ctx.R2 = Loads.Word(ctx.R2);
            // ADD r0, r6, #0
            ctx.R0 = ctx.R6;
            // ADD r1, r4, #0
            {
                var lhs = ctx.R4;
                var rhs = 0u;
                var res = unchecked(lhs + rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = ((~(lhs ^ rhs) & (lhs ^ res)) >> 31) != 0u;
                ctx.R1 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01C, true);
            // BL 0x0202e01c
            ctx.R14 = 0x020B38B3;
            Recomp.PushActiveCall(0x020B38B2);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B38B2))
                return;
            L_020B38B2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B38A0, 5, true);
            // MOV r1, #0
            ctx.R1 = 0u;
            // ADD r0, r6, #0
            {
                var lhs = ctx.R6;
                var rhs = 0u;
                var res = unchecked(lhs + rhs);
                // Only C and V are updated here, because the MVN that follows overwrites N and Z.
                ctx.C = res < lhs;
                ctx.V = ((~(lhs ^ rhs) & (lhs ^ res)) >> 31) != 0u;
                ctx.R0 = res;
            }
            // MVN r1, r1
            {
                // MVN of 0 gives R1 = 0xFFFFFFFF as the second argument to FUN_0202DD10, alongside
                // the buffer in R0.
                var res = ~ctx.R1;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.R1 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DD10, true);
            // BL 0x0202dd10
            ctx.R14 = 0x020B38BD;
            Recomp.PushActiveCall(0x020B38BC);
            Funcs.FUN_0202DD10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B38BC))
                return;
            L_020B38BC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B38A0, 2, true) + CPUTiming.FetchCycles(0x020B38C0, 2, true);
            // STR r0, [r5, #4]
            Memory.Write32((uint)((ctx.R5) + 4u), ctx.R0);
            // ADD r0, r6, #0
            {
                var lhs = ctx.R6;
                var rhs = 0u;
                var res = unchecked(lhs + rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = ((~(lhs ^ rhs) & (lhs ^ res)) >> 31) != 0u;
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
            // BL 0x0202e040
            ctx.R14 = 0x020B38C5;
            Recomp.PushActiveCall(0x020B38C4);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B38C4))
                return;
            L_020B38C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B38C0, 1, true) + CPUTiming.JumpCycles(0x020B3906, true);
            // B 0x020b3906
            goto L_020B3906;
            // The second path, taken when the object lies in 0x02000000–0x02400000 and
            // FUN_02026E10 returned zero. It follows the first path's call sequence, but with the
            // buffer at sp+160 and R1 = 1.
            L_020B38C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B38C0, 7, true) + CPUTiming.ReadWordCycles(0x020B3928);
            // LDR r2, [pc, #0x60]
            ctx.R2 = 0x020FAB44u;
            // ADD r6, sp, #0xa0
            ctx.R6 = (ctx.R13) + 160u;
            ctx.R2 = Loads.Word(ctx.R2);
            // ADD r0, r6, #0
            ctx.R0 = ctx.R6;
            // ADD r1, r4, #0
            {
                var lhs = ctx.R4;
                var rhs = 0u;
                var res = unchecked(lhs + rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = ((~(lhs ^ rhs) & (lhs ^ res)) >> 31) != 0u;
                ctx.R1 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01C, true);
            // BL 0x0202e01c
            ctx.R14 = 0x020B38D5;
            Recomp.PushActiveCall(0x020B38D4);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B38D4))
                return;
            L_020B38D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B38C0, 4, true);
            // ADD r0, r6, #0
            {
                var lhs = ctx.R6;
                var rhs = 0u;
                var res = unchecked(lhs + rhs);
                ctx.C = res < lhs;
                ctx.V = ((~(lhs ^ rhs) & (lhs ^ res)) >> 31) != 0u;
                ctx.R0 = res;
            }
            // MOV r1, #1
            {
                // This path passes 1 to FUN_0202DD10, where the other two paths pass 0xFFFFFFFF.
                var res = 1u;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.R1 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DD10, true);
            // BL 0x0202dd10
            ctx.R14 = 0x020B38DD;
            Recomp.PushActiveCall(0x020B38DC);
            Funcs.FUN_0202DD10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B38DC))
                return;
            L_020B38DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B38C0, 2, true) + CPUTiming.FetchCycles(0x020B38E0, 2, true);
            // STR r0, [r5, #4]
            Memory.Write32((uint)((ctx.R5) + 4u), ctx.R0);
            // ADD r0, r6, #0
            {
                var lhs = ctx.R6;
                var rhs = 0u;
                var res = unchecked(lhs + rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = ((~(lhs ^ rhs) & (lhs ^ res)) >> 31) != 0u;
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
            // BL 0x0202e040
            ctx.R14 = 0x020B38E5;
            Recomp.PushActiveCall(0x020B38E4);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B38E4))
                return;
            L_020B38E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B38E0, 1, true) + CPUTiming.JumpCycles(0x020B3906, true);
            // B 0x020b3906
            goto L_020B3906;
            // The third path, for object addresses outside 0x02000000–0x02400000. It runs the same
            // sequence as the first path using the buffer at sp+0 and R1 = 0xFFFFFFFF.
            L_020B38E6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B38E0, 7, true) + CPUTiming.ReadWordCycles(0x020B3928);
            // LDR r2, [pc, #0x40]
            ctx.R2 = 0x020FAB44u;
            // MOV r6, sp
            ctx.R6 = ctx.R13;
            ctx.R2 = Loads.Word(ctx.R2);
            // MOV r0, r6
            ctx.R0 = ctx.R6;
            // MOV r1, r4
            {
                var lhs = ctx.R4;
                var rhs = 0u;
                var res = unchecked(lhs + rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = ((~(lhs ^ rhs) & (lhs ^ res)) >> 31) != 0u;
                ctx.R1 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01C, true);
            // BL 0x0202e01c
            ctx.R14 = 0x020B38F5;
            Recomp.PushActiveCall(0x020B38F4);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B38F4))
                return;
            L_020B38F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B38E0, 5, true);
            // MOV r1, #0
            ctx.R1 = 0u;
            // MOV r0, r6
            {
                var lhs = ctx.R6;
                var rhs = 0u;
                var res = unchecked(lhs + rhs);
                ctx.C = res < lhs;
                ctx.V = ((~(lhs ^ rhs) & (lhs ^ res)) >> 31) != 0u;
                ctx.R0 = res;
            }
            // MVN r1, r1
            {
                var res = ~ctx.R1;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.R1 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DD10, true);
            // BL 0x0202dd10
            ctx.R14 = 0x020B38FF;
            Recomp.PushActiveCall(0x020B38FE);
            Funcs.FUN_0202DD10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B38FE))
                return;
            L_020B38FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B38E0, 1, true) + CPUTiming.FetchCycles(0x020B3900, 3, true);
            // STR r0, [r5, #4]
            Memory.Write32((uint)((ctx.R5) + 4u), ctx.R0);
            // MOV r0, r6
            {
                var lhs = ctx.R6;
                var rhs = 0u;
                var res = unchecked(lhs + rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = ((~(lhs ^ rhs) & (lhs ^ res)) >> 31) != 0u;
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
            // BL 0x0202e040
            ctx.R14 = 0x020B3907;
            // The return address of this call is the shared tail itself, so no branch is needed
            // afterwards.
            Recomp.PushActiveCall(0x020B3906);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3906))
                return;
            // Shared tail: FUN_0201B574 gets the word stored at object+4 in R0 and object+8 in R1.
            L_020B3906:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3900, 5, true);
            // LDR r0, [r5, #4]
            ctx.R0 = Loads.Word((uint)((ctx.R5) + 4u));
            // MOV r1, r5
            ctx.R1 = ctx.R5;
            // ADD r1, #8
            {
                var lhs = ctx.R1;
                var rhs = 8u;
                var res = unchecked(lhs + rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = ((~(lhs ^ rhs) & (lhs ^ res)) >> 31) != 0u;
                ctx.R1 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B574, true);
            // BL 0x0201b574
            ctx.R14 = 0x020B3911;
            Recomp.PushActiveCall(0x020B3910);
            Funcs.FUN_0201B574(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3910))
                return;
            L_020B3910:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3900, 2, true);
            // CMP r0, #0
            {
                var lhs = ctx.R0;
                var rhs = 0u;
                var res = unchecked(lhs - rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (((lhs ^ rhs) & (lhs ^ res)) >> 31) != 0u;
            }
            // BNE 0x020b3922
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B3922, true);
                goto L_020B3922;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3900, 3, true) + CPUTiming.JumpCycles(0x02026CE8, true);
            // LDR r0, [r5, #4]
            ctx.R0 = Loads.Word((uint)((ctx.R5) + 4u));
            // BL 0x02026ce8
            ctx.R14 = 0x020B391B;
            Recomp.PushActiveCall(0x020B391A);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B391A))
                return;
            L_020B391A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3900, 3, true) + CPUTiming.FetchCycles(0x020B3920, 1, true);
            // MOV r0, #0
            {
                var res = 0u;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.R0 = res;
            }
            // STR r0, [r5, #4]
            Memory.Write32((uint)((ctx.R5) + 4u), ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004C7C, true);
            // BL 0x02004c7c
            ctx.R14 = 0x020B3923;
            Recomp.PushActiveCall(0x020B3922);
            Funcs.FUN_02004C7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3922))
                return;
            L_020B3922:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B3920, 2, true);
            // ADD sp, #0x1e0
            ctx.R13 = (ctx.R13) + 480u;
            // POP {r4, r5, r6, pc}
            sp_0 = ctx.R13;
            ctx.R4 = Memory.Read32(sp_0);
            ctx.R5 = Memory.Read32(sp_0 + 4u);
            ctx.R6 = Memory.Read32(sp_0 + 8u);
            r15 = Memory.Read32(sp_0 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_0, 4, false);
            ctx.R13 = (ctx.R13) + 16u;
            // Bit 0 of the popped PC selects Thumb or ARM timing for the return jump.
            Scheduler.Cycles += CPUTiming.JumpCycles(r15, (r15 & 1) != 0);
            // A popped address equal to the entry return address is a normal return; L_Exit then
            // sets the CPSR Thumb bit from bit 0 of that value.
            if ((r15 & ~1u) == entryTarget) goto L_Exit;
            // A popped address naming one of this method's labels is followed inside the method.
            // Any other address in 0x020B387A–0x020B392B has no label and raises JumpError.
            switch (r15 & ~1u)
            {
                case 0x020B388A: goto L_020B388A;
                case 0x020B38C6: goto L_020B38C6;
                case 0x020B38E6: goto L_020B38E6;
                case 0x020B3906: goto L_020B3906;
                case 0x020B3922: goto L_020B3922;
            }
            var target = r15 & ~1u;
            if (target >= 0x020B387Au && target < 0x020B392Cu) throw Recomp.JumpError("FUN_020B3878", 0x020B3924, r15);
            // For an outside address, IndirectJump is handed r15, then TailJump gets the R14 value
            // read before that call together with the entry return address.
            var tailTarget = ctx.R14;
            Recomp.IndirectJump(ctx, r15);
            Recomp.TailJump(ctx, tailTarget, entryTarget);
            L_Exit:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((r15) & 1u) << 5), 0xFF);
            return;
        }
        
        /// <summary>
        /// Saves R1–R7 and LR in 32 bytes with no further locals. The three lowest slots, holding
        /// the saved R1–R3, are later overwritten with the stack arguments for FUN_0202AEC8.
        /// </summary>
        public static void FUN_020B392C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B392C);
            var entryTarget = ctx.R14 & ~1u;
            // There are two resume points, one after each call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B393C)) goto L_020B393C;
                if (Recomp.TakePendingResume(0x020B3954)) goto L_020B3954;
            }
            // Charges eight instructions in the line at 0x020B3920, from PUSH at 0x020B392C to the
            // BL pair ending at 0x020B393A.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3920, 8, true);
            Recomp.NoteBlock(ctx, 0x020B392C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020B392C);
            uint sp;
            uint r15;
            // PUSH {r1, r2, r3, r4, r5, r6, r7, lr}
            sp = (ctx.R13) - 32u;
            Memory.Write32(sp, ctx.R1);
            Memory.Write32(sp + 4u, ctx.R2);
            Memory.Write32(sp + 8u, ctx.R3);
            Memory.Write32(sp + 12u, ctx.R4);
            Memory.Write32(sp + 16u, ctx.R5);
            Memory.Write32(sp + 20u, ctx.R6);
            Memory.Write32(sp + 24u, ctx.R7);
            Memory.Write32(sp + 28u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 8, true);
            ctx.R13 = (ctx.R13) - 32u;
            // The four inputs are parked in R5, R4, R6 and R7 (from R0, R1, R2 and R3) so they
            // survive FUN_02059D88, which is called with R0 = 2.
            ctx.R5 = ctx.R0;
            // MOV r6, r2
            ctx.R6 = ctx.R2;
            // MOV r0, #2
            ctx.R0 = 2u;
            ctx.R4 = ctx.R1;
            // ADD r7, r3, #0
            {
                var lhs = ctx.R3;
                var rhs = 0u;
                var res = unchecked(lhs + rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = ((~(lhs ^ rhs) & (lhs ^ res)) >> 31) != 0u;
                ctx.R7 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02059D88, true);
            // BL 0x02059d88
            ctx.R14 = 0x020B393D;
            Recomp.PushActiveCall(0x020B393C);
            Funcs.FUN_02059D88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B393C))
                return;
            L_020B393C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B3920, 2, true) + CPUTiming.FetchCycles(0x020B3940, 10, true);
            // ADD r1, r5, r6
            ctx.R1 = (ctx.R5) + (ctx.R6);
            Memory.Write32(ctx.R13, ctx.R1);
            // ADD r1, r4, r7
            ctx.R1 = (ctx.R4) + (ctx.R7);
            Memory.Write32((uint)((ctx.R13) + 4u), ctx.R1);
            // MOV r1, #0
            ctx.R1 = 0u;
            Memory.Write32((uint)((ctx.R13) + 8u), ctx.R1);
            // LDR r0, [r0, #8]
            ctx.R0 = Loads.Word((uint)((ctx.R0) + 8u));
            // MOV r1, #0x20
            ctx.R1 = 32u;
            // MOV r2, r5
            ctx.R2 = ctx.R5;
            // ADD r3, r4, #0
            {
                var lhs = ctx.R4;
                var rhs = 0u;
                var res = unchecked(lhs + rhs);
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = ((~(lhs ^ rhs) & (lhs ^ res)) >> 31) != 0u;
                ctx.R3 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202AEC8, true);
            // BL 0x0202aec8
            ctx.R14 = 0x020B3955;
            Recomp.PushActiveCall(0x020B3954);
            Funcs.FUN_0202AEC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B3954))
                return;
            L_020B3954:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B3940, 1, true);
            // POP {r1, r2, r3, r4, r5, r6, r7, pc}
            var sp_0 = ctx.R13;
            ctx.R1 = Memory.Read32(sp_0);
            ctx.R2 = Memory.Read32(sp_0 + 4u);
            ctx.R3 = Memory.Read32(sp_0 + 8u);
            ctx.R4 = Memory.Read32(sp_0 + 12u);
            ctx.R5 = Memory.Read32(sp_0 + 16u);
            ctx.R6 = Memory.Read32(sp_0 + 20u);
            ctx.R7 = Memory.Read32(sp_0 + 24u);
            r15 = Memory.Read32(sp_0 + 28u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_0, 8, false);
            ctx.R13 = (ctx.R13) + 32u;
            Scheduler.Cycles += CPUTiming.JumpCycles(r15, (r15 & 1) != 0);
            // A return to the caller exits normally. This method has no labels a popped address
            // could name, so any address in 0x020B392E–0x020B3955 raises JumpError and anything
            // else goes through IndirectJump and TailJump.
            if ((r15 & ~1u) == entryTarget) goto L_Exit;
            {
                var target = r15 & ~1u;
                if (target >= 0x020B392Eu && target < 0x020B3956u) throw Recomp.JumpError("FUN_020B392C", 0x020B3954, r15);
            }
            var tailTarget = ctx.R14;
            Recomp.IndirectJump(ctx, r15);
            Recomp.TailJump(ctx, tailTarget, entryTarget);
            L_Exit:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((r15) & 1u) << 5), 0xFF);
            return;
        }
    }
}
