/*
 * Runs the Thumb routine at 0x020998B0 on a shared RecompContext and cycle counter. It saves r4-r7
 * and lr and takes a base pointer from FUN_02056C6C. It passes two 200-byte areas at base+6296 and
 * base+6496 to FUN_0200E480, then polls until the word at 0x02132508 turns nonzero (result 0) or a
 * bit chosen by the word at base+6288 appears in FUN_020D7128's result. On that bit it copies
 * seven 10-byte entries into 176-byte records at 0x021A5EE8, calls FUN_020987A4 for each slot
 * whose byte at record+1244 changed, and returns 1. Every call goes through Call, and each call's
 * return address is also a resume label checked on entry, so an unwinding callee can later
 * re-enter the body mid-way.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.Shifter;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the caller's registers in ctx and ignores r0 on entry. When the epilogue returns
        /// normally, r0 holds 0 or 1.
        /// </summary>
        public static void FUN_020998B0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020998B0u);
            // Bit 0 of lr only marks Thumb state, so it is masked off here. The epilogue compares
            // the popped address with this value to tell a normal return from any other jump.
            uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume jumps straight to the first matching call-return label and skips
            // the prologue. The registers and stack locals are then used as they stand in ctx.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020998B8u)) goto loc_020998B8;
                if (Recomp.TakePendingResume(0x020998CCu)) goto loc_020998CC;
                if (Recomp.TakePendingResume(0x020998DAu)) goto loc_020998DA;
                if (Recomp.TakePendingResume(0x020998EEu)) goto loc_020998EE;
                if (Recomp.TakePendingResume(0x020998F2u)) goto loc_020998F2;
                if (Recomp.TakePendingResume(0x020998FEu)) goto loc_020998FE;
                if (Recomp.TakePendingResume(0x02099906u)) goto loc_02099906;
                if (Recomp.TakePendingResume(0x0209991Au)) goto loc_0209991A;
                if (Recomp.TakePendingResume(0x0209994Eu)) goto loc_0209994E;
                if (Recomp.TakePendingResume(0x0209997Cu)) goto loc_0209997C;
                if (Recomp.TakePendingResume(0x02099980u)) goto loc_02099980;
                if (Recomp.TakePendingResume(0x02099988u)) goto loc_02099988;
                if (Recomp.TakePendingResume(0x020999D4u)) goto loc_020999D4;
                if (Recomp.TakePendingResume(0x020999D6u)) goto loc_020999D6;
                if (Recomp.TakePendingResume(0x020999E6u)) goto loc_020999E6;
                if (Recomp.TakePendingResume(0x020999ECu)) goto loc_020999EC;
                if (Recomp.TakePendingResume(0x020999F0u)) goto loc_020999F0;
                if (Recomp.TakePendingResume(0x020999F4u)) goto loc_020999F4;
                if (Recomp.TakePendingResume(0x020999F6u)) goto loc_020999F6;
            }

            // Prologue: push {r4-r7, lr}, reserve 20 bytes of locals.
            Cycles += CPUTiming.FetchCycles(0x020998A0u, 4, true);
            Block(0x020998B0u);
            uint stackTop = ctx.R13;
            uint frame = stackTop - 20u;
            // The saved words go lowest first: r4 at frame, then r5, r6 and r7, and lr at
            // frame+16. The epilogue reads them back in the same order.
            Write32(frame, ctx.R4);
            Write32(frame + 4u, ctx.R5);
            Write32(frame + 8u, ctx.R6);
            Write32(frame + 12u, ctx.R7);
            Write32(frame + 16u, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(frame, 5, true);
            ctx.R13 = stackTop - 20u;
            // The five locals at sp..sp+16 later hold destination field offsets for the copy loop.
            ctx.R13 = ctx.R13 - 20u;
            if (!Call(Funcs.FUN_02056C6C, 0x02056C6Cu, 0x020998B8u)) return;

        loc_020998B8: ;
            Cycles += CPUTiming.FetchCycles(0x020998A0u, 4, true) + CPUTiming.FetchCycles(0x020998C0u, 6, true);
            // The result of FUN_02056C6C stays in r5 as the base pointer until the copy loop
            // reuses r5 as its index.
            ctx.R5 = ctx.R0;
            Cycles += CPUTiming.ReadWordCycles(0x020999FCu);
            // 6496 is an offset from the base. Subtracting 200 and 208 from it below gives 6296
            // and 6288.
            ctx.R4 = 6496u;
            ctx.R1 = 0u;
            ctx.R0 = ctx.R0 + 42u;
            Write8(ctx.R0, (byte)ctx.R1);
            // FUN_0200E480 gets base+6496, 0 and 200 in r0-r2. Add also sets C and V the way an
            // ARM ADDS would.
            ctx.R0 = Add(ctx.R5, ctx.R4);
            ctx.R1 = 0u;
            SetNZ(200u);
            ctx.R2 = 200u;
            if (!Call(Funcs.FUN_0200E480, 0x0200E480u, 0x020998CCu)) return;

        loc_020998CC: ;
            Cycles += CPUTiming.FetchCycles(0x020998C0u, 7, true);
            ctx.R0 = ctx.R4;
            // 6496-200 = 6296, so the second call covers the 200 bytes just below the first area.
            ctx.R0 = ctx.R0 - 200u;
            ctx.R0 = Add(ctx.R5, ctx.R0);
            ctx.R1 = 0u;
            SetNZ(200u);
            ctx.R2 = 200u;
            if (!Call(Funcs.FUN_0200E480, 0x0200E480u, 0x020998DAu)) return;

        loc_020998DA: ;
            Cycles += CPUTiming.FetchCycles(0x020998C0u, 3, true) + CPUTiming.FetchCycles(0x020998E0u, 7, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = 91u;
            ctx.R0 = ctx.R0 - 200u;
            // Stores 91 at base+6296, the first byte of the area just passed to FUN_0200E480.
            Write8(ctx.R5 + ctx.R0, (byte)ctx.R1);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 - 200u;
            Cycles += CPUTiming.ReadWordCycles(0x02099A00u);
            // The same constant 0x0227AE74 goes in r0 to FUN_020D7070, FUN_020D7128 and
            // FUN_020D703C. Here r1 is base+6296.
            ctx.R0 = 0x0227AE74u;
            uint recordStart = Add(ctx.R5, ctx.R1);
            SetNZ(recordStart);
            ctx.R1 = recordStart;
            if (!Call(Funcs.FUN_020D7070, 0x020D7070u, 0x020998EEu)) return;

        loc_020998EE: ;
            Cycles += CPUTiming.FetchCycles(0x020998E0u, 2, true);
            ctx.R7 = 1u;
            // r7 = 1 is the value shifted to build the bit mask. 6496-208 = 6288 is the offset of
            // the word that selects the bit.
            ctx.R4 = ctx.R4 - 208u;

        loc_020998F2: ;
            Cycles += CPUTiming.FetchCycles(0x020998E0u, 4, true);
            // Poll head. Block runs due events on every pass, because the loop only ends when the
            // word at 0x02132508 turns nonzero or the selected bit is set.
            Block(0x020998F2u);
            Cycles += CPUTiming.ReadWordCycles(0x02099A04u);
            ctx.R0 = 0x02132508u;
            ctx.R0 = Word(ctx.R0);
            SetNZ(ctx.R0);
            // C=1 and V=0 mirror a compare with zero, which never borrows or overflows.
            ctx.C = true;
            ctx.V = false;
            // A nonzero word ends the routine with result 0 without touching any slot.
            if (!ctx.Z)
            {
                Cycles += CPUTiming.FetchCycles(0x020998E0u, 2, true);
                SetNZ(0u);
                ctx.R0 = 0u;
                Cycles += CPUTiming.JumpCycles(0x020999F6u, true);
                goto loc_020999F6;
            }
            Cycles += CPUTiming.JumpCycles(0x020998FEu, true);

        loc_020998FE: ;
            Cycles += CPUTiming.FetchCycles(0x020998E0u, 1, true) + CPUTiming.FetchCycles(0x02099900u, 3, true);
            Cycles += CPUTiming.ReadWordCycles(0x02099A00u);
            ctx.R0 = 0x0227AE74u;
            // r6 is loaded before the call because the ARM procedure call standard keeps r4-r7
            // across calls, while r0 comes back holding FUN_020D7128's result.
            ctx.R6 = Word(ctx.R5 + ctx.R4);
            if (!Call(Funcs.FUN_020D7128, 0x020D7128u, 0x02099906u)) return;

        loc_02099906: ;
            Cycles += 1L + CPUTiming.FetchCycles(0x02099900u, 4, true);
            ctx.R1 = Add(ctx.R7, 0u);
            // Only the low byte of r6 is the shift amount. For example, 3 gives the mask 1<<3 = 8,
            // and C takes the last bit shifted out.
            uint shiftAmount = ctx.R6 & 255u;
            uint bitMask = LSL(ctx.R1, shiftAmount);
            ctx.C = LSLCarry(ctx.R1, shiftAmount, ctx.C);
            ctx.R1 = bitMask;
            SetNZ(ctx.R0 & ctx.R1);
            // When the bit is clear, control goes to FUN_020249A8 and then back to the poll head.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x020999F0u, true);
                goto loc_020999F0;
            }
            Cycles += CPUTiming.FetchCycles(0x02099900u, 6, true);
            Cycles += CPUTiming.ReadWordCycles(0x020999FCu);
            ctx.R4 = 6496u;
            Cycles += CPUTiming.ReadWordCycles(0x02099A00u);
            ctx.R0 = 0x0227AE74u;
            // FUN_020D703C gets 0x0227AE74, the selector word plus one, and base+6496, which is
            // the area the copy loop reads.
            ctx.R1 = ctx.R6 + 1u;
            uint bufferStart = Add(ctx.R5, ctx.R4);
            SetNZ(bufferStart);
            ctx.R2 = bufferStart;
            if (!Call(Funcs.FUN_020D703C, 0x020D703Cu, 0x0209991Au)) return;

        loc_0209991A: ;
            Cycles += CPUTiming.FetchCycles(0x02099900u, 3, true) + CPUTiming.FetchCycles(0x02099920u, 16, true) + CPUTiming.FetchCycles(0x02099940u, 7, true);
            Cycles += CPUTiming.ReadWordCycles(0x02099A08u);
            ctx.R0 = 1244u;
            Cycles += CPUTiming.ReadWordCycles(0x02099A08u);
            ctx.R6 = 1244u;
            // Each local is written first with 1244 and then with 1244 plus a delta; only the
            // second value is read. The results are sp+16=1275, sp+12=1278, sp+8=1280, sp+4=1282
            // and sp+0=1293.
            Write32(ctx.R13 + 16u, ctx.R0);
            ctx.R0 = ctx.R0 + 31u;
            Write32(ctx.R13 + 16u, ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(0x02099A08u);
            ctx.R0 = 1244u;
            Cycles += CPUTiming.ReadWordCycles(0x02099A08u);
            ctx.R7 = 1244u;
            Write32(ctx.R13 + 12u, ctx.R0);
            ctx.R0 = ctx.R0 + 34u;
            Write32(ctx.R13 + 12u, ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(0x02099A08u);
            ctx.R0 = 1244u;
            // r4 becomes base+6496, the source area. It keeps that value through the loop and
            // after it, where its byte at +1 is read.
            ctx.R4 = ctx.R5 + ctx.R4;
            Write32(ctx.R13 + 8u, ctx.R0);
            ctx.R0 = ctx.R0 + 36u;
            Write32(ctx.R13 + 8u, ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(0x02099A08u);
            ctx.R0 = 1244u;
            ctx.R5 = 0u;
            Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = ctx.R0 + 38u;
            Write32(ctx.R13 + 4u, ctx.R0);
            Cycles += CPUTiming.ReadWordCycles(0x02099A08u);
            ctx.R0 = 1244u;
            // 1244-12 = 1232 here and 1244+50 = 1294 below give two more record offsets, kept in
            // registers instead of locals.
            ctx.R6 = ctx.R6 - 12u;
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R0 + 49u;
            Write32(ctx.R13, ctx.R0);
            ctx.R7 = ctx.R7 + 50u;

        loc_0209994E: ;
            // Per-slot copy loop, seven slots.
            Cycles += CPUTiming.FetchCycles(0x02099940u, 9, true) + CPUTiming.FetchCycles(0x02099960u, 4, true);
            Block(0x0209994Eu);
            ctx.R0 = 176u;
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R0 * ctx.R1;
            Cycles += CPUTiming.ReadWordCycles(0x02099A0Cu);
            ctx.R0 = 0x021A5EE8u;
            Cycles += CPUTiming.ReadWordCycles(0x02099A08u);
            ctx.R3 = 1244u;
            // The destination record for slot i is 0x021A5EE8 + 176*i. Slot 2, for example, starts
            // at 0x021A5EE8+352 = 0x021A6048.
            ctx.R2 = ctx.R0 + ctx.R1;
            ctx.R0 = 10u;
            ctx.R0 = ctx.R5 * ctx.R0;
            // The source entry for slot i is r4 + 10*i, so slot 2 reads from r4+20.
            ctx.R1 = ctx.R4 + ctx.R0;
            ctx.R0 = Read8(ctx.R1 + 11u);
            ctx.R3 = Read8(ctx.R2 + ctx.R3);
            // Only Z is derived, since the branch tests equality alone. If the byte at entry+11
            // already equals the record's byte at +1244, the store and FUN_020987A4 are skipped.
            ctx.Z = (ctx.R0 - ctx.R3) == 0u;
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x02099988u, true);
                goto loc_02099988;
            }
            Cycles += CPUTiming.FetchCycles(0x02099960u, 5, true);
            Cycles += CPUTiming.ReadWordCycles(0x02099A08u);
            ctx.R3 = 1244u;
            // The new value is stored first. The source byte is then reread to choose the call's
            // arguments.
            Write8(ctx.R2 + ctx.R3, (byte)ctx.R0);
            ctx.R0 = Read8(ctx.R1 + 11u);
            ctx.Z = ctx.R0 == 0u;
            ctx.C = true;
            ctx.V = false;
            // A zero byte selects r0=4 and the record byte at 121<<4 = 1936. The carry is bit 28
            // of 121, the last bit a shift by 4 moves out.
            if (ctx.Z)
            {
                Cycles += CPUTiming.FetchCycles(0x02099960u, 5, true);
                ctx.R1 = 121u;
                uint scaledOffset = ctx.R1 << 4;
                ctx.C = (ctx.R1 & 0x10000000u) != 0u;
                ctx.R1 = scaledOffset;
                ctx.R0 = 4u;
                ctx.R1 = Read8(ctx.R2 + ctx.R1);
                Cycles += CPUTiming.JumpCycles(0x02099980u, true);
                goto loc_02099980;
            }
            Cycles += CPUTiming.JumpCycles(0x0209997Cu, true);

        loc_0209997C: ;
            Cycles += CPUTiming.FetchCycles(0x02099960u, 2, true);
            // A nonzero byte selects r0=2 and the record byte at +1232.
            ctx.R1 = Read8(ctx.R2 + ctx.R6);
            ctx.R0 = 2u;

        loc_02099980: ;
            Cycles += CPUTiming.FetchCycles(0x02099980u, 4, true);
            // FUN_020987A4 gets r0 (4 or 2), the chosen record byte in r1, and zero in r2 and r3.
            ctx.R2 = 0u;
            SetNZ(0u);
            ctx.R3 = 0u;
            if (!Call(Funcs.FUN_020987A4, 0x020987A4u, 0x02099988u)) return;

        loc_02099988: ;
            Cycles += CPUTiming.FetchCycles(0x02099980u, 12, true) + CPUTiming.FetchCycles(0x020999A0u, 16, true) + CPUTiming.FetchCycles(0x020999C0u, 2, true);
            ctx.R0 = 10u;
            // Both addresses are worked out again because this label is also reached after
            // FUN_020987A4, which need not keep r0-r3.
            ctx.R0 = ctx.R5 * ctx.R0;
            ctx.R1 = ctx.R4 + ctx.R0;
            ctx.R2 = ctx.R5;
            ctx.R0 = 176u;
            ctx.R2 = ctx.R0 * ctx.R2;
            Cycles += CPUTiming.ReadWordCycles(0x02099A0Cu);
            ctx.R0 = 0x021A5EE8u;
            // r5 goes up before the copies, since they use only r0-r3 and the offsets held in r7
            // and the locals.
            ctx.R5 = ctx.R5 + 1u;
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R2 = 2u;
            // The byte is sign-extended and then stored as a byte, so the stored value is the
            // source byte unchanged. The signed halfword below is narrowed the same way.
            ctx.R3 = (uint)(sbyte)Read8(ctx.R1 + ctx.R2);
            ctx.R2 = Word(ctx.R13 + 16u);
            Write8(ctx.R0 + ctx.R2, (byte)ctx.R3);
            ctx.R2 = 4u;
            ctx.R3 = SignedHalfword(ctx.R1 + ctx.R2);
            ctx.R2 = Word(ctx.R13 + 12u);
            // These are the flags of comparing the new index with 7, and N != V means signed
            // less-than. Index 6 gives -1 with V clear and loops; index 7 gives 0 and stops after
            // seven slots.
            uint slotsLeft = ctx.R5 - 7u;
            ctx.N = (int)slotsLeft < 0;
            ctx.V = (int)((ctx.R5 ^ 7u) & (ctx.R5 ^ slotsLeft)) < 0;
            Write16(ctx.R0 + ctx.R2, (ushort)ctx.R3);
            ctx.R3 = Halfword(ctx.R1 + 6u);
            ctx.R2 = Word(ctx.R13 + 8u);
            Write16(ctx.R0 + ctx.R2, (ushort)ctx.R3);
            ctx.R3 = Read8(ctx.R1 + 8u);
            ctx.R2 = Word(ctx.R13 + 4u);
            Write8(ctx.R0 + ctx.R2, (byte)ctx.R3);
            ctx.R3 = Read8(ctx.R1 + 9u);
            ctx.R2 = Word(ctx.R13);
            Write8(ctx.R0 + ctx.R2, (byte)ctx.R3);
            ctx.R1 = Read8(ctx.R1 + 10u);
            // r7 holds 1294, so entry+10 goes to record+1294.
            Write8(ctx.R0 + ctx.R7, (byte)ctx.R1);
            if (ctx.N != ctx.V)
            {
                Cycles += CPUTiming.JumpCycles(0x0209994Eu, true);
                goto loc_0209994E;
            }
            Cycles += CPUTiming.FetchCycles(0x020999C0u, 6, true);
            Cycles += CPUTiming.ReadWordCycles(0x02099A10u);
            ctx.R0 = 0x0227AEF4u;
            ctx.R0 = Halfword(ctx.R0 + 44u);
            // Shifting left 29 and then right 31 isolates bit 2 of the halfword at 0x0227AEF4+44.
            // For example, 0x0004 gives 1 and 0x0003 gives 0.
            ctx.R0 = ctx.R0 << 29;
            ctx.R0 = ctx.R0 >> 31;
            ctx.Z = (ctx.R0 - 1u) == 0u;
            if (ctx.Z)
            {
                Cycles += CPUTiming.FetchCycles(0x020999C0u, 2, true);
                ctx.R0 = 1u;
                Cycles += CPUTiming.JumpCycles(0x020999D6u, true);
                goto loc_020999D6;
            }
            Cycles += CPUTiming.JumpCycles(0x020999D4u, true);

        loc_020999D4: ;
            Cycles += CPUTiming.FetchCycles(0x020999C0u, 1, true);
            ctx.R0 = 0u;

        loc_020999D6: ;
            Cycles += CPUTiming.FetchCycles(0x020999C0u, 2, true);
            SetNZ(ctx.R0);
            ctx.C = true;
            ctx.V = false;
            // A set bit skips the step below and goes straight to returning 1.
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x020999ECu, true);
                goto loc_020999EC;
            }
            Cycles += CPUTiming.FetchCycles(0x020999C0u, 3, true) + CPUTiming.FetchCycles(0x020999E0u, 3, true);
            // The source area's byte at +1 is stored at 0x021A752C and then read again into r0 for
            // FUN_0209A12C. It is reread once more for FUN_0209A170, since calls need not keep r0.
            ctx.R1 = Read8(ctx.R4 + 1u);
            Cycles += CPUTiming.ReadWordCycles(0x02099A14u);
            ctx.R0 = 0x021A752Cu;
            Write8(ctx.R0, (byte)ctx.R1);
            ctx.R0 = Read8(ctx.R4 + 1u);
            if (!Call(Funcs.FUN_0209A12C, 0x0209A12Cu, 0x020999E6u)) return;

        loc_020999E6: ;
            Cycles += CPUTiming.FetchCycles(0x020999E0u, 3, true);
            ctx.R0 = Read8(ctx.R4 + 1u);
            if (!Call(Funcs.FUN_0209A170, 0x0209A170u, 0x020999ECu)) return;

        loc_020999EC: ;
            Cycles += CPUTiming.FetchCycles(0x020999E0u, 2, true);
            // Both ways into this label return 1.
            SetNZ(1u);
            ctx.R0 = 1u;
            Cycles += CPUTiming.JumpCycles(0x020999F6u, true);
            goto loc_020999F6;

        loc_020999F0: ;
            Cycles += CPUTiming.FetchCycles(0x020999E0u, 2, true);
            // Reached only when the selected bit is clear. After FUN_020249A8, the poll restarts
            // at the word check.
            if (!Call(Funcs.FUN_020249A8, 0x020249A8u, 0x020999F4u)) return;

        loc_020999F4: ;
            Cycles += CPUTiming.FetchCycles(0x020999E0u, 1, true);
            Cycles += CPUTiming.JumpCycles(0x020998F2u, true);
            goto loc_020998F2;

        loc_020999F6: ;
            // Epilogue: release locals, pop {r4-r7, pc}.
            Cycles += 1L + CPUTiming.FetchCycles(0x020999E0u, 2, true);
            // This add frees the 20 bytes of locals, which leaves the saved registers at popBase.
            ctx.R13 = ctx.R13 + 20u;
            uint popBase = ctx.R13;
            ctx.R4 = Read32(popBase);
            ctx.R5 = Read32(popBase + 4u);
            ctx.R6 = Read32(popBase + 8u);
            ctx.R7 = Read32(popBase + 12u);
            uint returnAddress = Read32(popBase + 16u);
            Cycles -= CPUTiming.SequentialSaving(popBase, 5, false);
            ctx.R13 = popBase + 20u;
            // Bit 0 of the popped address picks Thumb or ARM timing for the return jump.
            Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
            uint jumpTarget = returnAddress & 0xFFFFFFFEu;
            // A popped address equal to the entry lr is the normal return.
            if (jumpTarget == returnTarget)
            {
                goto done;
            }
            // A popped address that matches a label in this routine is followed with a direct
            // goto.
            switch (jumpTarget)
            {
                case 0x020998F2u: goto loc_020998F2;
                case 0x020998FEu: goto loc_020998FE;
                case 0x0209994Eu: goto loc_0209994E;
                case 0x0209997Cu: goto loc_0209997C;
                case 0x02099980u: goto loc_02099980;
                case 0x02099988u: goto loc_02099988;
                case 0x020999D4u: goto loc_020999D4;
                case 0x020999D6u: goto loc_020999D6;
                case 0x020999ECu: goto loc_020999EC;
                case 0x020999F0u: goto loc_020999F0;
                case 0x020999F6u: goto loc_020999F6;
            }
            // The unsigned subtraction wraps addresses below 0x020998B2 to large values, so one
            // compare bounds 0x020998B2..0x02099A17. An address in that range with no label
            // throws.
            if (jumpTarget - 0x020998B2u < 0x166u)
            {
                throw Recomp.JumpError("FUN_020998B0", 0x020999F8u, returnAddress);
            }
            // Addresses outside the routine go through IndirectJump and then TailJump, which is
            // given the lr read before the jump and the entry return target. Control then falls
            // through to done.
            uint savedLink = ctx.R14;
            Recomp.IndirectJump(ctx, returnAddress);
            Recomp.TailJump(ctx, savedLink, returnTarget);

        done: ;
            // Bit 5 of CPSR is the Thumb state bit. It is set here from bit 0 of the
            // popped return address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (returnAddress & 1u) << 5, 255);

            void Block(uint address)
            {
                // Every block is noted. Events run only once Cycles reaches NextEvent, and they
                // are told which block they interrupt.
                Recomp.NoteBlock(ctx, address);
                if (Cycles >= NextEvent)
                {
                    Recomp.HandleEvents(ctx, address);
                }
            }

            bool Call(Action<RecompContext> callee, uint calleeAddress, uint callSite)
            {
                // Charges the jump, then sets lr to callSite+1 so the return carries the Thumb
                // bit, as a Thumb BL would.
                Cycles += CPUTiming.JumpCycles(calleeAddress, true);
                ctx.R14 = callSite + 1u;
                // The call site stays on the active-call stack while the callee runs, so an unwind
                // can name where this frame stopped.
                Recomp.PushActiveCall(callSite);
                callee(ctx);
                Recomp.PopActiveCall();
                // False means an unwind is passing through this frame. Each call site then returns
                // at once and leaves the frame on the stack, so a later entry can resume at a
                // label listed at the top.
                return !Recomp.IsUnwinding || Recomp.TryResumeAt(callSite);
            }

            uint Add(uint left, uint right)
            {
                // C is the unsigned carry: 0xFFFFFFFF + 1 wraps to 0, which is below left. V is
                // set only when both inputs share a sign the sum lacks: 0x7FFFFFFF + 1 =
                // 0x80000000.
                uint sum = left + right;
                ctx.C = sum < left;
                ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                return sum;
            }

            void SetNZ(uint value)
            {
                // Only N and Z change. C and V keep their values, as with a Thumb MOVS of an
                // immediate.
                ctx.N = (int)value < 0;
                ctx.Z = value == 0u;
            }
        }
    }
}
