/*
 * Runs emulated ARM7 routines against a shared RecompContext register file, Memory and the
 * Scheduler cycle counter; each method charges cycles, lets due events run and returns through
 * R14, copying its bit 0 into the Thumb bit of CPSR. FUN_027EF930 takes a record pointer in R1 and
 * reads halfwords in the record and in a block reached through a fixed pointer. From these it
 * either returns 4, copies items one at a time through FUN_027EB898 and FUN_027EB86C, or hands
 * them all to FUN_037FE7E4, and then rewrites the record's halfword at +2. static_2_027EF9A4
 * enters that per-item loop directly, relying on FUN_027EF930's stack frame and R4 to R7 already
 * being set. Six short stubs tail-jump to a target read from a fixed word with a small code in R0.
 * FUN_037FBC30 bumps a counter, calls an optional handler and sets bit 0 of a word.
 */
using LibRecomp;
using LibRecomp.ARM7;
using System.Runtime.CompilerServices;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>@ 027ef930 [arm7:arm32:256]</summary>
        public static void FUN_027EF930(RecompContext ctx)
        {
            // __ret keeps the caller's return address with bit 0 cleared, so the epilogue can tell
            // a plain return from a return address that was changed on the stack.
            Recomp.NoteEntry(0x027ef930);
            uint __ret = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume jumps straight to the label after the matching call site or block
            // and skips the prologue, so the 24-byte frame and R4 to R7 from the earlier run must
            // still be in place.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027ef9a4u)) goto _L0;
                if (Recomp.TakePendingResume(0x027ef9acu)) goto _L1;
                if (Recomp.TakePendingResume(0x027ef9b8u)) goto _L2;
                if (Recomp.TakePendingResume(0x027ef9c4u)) goto _L3;
                if (Recomp.TakePendingResume(0x027ef9d4u)) goto _L4;
                if (Recomp.TakePendingResume(0x027ef9e0u)) goto _L5;
                if (Recomp.TakePendingResume(0x027ef9fcu)) goto _L6;
            }
            // The block's base cost is charged first, so events that fall due are handled before
            // any register changes.
            Scheduler.Cycles += 96; Recomp.NoteBlock(ctx, 0x027ef930u); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027ef930u);
            uint R13_1 = (uint)(ctx.R13);
            // R3 to R7 and R14 are pushed as one 24-byte frame; the epilogue at _L6 pops the same
            // six words in the same order. SequentialSaving takes back cycles for the burst
            // access.
            uint SP_1 = (R13_1 - 24u);
            Memory.Write32(SP_1 + 0u, ctx.R3);
            Memory.Write32(SP_1 + 4u, ctx.R4);
            Memory.Write32(SP_1 + 8u, ctx.R5);
            Memory.Write32(SP_1 + 12u, ctx.R6);
            Memory.Write32(SP_1 + 16u, ctx.R7);
            Memory.Write32(SP_1 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(SP_1, 6);
            ctx.R13 = R13_1 - 24u;
            // R4 keeps the record pointer for the whole function; the halfword at +2, the count at
            // +6 and the item area at +8 are all addressed from it.
            ctx.R4 = (uint)(ctx.R1);
            ctx.R0 = (uint)(Halfword(((uint)(ctx.R4 + 2u))));
            // R1 is a pointer read from a fixed address; the word it points to, plus 768, gives
            // the block whose halfwords at +228 and +230 drive the decisions below.
            ctx.R1 = (uint)(Word(0x027efa04u));
            {
                // Unsigned compare with 1: in the checks below, C set and Z clear means the
                // halfword at +2 is 2 or more.
                uint rn = (uint)(ctx.R0);
                uint rn_1 = (uint)(1);
                uint result = rn - rn_1;
                ctx.Z = (result == 0);
                ctx.C = (rn >= rn_1);
            }

            // These five guarded steps act as one unit. When the +2 halfword is at least 2, they
            // follow the pointer, read the halfword at block+228 and store it as the count at
            // record+6. For 0 or 1 the count is left unchanged.
            if ((ctx.C && !ctx.Z))
            { Scheduler.Cycles += 2; ctx.R0 = (uint)(Word(0x027efa04u)); }

            if ((ctx.C && !ctx.Z))
            { Scheduler.Cycles += 2; ctx.R0 = (uint)(Word((uint)(ctx.R0))); }

            if ((ctx.C && !ctx.Z))
            { ctx.R0 = (uint)(ctx.R0 + 768); }

            if ((ctx.C && !ctx.Z))
            { Scheduler.Cycles += 2; ctx.R0 = (uint)(Halfword(((uint)(ctx.R0 + 228u)))); }

            if ((ctx.C && !ctx.Z))
            { Scheduler.Cycles += 14; Memory.Write16(ctx.R4 + 6u, (ushort)(ctx.R0)); }

            // R1 becomes h minus 2, where h is the +2 halfword, and R2 gets the same block+228
            // halfword again; R3 keeps the block base for the later read at +992.
            ctx.R0 = (uint)(Halfword(((uint)(ctx.R4 + 2u))));
            ctx.R3 = (uint)(Word((uint)(ctx.R1)));
            ctx.R1 = (uint)(ctx.R0 - 2u);
            ctx.R0 = (uint)(ctx.R3 + 768);
            ctx.R2 = (uint)(Halfword(((uint)(ctx.R0 + 228u))));
            {
                // Signed compare of the block halfword with 2*(h-2). For h = 5 the limit is 6, so
                // 7 exits early and 6 or less goes on. For h = 0 or 1 the value wraps to -4 or -2,
                // so any halfword from 0 to 65535 is greater and takes the exit.
                uint rn = (uint)(ctx.R2);
                uint temp_rn = (uint)(ctx.R1);
                uint shifted = (uint)(temp_rn << 1);
                uint result = rn - shifted;
                uint temp_rd = (uint)(result);
                ctx.N = (temp_rd & 0x80000000) != 0;
                ctx.Z = (temp_rd == 0);
                ctx.C = (rn >= shifted);
                ctx.V = (((((((uint)rn ^ (uint)shifted) & ((uint)rn ^ (uint)temp_rd)) >> 31) != 0) ? 1u : 0u) != 0);
            }

            // On signed greater-than, R0 = 4 is returned through the epilogue and the record is
            // not touched.
            if ((!ctx.Z && ctx.N == ctx.V))
            { ctx.R0 = (uint)(4); }

            if ((!ctx.Z && ctx.N == ctx.V))
            { Scheduler.Cycles += 22; goto _L6; } else Scheduler.Cycles += 14;

            // A count of zero at +6 skips all copying and goes straight to rewriting +2.
            ctx.R2 = (uint)(Halfword(((uint)(ctx.R4 + 6u))));
            {
                uint rn = (uint)(ctx.R2);
                uint rn_1 = (uint)(0u);
                uint result = rn - rn_1;
                ctx.N = (result & 0x80000000) != 0;
                ctx.Z = (result == 0);
                ctx.C = (rn >= rn_1);
                ctx.V = (((rn ^ rn_1) & (rn ^ result)) >> 31) != 0;
            }

            if (ctx.Z)
            { Scheduler.Cycles += 22; goto _L5; } else Scheduler.Cycles += 20;

            // Bit 0 of the block halfword at +230 picks the path: clear makes one call at _L4, set
            // runs the loop. Both paths use the word at base+992, which is loaded before the
            // branch.
            ctx.R0 = (uint)(Halfword(((uint)(ctx.R0 + 230u))));
            {
                uint result = (uint)(ctx.R0 & 1u);
                uint temp_rd = (uint)(result);
                ctx.N = (temp_rd & 0x80000000) != 0;
                ctx.Z = (temp_rd == 0);
            }

            ctx.R0 = (uint)(Word((uint)(ctx.R3 + 992)));
            if (ctx.Z)
            { Scheduler.Cycles += 22; goto _L4; } else Scheduler.Cycles += 16;

            // Loop state: R6 is the destination cursor starting at record+8, R5 the source cursor
            // starting one past the loaded word, and R7 the number of items done.
            ctx.R6 = (uint)(ctx.R4 + 8);
            ctx.R5 = (uint)(ctx.R0 + 1);
            ctx.R7 = (uint)(0);
            Scheduler.Cycles += 22; goto _L3;
            // The source cursor goes to FUN_027EB898, and its R0 result becomes R1 for
            // FUN_027EB86C, with the destination cursor in R0.
            _L0: Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x027ef9a4u); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027ef9a4u);
            ctx.R0 = (uint)(ctx.R5);
            Scheduler.Cycles += 22; { ctx.R14 = (uint)(0x027ef9acu); Recomp.PushActiveCall(0x027ef9acu); FUN_027EB898(ctx); Recomp.PopActiveCall(); };
            // If the call leaves the runtime unwinding and this address is not taken as a resume
            // point, the method returns at once with its frame still pushed.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ef9acu)) return;
            _L1: Scheduler.Cycles += 12;
            ctx.R1 = (uint)(ctx.R0);
            ctx.R0 = (uint)(ctx.R6);
            Scheduler.Cycles += 22; { ctx.R14 = (uint)(0x027ef9b8u); Recomp.PushActiveCall(0x027ef9b8u); FUN_027EB86C(ctx); Recomp.PopActiveCall(); };
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ef9b8u)) return;
            _L2: Scheduler.Cycles += 12;
            // Each cursor moves by one per item; the loop depends on R5 to R7 keeping their values
            // across both calls.
            ctx.R6 = (uint)(ctx.R6 + 1);
            ctx.R5 = (uint)(ctx.R5 + 1);
            ctx.R7 = (uint)(ctx.R7 + 1);
            // The count at +6 is read again on every pass and compared unsigned. R7 below the
            // count repeats the loop, so a count of 3 handles items 0, 1 and 2 before falling
            // through to _L5.
            _L3: Scheduler.Cycles += 14;
            ctx.R0 = (uint)(Halfword(((uint)(ctx.R4 + 6u))));
            {
                uint rn = (uint)(ctx.R7);
                uint rn_1 = (uint)(ctx.R0);
                uint result = rn - rn_1;
                ctx.N = (result & 0x80000000) != 0;
                ctx.Z = (result == 0);
                ctx.C = (rn >= rn_1);
                ctx.V = (((rn ^ rn_1) & (rn ^ result)) >> 31) != 0;
            }

            if (!ctx.C)
            { Scheduler.Cycles += 22; goto _L0; } else Scheduler.Cycles += 4;

            Scheduler.Cycles += 22; goto _L5;
            _L4: Scheduler.Cycles += 12;
            // The bulk path makes a single call to FUN_037FE7E4 with R0 = the base+992 word, R1 =
            // record+8 and R2 = count+1; for a count of 4, R2 is 5.
            ctx.R1 = (uint)(ctx.R4 + 8);
            ctx.R2 = (uint)(ctx.R2 + 1);
            Scheduler.Cycles += 4; { ctx.R14 = (uint)(0x027ef9e0u); Recomp.PushActiveCall(0x027ef9e0u); FUN_037FE7E4(ctx); Recomp.PopActiveCall(); };
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ef9e0u)) return;
            // Halfword +2 becomes (count+1)/2+2 and R0 = 0 is returned. The add of the sign bit
            // and the arithmetic shift together halve toward zero; the count comes from a
            // halfword, so its sign bit is 0. A count of 5 gives 5, and a count of 0 gives 2.
            _L5: Scheduler.Cycles += 44;
            ctx.R1 = (uint)(Halfword(((uint)(ctx.R4 + 6u))));
            ctx.R0 = (uint)(0);
            ctx.R1 = (uint)(ctx.R1 + 1);
            ctx.R1 = (uint)(ctx.R1 + (ctx.R1 >> 31));
            ctx.R1 = (uint)((int)ctx.R1 >> 1);
            ctx.R1 = (uint)(ctx.R1 + 2);
            Memory.Write16(ctx.R4 + 2u, (ushort)(ctx.R1));
            // The epilogue pops the six saved words and returns through the restored R14.
            _L6: do {
            Scheduler.Cycles += 10;
            uint R13_2 = (uint)(ctx.R13);
            uint SP_2 = R13_2;
            ctx.R3 = (uint)(Memory.Read32(SP_2 + 0u));
            ctx.R4 = (uint)(Memory.Read32(SP_2 + 4u));
            ctx.R5 = (uint)(Memory.Read32(SP_2 + 8u));
            ctx.R6 = (uint)(Memory.Read32(SP_2 + 12u));
            ctx.R7 = (uint)(Memory.Read32(SP_2 + 16u));
            ctx.R14 = (uint)(Memory.Read32(SP_2 + 20u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(SP_2, 6);
            ctx.R13 = R13_2 + 24u;
            // A return to the caller's address finishes normally, and bit 0 of R14 then sets the
            // Thumb bit. A restored R14 that points at one of this method's own labels jumps back
            // into it instead.
            uint target_ret = (uint)(ctx.R14); Scheduler.Cycles += CPUTiming.JumpCycles(target_ret, ((target_ret & 1) != 0)); if ((target_ret & ~1u) == __ret) goto _L7;
            switch (target_ret & ~1u)
            {
                case 0x027ef9a4: goto _L0;
                case 0x027ef9c4: goto _L3;
                case 0x027ef9d4: goto _L4;
                case 0x027ef9e0: goto _L5;
                case 0x027ef9fc: goto _L6;
                default: break;
            }
            // A target from 0x027ef932 to 0x027efa03 that has no label cannot be entered and
            // throws a JumpError; any other target leaves through IndirectJump and then TailJump.
            if ((target_ret & ~1u) - 0x027ef932u <= 0xd1u) throw Recomp.JumpError("FUN_027EF930", 0x027efa00u, target_ret);
            uint _tmp = (uint)(ctx.R14); Recomp.IndirectJump(ctx, target_ret); Recomp.TailJump(ctx, _tmp, __ret);
          } while (false); _L7: ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((((uint)(ctx.R14 & 1)) & 1u) << 5), 0xFF); }

        /// <summary>@ 027ef9a4 [arm7:arm32:256]</summary>
        public static void static_2_027EF9A4(RecompContext ctx)
        {
            // Entered at the loop body, this method needs R4 = record pointer, R5 and R6 = source
            // and destination cursors, R7 = items done, and FUN_027EF930's 24-byte frame on the
            // stack, which its epilogue pops.
            Recomp.NoteEntry(0x027ef9a4);
            uint __ret = ctx.R14 & 0xFFFFFFFEu;
            // Two resume points continue after the two calls; 0x027ef9e0 goes to the tail that
            // rewrites +2 and returns.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027ef9acu)) goto _L1;
                if (Recomp.TakePendingResume(0x027ef9b8u)) goto _L2;
                if (Recomp.TakePendingResume(0x027ef9e0u)) goto _L3;
            }
            // Each pass makes the same pair of calls, with the result of the first call passed as
            // R1 to the second.
            _L0: Scheduler.Cycles += 8; Recomp.NoteBlock(ctx, 0x027ef9a4u); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027ef9a4u);
            ctx.R0 = (uint)(ctx.R5);
            Scheduler.Cycles += 22; { ctx.R14 = (uint)(0x027ef9acu); Recomp.PushActiveCall(0x027ef9acu); FUN_027EB898(ctx); Recomp.PopActiveCall(); };
            // When the runtime is unwinding and will not resume here, this returns without popping
            // the frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ef9acu)) return;
            _L1: Scheduler.Cycles += 12;
            ctx.R1 = (uint)(ctx.R0);
            ctx.R0 = (uint)(ctx.R6);
            Scheduler.Cycles += 22; { ctx.R14 = (uint)(0x027ef9b8u); Recomp.PushActiveCall(0x027ef9b8u); FUN_027EB86C(ctx); Recomp.PopActiveCall(); };
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ef9b8u)) return;
            // The cursors move on, then R7 is checked against the count read again from +6; the
            // loop stops once R7 reaches it.
            _L2: Scheduler.Cycles += 26;
            ctx.R6 = (uint)(ctx.R6 + 1);
            ctx.R5 = (uint)(ctx.R5 + 1);
            ctx.R7 = (uint)(ctx.R7 + 1);
            ctx.R0 = (uint)(Halfword(((uint)(ctx.R4 + 6u))));
            {
                uint rn = (uint)(ctx.R7);
                uint rn_1 = (uint)(ctx.R0);
                uint result = rn - rn_1;
                ctx.N = (result & 0x80000000) != 0;
                ctx.Z = (result == 0);
                ctx.C = (rn >= rn_1);
                ctx.V = (((rn ^ rn_1) & (rn ^ result)) >> 31) != 0;
            }

            if (!ctx.C)
            { Scheduler.Cycles += 22; goto _L0; } else Scheduler.Cycles += 4;

            Scheduler.Cycles += 22;
            // The tail writes (count+1)/2+2 to +2 and returns 0; a count of 3 stores 4. It then
            // pops the frame left by FUN_027EF930.
            _L3: do {
            Scheduler.Cycles += 54;
            ctx.R1 = (uint)(Halfword(((uint)(ctx.R4 + 6u))));
            ctx.R0 = (uint)(0);
            ctx.R1 = (uint)(ctx.R1 + 1);
            ctx.R1 = (uint)(ctx.R1 + (ctx.R1 >> 31));
            ctx.R1 = (uint)((int)ctx.R1 >> 1);
            ctx.R1 = (uint)(ctx.R1 + 2);
            Memory.Write16(ctx.R4 + 2u, (ushort)(ctx.R1));
            uint R13_2 = (uint)(ctx.R13);
            uint SP_2 = R13_2;
            ctx.R3 = (uint)(Memory.Read32(SP_2 + 0u));
            ctx.R4 = (uint)(Memory.Read32(SP_2 + 4u));
            ctx.R5 = (uint)(Memory.Read32(SP_2 + 8u));
            ctx.R6 = (uint)(Memory.Read32(SP_2 + 12u));
            ctx.R7 = (uint)(Memory.Read32(SP_2 + 16u));
            ctx.R14 = (uint)(Memory.Read32(SP_2 + 20u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(SP_2, 6);
            ctx.R13 = R13_2 + 24u;
            uint target_ret = (uint)(ctx.R14); Scheduler.Cycles += CPUTiming.JumpCycles(target_ret, ((target_ret & 1) != 0)); if ((target_ret & ~1u) == __ret) goto _L4;
            // A restored return address of 0x027ef9e0 runs this tail again; other addresses from
            // 0x027ef9a6 to 0x027efa03 throw.
            if ((target_ret & ~1u) == 0x027ef9e0u) goto _L3;
            if ((target_ret & ~1u) - 0x027ef9a6u <= 0x5du) throw Recomp.JumpError("static_2_027EF9A4", 0x027efa00u, target_ret);
            uint _tmp = (uint)(ctx.R14); Recomp.IndirectJump(ctx, target_ret); Recomp.TailJump(ctx, _tmp, __ret);
          } while (false); _L4: ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((((uint)(ctx.R14 & 1)) & 1u) << 5), 0xFF); }

        /// <summary>@ 037fbbd0 [arm7:arm32:16]</summary>
        public static void FUN_037FBBD0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037fbbd0);
            uint __ret = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 8; Recomp.NoteBlock(ctx, 0x037fbbd0u); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037fbbd0u);
            // R12 takes the jump target from the fixed word just after the stub's code, and R0 = 2
            // is handed to that target.
            ctx.R12 = (uint)(Word(0x037fbbdcu));
            ctx.R0 = (uint)(2);
            // If the target equals the caller's return address the stub simply returns; a target
            // inside its own bytes, 0x037fbbd2 to 0x037fbbdb, throws; otherwise control continues
            // at the target.
            uint target_ret = (uint)(ctx.R12); Scheduler.Cycles += CPUTiming.JumpCycles(target_ret, ((target_ret & 1) != 0)); if ((target_ret & ~1u) != __ret) { if ((target_ret & ~1u) - 0x037fbbd2u <= 0x9u) throw Recomp.JumpError("FUN_037FBBD0", 0x037fbbd8u, target_ret); uint _tmp = (uint)(ctx.R14); Recomp.IndirectJump(ctx, target_ret); Recomp.TailJump(ctx, _tmp, __ret); }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((((uint)(ctx.R14 & 1)) & 1u) << 5), 0xFF); }

        /// <summary>@ 037fbbe0 [arm7:arm32:16]</summary>
        public static void FUN_037FBBE0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037fbbe0);
            uint __ret = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 8; Recomp.NoteBlock(ctx, 0x037fbbe0u); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037fbbe0u);
            // Same tail jump with R0 = 3, using the target word at 0x037fbbec.
            ctx.R12 = (uint)(Word(0x037fbbecu));
            ctx.R0 = (uint)(3);
            // Targets from 0x037fbbe2 to 0x037fbbeb throw.
            uint target_ret = (uint)(ctx.R12); Scheduler.Cycles += CPUTiming.JumpCycles(target_ret, ((target_ret & 1) != 0)); if ((target_ret & ~1u) != __ret) { if ((target_ret & ~1u) - 0x037fbbe2u <= 0x9u) throw Recomp.JumpError("FUN_037FBBE0", 0x037fbbe8u, target_ret); uint _tmp = (uint)(ctx.R14); Recomp.IndirectJump(ctx, target_ret); Recomp.TailJump(ctx, _tmp, __ret); }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((((uint)(ctx.R14 & 1)) & 1u) << 5), 0xFF); }

        /// <summary>@ 037fbbf0 [arm7:arm32:16]</summary>
        public static void FUN_037FBBF0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037fbbf0);
            uint __ret = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 8; Recomp.NoteBlock(ctx, 0x037fbbf0u); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037fbbf0u);
            // Same tail jump with R0 = 4, using the target word at 0x037fbbfc.
            ctx.R12 = (uint)(Word(0x037fbbfcu));
            ctx.R0 = (uint)(4);
            // Targets from 0x037fbbf2 to 0x037fbbfb throw.
            uint target_ret = (uint)(ctx.R12); Scheduler.Cycles += CPUTiming.JumpCycles(target_ret, ((target_ret & 1) != 0)); if ((target_ret & ~1u) != __ret) { if ((target_ret & ~1u) - 0x037fbbf2u <= 0x9u) throw Recomp.JumpError("FUN_037FBBF0", 0x037fbbf8u, target_ret); uint _tmp = (uint)(ctx.R14); Recomp.IndirectJump(ctx, target_ret); Recomp.TailJump(ctx, _tmp, __ret); }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((((uint)(ctx.R14 & 1)) & 1u) << 5), 0xFF); }

        /// <summary>@ 037fbc00 [arm7:arm32:16]</summary>
        public static void FUN_037FBC00(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037fbc00);
            uint __ret = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 8; Recomp.NoteBlock(ctx, 0x037fbc00u); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037fbc00u);
            // Same tail jump with R0 = 5, using the target word at 0x037fbc0c.
            ctx.R12 = (uint)(Word(0x037fbc0cu));
            ctx.R0 = (uint)(5);
            // Targets from 0x037fbc02 to 0x037fbc0b throw.
            uint target_ret = (uint)(ctx.R12); Scheduler.Cycles += CPUTiming.JumpCycles(target_ret, ((target_ret & 1) != 0)); if ((target_ret & ~1u) != __ret) { if ((target_ret & ~1u) - 0x037fbc02u <= 0x9u) throw Recomp.JumpError("FUN_037FBC00", 0x037fbc08u, target_ret); uint _tmp = (uint)(ctx.R14); Recomp.IndirectJump(ctx, target_ret); Recomp.TailJump(ctx, _tmp, __ret); }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((((uint)(ctx.R14 & 1)) & 1u) << 5), 0xFF); }

        /// <summary>@ 037fbc10 [arm7:arm32:16]</summary>
        public static void FUN_037FBC10(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037fbc10);
            uint __ret = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 8; Recomp.NoteBlock(ctx, 0x037fbc10u); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037fbc10u);
            // Same tail jump with R0 = 6, using the target word at 0x037fbc1c.
            ctx.R12 = (uint)(Word(0x037fbc1cu));
            ctx.R0 = (uint)(6);
            // Targets from 0x037fbc12 to 0x037fbc1b throw.
            uint target_ret = (uint)(ctx.R12); Scheduler.Cycles += CPUTiming.JumpCycles(target_ret, ((target_ret & 1) != 0)); if ((target_ret & ~1u) != __ret) { if ((target_ret & ~1u) - 0x037fbc12u <= 0x9u) throw Recomp.JumpError("FUN_037FBC10", 0x037fbc18u, target_ret); uint _tmp = (uint)(ctx.R14); Recomp.IndirectJump(ctx, target_ret); Recomp.TailJump(ctx, _tmp, __ret); }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((((uint)(ctx.R14 & 1)) & 1u) << 5), 0xFF); }

        /// <summary>@ 037fbc20 [arm7:arm32:16]</summary>
        public static void FUN_037FBC20(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037fbc20);
            uint __ret = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 8; Recomp.NoteBlock(ctx, 0x037fbc20u); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037fbc20u);
            // Same tail jump with R0 = 7, using the target word at 0x037fbc2c.
            ctx.R12 = (uint)(Word(0x037fbc2cu));
            ctx.R0 = (uint)(7);
            // Targets from 0x037fbc22 to 0x037fbc2b throw.
            uint target_ret = (uint)(ctx.R12); Scheduler.Cycles += CPUTiming.JumpCycles(target_ret, ((target_ret & 1) != 0)); if ((target_ret & ~1u) != __ret) { if ((target_ret & ~1u) - 0x037fbc22u <= 0x9u) throw Recomp.JumpError("FUN_037FBC20", 0x037fbc28u, target_ret); uint _tmp = (uint)(ctx.R14); Recomp.IndirectJump(ctx, target_ret); Recomp.TailJump(ctx, _tmp, __ret); }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((((uint)(ctx.R14 & 1)) & 1u) << 5), 0xFF); }

        /// <summary>@ 037fbc30 [arm7:arm32:64]</summary>
        public static void FUN_037FBC30(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037fbc30);
            uint __ret = ctx.R14 & 0xFFFFFFFEu;
            // The only resume point follows the handler call and goes straight to the flag update.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x037fbc5cu)) goto _L1;
            Scheduler.Cycles += 26; Recomp.NoteBlock(ctx, 0x037fbc30u); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037fbc30u);
            // R3 and R14 are pushed as an 8-byte frame, and the epilogue pops both.
            uint R13_1 = (uint)(ctx.R13);
            uint SP_1 = (R13_1 - 8u);
            Memory.Write32(SP_1 + 0u, ctx.R3);
            Memory.Write32(SP_1 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(SP_1, 2);
            ctx.R13 = R13_1 - 8u;
            // R2 holds the counter's address and R0 a base pointer; the handler address is the
            // word at base+96.
            ctx.R2 = (uint)(Word(0x037fbc74u));
            ctx.R0 = (uint)(Word(0x037fbc78u));
            ctx.R1 = (uint)(Word((uint)(ctx.R2)));
            ctx.R3 = (uint)(Word((uint)(ctx.R0 + 96)));
            // The counter is incremented and stored before the handler runs, so a stored 7 becomes
            // 8 first; 0xFFFFFFFF wraps to 0.
            ctx.R0 = (uint)(ctx.R1 + 1);
            Memory.Write32((uint)(ctx.R2), ctx.R0);
            {
                uint rn = (uint)(ctx.R3);
                uint rn_1 = (uint)(0u);
                uint result = rn - rn_1;
                ctx.N = (result & 0x80000000) != 0;
                ctx.Z = (result == 0);
                ctx.C = (rn >= rn_1);
                ctx.V = (((rn ^ rn_1) & (rn ^ result)) >> 31) != 0;
            }

            // A zero handler word skips the call. Otherwise the handler is found by address
            // through LookupFunc and called with R14 = 0x037fbc5c as its return address.
            if (ctx.Z)
            { Scheduler.Cycles += 4; } else { Scheduler.Cycles += 4; ctx.R14 = (uint)(0x037fbc5cu);
            uint target = (uint)(ctx.R3); Scheduler.Cycles += CPUTiming.JumpCycles(target, ((target & 1) != 0));
            ctx.R14 = (uint)(0x037fbc5cu);
            Recomp.LookupFunc(target).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037fbc5cu)) return; }
            _L1: do {
            Scheduler.Cycles += 18;
            // On both paths, bit 0 is set in the word at the address read from 0x037fbc7c; R0
            // keeps the new word and is returned.
            ctx.R1 = (uint)(Word(0x037fbc7cu));
            ctx.R0 = (uint)(Word((uint)(ctx.R1)));
            ctx.R0 = (uint)(ctx.R0 | 0x00000001);
            Memory.Write32((uint)(ctx.R1), ctx.R0);
            uint R13_2 = (uint)(ctx.R13);
            uint SP_2 = R13_2;
            ctx.R3 = (uint)(Memory.Read32(SP_2 + 0u));
            ctx.R14 = (uint)(Memory.Read32(SP_2 + 4u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(SP_2, 2);
            ctx.R13 = R13_2 + 8u;
            // Returning to 0x037fbc5c runs this block again; other targets from 0x037fbc32 to
            // 0x037fbc73 throw.
            uint target_ret = (uint)(ctx.R14); Scheduler.Cycles += CPUTiming.JumpCycles(target_ret, ((target_ret & 1) != 0)); if ((target_ret & ~1u) == __ret) goto _L2;
            if ((target_ret & ~1u) == 0x037fbc5cu) goto _L1;
            if ((target_ret & ~1u) - 0x037fbc32u <= 0x41u) throw Recomp.JumpError("FUN_037FBC30", 0x037fbc70u, target_ret);
            uint _tmp = (uint)(ctx.R14); Recomp.IndirectJump(ctx, target_ret); Recomp.TailJump(ctx, _tmp, __ret);
          } while (false); _L2: ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((((uint)(ctx.R14 & 1)) & 1u) << 5), 0xFF); }
    }
}
