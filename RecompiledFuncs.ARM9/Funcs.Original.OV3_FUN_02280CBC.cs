/*
 * Adds R1 to two 32-bit fields of the structure at R0, at offsets 204 and 3696, then fills a table
 * of 16-byte entries that starts at offset 3484. A first loop resets eight entries. A second loop
 * calls FUN_020185E8 with the offset-204 value in R0 and 10 in R1, and stores the R1 it returns
 * into entry R5. It stops once the value passed in is signed-less-than 10; otherwise the call's R0
 * becomes the next value. R4 holds the structure base, R5 the entry index and R6 the running
 * value, while the stack slots at sp, sp+4 and sp+8 hold field offsets.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Frame: sp -32

        // ── OV3_FUN_02280CBC (0x02280CBC) [THUMB] ───────────

        public static void OV3_FUN_02280CBC(RecompContext ctx)
        {
            NoteEntry(0x02280CBC);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped address against it to decide whether this is a normal return.
            var ret = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                // A pending resume re-enters at the block recorded for that address, so each label
                // below must keep the register and stack state that its block expects.
                if (TakePendingResume(0x02280CEE)) goto loop_2280CEE;
                if (TakePendingResume(0x02280D26)) goto loop_2280D26;
                if (TakePendingResume(0x02280D2E)) goto ret_2280D2E;
                if (TakePendingResume(0x02280D40)) goto jump_2280D40;
                if (TakePendingResume(0x02280D42)) goto skip_2280D42;
                if (TakePendingResume(0x02280D62)) goto ret_2280D62;
                if (TakePendingResume(0x02280D68)) goto jump_2280D68;
            }
            // fetch: 2@0x02280CA0 16@0x02280CC0 7@0x02280CE0 [16-bit Thumb]
            Scheduler.Cycles += FetchCycles(0x02280CA0, 2, true) + FetchCycles(0x02280CC0, 16, true) + FetchCycles(0x02280CE0, 7, true);
            Recomp.NoteBlock(ctx, 0x02280CBC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02280CBC);
            // Pushes R1–R7 and LR as one 32-byte frame, lowest register at the lowest address,
            // matching the pop at the end.
            var _v1 = ctx.R13;
            var _v2 = _v1 - 32;
            Memory.Write32(_v2, ctx.R1);
            Memory.Write32(_v2 + 4, ctx.R2);
            Memory.Write32(_v2 + 8, ctx.R3);
            Memory.Write32(_v2 + 12, ctx.R4);
            Memory.Write32(_v2 + 16, ctx.R5);
            Memory.Write32(_v2 + 20, ctx.R6);
            Memory.Write32(_v2 + 24, ctx.R7);
            Memory.Write32(_v2 + 28, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(_v2, 8, true);
            ctx.R13 = _v1 - 32;
            // R4 keeps the structure base for the whole function. Example: with R1 = 5, the word
            // at R4+204 grows by 5.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R0 + 204;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R2 = ctx.R0 + ctx.R1;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 204;
            Memory.Write32(ctx.R0, ctx.R2);
            // 231 << 4 = 3696. From it come the offsets R12 = 3484, sp+8 = 3492, R7 = 3488 and R0
            // = 3496, which are the four field offsets inside each 16-byte entry.
            ctx.R0 = 231;
            ctx.R0 <<= 4;
            ctx.R2 = Loads.Word(ctx.R4 + ctx.R0);
            ctx.R7 = ctx.R0;
            ctx.R1 = ctx.R2 + ctx.R1;
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 - 212;
            ctx.R12 = ctx.R2;
            ctx.R2 = ctx.R0;
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
            ctx.R1 = 0;
            // This slot is overwritten three lines later, so the loop reads 3492 from sp+8.
            Memory.Write32(ctx.R13 + 8, ctx.R2);
            ctx.R2 = ctx.R2 - 204;
            ctx.R5 = ctx.R1;
            Memory.Write32(ctx.R13 + 8, ctx.R2);
            ctx.R7 = ctx.R7 - 208;
            ctx.R0 = ctx.R0 - 200;
        loop_2280CEE:
            // fetch: 9@0x02280CE0 7@0x02280D00 [16-bit Thumb]
            Scheduler.Cycles += FetchCycles(0x02280CE0, 9, true) + FetchCycles(0x02280D00, 7, true);
            Recomp.NoteBlock(ctx, 0x02280CEE);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02280CEE);
            // Entry i starts at R4 + 16*i. The entry gets word 42<<14 = 688128 at +3484, word
            // 38<<14 = 622592 at +3492, byte R5 (zero here) at +3488 and byte 1 at +3496.
            ctx.R2 = ctx.R1 << 4;
            ctx.R3 = 42;
            ctx.R6 = ctx.R4 + ctx.R2;
            ctx.R3 <<= 14;
            ctx.R2 = ctx.R12;
            Memory.Write32(ctx.R6 + ctx.R2, ctx.R3);
            ctx.R3 = 38;
            ctx.R2 = Loads.Word(ctx.R13 + 8);
            ctx.R3 <<= 14;
            Memory.Write32(ctx.R6 + ctx.R2, ctx.R3);
            Memory.Write8(ctx.R6 + ctx.R7, (byte)ctx.R5);
            ctx.R2 = 1;
            ctx.R1 = ctx.R1 + 1;
            Memory.Write8(ctx.R6 + ctx.R0, (byte)ctx.R2);
            {
                // Only N and V are computed, because the branch tests signed less-than (N != V).
                // The loop covers R1 = 0..7.
                uint _cv1 = ctx.R1;
                uint _cv2 = 8;
                uint _cr = _cv1 - _cv2;
                ctx.N = (int)_cr < 0;
                ctx.V = (int)((_cv1 ^ _cv2) & (_cv1 ^ _cr)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                // jump: fallthrough skip=False
                Scheduler.Cycles += JumpCycles(0x02280CEE, true);
                goto loop_2280CEE;
            }
            // fetch: 9@0x02280D00 3@0x02280D20 [16-bit Thumb]
            Scheduler.Cycles += FetchCycles(0x02280D00, 9, true) + FetchCycles(0x02280D20, 3, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 204;
            // R6 starts as the offset-204 field, already including the R1 that was added on entry.
            ctx.R6 = Loads.Word(ctx.R0);
            // The constant 3496 comes from the literal word at 0x02280D6C, and each load of it is
            // charged as a word read.
            Scheduler.Cycles += ReadWordCycles(0x02280D6C);
            ctx.R0 = 3496;
            Scheduler.Cycles += ReadWordCycles(0x02280D6C);
            ctx.R7 = 3496;
            // The slot is written twice, leaving sp+4 = 3484, sp = 3492 and R7 = 3488 for the
            // second loop's field stores.
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = ctx.R0 - 12;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Scheduler.Cycles += ReadWordCycles(0x02280D6C);
            ctx.R0 = 3496;
            ctx.R7 = ctx.R7 - 8;
            ctx.R0 = ctx.R0 - 4;
            Memory.Write32(ctx.R13, ctx.R0);
        loop_2280D26:
            // fetch: 4@0x02280D20 [16-bit Thumb]
            Scheduler.Cycles += FetchCycles(0x02280D20, 4, true);
            Recomp.NoteBlock(ctx, 0x02280D26);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02280D26);
            {
                // Copies R6 into R0 as the first argument. With a zero addend, C and V both come
                // out false.
                var _side = ctx;
                var _sign = ctx.R6;
                var _sub = 0u;
                var _sum = _sign + _sub;
                _side.C = _sum < _sign;
                _side.V = (int)((_sign ^ _sum) & (_sub ^ _sum)) < 0;
                _side.R0 = _sum;
            }
            {
                var _v = 10u;
                ctx.N = (int)_v < 0;
                ctx.Z = _v == 0;
                ctx.R1 = _v;
            }
            // fetch: 0@0x020185E8 [16-bit Thumb]
            Scheduler.Cycles += JumpCycles(0x020185E8, false);
            // The return address has bit 0 set, so execution resumes in Thumb at 0x02280D2E.
            ctx.R14 = 0x02280D2F;
            {
                PushActiveCall(0x02280D2E);
                Funcs.FUN_020185E8(ctx);
                PopActiveCall();
                // If an unwind is in progress and it does not resume at 0x02280D2E, this function
                // returns at once without running the rest of its body.
                if (IsUnwinding && !TryResumeAt(0x02280D2E)) return;
            }
        ret_2280D2E:
            // fetch: 5@0x02280D20 [16-bit Thumb]
            Scheduler.Cycles += FetchCycles(0x02280D20, 5, true);
            // R0 = R4 + 16*R5 addresses entry R5, and the R1 returned by the call goes into its
            // byte at +3488.
            ctx.R0 = ctx.R5 << 4;
            ctx.R0 = ctx.R4 + ctx.R0;
            Memory.Write8(ctx.R0 + ctx.R7, (byte)ctx.R1);
            // Only Z is needed. When R1 equals 9 the byte at +3496 becomes 0; otherwise it becomes
            // R1 + 1.
            var _cmp = ctx.R1 - 9;
            ctx.Z = _cmp == 0;
            if (ctx.Z)
            {
                // jump: target=0x02280D40 skip=True
                Scheduler.Cycles += JumpCycles(0x02280D40, true);
            }
            else
            {
                // fetch: 4@0x02280D20 [16-bit Thumb]
                Scheduler.Cycles += FetchCycles(0x02280D20, 4, true);
                ctx.R1 = ctx.R1 + 1;
                // Shifting left 24 and then arithmetic right 24 sign-extends the low byte. For
                // example, R1 = 3 gives R2 = 4, and R1 = 0x7F gives 0xFFFFFF80. Only the low byte
                // is stored.
                ctx.R1 = ctx.R1 << 24;
                ctx.R2 = (uint)((int)ctx.R1 >> 24);
                // jump: target=0x02280D42 skip=True
                Scheduler.Cycles += JumpCycles(0x02280D42, true);
                goto skip_2280D42;
            }
        jump_2280D40:
            // fetch: 1@0x02280D40 [16-bit Thumb]
            Scheduler.Cycles += FetchCycles(0x02280D40, 1, true);
            ctx.R2 = 0;
        skip_2280D42:
            // fetch: 12@0x02280D40 1@0x02280D6C [16-bit Thumb]
            Scheduler.Cycles += FetchCycles(0x02280D40, 12, true) + ReadWordCycles(0x02280D6C);
            // Rewrites the other three fields of entry R5 with the same constants the first loop
            // used.
            ctx.R1 = 3496;
            Memory.Write8(ctx.R0 + ctx.R1, (byte)ctx.R2);
            ctx.R2 = 42;
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            ctx.R2 <<= 14;
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
            ctx.R2 = 38;
            ctx.R2 <<= 14;
            ctx.R1 = Loads.Word(ctx.R13);
            {
                // Sets all four flags from R6 - 10. The word store that follows leaves them
                // untouched, so the branch still sees this compare. Example: R6 = 7 gives N != V
                // and the function exits.
                uint _cv1 = ctx.R6;
                uint _cv2 = 10;
                uint _cr = _cv1 - _cv2;
                ctx.N = (int)_cr < 0;
                ctx.Z = _cr == 0;
                ctx.C = _cv1 >= _cv2;
                ctx.V = (int)((_cv1 ^ _cv2) & (_cv1 ^ _cr)) < 0;
            }
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
            // R5 is not compared against 8 anywhere, so the number of entries written depends only
            // on how many calls it takes for R6 to fall below 10.
            if (ctx.N != ctx.V)
            {
                // jump: target=0x02280D68 skip=True
                Scheduler.Cycles += JumpCycles(0x02280D68, true);
                goto jump_2280D68;
            }
            // fetch: 3@0x02280D40 1@0x02280D60 [16-bit Thumb]
            Scheduler.Cycles += FetchCycles(0x02280D40, 3, true) + FetchCycles(0x02280D60, 1, true);
            {
                // Calls FUN_020185E8 again with the same R6 and 10. Its R0 result becomes the next
                // R6.
                var _side = ctx;
                var _sign = ctx.R6;
                var _sub = 0u;
                var _sum = _sign + _sub;
                _side.C = _sum < _sign;
                _side.V = (int)((_sign ^ _sum) & (_sub ^ _sum)) < 0;
                _side.R0 = _sum;
            }
            {
                var _v = 10u;
                ctx.N = (int)_v < 0;
                ctx.Z = _v == 0;
                ctx.R1 = _v;
            }
            // fetch: 0@0x020185E8 [16-bit Thumb]
            Scheduler.Cycles += JumpCycles(0x020185E8, false);
            ctx.R14 = 0x02280D63;
            {
                PushActiveCall(0x02280D62);
                Funcs.FUN_020185E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02280D62)) return;
            }
        ret_2280D62:
            // fetch: 3@0x02280D60 [16-bit Thumb]
            Scheduler.Cycles += FetchCycles(0x02280D60, 3, true);
            ctx.R6 = ctx.R0;
            // Moves on to the next 16-byte entry.
            ctx.R5 = ctx.R5 + 1;
            // jump: target=0x02280D26 skip=True
            Scheduler.Cycles += JumpCycles(0x02280D26, true);
            goto loop_2280D26;
        jump_2280D68:
            // fetch: 1@0x02280D60 [16-bit Thumb]
            Scheduler.Cycles += 1 + FetchCycles(0x02280D60, 1, true);
            {
                // Pops R1–R7 and the saved LR from the frame built in the prologue, then releases
                // the 32 bytes.
                uint _bt1 = ctx.R13;
                uint _bt3 = _bt1;
                ctx.R1 = Memory.Read32(_bt3);
                ctx.R2 = Memory.Read32(_bt3 + 4);
                ctx.R3 = Memory.Read32(_bt3 + 8);
                ctx.R4 = Memory.Read32(_bt3 + 12);
                ctx.R5 = Memory.Read32(_bt3 + 16);
                ctx.R6 = Memory.Read32(_bt3 + 20);
                ctx.R7 = Memory.Read32(_bt3 + 24);
                uint _bt2 = Memory.Read32(_bt3 + 28);
                Scheduler.Cycles -= SequentialSaving(_bt3, 8, false);
                ctx.R13 = _bt1 + 32;
                Scheduler.Cycles += JumpCycles(_bt2, (_bt2 & 1) != 0);
                // The usual case: the popped address is the caller's return address, so only the
                // Thumb state still has to be set.
                if ((_bt2 & ~1u) == ret) goto ret_done;
                var _at = _bt2 & ~1u;
                // jump: target=0x02280CEE skip=True
                if (_at == 0x02280CEE) goto loop_2280CEE;
                // jump: target=0x02280D26 skip=True
                if (_at == 0x02280D26) goto loop_2280D26;
                // jump: target=0x02280D40 skip=True
                if (_at == 0x02280D40) goto jump_2280D40;
                // jump: target=0x02280D42 skip=True
                if (_at == 0x02280D42) goto skip_2280D42;
                // jump: target=0x02280D68 skip=True
                if (_at == 0x02280D68) goto jump_2280D68;
                // Any other address inside 0x02280CBE..0x02280D6F that is not a known label cannot
                // be entered, and it raises JumpError.
                if ((_bt2 & ~1u) - 0x02280CBEu < 178) throw JumpError("OV3_FUN_02280CBC", 0x02280D68, _bt2);
                // An address outside this function is run by IndirectJump, and TailJump then
                // carries on using the saved R14 and the entry return address.
                var _bxRet = ctx.R14;
                IndirectJump(ctx, _bt2);
                TailJump(ctx, _bxRet, ret);
            // The Thumb state follows bit 0 of the return address.
            ret_done:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_bt2 & 1) << 5, 0xFF);
            }
        }
    }
}
