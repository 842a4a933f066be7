/*
 * Runs two ARM9 Thumb routines on a RecompContext register file, adding estimated fetch, load and
 * branch cycles to Scheduler.Cycles as each block runs. The first takes an index in R0 and picks a
 * 0x70-byte record through a table of signed bytes. It clears that index's mask bits in the
 * record's flag byte; for index zero it also raises a halfword at record+24, capped by the
 * halfword at +26. Depending on whether any mask bit was set, it then runs one of two fixed call
 * chains and stores 1 to a shared word. The second adds a delta to a signed halfword, clamps it to
 * ±limit and returns the change it applied. Both share one protocol: resume jumps on entry, an
 * early return while unwinding after each call, and an epilogue that dispatches on the popped
 * return address.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
// Function at 0x0207E8CC

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the index in R0, kept in R5 for the whole body. The record pointer lives in R4 and
        /// the base 0x21a47f0 in R6 until the index-zero update overwrites R6.
        /// </summary>
        public static void FUN_0207E8CC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x207e8cc);
            // Caller's return address with the Thumb bit cleared; the epilogue treats a popped
            // address equal to this as a plain return.
            uint ret = ctx.R14 & ~1u;
            // A pending resume jumps straight to the label after the matching call and skips the
            // prologue, so R13 and the saved registers must already describe this frame.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x207e8e8)) goto L_0x0207e8e8;
                if (Recomp.TakePendingResume(0x207e916)) goto L_0x0207e916;
                if (Recomp.TakePendingResume(0x207e922)) goto L_0x0207e922;
                if (Recomp.TakePendingResume(0x207e928)) goto L_0x0207e928;
                if (Recomp.TakePendingResume(0x207e93e)) goto L_0x0207e93e;
                if (Recomp.TakePendingResume(0x207e94e)) goto L_0x0207e94e;
                if (Recomp.TakePendingResume(0x207e958)) goto L_0x0207e958;
                if (Recomp.TakePendingResume(0x207e960)) goto L_0x0207e960;
                if (Recomp.TakePendingResume(0x207e968)) goto L_0x0207e968;
                if (Recomp.TakePendingResume(0x207e96c)) goto L_0x0207e96c;
                if (Recomp.TakePendingResume(0x207e972)) goto L_0x0207e972;
                if (Recomp.TakePendingResume(0x207e97c)) goto L_0x0207e97c;
                if (Recomp.TakePendingResume(0x207e986)) goto L_0x0207e986;
                if (Recomp.TakePendingResume(0x207e98c)) goto L_0x0207e98c;
                if (Recomp.TakePendingResume(0x207e992)) goto L_0x0207e992;
                if (Recomp.TakePendingResume(0x207e99a)) goto L_0x0207e99a;
                if (Recomp.TakePendingResume(0x207e99e)) goto L_0x0207e99e;
            }

            // Cycles are charged before NoteBlock, so HandleEvents sees this block's entry cost
            // once the count reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207e8c0u, 10, true) + CPUTiming.FetchCycles(0x207e8e0u, 4, true);
            Recomp.NoteBlock(ctx, 0x207e8cc);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x207e8cc);
            // Pushes R4–R7 and LR as five words, lowest register at the lowest address: with R13 =
            // 0x1000 they land at 0xFEC through 0xFFC and R13 becomes 0xFEC.
            uint sp8 = ctx.R13;
            uint sp18 = sp8 - 20;
            Memory.Write32(sp18, ctx.R4);
            uint sp14 = sp18 + 4;
            Memory.Write32(sp14, ctx.R5);
            uint sp10 = sp14 + 4;
            Memory.Write32(sp10, ctx.R6);
            uint sp0C = sp10 + 4;
            Memory.Write32(sp0C, ctx.R7);
            uint sp08 = sp0C + 4;
            Memory.Write32(sp08, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp18, 5, true);
            ctx.R13 = sp8 - 20;
            // Reserves 0xe4 = 228 bytes: a 4-byte argument slot at [R13] plus a 0xe0-byte buffer
            // at R13+4; the epilogue releases the same 228.
            ctx.R13 = ctx.R13 - 0xe4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207e9a4);
            ctx.R6 = 0x21a47f0u;
            ctx.R5 = ctx.R0;
            // The word at base+48 indexes a table of signed bytes; each byte times 0x70 selects a
            // record from 0x21a0bcc. A byte of 2 gives 0x21a0bcc + 0xe0 = 0x21a0cac, and 0xFF (−1)
            // gives 0x21a0b5c, before the table start.
            ctx.R1 = Loads.Word(ctx.R6 + 48u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207e9a8);
            ctx.R7 = 0x219f7f4u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207e9ac);
            ctx.R4 = 0x21a0bccu;
            ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R7 + ctx.R1);
            ctx.R1 = 0x70u;
            // FUN_02025A28 gets 13 in R0 and the record pointer in R1.
            ctx.R0 = 0xdu;
            uint _mulResult = ctx.R2 * ctx.R1;
            ctx.R1 = _mulResult;
            uint _addA = ctx.R4;
            uint _addB = ctx.R1;
            uint _addResult = _addA + _addB;
            ctx.N = (int)_addResult < 0;
            ctx.Z = _addResult == 0u;
            ctx.C = _addResult < _addA;
            ctx.V = ((int)((_addA ^ _addResult) & (_addB ^ _addResult) & 0x80000000u)) != 0;
            ctx.R1 = _addResult;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2025a28, true);
            // Return address with bit 0 set to mark Thumb state; the callee's own ret check clears
            // that bit again.
            ctx.R14 = 0x207e8e9u;
            Recomp.PushActiveCall(0x207e8e8);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            // While unwinding, returns at once unless the resume target is this call site, in
            // which case execution carries on at the label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207e8e8)) return;
            L_0x0207e8e8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207e8e0, 12, true);
            // Recomputes the record offset because R0–R3 are not preserved across calls under the
            // ARM calling convention; R4 still holds the table base 0x21a0bcc, so adding the
            // offset leaves R4 pointing at the record.
            ctx.R0 = Loads.Word(ctx.R6 + 48u);
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R7 + ctx.R0);
            ctx.R0 = 0x70u;
            uint _mulResult1 = ctx.R1 * ctx.R0;
            ctx.R0 = _mulResult1;
            ctx.R4 = ctx.R4 + ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207e9b0);
            ctx.R0 = 0x21075b4u;
            // Index times 4 picks a mask word: R5 = 3 reads the word at 0x21075b4 + 12 =
            // 0x21075c0.
            ctx.R1 = ctx.R5 << 2;
            ctx.R2 = Loads.Word(ctx.R0 + ctx.R1);
            // Adding zero copies the flag byte at record+14 in the way of a flag-setting move, so
            // C and V always come out false.
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 14u);
            uint _addA1 = ctx.R1;
            uint _addB1 = 0u;
            uint _addResult1 = _addA1 + _addB1;
            ctx.C = _addResult1 < _addA1;
            ctx.V = ((int)((_addA1 ^ _addResult1) & (_addB1 ^ _addResult1) & 0x80000000u)) != 0;
            ctx.R0 = _addResult1;
            uint _andRes = ctx.R0 & ctx.R2;
            ctx.Z = _andRes == 0;
            // With no bit shared between the flag byte and the mask, control takes the short chain
            // at L_0x0207e98c and leaves the byte unchanged.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207e98c, true);
                goto L_0x0207e98c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207e900, 5, true);
            // Clears only the mask bits: flag byte 0x0F with mask 0x04 is stored back as 0x0B.
            ctx.R0 = ~ctx.R2;
            ctx.R0 = ctx.R0 & ctx.R1;
            NTRModern.ARM9.Memory.Write8(ctx.R4 + 14, (byte)ctx.R0);
            uint _cmpValue = ctx.R5;
            uint _cmpDest = 0u;
            uint _cmpDiff = _cmpValue - _cmpDest;
            ctx.Z = _cmpDiff == 0;
            ctx.C = _cmpValue >= _cmpDest;
            ctx.V = ((int)((_cmpValue ^ _cmpDest) & (_cmpValue ^ _cmpDiff) & 0x80000000u)) != 0;
            // Only index zero goes through the halfword update; other indices skip straight to the
            // common call chain.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207e93e, true);
                goto L_0x0207e93e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207e900, 6, true);
            // R7 is the halfword at record+26, which also serves as the cap below; the helper gets
            // R7*0x30 and 100.
            ctx.R7 = Loads.Halfword(ctx.R4 + 26u);
            ctx.R0 = 0x30u;
            ctx.R1 = 0x64u;
            uint _mulResult2 = ctx.R7 * ctx.R0;
            ctx.R0 = _mulResult2;
            ctx.N = (int)_mulResult2 < 0;
            ctx.Z = _mulResult2 == 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20185e8, false);
            ctx.R14 = 0x207e917u;
            Recomp.PushActiveCall(0x207e916);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207e916)) return;
            L_0x0207e916:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207e900, 5, true) + CPUTiming.FetchCycles(0x207e920, 1, true);
            // Keeps the first helper result in R6, overwriting the base address, so later code
            // reloads the base instead of trusting R6.
            uint _addA2 = ctx.R0;
            uint _addB2 = 0u;
            uint _addResult2 = _addA2 + _addB2;
            ctx.C = _addResult2 < _addA2;
            ctx.V = ((int)((_addA2 ^ _addResult2) & (_addB2 ^ _addResult2) & 0x80000000u)) != 0;
            ctx.R6 = _addResult2;
            ctx.R0 = 0x34u;
            // Second helper call uses R7*0x34 with the same 100 in R1.
            uint _mulResult3 = ctx.R7 * ctx.R0;
            ctx.R0 = _mulResult3;
            uint _cmpValue2 = 0x64u;
            ctx.N = (int)_cmpValue2 < 0;
            ctx.Z = _cmpValue2 == 0u;
            ctx.R1 = _cmpValue2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20185e8, false);
            ctx.R14 = 0x207e923u;
            Recomp.PushActiveCall(0x207e922);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207e922)) return;
            L_0x0207e922:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207e920, 3, true);
            // Passes the difference between the second and the first result to FUN_02087174.
            uint _subA = ctx.R0;
            uint _subB = ctx.R6;
            uint _subResult = _subA - _subB;
            ctx.N = (int)_subResult < 0;
            ctx.Z = _subResult == 0u;
            ctx.C = _subA >= _subB;
            ctx.V = ((int)((_subA ^ _subB) & (_subA ^ _subResult) & 0x80000000u)) != 0;
            ctx.R0 = _subResult;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2087174, true);
            ctx.R14 = 0x207e929u;
            Recomp.PushActiveCall(0x207e928);
            Funcs.FUN_02087174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207e928)) return;
            L_0x0207e928:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207e920, 10, true);
            // Adds the first result back, and the shift pair keeps only the low 16 bits: 0x12345
            // becomes 0x2345.
            ctx.R0 = ctx.R0 + ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R1 = Loads.Halfword(ctx.R4 + 24u);
            ctx.R0 = ctx.R0 >> 16;
            // Adds to the halfword at record+24; the 16-bit store wraps a sum past 65535.
            ctx.R0 = ctx.R1 + ctx.R0;
            NTRModern.ARM9.Memory.Write16(ctx.R4 + 24u, (ushort)ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R4 + 26u);
            ctx.R0 = Loads.Halfword(ctx.R4 + 24u);
            uint _cmpValue3 = ctx.R0;
            uint _cmpDest3 = ctx.R1;
            uint _cmpDiff3 = _cmpValue3 - _cmpDest3;
            ctx.Z = _cmpDiff3 == 0;
            ctx.C = _cmpValue3 >= _cmpDest3;
            ctx.V = ((int)((_cmpValue3 ^ _cmpDest3) & (_cmpValue3 ^ _cmpDiff3) & 0x80000000u)) != 0;
            // Unsigned compare: if +24 is not above +26 it stays, otherwise it is clamped, so 90
            // raised by 15 with a cap of 100 is stored as 100.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207e93e, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x207e920, 1, true);
                NTRModern.ARM9.Memory.Write16(ctx.R4 + 24u, (ushort)ctx.R1);
            }
            L_0x0207e93e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207e920, 1, true) + CPUTiming.FetchCycles(0x207e940, 7, true);
            ctx.R0 = 0u;
            // Zero goes in the word at the stack top, where a fifth argument sits under the ARM
            // calling convention, alongside R0 = 0xeb, R1 = 0, R2 = 0, R3 = 0x10.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0xebu;
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            uint _cmpValue4 = 0x10u;
            ctx.N = (int)_cmpValue4 < 0;
            ctx.Z = _cmpValue4 == 0u;
            ctx.R3 = _cmpValue4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ccaa0, true);
            ctx.R14 = 0x207e94fu;
            Recomp.PushActiveCall(0x207e94e);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207e94e)) return;
            L_0x0207e94e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207e940, 5, true);
            // R4 keeps the address of the 0xe0-byte frame buffer at R13+4 for the next three
            // calls.
            ctx.R4 = ctx.R13 + 4u;
            uint _addA3 = ctx.R4;
            uint _addB3 = 0u;
            uint _addResult3 = _addA3 + _addB3;
            ctx.C = _addResult3 < _addA3;
            ctx.V = ((int)((_addA3 ^ _addResult3) & (_addB3 ^ _addResult3) & 0x80000000u)) != 0;
            ctx.R0 = _addResult3;
            // FUN_02019D10 gets the buffer and its length 0xe0, exactly the part of the frame
            // above the argument slot.
            uint _cmpValue5 = 0xe0u;
            ctx.N = (int)_cmpValue5 < 0;
            ctx.Z = _cmpValue5 == 0u;
            ctx.R1 = _cmpValue5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2019d10, true);
            ctx.R14 = 0x207e959u;
            Recomp.PushActiveCall(0x207e958);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207e958)) return;
            L_0x0207e958:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207e940, 4, true);
            // FUN_02079798 gets 0 in R0 and the buffer in R1.
            ctx.R0 = 0u;
            uint _addA4 = ctx.R4;
            uint _addB4 = 0u;
            uint _addResult4 = _addA4 + _addB4;
            ctx.N = (int)_addResult4 < 0;
            ctx.Z = _addResult4 == 0u;
            ctx.C = _addResult4 < _addA4;
            ctx.V = ((int)((_addA4 ^ _addResult4) & (_addB4 ^ _addResult4) & 0x80000000u)) != 0;
            ctx.R1 = _addResult4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2079798, true);
            ctx.R14 = 0x207e961u;
            Recomp.PushActiveCall(0x207e960);
            Funcs.FUN_02079798(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207e960)) return;
            L_0x0207e960:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207e960, 4, true);
            // FUN_020B40C0 gets the buffer in R0 and 0 in R1.
            uint _addA5 = ctx.R4;
            uint _addB5 = 0u;
            uint _addResult5 = _addA5 + _addB5;
            ctx.C = _addResult5 < _addA5;
            ctx.V = ((int)((_addA5 ^ _addResult5) & (_addB5 ^ _addResult5) & 0x80000000u)) != 0;
            ctx.R0 = _addResult5;
            uint _cmpValue6 = 0u;
            ctx.N = (int)_cmpValue6 < 0;
            ctx.Z = _cmpValue6 == 0u;
            ctx.R1 = _cmpValue6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20b40c0, true);
            ctx.R14 = 0x207e969u;
            Recomp.PushActiveCall(0x207e968);
            Funcs.FUN_020B40C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207e968)) return;
            L_0x0207e968:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207e960, 2, true);
            // No arguments are set, so FUN_020B46F8 sees whatever R0–R3 the previous call left.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20b46f8, true);
            ctx.R14 = 0x207e96du;
            Recomp.PushActiveCall(0x207e96c);
            Funcs.FUN_020B46F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207e96c)) return;
            L_0x0207e96c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207e960, 3, true);
            uint _cmpValue11 = 0u;
            ctx.N = (int)_cmpValue11 < 0;
            ctx.Z = _cmpValue11 == 0u;
            ctx.R0 = _cmpValue11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205dcb8, true);
            ctx.R14 = 0x207e973u;
            Recomp.PushActiveCall(0x207e972);
            Funcs.FUN_0205DCB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207e972)) return;
            L_0x0207e972:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207e960, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207e9b4);
            // Reads an unsigned byte from the table at 0x20efc35 indexed by the index in R5 and
            // passes it in R1, with R0 = 0.
            ctx.R1 = 0x20efc35u;
            uint _cmpValue12 = 0u;
            ctx.N = (int)_cmpValue12 < 0;
            ctx.Z = _cmpValue12 == 0u;
            ctx.R0 = _cmpValue12;
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205cea8, true);
            ctx.R14 = 0x207e97du;
            Recomp.PushActiveCall(0x207e97c);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207e97c)) return;
            L_0x0207e97c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207e960, 2, true) + CPUTiming.FetchCycles(0x207e980, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207e9a4);
            // Reloads the base into R4, since on the index-zero path R6 now holds the first helper
            // result; R4 also survives the next call.
            ctx.R4 = 0x21a47f0u;
            ctx.R0 = Loads.Word(ctx.R4 + 84u);
            ctx.R1 = Loads.Word(ctx.R4 + 56u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x207e534, true);
            ctx.R14 = 0x207e987u;
            Recomp.PushActiveCall(0x207e986);
            Funcs.FUN_0207E534(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207e986)) return;
            L_0x0207e986:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207e980, 3, true);
            uint _cmpValue7 = 1u;
            ctx.N = (int)_cmpValue7 < 0;
            ctx.Z = _cmpValue7 == 0u;
            ctx.R0 = _cmpValue7;
            // Stores 1 to base+0x3C, the same word the mask-clear path writes.
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 0x3c, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x207e99e, true);
            goto L_0x0207e99e;
            L_0x0207e98c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207e980, 3, true);
            // Mask-clear path: reached when the flag byte had none of the index's mask bits.
            uint _cmpValue8 = 0u;
            ctx.N = (int)_cmpValue8 < 0;
            ctx.Z = _cmpValue8 == 0u;
            ctx.R0 = _cmpValue8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20cce08, true);
            ctx.R14 = 0x207e993u;
            Recomp.PushActiveCall(0x207e992);
            Funcs.FUN_020CCE08(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207e992)) return;
            L_0x0207e992:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207e980, 4, true);
            ctx.R0 = 0u;
            // Calls FUN_0205CEA8 with R0 = 0 and R1 = 0x2d, where the other chain passes a byte
            // from the index table.
            uint _cmpValue9 = 0x2du;
            ctx.N = (int)_cmpValue9 < 0;
            ctx.Z = _cmpValue9 == 0u;
            ctx.R1 = _cmpValue9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205cea8, true);
            ctx.R14 = 0x207e99bu;
            Recomp.PushActiveCall(0x207e99a);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207e99a)) return;
            L_0x0207e99a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207e980, 2, true);
            uint _cmpValue10 = 1u;
            ctx.N = (int)_cmpValue10 < 0;
            ctx.Z = _cmpValue10 == 0u;
            ctx.R0 = _cmpValue10;
            // R6 still holds the base set at entry on this path, so this is the same base+0x3C
            // word as the other chain.
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 0x3c, ctx.R0);
            L_0x0207e99e:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x207e980, 1, true) + CPUTiming.FetchCycles(0x207e9a0, 1, true);
            // Releasing 228 bytes leaves R13 on the pushed R4, matching the 0xe4 reserved after
            // the push.
            ctx.R13 = ctx.R13 + 228u;
            uint _popAddr = ctx.R13;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_popAddr);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_popAddr + 4u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(_popAddr + 8u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(_popAddr + 12u);
            // The fifth pushed word, the saved LR, becomes the branch target; its bit 0 selects
            // Thumb state.
            uint _popPC = NTRModern.ARM9.Memory.Read32(_popAddr + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_popAddr, 5, false);
            ctx.R13 = _popAddr + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_popPC, (_popPC & 1u) != 0u);
            // A return to the caller's own address ends the method normally, which is the usual
            // case.
            if ((_popPC & ~1u) == ret) goto L_return;
            uint _popTgt = _popPC & ~1u;
            // Popped targets equal to a label in this body continue there instead of leaving the
            // method.
            switch (_popTgt)
            {
                case 0x207e93e: goto L_0x0207e93e;
                case 0x207e98c: goto L_0x0207e98c;
                case 0x207e99e: goto L_0x0207e99e;
            }
            // Any other address inside this body has no label to jump to, so it raises a jump
            // error naming this function.
            if ((_popPC & ~1u) >= 0x207e8ce && (_popPC & ~1u) < 0x207e9b8) throw Recomp.JumpError("FUN_0207E8CC", 0x207e9a0, _popPC);
            uint _lr = ctx.R14;
            // Targets outside the body go through IndirectJump, then TailJump with the entry LR
            // and ret.
            Recomp.IndirectJump(ctx, _popPC);
            Recomp.TailJump(ctx, _lr, ret);
            // The Thumb bit in CPSR is set from bit 0 of the return address.
            L_return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_popPC & 1) << 5), 0xff);
        }

        /// <summary>
        /// Takes a pointer to a signed halfword in R0, a delta in R1 and a limit in R2; it stores
        /// the new value only when it changed and returns the applied change in R0. For example,
        /// value 90, delta 20 and limit 100 store 100 and return 10, while −95 with delta −10
        /// stores −100 and returns −5.
        /// </summary>
        public static void FUN_0207E9B8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x207e9b8);
            // Same resume protocol as above: ret marks a plain return, and a pending resume skips
            // the two-word push.
            uint ret = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x207e9cc)) goto L_0x0207e9cc;
                if (Recomp.TakePendingResume(0x207e9d6)) goto L_0x0207e9d6;
                if (Recomp.TakePendingResume(0x207e9dc)) goto L_0x0207e9dc;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x207e9a0u, 4, true) + CPUTiming.FetchCycles(0x207e9c0u, 4, true);
            Recomp.NoteBlock(ctx, 0x207e9b8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x207e9b8);
            // Saves R4 and LR in two words; R4 carries the clamped value through the body.
            uint sp8 = ctx.R13;
            uint sp0 = sp8 - 8;
            Memory.Write32(sp0, ctx.R4);
            uint sp04 = sp0 + 4;
            Memory.Write32(sp04, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp0, 2, true);
            ctx.R13 = sp8 - 8;
            ctx.R3 = 0u;
            // R3 is the old value, sign-extended from the halfword at offset zero.
            ctx.R3 = Loads.SignedHalfword(ctx.R0 + ctx.R3);
            // The shift pair sign-truncates the sum to 16 bits, so 32767 + 1 wraps to −32768
            // before any clamping.
            ctx.R1 = ctx.R3 + ctx.R1;
            ctx.R1 = ctx.R1 << 16;
            ctx.R4 = (uint)((int)ctx.R1 >> 16);
            uint _cmpValue = ctx.R4;
            uint _cmpDest = ctx.R2;
            uint _cmpDiff = _cmpValue - _cmpDest;
            ctx.N = (int)_cmpDiff < 0;
            ctx.Z = _cmpDiff == 0;
            ctx.V = ((int)((_cmpValue ^ _cmpDest) & (_cmpValue ^ _cmpDiff) & 0x80000000u)) != 0;
            // Signed compare: values at or below the limit go on to the lower bound, and larger
            // ones become the limit and skip it.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207e9cc, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x207e9c0, 2, true);
                ctx.R4 = ctx.R2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207e9d6, true);
                goto L_0x0207e9d6;
            }
            L_0x0207e9cc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207e9c0, 3, true);
            // The lower bound is −limit; R1 holds it for the compare and the possible clamp.
            ctx.R1 = 0u - ctx.R2;
            uint _cmpValue1 = ctx.R4;
            uint _cmpDest1 = ctx.R1;
            uint _cmpDiff1 = _cmpValue1 - _cmpDest1;
            ctx.N = (int)_cmpDiff1 < 0;
            ctx.V = ((int)((_cmpValue1 ^ _cmpDest1) & (_cmpValue1 ^ _cmpDiff1) & 0x80000000u)) != 0;
            // Values at or above −limit are kept unchanged.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207e9d6, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x207e9c0, 2, true);
                // Sign-extends −limit from 16 bits, so a limit of 100 stores −100 as 0xFFFFFF9C.
                ctx.R1 = ctx.R1 << 16;
                ctx.R4 = (uint)((int)ctx.R1 >> 16);
            }
            L_0x0207e9d6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x207e9c0, 2, true);
            // The difference to the old value is both the write test and the return value.
            uint _subA = ctx.R4;
            uint _subB = ctx.R3;
            uint _subResult = _subA - _subB;
            ctx.Z = _subResult == 0;
            ctx.R1 = _subResult;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x207e9dc, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x207e9c0, 1, true);
                // Stores the low 16 bits of the clamped value only when it differs from the old
                // one.
                NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R4);
            }
            L_0x0207e9dc:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x207e9c0, 2, true);
            // Copies the difference into R0 as a flag-setting move; a zero result sets Z.
            uint _addA1 = ctx.R1;
            uint _addB1 = 0u;
            uint _addResult1 = _addA1 + _addB1;
            ctx.N = (int)_addResult1 < 0;
            ctx.Z = _addResult1 == 0u;
            ctx.C = _addResult1 < _addA1;
            ctx.V = ((int)((_addA1 ^ _addResult1) & (_addB1 ^ _addResult1) & 0x80000000u)) != 0;
            ctx.R0 = _addResult1;
            // Restores R4 and pops the saved LR as the branch target, then frees the 8 bytes.
            uint sp = ctx.R13;
            ctx.R4 = Memory.Read32(sp);
            uint lr = Memory.Read32(sp + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, false);
            ctx.R13 = sp + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1u) != 0u);
            if ((lr & ~1u) == ret) goto L_return;
            uint _lrTgt = lr & ~1u;
            // Popped targets equal to a label in this body continue there.
            switch (_lrTgt)
            {
                case 0x207e9cc: goto L_0x0207e9cc;
                case 0x207e9d6: goto L_0x0207e9d6;
                case 0x207e9dc: goto L_0x0207e9dc;
            }
            // Any other address inside the body raises a jump error; outside targets take the
            // indirect and tail jumps.
            if ((lr & ~1u) >= 0x207e9ba && (lr & ~1u) < 0x207e9e0) throw Recomp.JumpError("FUN_0207E9B8", 0x207e9de, lr);
            uint _lrSave = ctx.R14;
            Recomp.IndirectJump(ctx, lr);
            Recomp.TailJump(ctx, _lrSave, ret);
            L_return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
        }
    }
}
