/*
 * Emulates a Thumb routine on the shared RecompContext registers and emulated memory. It saves R3,
 * R4, R5 and LR, then reads a pointer from offset 16 of a fixed block, and it returns 0 in R0
 * unless several checks pass. When that pointer is nonzero, it calls a function found through
 * loads from a second fixed block, and the pointer returned in R0 drives the rest. A 22-entry byte
 * table first screens the halfword at pointer+2, and then FUN_0206447C is called. If that returns
 * zero, FUN_02064420 is called only when the halfword at object+4 is 68 or 85. Every exit returns
 * 1 or 0 through the same stack-restoring epilogue, and resume points after each call let an
 * unwinding scheduler re-enter partway through.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02065B6C(RecompContext ctx) {
            Recomp.NoteEntry(33971052);
            // lr keeps the caller's return address with the Thumb bit cleared; each epilogue
            // compares the popped return address against it to tell a plain return from a
            // redirected one.
            uint lr = ctx.R14 & ~(1u);
            // When a resume is pending, the address it names picks the label to continue at, which
            // skips the prologue and its stack push; an address matching none of these falls
            // through to a normal entry.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33971072)) goto _02065B9C;
                if (Recomp.TakePendingResume(33971076)) goto _02065BA0;
                if (Recomp.TakePendingResume(33971078)) goto _02065BA2;
                if (Recomp.TakePendingResume(33971128)) goto _02065BB8;
                if (Recomp.TakePendingResume(33971130)) goto _02065BBA;
                if (Recomp.TakePendingResume(33971138)) goto _02065BC2;
                if (Recomp.TakePendingResume(33971156)) goto _02065BD4;
                if (Recomp.TakePendingResume(33971164)) goto _02065BDC;
                if (Recomp.TakePendingResume(33971174)) goto _02065BE6;
                if (Recomp.TakePendingResume(33971182)) goto _02065BEE;
                if (Recomp.TakePendingResume(33971186)) goto _02065BF2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33971040, 5, true);
            Recomp.NoteBlock(ctx, 33971052);
            // Pending scheduler events run once the accumulated cycles reach NextEvent, before the
            // routine touches memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33971052);
            {
                // Pushes R3, R4, R5 and LR as a 16-byte frame with LR at the highest address; each
                // epilogue pops the same four words at the same offsets, so this layout and those
                // reads must stay in step.
                uint sp = ctx.R13;
                uint ea = sp - 16;
                Memory.Write32(ea, ctx.R3);
                Memory.Write32(ea + 4, ctx.R4);
                Memory.Write32(ea + 8, ctx.R5);
                Memory.Write32(ea + 12, ctx.R14);
                // The discount for storing the four words sequentially is taken back off the cycle
                // count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 4, true);
                ctx.R13 = sp - 16;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33971192);
            // R5 holds a fixed base address for the whole routine; its word at offset 16 is reread
            // after the indirect call, so the routine relies on R5 being unchanged across it.
            ctx.R5 = 35244740u;
            ctx.R1 = Loads.Word(ctx.R5 + 16);
            {
                // Compare with zero, where only Z matters: a null pointer skips the indirect call
                // and takes the path that sets R4 to 0, which then returns 0.
                uint r = ctx.R1; uint v = 0; uint result = (uint)(r - v); ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = (UInt32)r >= (UInt32)v; ctx.V = (((r ^ v) & (r ^ result)) >> 31) == 1;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33971076, true); goto _02065BA0; 
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33971040, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33971196);
            // Double indirection: R0 becomes the word at offset 88 of a second fixed block, R2 the
            // word R0 points at, and the call target is the word at offset 36 of that; R0 is left
            // as the call's first argument.
            ctx.R0 = 35242104u;
            ctx.R0 = Loads.Word(ctx.R0 + 88);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 36);
            uint ptr2 = ctx.R2;
            // R14 carries the address to continue at after the call, with bit 0 set for Thumb.
            ctx.R14 = 33971073u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ptr2, (ptr2 & 1) != 0);
            ctx.R14 = 33971073u;
            Recomp.LookupFunc(ptr2)(ctx);
            // If the callee started an unwind, the routine returns, unless the unwind targets the
            // point right after this call, in which case execution falls into the next label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33971072)) return;
            _02065B9C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33971072, 2, true);
            // The callee's R0 result becomes R4, the object pointer that every later step reads
            // from.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33971078, true); goto _02065BA2; 
            _02065BA0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33971072, 1, true);
            // Reached only when the word at R5+16 was zero, so the check below returns 0.
            ctx.R4 = 0;
            _02065BA2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33971072, 2, true);
            {
                uint r = ctx.R4; uint v = 0; uint result = (uint)(r - v); ctx.Z = result == 0; ctx.C = (UInt32)r >= (UInt32)v; ctx.V = (((r ^ v) & (r ^ result)) >> 31) == 1;
            }
            // A null object from either path leaves through the epilogue that returns 0.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33971186, true); goto _02065BF2; 
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33971072, 6, true);
            // Reloads the pointer at R5+16, takes its halfword at offset 2 and rebases it by 66;
            // R0 is preset to 1 so that out-of-range values keep it.
            ctx.R1 = Loads.Word(ctx.R5 + 16);
            ctx.R0 = 1u;
            ctx.R1 = Loads.Halfword(ctx.R1 + 2);
            ctx.R1 = ctx.R1 - 66u;
            // An unsigned compare against 21 covers both ends. A halfword of 60 gives 60-66, which
            // wraps to 4294967290 and branches with R0 still 1. A halfword of 87 gives exactly 21,
            // which sets Z and still uses the table, so indices 0 to 21 are read.
            uint index = ctx.R1; uint bound = 21u; uint indexDiff = (uint)(index - bound); ctx.Z = indexDiff == 0; ctx.C = (UInt32)index >= (UInt32)bound;
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33971130, true); goto _02065BBA; 
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33971072, 5, true) + CPUTiming.FetchCycles(33971104, 1, true);
            // Reads the table byte for the index from 33971100+6 onward; for a halfword of 70 the
            // index is 4 and the byte comes from 33971110.
            ctx.R1 = ctx.R1 + 33971100u;
            ctx.R1 = Memory.Read8(ctx.R1 + 6);
            // Shifting left and then arithmetic-right by 16 sign-extends from bit 15; a byte read
            // never sets that bit, so the value stays 0 to 255.
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            // The byte is an offset from 33971108: 20 lands on 33971128, which clears R0, and 22
            // lands on 33971130, which keeps R0 at 1.
            uint ptr = 33971108u + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(ptr, true);
            // Only those two targets are handled; any other table byte raises SwitchError rather
            // than jumping anywhere.
            switch (ptr & ~1u) {
            case 33971128: goto _02065BB8;
            case 33971130: goto _02065BBA;
            default: throw Recomp.SwitchError("FUN_02065B6C", 33971104, ptr);
            }
            _02065BB8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33971104, 1, true);
            ctx.R0 = 0;
            _02065BBA:
            Scheduler.Cycles += CPUTiming.FetchCycles(33971104, 2, true);
            {
                uint r = ctx.R0; uint v = 0; uint result = (uint)(r - v); ctx.Z = result == 0; ctx.C = (UInt32)r >= (UInt32)v; ctx.V = (((r ^ v) & (r ^ result)) >> 31) == 1;
            }
            // R0 of 0 here means the table rejected the halfword, and the routine returns 0 right
            // away.
            if (ctx.Z) {
                Scheduler.Cycles += (1 + CPUTiming.FetchCycles(33971104, 1, true) + CPUTiming.FetchCycles(33971136, 1, true));
                {
                    uint result = 0u; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.R0 = result;
                }
                {
                    uint sp = ctx.R13;
                    uint ea = sp;
                    ctx.R3 = Memory.Read32(ea);
                    ctx.R4 = Memory.Read32(ea + 4);
                    ctx.R5 = Memory.Read32(ea + 8);
                    // The popped return address can differ from lr when the stack slot was
                    // changed. It is then matched against this routine's labels, and otherwise
                    // handed to IndirectJump and TailJump instead of a plain return.
                    uint ret = Memory.Read32(ea + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 4, false);
                    ctx.R13 = sp + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
                    if ((ret & ~1u) != lr) {
                        switch (ret & ~1u) {
                        case 33971072: goto _02065B9C;
                        case 33971076: goto _02065BA0;
                        case 33971078: goto _02065BA2;
                        case 33971128: goto _02065BB8;
                        case 33971130: goto _02065BBA;
                        case 33971138: goto _02065BC2;
                        case 33971164: goto _02065BDC;
                        case 33971174: goto _02065BE6;
                        case 33971186: goto _02065BF2;
                        }
                        // A return address that falls in the 146-byte window from 33971054 but
                        // matches no label raises JumpError instead of leaving through
                        // IndirectJump.
                        if ((ret & ~1u) >= (uint)33971054 && (ret & ~1u) - 33971054 < 146) throw Recomp.JumpError("FUN_02065B6C", 33971136, ret);
                        uint tmpLR = ctx.R14;
                        Recomp.IndirectJump(ctx, ret);
                        Recomp.TailJump(ctx, tmpLR, lr);
                    }
                    // The Thumb bit (CPSR bit 5) is taken from bit 0 of the return address.
                    ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((ret & 1) << 5), 0b11111111);
                }
                return;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33971138, true);
            _02065BC2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33971136, 9, true);
            ctx.R3 = 0;
            // The word at sp serves as the stack argument for FUN_0206447C; it is the slot where
            // R3 was pushed, so exits after this point restore R3 as 0.
            Memory.Write32(ctx.R13, ctx.R3);
            // Arguments come from the object in R4: R2 from the halfword at offset 6, R0 from the
            // halfword at offset 4, and R1 from the byte at offset 1.
            ctx.R2 = Loads.Halfword(ctx.R4 + 6);
            ctx.R0 = Loads.Halfword(ctx.R4 + 4);
            ctx.R1 = Memory.Read8(ctx.R4 + 1);
            ctx.R2 = ctx.R2 << 24;
            // Shifting left 24 then right 24 keeps only the low byte of the offset-6 halfword, so
            // 4660 becomes 52; C takes bit 23 of the left-shifted value, the last bit shifted out,
            // and N and Z reflect the byte.
            uint shifted = ctx.R2 >> 24; uint shiftZero = 0; uint shiftResult = (uint)(shifted - shiftZero); ctx.N = (int)shiftResult < 0; ctx.Z = shiftResult == 0; ctx.C = ((ctx.R2 & 8388608) != 0); ctx.R2 = shifted;
            Scheduler.Cycles += CPUTiming.JumpCycles(33965180, true);
            ctx.R14 = 33971157u;
            // PushActiveCall and PopActiveCall bracket the call with its resume address, so an
            // unwind can come back at _02065BD4.
            Recomp.PushActiveCall(33971156);
            Funcs.FUN_0206447C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33971156)) return;
            _02065BD4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33971136, 2, true);
            {
                uint r = ctx.R0; uint v = 0; uint result = (uint)(r - v); ctx.Z = result == 0; ctx.C = (UInt32)r >= (UInt32)v; ctx.V = (((r ^ v) & (r ^ result)) >> 31) == 1;
            }
            // A nonzero result from FUN_0206447C returns 1; zero goes on to the halfword test
            // below.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33971164, true); goto _02065BDC; 
            }
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(33971136, 2, true));
            {
                uint result = 1u; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.R0 = result;
            }
            {
                uint sp = ctx.R13;
                uint ea = sp;
                ctx.R3 = Memory.Read32(ea);
                ctx.R4 = Memory.Read32(ea + 4);
                ctx.R5 = Memory.Read32(ea + 8);
                uint ret = Memory.Read32(ea + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 4, false);
                ctx.R13 = sp + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
                if ((ret & ~1u) != lr) {
                    switch (ret & ~1u) {
                    case 33971072: goto _02065B9C;
                    case 33971076: goto _02065BA0;
                    case 33971078: goto _02065BA2;
                    case 33971128: goto _02065BB8;
                    case 33971130: goto _02065BBA;
                    case 33971138: goto _02065BC2;
                    case 33971164: goto _02065BDC;
                    case 33971174: goto _02065BE6;
                    case 33971186: goto _02065BF2;
                    }
                    if ((ret & ~1u) >= (uint)33971054 && (ret & ~1u) - 33971054 < 146) throw Recomp.JumpError("FUN_02065B6C", 33971162, ret);
                    uint tmpLR = ctx.R14;
                    Recomp.IndirectJump(ctx, ret);
                    Recomp.TailJump(ctx, tmpLR, lr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((ret & 1) << 5), 0b11111111);
            }
            return;
            _02065BDC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33971136, 2, true) + CPUTiming.FetchCycles(33971168, 1, true);
            // The halfword at object+4 is tested twice. The first compare jumps on 68 and the
            // second falls through on 85, so both values reach FUN_02064420 and any other value
            // returns 0.
            ctx.R0 = Loads.Halfword(ctx.R4 + 4);
            {
                uint v = ctx.R0 - 68u; ctx.Z = v == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33971174, true); goto _02065BE6; 
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33971168, 2, true);
            {
                uint r = ctx.R0; uint v = 85u; uint result = (uint)(r - v); ctx.Z = result == 0; ctx.C = (UInt32)r >= (UInt32)v; ctx.V = (((r ^ v) & (r ^ result)) >> 31) == 1;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33971186, true); goto _02065BF2; 
            }
            _02065BE6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33971168, 4, true);
            // FUN_02064420 receives the pointer at R5+16 in R0 and the object in R1; adding zero
            // copies R4 and sets flags, and C is always false for a zero addend.
            ctx.R0 = Loads.Word(ctx.R5 + 16);
            {
                uint rn = ctx.R4; uint op2 = 0; uint result = (uint)(rn + op2); ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = rn > result; ctx.V = (((rn ^ result) & (op2 ^ result)) >> 31) == 1;
                ctx.R1 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33965088, true);
            ctx.R14 = 33971183u;
            Recomp.PushActiveCall(33971182);
            Funcs.FUN_02064420(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33971182)) return;
            _02065BEE:
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(33971168, 2, true));
            {
                // After FUN_02064420 the routine returns 1 regardless of the R0 it produced.
                uint result = 1u; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.R0 = result;
            }
            {
                uint sp = ctx.R13;
                uint ea = sp;
                ctx.R3 = Memory.Read32(ea);
                ctx.R4 = Memory.Read32(ea + 4);
                ctx.R5 = Memory.Read32(ea + 8);
                uint ret = Memory.Read32(ea + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 4, false);
                ctx.R13 = sp + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
                if ((ret & ~1u) != lr) {
                    switch (ret & ~1u) {
                    case 33971072: goto _02065B9C;
                    case 33971076: goto _02065BA0;
                    case 33971078: goto _02065BA2;
                    case 33971128: goto _02065BB8;
                    case 33971130: goto _02065BBA;
                    case 33971138: goto _02065BC2;
                    case 33971164: goto _02065BDC;
                    case 33971174: goto _02065BE6;
                    case 33971186: goto _02065BF2;
                    }
                    if ((ret & ~1u) >= (uint)33971054 && (ret & ~1u) - 33971054 < 146) throw Recomp.JumpError("FUN_02065B6C", 33971184, ret);
                    uint tmpLR = ctx.R14;
                    Recomp.IndirectJump(ctx, ret);
                    Recomp.TailJump(ctx, tmpLR, lr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((ret & 1) << 5), 0b11111111);
            }
            return;
            _02065BF2:
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(33971168, 2, true));
            {
                // Shared exit for a null object and for halfwords other than 68 or 85, returning
                // 0.
                uint result = 0u; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.R0 = result;
            }
            {
                uint sp = ctx.R13;
                uint ea = sp;
                ctx.R3 = Memory.Read32(ea);
                ctx.R4 = Memory.Read32(ea + 4);
                ctx.R5 = Memory.Read32(ea + 8);
                uint ret = Memory.Read32(ea + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 4, false);
                ctx.R13 = sp + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
                if ((ret & ~1u) != lr) {
                    switch (ret & ~1u) {
                    case 33971072: goto _02065B9C;
                    case 33971076: goto _02065BA0;
                    case 33971078: goto _02065BA2;
                    case 33971128: goto _02065BB8;
                    case 33971130: goto _02065BBA;
                    case 33971138: goto _02065BC2;
                    case 33971164: goto _02065BDC;
                    case 33971174: goto _02065BE6;
                    case 33971186: goto _02065BF2;
                    }
                    if ((ret & ~1u) >= (uint)33971054 && (ret & ~1u) - 33971054 < 146) throw Recomp.JumpError("FUN_02065B6C", 33971188, ret);
                    uint tmpLR = ctx.R14;
                    Recomp.IndirectJump(ctx, ret);
                    Recomp.TailJump(ctx, tmpLR, lr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((ret & 1) << 5), 0b11111111);
            }
            return;
        }
    }
}
