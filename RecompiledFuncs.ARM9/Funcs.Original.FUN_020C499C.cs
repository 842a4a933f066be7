/*
 * Stores its second argument at offset 0x5c of the object in R0. When the pointer at offset 0x30
 * is nonzero, it then calls FUN_020302FC with that pointer plus 0x18 and copies of the caller's
 * first two stack words. When the pointer at offset 0x38 is nonzero, it makes three calls through
 * the table that this object's first word points to, at entries 0x48, 0x30 and 0x34. R5 holds the
 * object and R4 the second argument across every call. A zero pointer skips only its own part.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        ///     Function at 0x020c499c
        /// </summary>
        public static void FUN_020C499C(RecompContext ctx)
        {
            NoteEntry(0x020c499c);
            uint R14 = ctx.R14 & ~1U;
            _ = R14;
            // Each post-call label can be entered directly when a matching resume is pending,
            // which skips the prologue and all earlier calls.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020c49b8))
                {
                    goto L_020c49b8;
                }

                if (TakePendingResume(0x020c49c8))
                {
                    goto L_020c49c8;
                }

                if (TakePendingResume(0x020c49d2))
                {
                    goto L_020c49d2;
                }

                if (TakePendingResume(0x020c49dc))
                {
                    goto L_020c49dc;
                }
            }

            // 020C499C:       push r2, r3, r4, r5, r6, r14
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c4980, 2, true) + CPUTiming.FetchCycles(0x020c49a0, 5, true);
            NoteBlock(ctx, 0x020c499c);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020c499c);
            }

            {
                uint p = ctx.R13;
                // Pushing R2 and R3 reserves the two lowest slots, which are later overwritten
                // with outgoing stack arguments, so the pop restores R2 and R3 from those copied
                // words rather than their entry values.
                uint addr = p - 24;
                Memory.Write32(addr, ctx.R2);
                Memory.Write32(addr + 4, ctx.R3);
                Memory.Write32(addr + 8, ctx.R4);
                Memory.Write32(addr + 12, ctx.R5);
                Memory.Write32(addr + 16, ctx.R6);
                Memory.Write32(addr + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
                ctx.R13 = p - 24;
            }

            // 020C499E:       add r5, r0, #0
            // 020C49A0:       ldr r0, [r5, #0x30]
            ctx.R5 = ctx.R0;
            // R0 is reused for the pointer at offset 0x30, while R5 keeps the object for every
            // later load.
            ctx.R0 = Loads.Word(ctx.R5 + 0x30);
            // 020C49A2:       add r4, r1, #0
            ctx.R4 = ctx.R1;
            // 020C49A4:       str r4, [r5, #0x5c]
            Memory.Write32(ctx.R5 + 0x5c, ctx.R4);
            // 020C49A6:       cmp r0, #0
            {
                uint _a = ctx.R0;
                uint _r = _a - 0U;
                // Only Z is set, which is all the beq reads.
                ctx.Z = _r == 0U;
            }
            // 020C49A8:       beq #0x24
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020c49b8, true);
                goto L_020c49b8;
            }

            // 020C49AA:       ldr r6, [r13, #0x18]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c49a0, 7, true);
            // After the 24-byte push, offsets 0x18 and 0x1c from R13 hold the first two words the
            // caller placed on its stack.
            ctx.R6 = Loads.Word(ctx.R13 + 0x18);
            // 020C49AC:       add r0, #0x18
            {
                uint _lhs = ctx.R0;
                uint _rhs = 0x18U;
                uint sum = _lhs + _rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0U;
                ctx.C = sum < _lhs;
                ctx.V = (((_lhs ^ sum) & (_rhs ^ sum)) & 0x80000000U) != 0U;
                ctx.R0 = sum;
            }
            // 020C49AE:       str r6, [r13]
            Memory.Write32(ctx.R13, ctx.R6);
            // 020C49B0:       ldr r6, [r13, #0x1c]
            ctx.R6 = Loads.Word(ctx.R13 + 0x1c);
            // 020C49B2:       str r6, [r13, #4]
            Memory.Write32(ctx.R13 + 4, ctx.R6);
            // 020C49B4:       bl #0xa9840
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020302fc, true);
            // R1 still holds the second argument, R2 and R3 are unchanged from entry, and [R13]
            // and [R13+4] carry the copied stack words.
            ctx.R14 = 0x020c49b9;
            PushActiveCall(0x020c49b8);
            Funcs.FUN_020302FC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020c49b8))
            {
                return;
            }

        L_020c49b8:
            // 020C49B8:       ldr r0, [r5, #0x38]
            // 020C49BA:       cmp r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c49a0, 3, true);
            // The pointer at offset 0x38 is read from the object each time rather than kept in a
            // register.
            ctx.R0 = Loads.Word(ctx.R5 + 0x38);
            {
                uint _a = ctx.R0;
                uint _b = 0U;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0U;
                ctx.C = _a >= _b;
                ctx.V = (((_a ^ _b) & (_a ^ _r)) >> 31) != 0U;
            }
            // 020C49BC:       beq #0x38
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020c49dc, true);
                goto L_020c49dc;
            }

            // 020C49BE:       ldr r2, [r0]
            // 020C49C0:       lsl r1, r4, #0x18
            // 020C49C2:       lsr r1, r1, #0x18
            // 020C49C4:       ldr r2, [r2, #0x48]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c49a0, 1, true) + CPUTiming.FetchCycles(0x020c49c0, 4, true);
            ctx.R2 = Loads.Word(ctx.R0);
            // The shift pair keeps only the low byte of R4; for example, R4 = 0x00001234 gives R1
            // = 0x34.
            ctx.R1 = ctx.R4 << 24;
            ctx.R2 = Loads.Word(ctx.R2 + 0x48);
            {
                uint _v = ctx.R1 >> 24;
                ctx.N = (int)_v < 0;
                ctx.Z = _v == 0U;
                ctx.C = (ctx.R1 & 0x00800000U) != 0U;
                ctx.R1 = _v;
            }
            // 020C49C6:       blx r2
            {
                uint _b = ctx.R2;
                ctx.R14 = 0x020c49c9;
                Scheduler.Cycles += CPUTiming.JumpCycles(_b, (_b & 1) != 0);
            }
            ctx.R14 = 0x020c49c9;
            // LookupFunc resolves the table entry's address at run time, with R0 still holding the
            // object from offset 0x38.
            LookupFunc(ctx.R2).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(0x020c49c8))
            {
                return;
            }

        L_020c49c8:
            // 020C49C8:       ldr r0, [r5, #0x38]
            // 020C49CA:       ldr r1, [r13, #0x1c]
            // 020C49CC:       ldr r2, [r0]
            // 020C49CE:       ldr r2, [r2, #0x30]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c49c0, 5, true);
            // R0 is reloaded because the callee may return something else in it; R1 gets the
            // caller's second stack word for the entry at 0x30.
            ctx.R0 = Loads.Word(ctx.R5 + 0x38);
            ctx.R1 = Loads.Word(ctx.R13 + 0x1c);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 0x30);
            // 020C49D0:       blx r2
            {
                uint _b = ctx.R2;
                ctx.R14 = 0x020c49d3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_b, (_b & 1) != 0);
            }
            ctx.R14 = 0x020c49d3;
            LookupFunc(ctx.R2).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(0x020c49d2))
            {
                return;
            }

        L_020c49d2:
            // 020C49D2:       ldr r0, [r5, #0x38]
            // 020C49D4:       ldr r1, [r13, #0x18]
            // 020C49D6:       ldr r2, [r0]
            // 020C49D8:       ldr r2, [r2, #0x34]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020c49c0, 5, true);
            ctx.R0 = Loads.Word(ctx.R5 + 0x38);
            // This time the caller's first stack word, at offset 0x18, goes in R1 for the entry at
            // 0x34.
            ctx.R1 = Loads.Word(ctx.R13 + 0x18);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 0x34);
            // 020C49DA:       blx r2
            {
                uint _b = ctx.R2;
                ctx.R14 = 0x020c49dd;
                Scheduler.Cycles += CPUTiming.JumpCycles(_b, (_b & 1) != 0);
            }
            ctx.R14 = 0x020c49dd;
            LookupFunc(ctx.R2).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(0x020c49dc))
            {
                return;
            }

        L_020c49dc:
            // 020C49DC:       pop r2, r3, r4, r5, r6, r15
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020c49c0, 1, true);
            uint recomp_jret;
            {
                uint p = ctx.R13;
                uint addr = p;
                ctx.R2 = Memory.Read32(addr);
                ctx.R3 = Memory.Read32(addr + 4);
                ctx.R4 = Memory.Read32(addr + 8);
                ctx.R5 = Memory.Read32(addr + 12);
                ctx.R6 = Memory.Read32(addr + 16);
                recomp_jret = Memory.Read32(addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                ctx.R13 = p + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(recomp_jret, (recomp_jret & 1) != 0);
                if ((recomp_jret & ~1U) != R14)
                {
                    switch (recomp_jret & ~1U)
                    {
                        case 0x020c49b8: goto L_020c49b8;
                        case 0x020c49c8: goto L_020c49c8;
                        case 0x020c49d2: goto L_020c49d2;
                        case 0x020c49dc: goto L_020c49dc;
                    }

                    // Targets from 0x020c499e through 0x020c49dd that are not labels throw
                    // JumpError. Example: 0x020c49a0 gives 2, below 0x40, and throws, while the
                    // entry address 0x020c499c wraps to a huge value and passes on to
                    // IndirectJump.
                    if ((recomp_jret & ~1U) - 0x020c499e < 0x40)
                    {
                        throw JumpError("FUN_020C499C", 0x020c49dc, recomp_jret);
                    }

                    uint new_lr = ctx.R14;
                    IndirectJump(ctx, recomp_jret);
                    TailJump(ctx, new_lr, R14);
                }
            }

            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20) | (((recomp_jret & 1) != 0 ? 1 : 0) << 5)), 0xFF);
        }
    }
}
