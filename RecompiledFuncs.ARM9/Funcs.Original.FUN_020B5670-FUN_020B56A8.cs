/*
 * Six ARM9 guest routines run against a shared RecompContext. Each routine adds the cost of every
 * block to Scheduler.Cycles and calls Recomp.HandleEvents whenever that count reaches
 * Scheduler.NextEvent. The first four routines only return to the address in R14 and take their
 * Thumb state from its low bit. FUN_020B5680 and FUN_020B56A8 save R3–R7 and R14 on the guest
 * stack and call FUN_02026E04. They then call a routine, found by double indirection, for each of
 * a counted run of elements, call FUN_02026CE8 and pop the saved registers. Call sites register
 * with PushActiveCall, so an unwind can re-enter a routine at the block after that call through
 * TakePendingResume.
 */
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;
public unsafe static partial class Funcs {
    public unsafe static partial class Original {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FUN_020B5670(RecompContext ctx) {
            // The return address with bit 0 masked off. A later branch whose masked target equals
            // this value counts as a plain return, and the method just ends.
            var _retPC = ctx.R14 & 0xFFFFFFFE;
            // 34297456 is the decimal form of 0x020B5670, the address in the method name, and it
            // labels the entry and the block here.
            Recomp.NoteEntry(34297456);
            Scheduler.Cycles += CPUTiming.FetchCycles(34297440, 1, true);
            Recomp.NoteBlock(ctx, 34297456);
            // Pending events run before the block's register work, once the fetch cost has brought
            // Cycles to NextEvent or past it.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34297456);
            {
                var t = ctx.R14;
                // The jump cost depends on whether bit 0 of the target is set.
                Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
                // Only a target other than the entry-time return address is sent on through
                // IndirectJump and then TailJump. A matching target does no dispatch, and control
                // returns to the C# caller.
                if ((t & 0xFFFFFFFE) != _retPC) {
                    var _split = t;
                    Recomp.IndirectJump(ctx, t);
                    Recomp.TailJump(ctx, _split, _retPC);
                }
            }
            // Bit 5 of CPSR is the ARM Thumb flag, and it is replaced by bit 0 of the return
            // address. For example, R14 = 0x020B5689 sets the flag and an even R14 clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5), 0xFF);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FUN_020B5674(RecompContext ctx) {
            var _retPC = ctx.R14 & 0xFFFFFFFE;
            Recomp.NoteEntry(34297460);
            Scheduler.Cycles += CPUTiming.FetchCycles(34297440, 1, true);
            Recomp.NoteBlock(ctx, 34297460);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34297460);
            {
                var t = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
                if ((t & 0xFFFFFFFE) != _retPC) {
                    var _split = t;
                    Recomp.IndirectJump(ctx, t);
                    Recomp.TailJump(ctx, _split, _retPC);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5), 0xFF);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FUN_020B5678(RecompContext ctx) {
            var _retPC = ctx.R14 & 0xFFFFFFFE;
            Recomp.NoteEntry(34297464);
            Scheduler.Cycles += CPUTiming.FetchCycles(34297440, 1, true);
            Recomp.NoteBlock(ctx, 34297464);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34297464);
            {
                var t = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
                if ((t & 0xFFFFFFFE) != _retPC) {
                    var _split = t;
                    Recomp.IndirectJump(ctx, t);
                    Recomp.TailJump(ctx, _split, _retPC);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5), 0xFF);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FUN_020B567C(RecompContext ctx) {
            var _retPC = ctx.R14 & 0xFFFFFFFE;
            Recomp.NoteEntry(34297468);
            Scheduler.Cycles += CPUTiming.FetchCycles(34297440, 1, true);
            Recomp.NoteBlock(ctx, 34297468);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34297468);
            {
                var t = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
                if ((t & 0xFFFFFFFE) != _retPC) {
                    var _split = t;
                    Recomp.IndirectJump(ctx, t);
                    Recomp.TailJump(ctx, _split, _retPC);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 0x00000001u) << 5), 0xFF);
        }

        /// <summary>
        /// Guest routine at 0x020B5680. It takes the pointer in R0 and gets a block from
        /// FUN_02026E04 whose first word is a stride and whose second is a count. It then calls a
        /// routine for each of that many elements, starting at the original R0, and finally passes
        /// the original R0 to FUN_02026CE8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FUN_020B5680(RecompContext ctx) {
            var _retPC = ctx.R14 & 0xFFFFFFFE;
            Recomp.NoteEntry(34297472);
            // When resuming after an unwind, the recorded guest address picks the block to
            // re-enter. This skips the prologue, and execution goes on with the registers already
            // in ctx.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34297480)) goto _bb0;
                if (Recomp.TakePendingResume(34297488)) goto _bb1;
                if (Recomp.TakePendingResume(34297496)) goto _bb2;
                if (Recomp.TakePendingResume(34297500)) goto _bb3;
                if (Recomp.TakePendingResume(34297510)) goto _bb4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34297472, 4, true);
            Recomp.NoteBlock(ctx, 34297472);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34297472);
            {
                // Pushes R3–R7 and R14. SP drops by 24 and the registers are stored lowest first,
                // so R14 sits at SP+20, the layout the epilogue at _bb4 reads back.
                ctx.R13 -= 24;
                var _addr = ctx.R13;
                var v = ctx.R3;
                Memory.Write32(_addr, v);
                var v1 = ctx.R4;
                Memory.Write32(_addr + (uint)4, v1);
                var v2 = ctx.R5;
                Memory.Write32(_addr + (uint)8, v2);
                var v3 = ctx.R6;
                Memory.Write32(_addr + (uint)12, v3);
                var v4 = ctx.R7;
                Memory.Write32(_addr + (uint)16, v4);
                var v5 = ctx.R14;
                Memory.Write32(_addr + (uint)20, v5);
                // These are six back-to-back word stores, and the SequentialSaving amount is taken
                // off the count charged for them.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
            }
            {
                // Adding zero copies R0 into R7 with flags. N and Z follow the value, and because
                // result equals value, C and V always come out false. R7 keeps the original
                // pointer across the calls below.
                var value = ctx.R0;
                var addend = (uint)0;
                var result = value + addend;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0);
                ctx.C = (result < value);
                ctx.V = ((int)(((value ^ result) & (addend ^ result))) < 0);
                ctx.R7 = result;
            }
            // 33713668 is 0x02026E04, the callee's address.
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668, true);
            // 34297481 is 0x020B5689: the address after this call, with bit 0 set for Thumb.
            ctx.R14 = (uint)34297481;
            Recomp.PushActiveCall(34297480);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this frame is not where it should resume, the method
            // returns at once without running the rest. Otherwise it carries on at _bb0, the same
            // block TakePendingResume(34297480) selects.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297480)) return;
            _bb0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34297472, 4, true);
            // R4 is the element cursor and starts at the original R0 kept in R7. The pointer
            // FUN_02026E04 left in R0 supplies the step (first word, R6) and the count (second
            // word, R5).
            ctx.R4 = ctx.R7;
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R5 = Loads.Word(ctx.R0 + 4);
            // Jumps to the test at _bb3 first, so a count of zero makes no calls.
            Scheduler.Cycles += CPUTiming.JumpCycles(34297500, true);
            goto _bb3;
            _bb1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34297472, 4, true);
            Recomp.NoteBlock(ctx, 34297488);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34297488);
            {
                // Loop body. R0 becomes the current element and R1 the word it points to, then the
                // word at that address. The routine found there is called with R0 as the element.
                // Recomp.LookupFunc resolves it because the target is known only at run time.
                var value = ctx.R4;
                var addend = (uint)0;
                var result = value + addend;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0);
                ctx.C = (result < value);
                ctx.V = ((int)(((value ^ result) & (addend ^ result))) < 0);
                ctx.R0 = result;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1);
                var t = ctx.R1;
                // 34297497 (0x020B5699) is the Thumb return address after the indirect call.
                ctx.R14 = (uint)34297497;
                Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
                ctx.R14 = (uint)34297497;
                Recomp.LookupFunc(t)(ctx);
                // No PushActiveCall surrounds this call, but an unwind still resumes at 34297496,
                // which maps to _bb2.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297496)) return;
            }
            _bb2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34297472, 2, true);
            // Advances by the stride and lowers the count. For example, stride 16 and count 3 make
            // calls at R7, R7+16 and R7+32, after which R5 reaches 0.
            ctx.R4 += ctx.R6;
            ctx.R5 -= 1;
            _bb3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34297472, 2, true);
            // Only Z is updated, and only from R5. A nonzero starting count therefore gives
            // exactly that many passes.
            ctx.Z = (ctx.R5 == 0);
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34297488, true);
                goto _bb1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34297504, 3, true);
            {
                // After the loop, R0 is set back to the original pointer in R7, with C and V
                // cleared as before, for the call to FUN_02026CE8 (33713384 = 0x02026CE8).
                var value = ctx.R7;
                var addend = (uint)0;
                var result = value + addend;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0);
                ctx.C = (result < value);
                ctx.V = ((int)(((value ^ result) & (addend ^ result))) < 0);
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384, true);
            ctx.R14 = (uint)34297511;
            Recomp.PushActiveCall(34297510);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297510)) return;
            _bb4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34297504, 1, true);
            uint v_ret;
            {
                // The pop mirrors the prologue. R3–R7 come back from SP..SP+16, the saved R14
                // becomes the branch target v_ret, and SP rises by 24.
                var _sp = ctx.R13;
                var _addr = _sp;
                ctx.R3 = Memory.Read32(_addr);
                ctx.R4 = Memory.Read32(_addr + (uint)4);
                ctx.R5 = Memory.Read32(_addr + (uint)8);
                ctx.R6 = Memory.Read32(_addr + (uint)12);
                ctx.R7 = Memory.Read32(_addr + (uint)16);
                v_ret = Memory.Read32(_addr + (uint)20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, false);
                ctx.R13 = _sp + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(v_ret, (v_ret & 1) != 0);
                // A popped address inside this routine is a branch within it. The block starts of
                // _bb1, _bb2 and _bb3 re-enter the loop, any other address in 34297474–34297510
                // throws JumpError, and addresses outside the routine go through IndirectJump and
                // TailJump.
                if ((v_ret & 0xFFFFFFFE) != _retPC) {
                    switch (v_ret & 0xFFFFFFFE) {
                        case 34297488: goto _bb1;
                        case 34297496: goto _bb2;
                        case 34297500: goto _bb3;
                        case uint t when t >= 34297474 && t <= 34297510: throw Recomp.JumpError("FUN_020B5680", 34297510, v_ret);
                        default: {
                            var _split = ctx.R14;
                            Recomp.IndirectJump(ctx, v_ret);
                            Recomp.TailJump(ctx, _split, _retPC);
                            break;
                        }
                    }
                }
            }
            // Thumb state follows bit 0 of the popped return address, as in the single-return
            // routines.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((v_ret & 0x00000001u) << 5), 0xFF);
        }

        /// <summary>
        /// Guest routine at 0x020B56A8. It does its work only when the word at 35292396 is nonzero.
        /// In that case it calls FUN_020B5820 and re-reads the word as a pointer. If that pointer
        /// is nonzero, it runs the same per-element loop as FUN_020B5680 and then zeroes the word.
        /// Whenever the first read is nonzero it calls FUN_020B4B60. Every path ends by writing
        /// 0xFFFF to the halfword at 34649036 + 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FUN_020B56A8(RecompContext ctx) {
            var _retPC = ctx.R14 & 0xFFFFFFFE;
            Recomp.NoteEntry(34297512);
            // There are eight resume points, one after each call and at each loop block, so an
            // unwind can re-enter past any call without repeating the push.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34297526)) goto _bb0;
                if (Recomp.TakePendingResume(34297538)) goto _bb1;
                if (Recomp.TakePendingResume(34297546)) goto _bb2;
                if (Recomp.TakePendingResume(34297554)) goto _bb3;
                if (Recomp.TakePendingResume(34297558)) goto _bb4;
                if (Recomp.TakePendingResume(34297568)) goto _bb5;
                if (Recomp.TakePendingResume(34297574)) goto _bb6;
                if (Recomp.TakePendingResume(34297578)) goto _bb7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34297504, 5, true);
            Recomp.NoteBlock(ctx, 34297512);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34297512);
            {
                ctx.R13 -= 24;
                var _addr = ctx.R13;
                var v = ctx.R3;
                Memory.Write32(_addr, v);
                var v1 = ctx.R4;
                Memory.Write32(_addr + (uint)4, v1);
                var v2 = ctx.R5;
                Memory.Write32(_addr + (uint)8, v2);
                var v3 = ctx.R6;
                Memory.Write32(_addr + (uint)12, v3);
                var v4 = ctx.R7;
                Memory.Write32(_addr + (uint)16, v4);
                var v5 = ctx.R14;
                Memory.Write32(_addr + (uint)20, v5);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34297588);
            // R4 holds the address 35292396, charged as a word read at 34297588. The code expects
            // R4 to still hold it after FUN_020B5820, so the word can be read again at _bb0.
            ctx.R4 = (uint)35292396;
            ctx.R0 = Loads.Word(ctx.R4);
            {
                // Compare with zero. C is always set and V always clear, so only Z decides the
                // branch, and zero skips straight to _bb7 with no calls.
                var lhs = ctx.R0;
                var rhs = (uint)0;
                var result = lhs - rhs;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0);
                ctx.C = (lhs >= rhs);
                ctx.V = ((int)(((lhs ^ rhs) & (lhs ^ result))) < 0);
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34297578, true);
                goto _bb7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34297504, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34297888, true);
            ctx.R14 = (uint)34297527;
            Recomp.PushActiveCall(34297526);
            Funcs.FUN_020B5820(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297526)) return;
            _bb0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34297504, 3, true);
            // Reads the same word again through R4. A zero here skips both the loop and the
            // clearing store and goes straight to the FUN_020B4B60 call at _bb6.
            ctx.R7 = Loads.Word(ctx.R4);
            {
                var lhs = ctx.R7;
                var rhs = (uint)0;
                var result = lhs - rhs;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0);
                ctx.C = (lhs >= rhs);
                ctx.V = ((int)(((lhs ^ rhs) & (lhs ^ result))) < 0);
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34297574, true);
                goto _bb6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34297504, 2, true) + CPUTiming.FetchCycles(34297536, 1, true);
            {
                var value = ctx.R7;
                var addend = (uint)0;
                var result = value + addend;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0);
                ctx.C = (result < value);
                ctx.V = ((int)(((value ^ result) & (addend ^ result))) < 0);
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668, true);
            ctx.R14 = (uint)34297539;
            Recomp.PushActiveCall(34297538);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297538)) return;
            _bb1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34297536, 4, true);
            // Same loop as FUN_020B5680 with different registers. R5 is the cursor starting at R7,
            // R6 is the stride, and R4 now holds the count, so the word's address in R4 is lost.
            ctx.R5 = ctx.R7;
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R4 = Loads.Word(ctx.R0 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34297558, true);
            goto _bb4;
            _bb2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34297536, 4, true);
            Recomp.NoteBlock(ctx, 34297546);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34297546);
            {
                var value = ctx.R5;
                var addend = (uint)0;
                var result = value + addend;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0);
                ctx.C = (result < value);
                ctx.V = ((int)(((value ^ result) & (addend ^ result))) < 0);
                ctx.R0 = result;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1);
                var t = ctx.R1;
                ctx.R14 = (uint)34297555;
                Scheduler.Cycles += CPUTiming.JumpCycles(t, (t & 1) != 0);
                ctx.R14 = (uint)34297555;
                Recomp.LookupFunc(t)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297554)) return;
            }
            _bb3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34297536, 2, true);
            // R4 counts down here, which is why _bb5 loads 35292396 again instead of using R4.
            ctx.R5 += ctx.R6;
            ctx.R4 -= 1;
            _bb4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34297536, 2, true);
            // The test runs before the first pass, so a count of zero makes no calls.
            ctx.Z = (ctx.R4 == 0);
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34297546, true);
                goto _bb2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34297536, 3, true);
            {
                var value = ctx.R7;
                var addend = (uint)0;
                var result = value + addend;
                ctx.N = ((int)result < 0);
                ctx.Z = (result == 0);
                ctx.C = (result < value);
                ctx.V = ((int)(((value ^ result) & (addend ^ result))) < 0);
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384, true);
            ctx.R14 = (uint)34297569;
            Recomp.PushActiveCall(34297568);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297568)) return;
            _bb5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34297568, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34297588);
            // Stores zero into the word read at entry. On a later entry the first test then
            // branches to _bb7, unless the word has been set again.
            ctx.R0 = (uint)35292396;
            {
                var value = (uint)0;
                // A flag-setting move of 0: N ends false and Z true, while C and V keep their
                // values.
                ctx.N = ((int)value < 0);
                ctx.Z = (value == 0);
                ctx.R1 = value;
            }
            Memory.Write32(ctx.R0, ctx.R1);
            _bb6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34297568, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34294624, true);
            ctx.R14 = (uint)34297579;
            Recomp.PushActiveCall(34297578);
            Funcs.FUN_020B4B60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297578)) return;
            _bb7:
            uint v_ret;
            // The do-while(false) lets a normal return break out to the CPSR update, while the
            // switch can still jump to labels elsewhere in the method.
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34297568, 5, true);
                ctx.R1 = 0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34297592);
                ctx.R0 = (uint)34649036;
                {
                    // R1 becomes ~0 = 0xFFFFFFFF and its low 16 bits, 0xFFFF, are stored. N ends
                    // set and Z clear from that value.
                    var value = ~ctx.R1;
                    ctx.N = ((int)value < 0);
                    ctx.Z = (value == 0);
                    ctx.R1 = value;
                    Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);
                }
                {
                    // Pops R3–R7 and the return target from the frame the prologue pushed, then
                    // raises SP by 24.
                    var _sp = ctx.R13;
                    var _addr = _sp;
                    ctx.R3 = Memory.Read32(_addr);
                    ctx.R4 = Memory.Read32(_addr + (uint)4);
                    ctx.R5 = Memory.Read32(_addr + (uint)8);
                    ctx.R6 = Memory.Read32(_addr + (uint)12);
                    ctx.R7 = Memory.Read32(_addr + (uint)16);
                    v_ret = Memory.Read32(_addr + (uint)20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, false);
                    ctx.R13 = _sp + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(v_ret, (v_ret & 1) != 0);
                    // A matching return address breaks out. Otherwise _bb2, _bb3, _bb4, _bb6 and
                    // _bb7 are valid destinations inside the routine, any other address in
                    // 34297514–34297594 throws JumpError, and outside targets are dispatched
                    // indirectly.
                    if ((v_ret & 0xFFFFFFFE) == _retPC) break;
                    switch (v_ret & 0xFFFFFFFE) {
                        case 34297546: goto _bb2;
                        case 34297554: goto _bb3;
                        case 34297558: goto _bb4;
                        case 34297574: goto _bb6;
                        case 34297578: goto _bb7;
                        case uint t when t >= 34297514 && t <= 34297594: throw Recomp.JumpError("FUN_020B56A8", 34297586, v_ret);
                        default: {
                            var _split = ctx.R14;
                            Recomp.IndirectJump(ctx, v_ret);
                            Recomp.TailJump(ctx, _split, _retPC);
                            break;
                        }
                    }
                }
            } while (false);
            // Thumb state follows bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((v_ret & 0x00000001u) << 5), 0xFF);
        }

    }
}
