/*
 * Looks up a signed key (R1) in a ten-entry signed-byte table at offset 0x810 of the object in R0.
 * On the first match, it divides two words of a 12-byte by-value argument by 4096 (rounding toward
 * zero), scales and offsets them, passes each through FUN_020185E8, and hands both results to
 * FUN_02058BAC with a word from a 12-byte-per-slot array. When no slot matches, it forwards the
 * object, the key and the same 12-byte argument to FUN_020BCED0. The argument arrives split across
 * R2, R3 and the caller's first stack word. Each call site has a resume label, so an unwinding run
 * can re-enter mid-function.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020BCF68(RecompContext ctx)
        {
            // When a resume is pending, control jumps straight to the recorded label instead of
            // rerunning the prologue, so the prologue's stack adjustments are not repeated.
            Recomp.NoteEntry(0x020bcf68);
            // RET is the caller's return address with the Thumb bit cleared; the epilogue compares
            // the popped return address against it to choose between a plain return and a
            // dispatched jump.
            uint RET = ctx.R14 & 0xfffffffe;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020bcf7a)) goto l020bcf7a;
                if (Recomp.TakePendingResume(0x020bcf90)) goto l020bcf90;
                if (Recomp.TakePendingResume(0x020bcf92)) goto l020bcf92;
                if (Recomp.TakePendingResume(0x020bcfa4)) goto l020bcfa4;
                if (Recomp.TakePendingResume(0x020bcfa6)) goto l020bcfa6;
                if (Recomp.TakePendingResume(0x020bcfb2)) goto l020bcfb2;
                if (Recomp.TakePendingResume(0x020bcfc4)) goto l020bcfc4;
                if (Recomp.TakePendingResume(0x020bcfda)) goto l020bcfda;
                if (Recomp.TakePendingResume(0x020bcfde)) goto l020bcfde;
                if (Recomp.TakePendingResume(0x020bcfe0)) goto l020bcfe0;
                if (Recomp.TakePendingResume(0x020bcfe4)) goto l020bcfe4;
                if (Recomp.TakePendingResume(0x020bd002)) goto l020bd002;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcf60, 9, true);
            Recomp.NoteBlock(ctx, 0x020bcf68);
            // Pending scheduler events run at the start of a block once the cycle counter reaches
            // the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020bcf68);
            }
            // Spill R0–R3 into the 16 bytes just below the caller's stack, so the argument words
            // in R2 and R3 sit directly before the caller's first stacked word; after the next
            // push, SP+40, SP+44 and SP+48 read the argument's three words.
            uint __local_sp = ctx.R13;
            uint __store_address_14 = __local_sp - 16;
            Memory.Write32(__store_address_14 + 0, ctx.R0);
            Memory.Write32(__store_address_14 + 4, ctx.R1);
            Memory.Write32(__store_address_14 + 8, ctx.R2);
            Memory.Write32(__store_address_14 + 12, ctx.R3);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__store_address_14, 4, true);
            ctx.R13 = __local_sp - 16;
            uint __local_sp_0 = ctx.R13;
            // Save R1–R7 and the return address at SP+0..SP+28; the saved-R2 and saved-R3 slots
            // (SP+4, SP+8) are reused below as scratch.
            uint __store_address_15 = __local_sp_0 - 32;
            Memory.Write32(__store_address_15 + 0, ctx.R1);
            Memory.Write32(__store_address_15 + 4, ctx.R2);
            Memory.Write32(__store_address_15 + 8, ctx.R3);
            Memory.Write32(__store_address_15 + 12, ctx.R4);
            Memory.Write32(__store_address_15 + 16, ctx.R5);
            Memory.Write32(__store_address_15 + 20, ctx.R6);
            Memory.Write32(__store_address_15 + 24, ctx.R7);
            Memory.Write32(__store_address_15 + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__store_address_15, 8, true);
            ctx.R13 = __local_sp_0 - 32;
            // R5 keeps the object pointer and R7 the key for the whole function; R0 becomes the
            // table offset 0x81 << 4 = 0x810, R4 the slot index from 0, and R2 a found flag that
            // stays 0 unless a match is handled.
            ctx.R5 = ctx.R0;
            ctx.R0 = 0x81;
            ctx.R7 = ctx.R1;
            ctx.R2 = 0;
            ctx.R4 = 0;
            ctx.R0 = ctx.R0 << 4;
            // Enter through the bound test, so the body runs only for indices 0..9.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bcfe0, true);
            goto l020bcfe0;
            l020bcf7a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcf60, 3, true) + CPUTiming.FetchCycles(0x020bcf80, 1, true);
            Recomp.NoteBlock(ctx, 0x020bcf7a);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020bcf7a);
            }
            // Load slot R4 of the byte table at R5+0x810, sign-extended so the comparison with the
            // key is signed; R0 still holds 0x810 here because only the matching path changes it.
            ctx.R1 = ctx.R5 + ctx.R4;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            uint _tmp = ctx.R7 - ctx.R1;
            ctx.Z = _tmp == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bcfde, true);
                goto l020bcfde;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcf80, 3, true);
            // First argument word (the spilled R2), divided by 4096 rounding toward zero: a
            // non-negative value is shifted right by 12; a negative one is negated, shifted and
            // negated back. Example: 0x3000 gives 3, while -0x1800 gives -1 rather than the -2 a
            // lone arithmetic shift would give.
            ctx.R0 = Word(ctx.R13 + 40);
            uint _tmp_2 = ctx.R0;
            uint _tmp_3 = 0;
            uint _tmp_1 = _tmp_2 - _tmp_3;
            ctx.N = (int)_tmp_1 < 0;
            ctx.V = (int)((_tmp_2 ^ _tmp_3) & (_tmp_2 ^ _tmp_1)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bcf90, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcf80, 4, true);
                ctx.R0 = 0 - ctx.R0;
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                ctx.R1 = 0 - ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bcf92, true);
                goto l020bcf92;
            }
            l020bcf90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcf80, 1, true);
            ctx.R1 = (uint)((int)ctx.R0 >> 12);
            l020bcf92:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcf80, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bd00c);
            // Add 0x14e (334) to the first quotient, e.g. 3 becomes 337; the third argument word
            // at SP+48 then goes through the same toward-zero division into R6.
            ctx.R0 = 0x14e;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = Word(ctx.R13 + 48);
            uint _tmp_5 = ctx.R0;
            uint _tmp_6 = 0;
            uint _tmp_4 = _tmp_5 - _tmp_6;
            ctx.N = (int)_tmp_4 < 0;
            ctx.V = (int)((_tmp_5 ^ _tmp_6) & (_tmp_5 ^ _tmp_4)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bcfa4, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcf80, 2, true) + CPUTiming.FetchCycles(0x020bcfa0, 2, true);
                ctx.R0 = 0 - ctx.R0;
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                uint _tmp_7 = ctx.R0;
                uint _tmp_8 = 0;
                uint _tmp_9 = _tmp_8 - _tmp_7;
                ctx.C = _tmp_8 >= _tmp_7;
                ctx.V = (int)((_tmp_8 ^ _tmp_7) & (_tmp_8 ^ _tmp_9)) < 0;
                ctx.R6 = _tmp_9;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bcfa6, true);
                goto l020bcfa6;
            }
            l020bcfa4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcfa0, 1, true);
            uint _tmp_10 = (uint)((int)ctx.R0 >> 12);
            ctx.C = (ctx.R0 & 2048) != 0;
            ctx.R6 = _tmp_10;
            l020bcfa6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcfa0, 6, true);
            // First FUN_020185E8 call: R0 = (quotient + 334) × 240, e.g. 337 × 240 = 80880, and R1
            // = 0x29d (669), which is also parked at SP+4 to derive the second call's R1.
            ctx.R0 = 0xf0;
            uint _tmp_11 = ctx.R1 * ctx.R0;
            ctx.R0 = _tmp_11;
            ctx.N = (int)_tmp_11 < 0;
            ctx.Z = _tmp_11 == 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bd010);
            ctx.R1 = 0x29d;
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185e8, false);
            // Bit 0 of the return address marks a Thumb return; the active-call push/pop and the
            // unwinding check either let an interrupted call resume at the label that follows or
            // abandon this frame.
            ctx.R14 = 0x020bcfb3;
            Recomp.PushActiveCall(0x020bcfb2);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bcfb2)) return;
            l020bcfb2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcfa0, 7, true) + CPUTiming.FetchCycles(0x020bcfc0, 2, true);
            // Keep the first result at SP+8 across the second call, whose R1 is 669 − 209 = 460
            // and whose R0 is (second quotient + 230) × 168, e.g. a quotient of 2 gives 232 × 168
            // = 38976.
            ctx.R1 = Word(ctx.R13 + 4);
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R1 = ctx.R1 - 209;
            uint _tmp_12 = ctx.R6;
            uint _tmp_13 = 0xe6;
            uint _tmp_14 = _tmp_12 + _tmp_13;
            ctx.C = _tmp_14 < _tmp_12;
            ctx.V = (int)((_tmp_12 ^ _tmp_14) & (_tmp_13 ^ _tmp_14)) < 0;
            ctx.R6 = _tmp_14;
            ctx.R0 = 0xa8;
            uint _tmp_15 = ctx.R6 * ctx.R0;
            ctx.R0 = _tmp_15;
            ctx.N = (int)_tmp_15 < 0;
            ctx.Z = _tmp_15 == 0;
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185e8, false);
            ctx.R14 = 0x020bcfc5;
            Recomp.PushActiveCall(0x020bcfc4);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bcfc4)) return;
            l020bcfc4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcfc0, 11, true);
            // FUN_02058BAC arguments: R0 is the word at R5 + 24 + (index + 0x4e) × 12, i.e. R5 +
            // 960 + 12 × index, R1 is the first result plus 4, and R2 is the second result plus 6.
            ctx.R2 = ctx.R0;
            ctx.R1 = Word(ctx.R13 + 8);
            ctx.R4 = ctx.R4 + 0x4e;
            ctx.R0 = 0xc;
            uint _tmp_16 = ctx.R4 * ctx.R0;
            ctx.R0 = _tmp_16;
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R0 = Word(ctx.R0 + 24);
            ctx.R1 = ctx.R1 + 4;
            uint _tmp_17 = ctx.R2;
            uint _tmp_18 = 6;
            uint _tmp_19 = _tmp_17 + _tmp_18;
            ctx.N = (int)_tmp_19 < 0;
            ctx.Z = _tmp_19 == 0;
            ctx.C = _tmp_19 < _tmp_17;
            ctx.V = (int)((_tmp_17 ^ _tmp_19) & (_tmp_18 ^ _tmp_19)) < 0;
            ctx.R2 = _tmp_19;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058bac, true);
            ctx.R14 = 0x020bcfdb;
            Recomp.PushActiveCall(0x020bcfda);
            Funcs.FUN_02058BAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bcfda)) return;
            l020bcfda:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcfc0, 2, true);
            // Mark the match handled and leave the loop, so only the first matching slot is
            // processed.
            ctx.R2 = 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bcfe4, true);
            goto l020bcfe4;
            l020bcfde:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcfc0, 1, true);
            // Mismatch: advance to the next slot and fall into the bound test.
            ctx.R4 = ctx.R4 + 1;
            l020bcfe0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcfe0, 2, true);
            // Signed test R4 < 10 (N != V) loops back to the body; at 10 the search ends with R2
            // still 0.
            uint _tmp_20 = ctx.R4;
            uint _tmp_21 = 0xa;
            uint _tmp_22 = _tmp_20 - _tmp_21;
            ctx.N = (int)_tmp_22 < 0;
            ctx.V = (int)((_tmp_20 ^ _tmp_21) & (_tmp_20 ^ _tmp_22)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bcf7a, true);
                goto l020bcf7a;
            }
            l020bcfe4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bcfe0, 2, true);
            uint _tmp_23 = ctx.R2;
            uint _tmp_24 = 0;
            uint _tmp_25 = _tmp_23 - _tmp_24;
            ctx.N = (int)_tmp_25 < 0;
            ctx.Z = _tmp_25 == 0;
            ctx.C = _tmp_23 >= _tmp_24;
            ctx.V = (int)((_tmp_23 ^ _tmp_24) & (_tmp_23 ^ _tmp_25)) < 0;
            // R2 is nonzero only after a handled match, which skips the fallback call.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bd002, true);
            }
            else
            {
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020bcfe0, 12, true) + CPUTiming.FetchCycles(0x020bd000, 1, true);
                // No slot matched: stage the three argument words at SP-8..SP so the first two
                // reload into R2 and R3 and the third sits at [SP], the callee's first
                // stacked-argument slot; R0 and R1 are the original object pointer and key.
                ctx.R4 = ctx.R13;
                ctx.R3 = ctx.R13 + 40;
                ctx.R4 = ctx.R4 - 8;
                uint _load_address_4 = ctx.R3;
                uint __load_address_34 = _load_address_4;
                ctx.R0 = Memory.Read32(__load_address_34 + 0);
                ctx.R1 = Memory.Read32(__load_address_34 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__load_address_34, 2, false);
                ctx.R3 = _load_address_4 + 8;
                ctx.R2 = ctx.R4;
                uint __store_address_16 = ctx.R2;
                uint ___store_address_16 = __store_address_16;
                Memory.Write32(___store_address_16 + 0, ctx.R0);
                Memory.Write32(___store_address_16 + 4, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(___store_address_16, 2, true);
                ctx.R2 = __store_address_16 + 8;
                ctx.R0 = Word(ctx.R3);
                ctx.R1 = ctx.R7;
                Memory.Write32(ctx.R2 + 0, ctx.R0);
                uint _tmp_26 = ctx.R5;
                uint _tmp_27 = 0;
                uint _tmp_28 = _tmp_26 + _tmp_27;
                ctx.N = (int)_tmp_28 < 0;
                ctx.Z = _tmp_28 == 0;
                ctx.C = _tmp_28 < _tmp_26;
                ctx.V = (int)((_tmp_26 ^ _tmp_28) & (_tmp_27 ^ _tmp_28)) < 0;
                ctx.R0 = _tmp_28;
                uint _load_address_5 = ctx.R4;
                uint __load_address_35 = _load_address_5;
                ctx.R2 = Memory.Read32(__load_address_35 + 0);
                ctx.R3 = Memory.Read32(__load_address_35 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__load_address_35, 2, false);
                ctx.R4 = _load_address_5 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bced0, true);
                ctx.R14 = 0x020bd003;
                Recomp.PushActiveCall(0x020bd002);
                Funcs.FUN_020BCED0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bd002)) return;
            }
            l020bd002:
            uint jump_address_38;
            do
            {
                // Restore R1–R7, then take the saved return address into R3 so the 16-byte spill
                // area can be released (SP += 4 + 16) before branching, leaving SP where the
                // caller had it.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020bd000, 4, true);
                uint _load_address_6 = ctx.R13;
                uint __load_address_36 = _load_address_6;
                ctx.R1 = Memory.Read32(__load_address_36 + 0);
                ctx.R2 = Memory.Read32(__load_address_36 + 4);
                ctx.R3 = Memory.Read32(__load_address_36 + 8);
                ctx.R4 = Memory.Read32(__load_address_36 + 12);
                ctx.R5 = Memory.Read32(__load_address_36 + 16);
                ctx.R6 = Memory.Read32(__load_address_36 + 20);
                ctx.R7 = Memory.Read32(__load_address_36 + 24);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__load_address_36, 7, false);
                ctx.R13 = _load_address_6 + 28;
                uint _load_address_7 = ctx.R13;
                uint __load_address_37 = _load_address_7;
                ctx.R3 = Memory.Read32(__load_address_37 + 0);
                ctx.R13 = _load_address_7 + 4;
                ctx.R13 = ctx.R13 + 16;
                jump_address_38 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(jump_address_38, (jump_address_38 & 1) != 0);
                // A return to the caller ends the function; a target matching a label of this
                // function continues there.
                if ((jump_address_38 & ~1u) == RET)
                {
                    goto l020bd012;
                }
                switch (jump_address_38 & ~1u)
                {
                    case 0x020bcf7a: goto l020bcf7a;
                    case 0x020bcf90: goto l020bcf90;
                    case 0x020bcf92: goto l020bcf92;
                    case 0x020bcfa4: goto l020bcfa4;
                    case 0x020bcfa6: goto l020bcfa6;
                    case 0x020bcfde: goto l020bcfde;
                    case 0x020bcfe0: goto l020bcfe0;
                    case 0x020bcfe4: goto l020bcfe4;
                    case 0x020bd002: goto l020bd002;
                    default:
                    {
                        // Unsigned test for a target inside [0x020bcf6a, 0x020bd014) that matched
                        // no label, which is reported as an error; any other address runs as an
                        // indirect jump and then a tail jump with the saved R14 and RET.
                        if ((jump_address_38 & ~1u) - 0x020bcf6a < 170)
                        {
                            throw Recomp.JumpError("FUN_020BCF68", 0x020bd008, jump_address_38);
                        }
                        uint jump_target_39 = ctx.R14;
                        Recomp.IndirectJump(ctx, jump_address_38);
                        Recomp.TailJump(ctx, jump_target_39, RET);
                        break;
                    }
                }
            }
            while (false);
            // The CPSR T bit (bit 5) follows bit 0 of the return address, as an interworking return
            // selects Thumb or ARM state.
            l020bd012:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jump_address_38 & 1) << 5), 0xff);
        }
    }
}
