/*
 * Emulates four ARM7 guest routines on a RecompContext. Registers live in ctx, guest memory is
 * read with Word and Halfword and written with Memory, and each block adds its cost to
 * Scheduler.Cycles and runs HandleEvents once NextEvent is reached. Calls to other Funcs are
 * bracketed by PushActiveCall and PopActiveCall; if a callee unwinds, the method returns unless
 * TryResumeAt accepts the point after the call, and a later entry with a pending resume jumps
 * straight to that label. static_2_027F5390 updates one 24-byte record and related counters, then
 * runs a shared tail that static_2_027F54DC also runs alone, popping a stack frame built before
 * entry. FUN_027F5524 jumps through a stored address, and FUN_027F5530 counts down a halfword in
 * each of three records.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        // Thumb
        // Address range: 0x027f5390 - 0x027f5514
        public static void static_2_027F5390(RecompContext ctx)
        {
            Recomp.NoteEntry(41898896);
            // _R14 keeps the caller's return address without its Thumb bit. At exit, a popped LR
            // equal to it means a plain return, and anything else is handled as a jump.
            var _R14 = ctx.R14 & ~1U;
            // While a resume is pending, each TakePendingResume checks one address inside this
            // routine and, on a match, jumps straight to that label, so work already done before
            // the interruption is not repeated.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41898960)) goto L_027F53D0;
                if (Recomp.TakePendingResume(41898972)) goto L_027F53DC;
                if (Recomp.TakePendingResume(41899000)) goto L_027F53F8;
                if (Recomp.TakePendingResume(41899176)) goto L_027F54A8;
                if (Recomp.TakePendingResume(41899184)) goto L_027F54B0;
                if (Recomp.TakePendingResume(41899188)) goto L_027F54B4;
                if (Recomp.TakePendingResume(41899192)) goto L_027F54B8;
                if (Recomp.TakePendingResume(41899208)) goto L_027F54C8;
                if (Recomp.TakePendingResume(41899220)) goto L_027F54D4;
                if (Recomp.TakePendingResume(41899228)) goto L_027F54DC;
                if (Recomp.TakePendingResume(41899244)) goto L_027F54EC;
                if (Recomp.TakePendingResume(41899272)) goto L_027F5508;
            }
            // Each block adds its cycle cost first; once Scheduler.Cycles reaches NextEvent,
            // pending events are serviced at this block boundary before its work runs.
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 41898896);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41898896); }
            {
                // Compare R10 with 3, setting all four flags as a guest CMP does; R10 == 3 skips
                // straight to the shared tail at L_027F54DC.
                var _c = ctx.R10;
                var _v = 3U;
                var _r = (uint)(_c - _v);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _c >= _v;
                ctx.V = (int)((_c ^ _v) & (_c ^ _r)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027F54DC;
            }
            Scheduler.Cycles += 64;
            // R5 = R10 * 24 is the byte offset of record R10 in a table of 24-byte records at R4,
            // e.g. R10 = 2 gives R5 = 48. The word at offset 20 of that record is a pointer, and
            // R10 is reused as that pointer plus 16.
            ctx.R0 = 0x18;
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
            ctx.R5 = ctx.R10 * ctx.R0;
            ctx.R0 = ctx.R4 + ctx.R5;
            ctx.R0 = Word(ctx.R0 + 0x14);
            ctx.R2 = Word(0x027f5520); // =41899296
            ctx.R10 = ctx.R0 + 16;
            // R1 is the halfword at pointer + 32. R1 + R9 is kept in stack slot SP+4 and read back
            // at L_027F53F8, after FUN_037FE7E4 has been called with R0 overwritten.
            ctx.R1 = Halfword(ctx.R10 + 16);
            ctx.R0 = ctx.R1 + ctx.R9;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            {
                // Unsigned compare against the literal word at 0x027f5520. If R1 + R9 is at or
                // below it (C clear or Z set), the L_027F53DC path runs; above it, the record
                // pointer goes to FUN_037F8860 and the record's first halfword is zeroed.
                var _c = ctx.R0;
                var _v = ctx.R2;
                var _r = (uint)(_c - _v);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _c >= _v;
                ctx.V = (int)((_c ^ _v) & (_c ^ _r)) < 0;
            }
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027F53DC;
            }
            Scheduler.Cycles += 12;
            // bl 0x037f8860
            ctx.R0 = ctx.R6 + 392;
            ctx.R1 = ctx.R10 - 16;
            Scheduler.Cycles += 4;
            // Before each call, R14 is set to the address after it and the same address is pushed
            // as the active call, so an unwinding callee can be resumed at exactly that point.
            ctx.R14 = 0x027f53d0; // =41898960
            Recomp.PushActiveCall(41898960);
            Funcs.FUN_037F8860(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41898960))
                return;
            L_027F53D0:
            Scheduler.Cycles += 26;
            ctx.R0 = 0;
            // Zero the first halfword of the record at R4 + R5, then run the tail.
            Memory.Write16(ctx.R4 + ctx.R5, (ushort)ctx.R0);
            Scheduler.Cycles += 22;
            goto L_027F54DC;
            L_027F53DC:
            Scheduler.Cycles += 30;
            // R0 = word at SP+8 + R8 + 60, R1 = pointer + 60 + the halfword read at pointer + 32,
            // and R2 = R9 + 1 are passed to FUN_037FE7E4. R1 depends on the load made before the
            // compare, so entering this label by a jump uses whatever R1 holds then.
            ctx.R0 = Word(ctx.R13 + 8);
            ctx.R2 = ctx.R8 + 60;
            ctx.R0 = ctx.R2 + ctx.R0;
            ctx.R2 = ctx.R10 + 44;
            ctx.R1 = ctx.R2 + ctx.R1;
            ctx.R2 = ctx.R9 + 1;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027f53f8; // =41899000
            Recomp.PushActiveCall(41899000);
            Funcs.FUN_037FE7E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899000))
                return;
            L_027F53F8:
            Scheduler.Cycles += 158;
            // Write the saved R1 + R9 back as the new halfword at pointer + 32.
            ctx.R0 = Word(ctx.R13 + 4);
            ctx.R1 = ctx.R4 + ctx.R5;
            Memory.Write16(ctx.R10 + 16, (ushort)ctx.R0);
            // Bits 4–7 of the halfword at R8 + 24 give a nibble n from 0 to 15. The shift-and-add
            // pair is a signed, round-toward-zero divide by 16; because R3 is never negative here,
            // it reduces to R3 >> 4.
            ctx.R2 = Halfword(ctx.R8 + 24);
            ctx.R0 = Halfword(ctx.R1 + 16);
            ctx.R3 = ctx.R2 & 0xf0;
            ctx.R2 = (uint)((int)ctx.R3 >> 3);
            ctx.R2 = ctx.R3 + (ctx.R2 >> 28);
            ctx.R3 = (uint)((int)ctx.R2 >> 4);
            // The low nibble of the record's halfword at offset 16 becomes (n - R11 + old nibble)
            // mod 16, and its upper bits are kept; the 16-bit truncations never change the kept 4
            // bits. Example: n = 3, R11 = 1 and old nibble 5 give 7, while n = 0, R11 = 1 and old
            // nibble 0 give 15.
            ctx.R3 = ctx.R3 - ctx.R11;
            ctx.R3 = ctx.R3 << 16;
            ctx.R4 = ctx.R0 << 28;
            ctx.R3 = ctx.R3 >> 16;
            ctx.R3 = ctx.R3 + (ctx.R4 >> 28);
            ctx.R3 = ctx.R3 << 16;
            ctx.R3 = ctx.R3 >> 16;
            // R4 is overwritten here, so from this point on the record is reached only through R1.
            ctx.R4 = ctx.R0 & ~15U;
            ctx.R0 = ctx.R3 & 15;
            ctx.R0 = ctx.R4 | ctx.R0;
            Memory.Write16(ctx.R1 + 16, (ushort)ctx.R0);
            // Add n (R2 >> 4) to the word at offset 0x564 of the structure whose address is stored
            // at R7.
            ctx.R3 = Word(ctx.R7);
            ctx.R0 = Word(ctx.R3 + 0x564);
            ctx.R0 = ctx.R0 + (uint)((int)ctx.R2 >> 4);
            Memory.Write32(ctx.R3 + 0x564, ctx.R0);
            // If bit 8 of the halfword at R8 + 24 is set, the tail runs at once; if it is clear,
            // the record and the pointed-to fields are updated below.
            ctx.R0 = Halfword(ctx.R8 + 24);
            {
                var _v = ctx.R0 & 0x100;
                ctx.N = (int)_v < 0;
                ctx.Z = _v == 0;
                ctx.C = false;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027F54DC;
            }
            Scheduler.Cycles += 96;
            // Zero the record's first halfword. Set bits 4–7 of the halfword at pointer + 24 to 1
            // by clearing them and adding 16, which cannot carry because they were just cleared.
            // Add 24 to the halfword at pointer + 32.
            ctx.R0 = 0;
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            ctx.R0 = Halfword(ctx.R10 + 8);
            ctx.R0 = ctx.R0 & ~0xf0U;
            ctx.R0 = ctx.R0 + 16;
            Memory.Write16(ctx.R10 + 8, (ushort)ctx.R0);
            ctx.R0 = Halfword(ctx.R10 + 16);
            ctx.R0 = ctx.R0 + 24;
            Memory.Write16(ctx.R10 + 16, (ushort)ctx.R0);
            // The low nibble of pointer + 24 picks the path. 0 goes to L_027F54B8. 8 calls
            // FUN_037F88E0 with R6 + 452, then FUN_037F84F4(2, 6). Any other value goes to
            // L_027F54D4, which calls FUN_037F8860.
            ctx.R0 = Halfword(ctx.R10 + 8);
            {
                var _v = ctx.R0 & 15;
                ctx.N = (int)_v < 0;
                ctx.Z = _v == 0;
                ctx.R0 = _v;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027F54B8;
            }
            Scheduler.Cycles += 12;
            {
                var _c = ctx.R0;
                var _v = 8U;
                var _r = (uint)(_c - _v);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _c >= _v;
                ctx.V = (int)((_c ^ _v) & (_c ^ _r)) < 0;
            }
            // R0 is set between the compare and the branch, so both L_027F54D4 and the
            // fall-through receive R6 + 392 without disturbing the flags.
            ctx.R0 = ctx.R6 + 392;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027F54D4;
            }
            Scheduler.Cycles += 12;
            ctx.R1 = ctx.R6 + 452;
            ctx.R2 = ctx.R10 - 16;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027f54a8; // =41899176
            Recomp.PushActiveCall(41899176);
            Funcs.FUN_037F88E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899176))
                return;
            L_027F54A8:
            Scheduler.Cycles += 8;
            // R0 = 2, R1 = 6 are the arguments for the FUN_037F84F4 call at the join label.
            ctx.R0 = 2;
            ctx.R1 = 6;
            // Join point for both FUN_037F88E0 paths, with arguments (2, 6) or (1, 7). As its own
            // block, it checks events again before the call.
            L_027F54B0:
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 41899184);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41899184); }
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027f54b4; // =41899188
            Recomp.PushActiveCall(41899188);
            Funcs.FUN_037F84F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899188))
                return;
            L_027F54B4:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            goto L_027F54DC;
            L_027F54B8:
            Scheduler.Cycles += 16;
            // Low nibble 0 follows the same steps as the value-8 path, but passes R6 + 476 as the
            // second argument and then calls FUN_037F84F4(1, 7) through L_027F54B0.
            ctx.R0 = ctx.R6 + 392;
            ctx.R1 = ctx.R6 + 476;
            ctx.R2 = ctx.R10 - 16;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027f54c8; // =41899208
            Recomp.PushActiveCall(41899208);
            Funcs.FUN_037F88E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899208))
                return;
            L_027F54C8:
            Scheduler.Cycles += 12;
            ctx.R0 = 1;
            ctx.R1 = 7;
            Scheduler.Cycles += 22;
            goto L_027F54B0;
            L_027F54D4:
            Scheduler.Cycles += 8;
            // Other nibbles call FUN_037F8860 with R0 = R6 + 392, set before the branch, and R1 =
            // the record pointer, then fall into the tail.
            ctx.R1 = ctx.R10 - 16;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027f54dc; // =41899228
            Recomp.PushActiveCall(41899228);
            Funcs.FUN_037F8860(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899228))
                return;
            L_027F54DC:
            Scheduler.Cycles += 18;
            // Shared tail, also entered as static_2_027F54DC: call FUN_037F8860 with the word at
            // SP+12 plus 108, and with R8.
            ctx.R0 = Word(ctx.R13 + 12);
            ctx.R1 = ctx.R8;
            ctx.R0 = ctx.R0 + 108;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027f54ec; // =41899244
            Recomp.PushActiveCall(41899244);
            Funcs.FUN_037F8860(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899244))
                return;
            L_027F54EC:
            Scheduler.Cycles += 20;
            // If the halfword at offset 116 of that same structure is nonzero, also call
            // FUN_037F84F4(2, 9); if it is zero, the call is skipped.
            ctx.R0 = Word(ctx.R13 + 12);
            ctx.R0 = Halfword(ctx.R0 + 116);
            {
                var _c = ctx.R0;
                var _v = 0U;
                var _r = (uint)(_c - _v);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _c >= _v;
                ctx.V = (int)((_c ^ _v) & (_c ^ _r)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 12;
                ctx.R0 = 2;
                ctx.R1 = 9;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027f5508; // =41899272
                Recomp.PushActiveCall(41899272);
                Funcs.FUN_037F84F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899272))
                    return;
            }
            L_027F5508:
            Scheduler.Cycles += 14;
            // Drop 36 bytes of locals, then pop R4–R11 and LR from the next 36 bytes. This frame
            // is not built in this method, so callers must hand over a stack laid out that way.
            // SequentialSaving is subtracted for the nine sequential reads.
            ctx.R13 = ctx.R13 + 36;
            {
                var _A = ctx.R13;
                ctx.R4 = Memory.Read32(_A);
                ctx.R5 = Memory.Read32(_A + 4);
                ctx.R6 = Memory.Read32(_A + 8);
                ctx.R7 = Memory.Read32(_A + 12);
                ctx.R8 = Memory.Read32(_A + 16);
                ctx.R9 = Memory.Read32(_A + 20);
                ctx.R10 = Memory.Read32(_A + 24);
                ctx.R11 = Memory.Read32(_A + 28);
                ctx.R14 = Memory.Read32(_A + 32);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_A, 9);
                ctx.R13 = ctx.R13 + 36;
            }
            {
                // Return through the popped LR. A target matching the entry return address simply
                // falls out of the method. A target equal to a label here jumps back to it, any
                // other target inside this routine's address range raises JumpError, and a target
                // outside it goes through IndirectJump and TailJump.
                var _T = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_T, (_T & 0x1U) != 0);
                if ((_T & ~1U) != _R14)
                {
                    switch (_T & ~1U)
                    {
                        case 41898972U: goto L_027F53DC;
                        case 41899184U: goto L_027F54B0;
                        case 41899192U: goto L_027F54B8;
                        case 41899220U: goto L_027F54D4;
                        case 41899228U: goto L_027F54DC;
                        case 41899272U: goto L_027F5508;
                    }
                    if ((_T & ~1U) - 41898898U < 386)
                    {
                        throw Recomp.JumpError("static_2_027F5390", 41899280, _T);
                    }
                    uint _J = ctx.R14;
                    Recomp.IndirectJump(ctx, _T);
                    Recomp.TailJump(ctx, _J, _R14);
                }
            }
            // Set CPSR bit 5 (the Thumb bit) from bit 0 of R14, so an odd return address sets it
            // and an even one clears it.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfU) | ((ctx.R14 & 0x1U) << 5), 0xffU);
        }

        // Thumb
        // Address range: 0x027f54dc - 0x027f5514
        public static void static_2_027F54DC(RecompContext ctx)
        {
            // Runs the same tail as static_2_027F5390 from L_027F54DC onward. The caller supplies
            // R8, the structure pointer at SP+12, and the 72-byte frame that is popped at the end.
            Recomp.NoteEntry(41899228);
            var _R14 = ctx.R14 & ~1U;
            // Only the return points of the tail's two calls can be resumed here.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41899244)) goto L_027F54EC;
                if (Recomp.TakePendingResume(41899272)) goto L_027F5508;
            }
            Scheduler.Cycles += 18;
            Recomp.NoteBlock(ctx, 41899228);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41899228); }
            ctx.R0 = Word(ctx.R13 + 12);
            ctx.R1 = ctx.R8;
            ctx.R0 = ctx.R0 + 108;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027f54ec; // =41899244
            Recomp.PushActiveCall(41899244);
            Funcs.FUN_037F8860(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899244))
                return;
            L_027F54EC:
            Scheduler.Cycles += 20;
            ctx.R0 = Word(ctx.R13 + 12);
            ctx.R0 = Halfword(ctx.R0 + 116);
            {
                var _c = ctx.R0;
                var _v = 0U;
                var _r = (uint)(_c - _v);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _c >= _v;
                ctx.V = (int)((_c ^ _v) & (_c ^ _r)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 12;
                ctx.R0 = 2;
                ctx.R1 = 9;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027f5508; // =41899272
                Recomp.PushActiveCall(41899272);
                Funcs.FUN_037F84F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899272))
                    return;
            }
            L_027F5508:
            Scheduler.Cycles += 14;
            ctx.R13 = ctx.R13 + 36;
            {
                var _A = ctx.R13;
                ctx.R4 = Memory.Read32(_A);
                ctx.R5 = Memory.Read32(_A + 4);
                ctx.R6 = Memory.Read32(_A + 8);
                ctx.R7 = Memory.Read32(_A + 12);
                ctx.R8 = Memory.Read32(_A + 16);
                ctx.R9 = Memory.Read32(_A + 20);
                ctx.R10 = Memory.Read32(_A + 24);
                ctx.R11 = Memory.Read32(_A + 28);
                ctx.R14 = Memory.Read32(_A + 32);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_A, 9);
                ctx.R13 = ctx.R13 + 36;
            }
            {
                var _T = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_T, (_T & 0x1U) != 0);
                if ((_T & ~1U) != _R14)
                {
                    // L_027F5508 is the only label this entry point can jump back to; other
                    // targets inside its range throw.
                    if ((_T & ~1U) == 41899272U)
                        goto L_027F5508;
                    if ((_T & ~1U) - 41899230U < 54)
                    {
                        throw Recomp.JumpError("static_2_027F54DC", 41899280, _T);
                    }
                    uint _L = ctx.R14;
                    Recomp.IndirectJump(ctx, _T);
                    Recomp.TailJump(ctx, _L, _R14);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfU) | ((ctx.R14 & 0x1U) << 5), 0xffU);
        }

        // Address range: 0x027f5524 - 0x027f552c
        public static void FUN_027F5524(RecompContext ctx)
        {
            // Loads a jump target from the literal word at 0x027f552c into R12 and transfers
            // control there. Bit 0 of the target is passed to JumpCycles.
            Recomp.NoteEntry(41899300);
            var _R14 = ctx.R14 & ~1U;
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 41899300);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41899300); }
            ctx.R12 = Word(0x027f552c); // =41899308
            {
                var _T = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(_T, (_T & 0x1U) != 0);
                // A target equal to the entry return address is a plain return, and a target
                // inside this stub's own bytes throws. Any other target runs through IndirectJump,
                // followed by TailJump with the saved LR and the entry return address.
                if ((_T & ~1U) != _R14)
                {
                    if ((_T & ~1U) - 41899302U < 6)
                    {
                        throw Recomp.JumpError("FUN_027F5524", 41899304, _T);
                    }
                    uint _L = ctx.R14;
                    Recomp.IndirectJump(ctx, _T);
                    Recomp.TailJump(ctx, _L, _R14);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfU) | ((ctx.R14 & 0x1U) << 5), 0xffU);
        }

        // Thumb
        // Address range: 0x027f5530 - 0x027f5598
        public static void FUN_027F5530(RecompContext ctx)
        {
            Recomp.NoteEntry(41899312);
            var _R14 = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41899340)) goto L_027F554C;
                if (Recomp.TakePendingResume(41899396)) goto L_027F5584;
            }
            Scheduler.Cycles += 46;
            Recomp.NoteBlock(ctx, 41899312);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41899312); }
            // Push R3–R7 and LR as six words below SP, subtracting SequentialSaving for the burst.
            ctx.R0 = ctx.R13;
            ctx.R0 = ctx.R0 - 24;
            {
                var _A = ctx.R0;
                Memory.Write32(_A, ctx.R3);
                Memory.Write32(_A + 4, ctx.R4);
                Memory.Write32(_A + 8, ctx.R5);
                Memory.Write32(_A + 12, ctx.R6);
                Memory.Write32(_A + 16, ctx.R7);
                Memory.Write32(_A + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_A, 6);
                ctx.R13 = ctx.R0;
            }
            // R4 holds the address of a pointer p. R5 = p + 1256 is the first of three 24-byte
            // records, R6 is the record index starting at 0, and R7 is the stride.
            ctx.R4 = Word(0x027f5598); // =41899416
            ctx.R6 = 0;
            ctx.R0 = Word(ctx.R4);
            ctx.R7 = 24;
            ctx.R0 = ctx.R0 + 232;
            ctx.R5 = ctx.R0 + 1024;
            // Loop head: as its own block, it checks events on every pass.
            L_027F554C:
            Scheduler.Cycles += 22;
            Recomp.NoteBlock(ctx, 41899340);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41899340); }
            // R1 = R5 + R6 * 24 addresses record R6, whose first halfword is a countdown; a zero
            // countdown is left alone.
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R7);
            ctx.R1 = ctx.R6 * ctx.R7;
            ctx.R0 = Halfword(ctx.R5 + ctx.R1);
            ctx.R1 = ctx.R5 + ctx.R1;
            {
                var _v = ctx.R0;
                ctx.Z = _v == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
            }
            else
            {
                Scheduler.Cycles += 36;
                // Decrement the countdown (adding ~0 subtracts 1), store it, and read it back.
                // Only a step from 1 to 0 calls FUN_037F8860: 5 becomes 4 with no call, and 1
                // becomes 0 with a call.
                ctx.R0 = ctx.R0 + ~0U;
                Memory.Write16(ctx.R1, (ushort)ctx.R0);
                ctx.R0 = Halfword(ctx.R1);
                {
                    var _c = ctx.R0;
                    var _v = 0U;
                    var _r = (uint)(_c - _v);
                    ctx.N = (int)_r < 0;
                    ctx.Z = _r == 0;
                    ctx.C = _c >= _v;
                    ctx.V = (int)((_c ^ _v) & (_c ^ _r)) < 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                }
                else
                {
                    Scheduler.Cycles += 20;
                    // p is reloaded through R4 because R0 held the counter. The callee gets p +
                    // 392 and the word at offset 20 of the record.
                    ctx.R0 = Word(ctx.R4);
                    ctx.R1 = Word(ctx.R1 + 20);
                    ctx.R0 = ctx.R0 + 392;
                    Scheduler.Cycles += 4;
                    ctx.R14 = 0x027f5584; // =41899396
                    Recomp.PushActiveCall(41899396);
                    Funcs.FUN_037F8860(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41899396))
                        return;
                }
            }
            L_027F5584:
            Scheduler.Cycles += 12;
            // Advance the index and loop while R6 < 3 (unsigned, C clear), so records 0, 1 and 2
            // are each visited once per call.
            ctx.R6 = ctx.R6 + 1;
            {
                var _c = ctx.R6;
                var _v = 3U;
                var _r = (uint)(_c - _v);
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _c >= _v;
                ctx.V = (int)((_c ^ _v) & (_c ^ _r)) < 0;
            }
            if (!ctx.C)
            {
                Scheduler.Cycles += 22;
                goto L_027F554C;
            }
            Scheduler.Cycles += 10;
            {
                // Pop the six words pushed on entry, restoring R3–R7 and LR.
                var _A = ctx.R13;
                ctx.R3 = Memory.Read32(_A);
                ctx.R4 = Memory.Read32(_A + 4);
                ctx.R5 = Memory.Read32(_A + 8);
                ctx.R6 = Memory.Read32(_A + 12);
                ctx.R7 = Memory.Read32(_A + 16);
                ctx.R14 = Memory.Read32(_A + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_A, 6);
                ctx.R13 = ctx.R13 + 24;
            }
            {
                // Return through the popped LR as in the other methods. The two loop labels are
                // the only in-range targets accepted; other in-range targets throw JumpError.
                var _T = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_T, (_T & 0x1U) != 0);
                if ((_T & ~1U) != _R14)
                {
                    switch (_T & ~1U)
                    {
                        case 41899340U: goto L_027F554C;
                        case 41899396U: goto L_027F5584;
                    }
                    if ((_T & ~1U) - 41899314U < 102)
                    {
                        throw Recomp.JumpError("FUN_027F5530", 41899412, _T);
                    }
                    uint _J = ctx.R14;
                    Recomp.IndirectJump(ctx, _T);
                    Recomp.TailJump(ctx, _J, _R14);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfU) | ((ctx.R14 & 0x1U) << 5), 0xffU);
        }
    }
}
