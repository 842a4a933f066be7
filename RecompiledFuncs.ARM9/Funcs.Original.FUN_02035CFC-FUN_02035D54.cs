/*
 * Two ARM Thumb routines are run instruction by instruction on a RecompContext. Registers and
 * flags live in ctx, stack frames go through Memory, and each step adds its timing to
 * Scheduler.Cycles. Both routines save registers and build a four-word stack buffer from
 * FUN_020A532C's result and the incoming R0. They query FUN_02032D04 with that buffer and a
 * selector, then pass the 16-bit answer to FUN_020BDC98; a non-zero result is used as a base
 * pointer. FUN_02035CFC writes one word through it, while FUN_02035D54 drives FUN_020C0B0C and
 * FUN_020C0A34. Each call is followed by a resume label, and each exit pops the saved registers
 * and routes the popped PC.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x02035CFC .. 0x02035D54
        public static void FUN_02035CFC(RecompContext ctx)
        {
            // Entry address 33774844 is 0x02035CFC, the start given in the header comment; the
            // same value keys NoteBlock and HandleEvents below.
            Recomp.NoteEntry(33774844);
            // The caller's return address with the Thumb bit cleared; the exit compares the popped
            // PC against it to recognise an ordinary return.
            var __linkTarget = ctx.R14 & 0xFFFFFFFE;
            // Resume dispatch.
            if (Recomp.HasPendingResume)
            {
                // Each pending resume address is the return address of one call below (33774854 is
                // 0x02035D06, the instruction after the first BL). A resumed run jumps to the
                // label after that call without redoing the prologue.
                if (Recomp.TakePendingResume(33774854)) goto L1;
                if (Recomp.TakePendingResume(33774874)) goto L2;
                if (Recomp.TakePendingResume(33774890)) goto L3;
                if (Recomp.TakePendingResume(33774902)) goto L4;
                if (Recomp.TakePendingResume(33774908)) goto L5;
                if (Recomp.TakePendingResume(33774916)) goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33774816, 2); // cycle 0; PUSH {r4-r6, r14}
            Scheduler.Cycles += CPUTiming.FetchCycles(33774848, 3);
            Recomp.NoteBlock(ctx, 33774844);
            // Pending scheduler events are serviced only here at entry, after the first block's
            // fetch cost is added; nowhere else in this method checks NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33774844);
            }
            {
                // PUSH stores the lowest register at the lowest address: four words from SP-16
                // upward, the same order the exit reads them back in.
                var __restBase = (uint)ctx.R13 - 16;
                Memory.Write32(__restBase, ctx.R4); // cycle 3; PUSH {r4-r6, r14}
                Memory.Write32(__restBase + 4, ctx.R5);
                Memory.Write32(__restBase + 8, ctx.R6);
                Memory.Write32(__restBase + 12, ctx.R14);
                // A burst of sequential stores costs less than separate ones, so SequentialSaving
                // is subtracted as a discount.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__restBase, 4, true);
            }
            // The first subtraction completes the PUSH and the second is the SUB for a 16-byte
            // local buffer, so SP ends 32 bytes lower with the buffer at SP..SP+15.
            ctx.R13 = (uint)ctx.R13 - 16;
            ctx.R13 = (uint)ctx.R13 - 16; // cycle 4; SUB sp, sp, #0x10
            {
                // ADDS with 0 copies the argument into R4 so it survives the calls; with op 0 the
                // sum can never exceed rn, so C and V come out false while N and Z follow the
                // value.
                uint rn = ctx.R0;
                uint op = 0;
                ulong result = (ulong)rn + (ulong)op;
                uint r = (uint)result;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = (uint)result < rn; // UInt32 Overflow
                ctx.V = (int)(((rn ^ r) & (op ^ r)) & 0x80000000) != 0; // Int32 Overflow
                ctx.R4 = r;
            } // cycle 5; ADDS r4, r0, #0
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084); // cycle 6; BL
            // The link value is the resume address plus 1 (33774854 + 1 = 33774855); the set low
            // bit marks a Thumb return.
            ctx.R14 = 33774855;
            Recomp.PushActiveCall(33774854);
            FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // After the callee returns, an unwind in progress ends this method unless TryResumeAt
            // accepts this return address; otherwise execution continues at L1.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33774854)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33774848, 10);
            // R6 keeps the buffer address for the second FUN_02032D04 query, since R0 is
            // overwritten by return values.
            ctx.R6 = ctx.R13; // cycle 12; MOV r6, sp
            // The buffer becomes {result, arg, result, arg}: FUN_020A532C's result at offsets 0
            // and 8, the saved argument R4 at 4 and 12.
            Memory.Write32(ctx.R13 + 8, ctx.R0); // cycle 13; STR r0, [sp, #8]
            Memory.Write32(ctx.R13, ctx.R0); // cycle 15; STR r0, [sp]
            {
                // This ADDS sets only C and V; R0 becomes the buffer address and R1 the selector 0
                // for FUN_02032D04.
                uint rn = ctx.R6;
                uint op = 0;
                ulong result = (ulong)rn + (ulong)op;
                uint r = (uint)result;
                ctx.C = (uint)result < rn; // UInt32 Overflow
                ctx.V = (int)(((rn ^ r) & (op ^ r)) & 0x80000000) != 0; // Int32 Overflow
                ctx.R0 = r;
            } // cycle 17; ADDS r0, r6, #0
            ctx.R1 = 0; // cycle 18; MOV r1, #0
            Memory.Write32(ctx.R13 + 12, ctx.R4); // cycle 19; STR r4, [sp, #12]
            Memory.Write32(ctx.R13 + 4, ctx.R4); // cycle 21; STR r4, [sp, #4]
            {
                // R4 now holds the return value; both paths from L3 down to L6 leave it 0.
                uint r = 0;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.R4 = r;
            } // cycle 23; MOV r4, #0
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564); // cycle 24; BL
            ctx.R14 = 33774875;
            Recomp.PushActiveCall(33774874);
            FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33774874)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33774848, 3);
            Scheduler.Cycles += CPUTiming.FetchCycles(33774880, 5); // cycle 29; LSL r0, r0, #0x10
            // LSL then LSR by 16 keeps only the low half-word: 0x12345678 becomes 0x56780000 and
            // then 0x5678 in R2, the third argument of FUN_020BDC98.
            ctx.R0 = (uint)ctx.R0 << 16;
            ctx.R2 = (uint)ctx.R0 >> 16; // cycle 32; LSR r2, r0, #0x10
            // The two constants come from the literal words at 0x02035D4C and 0x02035D50 (33774924
            // and 33774928), each charged as a word read.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33774924);
            ctx.R0 = 35242192;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33774928);
            ctx.R1 = 4100;
            // R0 is replaced by the word stored at that address, and 16 is added to form the first
            // argument; R1 carries the constant 4100.
            ctx.R0 = Loads.Word((uint)ctx.R0); // cycle 33; LDR r0, [r0, #0]
            {
                uint rn = ctx.R0;
                uint op = 16;
                ulong result = (ulong)rn + (ulong)op;
                uint r = (uint)result;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = (uint)result < rn; // UInt32 Overflow
                ctx.V = (int)(((rn ^ r) & (op ^ r)) & 0x80000000) != 0; // Int32 Overflow
                ctx.R0 = r;
            } // cycle 36; ADDS r0, r0, #0x10
            Scheduler.Cycles += CPUTiming.JumpCycles(34331800); // cycle 37; BL
            ctx.R14 = 33774891;
            Recomp.PushActiveCall(33774890);
            FUN_020BDC98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33774890)) return;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33774880, 2);
            {
                // MOVS sets Z from the lookup result and keeps it in R5 for the store below; a
                // zero result skips to L6, returning 0 without writing anything.
                uint r = ctx.R0;
                ctx.Z = r == 0;
                ctx.R5 = r;
            } // cycle 43; MOVS r5, r0
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33774916); // cycle 44; BEQ #0x02035D44
                goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33774880, 4);
            {
                // Second query of the same buffer, this time with selector 1 in R1.
                uint rn = ctx.R6;
                uint op = 0;
                ulong result = (ulong)rn + (ulong)op;
                uint r = (uint)result;
                ctx.C = (uint)result < rn; // UInt32 Overflow
                ctx.V = (int)(((rn ^ r) & (op ^ r)) & 0x80000000) != 0; // Int32 Overflow
                ctx.R0 = r;
            } // cycle 48; ADDS r0, r6, #0
            {
                uint r = 1;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.R1 = r;
            } // cycle 50; MOVS r1, #1
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564); // cycle 51; BL
            ctx.R14 = 33774903;
            Recomp.PushActiveCall(33774902);
            FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33774902)) return;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33774880, 2);
            {
                // Only Z is refreshed. A non-zero result branches to L5 (0x02035D3C) keeping that
                // value in R0, while a zero result is replaced by 164 before the store.
                uint r = ctx.R0;
                ctx.Z = r == 0;
                ctx.R0 = r;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33774908); // cycle 58; BNE #0x02035D3C
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33774880, 1); // cycle 59; MOV r0, #0xa4
                ctx.R0 = 164;
            }
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33774880, 2);
            Scheduler.Cycles += CPUTiming.FetchCycles(33774912, 2); // cycle 62; LDR r1, [r5, #0x28]
            // Two-level store: R1 gets the word at R5+40, and the value in R0 is written to that
            // pointer plus 140.
            ctx.R1 = Loads.Word((uint)(ctx.R5 + 40));
            ctx.R4 = 0; // cycle 64; MOV r4, #0
            ctx.R1 = (uint)ctx.R1 + 140; // cycle 66; ADD r1, #0x8c
            Memory.Write32(ctx.R1, ctx.R0); // cycle 68; STR r0, [r1, #0]
            L6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33774912, 3);
            {
                // R0 = R4 sets the return value; on both flows from L3, R4 is 0 here, so 0 is
                // returned with Z set.
                uint rn = ctx.R4;
                uint op = 0;
                ulong result = (ulong)rn + (ulong)op;
                uint r = (uint)result;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = (uint)result < rn; // UInt32 Overflow
                ctx.V = (int)(((rn ^ r) & (op ^ r)) & 0x80000000) != 0; // Int32 Overflow
                ctx.R0 = r;
            } // cycle 71; ADDS r0, r4, #0
            // Releasing the buffer first puts SP at the saved registers, which are read in push
            // order before SP moves past them.
            ctx.R13 = (uint)ctx.R13 + 16; // cycle 73; ADD sp, sp, #0x10
            uint pop = (uint)ctx.R13;
            uint mem = pop;
            ctx.R4 = Memory.Read32(mem);
            ctx.R5 = Memory.Read32(mem + 4);
            ctx.R6 = Memory.Read32(mem + 8);
            // The saved R14 slot becomes the new PC rather than going back into R14.
            var __pr0 = Memory.Read32(mem + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(mem, 4, false);
            ctx.R13 = (uint)(pop + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(__pr0, (__pr0 & 1) != 0);
            // A popped PC equal to the entry link is the ordinary return; other targets are tried
            // as local labels, then range-checked.
            if ((__pr0 & 0xFFFFFFFE) == __linkTarget) goto L7;
            // 0x02035D3C and 0x02035D44 are L5 and L6, so a popped address at either continues
            // inside this method.
            switch (__pr0 & 0xFFFFFFFE)
            {
                case 33774908: goto L5;
                case 33774916: goto L6;
            }
            // The unsigned subtraction wraps lower addresses to huge values, so only targets
            // 33774846 to 33774931 (0x02035CFE to 0x02035D53) raise JumpError: inside this routine
            // but without a label.
            if (((__pr0 & 0xFFFFFFFE) - 33774846) < 86) throw Recomp.JumpError("FUN_02035CFC", 33774920, __pr0);
            // Any other target is an external jump: R14 is captured before IndirectJump and handed
            // to TailJump with the entry link target.
            var __indR14 = ctx.R14;
            Recomp.IndirectJump(ctx, __pr0);
            Recomp.TailJump(ctx, __indR14, __linkTarget);
            // Bit 5 of CPSR is the Thumb state bit; it is taken from bit 0 of the popped PC, so an
            // even return address switches to ARM state.
            L7:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((__pr0 & 1) << 5), 0xFF); // POP {r4-r6, pc}
        }
        // 0x02035D54 .. 0x02035DD8
        public static void FUN_02035D54(RecompContext ctx)
        {
            // Entry 33774932 is 0x02035D54. It follows the same frame and query pattern as
            // FUN_02035CFC, but saves r3-r7 and can make three FUN_02032D04 queries.
            Recomp.NoteEntry(33774932);
            var __linkTarget = ctx.R14 & 0xFFFFFFFE;
            // Resume dispatch.
            if (Recomp.HasPendingResume)
            {
                // Besides call return addresses, the list includes the branch targets L9
                // (0x02035DC0), L10 (0x02035DC8) and L11 (0x02035DCA).
                if (Recomp.TakePendingResume(33774942)) goto L1;
                if (Recomp.TakePendingResume(33774960)) goto L2;
                if (Recomp.TakePendingResume(33774976)) goto L3;
                if (Recomp.TakePendingResume(33774988)) goto L4;
                if (Recomp.TakePendingResume(33775000)) goto L5;
                if (Recomp.TakePendingResume(33775020)) goto L6;
                if (Recomp.TakePendingResume(33775030)) goto L7;
                if (Recomp.TakePendingResume(33775038)) goto L8;
                if (Recomp.TakePendingResume(33775040)) goto L9;
                if (Recomp.TakePendingResume(33775048)) goto L10;
                if (Recomp.TakePendingResume(33775050)) goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33774912, 5); // cycle 0; PUSH {r3-r7, r14}
            Recomp.NoteBlock(ctx, 33774932);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33774932);
            }
            {
                // Six words from SP-24 upward, r3 lowest and r14 highest, read back in the same
                // order at the exit.
                var __restBase = (uint)ctx.R13 - 24;
                Memory.Write32(__restBase, ctx.R3); // cycle 1; PUSH {r3-r7, r14}
                Memory.Write32(__restBase + 4, ctx.R4);
                Memory.Write32(__restBase + 8, ctx.R5);
                Memory.Write32(__restBase + 12, ctx.R6);
                Memory.Write32(__restBase + 16, ctx.R7);
                Memory.Write32(__restBase + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__restBase, 6, true);
            }
            // SP drops 24 for the push and 16 more for the local buffer.
            ctx.R13 = (uint)ctx.R13 - 24;
            ctx.R13 = (uint)ctx.R13 - 16; // cycle 6; SUB sp, sp, #0x10
            {
                uint rn = ctx.R0;
                uint op = 0;
                ulong result = (ulong)rn + (ulong)op;
                uint r = (uint)result;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = (uint)result < rn; // UInt32 Overflow
                ctx.V = (int)(((rn ^ r) & (op ^ r)) & 0x80000000) != 0; // Int32 Overflow
                ctx.R4 = r;
            } // cycle 7; ADDS r4, r0, #0
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084); // cycle 8; BL
            ctx.R14 = 33774943;
            Recomp.PushActiveCall(33774942);
            FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33774942)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33774912, 1) + CPUTiming.FetchCycles(33774944, 8);
            // Same buffer layout as FUN_02035CFC: result at 0 and 8, argument at 4 and 12. R0 = SP
            // points at it and R1 = 0 selects the first query.
            Memory.Write32(ctx.R13 + 8, ctx.R0); // cycle 20; STR r0, [sp, #8]
            Memory.Write32(ctx.R13, ctx.R0); // cycle 22; STR r0, [sp]
            ctx.R0 = (uint)ctx.R13; // cycle 24; MOV r0, sp
            ctx.R1 = 0; // cycle 25; MOV r1, #0
            Memory.Write32(ctx.R13 + 12, ctx.R4); // cycle 26; STR r4, [sp, #12]
            Memory.Write32(ctx.R13 + 4, ctx.R4); // cycle 28; STR r4, [sp, #4]
            {
                // R6 is the return value and is 0 on every path from the body that reaches L11.
                uint r = 0;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.R6 = r;
            } // cycle 30; MOV r6, #0
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564); // cycle 31; BL
            ctx.R14 = 33774961;
            Recomp.PushActiveCall(33774960);
            FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33774960)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33774944, 8);
            // The low half-word of the first query result goes to R2, as in FUN_02035CFC.
            ctx.R0 = (uint)ctx.R0 << 16; // cycle 37; LSLS r0, r0, #0x10
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33775056);
            // R7 keeps the literal address so the second lookup can reload its word without
            // another literal read.
            ctx.R7 = 35242192;
            ctx.R2 = (uint)ctx.R0 >> 16; // cycle 44; LSRS r2, r0, #0x10
            ctx.R0 = Loads.Word((uint)ctx.R7); // cycle 46; LDR r0, [r7, #0]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33775060);
            ctx.R1 = 4100;
            {
                uint rn = ctx.R0;
                uint op = 16;
                ulong result = (ulong)rn + (ulong)op;
                uint r = (uint)result;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = (uint)result < rn; // UInt32 Overflow
                ctx.V = (int)(((rn ^ r) & (op ^ r)) & 0x80000000) != 0; // Int32 Overflow
                ctx.R0 = r;
            } // cycle 48; ADDS r0, r0, #0x10
            Scheduler.Cycles += CPUTiming.JumpCycles(34331800); // cycle 49; BL
            ctx.R14 = 33774977;
            Recomp.PushActiveCall(33774976);
            FUN_020BDC98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33774976)) return;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33774976, 2);
            {
                // R4 takes the lookup result; Z from it decides the early exit to L11, which
                // returns 0.
                uint rn = ctx.R0;
                uint op = 0;
                ulong result = (ulong)rn + (ulong)op;
                uint r = (uint)result;
                ctx.Z = r == 0;
                ctx.C = (uint)result < rn; // UInt32 Overflow
                ctx.V = (int)(((rn ^ r) & (op ^ r)) & 0x80000000) != 0; // Int32 Overflow
                ctx.R4 = r;
            } // cycle 53; ADDS r4, r0, #0
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33775050); // cycle 54; BEQ #0x02035DCA
                goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33774976, 4); // cycle 55; MOV r0, sp
            ctx.R0 = (uint)ctx.R13;
            {
                uint r = 1;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.R1 = r;
            } // cycle 56; MOVS r1, #1
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564); // cycle 57; BL
            ctx.R14 = 33774989;
            Recomp.PushActiveCall(33774988);
            FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33774988)) return;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33774976, 6);
            // The second query (selector 1) has its low half-word moved into R5.
            ctx.R0 = (uint)ctx.R0 << 16; // cycle 63; LSLS r0, r0, #0x10
            {
                uint r = (uint)ctx.R0 >> 16;
                // R0 was just shifted left by 16, so its bit 15 is always 0 and the carry that
                // LSRS takes from bit 15 comes out 0.
                ctx.C = (ctx.R0 & 0x8000) != 0;
                ctx.R5 = r;
            } // cycle 65; LSRS r5, r0, #0x10
            // Third query with selector 2; its low half-word ends in R2 and reaches the second
            // FUN_020BDC98 call unchanged.
            ctx.R0 = (uint)ctx.R13; // cycle 67; MOV r0, sp
            {
                uint r = 2;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.R1 = r;
            } // cycle 68; MOVS r1, #2
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564); // cycle 69; BL
            ctx.R14 = 33775001;
            Recomp.PushActiveCall(33775000);
            FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33775000)) return;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33774976, 4) + CPUTiming.FetchCycles(33775008, 1);
            ctx.R0 = (uint)ctx.R0 << 16; // cycle 75; LSLS r0, r0, #0x10
            ctx.R2 = (uint)ctx.R0 >> 16; // cycle 77; LSRS r2, r0, #0x10
            // R4 is replaced by the word at offset 40 of the lookup result; that word is the first
            // argument to FUN_020C0B0C and FUN_020C0A34.
            ctx.R4 = Loads.Word((uint)(ctx.R4 + 40)); // cycle 79; LDR r4, [r4, #0x28]
            {
                // CMP r5, #0 updates only Z, the one flag the branch reads; a zero selector-1
                // result goes to L9.
                uint r = ctx.R5;
                ctx.Z = r == 0;
            } // cycle 81; CMP r5, #0
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33775040); // cycle 82; BEQ #0x02035DC0
                goto L9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33775008, 5); // cycle 83; LDR r0, [r7, #0]
            // Second lookup: same base word plus 16, with R1 holding the selector-1 value and R2
            // the selector-2 value.
            ctx.R0 = Loads.Word((uint)ctx.R7);
            ctx.R1 = ctx.R5;
            {
                uint rn = ctx.R0;
                uint op = 16;
                ulong result = (ulong)rn + (ulong)op;
                uint r = (uint)result;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = (uint)result < rn; // UInt32 Overflow
                ctx.V = (int)(((rn ^ r) & (op ^ r)) & 0x80000000) != 0; // Int32 Overflow
                ctx.R0 = r;
            } // cycle 86; ADDS r0, r0, #0x10
            Scheduler.Cycles += CPUTiming.JumpCycles(34331800); // cycle 87; BL
            ctx.R14 = 33775021;
            Recomp.PushActiveCall(33775020);
            FUN_020BDC98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33775020)) return;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33775008, 2);
            {
                // A zero result skips to L10 and returns 0 without calling FUN_020C0B0C.
                uint r = ctx.R0;
                ctx.Z = r == 0;
                ctx.R1 = r;
            } // cycle 93; MOVS r1, r0
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33775048); // cycle 94; BEQ #0x02035DC8
                goto L10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33775008, 3);
            {
                // FUN_020C0B0C gets R4, the word from offset 40, with the second lookup's result
                // already in R1.
                uint rn = ctx.R4;
                uint op = 0;
                ulong result = (ulong)rn + (ulong)op;
                uint r = (uint)result;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = (uint)result < rn; // UInt32 Overflow
                ctx.V = (int)(((rn ^ r) & (op ^ r)) & 0x80000000) != 0; // Int32 Overflow
                ctx.R0 = r;
            } // cycle 97; MOVS r0, r4
            Scheduler.Cycles += CPUTiming.JumpCycles(34343692); // cycle 98; BL
            ctx.R14 = 33775031;
            Recomp.PushActiveCall(33775030);
            FUN_020C0B0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33775030)) return;
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33775008, 4);
            {
                uint rn = ctx.R4;
                uint op = 0;
                ulong result = (ulong)rn + (ulong)op;
                uint r = (uint)result;
                ctx.C = (uint)result < rn; // UInt32 Overflow
                ctx.V = (int)(((rn ^ r) & (op ^ r)) & 0x80000000) != 0; // Int32 Overflow
                ctx.R0 = r;
            } // cycle 104; MOVS r0, r4
            {
                // FUN_020C0A34 is then called on the same R4 with 2 in R1 before control joins
                // L10.
                uint r = 2;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.R1 = r;
            } // cycle 106; MOVS r1, #2
            Scheduler.Cycles += CPUTiming.JumpCycles(34343476); // cycle 107; BL
            ctx.R14 = 33775039;
            Recomp.PushActiveCall(33775038);
            FUN_020C0A34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33775038)) return;
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33775008, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33775048); // cycle 112; B #0x02035DC8
            goto L10;
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33775040, 4);
            // L9 path: R1 takes R6, which is still 0 here, so FUN_020C0B0C receives R4 and 0.
            ctx.R0 = ctx.R4; // cycle 115; MOV r0, r4
            {
                uint rn = ctx.R6;
                uint op = 0;
                ulong result = (ulong)rn + (ulong)op;
                uint r = (uint)result;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = (uint)result < rn; // UInt32 Overflow
                ctx.V = (int)(((rn ^ r) & (op ^ r)) & 0x80000000) != 0; // Int32 Overflow
                ctx.R1 = r;
            } // cycle 117; MOVS r1, r6
            Scheduler.Cycles += CPUTiming.JumpCycles(34343692); // cycle 118; BL
            ctx.R14 = 33775049;
            Recomp.PushActiveCall(33775048);
            FUN_020C0B0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33775048)) return;
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33775040, 1);
            // The success path and each failure path after the first lookup end here with R6
            // cleared, so the result is 0.
            ctx.R6 = 0; // cycle 123; MOVS r6, #0
            L11:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33775040, 3);
            {
                uint rn = ctx.R6;
                uint op = 0;
                ulong result = (ulong)rn + (ulong)op;
                uint r = (uint)result;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0;
                ctx.C = (uint)result < rn; // UInt32 Overflow
                ctx.V = (int)(((rn ^ r) & (op ^ r)) & 0x80000000) != 0; // Int32 Overflow
                ctx.R0 = r;
            } // cycle 132; MOVS r0, r6
            // The exit mirrors the prologue: buffer released, six words restored, SP raised by 24.
            ctx.R13 = (uint)ctx.R13 + 16; // cycle 134; ADD sp, sp, #0x10
            uint pop = (uint)ctx.R13;
            uint mem = pop;
            ctx.R3 = Memory.Read32(mem);
            ctx.R4 = Memory.Read32(mem + 4);
            ctx.R5 = Memory.Read32(mem + 8);
            ctx.R6 = Memory.Read32(mem + 12);
            ctx.R7 = Memory.Read32(mem + 16);
            var __pr0 = Memory.Read32(mem + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(mem, 6, false);
            ctx.R13 = (uint)(pop + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(__pr0, (__pr0 & 1) != 0);
            if ((__pr0 & 0xFFFFFFFE) == __linkTarget) goto L12;
            // 33775040, 33775048 and 33775050 are L9, L10 and L11, so a popped address there
            // continues locally.
            switch (__pr0 & 0xFFFFFFFE)
            {
                case 33775040: goto L9;
                case 33775048: goto L10;
                case 33775050: goto L11;
            }
            // 33774934 is 0x02035D56 and 130 bytes later is 0x02035DD8, the end in the header
            // comment; unlabelled targets in between raise JumpError, while lower addresses wrap
            // past the check.
            if (((__pr0 & 0xFFFFFFFE) - 33774934) < 130) throw Recomp.JumpError("FUN_02035D54", 33775054, __pr0);
            // External target: R14 is captured before IndirectJump and handed to TailJump together
            // with the entry link target.
            var __indR14 = ctx.R14;
            Recomp.IndirectJump(ctx, __pr0);
            Recomp.TailJump(ctx, __indR14, __linkTarget);
            // The Thumb bit of CPSR follows bit 0 of the popped PC.
            L12:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((__pr0 & 1) << 5), 0xFF); // POP {r3-r7, pc}
        }
    }
}
