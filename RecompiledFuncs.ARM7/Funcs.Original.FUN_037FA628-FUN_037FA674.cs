/*
 * Two routines that copy ARM7 instruction behaviour onto a RecompContext register set, charging
 * Scheduler cycles per block and servicing due events. The routines are FUN_037FA628 and
 * FUN_037FA674. FUN_037FA628 follows a pointer read from a fixed address and tests two halfword
 * fields. It calls FUN_027F1FD8 when the first field is nonzero, and FUN_027EE9F4 when bit 6 of
 * the second is set. FUN_037FA674 walks three 20-byte entries, indexes 2 down to 0, and skips any
 * entry whose status halfword has bit 15 set or whose own first halfword is zero. For each
 * remaining entry it updates counters and fields, then calls the function pointer stored at entry
 * offset 16. Both routines save registers on the emulated stack, resume mid-body after an unwound
 * call, and leave through a return dispatcher that restores the saved registers.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        // Function: FUN_037fa628 @ 0x037FA628 - invoke: A | ptr: | save: r14
        public static void FUN_037FA628(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FA628);
            // Bit 0 is cleared so the popped return address can be compared with it no matter
            // which instruction set the caller was in.
            var ret = ctx.R14 & ~1U;
            // Resuming after an unwound call: execution jumps to the block right after that call,
            // and the prologue and stack push are not repeated.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037FA648)) goto block_1;
                if (Recomp.TakePendingResume(0x037FA668)) goto block_2;
            }
            Scheduler.Cycles += 20; // 0x037FA628
            Recomp.NoteBlock(ctx, 0x037FA628);
            // Events are handled only once the accumulated cycle count has reached the scheduler's
            // next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FA628);
            // stmdb r13!, { r3, r14 } // 0x037FA628
            {
                // The push writes R3 at the lower address and R14 four bytes above it, then moves
                // R13 down by 8. The pop in block_2 reads them back in the same layout.
                var rn = ctx.R13;
                var dst = rn - 8;
                Memory.Write32(dst + 0, ctx.R3); // 0x037FA628
                Memory.Write32(dst + 4, ctx.R14); // 0x037FA628
                Scheduler.Cycles -=
                CPUTiming.SequentialSaving(dst, 2);
                ctx.R13 = rn - 8;
            }
            // The word at 0x037FA670 is a pointer to a pointer. The halfword tested lies at offset
            // 768 + 232 from the inner pointer.
            ctx.R0 = Loads.Word(0x037FA670); // 0x037FA62C
            ctx.R0 = Loads.Word(ctx.R0); // 0x037FA630
            ctx.R0 = ctx.R0 + 768; // 0x037FA634
            ctx.R0 = Loads.Halfword(ctx.R0 + 232); // 0x037FA638
            // movs r0, r0, lsl #0x10 // 0x037FA63C
            {
                // Flags come from comparing R0 with zero, so Z is set exactly when the loaded
                // halfword is zero.
                var lhs = ctx.R0;
                var rhs = 0;
                var res = lhs - rhs;
                ctx.N = (int)(res) < 0; // 0x037FA63C
                ctx.Z = res == 0; // 0x037FA63C
                ctx.C = lhs >= rhs; // 0x037FA63C
                ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0; // 0x037FA63C
            }
            // beq 0x37fa648 // 0x037FA640
            if (ctx.Z)
            {
                // A taken branch costs 4 cycles and a fall-through costs 2.
                Scheduler.Cycles += 4; // 0x037FA640
                goto block_1;
            }
            Scheduler.Cycles += 2; // 0x037FA640
            Scheduler.Cycles += 22;
            // R14 is set to block_1's address so the callee returns there. The Push/PopActiveCall
            // pair brackets the call.
            ctx.R14 = 0x037FA648; // 0x037FA644
            Recomp.PushActiveCall(0x037FA648);
            Funcs.FUN_027F1FD8(ctx);
            Recomp.PopActiveCall();
            // If the call is unwinding and this routine cannot resume at the return address, it
            // returns immediately without running the rest of the body.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FA648)) return;
        block_1: // 0x037FA648
            Scheduler.Cycles += 20; // 0x037FA648
            // The pointer chain is reloaded rather than reused, so a change FUN_027F1FD8 made to
            // it is seen here.
            ctx.R0 = Loads.Word(0x037FA670); // 0x037FA648
            ctx.R0 = Loads.Word(ctx.R0); // 0x037FA64C
            ctx.R0 = ctx.R0 + 768; // 0x037FA650
            ctx.R0 = Loads.Halfword(ctx.R0 + 58); // 0x037FA654
            // Shifting left by 25 and then right by 31 isolates bit 6 of the halfword. For
            // example, 0x0040 becomes 0x80000000 after the left shift and 1 after the right shift.
            ctx.R0 = ctx.R0 << 25; // 0x037FA658
            // movs r0, r0, lsr #0x1f // 0x037FA65C
            {
                var value = ctx.R0 >> 31;
                ctx.N = (int)(value) < 0; // 0x037FA65C
                ctx.Z = value == 0; // 0x037FA65C
                // C takes bit 30 of the left-shifted value, which is the last bit dropped by the
                // right shift.
                ctx.C = (ctx.R0 & (1U << (31 - 1))) != 0; // 0x037FA65C
                ctx.R0 = value;
            }
            // beq 0x37fa668 // 0x037FA660
            if (ctx.Z)
            {
                Scheduler.Cycles += 4; // 0x037FA660
                goto block_2;
            }
            Scheduler.Cycles += 2; // 0x037FA660
            Scheduler.Cycles += 22;
            ctx.R14 = 0x037FA668; // 0x037FA664
            Recomp.PushActiveCall(0x037FA668);
            // Reached only when that bit was 1, since a zero result sets Z and branches to
            // block_2.
            Funcs.FUN_027EE9F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FA668)) return;
        block_2: // 0x037FA668
            while (true)
            {
                // The loop lets a popped return address that matches an internal label restart the
                // epilogue or jump back into the body.
                Scheduler.Cycles += 6;
                // Segment: ldmfd r13!, { r3, r14 } // 0x037FA668
                {
                    var rn = ctx.R13;
                    // These reads must mirror the prologue push: R3 comes from the lower word and
                    // R14 from the word above it, then R13 rises by 8.
                    ctx.R3 = Memory.Read32(rn);
                    ctx.R14 = Memory.Read32(rn + 4);
                    Scheduler.Cycles -=
                    CPUTiming.SequentialSaving(rn, 2);
                    ctx.R13 = rn + 8;
                }
                var target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A return to the caller's address (bit 0 ignored) ends the loop normally.
                if ((target & ~1U) == ret) break;
                var jump = target & ~1U;
                if (jump == 0x037FA648) goto block_1;
                if (jump == 0x037FA668) continue;
                // The unsigned subtraction wraps for targets below 0x037FA62A, so only addresses
                // inside this routine's span that match no label raise JumpError.
                if ((target & ~1U) - 0x037FA62A < 0x46)
                    throw Recomp.JumpError("FUN_037FA628", 0x037FA66C, target);
                // Any other target is dispatched as an indirect jump. TailJump then continues from
                // the saved link value toward ret.
                var saved = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, saved, ret);
                break;
            }
            // CPSR bit 5 (the Thumb state bit) is set from bit 0 of the final R14, with the other
            // bits kept.
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((ctx.R14 & 1) << 5), 255); // 0x037FA66C
        }

        // Function: FUN_037fa674 @ 0x037FA674 - invoke: A | ptr: | save: r14
        public static void FUN_037FA674(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FA674);
            // Bit 0 is cleared for the same return comparison as in FUN_037FA628.
            var ret = ctx.R14 & ~1U;
            // Each label here is the address just after one of the three calls, or a block
            // reachable by the return dispatcher. A pending resume jumps straight to it.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037FA69C)) goto block_1;
                if (Recomp.TakePendingResume(0x037FA760)) goto block_20;
                if (Recomp.TakePendingResume(0x037FA7B4)) goto block_22;
                if (Recomp.TakePendingResume(0x037FA7B8)) goto block_3;
                if (Recomp.TakePendingResume(0x037FA7D8)) goto block_4;
                if (Recomp.TakePendingResume(0x037FA7E8)) goto block_21;
                if (Recomp.TakePendingResume(0x037FA800)) goto block_6;
                if (Recomp.TakePendingResume(0x037FA814)) goto block_23;
                if (Recomp.TakePendingResume(0x037FA820)) goto block_8;
            }
            Scheduler.Cycles += 26; // 0x037FA674
            Recomp.NoteBlock(ctx, 0x037FA674);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FA674);
            // stmdb r13!, { r3, r4, r5, r6, r7, r8, r9, r10, r11, r14 } // 0x037FA674
            {
                // Ten registers, 40 bytes, are pushed with R3 lowest and R14 highest. The epilogue
                // pop reads the same offsets back.
                var rn = ctx.R13;
                var dst = rn - 40;
                Memory.Write32(dst + 0, ctx.R3); // 0x037FA674
                Memory.Write32(dst + 4, ctx.R4); // 0x037FA674
                Memory.Write32(dst + 8, ctx.R5); // 0x037FA674
                Memory.Write32(dst + 12, ctx.R6); // 0x037FA674
                Memory.Write32(dst + 16, ctx.R7); // 0x037FA674
                Memory.Write32(dst + 20, ctx.R8); // 0x037FA674
                Memory.Write32(dst + 24, ctx.R9); // 0x037FA674
                Memory.Write32(dst + 28, ctx.R10); // 0x037FA674
                Memory.Write32(dst + 32, ctx.R11); // 0x037FA674
                Memory.Write32(dst + 36, ctx.R14); // 0x037FA674
                Scheduler.Cycles -=
                CPUTiming.SequentialSaving(dst, 10);
                ctx.R13 = rn - 40;
            }
            // R11 keeps the address of a pointer, and later steps dereference it again to reach a
            // shared base.
            ctx.R11 = Loads.Word(0x037FA830); // 0x037FA678
            // R10 is the entry index and counts down from 2, so the body runs for entries 2, 1 and
            // 0.
            ctx.R10 = 2; // 0x037FA67C
            ctx.R1 = Loads.Word(ctx.R11); // 0x037FA680
            // R5 stays 0 throughout and is used as the zero value for halfword stores.
            ctx.R5 = 0; // 0x037FA684
            ctx.R0 = ctx.R1 + 0x2c; // 0x037FA688
            // R8 is the base of the entry table, at the shared base plus 0x2c plus 1024. R7 and R4
            // hold two further base offsets.
            ctx.R8 = ctx.R0 + 1024; // 0x037FA68C
            ctx.R0 = Loads.Word(0x037FA834); // 0x037FA690
            ctx.R7 = ctx.R1 + 836; // 0x037FA694
            ctx.R4 = ctx.R0 + 110; // 0x037FA698
        block_1: // 0x037FA69C
            Scheduler.Cycles += 18;
            Recomp.NoteBlock(ctx, 0x037FA69C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FA69C);
            ctx.R0 = 20; // 0x037FA69C
            // R6 = index * 4 selects a per-entry halfword both in the region read next and in the
            // table at R4.
            ctx.R6 = ctx.R10 << 2; // 0x037FA6A0
            Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R0);
            // R9 = index * 20 + R8 addresses the current 20-byte entry. For example, index 2 gives
            // R8 + 40.
            unchecked{var res = ctx.R10 * ctx.R0 + ctx.R8;ctx.R9 = res;} // 0x037FA6A4
            // Address of the per-entry status halfword: 0x04800000 + R6 + 32768 + 160.
            ctx.R0 = ctx.R6 + 0x04800000; // 0x037FA6A8
            ctx.R0 = ctx.R0 + 32768; // 0x037FA6A8
            ctx.R0 = Loads.Halfword(ctx.R0 + 160); // 0x037FA6A8
            // movs r0, r0, lsl #0x10 // 0x037FA6A8
            {
                // Only bit 15 of the status halfword decides the branch. When it is set, the entry
                // is skipped.
                var value = ctx.R0 & 0x8000;
                ctx.Z = value == 0; // 0x037FA6A8
            }
            // bne 0x37fa820 // 0x037FA6B0
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4; // 0x037FA6B0
                goto block_8;
            }
            Scheduler.Cycles += 8; // 0x037FA6B0
            // An entry whose first halfword is zero is skipped as well.
            ctx.R0 = Loads.Halfword(ctx.R9); // 0x037FA6B4
            // movs r0, r0, lsl #0x10 // 0x037FA6B4
            {
                var value = ctx.R0;
                ctx.Z = value == 0; // 0x037FA6B4
            }
            // beq 0x37fa820 // 0x037FA6B8
            if (ctx.Z)
            {
                Scheduler.Cycles += 4; // 0x037FA6B8
                goto block_8;
            }
            Scheduler.Cycles += 8; // 0x037FA6B8
            // R1 is the pointer at entry offset 12. When it is null, block_6 runs instead.
            ctx.R1 = Loads.Word(ctx.R9 + 12); // 0x037FA6BC
            // movs r1, r1 // 0x037FA6BC
            {
                var lhs = ctx.R1;
                var rhs = 0;
                var res = lhs - rhs;
                ctx.N = (int)(res) < 0; // 0x037FA6BC
                ctx.Z = res == 0; // 0x037FA6BC
                ctx.C = lhs >= rhs; // 0x037FA6BC
                ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0; // 0x037FA6BC
            }
            // beq 0x37fa800 // 0x037FA6C0
            if (ctx.Z)
            {
                Scheduler.Cycles += 4; // 0x037FA6C0
                goto block_6;
            }
            Scheduler.Cycles += 36; // 0x037FA6C0
            // Copies the halfword at the start of the object at entry offset 8 into offset 8 of
            // the object at entry offset 12.
            ctx.R0 = Loads.Word(ctx.R9 + 8); // 0x037FA6C4
            ctx.R0 = Loads.Halfword(ctx.R0); // 0x037FA6C8
            Memory.Write16(ctx.R1 + 8, (ushort)(ctx.R0)); // 0x037FA6D0
            ctx.R1 = Loads.Word(ctx.R9 + 8); // 0x037FA6D4
            // Also copies the offset-12 halfword of the first object into offset 20 of the second.
            ctx.R0 = Loads.Word(ctx.R9 + 12); // 0x037FA6D4
            ctx.R1 = Loads.Halfword(ctx.R1 + 12); // 0x037FA6D4
            Memory.Write16(ctx.R0 + 20, (ushort)(ctx.R1)); // 0x037FA6D8
            ctx.R0 = Loads.Word(ctx.R9 + 8); // 0x037FA6DC
            ctx.R1 = Loads.Halfword(ctx.R0 + 12); // 0x037FA6E0
            // movs r1, r1, lsl #0x10 // 0x037FA6E0
            {
                // Tests bit 14 of that same offset-12 halfword. When the bit is clear, block_4
                // overwrites the counter instead of adding to it.
                var value = ctx.R1 & 0x4000;
                ctx.N = (int)(value) < 0; // 0x037FA6E0
                ctx.Z = value == 0; // 0x037FA6E0
                ctx.C = false; // 0x037FA6E0
            }
            // beq 0x37fa7d8 // 0x037FA6E4
            if (ctx.Z)
            {
                Scheduler.Cycles += 4; // 0x037FA6E4
                goto block_4;
            }
            Scheduler.Cycles += 14; // 0x037FA6E4
            // Bit 3 of a halfword at shared base + 1536 + 148 picks the check path. When the bit
            // is clear, block_3 runs directly.
            ctx.R1 = Loads.Word(ctx.R11); // 0x037FA6E8
            ctx.R1 = ctx.R1 + 1536; // 0x037FA6F0
            ctx.R1 = Loads.Halfword(ctx.R1 + 148); // 0x037FA6EC
            // tst r1, #8 // 0x037FA6F0
            {
                var lhs = ctx.R1;
                var rhs = 8;
                var res = lhs & rhs;
                ctx.N = (int)(res) < 0; // 0x037FA6F0
                ctx.Z = res == 0; // 0x037FA6F0
            }
            // beq 0x37fa7b8 // 0x037FA6F4
            if (ctx.Z)
            {
                Scheduler.Cycles += 4; // 0x037FA6F4
                goto block_3;
            }
            Scheduler.Cycles += 24; // 0x037FA6F4
            // R2 = object + 12 + length - 7, rounded down to an even address. For example, object
            // 0x1000 with length 10 gives 0x100F, which rounds to 0x100E.
            ctx.R1 = Loads.Halfword(ctx.R0 + 10); // 0x037FA6F8
            ctx.R2 = ctx.R0 + 12; // 0x037FA6FC
            unchecked{var res = ctx.R2 + ctx.R1;ctx.R1 = res;} // 0x037FA6F8
            ctx.R1 = ctx.R1 - 7; // 0x037FA70C
            ctx.R2 = ctx.R1 & ~1U; // 0x037FA710
            // The halfword at R2 is read, and if it is zero the next halfword is read too. Either
            // being nonzero sends control to block_3.
            ctx.R1 = Loads.Halfword(ctx.R2); // 0x037FA74C
            // movs r1, r1, lsl #0x10 // 0x037FA74C
            {
                var lhs = ctx.R1;
                var rhs = 0;
                var res = lhs - rhs;
                ctx.N = (int)(res) < 0; // 0x037FA74C
                ctx.Z = res == 0; // 0x037FA74C
                ctx.C = lhs >= rhs; // 0x037FA74C
                ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0; // 0x037FA74C
            }
            // ldrheq r1, [r2, #2] // 0x037FA750
            if (ctx.Z)
            {
                Scheduler.Cycles += 2; // 0x037FA750
                ctx.R1 = Loads.Halfword(ctx.R2 + 2); // 0x037FA754
            }
            // movs r1, r1, lsl #0x10 // 0x037FA754
            {
                var lhs = ctx.R1;
                var rhs = 0;
                var res = lhs - rhs;
                ctx.N = (int)(res) < 0; // 0x037FA754
                ctx.Z = res == 0; // 0x037FA754
                ctx.C = lhs >= rhs; // 0x037FA754
                ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0; // 0x037FA754
            }
            // bne 0x37fa7b8 // 0x037FA758
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4; // 0x037FA758
                goto block_3;
            }
            Scheduler.Cycles += 24; // 0x037FA758
            // Writes 0 and then 0x8000 as halfwords to the address held at 0x037FA834, in that
            // order.
            ctx.R0 = Loads.Word(0x037FA834); // 0x037FA75C
            ctx.R1 = 32768; // 0x037FA760
            Memory.Write16(ctx.R0, (ushort)(ctx.R5)); // 0x037FA764
            Memory.Write16(ctx.R0, (ushort)(ctx.R1)); // 0x037FA768
            // Increments the halfword counter at R7 + 186, truncated to 16 bits.
            ctx.R0 = Loads.Halfword(ctx.R7 + 186); // 0x037FA76C
            ctx.R0 = ctx.R0 + 1; // 0x037FA774
            Memory.Write16(ctx.R7 + 186, (ushort)(ctx.R0)); // 0x037FA778
            // R0 passes the offset-12 object pointer to FUN_027F0D50. Its return value in R0 is
            // tested right after the call.
            ctx.R0 = Loads.Word(ctx.R9 + 12); // 0x037FA77C
            Scheduler.Cycles += 22;
            ctx.R14 = 0x037FA760; // 0x037FA780
            Recomp.PushActiveCall(0x037FA760);
            Funcs.FUN_027F0D50(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FA760)) return;
        block_20: // 0x037FA760
            Scheduler.Cycles += 14; // 0x037FA784
            // movs r0, r0 // 0x037FA788
            {
                // A zero result from FUN_027F0D50 selects the conditional steps below and then
                // skips to block_8.
                var lhs = ctx.R0;
                var rhs = 0;
                var res = lhs - rhs;
                ctx.N = (int)(res) < 0; // 0x037FA788
                ctx.Z = res == 0; // 0x037FA788
                ctx.C = lhs >= rhs; // 0x037FA788
                ctx.V = ((lhs ^ rhs) & (lhs ^ res)) >> 31 != 0; // 0x037FA788
            }
            // ldreq r0, [r9, #0xc] // 0x037FA78C
            if (ctx.Z)
            {
                Scheduler.Cycles += 2; // 0x037FA78C
                // On zero, this clears the halfword at offset 12 of the second object.
                ctx.R0 = Loads.Word(ctx.R9 + 12); // 0x037FA790
            }
            // strheq r5, [r0, #0xc] // 0x037FA790
            if (ctx.Z)
            {
                Memory.Write16(ctx.R0 + 12, (ushort)(ctx.R5)); // 0x037FA7BC
            }
            // ldrheq r0, [r6 + r4] // 0x037FA78C
            if (ctx.Z)
            {
                Scheduler.Cycles += 2; // 0x037FA798
                // Also on zero, this sets bit 15 of this entry's halfword in the table at R4
                // (offset R6).
                ctx.R0 = Loads.Halfword(ctx.R6 + ctx.R4); // 0x037FA7A0
            }
            // orreq r0, r0, #0x8000 // 0x037FA790
            if (ctx.Z)
            {
                ctx.R0 = ctx.R0 | 32768;
            }
            // strheq r0, [r6 + r4] // 0x037FA790
            if (ctx.Z)
            {
                Memory.Write16(ctx.R6 + ctx.R4, (ushort)(ctx.R0));
            }
            // beq 0x37fa820 // 0x037FA78C
            if (ctx.Z)
            {
                Scheduler.Cycles += 4; // 0x037FA7B8
                goto block_8;
            }
            Scheduler.Cycles += 38; // 0x037FA7B8
            // On a nonzero result, 2 is written to offset 8 of the second object. The entry
            // counter at offset 4 and the counter at R8 + 174 are each incremented.
            ctx.R2 = Loads.Word(ctx.R9 + 12); // 0x037FA7BC
            ctx.R0 = 2; // 0x037FA7C0
            Memory.Write16(ctx.R2 + 8, (ushort)(ctx.R0)); // 0x037FA7C8
            ctx.R0 = Loads.Halfword(ctx.R9 + 4); // 0x037FA7CC
            ctx.R1 = 1; // 0x037FA7D0
            ctx.R0 = ctx.R0 + 1; // 0x037FA7D4
            Memory.Write16(ctx.R9 + 4, (ushort)(ctx.R0)); // 0x037FA7D8
            ctx.R0 = Loads.Halfword(ctx.R8 + 174); // 0x037FA7DC
            ctx.R0 = ctx.R0 + 1; // 0x037FA7E4
            Memory.Write16(ctx.R8 + 174, (ushort)(ctx.R0)); // 0x037FA7E8
            // The callback receives the second object in R0 and 1 in R1.
            ctx.R0 = Loads.Word(ctx.R9 + 12); // 0x037FA7EC
            ctx.R2 = Loads.Word(ctx.R9 + 16); // 0x037FA7F0
            ctx.R14 = 0x037FA7B4; // 0x037FA7F4
            // The callback address is read from entry offset 16 and resolved through LookupFunc.
            // R14 points to block_22 so a return lands there.
            var callTarget1 = ctx.R2;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget1, (callTarget1 & 1) != 0);
            ctx.R14 = 0x037FA7B4; // 0x037FA7F4
            Recomp.LookupFunc(callTarget1)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FA7B4)) return;
        block_22: // 0x037FA7B4
            Scheduler.Cycles += 2; // 0x037FA7B4
            Scheduler.Cycles += 4;
            goto block_8;
        block_3: // 0x037FA7B8
            Scheduler.Cycles += 22; // 0x037FA7B8
            // R0 still holds the object from entry offset 8. The low byte of its offset-4 halfword
            // is added to the second object's offset-12 halfword.
            ctx.R0 = Loads.Halfword(ctx.R0 + 4); // 0x037FA7B4
            ctx.R2 = Loads.Word(ctx.R9 + 12); // 0x037FA7B8
            ctx.R0 = ctx.R0 & 255; // 0x037FA7BC
            // lsl r0, r0, #0x10 // 0x037FA7BC
            {
                // Shifting left and then right by 16 keeps that byte unchanged. For example,
                // 0x1234 masks to 0x34, and added to 0x0010 it gives 0x0044, which is stored
                // truncated to 16 bits.
                var value = ctx.R0 << 16;
                ctx.R0 = value;
            }
            ctx.R1 = Loads.Halfword(ctx.R2 + 12); // 0x037FA7B8
            { // lsr(arithmetic: left=ctx.R1) 0x037FA7B8
                unchecked{var result = ctx.R1 + (int)(ctx.R0 >> 16);ctx.R0 = (uint)result;} // 0x037FA784
            }
            Memory.Write16(ctx.R2 + 12, (ushort)(ctx.R0)); // 0x037FA73C
            Scheduler.Cycles += 4; // 0x037FA73C
            goto block_21;
        block_4: // 0x037FA7D8
            Scheduler.Cycles += 12; // 0x037FA7BC
            // Same byte as in block_3, but here it replaces the offset-12 halfword instead of
            // being added to it.
            ctx.R1 = Loads.Halfword(ctx.R0 + 4); // 0x037FA7C0
            ctx.R0 = Loads.Word(ctx.R9 + 12); // 0x037FA7C4
            ctx.R1 = ctx.R1 & 255; // 0x037FA7C8
            Memory.Write16(ctx.R0 + 12, (ushort)(ctx.R1)); // 0x037FA7CC
        block_21: // 0x037FA7E8
            Scheduler.Cycles += 16; // 0x037FA73C
            // Increments the entry counter at offset 4 and calls the callback with the second
            // object and R1 = 2.
            ctx.R0 = Loads.Halfword(ctx.R9 + 4); // 0x037FA7D4
            ctx.R1 = 2; // 0x037FA7D8
            ctx.R0 = ctx.R0 + 1; // 0x037FA7D8
            Memory.Write16(ctx.R9 + 4, (ushort)(ctx.R0)); // 0x037FA7DC
            ctx.R0 = Loads.Word(ctx.R9 + 12); // 0x037FA7E0
            Scheduler.Cycles += 4;
            goto block_23;
        block_6: // 0x037FA800
            Scheduler.Cycles += 14; // 0x037FA7C4
            // Path for entries with no object at offset 12. The counter is still incremented, and
            // the callback gets the offset-8 object with R1 = 3.
            ctx.R0 = Loads.Halfword(ctx.R9 + 4); // 0x037FA7E4
            ctx.R1 = 3; // 0x037FA7E8
            ctx.R0 = ctx.R0 + 1; // 0x037FA7E8
            Memory.Write16(ctx.R9 + 4, (ushort)(ctx.R0)); // 0x037FA7EC
            ctx.R0 = Loads.Word(ctx.R9 + 8); // 0x037FA7F0
        block_23: // 0x037FA814
            Scheduler.Cycles += 8; // 0x037FA7B0
            // Every path that reaches here calls the pointer at entry offset 16. Each such path
            // has already incremented the entry counter at offset 4.
            ctx.R2 = Loads.Word(ctx.R9 + 16); // 0x037FA7F4
            ctx.R14 = 0x037FA820; // 0x037FA7F8
            var callTarget2 = ctx.R2;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget2, (callTarget2 & 1) != 0);
            ctx.R14 = 0x037FA820; // 0x037FA7F8
            Recomp.LookupFunc(callTarget2)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FA820)) return;
        block_8: // 0x037FA820
            for (;;)
            {
                Scheduler.Cycles += 4; // 0x037FA7BC
                // subs r10, r10, #1 // 0x037FA7BC
                {
                    // Decrementing the index from 0 gives 0xFFFFFFFF, which sets N and ends the
                    // loop after three entries.
                    var result = ctx.R10 - 1;
                    ctx.N = (int)(result) < 0; // 0x037FA7BC
                    ctx.Z = result == 0; // 0x037FA7BC
                    ctx.C = ctx.R10 >= 1; // 0x037FA7BC
                    ctx.V = ((ctx.R10 ^ 1) & (ctx.R10 ^ result)) >> 31 != 0; // 0x037FA7BC
                    ctx.R10 = result;
                }
                if (!ctx.N)
                {
                    Scheduler.Cycles += 4; // 0x037FA7C0
                    goto block_1;
                }
                Scheduler.Cycles += 6; // 0x037FA7C0
                // Segment: ldmfd r13!, { r3, r4, r5, r6, r7, r8, r9, r10, r11, r14 } // 0x037FA7C8
                {
                    // The pop restores all ten registers, including the caller's R4-R11, from the
                    // frame pushed in the prologue.
                    var rn = ctx.R13;
                    ctx.R3 = Memory.Read32(rn);
                    ctx.R4 = Memory.Read32(rn + 4);
                    ctx.R5 = Memory.Read32(rn + 8);
                    ctx.R6 = Memory.Read32(rn + 12);
                    ctx.R7 = Memory.Read32(rn + 16);
                    ctx.R8 = Memory.Read32(rn + 20);
                    ctx.R9 = Memory.Read32(rn + 24);
                    ctx.R10 = Memory.Read32(rn + 28);
                    ctx.R11 = Memory.Read32(rn + 32);
                    ctx.R14 = Memory.Read32(rn + 36);
                    Scheduler.Cycles -=
                    CPUTiming.SequentialSaving(rn, 10);
                    ctx.R13 = rn + 40;
                }
                var target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & ~1U) == ret) break;
                var jump = target & ~1U;
                // A popped address matching an internal label re-enters the body at that label.
                if (jump == 0x037FA69C) goto block_1;
                if (jump == 0x037FA7B4) goto block_22;
                if (jump == 0x037FA7B8) goto block_3;
                if (jump == 0x037FA7D8) goto block_4;
                if (jump == 0x037FA7E8) goto block_21;
                if (jump == 0x037FA800) goto block_6;
                if (jump == 0x037FA814) goto block_23;
                if (jump == 0x037FA820) continue;
                // Addresses from 0x037FA676 up to but not including 0x037FA676 + 0x1ba that match
                // no label raise JumpError. The subtraction wraps for lower addresses, so those
                // fall through to the indirect-jump path.
                if ((target & ~1U) - 0x037FA676 < 0x1ba)
                    throw Recomp.JumpError("FUN_037FA674", 0x037FA82C, target);
                var saved = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, saved, ret);
                break;
            }
            // As in FUN_037FA628, the T bit is set from bit 0 of the final R14.
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((ctx.R14 & 1) << 5), 255); // 0x037FA82C
        }
    }
}
