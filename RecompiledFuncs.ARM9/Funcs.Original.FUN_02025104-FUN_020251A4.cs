/*
 * Four guest routines run against a shared register context (ctx) and the emulated memory,
 * charging fetch, jump and memory costs to Scheduler.Cycles and calling HandleEvents whenever the
 * count reaches NextEvent. FUN_02025104 zeroes a table of 24 words in a structure, and
 * FUN_02025118 copies a block of fields within one. FUN_0202513C walks an array of 24-byte records
 * and fills that structure's word table, and FUN_020251A4 makes three calls on one object. Each
 * routine returns by comparing its final branch target with the return address captured at entry.
 * A pending resume address lets a routine be re-entered at an inner block, and a call that leaves
 * the runtime unwinding returns early unless it can resume at the label after the call.
 */
using System.Runtime.CompilerServices;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Clears 24 words at R0+24 through R0+116, so R0 must point to a structure at least
            /// 120 bytes long; R0 itself is left unchanged.
            /// </summary>
            public static void FUN_02025104(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(33706244u);
                // The entry return address with the Thumb bit cleared; the exit path treats a
                // branch to this address as a normal return.
                uint _entryThumb = ctx.R14 & 0xFFFFFFFEu;
                // A pending resume at the loop head skips the setup and continues with whatever R2
                // and R3 already hold.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02025108)) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02025100, 2, true);
                    Recomp.NoteBlock(ctx, 0x02025104);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 33706244u);
                    }
                    // R2 is the zero value that gets stored, and R3 is the word index, starting at
                    // 0.
                    ctx.R3 = 0;
                    ctx.R2 = ctx.R3;
                }
            str_loop:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025100, 6, true);
                Recomp.NoteBlock(ctx, 0x02025108);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33706248u);
                }
                // Computes R1 = R0 + R3*4 before R3 is incremented, so the first store goes to
                // R0+24 and the last, with R3 = 23, goes to R0+24+92.
                ctx.R1 = ctx.R3 << 2;
                ctx.R1 = ctx.R0 + ctx.R1;
                ctx.R3 = ctx.R3 + 1;
                Memory.Write32(ctx.R1 + 24, ctx.R2);
                uint _o0 = ctx.R3;
                uint _o1 = 24;
                uint _o2 = (_o0 - _o1);
                // These flags are those of CMP R3, 24; N != V means signed less-than, so the loop
                // runs while R3 < 24 and makes exactly 24 passes.
                ctx.N = (int)_o2 < 0; ctx.Z = _o2 == 0; ctx.C = _o0 >= _o1; ctx.V = (int)((_o0 ^ _o1) & (_o0 ^ _o2)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02025108, true);
                    goto str_loop;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025100, 1, true);
                uint targetA = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(targetA, (targetA & 1) != 0);
                // A target different from the entry return address is either the loop head, an
                // address inside this routine (which is an error), or an outside address handled
                // through IndirectJump and TailJump.
                if ((targetA & 0xFFFFFFFEu) != _entryThumb)
                {
                    // Epilogue jump out of FUN_02025104.
                    if ((targetA & 0xFFFFFFFEu) == 0x02025108) { goto str_loop; }
                    if ((targetA & 0xFFFFFFFEu) - 0x02025106u < 16u) { throw Recomp.JumpError("FUN_02025104", 0x02025114u, targetA); }
                    uint returnAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, targetA);
                    Recomp.TailJump(ctx, returnAddr, _entryThumb);
                }
                // Sets the CPSR T bit (bit 5) from bit 0 of the return address, so the caller
                // resumes in Thumb or ARM state accordingly.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Copies fields from one part of the structure at R0 to another: halfwords at +4, +6,
            /// +8 and +10 go to +24, +26, +28 and +30, and bytes at +12 and +13 go to +33 and +34.
            /// </summary>
            public static void FUN_02025118(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(33706264u);
                uint _entryThumb = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025100, 4, true) + CPUTiming.FetchCycles(0x02025120, 14, true);
                Recomp.NoteBlock(ctx, 0x02025118);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33706264u);
                }
                ctx.R1 = 4;
                // The signed halfword loads are truncated back to 16 bits by the Write16 calls, so
                // the copy keeps every bit whether the load is signed or unsigned.
                ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
                ctx.R2 = Memory.Read8(ctx.R0 + 12);
                Memory.Write16(ctx.R0 + 24, (ushort)ctx.R1);
                ctx.R1 = 6;
                ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
                Memory.Write16(ctx.R0 + 26, (ushort)ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R0 + 8);
                Memory.Write16(ctx.R0 + 28, (ushort)ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R0 + 10);
                Memory.Write16(ctx.R0 + 30, (ushort)ctx.R1);
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + 33;
                Memory.Write8(ctx.R1, (byte)ctx.R2);
                ctx.R1 = Memory.Read8(ctx.R0 + 13);
                uint _o0 = ctx.R0;
                uint _o1 = 34;
                uint _o2 = (_o0 + _o1);
                // These flags come from the ADD that leaves R0 = R0 + 34, the address of the last
                // byte written; the caller receives that pointer rather than the original R0.
                ctx.N = (int)_o2 < 0; ctx.Z = _o2 == 0; ctx.C = _o2 < _o0; ctx.V = (int)((_o0 ^ _o2) & (_o1 ^ _o2)) < 0;
                ctx.R0 = _o2;
                Memory.Write8(ctx.R0, (byte)ctx.R1);
                uint _terminalA = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_terminalA, (_terminalA & 1) != 0);
                if ((_terminalA & 0xFFFFFFFEu) != _entryThumb)
                {
                    // Tail jump out of FUN_02025118.
                    if ((_terminalA & 0xFFFFFFFEu) - 0x0202511Au < 0x22u) { throw Recomp.JumpError("FUN_02025118", 0x0202513Au, _terminalA); }
                    uint returnAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, _terminalA);
                    Recomp.TailJump(ctx, returnAddr, _entryThumb);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// For each of the first count records in the array at R1 (24 bytes each, count taken
            /// from R2), this fills a word slot at R0+24+index*4, then calls FUN_020254AC with six
            /// stacked arguments taken from the record, unless the slot value is zero.
            /// </summary>
            public static void FUN_0202513C(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(33706300u);
                uint _entryThumb = ctx.R14 & 0xFFFFFFFEu;
                // Each resume address matches a label below, so execution can re-enter the loop
                // body, the increment, or the loop test.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0202514A)) { goto B_0202514A; }
                    if (Recomp.TakePendingResume(0x0202518E)) { goto B_0202518E; }
                    if (Recomp.TakePendingResume(0x02025190)) { goto B_02025190; }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025120, 2, true) + CPUTiming.FetchCycles(0x02025140, 5, true);
                Recomp.NoteBlock(ctx, 0x0202513C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33706300u);
                }
                // Pushes R4–R7 and LR as a 20-byte frame. The timing call subtracts the saving
                // that sequential stores earn over separate accesses.
                uint _spA = ctx.R13;
                uint _pushBase = (_spA - 20);
                Memory.Write32(_pushBase, ctx.R4);
                Memory.Write32(_pushBase + 4, ctx.R5);
                Memory.Write32(_pushBase + 8, ctx.R6);
                Memory.Write32(_pushBase + 12, ctx.R7);
                Memory.Write32(_pushBase + 16, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pushBase, 5, true);
                ctx.R13 = (_spA - 20);
                // Reserves 28 bytes for locals: six argument words at sp+0..+20 and the record
                // count at sp+24.
                ctx.R13 = (ctx.R13 - 28);
                ctx.R5 = ctx.R0;
                ctx.R7 = ctx.R1;
                // The count lives on the stack because R2 is overwritten in each pass; R5 holds
                // the base structure, R7 the record array and R4 the index.
                Memory.Write32(ctx.R13 + 24, ctx.R2);
                ctx.R4 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025190, true);
                goto B_02025190;
            B_0202514A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025140, 11, true) + CPUTiming.FetchCycles(0x02025160, 4, true);
                Recomp.NoteBlock(ctx, 0x0202514A);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x202514Au);
                }
                // R3 = R7 + R4*24 is the current record, and R2 is its first byte, used as an
                // index into the base structure's table.
                ctx.R0 = 24;
                ctx.R0 = (ctx.R4 * ctx.R0);
                ctx.R2 = Memory.Read8(ctx.R7 + ctx.R0);
                ctx.R3 = ctx.R7 + ctx.R0;
                ctx.R0 = ctx.R2 << 2;
                ctx.R1 = ctx.R5 + ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202519C);
                // The slot value is 34741612 + (index-1)*1076; for example, index byte 2 stores
                // 34741612 + 1076 at R5+32. For index bytes below 24, the slot falls inside the
                // area FUN_02025104 clears.
                ctx.R0 = 1076;
                ctx.R6 = ctx.R2;
                ctx.R6 = (ctx.R0 * ctx.R6);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020251A0);
                ctx.R0 = 34741612;
                ctx.R6 = (ctx.R0 + ctx.R6);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202519C);
                ctx.R0 = 1076;
                uint _sub = (ctx.R6 - ctx.R0);
                ctx.Z = _sub == 0;
                ctx.R0 = _sub;
                Memory.Write32(ctx.R1 + 24, ctx.R0);
                // The Z flag from the subtraction decides the skip: a zero slot value jumps
                // straight to the increment and leaves out the call.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202518E, true);
                    goto B_0202518E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025160, 12, true) + CPUTiming.FetchCycles(0x02025180, 7, true);
                // Copies record fields into the outgoing stack arguments as one word each: signed
                // halfwords at +12 and +14, unsigned halfwords at +16 and +18, and bytes at +20
                // and +21.
                ctx.R1 = 12;
                ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
                Memory.Write32(ctx.R13, ctx.R1);
                ctx.R1 = 14;
                ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
                Memory.Write32(ctx.R13 + 4, ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R3 + 16);
                Memory.Write32(ctx.R13 + 8, ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R3 + 18);
                Memory.Write32(ctx.R13 + 12, ctx.R1);
                ctx.R1 = Memory.Read8(ctx.R3 + 20);
                Memory.Write32(ctx.R13 + 16, ctx.R1);
                ctx.R1 = Memory.Read8(ctx.R3 + 21);
                Memory.Write32(ctx.R13 + 20, ctx.R1);
                // ADDS R1, R2, 0 passes the index byte in R1 and sets flags from it; R0 still
                // holds the nonzero slot value.
                uint _o0 = ctx.R2;
                uint _o1 = 0;
                uint _o2 = (_o0 + _o1);
                ctx.N = (int)_o2 < 0; ctx.Z = _o2 == 0; ctx.C = _o2 < _o0; ctx.V = (int)((_o0 ^ _o2) & (_o1 ^ _o2)) < 0;
                ctx.R1 = _o2;
                // Record words at +4 and +8 become R2 and R3; R3 is loaded last because it held
                // the record address until then.
                ctx.R2 = Loads.Word(ctx.R3 + 4);
                ctx.R3 = Loads.Word(ctx.R3 + 8);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020254AC, true);
                // The return address points at the increment block, with bit 0 set for Thumb
                // state, matching the TryResumeAt target below.
                ctx.R14 = 0x0202518Fu;
                Recomp.PushActiveCall(33706382u);
                Funcs.FUN_020254AC(ctx);
                Recomp.PopActiveCall();
                // If the callee started an unwind that cannot resume at the increment, this
                // routine returns at once and leaves its stack frame in place.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202518E)) {
                    return;
                }
            B_0202518E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025180, 1, true);
                ctx.R4 = ctx.R4 + 1;
            // Loop test: the count is reloaded from sp+24 on every pass, and the signed comparison
            // R4 < count loops back to the body, so a count of zero or less runs no passes.
            B_02025190:
                uint _terminalB;
                do {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02025180, 3, true);
                    ctx.R0 = Loads.Word(ctx.R13 + 24);
                    uint _c0 = ctx.R4;
                    uint _c1 = ctx.R0;
                    uint _c2 = (_c0 - _c1);
                    ctx.N = (int)_c2 < 0; ctx.Z = _c2 == 0; ctx.C = _c0 >= _c1; ctx.V = (int)((_c0 ^ _c1) & (_c0 ^ _c2)) < 0;
                    if (ctx.N != ctx.V) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202514A, true);
                        goto B_0202514A;
                    }
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02025180, 2, true);
                    // Releases the 28 bytes of locals, then pops R4–R7 and the return target from
                    // the saved frame.
                    ctx.R13 = (ctx.R13 + 28);
                    uint _sp2 = ctx.R13;
                    uint _term0 = _sp2;
                    ctx.R4 = Memory.Read32(_term0);
                    ctx.R5 = Memory.Read32(_term0 + 4);
                    ctx.R6 = Memory.Read32(_term0 + 8);
                    ctx.R7 = Memory.Read32(_term0 + 12);
                    _terminalB = Memory.Read32(_term0 + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_term0, 5, false);
                    ctx.R13 = (_sp2 + 20);
                    Scheduler.Cycles += CPUTiming.JumpCycles(_terminalB, (_terminalB & 1) != 0);
                    // The do/while(false) exists only so that break can reach the CPSR update for
                    // a normal return.
                    if ((_terminalB & 0xFFFFFFFEu) == _entryThumb) { break; }
                    // A popped target that names one of this routine's labels continues there; any
                    // other address inside the routine raises JumpError.
                    switch (_terminalB & 0xFFFFFFFEu) {
                        case 0x0202514Au: goto B_0202514A;
                        case 0x0202518Eu: goto B_0202518E;
                        case 0x02025190u: goto B_02025190;
                    }
                    if ((_terminalB & 0xFFFFFFFEu) - 0x0202513Eu < 102u) { throw Recomp.JumpError("FUN_0202513C", 0x02025198u, _terminalB); }
                    uint returnAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, _terminalB);
                    Recomp.TailJump(ctx, returnAddr, _entryThumb);
                } while (false);
                // The T bit comes from the popped return target, since ctx.R14 may not hold it
                // here.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_terminalB & 1u) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Works on the object at R0 (kept in R5): it calls FUN_0201C058 on R5+4, then the
            /// second entry of a table whose address is stored at R5+24, then FUN_02058A74, and
            /// copies two bytes from the caller's stack arguments into R5+28 and R5+29.
            /// </summary>
            public static void FUN_020251A4(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(33706404u);
                uint _entryThumb = ctx.R14 & 0xFFFFFFFEu;
                // Each resume address matches a label, including the points right after each of
                // the three calls.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020251B2)) { goto B_020251B2; }
                    if (Recomp.TakePendingResume(0x020251B4)) { goto B_020251B4; }
                    if (Recomp.TakePendingResume(0x020251BC)) { goto B_020251BC; }
                    if (Recomp.TakePendingResume(0x020251C8)) { goto B_020251C8; }
                    if (Recomp.TakePendingResume(0x020251DA)) { goto B_020251DA; }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020251A0, 5, true);
                Recomp.NoteBlock(ctx, 0x020251A4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33706404u);
                }
                uint _spA = ctx.R13;
                uint _pushBase = (_spA - 16);
                Memory.Write32(_pushBase, ctx.R3);
                Memory.Write32(_pushBase + 4, ctx.R4);
                Memory.Write32(_pushBase + 8, ctx.R5);
                Memory.Write32(_pushBase + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pushBase, 4, true);
                ctx.R13 = (_spA - 16);
                ctx.R5 = ctx.R0;
                // After the 16-byte push, sp+24 is the caller's stack argument at offset 8; zero
                // selects 4 and any other value selects 8.
                ctx.R0 = Loads.Word(ctx.R13 + 24);
                uint _termAK1 = ctx.R0;
                ctx.Z = _termAK1 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020251B2, true);
                    goto B_020251B2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020251A0, 2, true);
                ctx.R0 = 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020251B4, true);
                goto B_020251B4;
            B_020251B2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020251A0, 1, true);
                ctx.R0 = 4;
            B_020251B4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020251A0, 4, true);
                Memory.Write32(ctx.R13, ctx.R0);
                uint _o0 = ctx.R5;
                uint _o1 = 4;
                uint _o2 = (_o0 + _o1);
                ctx.N = (int)_o2 < 0; ctx.Z = _o2 == 0; ctx.C = _o2 < _o0; ctx.V = (int)((_o0 ^ _o2) & (_o1 ^ _o2)) < 0;
                ctx.R0 = _o2;
                // FUN_0201C058 receives R5+4 in R0, and the value 4 or 8 in its first stack slot.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201C058, true);
                ctx.R14 = 0x020251BDu;
                Recomp.PushActiveCall(33706428u);
                Funcs.FUN_0201C058(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020251BC)) {
                    return;
                }
            B_020251BC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020251A0, 2, true) + CPUTiming.FetchCycles(0x020251C0, 4, true);
                // Reads a pointer from R5+24, then the word at offset 4 of what it points to,
                // which becomes the call target in R2.
                ctx.R2 = Loads.Word(ctx.R5 + 24);
                uint _o23 = ctx.R5;
                uint _o24 = 4;
                uint _o25 = (_o23 + _o24);
                ctx.C = _o25 < _o23; ctx.V = (int)((_o23 ^ _o25) & (_o24 ^ _o25)) < 0;
                ctx.R0 = _o25;
                ctx.R2 = Loads.Word(ctx.R2 + 4);
                ctx.R1 = 0;
                ctx.N = 0 < 0; ctx.Z = 0 == 0;
                ctx.R4 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R2, (ctx.R2 & 1) != 0);
                ctx.R14 = 0x020251C9u;
                // The call goes through LookupFunc with R0 = R5+4 and R1 = 0; unlike the fixed
                // calls, it is not wrapped in PushActiveCall and PopActiveCall.
                Recomp.LookupFunc(ctx.R2)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020251C8)) {
                    return;
                }
            B_020251C8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020251C0, 9, true);
                // R1 = sp+16 is the caller's stack pointer at entry, so the sign-extended bytes at
                // its offsets 0 and 4 come from the first two stack arguments; R4 is 0 here.
                ctx.R1 = ctx.R13 + 16;
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R4);
                Memory.Write8(ctx.R5 + 28, (byte)ctx.R0);
                ctx.R0 = 4;
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                Memory.Write8(ctx.R5 + 29, (byte)ctx.R0);
                uint _o31 = ctx.R5;
                uint _o32 = 4;
                uint _o41 = (_o31 + _o32);
                ctx.N = (int)_o41 < 0; ctx.Z = _o41 == 0; ctx.C = _o41 < _o31; ctx.V = (int)((_o31 ^ _o41) & (_o32 ^ _o41)) < 0;
                ctx.R0 = _o41;
                // FUN_02058A74 is called on R5+4 after both bytes are written.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02058A74, true);
                ctx.R14 = 0x020251DBu;
                Recomp.PushActiveCall(33706458u);
                Funcs.FUN_02058A74(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020251DA)) {
                    return;
                }
            B_020251DA:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020251C0, 1, true);
                uint _sp4 = ctx.R13;
                uint _term2 = _sp4;
                // Pops R3 (the 4 or 8 local), R4, R5 and the return target, freeing the 16-byte
                // frame.
                ctx.R3 = Memory.Read32(_term2);
                ctx.R4 = Memory.Read32(_term2 + 4);
                ctx.R5 = Memory.Read32(_term2 + 8);
                uint _terminalC = Memory.Read32(_term2 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_term2, 4, false);
                ctx.R13 = (_sp4 + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(_terminalC, (_terminalC & 1) != 0);
                if ((_terminalC & 0xFFFFFFFEu) != _entryThumb)
                {
                    if ((_terminalC & 0xFFFFFFFEu) == 0x020251B2) { goto B_020251B2; }
                    if ((_terminalC & 0xFFFFFFFEu) == 0x020251B4) { goto B_020251B4; }
                    if ((_terminalC & 0xFFFFFFFEu) == 0x020251C8) { goto B_020251C8; }
                    // A target inside the routine's range that matches none of the three labels
                    // above raises JumpError; outside targets go through IndirectJump and
                    // TailJump.
                    if ((_terminalC & 0xFFFFFFFEu) - 0x020251A6u < 54u) { throw Recomp.JumpError("FUN_020251A4", 0x020251DAu, _terminalC); }
                    uint returnAddr = ctx.R14;
                    Recomp.IndirectJump(ctx, _terminalC);
                    Recomp.TailJump(ctx, returnAddr, _entryThumb);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_terminalC & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
