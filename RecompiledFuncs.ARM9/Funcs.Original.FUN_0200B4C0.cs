/*
 * Runs one guest routine on a RecompContext. The routine takes a value in R0 and a structure
 * pointer in R1 and checks both against a status from FUN_0200ACE8. It then calls FUN_0200B54C,
 * FUN_0200AB88, FUN_02003B9C and FUN_0200ABE0 in turn and leaves a status in R0. Registers and
 * flags live in ctx, the stack goes through Read32/Write32, and each block charges CPUTiming
 * cycles to Scheduler.Cycles. Each call is bracketed by PushActiveCall/PopActiveCall, so an unwind
 * can leave the method and a later entry with a pending resume can jump to the label after that
 * call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Result in R0: 6 when R1 is zero, when the structure fails its checks, or when either
        /// computed sum exceeds 512. A nonzero status from FUN_0200ACE8 or FUN_0200ABE0 is passed
        /// through unchanged. Otherwise the result is 2, which is what a zero from FUN_0200ABE0
        /// becomes.
        /// </summary>
        public static void FUN_0200B4C0(RecompContext ctx) {
            Recomp.NoteEntry(33600704);
            // The caller's return address is captured before any bl overwrites R14. The low bit is
            // cleared so that each pop can compare the popped PC against it without regard to the
            // state bit.
            uint returnPC = ctx.R14 & ~1u;
            // On re-entry after an unwind, the pending resume address selects the label just after
            // the call that was active. Each address tested here is the same one passed to
            // PushActiveCall and TryResumeAt at that call, so the three must be kept in step.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33600718)) goto L0;
                if (Recomp.TakePendingResume(33600730)) goto L1;
                if (Recomp.TakePendingResume(33600746)) goto L2;
                if (Recomp.TakePendingResume(33600756)) goto L3;
                if (Recomp.TakePendingResume(33600776)) goto L4;
                if (Recomp.TakePendingResume(33600788)) goto L5;
                if (Recomp.TakePendingResume(33600792)) goto L6;
                if (Recomp.TakePendingResume(33600798)) goto L7;
                if (Recomp.TakePendingResume(33600806)) goto L8;
                if (Recomp.TakePendingResume(33600814)) goto L9;
                if (Recomp.TakePendingResume(33600826)) goto L10;
                if (Recomp.TakePendingResume(33600836)) goto L11;
                if (Recomp.TakePendingResume(33600842)) goto L12;
            }
            // Cycles for the entry block are charged before the event check, so events that fall
            // due during the block are handled first.
            Scheduler.Cycles += CPUTiming.FetchCycles(33600704, 7, true);
            Recomp.NoteBlock(ctx, 33600704);
            // Pending scheduler events are only serviced here at entry. Later blocks add cycles
            // without checking.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33600704);
            // stmdb sp!, {r3, r4, r5, lr}
            {
                // Full-descending push: with R13 = 1000, R3 goes to 984, R4 to 988, R5 to 992 and
                // R14 to 996, and R13 ends at 984. Every ldmia below reverses exactly this layout.
                uint addr = ctx.R13;
                uint newBase = addr - 16;
                Write32(newBase, ctx.R3);
                Write32(newBase + 4, ctx.R4);
                Write32(newBase + 8, ctx.R5);
                Write32(newBase + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(newBase, 4, true);
                ctx.R13 = newBase;
            }
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // adds r4, r1, #0
            {
                // Adding zero copies R1 unchanged. It leaves C false and V false, because the
                // result equals val1.
                var val1 = ctx.R1;
                var val2 = 0u;
                var result = val1 + val2;
                ctx.C = result < val1;
                ctx.V = (int)((val1 ^ result) & (val2 ^ result)) < 0;
                ctx.R4 = result;
            }
            // movs r0, #1
            ctx.R0 = 1u;
            // movs r1, #2
            {
                var result = 2u;
                ctx.N = (int)((int)result) < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
            }
            // Branch cost is charged for the call target before the call itself runs.
            Scheduler.Cycles += CPUTiming.JumpCycles(33598696, true);
            // bl FUN_0200ace8
            {
                // The return address is the resume point plus one. The set low bit marks the call
                // as returning into Thumb state, as the CPSR write at each return expects.
                ctx.R14 = 33600719;
                Recomp.PushActiveCall(33600718);
                FUN_0200ACE8(ctx);
                Recomp.PopActiveCall();
                // While unwinding, the method returns at once unless this call site is the resume
                // target. This passes the unwind on to its own caller.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33600718)) return;
            }
        // R0 now holds the status that FUN_0200ACE8 returned for arguments 1 and 2.
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33600704, 2, true);
            // cmp r0, #0
            {
                var val1 = ctx.R0;
                var val2 = 0u;
                var result = val1 - val2;
                ctx.N = (int)((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = val1 >= val2;
                ctx.V = (int)((val1 ^ val2) & (val1 ^ result)) < 0;
            }
            // bne L_0200B54A
            if (!ctx.Z) {
                // A nonzero status from FUN_0200ACE8 goes straight to the final pop with R0
                // untouched, so the caller receives that status as the result.
                Scheduler.Cycles += CPUTiming.JumpCycles(33600842, true);
                goto L12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33600704, 2, true);
            // cmp r4, #0
            {
                var val1 = ctx.R4;
                var val2 = 0u;
                var result = val1 - val2;
                ctx.Z = result == 0;
                ctx.C = val1 >= val2;
                ctx.V = (int)((val1 ^ val2) & (val1 ^ result)) < 0;
            }
            // bne L_0200B4DA
            if (!ctx.Z) {
                // A null R1 (R4) falls through and returns 6. A non-null one goes on to the
                // structure checks.
                Scheduler.Cycles += CPUTiming.JumpCycles(33600730, true);
                goto L1;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33600704, 2, true);
            // movs r0, #6
            {
                var result = 6u;
                ctx.N = (int)((int)result) < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
            // ldmia sp!, {r3, r4, r5, pc}
            {
                // This pop undoes the entry push. It restores R3 to R5 and reads the saved R14 as
                // the new PC.
                uint addr = ctx.R13;
                ctx.R3 = Read32(addr);
                ctx.R4 = Read32(addr + 4);
                ctx.R5 = Read32(addr + 8);
                var newPC = Read32(addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                ctx.R13 = addr + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1u) != 0);
                // When the popped PC is not the caller's address, it is dispatched instead of
                // returned to. Targets that are labels here jump directly.
                if ((newPC & ~1u) != returnPC) {
                    switch (newPC & ~1u) {
                        case 33600730: goto L1;
                        case 33600746: goto L2;
                        case 33600756: goto L3;
                        case 33600776: goto L4;
                        case 33600788: goto L5;
                        case 33600792: goto L6;
                        case 33600826: goto L10;
                        case 33600842: goto L12;
                    }
                    // Unsigned subtraction makes this a range test. An address from 33600706 up to
                    // 137 bytes past it lies inside this routine but matches no label, so it
                    // throws. An address below 33600706 wraps to a huge value and passes on to
                    // IndirectJump. The second argument differs at each pop site.
                    if ((newPC & ~1u) - 33600706 < 0x8A) throw Recomp.JumpError("FUN_0200B4C0", 33600728, newPC);
                    // R14 is read before IndirectJump runs, because the jumped-to code may change
                    // it. TailJump then uses both the saved value and returnPC.
                    uint lr = ctx.R14;
                    Recomp.IndirectJump(ctx, newPC);
                    Recomp.TailJump(ctx, lr, returnPC);
                }
                // Bit 5 of the CPSR (T) is set from the low bit of the return address, so the
                // caller resumes in the state it called from.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (newPC & 1) << 5, 255);
                return;
            }
        // Checks the structure's header. When the halfword at offset 4 is nonzero, the word at
        // offset 0 must also be nonzero, or the routine returns 6.
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33600704, 3, true);
            // ldrh r0, [r4, #4]
            ctx.R0 = Halfword(ctx.R4 + 4);
            // cmp r0, #0
            ctx.Z = ctx.R0 == 0;
            // beq L_0200B4EA
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33600746, true);
                goto L2;
            }
            // Only reached when the halfword at offset 4 is nonzero.
            Scheduler.Cycles += CPUTiming.FetchCycles(33600736, 3, true);
            // ldr r0, [r4]
            ctx.R0 = Word(ctx.R4);
            // cmp r0, #0
            {
                var val1 = ctx.R0;
                var val2 = 0u;
                var result = val1 - val2;
                ctx.Z = result == 0;
                ctx.C = val1 >= val2;
                ctx.V = (int)((val1 ^ val2) & (val1 ^ result)) < 0;
            }
            // bne L_0200B4EA
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33600746, true);
                goto L2;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33600736, 2, true);
            // movs r0, #6
            {
                var result = 6u;
                ctx.N = (int)((int)result) < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
            // ldmia sp!, {r3, r4, r5, pc}
            {
                // This return path has the same pop and dispatch as the first one, apart from the
                // site argument passed to JumpError.
                uint addr = ctx.R13;
                ctx.R3 = Read32(addr);
                ctx.R4 = Read32(addr + 4);
                ctx.R5 = Read32(addr + 8);
                var newPC = Read32(addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                ctx.R13 = addr + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1u) != 0);
                if ((newPC & ~1u) != returnPC) {
                    switch (newPC & ~1u) {
                        case 33600730: goto L1;
                        case 33600746: goto L2;
                        case 33600756: goto L3;
                        case 33600776: goto L4;
                        case 33600788: goto L5;
                        case 33600792: goto L6;
                        case 33600826: goto L10;
                        case 33600842: goto L12;
                    }
                    if ((newPC & ~1u) - 33600706 < 0x8A) throw Recomp.JumpError("FUN_0200B4C0", 33600744, newPC);
                    uint lr = ctx.R14;
                    Recomp.IndirectJump(ctx, newPC);
                    Recomp.TailJump(ctx, lr, returnPC);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (newPC & 1) << 5, 255);
                return;
            }
        // R2 keeps the halfword at offset 0x14 until the second bound check at L4, where it again
        // selects the added margin.
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33600736, 4, true);
            // ldrh r2, [r4, #0x14]
            ctx.R2 = Halfword(ctx.R4 + 20);
            // movs r1, #0x2a
            ctx.R1 = 42u;
            // cmp r2, #0
            ctx.Z = ctx.R2 == 0;
            // bne L_0200B4F4
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33600756, true);
                goto L3;
            }
            // Only reached when the halfword at offset 0x14 is zero, so the margin becomes 0
            // instead of 42.
            Scheduler.Cycles += CPUTiming.FetchCycles(33600736, 1, true);
            // mov r1, #0
            ctx.R1 = 0u;
        // First bound check: the halfword at 0x34 plus the margin against 2 << 8 = 512. For
        // example, 480 plus 42 gives 522, which is above 512 and returns 6. With a zero at 0x14
        // the sum stays 480 and the routine goes on.
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33600736, 6, true);
            // ldrh r0, [r4, #0x34]
            ctx.R0 = Halfword(ctx.R4 + 52);
            // adds r1, r0, r1
            ctx.R1 = ctx.R0 + ctx.R1;
            // movs r0, #2
            ctx.R0 = 2u;
            // lsls r0, r0, #8
            ctx.R0 = ctx.R0 << 8;
            // cmp r1, r0
            {
                var val1 = ctx.R1;
                var val2 = ctx.R0;
                var result = val1 - val2;
                ctx.N = (int)((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = val1 >= val2;
                ctx.V = (int)((val1 ^ val2) & (val1 ^ result)) < 0;
            }
            // bgt L_0200B514
            if (!ctx.Z && (ctx.N == ctx.V)) {
                // The sums are at most 65535 + 42, so they are never negative, and this signed
                // greater-than acts as a plain one.
                Scheduler.Cycles += CPUTiming.JumpCycles(33600788, true);
                goto L5;
            }
            // R2 still holds the halfword at 0x14. A nonzero value keeps a margin of 6 for the
            // second check.
            Scheduler.Cycles += CPUTiming.FetchCycles(33600768, 3, true);
            // movs r1, #6
            ctx.R1 = 6u;
            // cmp r2, #0
            ctx.Z = ctx.R2 == 0;
            // bne L_0200B508
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33600776, true);
                goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33600768, 1, true);
            // mov r1, #0
            ctx.R1 = 0u;
        // Second bound check: the halfword at 0x36 plus 6 or 0, against 512. A sum of 512 or less
        // goes on to L6. A larger sum falls through into L5 and returns 6.
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33600768, 6, true);
            // ldrh r0, [r4, #0x36]
            ctx.R0 = Halfword(ctx.R4 + 54);
            // adds r1, r0, r1
            ctx.R1 = ctx.R0 + ctx.R1;
            // movs r0, #2
            ctx.R0 = 2u;
            // lsls r0, r0, #8
            ctx.R0 = ctx.R0 << 8;
            // cmp r1, r0
            {
                var val1 = ctx.R1;
                var val2 = ctx.R0;
                var result = val1 - val2;
                ctx.N = (int)((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = val1 >= val2;
                ctx.V = (int)((val1 ^ val2) & (val1 ^ result)) < 0;
            }
            // ble L_0200B518
            if (ctx.Z || (ctx.N != ctx.V)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33600792, true);
                goto L6;
            }
        // Reached from the first bound check by a jump, and from the second bound check by falling
        // through when its sum is over 512.
        L5:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33600768, 2, true);
            // movs r0, #6
            {
                var result = 6u;
                ctx.N = (int)((int)result) < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
            // ldmia sp!, {r3, r4, r5, pc}
            {
                uint addr = ctx.R13;
                ctx.R3 = Read32(addr);
                ctx.R4 = Read32(addr + 4);
                ctx.R5 = Read32(addr + 8);
                var newPC = Read32(addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                ctx.R13 = addr + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1u) != 0);
                if ((newPC & ~1u) != returnPC) {
                    switch (newPC & ~1u) {
                        case 33600730: goto L1;
                        case 33600746: goto L2;
                        case 33600756: goto L3;
                        case 33600776: goto L4;
                        case 33600788: goto L5;
                        case 33600792: goto L6;
                        case 33600826: goto L10;
                        case 33600842: goto L12;
                    }
                    if ((newPC & ~1u) - 33600706 < 0x8A) throw Recomp.JumpError("FUN_0200B4C0", 33600790, newPC);
                    uint lr = ctx.R14;
                    Recomp.IndirectJump(ctx, newPC);
                    Recomp.TailJump(ctx, lr, returnPC);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (newPC & 1) << 5, 255);
                return;
            }
        // All checks have passed. R4 is passed to FUN_0200B54C as its only argument.
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33600768, 3, true);
            // adds r0, r4, #0
            {
                var val1 = ctx.R4;
                var val2 = 0u;
                var result = val1 + val2;
                ctx.N = (int)((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < val1;
                ctx.V = (int)((val1 ^ result) & (val2 ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33600844, true);
            // bl FUN_0200b54c
            {
                ctx.R14 = 33600799;
                Recomp.PushActiveCall(33600798);
                FUN_0200B54C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33600798)) return;
            }
        // FUN_0200AB88 gets 7 and the routine's first argument, which R5 has kept since entry.
        // Both registers are callee-saved, which is why they survive the earlier calls.
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33600768, 1, true) + CPUTiming.FetchCycles(33600800, 3, true);
            // movs r0, #7
            ctx.R0 = 7u;
            // adds r1, r5, #0
            {
                var val1 = ctx.R5;
                var val2 = 0u;
                var result = val1 + val2;
                ctx.N = (int)((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < val1;
                ctx.V = (int)((val1 ^ result) & (val2 ^ result)) < 0;
                ctx.R1 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33598344, true);
            // bl FUN_0200ab88
            {
                ctx.R14 = 33600807;
                Recomp.PushActiveCall(33600806);
                FUN_0200AB88(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33600806)) return;
            }
        // FUN_02003B9C gets the structure pointer and 64.
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33600800, 4, true);
            // adds r0, r4, #0
            {
                var val1 = ctx.R4;
                var val2 = 0u;
                var result = val1 + val2;
                ctx.C = result < val1;
                ctx.V = (int)((val1 ^ result) & (val2 ^ result)) < 0;
                ctx.R0 = result;
            }
            // movs r1, #0x40
            {
                var result = 64u;
                ctx.N = (int)((int)result) < 0;
                ctx.Z = result == 0;
                ctx.R1 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33569692, false);
            // bl FUN_02003b9c
            {
                ctx.R14 = 33600815;
                Recomp.PushActiveCall(33600814);
                FUN_02003B9C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33600814)) return;
            }
        // When the halfword at offset 4 is nonzero, FUN_02003B9C runs again with the word at
        // offset 0 in R0 and that halfword in R1. A zero halfword skips this second call.
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33600800, 3, true);
            // ldrh r1, [r4, #4]
            ctx.R1 = Halfword(ctx.R4 + 4);
            // cmp r1, #0
            {
                var val1 = ctx.R1;
                var val2 = 0u;
                var result = val1 - val2;
                ctx.N = (int)((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = val1 >= val2;
                ctx.V = (int)((val1 ^ val2) & (val1 ^ result)) < 0;
            }
            // beq L_0200B53A
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33600826, true);
                goto L10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33600800, 3, true);
            // ldr r0, [r4]
            ctx.R0 = Word(ctx.R4);
            // R1 still holds the halfword at offset 4 from the test above, so it serves as the
            // second argument.
            Scheduler.Cycles += CPUTiming.JumpCycles(33569692, false);
            // bl FUN_02003b9c
            {
                ctx.R14 = 33600827;
                Recomp.PushActiveCall(33600826);
                FUN_02003B9C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33600826)) return;
            }
        // FUN_0200ABE0 gets 7, 1 and the structure pointer. Its status decides the final result.
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33600800, 3, true) + CPUTiming.FetchCycles(33600832, 2, true);
            // movs r0, #7
            ctx.R0 = 7u;
            // movs r1, #1
            ctx.R1 = 1u;
            // adds r2, r4, #0
            {
                var val1 = ctx.R4;
                var val2 = 0u;
                var result = val1 + val2;
                ctx.N = (int)((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < val1;
                ctx.V = (int)((val1 ^ result) & (val2 ^ result)) < 0;
                ctx.R2 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33598432, true);
            // bl FUN_0200abe0
            {
                ctx.R14 = 33600837;
                Recomp.PushActiveCall(33600836);
                FUN_0200ABE0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33600836)) return;
            }
        // A nonzero status from FUN_0200ABE0 goes to the final pop unchanged. A zero status is
        // replaced by 2.
        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(33600832, 2, true);
            // cmp r0, #0
            {
                var val1 = ctx.R0;
                var val2 = 0u;
                var result = val1 - val2;
                ctx.N = (int)((int)result) < 0;
                ctx.Z = result == 0;
                ctx.C = val1 >= val2;
                ctx.V = (int)((val1 ^ val2) & (val1 ^ result)) < 0;
            }
            // bne L_0200B54A
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33600842, true);
                goto L12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33600832, 1, true);
            // movs r0, #2
            {
                var result = 2u;
                ctx.N = (int)((int)result) < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
        // Shared exit for the ACE8 and ABE0 status paths. R0 already holds the result when control
        // arrives here.
        L12:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33600832, 1, true);
            // ldmia sp!, {r3, r4, r5, pc}
            {
                uint addr = ctx.R13;
                ctx.R3 = Read32(addr);
                ctx.R4 = Read32(addr + 4);
                ctx.R5 = Read32(addr + 8);
                var newPC = Read32(addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                ctx.R13 = addr + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1u) != 0);
                // This pop dispatches in the same way as the earlier return paths. A popped
                // address equal to this label loops back into this same pop.
                if ((newPC & ~1u) != returnPC) {
                    switch (newPC & ~1u) {
                        case 33600730: goto L1;
                        case 33600746: goto L2;
                        case 33600756: goto L3;
                        case 33600776: goto L4;
                        case 33600788: goto L5;
                        case 33600792: goto L6;
                        case 33600826: goto L10;
                        case 33600842: goto L12;
                    }
                    if ((newPC & ~1u) - 33600706 < 0x8A) throw Recomp.JumpError("FUN_0200B4C0", 33600842, newPC);
                    uint lr = ctx.R14;
                    Recomp.IndirectJump(ctx, newPC);
                    Recomp.TailJump(ctx, lr, returnPC);
                }
                // Only the T bit is replaced, with the low bit of the popped address. The mask 255
                // passed along with the value limits which CPSR bits the write may change.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (newPC & 1) << 5, 255);
                return;
            }
        }
    }
}
