using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        // Function at 0x037FEBD0
        public static void FUN_037FEBD0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FEBD0);
            // Holds the caller's return address with bit 0 cleared. It is taken before any bl
            // overwrites R14, and a popped return target equal to it ends the function with a
            // plain return.
            var __currentFunc = ctx.R14 & ~1u;
            // push {r3-r5, r14}
            if (Recomp.HasPendingResume)
            {
                // Each resume address is a label after a call. A pending resume enters there
                // directly and skips the entry cycle charge, the event check and the frame stores,
                // so the frame below R13 is not written a second time.
                if (Recomp.TakePendingResume(0x037FEBDA))
                {
                    goto L_37FEBDA;
                }
                if (Recomp.TakePendingResume(0x037FEBF8))
                {
                    goto L_37FEBF8;
                }
                if (Recomp.TakePendingResume(0x037FEC0A))
                {
                    goto L_37FEC0A;
                }
                if (Recomp.TakePendingResume(0x037FEC10))
                {
                    goto L_37FEC10;
                }
            }
            // The entry cost is charged and due events are handled before the frame is written, so
            // a handler sees R13 as the caller left it.
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 0x037FEBD0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FEBD0);
            var __oldSp = ctx.R13;
            // The frame is laid out as push {r3-r5, r14}: sp+0 r3, +4 r4, +8 r5, +12 r14. R13 is
            // lowered only after all four stores.
            var __saveBase = __oldSp - 16;
            Memory.Write32(__saveBase, ctx.R3);
            Memory.Write32(__saveBase + 4, ctx.R4);
            Memory.Write32(__saveBase + 8, ctx.R5);
            Memory.Write32(__saveBase + 12, ctx.R14);
            // Cycles are credited back for the four consecutive word writes.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__saveBase, 4);
            ctx.R13 = __oldSp - 16;
            
            // mov r5, r0
            ctx.R5 = ctx.R0;
            
            // adds r4, r1, #0
            {
            var rn = ctx.R1;
            // Adding zero copies r1 to r4 with adds flags. C and V always come out false, and Z is
            // set when r1 is zero.
            var op2 = (uint)(0);
            var result = rn + op2;
            ctx.N = ((int)result) < 0;
            ctx.Z = result == 0;
            ctx.C = result < rn;
            ctx.V = (((rn ^ result) & (op2 ^ result)) >> 31) != 0;
            ctx.R4 = result;
            }
            
            Scheduler.Cycles += 4; // thumb base cost
            
            // bl FUN_037fe740
            // Call: FUN_037fe740
            ctx.R14 = 0x037FEBDBu;
            // The active call is keyed by the return label, not by R14, which carries bit 0 for
            // Thumb state.
            Recomp.PushActiveCall(0x037FEBDA);
            Funcs.FUN_037FE740(ctx);
            Recomp.PopActiveCall();
            // If a callee is unwinding, TryResumeAt decides whether the run continues at the label
            // below. Otherwise the function returns at once and leaves its frame on the stack.
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x37FEBDAu))
                {
                    return;
                }
            }
            L_37FEBDA:
            Scheduler.Cycles += 14;
            
            // mov r2, r0
            ctx.R2 = ctx.R0;
            
            // lsls r1, r5, #2
            ctx.R1 = (ctx.R5 << 2);
            
            // ldr r0, [pc, #0x38]
            ctx.R0 = Loads.Word(0x037FEC18);
            
            // cmp r4, #0
            {
            // Only Z and C are updated, and C is always true. beq reads only Z.
            var rn = ctx.R4;
            var op2 = (uint)(0);
            var result = rn - op2;
            ctx.Z = result == 0;
            ctx.C = rn >= op2;
            }
            
            // str r4, [r0, r1]
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R4);
            
            // beq 0x037FEBF8
            if (ctx.Z)
            {
            // When r4 is zero, the word at table + r5 * 4 was already stored above, and execution
            // falls through to clearing bit r5.
            Scheduler.Cycles += 4; // thumb branch
            }
            else
            {
            // When r4 is nonzero, bit r5 is set in the word at offset 0xE3 << 2 = 0x38C from the
            // table read at 0x037FEC1C. For r5 = 3 the mask is 0x8.
            Scheduler.Cycles += 24; // thumb branch + prefetch refill
            // movs r1, #0xe3
            ctx.R1 = 0xE3;
            
            // ldr r0, [pc, ...]
            ctx.R0 = Loads.Word(0x037FEC1C);
            
            // lsls r1, r1, #2
            ctx.C = (ctx.R1 & 0x40000000u) != 0;
            // C takes bit 30, the last bit shifted out by LSL #2. For 0xE3 it is always false.
            ctx.R1 = (ctx.R1 << 2);
            
            // movs r3, #1
            ctx.R3 = 1;
            
            // ldr r4, [r0, r1]
            ctx.R4 = Loads.Word(ctx.R0 + ctx.R1);
            
            // lsls r3, r5
            ctx.R3 = Shifter.LSL(ctx.R3, ctx.R5 & 0xFF);
            
            // orrs r3, r4
            ctx.R3 = (ctx.R3 | ctx.R4);
            
            // str r3, [r0, r1]
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R3);
            
            // b 0x037FEC0A
            Scheduler.Cycles += 4; // thumb branch
            // This skips the clear block, so exactly one of set or clear runs.
            goto L_37FEC0A;
            }
            
            // This point is reached by falling through from beq, by resume, or by a popped return
            // target. It clears bit r5 in the same word at offset 0x38C.
            L_37FEBF8:
            Scheduler.Cycles += 24;
            
            // movs r3, #0xe3
            ctx.R3 = 0xE3;
            
            // movs r4, #1
            ctx.R4 = 1;
            
            // lsls r4, r5
            ctx.R4 = Shifter.LSL(ctx.R4, ctx.R5 & 0xFF);
            
            // ldr r1, [pc, ...]
            ctx.R1 = Loads.Word(0x037FEC1C);
            
            // lsls r3, r3, #2
            ctx.R3 = (ctx.R3 << 2);
            
            // ldr r0, [r1, r3]
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R3);
            
            // mvns r4, r4
            ctx.R4 = ~ctx.R4;
            
            // ands r0, r4
            ctx.R0 = (ctx.R0 & ctx.R4);
            
            // str r0, [r1, r3]
            Memory.Write32(ctx.R1 + ctx.R3, ctx.R0);
            
            // Both paths join here. r2 still holds FUN_037FE740's result, since neither path
            // writes r2.
            L_37FEC0A:
            Scheduler.Cycles += 6;
            
            // adds r0, r2, #0
            {
            // Adding zero moves that result into r0 as the argument for FUN_037FE74C.
            var rn = ctx.R2;
            var op2 = (uint)(0);
            var result = rn + op2;
            ctx.N = ((int)result) < 0;
            ctx.Z = result == 0;
            ctx.C = result < rn;
            ctx.V = (((rn ^ result) & (op2 ^ result)) >> 31) != 0;
            ctx.R0 = result;
            }
            
            Scheduler.Cycles += 4; // thumb base cost
            
            // bl FUN_037fe74c
            // Call: FUN_037fe74c
            ctx.R14 = 0x037FEC11u;
            Recomp.PushActiveCall(0x037FEC10);
            Funcs.FUN_037FE74C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x37FEC10u))
                {
                    return;
                }
            }
            L_37FEC10:
            Scheduler.Cycles += 10;
            
            // ldr r3, [sp]
            var __spVal = ctx.R13;
            // The frame's r3 slot is read here and then replaced by the pop below, which takes the
            // saved R14 slot (sp+12) into r3. R14 itself is not restored.
            ctx.R3 = Memory.Read32(__spVal);
            
            // ldr r4, [sp, #4]
            ctx.R4 = Memory.Read32(__spVal + 4);
            
            // ldr r5, [sp, #8]
            ctx.R5 = Memory.Read32(__spVal + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__spVal, 3);
            
            // add sp, #0xc
            ctx.R13 = (ctx.R13 + 0xCu);
            
            // pop {r3}
            var __popSp = ctx.R13;
            ctx.R3 = Memory.Read32(__popSp);
            ctx.R13 = __popSp + 4;
            var returnTarget = ctx.R3;
            // The jump cost depends on whether bit 0 of the target selects Thumb state.
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0);
            // Targets inside this function are matched to labels so control stays local instead of
            // leaving through IndirectJump.
            if ((returnTarget & ~1u) != __currentFunc)
            {
                switch (returnTarget & ~1u)
                {
                    // Tail-call targets need to be checked so that the indirect jump does not kick into effect.
                    case 0x037FEBF8u:
                        goto L_37FEBF8;
                    case 0x037FEC0Au:
                        goto L_37FEC0A;
                    default:
                    // This is an unsigned range check covering 0x037FEBD2 through 0x037FEBD2 +
                    // 0x43 = 0x037FEC15. A lower target wraps to a large value and is not treated
                    // as local. The entry address 0x037FEBD0 lies outside the range, so a return
                    // to the start goes through IndirectJump.
                    if (((returnTarget & ~1u) - 0x037FEBD2u) <= 0x43)
                    {
                        // This is a local jump, which indicates that
                        // the recompiled code is most likely wrong
                        throw Recomp.JumpError(
                        nameof(FUN_037FEBD0), 0x037FEC14, returnTarget);
                    }
                    // R14 is read before IndirectJump so TailJump receives the value it held at
                    // the pop.
                    var __rreg = ctx.R14;
                    Recomp.IndirectJump(ctx, returnTarget);
                    Recomp.TailJump(ctx, __rreg, __currentFunc);
                    break;
                }
            }
            
            // bx r3
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((returnTarget & 1) != 0 ? 1u : 0u) << 5), 0xFF);
            return;
        }

        // Function at 0x037FEC20, size=0x28
        public static void FUN_037FEC20(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FEC20);
            var __currentFunc = ctx.R14 & ~1u;
            // The only resume point, 0x037FEC3A, is the epilogue. Taking it skips the frame stores
            // and the bit test, so r3 and the stack stay as ctx holds them.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FEC3A))
            {
            Scheduler.Cycles += 30;
            Recomp.NoteBlock(ctx, 0x037FEC20u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FEC20);
            var __oldSp = ctx.R13;
            var __saveBase = __oldSp - 8;
            Memory.Write32(__saveBase, ctx.R4);
            Memory.Write32(__saveBase + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__saveBase, 2);
            ctx.R13 = __oldSp - 8;
            
            // movs r2, #1
            ctx.R2 = 1;
            
            // lsls r2, r0
            ctx.R2 = Shifter.LSL(ctx.R2, ctx.R0 & 0xFF);
            
            // ldr r4, [pc, ...]
            ctx.R4 = Loads.Word(0x037FEC44);
            
            // lsls r0, r1, #2
            ctx.R0 = (ctx.R1 << 2);
            
            // adds r1, r4, r0
            ctx.R1 = ctx.R4 + ctx.R0;
            
            // movs r0, #0xe2
            ctx.R0 = 0xE2;
            
            // lsls r0, r0, #2
            ctx.R0 = (ctx.R0 << 2);
            
            // ldr r0, [r1, r0]
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
            
            // movs r3, #1
            ctx.R3 = 1;
            
            // tst r0, r2
            {
            // Z is clear when bit r0 is set in the word at r4 + r1 * 4 + (0xE2 << 2 = 0x388). For
            // example, r0 = 5 and r1 = 2 test mask 0x20 in the word at r4 + 8 + 0x388.
            var result = ctx.R0 & ctx.R2;
            ctx.Z = result == 0;
            }
            
            // bne 0x037FEC3A
            if (!ctx.Z)
            {
            Scheduler.Cycles += 4; // thumb branch
            }
            else
            {
            // When the bit is clear, r3 becomes 0, so the function returns 0 or 1.
            Scheduler.Cycles += 2; // thumb branch (not taken)
            
            // movs r3, #0
            ctx.R3 = 0;
            }
            }
            // The loop lets a popped target of 0x037FEC3A run the epilogue again via continue,
            // popping two more words. The break below leaves after one pass.
            while (true)
            {
            Scheduler.Cycles += 12;
            
            // adds r0, r3, #0
            {
            var rn = ctx.R3;
            var op2 = (uint)(0);
            var result = rn + op2;
            ctx.N = ((int)result) < 0;
            ctx.Z = result == 0;
            ctx.C = result < rn;
            ctx.V = (((rn ^ result) & (op2 ^ result)) >> 31) != 0;
            ctx.R0 = result;
            }
            
            // pop {r4}
            var __spVal = ctx.R13;
            // r4 comes from sp+0, then r3 from sp+4, which holds the saved R14.
            ctx.R4 = Memory.Read32(__spVal);
            ctx.R13 = __spVal + 4;
            
            // pop {r3}
            var __popSp = ctx.R13;
            ctx.R3 = Memory.Read32(__popSp);
            ctx.R13 = __popSp + 4;
            var returnTarget = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0);
            if ((returnTarget & ~1u) != __currentFunc)
            {
                switch (returnTarget & ~1u)
                {
                    // Tail-call targets need to be checked so that the indirect jump does not kick into effect.
                    case 0x037FEC3A:
                        continue;
                    default:
                    // The local range is 0x037FEC22 through 0x037FEC41. The entry address is
                    // excluded.
                    if (((returnTarget & ~1u) - 0x037FEC22u) <= 0x1F)
                    {
                        // This is a local jump, which indicates that
                        // the recompiled code is most likely wrong
                        throw Recomp.JumpError(
                        nameof(FUN_037FEC20), 0x037FEC40, returnTarget);
                    }
                    var __rreg = ctx.R14;
                    Recomp.IndirectJump(ctx, returnTarget);
                    Recomp.TailJump(ctx, __rreg, __currentFunc);
                    break;
                }
            }
            break;
            }
            
            // bx r3
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1) != 0 ? 1u : 0u) << 5), 0xFF);
            return;
        }

        // Function at 0x037FEC48, size=0x30
        public static void FUN_037FEC48(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FEC48);
            var __currentFunc = ctx.R14 & ~1u;
            // A resume at 0x037FEC70 skips everything up to the epilogue, and r0 is returned as
            // ctx holds it.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FEC70))
            {
            Scheduler.Cycles += 42;
            Recomp.NoteBlock(ctx, 0x037FEC48u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FEC48);
            var __oldSp = ctx.R13;
            var __saveBase = __oldSp - 16;
            Memory.Write32(__saveBase, ctx.R2);
            Memory.Write32(__saveBase + 4, ctx.R3);
            Memory.Write32(__saveBase + 8, ctx.R4);
            Memory.Write32(__saveBase + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__saveBase, 4);
            ctx.R13 = __oldSp - 16;
            
            // ldr r4, [sp]
            ctx.R4 = Loads.Word(ctx.R13);
            
            // movs r3, #0x1f
            ctx.R3 = 0x1F;
            
            // bics r4, r3
            ctx.R4 = ctx.R4 & ~ctx.R3;
            
            // movs r3, #0x1f
            ctx.R3 = 0x1F;
            
            // ands r0, r3
            ctx.R0 = (ctx.R0 & ctx.R3);
            
            // mov r3, r4
            ctx.R3 = ctx.R4;
            
            // orrs r3, r0
            ctx.R3 = (ctx.R3 | ctx.R0);
            
            // movs r0, #0x20
            ctx.R0 = 0x20;
            
            // bics r3, r0
            ctx.R3 = ctx.R3 & ~ctx.R0;
            
            // lsls r0, r2, #0x1f
            ctx.R0 = (ctx.R2 << 31);
            
            // lsrs r0, r0, #0x1a
            ctx.R0 = (ctx.R0 >> 26);
            
            // adds r2, r3, #0
            {
            var rn = ctx.R3;
            var op2 = (uint)(0);
            var result = rn + op2;
            // Only V is updated, and it is always false when adding zero.
            ctx.V = (((rn ^ result) & (op2 ^ result)) >> 31) != 0;
            ctx.R2 = result;
            }
            
            // orrs r2, r0
            ctx.R2 = (ctx.R2 | ctx.R0);
            
            // movs r0, #0x3f
            ctx.R0 = 0x3F;
            
            // ands r2, r0
            ctx.R2 = (ctx.R2 & ctx.R0);
            
            // lsls r0, r1, #6
            ctx.C = (ctx.R1 & 0x04000000u) != 0;
            // C takes bit 26 of r1, the last bit shifted out by LSL #6.
            ctx.R0 = (ctx.R1 << 6);
            
            // orrs r0, r2
            {
            // r0 becomes (r1 << 6) | ((r2 & 1) << 5) | (r0 & 0x1F). The saved r2 loaded into r4
            // contributes nothing: its low five bits are cleared, bit 5 is cleared, and higher
            // bits are masked by 0x3F. For example, r0 = 3, r1 = 2, r2 = 1 gives 0x80 | 0x20 | 3 =
            // 0xA3.
            var result = ctx.R0 | ctx.R2;
            ctx.N = (((int)result) < 0);
            ctx.Z = result == 0;
            ctx.R0 = result;
            }
            
            Scheduler.Cycles += 4; // thumb base cost
            
            // bl FUN_037fec78
            // Call: FUN_037fec78
            ctx.R14 = 0x037FEC71u;
            Recomp.PushActiveCall(0x037FEC70);
            Funcs.FUN_037FEC78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x37FEC70u))
                {
                    return;
                }
            }
            }
            // r2 to r4 are restored from the frame. r0 from FUN_037FEC78 is returned unchanged.
            Scheduler.Cycles += 10;
            
            // ldr r2, [sp]
            var __spVal = ctx.R13;
            ctx.R2 = Memory.Read32(__spVal);
            
            // ldr r3, [sp, #4]
            ctx.R3 = Memory.Read32(__spVal + 4);
            
            // ldr r4, [sp, #8]
            ctx.R4 = Memory.Read32(__spVal + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__spVal, 3);
            
            // add sp, #0xc
            ctx.R13 = (ctx.R13 + 0xCu);
            
            // pop {r3}
            var __popSp = ctx.R13;
            ctx.R3 = Memory.Read32(__popSp);
            ctx.R13 = __popSp + 4;
            var returnTarget = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0);
            if ((returnTarget & ~1u) != __currentFunc)
            {
                switch (returnTarget & ~1u)
                {
                    default:
                    // No labels here are reachable, so any target from 0x037FEC4A through
                    // 0x037FEC75 throws.
                    if (((returnTarget & ~1u) - 0x037FEC4Au) <= 0x2B)
                    {
                        // This is a local jump, which indicates that
                        // the recompiled code is most likely wrong
                        throw Recomp.JumpError(
                        nameof(FUN_037FEC48), 0x037FEC74, returnTarget);
                    }
                    var __rreg = ctx.R14;
                    Recomp.IndirectJump(ctx, returnTarget);
                    Recomp.TailJump(ctx, __rreg, __currentFunc);
                    break;
                }
            }
            
            // bx r3
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((returnTarget & 1) != 0 ? 1u : 0u) << 5), 0xFF);
            return;
        }

        // Function at 0x037FEC78
        public static void FUN_037FEC78(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FEC78);
            var __currentFunc = ctx.R14 & ~1u;
            // push {r4-r6, r14}
            if (Recomp.HasPendingResume)
            {
                // Resume points are the label after each call and the branch targets 0x037FEC96,
                // 0x037FECAA and 0x037FECB2. Resuming at any of them uses r4, r5 and r6 as ctx
                // holds them.
                if (Recomp.TakePendingResume(0x037FEC96))
                {
                    goto L_37FEC96;
                }
                if (Recomp.TakePendingResume(0x037FEC9A))
                {
                    goto L_37FEC9A;
                }
                if (Recomp.TakePendingResume(0x037FECA6))
                {
                    goto L_37FECA6;
                }
                if (Recomp.TakePendingResume(0x037FECAA))
                {
                    goto L_37FECAA;
                }
                if (Recomp.TakePendingResume(0x037FECB0))
                {
                    goto L_37FECB0;
                }
                if (Recomp.TakePendingResume(0x037FECB2))
                {
                    goto L_37FECB2;
                }
            }
            Scheduler.Cycles += 18;
            Recomp.NoteBlock(ctx, 0x037FEC78u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FEC78);
            var __oldSp = ctx.R13;
            var __saveBase = __oldSp - 16;
            Memory.Write32(__saveBase, ctx.R4);
            Memory.Write32(__saveBase + 4, ctx.R5);
            Memory.Write32(__saveBase + 8, ctx.R6);
            Memory.Write32(__saveBase + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__saveBase, 4);
            ctx.R13 = __oldSp - 16;
            
            // ldr r4, [pc, ...]
            ctx.R4 = Loads.Word(0x037FECB8);
            
            // adds r5, r0, #0
            {
            // r0 is kept in r5 for the store at r4 + 4. Only V is updated.
            var rn = ctx.R0;
            var op2 = (uint)(0);
            var result = rn + op2;
            ctx.V = (((rn ^ result) & (op2 ^ result)) >> 31) != 0;
            ctx.R5 = result;
            }
            
            // ldrh r1, [r4]
            ctx.R1 = Loads.Halfword(ctx.R4);
            
            // lsrs r0, r4, #0xc
            ctx.C = (ctx.R4 & 0x800u) != 0;
            // The mask is the word loaded into r4, shifted right by 12. C takes bit 11, the last
            // bit shifted out.
            ctx.R0 = (ctx.R4 >> 12);
            
            // tst r0, r1
            {
            var result = ctx.R0 & ctx.R1;
            ctx.N = (((int)result) < 0);
            ctx.Z = result == 0;
            }
            
            // beq 0x037FEC96
            if (ctx.Z)
            {
            Scheduler.Cycles += 4; // thumb branch
            }
            else
            {
            // When the masked bits are set, 3 << 14 = 0xC000 is ORed into the halfword at r4, and
            // the function returns 0xFFFFFFFF (-1) with N set.
            Scheduler.Cycles += 18; // thumb branch + prefetch refill
            
            // movs r0, #3
            ctx.R0 = 3;
            
            // ldrh r1, [r4]
            ctx.R1 = Loads.Halfword(ctx.R4);
            
            // lsls r0, r0, #0xe
            ctx.C = (ctx.R0 & 0x40000u) != 0;
            // C takes bit 18 of 3, which is always 0.
            ctx.R0 = (ctx.R0 << 14);
            
            // orrs r0, r1
            ctx.R0 = (ctx.R0 | ctx.R1);
            
            // strh r0, [r4]
            Memory.Write16(ctx.R4, (ushort)ctx.R0);
            
            // movs r0, #0
            ctx.R0 = 0;
            
            // mvns r0, r0
            {
            var result = ~ctx.R0;
            ctx.N = (((int)result) < 0);
            ctx.Z = result == 0;
            ctx.R0 = result;
            }
            
            // b 0x037FECB2
            Scheduler.Cycles += 4; // thumb branch
            goto L_37FECB2; // 0x037FECB2
            }
            
            L_37FEC96:
            Scheduler.Cycles += 4; // thumb base cost
            Scheduler.Cycles += 4; // thumb base cost
            
            // bl FUN_037fe740
            // Call: FUN_037fe740
            ctx.R14 = 0x037FEC9Bu;
            // r0 entering FUN_037FE740 still holds the shifted mask.
            Recomp.PushActiveCall(0x037FEC9A);
            Funcs.FUN_037FE740(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x37FEC9Au))
                {
                    return;
                }
            }
            // The halfword is read again after the call, and bit 1 (mask 2) picks the exit.
            L_37FEC9A:
            Scheduler.Cycles += 10;
            
            // ldrh r1, [r4]
            ctx.R1 = Loads.Halfword(ctx.R4);
            
            // movs r6, #2
            ctx.R6 = 2;
            
            // tst r1, r6
            {
            var result = ctx.R1 & ctx.R6;
            ctx.N = (((int)result) < 0);
            ctx.Z = result == 0;
            }
            
            // beq 0x037FECAA
            if (ctx.Z)
            {
            Scheduler.Cycles += 4; // thumb branch
            goto L_37FECAA; // 0x037FECAA
            }
            // When bit 1 is set, FUN_037FE74C is called with FUN_037FE740's result still in r0,
            // and r5 is not stored.
            Scheduler.Cycles += 4; // thumb base cost
            Scheduler.Cycles += 4; // thumb base cost
            
            // bl FUN_037fe74c
            // Call: FUN_037fe74c
            ctx.R14 = 0x037FECA7u;
            Recomp.PushActiveCall(0x037FECA6);
            Funcs.FUN_037FE74C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x37FECA6u))
                {
                    return;
                }
            }
            L_37FECA6:
            Scheduler.Cycles += 4; // thumb base cost
            
            // subs r0, r6, #4
            {
            // r6 is still 2, so r0 = 2 - 4 = 0xFFFFFFFE (-2). N is set, C is clear, and Z and V
            // are false.
            var rn = ctx.R6;
            var op2 = (uint)(4);
            var result = rn - op2;
            ctx.N = (((int)result) < 0);
            ctx.Z = result == 0;
            ctx.C = rn >= op2;
            ctx.V = (((rn ^ op2) & (rn ^ result)) >> 31) != 0;
            ctx.R0 = result;
            }
            
            // b 0x037FECB2
            Scheduler.Cycles += 4; // thumb branch
            goto L_37FECB2; // 0x037FECB2
            
            // When bit 1 is clear, the entry argument in r5 is written at r4 + 4. FUN_037FE74C is
            // then called with FUN_037FE740's result in r0, and the function returns 0.
            L_37FECAA:
            Scheduler.Cycles += 6; // thumb base cost
            
            // str r5, [r4, #4]
            Memory.Write32(ctx.R4 + 4, ctx.R5);
            Scheduler.Cycles += 4; // thumb base cost
            
            // bl FUN_037fe74c
            // Call: FUN_037fe74c
            ctx.R14 = 0x037FECB1u;
            Recomp.PushActiveCall(0x037FECB0);
            Funcs.FUN_037FE74C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x37FECB0u))
                {
                    return;
                }
            }
            L_37FECB0:
            Scheduler.Cycles += 2; // thumb base cost
            
            // movs r0, #0
            {
            var result = 0u;
            ctx.N = (((int)result) < 0);
            ctx.Z = result == 0;
            ctx.R0 = result;
            }
            
            // All three exits join here with r0 = -1, -2 or 0.
            L_37FECB2:
            Scheduler.Cycles += 10;
            
            // ldr r4, [sp]
            var __spVal = ctx.R13;
            // r4 to r6 are restored from sp+0 to sp+8, and the pop below takes the saved R14 into
            // r3.
            ctx.R4 = Memory.Read32(__spVal);
            
            // ldr r5, [sp, #4]
            ctx.R5 = Memory.Read32(__spVal + 4);
            
            // ldr r6, [sp, #8]
            ctx.R6 = Memory.Read32(__spVal + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__spVal, 3);
            
            // add sp, #0xc
            ctx.R13 = (ctx.R13 + 0xCu);
            
            // pop {r3}
            var __popSp = ctx.R13;
            ctx.R3 = Memory.Read32(__popSp);
            ctx.R13 = __popSp + 4;
            var returnTarget = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0);
            if ((returnTarget & ~1u) != __currentFunc)
            {
                switch (returnTarget & ~1u)
                {
                    // Tail-call targets need to be checked so that the indirect jump does not kick into effect.
                    case 0x037FEC96u:
                        goto L_37FEC96;
                    case 0x037FECAAu:
                        goto L_37FECAA;
                    case 0x037FECB2u:
                        goto L_37FECB2;
                    default:
                    // The local range is 0x037FEC7A through 0x037FEC7A + 0x3D = 0x037FECB7. Apart
                    // from the three labels, any target in it throws.
                    if (((returnTarget & ~1u) - 0x037FEC7Au) <= 0x3D)
                    {
                        // This is a local jump, which indicates that
                        // the recompiled code is most likely wrong
                        throw Recomp.JumpError(
                        nameof(FUN_037FEC78), 0x037FECB6, returnTarget);
                    }
                    var __rreg = ctx.R14;
                    Recomp.IndirectJump(ctx, returnTarget);
                    Recomp.TailJump(ctx, __rreg, __currentFunc);
                    break;
                }
            }
            
            // bx r3
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((returnTarget & 1) != 0 ? 1u : 0u) << 5), 0xFF);
            return;
        }
    }

}
