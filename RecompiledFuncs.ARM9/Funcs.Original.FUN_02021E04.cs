/*
 * Emulates a Thumb routine at 0x02021E04 on the emulated register context `ctx`, with R0 as the
 * base pointer of a structure (kept in R5). It snapshots a halfword at +0xCC and a byte at +0xC8,
 * then runs a chain of calls: two through function pointers stored in the structure, and direct
 * calls to FUN_0202073C and FUN_0202248C. Any zero result, a changed halfword or a changed
 * zero/nonzero state of the byte ends the chain early. Otherwise it writes a saved word back,
 * stores the result of FUN_020185C8 and FUN_02018580 at +0x168, and updates bits 0x10 and 0x20 of
 * the word at +0x118. Every call is followed by an unwind check, and labelled resume points let a
 * suspended run re-enter mid-routine. Cycles are charged along the way.
 */
using LibRecomp;
using LibRecomp.ARM9;
using System.Runtime.CompilerServices;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02021E04(RecompContext ctx)
            {
                // The entry address 0x02021E04 is passed in decimal form, as are the resume-point
                // addresses below.
                LibRecomp.ARM9.Recomp.NoteEntry(33693188u);
                // Captures the caller's return address, with the Thumb bit cleared, before any
                // call overwrites R14. The epilogue compares the popped PC against it to tell an
                // ordinary return from a jump.
                uint lr = ctx.R14 & ~1u;
                // When a resume is pending, each resume point is offered to TakePendingResume in
                // turn, and the first one it accepts jumps straight past the prologue. If none is
                // accepted, execution falls through to a normal entry. Each decimal value is the
                // address of the label it targets, e.g. 33693232 is 0x02021E30.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33693232u)) goto LAB_02021E30; else if (LibRecomp.ARM9.Recomp.TakePendingResume(33693242u)) goto LAB_02021E3A; else if (LibRecomp.ARM9.Recomp.TakePendingResume(33693270u)) goto LAB_02021E56; else if (LibRecomp.ARM9.Recomp.TakePendingResume(33693278u)) goto LAB_02021E5E; else if (LibRecomp.ARM9.Recomp.TakePendingResume(33693288u)) goto LAB_02021E68; else if (LibRecomp.ARM9.Recomp.TakePendingResume(33693318u)) goto LAB_02021E86; else if (LibRecomp.ARM9.Recomp.TakePendingResume(33693332u)) goto LAB_02021E94; else if (LibRecomp.ARM9.Recomp.TakePendingResume(33693356u)) goto LAB_02021EAC; else if (LibRecomp.ARM9.Recomp.TakePendingResume(33693366u)) goto LAB_02021EB6; else if (LibRecomp.ARM9.Recomp.TakePendingResume(33693402u)) goto LAB_02021EDA; else if (LibRecomp.ARM9.Recomp.TakePendingResume(33693414u)) goto LAB_02021EE6; else if (LibRecomp.ARM9.Recomp.TakePendingResume(33693426u)) goto LAB_02021EF2;
                }

                // Charges instruction fetch time for the entry block, split across the
                // 0x20-aligned regions starting at 0x02021E00 and 0x02021E20.
                Cycles += CPUTiming.FetchCycles(0x02021E00u, 14, true) + CPUTiming.FetchCycles(0x02021E20u, 8, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33693188u);
                // Pending scheduler events run before the routine touches memory once the cycle
                // counter reaches the next event time.
                if (Cycles >= NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33693188u);
                {
                    // Pushes R4–R7 and R14 as a 20-byte block below SP, R4 at the lowest address
                    // and R14 at the highest. The epilogue pops them in the same layout.
                    uint _sp = ctx.R13;
                    uint _sa = _sp - 20u;
                    Write32(_sa, ctx.R4);
                    Write32(_sa + 4u, ctx.R5);
                    Write32(_sa + 8u, ctx.R6);
                    Write32(_sa + 12u, ctx.R7);
                    Write32(_sa + 16u, ctx.R14);
                    Cycles -= CPUTiming.SequentialSaving(_sa, 5, true);
                    ctx.R13 = _sp - 20u;
                }
                // Reserves a second 20-byte frame for locals. The halfword snapshot goes at +0, a
                // saved word at +4 (also copied to +16), zero at +8, and the word from structure
                // offset 0x150 at +12.
                ctx.R13 -= 20u;
                // 0x15 << 4 gives R4 = 0x150, the offset from which the other structure offsets in
                // this routine are derived.
                ctx.R4 = 0x15u;
                ctx.R4 <<= 4;
                ctx.R5 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R4);
                ctx.R3 = ctx.R4;
                Write32(ctx.R13 + 12u, ctx.R0);
                // 0x150 - 4 = 0x14C. This word is saved in two local slots and written back to the
                // same offset later at LAB_02021E94.
                ctx.R0 = ctx.R4 - 4u;
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                ctx.R6 = ctx.R4;
                Write32(ctx.R13 + 16u, ctx.R0);
                Write32(ctx.R13 + 4u, ctx.R0);
                // R0 stays zero and is the first argument of the indirect call below.
                ctx.R0 = 0x0u;
                Write32(ctx.R13 + 8u, ctx.R0);
                ctx.R3 -= 8u;
                {
                    // Subtraction with full NZCV flags: R6 = 0x150 - 12 = 0x144. The next load
                    // then replaces R6 with the function pointer stored at that offset.
                    uint _l = ctx.R6;
                    uint _r = 12u;
                    uint _res = _l - _r;
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0u;
                    ctx.C = _l >= _r;
                    ctx.V = (int)((_l ^ _r) & (_l ^ _res)) < 0;
                    ctx.R6 = _res;
                }
                // R3 = word at offset 0x148 (0x150 - 8), passed as the fourth argument.
                ctx.R3 = Loads.Word(ctx.R5 + ctx.R3);
                ctx.R6 = Loads.Word(ctx.R5 + ctx.R6);
                // R1 and R2 point at the local slots +12 and +4, so the callee can read or update
                // those values through them.
                ctx.R1 = ctx.R13 + 12u;
                ctx.R2 = ctx.R13 + 4u;
                {
                    uint _t = ctx.R6;
                    // Return address 0x02021E30 with bit 0 set, marking a Thumb return.
                    ctx.R14 = 0x2021E31u;
                    Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0u);
                }
                ctx.R14 = 0x2021E31u;
                // LookupFunc resolves the address held in R6 to a handler and invokes it on the
                // same context.
                LibRecomp.ARM9.Recomp.LookupFunc(ctx.R6)(ctx);
                // If an unwind is in progress and this point cannot take the resume, the routine
                // returns at once without running its epilogue.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33693232u)) return;

                LAB_02021E30:
                Cycles += CPUTiming.FetchCycles(0x02021E20u, 2, true);
                {
                    uint _l = ctx.R0;
                    uint _r = 0u;
                    uint _res = _l - _r;
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0u;
                    ctx.C = _l >= _r;
                    ctx.V = (int)((_l ^ _r) & (_l ^ _res)) < 0;
                }
                // A zero result from the first indirect call skips all remaining work and goes
                // straight to the epilogue.
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02021EF2u, true);
                    goto LAB_02021EF2;
                }
                Cycles += CPUTiming.FetchCycles(0x02021E20u, 3, true);
                // Passes the word saved from offset 0x14C to FUN_0202073C. The direct call is
                // bracketed by Push/PopActiveCall with its return point.
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                Cycles += CPUTiming.JumpCycles(0x0202073Cu, true);
                ctx.R14 = 0x2021E3Bu;
                LibRecomp.ARM9.Recomp.PushActiveCall(33693242u);
                Funcs.FUN_0202073C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33693242u)) return;

                LAB_02021E3A:
                Cycles += CPUTiming.FetchCycles(0x02021E20u, 2, true);
                {
                    // Adding zero copies R0 into R7 while setting flags. R7 is callee-saved, so
                    // the pointer survives the later calls.
                    uint _l = ctx.R0;
                    uint _r = 0u;
                    uint _res = _l + _r;
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0u;
                    ctx.C = _res < _l;
                    ctx.V = (int)((_l ^ _res) & (_r ^ _res)) < 0;
                    ctx.R7 = _res;
                }
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02021EF2u, true);
                    goto LAB_02021EF2;
                }
                Cycles += CPUTiming.FetchCycles(0x02021E20u, 1, true) + CPUTiming.FetchCycles(0x02021E40u, 11, true);
                ctx.R0 = ctx.R5;
                ctx.R0 += 0xC8u;
                // R6 keeps a snapshot of the byte at +0xC8 across the following calls. It is
                // compared with a fresh read further down.
                ctx.R6 = Read8(ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 += 0xCCu;
                ctx.R0 = Loads.Halfword(ctx.R0);
                ctx.R1 = ctx.R4;
                // R1 = 0x150 + 0x20 = 0x170, the offset of the function pointer called next with
                // R0 = the structure base.
                ctx.R1 += 0x20u;
                // The halfword at +0xCC is saved at SP+0 so it can be checked for change after the
                // next three calls.
                Write32(ctx.R13, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R1);
                {
                    uint _l = ctx.R5;
                    uint _r = 0x0u;
                    uint _res = _l + _r;
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0u;
                    ctx.C = _res < _l;
                    ctx.V = (int)((_l ^ _res) & (_r ^ _res)) < 0;
                    ctx.R0 = _res;
                }
                {
                    uint _t = ctx.R1;
                    ctx.R14 = 0x2021E57u;
                    Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0u);
                }
                ctx.R14 = 0x2021E57u;
                LibRecomp.ARM9.Recomp.LookupFunc(ctx.R1)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33693270u)) return;

                LAB_02021E56:
                Cycles += CPUTiming.FetchCycles(0x02021E40u, 4, true);
                // R1 = the first word at the address returned by FUN_0202073C.
                ctx.R1 = Loads.Word(ctx.R7);
                {
                    uint _l = ctx.R5;
                    uint _r = 0x0u;
                    uint _res = _l + _r;
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0u;
                    ctx.C = _res < _l;
                    ctx.V = (int)((_l ^ _res) & (_r ^ _res)) < 0;
                    ctx.R0 = _res;
                }
                Cycles += CPUTiming.JumpCycles(0x0202248Cu, true);
                ctx.R14 = 0x2021E5Fu;
                LibRecomp.ARM9.Recomp.PushActiveCall(33693278u);
                Funcs.FUN_0202248C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33693278u)) return;

                LAB_02021E5E:
                Cycles += CPUTiming.FetchCycles(0x02021E40u, 1, true) + CPUTiming.FetchCycles(0x02021E60u, 4, true);
                // R4 becomes 0x150 + 0x1C = 0x16C, the offset of the next function pointer. R4
                // keeps this value until LAB_02021E94 reloads it.
                ctx.R4 += 0x1Cu;
                ctx.R1 = Loads.Word(ctx.R7);
                ctx.R2 = Loads.Word(ctx.R5 + ctx.R4);
                {
                    uint _l = ctx.R5;
                    uint _r = 0x0u;
                    uint _res = _l + _r;
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0u;
                    ctx.C = _res < _l;
                    ctx.V = (int)((_l ^ _res) & (_r ^ _res)) < 0;
                    ctx.R0 = _res;
                }
                {
                    uint _t = ctx.R2;
                    ctx.R14 = 0x2021E69u;
                    Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0u);
                }
                ctx.R14 = 0x2021E69u;
                LibRecomp.ARM9.Recomp.LookupFunc(ctx.R2)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33693288u)) return;

                LAB_02021E68:
                Cycles += CPUTiming.FetchCycles(0x02021E60u, 2, true);
                {
                    uint _l = ctx.R0;
                    uint _r = 0x0u;
                    uint _res = _l - _r;
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0u;
                    ctx.C = _l >= _r;
                    ctx.V = (int)((_l ^ _r) & (_l ^ _res)) < 0;
                }
                // A zero result from the pointer at 0x16C ends the routine.
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02021EF2u, true);
                    goto LAB_02021EF2;
                }
                Cycles += CPUTiming.FetchCycles(0x02021E60u, 6, true);
                ctx.R0 = ctx.R5;
                ctx.R0 += 0xCCu;
                ctx.R1 = Loads.Halfword(ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13);
                {
                    uint _l = ctx.R0;
                    uint _r = ctx.R1;
                    uint _res = _l - _r;
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0u;
                    ctx.C = _l >= _r;
                    ctx.V = (int)((_l ^ _r) & (_l ^ _res)) < 0;
                }
                // If the halfword at +0xCC no longer equals the snapshot at SP+0, the routine
                // exits without further changes.
                if (!ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02021EF2u, true);
                    goto LAB_02021EF2;
                }
                Cycles += CPUTiming.FetchCycles(0x02021E60u, 2, true);
                {
                    uint _l = ctx.R6;
                    ctx.Z = _l == 0u;
                }
                // The next checks compare the byte snapshot in R6 with a fresh read of +0xC8. Only
                // matching zero/nonzero states continue. For example, snapshot 0 with fresh read 3
                // exits here, while snapshot 1 with fresh read 3 continues.
                if (!ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02021E86u, true);
                    goto LAB_02021E86;
                }
                Cycles += CPUTiming.FetchCycles(0x02021E60u, 2, true) + CPUTiming.FetchCycles(0x02021E80u, 3, true);
                ctx.R0 = ctx.R5;
                ctx.R0 += 0xC8u;
                ctx.R0 = Read8(ctx.R0);
                {
                    uint _l = ctx.R0;
                    uint _r = 0x0u;
                    uint _res = _l - _r;
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0u;
                    ctx.C = _l >= _r;
                    ctx.V = (int)((_l ^ _r) & (_l ^ _res)) < 0;
                }
                // Snapshot was zero but the byte is now nonzero, so the routine exits.
                if (!ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02021EF2u, true);
                    goto LAB_02021EF2;
                }
                LAB_02021E86:
                Cycles += CPUTiming.FetchCycles(0x02021E80u, 2, true);
                {
                    uint _l = ctx.R6;
                    ctx.Z = _l == 0u;
                }
                // Both the snapshot and the fresh read were zero, so it continues to LAB_02021E94.
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02021E94u, true);
                    goto LAB_02021E94;
                }
                Cycles += CPUTiming.FetchCycles(0x02021E80u, 5, true);
                ctx.R0 = ctx.R5;
                ctx.R0 += 0xC8u;
                ctx.R0 = Read8(ctx.R0);
                {
                    uint _l = ctx.R0;
                    uint _r = 0x0u;
                    uint _res = _l - _r;
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0u;
                    ctx.C = _l >= _r;
                    ctx.V = (int)((_l ^ _r) & (_l ^ _res)) < 0;
                }
                // Snapshot was nonzero but the byte is now zero, so the routine exits.
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02021EF2u, true);
                    goto LAB_02021EF2;
                }
                LAB_02021E94:
                Cycles += CPUTiming.FetchCycles(0x02021E80u, 6, true) + CPUTiming.FetchCycles(0x02021EA0u, 6, true);
                // 0x53 << 2 = 0x14C: the word saved at SP+4 is written back to the offset it was
                // loaded from. R4 stays 0x14C for the offsets derived below.
                ctx.R4 = 0x53u;
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                ctx.R4 <<= 2;
                Write32(ctx.R5 + ctx.R4, ctx.R0);
                ctx.R0 = ctx.R5;
                {
                    uint _l = ctx.R0;
                    uint _r = 0xCCu;
                    uint _res = _l + _r;
                    ctx.C = _res < _l;
                    ctx.V = (int)((_l ^ _res) & (_r ^ _res)) < 0;
                    ctx.R0 = _res;
                }
                ctx.R0 = Loads.Halfword(ctx.R0);
                // R2 comes from the local slot at SP+8, zeroed before the first indirect call. R1
                // and R3 are zero.
                ctx.R2 = Loads.Word(ctx.R13 + 8u);
                ctx.R1 = 0x0u;
                {
                    uint _res = 0u;
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0u;
                    ctx.R3 = _res;
                }
                // The false argument marks a non-Thumb target, as bit 0 of the address does in the
                // indirect calls.
                Cycles += CPUTiming.JumpCycles(0x020185C8u, false);
                ctx.R14 = 0x2021EADu;
                LibRecomp.ARM9.Recomp.PushActiveCall(33693356u);
                Funcs.FUN_020185C8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33693356u)) return;

                LAB_02021EAC:
                Cycles += CPUTiming.FetchCycles(0x02021EA0u, 5, true);
                // R2 = 0xFA << 2 = 1000. R0 and R1 carry over from FUN_020185C8 into FUN_02018580.
                ctx.R2 = 0xFAu;
                {
                    uint _l = ctx.R2;
                    int _r = 2;
                    uint _res = _l << _r;
                    // Carry is the last bit shifted out, bit 30 of the original value for a shift
                    // of 2.
                    ctx.C = (_l & (1u << (32 - _r))) != 0u;
                    ctx.R2 = _res;
                }
                {
                    uint _res = 0u;
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0u;
                    ctx.R3 = _res;
                }
                Cycles += CPUTiming.JumpCycles(0x02018580u, false);
                ctx.R14 = 0x2021EB7u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33693366u);
                Funcs.FUN_02018580(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33693366u)) return;

                LAB_02021EB6:
                Cycles += CPUTiming.FetchCycles(0x02021EA0u, 5, true);
                ctx.R1 = ctx.R4;
                ctx.R1 += 0x1Cu;
                // The result of FUN_02018580 is stored at 0x14C + 0x1C = 0x168, whether it is zero
                // or not.
                Write32(ctx.R5 + ctx.R1, ctx.R0);
                {
                    uint _l = ctx.R0;
                    uint _r = 0x0u;
                    uint _res = _l - _r;
                    ctx.Z = _res == 0u;
                    ctx.V = (int)((_l ^ _r) & (_l ^ _res)) < 0;
                }
                // A zero result, or a byte at +0xC8 other than 2, leads to LAB_02021EDA, which
                // clears bit 0x10.
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02021EDAu, true);
                    goto LAB_02021EDA;
                }
                Cycles += CPUTiming.FetchCycles(0x02021EC0u, 5, true);
                ctx.R0 = ctx.R5;
                ctx.R0 += 0xC8u;
                ctx.R0 = Read8(ctx.R0);
                {
                    uint _l = ctx.R0;
                    uint _r = 0x2u;
                    uint _res = _l - _r;
                    ctx.Z = _res == 0u;
                    ctx.V = (int)((_l ^ _r) & (_l ^ _res)) < 0;
                }
                if (!ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02021EDAu, true);
                    goto LAB_02021EDA;
                }
                Cycles += CPUTiming.FetchCycles(0x02021EC0u, 8, true);
                ctx.R0 = ctx.R4;
                // 0x14C - 0x34 = 0x118, the same word LAB_02021EDA addresses as 0x46 << 2. This
                // path sets bit 0x10 there.
                ctx.R0 -= 0x34u;
                ctx.R1 = Loads.Word(ctx.R5 + ctx.R0);
                ctx.R0 = 0x10u;
                ctx.R0 = ctx.R0 | ctx.R1;
                {
                    uint _l = ctx.R4;
                    uint _r = 52u;
                    uint _res = _l - _r;
                    ctx.V = (int)((_l ^ _r) & (_l ^ _res)) < 0;
                    ctx.R4 = _res;
                }
                // R4 now holds 0x118, so the store goes back to the word just read.
                Write32(ctx.R5 + ctx.R4, ctx.R0);
                Cycles += CPUTiming.JumpCycles(0x02021EE6u, true);
                goto LAB_02021EE6;
                LAB_02021EDA:
                Cycles += CPUTiming.FetchCycles(0x02021EC0u, 3, true) + CPUTiming.FetchCycles(0x02021EE0u, 3, true);
                // 0x46 << 2 = 0x118: bit 0x10 is cleared when the result was zero or the byte at
                // +0xC8 was not 2.
                ctx.R1 = 0x46u;
                ctx.R1 <<= 2;
                ctx.R2 = Loads.Word(ctx.R5 + ctx.R1);
                ctx.R0 = 0x10u;
                ctx.R2 = ctx.R2 & ~ctx.R0;
                Write32(ctx.R5 + ctx.R1, ctx.R2);
                LAB_02021EE6:
                Cycles += CPUTiming.FetchCycles(0x02021EE0u, 6, true);
                // Both the set and the clear paths reach here, so bit 0x20 of the word at 0x118 is
                // cleared whenever execution gets past the checks.
                ctx.R1 = 0x46u;
                {
                    uint _l = ctx.R1;
                    int _r = 2;
                    uint _res = _l << _r;
                    ctx.C = (_l & (1u << (32 - _r))) != 0u;
                    ctx.R1 = _res;
                }
                ctx.R2 = Loads.Word(ctx.R5 + ctx.R1);
                ctx.R0 = 0x20u;
                {
                    uint _l = ctx.R2;
                    uint _r = ctx.R0;
                    uint _res = _l & ~_r;
                    ctx.N = (int)_res < 0;
                    ctx.Z = _res == 0u;
                    ctx.R2 = _res;
                }
                Write32(ctx.R5 + ctx.R1, ctx.R2);
                LAB_02021EF2:
                Cycles += 1 + CPUTiming.FetchCycles(0x02021EE0u, 2, true);
                // Releases the locals frame first, so the pop reads the block pushed in the
                // prologue.
                ctx.R13 += 20u;
                uint _pc;
                {
                    uint _sp = ctx.R13;
                    uint _sa = _sp;
                    ctx.R4 = Read32(_sa);
                    ctx.R5 = Read32(_sa + 4u);
                    ctx.R6 = Read32(_sa + 8u);
                    ctx.R7 = Read32(_sa + 12u);
                    // The saved R14 is popped as the next PC rather than restored into R14.
                    _pc = Read32(_sa + 16u);
                    Cycles -= CPUTiming.SequentialSaving(_sa, 5, false);
                    ctx.R13 = _sp + 20u;
                }
                // Bit 0 of the popped address selects Thumb or ARM timing for the jump.
                Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0u);
                uint _target = _pc & ~1u;
                // The popped address equals the caller's return address only on an ordinary return.
                // Bit 0 is cleared on both sides, so Thumb and ARM callers compare alike. The Thumb
                // state bit (0x20 in CPSR) is then set from bit 0 of the popped address.
                if (_target == lr) { ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_pc & 1u) << 5), 0xFF); return; }
                // A popped address that is a label inside this routine continues there instead of
                // returning.
                switch (_target)
                {
                    case 0x02021E30u: goto LAB_02021E30;
                    case 0x02021E56u: goto LAB_02021E56;
                    case 0x02021E68u: goto LAB_02021E68;
                    case 0x02021E86u: goto LAB_02021E86;
                    case 0x02021E94u: goto LAB_02021E94;
                    case 0x02021EDAu: goto LAB_02021EDA;
                    case 0x02021EE6u: goto LAB_02021EE6;
                    case 0x02021EF2u: goto LAB_02021EF2;
                }
                // Unsigned subtraction makes addresses below 0x02021E06 wrap to large values. Only
                // targets from 0x02021E06 to 0x02021EF5 that are not a label above raise a
                // JumpError.
                if (_target - 0x02021E06u < 0xF0u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02021E04", 0x02021EF4u, _pc);
                // R14 is captured before IndirectJump runs and is passed with the entry return
                // address to TailJump.
                var _clr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _pc);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _clr, lr);
                // After the hand-off, the Thumb state bit is set from bit 0 of the popped address,
                // as on the ordinary return.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_pc & 1u) << 5), 0xFF);
            }
        }
    }
}
