/*
 * Three routines that work on a record at R0 through the same offsets, using a shared
 * RecompContext of registers and flags while charging CPU cycles to the Scheduler. FUN_02029ED8
 * stores the constant 0x20FAD8C at offset 0 and zeroes the five words at offsets 4 to 20.
 * FUN_02029EF0 stores the same constant, passes each nonzero word at offsets 12 and 16 to
 * FUN_02026CE8, zeroes it afterwards, and returns the record pointer in R0. FUN_02029F1C counts
 * entries in two arrays into offsets 4 and 8. It then gets one block sized for both from
 * FUN_02026998, stores the two halves at offsets 12 and 16, and fills each 32-byte slot through
 * FUN_02029FB0. In the two routines that make calls, each call site is pushed as the active call,
 * and on entry a pending resume for one of their addresses jumps straight to the matching label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

/// <summary>
/// Recompiled function stubs.
/// </summary>
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Recompiled function FUN_02029ED8 @ 0x02029ed8
        /// </summary>
        public static void FUN_02029ED8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2029ED8u);
            // The entry return address with bit 0, the Thumb flag, cleared. The exit code compares
            // the final return target with it to tell an ordinary return from a jump elsewhere.
            uint entryThumb = ctx.R14 & ~1u;
            // The block's fetch cost is added before the event check, so HandleEvents sees a cycle
            // count that already includes it.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2029EC0u, 4, true) + CPUTiming.FetchCycles(0x2029EE0u, 5, true);
            Recomp.NoteBlock(ctx, 0x2029ED8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2029ED8u);
            // Charges the word read from 0x2029EEC, which supplies the constant loaded into R1.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2029EECu);
            ctx.R1 = 0x20FAD8Cu;
            // R0 itself is never changed here, so the caller still holds the record pointer
            // afterwards.
            Memory.Write32(ctx.R0, ctx.R1);
            uint _mov = 0x0u;
            // Only N and Z are updated, as a Thumb MOVS of an immediate does; C and V keep their
            // earlier values.
            ctx.N = unchecked((int)(_mov)) < 0; ctx.Z = _mov == 0U;
            ctx.R1 = _mov;
            // R1 is now 0, so these five stores clear offsets 4 through 20. They do not overlap,
            // so their order has no effect.
            Memory.Write32(ctx.R0 + 8, ctx.R1);
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            Memory.Write32(ctx.R0 + 16, ctx.R1);
            Memory.Write32(ctx.R0 + 12, ctx.R1);
            Memory.Write32(ctx.R0 + 20, ctx.R1);
            uint _returnTarget = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_returnTarget, (_returnTarget & 1) != 0);
            // The target differs from the entry value only if R14 changed while the body ran; that
            // case goes to the generic jump handling below.
            if (((_returnTarget & ~1u) != entryThumb))
            {
                // Targets from 0x2029EDA to 0x2029EEF lie inside this function but have no label,
                // so they raise a jump error instead of being followed.
                if ((((_returnTarget & ~1u) - 0x2029EDAu) < 0x16u)) throw Recomp.JumpError("FUN_02029ED8", 0x2029EE8u, _returnTarget);
                // Any other target is entered as an indirect jump, then TailJump gets the caller's
                // return address and the entry value.
                uint callerRa = ctx.R14; Recomp.IndirectJump(ctx, _returnTarget); Recomp.TailJump(ctx, callerRa, entryThumb);
            }
            // Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return address, as
            // a BX return would do, and the other bits are passed through as read.
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5)), 0xFF);
        }
        /// <summary>
        /// Recompiled function FUN_02029EF0 @ 0x02029ef0
        /// </summary>
        public static void FUN_02029EF0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2029EF0u);
            uint entryThumb = ctx.R14 & ~1u;
            // A resumed call skips the prologue and lands just after the matching call site, so
            // the frame and R4 must still hold what the first pass saved.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2029F02u)) goto L0;
                if (Recomp.TakePendingResume(0x2029F06u)) goto L1;
                if (Recomp.TakePendingResume(0x2029F10u)) goto L2;
                if (Recomp.TakePendingResume(0x2029F14u)) goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2029EE0u, 7, true);
            Recomp.NoteBlock(ctx, 0x2029EF0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2029EF0u);
            uint _spec_20;
            // Pushes R4 and LR into 8 bytes below SP, with R4 at the lower address, then lowers SP
            // to match. SequentialSaving credits back cycles for the two sequential stores.
            _spec_20 = ctx.R13;
            uint _spec_24;
            _spec_24 = _spec_20-8;
            Memory.Write32(_spec_24, ctx.R4);
            Memory.Write32(_spec_24+4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_spec_24, 2, true);
            ctx.R13 = _spec_20-8;
            // R4 keeps the record pointer across the calls, because R0 is reused to pass
            // arguments.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2029F18u);
            ctx.R0 = 0x20FAD8Cu;
            Memory.Write32(ctx.R4, ctx.R0);
            // Offset 12 is passed to FUN_02026CE8 only when it is nonzero. A zero skips both the
            // call and the clearing store.
            ctx.R0 = Loads.Word(ctx.R4 + 12);
            uint _cmp_221 = ctx.R0;
            uint _cmp_222 = 0x0u;
            uint _cmp_223 = _cmp_221-_cmp_222;
            ctx.N = unchecked((int)(_cmp_223)) < 0;
            ctx.Z = _cmp_223 == 0U;
            ctx.C = _cmp_221 >= _cmp_222;
            // V uses the subtraction overflow rule. With 0 as the second operand, a ^ 0 and a ^ (a
            // - 0) share no set sign bit, so V is always false.
            ctx.V = (int)((_cmp_221 ^ _cmp_222) & (_cmp_221 ^ _cmp_223)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2029F06u, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2029EE0u, 1, true) + CPUTiming.FetchCycles(0x2029F00u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026CE8u, true);
            // The callee's return address is the resume point 0x2029F02, with bit 0 set to mark
            // Thumb state.
            ctx.R14 = 0x2029F03u;
            Recomp.PushActiveCall(0x2029F02u); Funcs.FUN_02026CE8(ctx); Recomp.PopActiveCall();
            // If the callee is unwinding and TryResumeAt declines this call site, the function
            // returns at once with its stack frame still in place.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2029F02u)) return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2029F00u, 2, true);
            ctx.R0 = 0x0u;
            // The field is zeroed only after FUN_02026CE8 returns, so the record still holds the
            // value during the call.
            Memory.Write32(ctx.R4 + 12, ctx.R0);
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2029F00u, 3, true);
            // Offset 16 gets the same treatment: it is passed to FUN_02026CE8 if nonzero, then
            // zeroed.
            ctx.R0 = Loads.Word(ctx.R4 + 16);
            uint _cmp_280 = ctx.R0;
            uint _cmp_281 = 0x0u;
            uint _cmp_282 = _cmp_280-_cmp_281;
            ctx.N = unchecked((int)(_cmp_282)) < 0;
            ctx.Z = _cmp_282 == 0U;
            ctx.C = _cmp_280 >= _cmp_281;
            ctx.V = (int)((_cmp_280 ^ _cmp_281) & (_cmp_280 ^ _cmp_282)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2029F14u, true);
                goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2029F00u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026CE8u, true);
            ctx.R14 = 0x2029F11u;
            Recomp.PushActiveCall(0x2029F10u); Funcs.FUN_02026CE8(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2029F10u)) return;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2029F00u, 2, true);
            ctx.R0 = 0x0u;
            Memory.Write32(ctx.R4 + 16, ctx.R0);
            uint _returnTarget;
        L3:
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2029F00u, 2, true);
                uint _spec_2a8;
                _spec_2a8 = ctx.R4;
                uint _spec_2ac;
                _spec_2ac = 0x0u;
                uint _mov_2ae;
                // R0 = R4 + 0 with flags, so the record pointer is the result. Adding 0 cannot
                // carry or overflow, so C and V end false.
                _mov_2ae = _spec_2a8+_spec_2ac;
                ctx.N = unchecked((int)(_mov_2ae)) < 0; ctx.Z = _mov_2ae == 0U;
                ctx.C = _mov_2ae < _spec_2a8;
                ctx.V = (int)((_spec_2a8 ^ _mov_2ae) & (_spec_2ac ^ _mov_2ae)) < 0;
                ctx.R0 = _mov_2ae;
                uint _spec_2b0;
                _spec_2b0 = ctx.R13;
                uint _spec_2b4;
                _spec_2b4 = _spec_2b0;
                // Pops R4 and the return address from the two words pushed at entry, then SP goes
                // back up by 8.
                ctx.R4 = Memory.Read32(_spec_2b4);
                _returnTarget = Memory.Read32(_spec_2b4+4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spec_2b4, 2, false);
                ctx.R13 = _spec_2b0+8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_returnTarget, (_returnTarget & 1) != 0);
                // In the usual case the popped address equals the entry return address, and
                // control leaves through the CPSR update at L4.
                if ((_returnTarget & ~1u) == entryThumb) goto L4;
                // A popped address equal to one of this function's labels continues there.
                // 0x2029F06 re-enters the offset-16 check, and 0x2029F14 re-runs this exit block
                // through the loop condition.
                if ((_returnTarget & ~1u) == 0x2029F06u) goto L1;
            }
            while ((_returnTarget & ~1u) == 0x2029F14u);
            // Other addresses from 0x2029EF2 to 0x2029F1B are inside this function but match no
            // label, so they raise a jump error.
            if ((((_returnTarget & ~1u) - 0x2029EF2u) < 0x2Au)) throw Recomp.JumpError("FUN_02029EF0", 0x2029F16u, _returnTarget);
            uint callerRa = ctx.R14; Recomp.IndirectJump(ctx, _returnTarget); Recomp.TailJump(ctx, callerRa, entryThumb);
        L4:
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((_returnTarget & 1u) << 5)), 0xFF);
        }
        /// <summary>
        /// Recompiled function FUN_02029F1C @ 0x02029f1c
        /// </summary>
        public static void FUN_02029F1C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2029F1Cu);
            uint entryThumb = ctx.R14 & ~1u;
            // Pending resumes may name any of eleven in-function addresses: the three call sites
            // plus the labels that the exit dispatch below can also reach.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2029F26u)) goto L0;
                if (Recomp.TakePendingResume(0x2029F2Cu)) goto L1;
                if (Recomp.TakePendingResume(0x2029F3Eu)) goto L2;
                if (Recomp.TakePendingResume(0x2029F44u)) goto L3;
                if (Recomp.TakePendingResume(0x2029F5Au)) goto L4;
                if (Recomp.TakePendingResume(0x2029F68u)) goto L5;
                if (Recomp.TakePendingResume(0x2029F7Cu)) goto L6;
                if (Recomp.TakePendingResume(0x2029F7Eu)) goto L7;
                if (Recomp.TakePendingResume(0x2029F8Au)) goto L8;
                if (Recomp.TakePendingResume(0x2029F9Eu)) goto L9;
                if (Recomp.TakePendingResume(0x2029FA0u)) goto L10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2029F00u, 2, true) + CPUTiming.FetchCycles(0x2029F20u, 3, true);
            Recomp.NoteBlock(ctx, 0x2029F1Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2029F1Cu);
            uint _spec_000;
            // Pushes R3 to R7 and LR into 24 bytes below SP, lowest register at the lowest
            // address, then SP drops by 24. R4 to R7 are restored from this frame at exit, so the
            // body can use them freely.
            _spec_000 = ctx.R13;
            uint _spec_018;
            _spec_018 = _spec_000-24;
            Memory.Write32(_spec_018, ctx.R3);
            Memory.Write32(_spec_018+4, ctx.R4);
            Memory.Write32(_spec_018+8, ctx.R5);
            Memory.Write32(_spec_018+12, ctx.R6);
            Memory.Write32(_spec_018+16, ctx.R7);
            Memory.Write32(_spec_018+20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_spec_018, 6, true);
            ctx.R13 = _spec_000-24;
            // R5 holds the record, R6 the first array and R7 the second. Both arrays have 8-byte
            // elements, and each element's word at +4 is tested against zero.
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R7 = ctx.R2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2029F2Cu, true);
            // Counting enters at the test, not the increment, so the count is left unchanged when
            // its current element already has a zero second word.
            goto L1;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2029F20u, 3, true);
            Recomp.NoteBlock(ctx, 0x2029F26u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2029F26u);
            // The count at offset 4 is incremented in memory, not in a register, so every test
            // reloads it.
            ctx.R0 = Loads.Word(ctx.R5 + 4);
            uint _add_062 = ctx.R0;
            uint _add_063 = 0x1u;
            uint _add_064 = _add_062+_add_063;
            ctx.R0 = _add_064;
            Memory.Write32(ctx.R5 + 4, ctx.R0);
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2029F20u, 6, true);
            // The element address is R6 + count * 8. Counting starts from whatever offset 4 holds,
            // not from 0: with offset 4 at 0 and second words 5, 9, 0, the loop stops with 2
            // stored.
            ctx.R0 = Loads.Word(ctx.R5 + 4);
            uint _lsl_073 = ctx.R0;
            uint _lsl_074 = 0x3u;
            ctx.R0 = _lsl_073 << (int)_lsl_074;
            uint _add_075 = ctx.R6;
            uint _add_076 = ctx.R0;
            uint _add_077 = _add_075+_add_076;
            ctx.R0 = _add_077;
            ctx.R0 = Loads.Word(ctx.R0 + 4);
            uint _cmp_078 = ctx.R0;
            ctx.Z = _cmp_078 == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2029F26u, true);
                goto L0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2029F20u, 3, true);
            // R1 points at the second counter at offset 8, which the increment at L2 uses
            // directly.
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2029F44u, true);
            goto L3;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2029F20u, 1, true) + CPUTiming.FetchCycles(0x2029F40u, 2, true);
            Recomp.NoteBlock(ctx, 0x2029F3Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2029F3Eu);
            ctx.R0 = Loads.Word(ctx.R1);
            uint _add_09d = ctx.R0;
            uint _add_09e = 0x1u;
            uint _add_09f = _add_09d+_add_09e;
            ctx.R0 = _add_09f;
            Memory.Write32(ctx.R1, ctx.R0);
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2029F40u, 6, true);
            // Runs the same scan over the array in R7, with the count at offset 8. When the loop
            // ends, R0 still holds that count for the sum below.
            ctx.R0 = Loads.Word(ctx.R5 + 8);
            uint _lsl_0a1 = ctx.R0;
            uint _lsl_0a2 = 0x3u;
            ctx.R2 = _lsl_0a1 << (int)_lsl_0a2;
            uint _add_0a3 = ctx.R7;
            uint _add_0a4 = ctx.R2;
            uint _add_0a5 = _add_0a3+_add_0a4;
            ctx.R2 = _add_0a5;
            ctx.R2 = Loads.Word(ctx.R2 + 4);
            uint _cmp_0a6 = ctx.R2;
            ctx.Z = _cmp_0a6 == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2029F3Eu, true);
                goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2029F40u, 5, true);
            // The two counts are added and multiplied by 32 with a left shift of 5. C takes bit 27
            // of the sum, the last bit shifted out. For example, counts 3 and 2 give R0 = 160.
            ctx.R1 = Loads.Word(ctx.R5 + 4);
            uint _add_0af = ctx.R1;
            uint _add_0b0 = ctx.R0;
            uint _add_0b1 = _add_0af+_add_0b0;
            ctx.V = (int)((_add_0af ^ _add_0b1) & (_add_0b0 ^ _add_0b1)) < 0;
            ctx.R0 = _add_0b1;
            ctx.C = (ctx.R0 & 0x8000000u) != 0;
            uint _lsl_0b2 = ctx.R0;
            uint _lsl_0b3 = 0x5u;
            ctx.R0 = _lsl_0b2 << (int)_lsl_0b3;
            ctx.N = unchecked((int)(ctx.R0)) < 0;
            ctx.Z = ctx.R0 == 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026998u, true);
            ctx.R14 = 0x2029F5Bu;
            // FUN_02026998 receives the byte total in R0. Its returned R0 is stored and used as
            // the base address for the 32-byte slots.
            Recomp.PushActiveCall(0x2029F5Au); Funcs.FUN_02026998(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2029F5Au)) return;
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2029F40u, 3, true) + CPUTiming.FetchCycles(0x2029F60u, 4, true);
            ctx.R1 = Loads.Word(ctx.R5 + 4);
            // The first array's slots start at the base, stored at offset 12. The second array's
            // slots follow after count * 32 bytes and are stored at offset 16: with base P and
            // counts 3 and 2, these are P and P + 96.
            Memory.Write32(ctx.R5 + 12, ctx.R0);
            uint _lsl_0d1 = ctx.R1;
            uint _lsl_0d2 = 0x5u;
            ctx.R1 = _lsl_0d1 << (int)_lsl_0d2;
            uint _add_0d3 = ctx.R0;
            uint _add_0d4 = ctx.R1;
            uint _add_0d5 = _add_0d3+_add_0d4;
            ctx.R0 = _add_0d5;
            Memory.Write32(ctx.R5 + 16, ctx.R0);
            // R4 is the index for the first fill loop. The loop is entered at its test, so a count
            // of 0 makes no calls.
            ctx.R4 = 0x0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2029F7Eu, true);
            goto L7;
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2029F60u, 10, true);
            Recomp.NoteBlock(ctx, 0x2029F68u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2029F68u);
            // For element i, R3 is the element's address, R2 = i * 8 is used for the indexed load,
            // and R0 = slot base + i * 32 is the destination slot.
            ctx.R2 = ctx.R4 << 3;
            ctx.R3 = ctx.R6 + ctx.R2;
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            ctx.R0 = ctx.R4 << 5;
            uint _add_0dc = ctx.R1;
            uint _add_0dd = ctx.R0;
            uint _add_0de = _add_0dc+_add_0dd;
            ctx.N = unchecked((int)(_add_0de)) < 0; ctx.Z = _add_0de == 0U;
            ctx.C = _add_0de < _add_0dc;
            ctx.V = (int)((_add_0dc ^ _add_0de) & (_add_0dd ^ _add_0de)) < 0;
            ctx.R0 = _add_0de;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2029FA8u);
            // R1 is a fixed address passed to every call in this loop; the second loop passes
            // 0x212C298 instead.
            ctx.R1 = 0x212C2ACu;
            // R2 and R3 get the element's two words, so FUN_02029FB0 receives the slot, the fixed
            // address, the first word and the second word in R0 to R3.
            ctx.R2 = Loads.Word(ctx.R6 + ctx.R2);
            ctx.R3 = Loads.Word(ctx.R3 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2029FB0u, true);
            ctx.R14 = 0x2029F7Du;
            Recomp.PushActiveCall(0x2029F7Cu); Funcs.FUN_02029FB0(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2029F7Cu)) return;
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2029F60u, 1, true);
            ctx.R4 = ctx.R4 + 1;
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2029F60u, 1, true) + CPUTiming.FetchCycles(0x2029F80u, 2, true);
            ctx.R0 = Loads.Word(ctx.R5 + 4);
            uint _cmp_102 = ctx.R4;
            uint _cmp_103 = ctx.R0;
            uint _cmp_104 = _cmp_102-_cmp_103;
            ctx.N = unchecked((int)(_cmp_104)) < 0;
            ctx.V = (int)((_cmp_102 ^ _cmp_103) & (_cmp_102 ^ _cmp_104)) < 0;
            // N != V is the signed less-than test. A count with bit 31 set compares as negative,
            // so the loop makes no iterations.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2029F68u, true);
                goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2029F80u, 3, true);
            ctx.R4 = 0x0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2029FACu);
            // The first array is no longer needed, so R6 now holds the second loop's fixed
            // address, which is copied into R1 before each call.
            ctx.R6 = 0x212C298u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2029FA0u, true);
            goto L10;
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2029F80u, 10, true);
            Recomp.NoteBlock(ctx, 0x2029F8Au);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2029F8Au);
            ctx.R2 = ctx.R4 << 3;
            ctx.R3 = ctx.R7 + ctx.R2;
            // Sets up each element as in the first loop, but uses the second array in R7 and the
            // slot base from offset 16.
            ctx.R1 = Loads.Word(ctx.R5 + 16);
            ctx.R0 = ctx.R4 << 5;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R2 = Loads.Word(ctx.R7 + ctx.R2);
            ctx.R3 = Loads.Word(ctx.R3 + 4);
            uint _add_111 = ctx.R6;
            uint _add_112 = 0x0u;
            uint _add_113 = _add_111+_add_112;
            ctx.N = unchecked((int)(_add_113)) < 0; ctx.Z = _add_113 == 0U;
            ctx.C = _add_113 < _add_111;
            ctx.V = (int)((_add_111 ^ _add_113) & (_add_112 ^ _add_113)) < 0;
            // R1 = R6 + 0 through an ADDS with zero, so C and V end false.
            ctx.R1 = _add_113;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2029FB0u, true);
            ctx.R14 = 0x2029F9Fu;
            Recomp.PushActiveCall(0x2029F9Eu); Funcs.FUN_02029FB0(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2029F9Eu)) return;
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2029F80u, 1, true);
            ctx.R4 = ctx.R4 + 1;
            uint _returnTarget;
        L10:
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2029FA0u, 3, true);
                ctx.R0 = Loads.Word(ctx.R5 + 8);
                uint _cmp_13a = ctx.R4;
                uint _cmp_13b = ctx.R0;
                uint _cmp_13c = _cmp_13a-_cmp_13b;
                ctx.N = unchecked((int)(_cmp_13c)) < 0;
                ctx.Z = _cmp_13c == 0U;
                ctx.C = _cmp_13a >= _cmp_13b;
                ctx.V = (int)((_cmp_13a ^ _cmp_13b) & (_cmp_13a ^ _cmp_13c)) < 0;
                // A signed index below the count at offset 8 repeats the fill; otherwise the frame
                // is popped.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2029F8Au, true);
                    goto L8;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2029FA0u, 1, true);
                uint _spec_13d;
                _spec_13d = ctx.R13;
                uint _spec_141;
                _spec_141 = _spec_13d;
                // Restores R3 to R7 from the frame and takes the saved LR as the return target,
                // then SP rises by 24.
                ctx.R3 = Memory.Read32(_spec_141);
                ctx.R4 = Memory.Read32(_spec_141+4);
                ctx.R5 = Memory.Read32(_spec_141+8);
                ctx.R6 = Memory.Read32(_spec_141+12);
                ctx.R7 = Memory.Read32(_spec_141+16);
                _returnTarget = Memory.Read32(_spec_141+20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spec_141, 6, false);
                ctx.R13 = _spec_13d+24;
                Scheduler.Cycles += CPUTiming.JumpCycles(_returnTarget, (_returnTarget & 1) != 0);
                if ((_returnTarget & ~1u) == entryThumb) goto L11;
                // Return targets that equal one of this function's labels resume there, split by
                // address range before each switch. A target with no case here falls to the loop
                // condition and then the range check.
                if ((_returnTarget & ~1u) <= 0x2029F44u)
                {
                    if ((_returnTarget & ~1u) <= 0x2029F2Cu)
                    {
                        switch ((_returnTarget & ~1u))
                        {
                            case 0x2029F26u: goto L0;
                            case 0x2029F2Cu: goto L1;
                        }
                    }
                    else
                    {
                        switch ((_returnTarget & ~1u))
                        {
                            case 0x2029F3Eu: goto L2;
                            case 0x2029F44u: goto L3;
                        }
                    }
                }
                else if ((_returnTarget & ~1u) <= 0x2029F7Eu)
                {
                    switch ((_returnTarget & ~1u))
                    {
                        case 0x2029F68u: goto L5;
                        case 0x2029F7Eu: goto L7;
                    }
                }
                else if ((_returnTarget & ~1u) == 0x2029F8Au)
                {
                    goto L8;
                }
            }
            while ((_returnTarget & ~1u) == 0x2029FA0u);
            // Addresses from 0x2029F1E to 0x2029FAF lie inside this function without a label, so
            // they raise a jump error instead of being followed.
            if ((((_returnTarget & ~1u) - 0x2029F1Eu) < 0x92u)) throw Recomp.JumpError("FUN_02029F1C", 0x2029FA6u, _returnTarget);
            uint callerRa = ctx.R14; Recomp.IndirectJump(ctx, _returnTarget); Recomp.TailJump(ctx, callerRa, entryThumb);
        L11:
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((_returnTarget & 1u) << 5)), 0xFF);
        }
    }
}
