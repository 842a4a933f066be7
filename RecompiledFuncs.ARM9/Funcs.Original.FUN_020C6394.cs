/*
 * Runs a Thumb routine at guest address 0x020C6394 against the shared RecompContext registers and
 * guest Memory. It fills fields of the object passed in R0, which is kept in R5 and returned in
 * R0. It does this from values read out of the record passed in R1, lookup tables and helper
 * results, and calls two virtual methods along the way. Each instruction group adds to
 * Scheduler.Cycles, and pending events are serviced once cycles reach Scheduler.NextEvent. Direct
 * calls are wrapped in PushActiveCall/PopActiveCall, and every call is followed by an unwinding
 * check, so an unwound call can later re-enter at its label through the pending-resume dispatch at
 * entry. The epilogue pops the saved return address and either returns to the caller or follows it
 * as a jump.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes its arguments in R0-R3 and returns in R0. Callers must set R14 to the return
        /// address first, because the epilogue compares the popped address against it.
        /// </summary>
        public static void FUN_020C6394(RecompContext ctx) {
            Recomp.NoteEntry(0x020C6394);
            // Bit 0 of R14 only marks Thumb state, so it is cleared here. This lets the epilogue
            // compare plain addresses.
            uint returnAddress = ctx.R14 & ~1U;
            // Each address tested below is a return point that sits right after a call. A matching
            // pending resume skips the prologue and continues at that label with the registers and
            // stack left in ctx.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020C63A4)) goto L0;
                else if (Recomp.TakePendingResume(0x020C63B4)) goto L1;
                else if (Recomp.TakePendingResume(0x020C63C8)) goto L2;
                else if (Recomp.TakePendingResume(0x020C63CA)) goto L3;
                else if (Recomp.TakePendingResume(0x020C63F4)) goto L4;
                else if (Recomp.TakePendingResume(0x020C6420)) goto L5;
                else if (Recomp.TakePendingResume(0x020C6438)) goto L6;
                else if (Recomp.TakePendingResume(0x020C643E)) goto L7;
                else if (Recomp.TakePendingResume(0x020C644E)) goto L8;
                else if (Recomp.TakePendingResume(0x020C6466)) goto L9;
                else if (Recomp.TakePendingResume(0x020C646E)) goto L10;
                else if (Recomp.TakePendingResume(0x020C6472)) goto L11;
                else if (Recomp.TakePendingResume(0x020C647E)) goto L12;
                else if (Recomp.TakePendingResume(0x020C648A)) goto L13;
                else if (Recomp.TakePendingResume(0x020C64A8)) goto L14;
                else if (Recomp.TakePendingResume(0x020C64AA)) goto L15;
                else if (Recomp.TakePendingResume(0x020C64C0)) goto L16;
                else if (Recomp.TakePendingResume(0x020C64CE)) goto L17;
                else if (Recomp.TakePendingResume(0x020C64DE)) goto L18;
                else if (Recomp.TakePendingResume(0x020C64EA)) goto L19;
                else if (Recomp.TakePendingResume(0x020C64FA)) goto L20;
                else if (Recomp.TakePendingResume(0x020C6506)) goto L21;
                else if (Recomp.TakePendingResume(0x020C651C)) goto L22;
                else if (Recomp.TakePendingResume(0x020C6534)) goto L23;
                else if (Recomp.TakePendingResume(0x020C653C)) goto L24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6380, 6, true) + CPUTiming.FetchCycles(0x020C63A0, 2, true);
            Recomp.NoteBlock(ctx, 0x020C6394);
            // Events are checked only here at entry, not at each later label.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C6394);
            // 0x020C6394: push { r3-r7, lr }
            uint rB = ctx.R13;
            // Six registers of four bytes each make 0x18 bytes. The lowest register goes to the
            // lowest address, which matches the pop order at the end.
            uint rC = rB - 0x18;
            Memory.Write32(rC, ctx.R3);
            Memory.Write32(rC + 0x4, ctx.R4);
            Memory.Write32(rC + 0x8, ctx.R5);
            Memory.Write32(rC + 0xC, ctx.R6);
            Memory.Write32(rC + 0x10, ctx.R7);
            Memory.Write32(rC + 0x14, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(rC, 6, true);
            ctx.R13 = rB - 0x18;
            // Reserves 16 bytes of locals. Slots sp+0, +4 and +8 are filled before FUN_020C42D0
            // and FUN_020C499C, and sp+12 keeps the incoming R3.
            ctx.R13 = ctx.R13 - 16;
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            // Adding zero copies R2 and also sets N and Z from it, as a flag-setting move does.
            ctx.R6 = AddWithFlags(ctx.R2, 0U);
            // The saved R3 is reread after FUN_020C42D0, because that call may change R3.
            Memory.Write32(ctx.R13 + 12, ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C5040, true);
            // The return address carries bit 0 set, so the callee returns in Thumb state. The
            // return point without that bit is what PushActiveCall and TryResumeAt use.
            ctx.R14 = 0x020C63A5;
            Recomp.PushActiveCall(0x020C63A4);
            Funcs.FUN_020C5040(ctx);
            Recomp.PopActiveCall();
            // While unwinding, control stays here only if the resume target is this return point.
            // Otherwise the routine returns at once and leaves its stack frame in place.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C63A4)) return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C63A0, 8, true);
            // Each ReadWordCycles charge goes with the constant loaded on the next line. That
            // constant sits in the literal pool past the routine's code.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C6544);
            ctx.R0 = 34656264;
            // Stores the R1 record pointer at offset 104 of the object. Two constants go to
            // offsets 0 and 24. The word at offset 0 is later read as a method table by the call
            // at L16.
            Memory.Write32(ctx.R5 + 104, ctx.R4);
            Memory.Write32(ctx.R5, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C6548);
            ctx.R0 = 34656312;
            Memory.Write32(ctx.R5 + 24, ctx.R0);
            // Passes the byte at record offset 6 to FUN_02098988, whose result is tested at L1.
            ctx.R0 = Memory.Read8(ctx.R4 + 6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988, true);
            ctx.R14 = 0x020C63B5;
            Recomp.PushActiveCall(0x020C63B4);
            Funcs.FUN_02098988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C63B4)) return;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C63A0, 2, true);
            ctx.Z = ctx.R0 == 0;
            // A zero result takes L2 and uses the default value 2. Otherwise the value comes from
            // a table.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C63C8, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C63A0, 4, true) + CPUTiming.FetchCycles(0x020C63C0, 4, true);
                // Uses the byte at result+0x6D as a row index into a table of 176-byte rows. For
                // example, a byte of 3 reads the entry at offset 528.
                ctx.R0 += 0x6d;
                ctx.R1 = Memory.Read8(ctx.R0);
                ctx.R0 = 176;
                ctx.R2 = ctx.R1;
                ctx.R2 = ctx.R0 * ctx.R2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C654C);
                ctx.R0 = 35282678;
                ctx.R1 = Memory.Read8(ctx.R0 + ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C63CA, true);
                goto L3;
            }
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C63C0, 1, true);
            ctx.R1 = 2;
        // Both paths meet here with R1 holding the byte to store at object offset 0x78. L13 later
        // tests that byte.
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C63C0, 11, true) + CPUTiming.FetchCycles(0x020C63E0, 10, true);
            ctx.R0 = ctx.R5;
            ctx.R0 += 0x78;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            ctx.R0 = 6;
            // 6 << 12 is 0x6000. With the 0 and 1 stored below, these fill the three stacked
            // argument slots for FUN_020C42D0.
            ctx.R0 = ctx.R0 << 12;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = 1;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R2 = Loads.Halfword(ctx.R4 + 4);
            ctx.R3 = 6;
            ctx.R0 = ctx.R5;
            // Indexes a table of 6-byte rows by the halfword at record offset 4. For example, a
            // halfword of 5 reads the byte at offset 30.
            ctx.R3 = ctx.R2 * ctx.R3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C6550);
            ctx.R2 = 34624233;
            ctx.R1 = 2;
            ctx.R2 = Memory.Read8(ctx.R2 + ctx.R3);
            ctx.C = false;
            ctx.V = false;
            ctx.R3 = ctx.R6;
            ctx.N = false;
            ctx.Z = false;
            // R7 is set to 2 and kept across calls as a base for shifted constants. For example, 2
            // << 14 is 0x8000 and 2 << 11 is 4096.
            ctx.R7 = 2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C42D0, true);
            ctx.R14 = 0x020C63F5;
            Recomp.PushActiveCall(0x020C63F4);
            Funcs.FUN_020C42D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C63F4)) return;
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C63E0, 6, true) + CPUTiming.FetchCycles(0x020C6400, 10, true);
            // Repeats the same 6-byte-row lookup, because R0-R3 may have changed across
            // FUN_020C42D0.
            ctx.R1 = Loads.Halfword(ctx.R4 + 4);
            ctx.R0 = 6;
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R0 * ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C6550);
            ctx.R0 = 34624233;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
            // The byte becomes a word index: index 4 reads the word at table offset 16. That
            // word's negation is stored at object offset 0xB0.
            ctx.R1 = ctx.R0 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C6554);
            ctx.R0 = 34637952;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            ctx.R1 = 0U - ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 += 0xB0;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            CompareWithFlags(ctx.R0, 0U);
            // A saved R3 of zero takes L6, where the record's byte at offset 7 decides the path. A
            // nonzero value goes straight on to the helper calls.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C6438, true);
                goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6400, 6, true);
            ctx.R0 = ctx.R5;
            // R6 (the incoming R2) is moved forward 36 bytes and passed with object+0x8C to
            // FUN_02095118. The same step recurs at L7 and L12.
            ctx.R6 += 36;
            ctx.R0 += 0x8C;
            ctx.R1 = AddWithFlags(ctx.R6, 0U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118, true);
            ctx.R14 = 0x020C6421;
            Recomp.PushActiveCall(0x020C6420);
            Funcs.FUN_02095118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6420)) return;
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6420, 12, true);
            ctx.R0 = ctx.R5;
            ctx.R0 += 0x94;
            ctx.R1 = Loads.Word(ctx.R0);
            // Adds 0x8000 to the word at object offset 0x94. L8 and L13 repeat this on their own
            // paths.
            ctx.R0 = ctx.R7 << 14;
            ctx.R1 += ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 += 0x94;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = AddWithFlags(ctx.R0, 180U);
            // Jumps into L10 with R0 = object+0xB4 and R1 = the saved R3, so they share the same
            // FUN_02095118 call as L9.
            ctx.R1 = Loads.Word(ctx.R13 + 12);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C646E, true);
            goto L10;
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6420, 3, true);
            ctx.R0 = Memory.Read8(ctx.R4 + 7);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988, true);
            ctx.R14 = 0x020C643F;
            Recomp.PushActiveCall(0x020C643E);
            Funcs.FUN_02098988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C643E)) return;
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6420, 1, true) + CPUTiming.FetchCycles(0x020C6440, 1, true);
            ctx.Z = ctx.R0 == 0;
            // The result replaces the record pointer in R4, which is not needed after this point.
            // On the nonzero path R4 becomes the object whose virtual call is made at L8.
            ctx.R4 = ctx.R0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C647E, true);
                goto L12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6440, 6, true);
            ctx.R0 = ctx.R5;
            ctx.R6 += 36;
            ctx.R0 += 0x8C;
            ctx.R1 = AddWithFlags(ctx.R6, 0U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118, true);
            ctx.R14 = 0x020C644F;
            Recomp.PushActiveCall(0x020C644E);
            Funcs.FUN_02095118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C644E)) return;
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6440, 9, true) + CPUTiming.FetchCycles(0x020C6460, 3, true);
            ctx.R0 = ctx.R5;
            ctx.R0 += 0x94;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R7 << 14;
            ctx.R1 += ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 += 0x94;
            Memory.Write32(ctx.R0, ctx.R1);
            // Calls through the word at offset 12 of the table that the object at R4 points to.
            // LookupFunc resolves that guest address, and bit 0 of it sets the mode charged for
            // the jump.
            ctx.R0 = AddWithFlags(ctx.R4, 0U);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            ctx.R14 = 0x020C6467;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1) != 0);
            ctx.R14 = 0x020C6467;
            Recomp.LookupFunc(ctx.R1)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6466)) return;
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6460, 4, true);
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 += 0xB4;
            // Passes the returned pointer plus 36, together with object+0xB4, to FUN_02095118 at
            // L10.
            ctx.R1 = AddWithFlags(ctx.R1, 36U);
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6460, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118, true);
            ctx.R14 = 0x020C6473;
            Recomp.PushActiveCall(0x020C6472);
            Funcs.FUN_02095118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6472)) return;
        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6460, 6, true);
            ctx.R0 = ctx.R5;
            ctx.R0 += 0xBC;
            // Adds 0x8000 to the word at offset 0xBC. L16 stores the sum back.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R7 << 14;
            ctx.R1 += ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C64C0, true);
            goto L16;
        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6460, 1, true) + CPUTiming.FetchCycles(0x020C6480, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R6 += 36;
            ctx.R0 += 0x8C;
            ctx.R1 = AddWithFlags(ctx.R6, 0U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118, true);
            ctx.R14 = 0x020C648B;
            Recomp.PushActiveCall(0x020C648A);
            Funcs.FUN_02095118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C648A)) return;
        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6480, 11, true) + CPUTiming.FetchCycles(0x020C64A0, 2, true);
            ctx.R0 = ctx.R5;
            ctx.R0 += 0x94;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R7 << 14;
            ctx.R1 += ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 += 0x94;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 += 0x78;
            ctx.R0 = Memory.Read8(ctx.R0);
            ctx.Z = ctx.R0 == 0;
            // Picks the value that is shifted into offset 0xB4: 54 when the byte at 0x78 is
            // nonzero, and 10 when it is zero. Those give 884736 and 163840.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C64A8, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C64A0, 2, true);
                ctx.R1 = 10;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C64AA, true);
                goto L15;
            }
        L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C64A0, 1, true);
            ctx.R1 = 54;
        L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C64A0, 11, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R1 << 14;
            ctx.R0 += 0xB4;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 6;
            ctx.R0 = ctx.R5;
            // 6 << 16 is 393216, stored at 0xB8. The value 14 << 14 (229376) goes on to L16 for
            // offset 0xBC.
            ctx.R1 = ctx.R1 << 16;
            ctx.R0 += 0xB8;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 14;
            ctx.R1 = ctx.R1 << 14;
        L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C64C0, 7, true);
            ctx.R0 = ctx.R5;
            ctx.R0 += 0xBC;
            Memory.Write32(ctx.R0, ctx.R1);
            // Calls the method at offset 12 of the table whose pointer was stored at object offset
            // 0 at L0. The result is kept in R4.
            ctx.R0 = AddWithFlags(ctx.R5, 0U);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            ctx.R14 = 0x020C64CF;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1) != 0);
            ctx.R14 = 0x020C64CF;
            Recomp.LookupFunc(ctx.R1)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C64CE)) return;
        L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C64C0, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C6558);
            ctx.R2 = 34475000;
            ctx.R1 = 0;
            ctx.R7 = 2;
            // Loads two signed halfwords, at offsets 0 and 2 of a constant table, as the second
            // and third arguments to FUN_01FF87CC. This call is charged a flat 2 cycles.
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            ctx.R2 = Loads.SignedHalfword(ctx.R2 + ctx.R7);
            ctx.R4 = AddWithFlags(ctx.R0, 0U);
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020C64DF;
            Recomp.PushActiveCall(0x020C64DE);
            Funcs.FUN_01FF87CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C64DE)) return;
        L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C64C0, 1, true) + CPUTiming.FetchCycles(0x020C64E0, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R5;
            ctx.R0 += 36;
            // The operands here are the reverse of the earlier FUN_02095118 calls: the returned
            // object+36 comes first and the object+140 (0x8C) comes second.
            ctx.R1 = AddWithFlags(ctx.R1, 140U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118, true);
            ctx.R14 = 0x020C64EB;
            Recomp.PushActiveCall(0x020C64EA);
            Funcs.FUN_02095118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C64EA)) return;
        L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C64E0, 8, true);
            // 2 << 11 is 4096. It is stored as the stacked argument and also passed in R2. R6
            // keeps it for FUN_020C499C later.
            ctx.R6 = ctx.R7 << 11;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C655C);
            ctx.R3 = 0xFFFFF000;
            Memory.Write32(ctx.R13, ctx.R6);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R4;
            ctx.R2 = AddWithFlags(ctx.R6, 0U);
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020C64FB;
            Recomp.PushActiveCall(0x020C64FA);
            Funcs.FUN_01FF877C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C64FA)) return;
        L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C64E0, 3, true) + CPUTiming.FetchCycles(0x020C6500, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 32);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C6560);
            ctx.R2 = 410;
            ctx.C = (ctx.R0 & 0x40000000) != 0;
            // Sign-extends the word at offset 32 into the R1:R0 pair. R3:R2 is set to the 64-bit
            // value 410, and both pairs are passed to FUN_020185C8, which is entered in Arm state.
            ctx.R1 = (uint)((int)ctx.R0 >> 31);
            ctx.N = false;
            ctx.Z = true;
            ctx.R3 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
            ctx.R14 = 0x020C6507;
            Recomp.PushActiveCall(0x020C6506);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6506)) return;
        L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6500, 11, true);
            // Adds 2048 to the 64-bit R1:R0 result, carrying into R1. It then keeps bits 12-43,
            // which rounds the value divided by 4096 to the nearest whole number. For example,
            // 6144 gives (6144 + 2048) >> 12 = 2, and that value is stored back at offset 32.
            ctx.R2 = ctx.R7 << 10;
            ctx.C = ctx.R0 + ctx.R2 < ctx.R0;
            ctx.R2 = ctx.R0 + ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C6564);
            ctx.R0 = 0;
            ctx.R1 = ctx.R1 + ctx.R0 + (ctx.C ? 1U : 0U);
            ctx.R0 = ctx.R1 << 20;
            ctx.R1 = ctx.R2 >> 12;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = AddWithFlags(ctx.R5, 0U);
            Memory.Write32(ctx.R4 + 32, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4980, true);
            ctx.R14 = 0x020C651D;
            Recomp.PushActiveCall(0x020C651C);
            Funcs.FUN_020C4980(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C651C)) return;
        L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6500, 2, true);
            ctx.Z = ctx.R0 == 0;
            // A zero result from FUN_020C4980 skips both FUN_020C499C and FUN_020C4A2C and goes
            // straight to the epilogue.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C653C, true);
                goto L24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6520, 10, true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 1;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R1 = 0;
            ctx.R2 = 0;
            // Calls FUN_020C499C with the object, two zeros, 4096 in R3, and stacked words 0 and
            // 1.
            ctx.R3 = AddWithFlags(ctx.R6, 0U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C499C, true);
            ctx.R14 = 0x020C6535;
            Recomp.PushActiveCall(0x020C6534);
            Funcs.FUN_020C499C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C6534)) return;
        L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6520, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C6568);
            ctx.R1 = 34655564;
            ctx.R0 = AddWithFlags(ctx.R5, 0U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4A2C, true);
            ctx.R14 = 0x020C653D;
            Recomp.PushActiveCall(0x020C653C);
            Funcs.FUN_020C4A2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C653C)) return;
        L24:
            uint RI;
            uint RM;
            do {
                // The loop runs the epilogue again only when the popped address is this epilogue's
                // own start, 0x020C653C.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C6520, 2, true) + CPUTiming.FetchCycles(0x020C6540, 1, true);
                // The object pointer is returned in R0 on every path through the routine.
                ctx.R0 = AddWithFlags(ctx.R5, 0U);
                ctx.R13 = ctx.R13 + 16;
                // 0x020C6540: pop { r3-r7, pc }
                uint RH = ctx.R13;
                uint RB = RH;
                ctx.R3 = Memory.Read32(RB);
                ctx.R4 = Memory.Read32(RB + 4);
                ctx.R5 = Memory.Read32(RB + 8);
                ctx.R6 = Memory.Read32(RB + 12);
                ctx.R7 = Memory.Read32(RB + 16);
                RI = Memory.Read32(RB + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(RB, 6, false);
                ctx.R13 = RH + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(RI, (RI & 1) != 0);
                // The usual case: the popped address is the caller's return point, and control
                // ends at L25.
                if ((RI & ~1U) == returnAddress) goto L25;
                RM = RI & ~1U;
                // A popped address that is one of this routine's labels continues there. Other
                // addresses leave the loop by break, or by the while test after the last switch.
                if (RM <= 0x020C646E) {
                    if (RM <= 0x020C63CA) {
                        switch (RM) {
                            case 0x020C63C8: goto L2;
                            case 0x020C63CA: goto L3;
                        }
                        break;
                    }
                    switch (RM) {
                        case 0x020C6438: goto L6;
                        case 0x020C6466: goto L9;
                        case 0x020C646E: goto L10;
                    }
                    break;
                }
                if (RM <= 0x020C64AA) {
                    switch (RM) {
                        case 0x020C647E: goto L12;
                        case 0x020C64A8: goto L14;
                        case 0x020C64AA: goto L15;
                    }
                    break;
                }
                switch (RM) {
                    case 0x020C64C0: goto L16;
                    case 0x020C64CE: goto L17;
                }
            } while (RM == 0x020C653C);
            // Anything else that falls inside the range 0x020C6396 up to 0x020C656C cannot be
            // reached as a jump and throws. Addresses outside that range are dispatched indirectly
            // and then resume at the caller.
            if ((RI & ~1U) - 0x020C6396 < 470) throw Recomp.JumpError("FUN_020C6394", 0x020C6540, RI);
            uint old_r14 = ctx.R14;
            Recomp.IndirectJump(ctx, RI);
            Recomp.TailJump(ctx, old_r14, returnAddress);
        // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped address.
        L25:
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((RI & 1) << 5), 0xFF);

            // Adds and sets N, Z, C and V in the way ARM ADDS does. C is set when the sum wraps,
            // and V when two operands of the same sign give a result of the other sign. For
            // example, 0x7FFFFFFF + 1 sets both N and V.
            uint AddWithFlags(uint lhs, uint rhs) {
                uint result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                return result;
            }

            // Subtracts only to set the flags, as CMP does. C means no borrow (lhs >= rhs), and V
            // is set when operands of different signs give a result whose sign differs from lhs.
            void CompareWithFlags(uint lhs, uint rhs) {
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
        }
    }
}
