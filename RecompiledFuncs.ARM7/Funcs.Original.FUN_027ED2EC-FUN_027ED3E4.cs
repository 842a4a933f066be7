/*
 * Runs a guest ARM7 routine that checks a record passed in R0 and a caller block passed in R1
 * against a shared state block. It either returns an early status in R0 or stores both pointers in
 * the state block, calls FUN_037F84F4 and returns 128. FUN_027ED2EC runs the whole path.
 * static_2_027ED3C0 enters at the per-address loop body and FUN_027ED3E4 at the loop test; both
 * expect R4 to R8 and the saved frame exactly as FUN_027ED2EC leaves them. All three end the same
 * way: pop six words, then return, re-enter a label, or pass the popped link to
 * Recomp.IndirectJump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM7;
using LibRecomp.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// On entry R0 is the record, checked at offsets 0x16 to 0x4C, and R1 is the block whose
        /// halfword at +2 is consumed. On exit R0 holds 11, 1 or 5 when a check fails, or 128 after
        /// the record is stored.
        /// </summary>
        public static void FUN_027ED2EC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027ED2ECu);
            // Bit 0 is cleared so the popped link can be compared with this value in either ARM or
            // Thumb state; the popped value keeps bit 0 for the CPSR update at the end.
            uint returnAddress = ctx.R14 & ~1u;
            uint left, right, result;
            // On an unwind resume the prologue is skipped and control lands just after the
            // matching call, so R13 must already point at this routine's six-word frame and R4 to
            // R8 must hold their loop values.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027ED37Cu)) goto L_027ED37C;
                if (Recomp.TakePendingResume(0x027ED3C0u)) goto L_027ED3C0;
                if (Recomp.TakePendingResume(0x027ED3C8u)) goto L_027ED3C8;
                if (Recomp.TakePendingResume(0x027ED3D4u)) goto L_027ED3D4;
                if (Recomp.TakePendingResume(0x027ED3E4u)) goto L_027ED3E4;
                if (Recomp.TakePendingResume(0x027ED3ECu)) goto L_027ED3EC;
                if (Recomp.TakePendingResume(0x027ED3F4u)) goto L_027ED3F4;
                if (Recomp.TakePendingResume(0x027ED400u)) goto L_027ED400;
                if (Recomp.TakePendingResume(0x027ED41Cu)) goto L_027ED41C;
                if (Recomp.TakePendingResume(0x027ED420u)) goto L_027ED420;
            }
            // The whole entry block is charged up front, then the scheduler runs any due events
            // before guest memory is touched.
            Scheduler.Cycles += 126;
            Recomp.NoteBlock(ctx, 0x027ED2EC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027ED2EC);
            uint stackTop = ctx.R13;
            // Saves R4 to R8 and the link in ascending order below the stack top, a
            // full-descending push; the epilogue reads them back from the same offsets, so both
            // orders must match.
            uint frame = stackTop - 0x18;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 0x4, ctx.R5);
            Memory.Write32(frame + 0x8, ctx.R6);
            Memory.Write32(frame + 0xC, ctx.R7);
            Memory.Write32(frame + 0x10, ctx.R8);
            Memory.Write32(frame + 0x14, ctx.R14);
            // The push is charged as six sequential accesses by taking off the saving CPUTiming
            // reports for them.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6);
            ctx.R13 = stackTop - 0x18;
            // R3 becomes the base pointer read through the word at 0x027ED428, and R4 = base +
            // 0x404 is the anchor for every later store.
            ctx.R2 = Loads.Word(0x027ED428);
            ctx.R5 = ctx.R1;
            ctx.R3 = Loads.Word(ctx.R2);
            ctx.R2 = Loads.Halfword(ctx.R5 + 2);
            ctx.R1 = ctx.R3 + 4;
            ctx.R4 = ctx.R1 + 0x400;
            // Moves the caller's halfword at +2 minus 3 into base + 0x408 and resets the caller's
            // field to 3, so 20 stores 17. The ushort cast wraps, so 2 stores 0xFFFF.
            ctx.R1 = ctx.R2 - 3;
            Memory.Write16(ctx.R4 + 4, (ushort)ctx.R1);
            ctx.R1 = 3;
            Memory.Write16(ctx.R5 + 2, (ushort)ctx.R1);
            ctx.R1 = ctx.R3 + 0x300;
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x2E);
            ctx.R6 = ctx.R0;
            // Each compare sets N, Z, C and V as ARM CMP does: C means no borrow (left >= right
            // unsigned) and V is signed overflow, so 0x80000000 - 1 gives 0x7FFFFFFF with V set.
            left = ctx.R1;
            right = 1;
            result = left - right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = left >= right;
            ctx.V = (((left ^ right) & (left ^ result)) >> 31) != 0;
            // The compares chain on Z, so each later one runs only while no earlier value matched;
            // Z ends set only for the base + 0x32E values 1, 3 or 2.
            if (!ctx.Z)
            {
                left = ctx.R1;
                right = 3;
                result = left - right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = left >= right;
                ctx.V = (((left ^ right) & (left ^ result)) >> 31) != 0;
            }
            if (!ctx.Z)
            {
                left = ctx.R1;
                right = 2;
                result = left - right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = left >= right;
                ctx.V = (((left ^ right) & (left ^ result)) >> 31) != 0;
            }
            // Any other value, such as 0 or 4, returns 11 through the shared epilogue.
            if (!ctx.Z)
            {
                ctx.R0 = 11;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027ED420;
            }
            Scheduler.Cycles += 34;
            ctx.R0 = Loads.Word(0x027ED428);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R0 + 0x300;
            // The halfword at base + 0x34C must be at least 32; a smaller value leaves C clear
            // (unsigned lower) and returns 1.
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x4C);
            left = ctx.R0;
            right = 32;
            result = left - right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = left >= right;
            ctx.V = (((left ^ right) & (left ^ result)) >> 31) != 0;
            if (!ctx.C)
            {
                ctx.R0 = 1;
            }
            if (!ctx.C)
            {
                Scheduler.Cycles += 22;
                goto L_027ED420;
            }
            Scheduler.Cycles += 18;
            // Record halfword +0x16 may be at most 32. C set with Z clear means unsigned higher,
            // so 33 returns 5 while 32 passes.
            ctx.R0 = Loads.Halfword(ctx.R6 + 0x16);
            left = ctx.R0;
            right = 32;
            result = left - right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = left >= right;
            ctx.V = (((left ^ right) & (left ^ result)) >> 31) != 0;
            if (ctx.C && !ctx.Z)
            {
                ctx.R0 = 5;
            }
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027ED420;
            }
            Scheduler.Cycles += 18;
            // Record halfword +0x38 must be 0 or 1, or the routine returns 5.
            ctx.R0 = Loads.Halfword(ctx.R6 + 0x38);
            left = ctx.R0;
            right = 1;
            result = left - right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = left >= right;
            ctx.V = (((left ^ right) & (left ^ result)) >> 31) != 0;
            if (ctx.C && !ctx.Z)
            {
                ctx.R0 = 5;
            }
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027ED420;
            }
            Scheduler.Cycles += 8;
            // FUN_027EB898 is called on the address record + 0x3A, and a zero result returns 5.
            ctx.R0 = ctx.R6 + 0x3A;
            Scheduler.Cycles += 22;
            // Each call puts its resume address in R14 as the guest link. After the call, an
            // unwind that cannot resume at this label leaves the method at once without running
            // the epilogue.
            ctx.R14 = 0x027ED37C;
            Recomp.PushActiveCall(0x027ED37Cu);
            Funcs.FUN_027EB898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ED37C)) return;
        L_027ED37C:
            Scheduler.Cycles += 12;
            left = ctx.R0;
            right = 0;
            result = left - right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = left >= right;
            ctx.V = (((left ^ right) & (left ^ result)) >> 31) != 0;
            if (ctx.Z)
            {
                ctx.R0 = 5;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027ED420;
            }
            Scheduler.Cycles += 18;
            // Record halfword +0x4A must lie in 10..1000 inclusive: 1001 fails the higher test and
            // 9 fails the lower one. The second compare reuses the same value still held in R0.
            ctx.R0 = Loads.Halfword(ctx.R6 + 0x4A);
            left = ctx.R0;
            right = 1000;
            result = left - right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = left >= right;
            ctx.V = (((left ^ right) & (left ^ result)) >> 31) != 0;
            if (ctx.C && !ctx.Z)
            {
                ctx.R0 = 5;
            }
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027ED420;
            }
            Scheduler.Cycles += 12;
            left = ctx.R0;
            right = 10;
            result = left - right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = left >= right;
            ctx.V = (((left ^ right) & (left ^ result)) >> 31) != 0;
            if (!ctx.C)
            {
                ctx.R0 = 5;
            }
            if (!ctx.C)
            {
                Scheduler.Cycles += 22;
                goto L_027ED420;
            }
            Scheduler.Cycles += 18;
            // Record halfword +0x4C must be at most 16.
            ctx.R0 = Loads.Halfword(ctx.R6 + 0x4C);
            left = ctx.R0;
            right = 16;
            result = left - right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = left >= right;
            ctx.V = (((left ^ right) & (left ^ result)) >> 31) != 0;
            if (ctx.C && !ctx.Z)
            {
                ctx.R0 = 5;
            }
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027ED420;
            }
            Scheduler.Cycles += 12;
            // R8 is the index and R7 the base of up to 16 consecutive addresses from record +
            // 0x3A. Both are callee-saved registers, so they survive the calls in the loop.
            ctx.R8 = 0;
            ctx.R7 = ctx.R6 + 0x3A;
            Scheduler.Cycles += 22;
            goto L_027ED3E4;
        L_027ED3C0:
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x027ED3C0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027ED3C0);
            // Loop body: FUN_027EB898 gets address R7 + R8. A zero result ends the loop early and
            // skips to the tail; a nonzero result goes unchanged in R0 to FUN_027EB028.
            ctx.R0 = ctx.R7 + ctx.R8;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027ED3C8;
            Recomp.PushActiveCall(0x027ED3C8u);
            Funcs.FUN_027EB898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ED3C8)) return;
        L_027ED3C8:
            Scheduler.Cycles += 8;
            left = ctx.R0;
            right = 0;
            result = left - right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = left >= right;
            ctx.V = (((left ^ right) & (left ^ result)) >> 31) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027ED3EC;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027ED3D4;
            Recomp.PushActiveCall(0x027ED3D4u);
            Funcs.FUN_027EB028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ED3D4)) return;
        L_027ED3D4:
            Scheduler.Cycles += 12;
            left = ctx.R0;
            right = 0;
            result = left - right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = left >= right;
            ctx.V = (((left ^ right) & (left ^ result)) >> 31) != 0;
            // A zero from FUN_027EB028 aborts the whole routine with 5 rather than just ending the
            // loop.
            if (ctx.Z)
            {
                ctx.R0 = 5;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027ED420;
            }
            Scheduler.Cycles += 4;
            ctx.R8 = ctx.R8 + 1;
        L_027ED3E4:
            Scheduler.Cycles += 8;
            // The loop test is also reached first with R8 = 0, so the body runs for R8 = 0 to 15,
            // at most 16 times.
            left = ctx.R8;
            right = 16;
            result = left - right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = left >= right;
            ctx.V = (((left ^ right) & (left ^ result)) >> 31) != 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += 22;
                goto L_027ED3C0;
            }
        L_027ED3EC:
            Scheduler.Cycles += 8;
            // Tail: FUN_027EA11C gets record + 0x10. Then FUN_027EA184 gets the halfword at +0x16
            // in R0 and record + 0x18 in R1.
            ctx.R0 = ctx.R6 + 0x10;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027ED3F4;
            Recomp.PushActiveCall(0x027ED3F4u);
            Funcs.FUN_027EA11C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ED3F4)) return;
        L_027ED3F4:
            Scheduler.Cycles += 14;
            ctx.R0 = Loads.Halfword(ctx.R6 + 0x16);
            ctx.R1 = ctx.R6 + 0x18;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027ED400;
            Recomp.PushActiveCall(0x027ED400u);
            Funcs.FUN_027EA184(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ED400)) return;
        L_027ED400:
            Scheduler.Cycles += 70;
            // Stores the record at base + 0x41C and the caller block at base + 0x420, then writes
            // 16 to base + 0x404. R2 keeps 16 as the third argument to FUN_037F84F4, with R0 = 2
            // and R1 = 0.
            Memory.Write32(ctx.R4 + 0x18, ctx.R6);
            Memory.Write32(ctx.R4 + 0x1C, ctx.R5);
            ctx.R2 = 16;
            ctx.R0 = 2;
            ctx.R1 = 0;
            Memory.Write16(ctx.R4, (ushort)ctx.R2);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027ED41C;
            Recomp.PushActiveCall(0x027ED41Cu);
            Funcs.FUN_037F84F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ED41C)) return;
        L_027ED41C:
            Scheduler.Cycles += 4;
            // 128 is the success result; every early exit above jumps past this line with its own
            // status already in R0.
            ctx.R0 = 128;
        L_027ED420:
            uint returned, target;
            // The shared epilogue pops the frame and then decides where the popped link leads. R0
            // is not touched here, so the status chosen above is returned.
            do
            {
                Scheduler.Cycles += 10;
                uint stack = ctx.R13;
                ctx.R4 = Memory.Read32(stack);
                ctx.R5 = Memory.Read32(stack + 0x4);
                ctx.R6 = Memory.Read32(stack + 0x8);
                ctx.R7 = Memory.Read32(stack + 0xC);
                ctx.R8 = Memory.Read32(stack + 0x10);
                ctx.R14 = Memory.Read32(stack + 0x14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stack, 6);
                ctx.R13 = stack + 0x18;
                returned = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returned, (returned & 1u) != 0u);
                target = returned & ~1u;
                // In the normal case the popped link equals the caller's return address, so
                // control just returns.
                if (target == returnAddress) goto L_Return;
                // A popped link that names a label in this routine continues there, and 0x027ED420
                // repeats the pop for a further frame.
                switch (target)
                {
                    case 0x027ED3C0:
                        goto L_027ED3C0;
                    case 0x027ED3E4:
                        goto L_027ED3E4;
                    case 0x027ED3EC:
                        goto L_027ED3EC;
                }
            } while (target == 0x027ED420);
            // This is an unsigned range test. Other targets from 0x027ED2EE up to 0x027ED427 land
            // mid-routine with no mapped label and raise JumpError. The routine's own entry wraps
            // to a huge value and goes to IndirectJump.
            if (target - (0x027ED2ECu + 2) < 314u)
            {
                throw Recomp.JumpError("FUN_027ED2EC", 0x027ED424, returned);
            }
            // Any other target runs through IndirectJump, after which TailJump receives the popped
            // link and the caller's return address.
            uint link = ctx.R14;
            Recomp.IndirectJump(ctx, returned);
            Recomp.TailJump(ctx, link, returnAddress);
        // Bit 5 of CPSR, the Thumb state bit, is cleared and then set from bit 0 of the link, so
        // an odd return address resumes in Thumb state.
        L_Return:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Runs the same code from the loop body with no prologue. It expects R4 to be the base +
        /// 0x404 anchor, R5 the caller block, R6 the record, R7 the address base and R8 the index,
        /// with FUN_027ED2EC's six-word frame on the stack.
        /// </summary>
        public static void static_2_027ED3C0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027ED3C0u);
            uint returnAddress = ctx.R14 & ~1u;
            uint left, right, result;
            if (Recomp.HasPendingResume)
            {
                // Resume points cover only the labels from the loop body onward.
                if (Recomp.TakePendingResume(0x027ED3C8u)) goto L_027ED3C8;
                if (Recomp.TakePendingResume(0x027ED3D4u)) goto L_027ED3D4;
                if (Recomp.TakePendingResume(0x027ED3ECu)) goto L_027ED3EC;
                if (Recomp.TakePendingResume(0x027ED3F4u)) goto L_027ED3F4;
                if (Recomp.TakePendingResume(0x027ED400u)) goto L_027ED400;
                if (Recomp.TakePendingResume(0x027ED41Cu)) goto L_027ED41C;
                if (Recomp.TakePendingResume(0x027ED420u)) goto L_027ED420;
            }
        L_027ED3C0:
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x027ED3C0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027ED3C0);
            // R0 = R7 + R8 is the address R8 steps past record + 0x3A.
            ctx.R0 = ctx.R7 + ctx.R8;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027ED3C8;
            Recomp.PushActiveCall(0x027ED3C8u);
            Funcs.FUN_027EB898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ED3C8)) return;
        L_027ED3C8:
            Scheduler.Cycles += 8;
            left = ctx.R0;
            right = 0;
            result = left - right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = left >= right;
            ctx.V = (((left ^ right) & (left ^ result)) >> 31) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027ED3EC;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027ED3D4;
            Recomp.PushActiveCall(0x027ED3D4u);
            Funcs.FUN_027EB028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ED3D4)) return;
        L_027ED3D4:
            Scheduler.Cycles += 12;
            left = ctx.R0;
            right = 0;
            result = left - right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = left >= right;
            ctx.V = (((left ^ right) & (left ^ result)) >> 31) != 0;
            if (ctx.Z)
            {
                ctx.R0 = 5;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027ED420;
            }
            // Increment and bound test are fused here. With R8 = 15 after the body the loop ends,
            // and entering with R8 already 16 still runs the body once, because the test follows
            // the increment.
            Scheduler.Cycles += 12;
            ctx.R8 = ctx.R8 + 1;
            left = ctx.R8;
            right = 16;
            result = left - right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = left >= right;
            ctx.V = (((left ^ right) & (left ^ result)) >> 31) != 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += 22;
                goto L_027ED3C0;
            }
        L_027ED3EC:
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R6 + 0x10;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027ED3F4;
            Recomp.PushActiveCall(0x027ED3F4u);
            Funcs.FUN_027EA11C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ED3F4)) return;
        L_027ED3F4:
            Scheduler.Cycles += 14;
            ctx.R0 = Loads.Halfword(ctx.R6 + 0x16);
            ctx.R1 = ctx.R6 + 0x18;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027ED400;
            Recomp.PushActiveCall(0x027ED400u);
            Funcs.FUN_027EA184(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ED400)) return;
        L_027ED400:
            Scheduler.Cycles += 70;
            Memory.Write32(ctx.R4 + 0x18, ctx.R6);
            Memory.Write32(ctx.R4 + 0x1C, ctx.R5);
            ctx.R2 = 16;
            ctx.R0 = 2;
            ctx.R1 = 0;
            Memory.Write16(ctx.R4, (ushort)ctx.R2);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027ED41C;
            Recomp.PushActiveCall(0x027ED41Cu);
            Funcs.FUN_037F84F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ED41C)) return;
        L_027ED41C:
            Scheduler.Cycles += 4;
            ctx.R0 = 128;
        L_027ED420:
            uint returned, target;
            // Only 0x027ED3EC maps back to a label here; 0x027ED420 again repeats the pop.
            do
            {
                Scheduler.Cycles += 10;
                uint stack = ctx.R13;
                ctx.R4 = Memory.Read32(stack);
                ctx.R5 = Memory.Read32(stack + 0x4);
                ctx.R6 = Memory.Read32(stack + 0x8);
                ctx.R7 = Memory.Read32(stack + 0xC);
                ctx.R8 = Memory.Read32(stack + 0x10);
                ctx.R14 = Memory.Read32(stack + 0x14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stack, 6);
                ctx.R13 = stack + 0x18;
                returned = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returned, (returned & 1u) != 0u);
                target = returned & ~1u;
                if (target == returnAddress) goto L_Return;
                if (target == 0x027ED3EC) goto L_027ED3EC;
            } while (target == 0x027ED420);
            // Targets 0x027ED3C2 to 0x027ED427 fall inside this entry's span without a mapped
            // label and raise JumpError.
            if (target - (0x027ED3C0u + 2) < 102u)
            {
                throw Recomp.JumpError("static_2_027ED3C0", 0x027ED424, returned);
            }
            uint link = ctx.R14;
            Recomp.IndirectJump(ctx, returned);
            Recomp.TailJump(ctx, link, returnAddress);
        L_Return:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Enters at the loop test with the same register and stack layout static_2_027ED3C0
        /// expects. It runs only the tail itself and hands any remaining iterations to
        /// static_2_027ED3C0.
        /// </summary>
        public static void FUN_027ED3E4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027ED3E4u);
            uint returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027ED3F4u)) goto L_027ED3F4;
                if (Recomp.TakePendingResume(0x027ED400u)) goto L_027ED400;
                if (Recomp.TakePendingResume(0x027ED41Cu)) goto L_027ED41C;
            }
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x027ED3E4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027ED3E4);
            uint left = ctx.R8;
            uint right = 16;
            uint result = left - right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = left >= right;
            ctx.V = (((left ^ right) & (left ^ result)) >> 31) != 0;
            // While R8 < 16 the loop body is still due, so the rest runs in static_2_027ED3C0.
            // TailJump then gets the saved link and this method's return address.
            if (!ctx.C)
            {
                Scheduler.Cycles += 22;
                uint callerLink = ctx.R14;
                Funcs.static_2_027ED3C0(ctx);
                Recomp.TailJump(ctx, callerLink, returnAddress);
                return;
            }
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R6 + 0x10;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027ED3F4;
            Recomp.PushActiveCall(0x027ED3F4u);
            Funcs.FUN_027EA11C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ED3F4)) return;
        L_027ED3F4:
            Scheduler.Cycles += 14;
            ctx.R0 = Loads.Halfword(ctx.R6 + 0x16);
            ctx.R1 = ctx.R6 + 0x18;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027ED400;
            Recomp.PushActiveCall(0x027ED400u);
            Funcs.FUN_027EA184(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ED400)) return;
        L_027ED400:
            Scheduler.Cycles += 70;
            Memory.Write32(ctx.R4 + 0x18, ctx.R6);
            Memory.Write32(ctx.R4 + 0x1C, ctx.R5);
            ctx.R2 = 16;
            ctx.R0 = 2;
            ctx.R1 = 0;
            Memory.Write16(ctx.R4, (ushort)ctx.R2);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027ED41C;
            Recomp.PushActiveCall(0x027ED41Cu);
            Funcs.FUN_037F84F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ED41C)) return;
        L_027ED41C:
            Scheduler.Cycles += 14;
            ctx.R0 = 128;
            uint stack = ctx.R13;
            ctx.R4 = Memory.Read32(stack);
            ctx.R5 = Memory.Read32(stack + 0x4);
            ctx.R6 = Memory.Read32(stack + 0x8);
            ctx.R7 = Memory.Read32(stack + 0xC);
            ctx.R8 = Memory.Read32(stack + 0x10);
            ctx.R14 = Memory.Read32(stack + 0x14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stack, 6);
            ctx.R13 = stack + 0x18;
            uint returned = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(returned, (returned & 1u) != 0u);
            // A link that differs from the caller's return address is checked against 0x027ED3E6
            // to 0x027ED427. Inside that range it raises JumpError; outside it goes to
            // IndirectJump and TailJump.
            if ((returned & ~1u) != returnAddress)
            {
                if ((returned & ~1u) - (0x027ED3E4u + 2) < 66u)
                {
                    throw Recomp.JumpError("FUN_027ED3E4", 0x027ED424, returned);
                }
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, returned);
                Recomp.TailJump(ctx, link, returnAddress);
            }
            // The CPSR update runs on both paths, including after TailJump returns.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
