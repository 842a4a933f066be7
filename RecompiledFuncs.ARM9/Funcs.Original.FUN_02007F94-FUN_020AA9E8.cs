/*
 * Four ARM9 guest routines run here as C# over one shared RecompContext, whose registers and N, Z,
 * C, V flags stand in for the CPU, while Memory and Loads stand in for its address space. Each
 * routine first checks for a pending resume. It then charges fetch cycles to Scheduler.Cycles,
 * records the block, services events once Cycles reaches NextEvent, and pushes its saved registers
 * onto the emulated stack. Calls to other routines are bracketed by PushActiveCall and
 * PopActiveCall, and each return site is a label that a later resume can jump to. Every routine
 * ends by popping its return address and then returning, branching inside itself, or handing off
 * through IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static unsafe partial class Original
    {
        /// <summary>
        /// Picks a result from R1. R1 = 1 gives R0 = 4. R1 = 9 calls FUN_020099AC and R1 = 10 calls
        /// FUN_020099F4, each with the zero-extended low half of the word at 0x02115c18 + 4 in R0,
        /// and both then give R0 = 0. Any other value gives R0 = 0x102. R3 and the link register
        /// stay on the stack for the whole body and are restored by whichever exit runs.
        /// </summary>
        public static void FUN_02007F94(RecompContext ctx)
        {
            // NoteEntry runs before the resume check, so it is recorded for resumed entries as
            // well as fresh calls.
            NoteEntry((uint)0x02007f94);
            // This is the caller's return address with bit 0 cleared; each exit compares the
            // popped address against it to tell an ordinary return from a jump elsewhere.
            uint __tailDest = ctx.R14 & 0xFFFFFFFEu;
            // Each TakePendingResume test names one label in this routine, and a true result jumps
            // straight there. That skips the entry cycle charge, the event check and the push;
            // every listed label lies after the push, so the code reached there expects the pushed
            // frame to be in place.
            if (HasPendingResume)
            {
                if (TakePendingResume((uint)0x02007fa4)) goto L_02007fa4;
                if (TakePendingResume((uint)0x02007fb0)) goto L_02007fb0;
                if (TakePendingResume((uint)0x02007fb4)) goto L_02007fb4;
                if (TakePendingResume((uint)0x02007fc0)) goto L_02007fc0;
                if (TakePendingResume((uint)0x02007fc4)) goto L_02007fc4;
                if (TakePendingResume((uint)0x02007fc8)) goto L_02007fc8;
            }
            
            // Charges three instructions against 0x02007f80; the event check follows so that
            // events whose time has come are handled before the body touches registers or memory.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007f80, 3, true);
            NoteBlock(ctx, 0x02007f94);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02007f94);
            // Pushes two words, R3 at SP - 8 and the return address at SP - 4, which is the layout
            // every pop below reads back.
            uint _entrySp = ctx.R13;
            ctx.R13 -= 8;
            Memory.Write32((uint)(_entrySp - 8), ctx.R3);
            Memory.Write32((uint)(_entrySp - 4), ctx.R14);
            // The push counts as a sequential run of two word stores, so the SequentialSaving
            // amount is subtracted from the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
            ctx.R13 = _entrySp - 8;
            
            {
                // Compares R1 with 1 as a subtraction that only sets flags. V is set when the
                // operands differ in sign and the result's sign differs from R1's; for example, R1
                // = 0x80000000 gives 0x7FFFFFFF with V set.
                uint _op0 = (uint)(ctx.R1);
                uint _op1 = (uint)(1);
                uint _res = _op0 - _op1;
                ctx.Z = _res == 0;
                ctx.C = _op0 >= _op1;
                ctx.V = (int)((_op0 ^ _op1) & (_op0 ^ _res)) < 0;
            }            if (ctx.Z)
            {
                // When R1 == 1, the branch cost is added and control goes straight to the exit
                // that returns 4.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007fc4, true);
                goto L_02007fc4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007f80, 2, true);
            
            {
                // Compares R1 with 9 but writes only Z and V, so C keeps the value from the
                // compare with 1 and N keeps its value from before entry.
                uint _op0 = (uint)(ctx.R1);
                uint _op1 = (uint)(9);
                uint _res = _op0 - _op1;
                ctx.Z = _res == 0;
                ctx.V = (int)((_op0 ^ _op1) & (_op0 ^ _res)) < 0;
            }            if (ctx.Z)
            {
                // When R1 == 9, only the branch cost is added; control then leaves the if/else and
                // falls into L_02007fa4 directly below.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007fa4, true);
            }
            else
            {
                // On a mismatch, the two instructions up to the next test are charged, one against
                // each fetch address.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007f80, 1, true) + CPUTiming.FetchCycles(0x02007fa0, 1, true);
                
                {
                    // Compares R1 with 10, this time setting all four flags.
                    uint _op0 = (uint)(ctx.R1);
                    uint _op1 = (uint)(10);
                    uint _res = _op0 - _op1;
                    ctx.N = ((int)_res < 0);
                    ctx.Z = _res == 0;
                    ctx.C = _op0 >= _op1;
                    ctx.V = (int)((_op0 ^ _op1) & (_op0 ^ _res)) < 0;
                }                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02007fb4, true);
                    goto L_02007fb4;
                }
                // Any R1 other than 1, 9 and 10 ends here, paying for the failed test and for the
                // branch to the exit that returns 0x102.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007fa0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007fc8, true);
                goto L_02007fc8;
            }
        // Reached when R1 == 9, or through a resume or a popped address equal to 0x02007fa4.
        L_02007fa4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007fa0, 6, true);
            // R0 receives its constant directly, but the cost of reading it as a word from
            // 0x02007fcc is still charged.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02007fcc);
            ctx.R0 = 0x02115c18;
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            // A left shift by 16 followed by the logical right shift below keeps only the low 16
            // bits. For example, a loaded 0x12345678 becomes 0x56780000 and then 0x5678.
            ctx.R0 = (uint)(ctx.R0 << 16);
            {
                uint _res = (uint)(ctx.R0 >> 16);
                ctx.N = ((int)_res < 0);
                ctx.Z = _res == 0;
                // C is taken from bit 15 of the shifted value; the left shift by 16 zeroed those
                // low bits, so C ends clear here.
                ctx.C = ((ctx.R0 & 0x8000) != 0);
                ctx.R0 = _res;
            }            Scheduler.Cycles += CPUTiming.JumpCycles(0x020099ac, true);
            // The return address has bit 0 set to mark a Thumb caller and points at L_02007fb0
            // below.
            ctx.R14 = 0x02007fb1;
            // PushActiveCall records 0x02007fb0 as the live return site while the callee runs, and
            // PopActiveCall removes it afterwards; the two are paired around every call in this
            // file.
            PushActiveCall(0x02007fb0);
            Funcs.FUN_020099AC(ctx);
            PopActiveCall();
            // If the callee is unwinding and TryResumeAt does not accept this site, the routine
            // returns at once and the unwinding passes on to its own caller. Otherwise execution
            // continues at the label below.
            if (IsUnwinding && !TryResumeAt(0x02007fb0)) return;
            
        L_02007fb0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02007fa0, 2, true);
            // Both the 9 and the 10 paths return 0, with N cleared and Z set, as a flag-setting
            // move of zero leaves them.
            ctx.R0 = 0;
            ctx.N = ((int)ctx.R0 < 0);
            ctx.Z = ctx.R0 == 0;
            {
                // Pops R3 and the return address from the two words pushed on entry, then releases
                // those eight bytes.
                uint _sp = ctx.R13;
                ctx.R3 = Memory.Read32(_sp);
                uint _pc = Memory.Read32(_sp + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
                ctx.R13 = _sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0);
                // A popped address equal to the caller's return address is an ordinary return. Only
                // CPSR bit 5, the Thumb state bit, is rewritten, and it is taken from bit 0 of the
                // popped address.
                if ((_pc & 0xFFFFFFFEu) == __tailDest) { ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_pc & 1u) << 5, 0xFF); return; }
                // A popped address that matches one of this routine's branch targets continues
                // here instead of leaving; bit 0 is ignored for the match.
                switch (_pc & 0xFFFFFFFEu)
                {
                    case 0x02007fa4: goto L_02007fa4;
                    case 0x02007fb4: goto L_02007fb4;
                    case 0x02007fc4: goto L_02007fc4;
                    case 0x02007fc8: goto L_02007fc8;
                }
                // Any other address inside the routine's span, 0x02007f96 to 0x02007fd3, has no
                // label, so it raises JumpError with the routine name, this exit's address
                // 0x02007fb2 and the target.
                if ((_pc & 0xFFFFFFFEu) >= 0x02007f96 && (_pc & 0xFFFFFFFEu) <= 0x02007fd3) throw JumpError("FUN_02007F94", 0x02007fb2, _pc);
                // Addresses outside the routine run through IndirectJump. TailJump then receives
                // the R14 value read before that call together with __tailDest, and finally the
                // Thumb bit is set from bit 0 of the popped address.
                uint __ret = ctx.R14;
                IndirectJump(ctx, _pc);
                TailJump(ctx, __ret, __tailDest);
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_pc & 1u) << 5, 0xFF);
                return;
            }
        // Repeats the L_02007fa4 sequence for R1 == 10, but calls FUN_020099F4 and resumes at
        // 0x02007fc0.
        L_02007fb4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007fa0, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02007fcc);
            ctx.R0 = 0x02115c18;
            ctx.R0 = Loads.Word(ctx.R0 + 4u);
            ctx.R0 = (uint)(ctx.R0 << 16);
            {
                uint _res = (uint)(ctx.R0 >> 16);
                ctx.N = ((int)_res < 0);
                ctx.Z = _res == 0;
                ctx.C = ((ctx.R0 & 0x8000) != 0);
                ctx.R0 = _res;
            }            Scheduler.Cycles += CPUTiming.JumpCycles(0x020099f4, true);
            ctx.R14 = 0x02007fc1;
            PushActiveCall(0x02007fc0);
            Funcs.FUN_020099F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02007fc0)) return;
            
        // Returns 0 through the same pop and dispatch as the R1 == 9 path; only the fetch base and
        // the JumpError site differ.
        L_02007fc0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02007fc0, 2, true);
            ctx.R0 = 0;
            ctx.N = ((int)ctx.R0 < 0);
            ctx.Z = ctx.R0 == 0;
            {
                uint _sp = ctx.R13;
                ctx.R3 = Memory.Read32(_sp);
                uint _pc = Memory.Read32(_sp + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
                ctx.R13 = _sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0);
                if ((_pc & 0xFFFFFFFEu) == __tailDest) { ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_pc & 1u) << 5, 0xFF); return; }
                switch (_pc & 0xFFFFFFFEu)
                {
                    case 0x02007fa4: goto L_02007fa4;
                    case 0x02007fb4: goto L_02007fb4;
                    case 0x02007fc4: goto L_02007fc4;
                    case 0x02007fc8: goto L_02007fc8;
                }
                if ((_pc & 0xFFFFFFFEu) >= 0x02007f96 && (_pc & 0xFFFFFFFEu) <= 0x02007fd3) throw JumpError("FUN_02007F94", 0x02007fc2, _pc);
                uint __ret = ctx.R14;
                IndirectJump(ctx, _pc);
                TailJump(ctx, __ret, __tailDest);
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_pc & 1u) << 5, 0xFF);
                return;
            }
        // The R1 == 1 path returns 4 without making any call.
        L_02007fc4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02007fc0, 2, true);
            ctx.R0 = 0x00000004;
            ctx.N = ((int)ctx.R0 < 0);
            ctx.Z = ctx.R0 == 0;
            {
                uint _sp = ctx.R13;
                ctx.R3 = Memory.Read32(_sp);
                uint _pc = Memory.Read32(_sp + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
                ctx.R13 = _sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0);
                if ((_pc & 0xFFFFFFFEu) == __tailDest) { ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_pc & 1u) << 5, 0xFF); return; }
                switch (_pc & 0xFFFFFFFEu)
                {
                    case 0x02007fa4: goto L_02007fa4;
                    case 0x02007fb4: goto L_02007fb4;
                    case 0x02007fc4: goto L_02007fc4;
                    case 0x02007fc8: goto L_02007fc8;
                }
                if ((_pc & 0xFFFFFFFEu) >= 0x02007f96 && (_pc & 0xFFFFFFFEu) <= 0x02007fd3) throw JumpError("FUN_02007F94", 0x02007fc6, _pc);
                uint __ret = ctx.R14;
                IndirectJump(ctx, _pc);
                TailJump(ctx, __ret, __tailDest);
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_pc & 1u) << 5, 0xFF);
                return;
            }
        // Every path through this body returns, throws or jumps to a label, so the loop never
        // repeats by itself; the body runs once each time control arrives here.
        L_02007fc8:
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02007fc0, 2, true);
                // The 0x102 result is charged as a word read from 0x02007fd0 even though R0 is set
                // directly.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02007fd0);
                ctx.R0 = 0x00000102;
                {
                    uint _sp = ctx.R13;
                    ctx.R3 = Memory.Read32(_sp);
                    uint _pc = Memory.Read32(_sp + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
                    ctx.R13 = _sp + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0);
                    if ((_pc & 0xFFFFFFFEu) == __tailDest) { ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_pc & 1u) << 5, 0xFF); return; }
                    switch (_pc & 0xFFFFFFFEu)
                    {
                        case 0x02007fa4: goto L_02007fa4;
                        case 0x02007fb4: goto L_02007fb4;
                        case 0x02007fc4: goto L_02007fc4;
                        case 0x02007fc8: goto L_02007fc8;
                    }
                    if ((_pc & 0xFFFFFFFEu) >= 0x02007f96 && (_pc & 0xFFFFFFFEu) <= 0x02007fd3) throw JumpError("FUN_02007F94", 0x02007fca, _pc);
                    uint __ret = ctx.R14;
                    IndirectJump(ctx, _pc);
                    TailJump(ctx, __ret, __tailDest);
                    ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_pc & 1u) << 5, 0xFF);
                    return;
                }
            } while (true);
        }

        /// <summary>
        /// Takes an object pointer in R0 and stores 0x02109e44 into its first word. Unless bit 31
        /// of the word at +4 is set, it calls FUN_020ABB38 with R0 = (word at +0x14) + 0x44 and R1
        /// = the object. It then calls FUN_020A4648 on object + 0x18 and FUN_020A8E5C on the
        /// object, and returns the same pointer in R0. R4 carries the pointer across the calls, so
        /// it is saved on entry and restored on exit.
        /// </summary>
        public static void FUN_020AA994(RecompContext ctx)
        {
            NoteEntry((uint)0x020aa994);
            uint __tailDest = ctx.R14 & 0xFFFFFFFEu;
            // The three resume points are the return sites of the three calls; the first,
            // L_020aa9b0, is also where the bit-31 test skips to.
            if (HasPendingResume)
            {
                if (TakePendingResume((uint)0x020aa9b0)) goto L_020aa9b0;
                if (TakePendingResume((uint)0x020aa9b8)) goto L_020aa9b8;
                if (TakePendingResume((uint)0x020aa9be)) goto L_020aa9be;
            }
            
            // Charges nine instructions before the event check: six counted at 0x020aa980 and
            // three at 0x020aa9a0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020aa980, 6, true) + CPUTiming.FetchCycles(0x020aa9a0, 3, true);
            NoteBlock(ctx, 0x020aa994);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x020aa994);
            uint _entrySp = ctx.R13;
            ctx.R13 -= 8;
            Memory.Write32((uint)(_entrySp - 8), ctx.R4);
            Memory.Write32((uint)(_entrySp - 4), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
            ctx.R13 = _entrySp - 8;
            // The pointer moves to R4 because R0 and R1 are overwritten to set up the calls below.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020aa9c4);
            // The constant's cost is charged as a word read at 0x020aa9c4. R1 takes the word at
            // offset 4 before the constant is written to offset 0.
            ctx.R0 = 0x02109e44;
            ctx.R1 = Loads.Word(ctx.R4 + 4u);
            Memory.Write32(ctx.R4, ctx.R0);
            
            // Tests bit 31 by ANDing with 0x80000000. Only Z is updated, and R0 keeps the masked
            // value, which is either 0 or 0x80000000.
            ctx.R0 = (uint)0x80000000;
            {
                uint _res = (uint)(ctx.R0 & ctx.R1);
                ctx.Z = _res == 0;
                ctx.R0 = _res;
            }            if (!ctx.Z)
            {
                // A set bit 31 skips the FUN_020ABB38 call and goes straight to the call on object
                // + 0x18.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020aa9b0, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020aa9a0, 5, true);
                // Loads the word at object + 0x14 and passes the object itself as the second
                // argument.
                ctx.R0 = Loads.Word(ctx.R4 + 0x14u);
                ctx.R1 = ctx.R4;
                
                {
                    // For example, if the word at object + 0x14 is 0x02200000, FUN_020ABB38
                    // receives R0 = 0x02200044. C is set only if the add wraps past 0xFFFFFFFF.
                    uint _op0 = (uint)(ctx.R0);
                    uint _op1 = (uint)(0x44);
                    uint _res = _op0 + _op1;
                    ctx.N = ((int)_res < 0);
                    ctx.Z = _res == 0;
                    ctx.C = _res < _op0;
                    ctx.V = (int)((_op0 ^ _res) & (_op1 ^ _res)) < 0;
                    ctx.R0 = _res;
                }                Scheduler.Cycles += CPUTiming.JumpCycles(0x020abb38, true);
                // This Thumb return address points at L_020aa9b0, the same place the bit-31 skip
                // lands, so both paths meet there.
                ctx.R14 = 0x020aa9b1;
                PushActiveCall(0x020aa9b0);
                Funcs.FUN_020ABB38(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020aa9b0)) return;
                
            }
        L_020aa9b0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020aa9a0, 4, true);
            ctx.R0 = ctx.R4;
            
            {
                // Passes R0 = object + 0x18 to FUN_020A4648; for example, an object at 0x02300000
                // passes 0x02300018.
                uint _op0 = (uint)(ctx.R0);
                uint _op1 = (uint)(0x18);
                uint _res = _op0 + _op1;
                ctx.N = ((int)_res < 0);
                ctx.Z = _res == 0;
                ctx.C = _res < _op0;
                ctx.V = (int)((_op0 ^ _res) & (_op1 ^ _res)) < 0;
                ctx.R0 = _res;
            }            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4648, true);
            ctx.R14 = 0x020aa9b9;
            PushActiveCall(0x020aa9b8);
            Funcs.FUN_020A4648(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020aa9b8)) return;
            
        L_020aa9b8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020aa9a0, 3, true);
            ctx.R0 = ctx.R4;
            
            {
                // An add of zero copies the pointer to R0 and sets N and Z from it. C and V always
                // end clear, because adding 0 can neither carry nor overflow.
                uint _op0 = (uint)(ctx.R0);
                uint _op1 = (uint)(0);
                uint _res = _op0 + _op1;
                ctx.N = ((int)_res < 0);
                ctx.Z = _res == 0;
                ctx.C = _res < _op0;
                ctx.V = (int)((_op0 ^ _res) & (_op1 ^ _res)) < 0;
                ctx.R0 = _res;
            }            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8e5c, true);
            ctx.R14 = 0x020aa9bf;
            PushActiveCall(0x020aa9be);
            Funcs.FUN_020A8E5C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020aa9be)) return;
            
        L_020aa9be:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020aa9a0, 1, true) + CPUTiming.FetchCycles(0x020aa9c0, 1, true);
            // The result is the object pointer again, so callers get back the pointer they passed
            // in.
            ctx.R0 = ctx.R4;
            
            {
                uint _op0 = (uint)(ctx.R0);
                uint _op1 = (uint)(0);
                uint _res = _op0 + _op1;
                ctx.N = ((int)_res < 0);
                ctx.Z = _res == 0;
                ctx.C = _res < _op0;
                ctx.V = (int)((_op0 ^ _res) & (_op1 ^ _res)) < 0;
                ctx.R0 = _res;
            }            {
                // Pops R4 and the return address; R4 gets the caller's value back, and R0 keeps
                // the object pointer.
                uint _sp = ctx.R13;
                ctx.R4 = Memory.Read32(_sp);
                uint _pc = Memory.Read32(_sp + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
                ctx.R13 = _sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0);
                if ((_pc & 0xFFFFFFFEu) == __tailDest) { ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_pc & 1u) << 5, 0xFF); return; }
                // L_020aa9b0 is the only internal label a popped address can continue at.
                switch (_pc & 0xFFFFFFFEu)
                {
                    case 0x020aa9b0: goto L_020aa9b0;
                }
                // Any other address within 0x020aa996 to 0x020aa9c7 raises JumpError; addresses
                // outside that span go to IndirectJump and then TailJump.
                if ((_pc & 0xFFFFFFFEu) >= 0x020aa996 && (_pc & 0xFFFFFFFEu) <= 0x020aa9c7) throw JumpError("FUN_020AA994", 0x020aa9c0, _pc);
                uint __ret = ctx.R14;
                IndirectJump(ctx, _pc);
                TailJump(ctx, __ret, __tailDest);
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_pc & 1u) << 5, 0xFF);
            }
        }

        /// <summary>
        /// Builds an 8-byte record on the stack whose first word is 0x01000001 and second word is
        /// 0. It calls FUN_020A4678 with R0 = input + 0x18, R1 = 0 and R2 = the record's address,
        /// then calls FUN_020A414C with the record's address. R4 keeps that address across the
        /// first call.
        /// </summary>
        public static void FUN_020AA9C8(RecompContext ctx)
        {
            NoteEntry((uint)0x020aa9c8);
            uint __tailDest = ctx.R14 & 0xFFFFFFFEu;
            if (HasPendingResume)
            {
                if (TakePendingResume((uint)0x020aa9dc)) goto L_020aa9dc;
                if (TakePendingResume((uint)0x020aa9e2)) goto L_020aa9e2;
            }
            
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020aa9c0, 10, true);
            NoteBlock(ctx, 0x020aa9c8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x020aa9c8);
            uint _entrySp = ctx.R13;
            // Pushes R2, R3, R4 and the return address as four words; the two lowest slots, which
            // hold R2 and R3, are then reused as the record.
            ctx.R13 -= 16;
            Memory.Write32((uint)(_entrySp - 16), ctx.R2);
            Memory.Write32((uint)(_entrySp - 12), ctx.R3);
            Memory.Write32((uint)(_entrySp - 8), ctx.R4);
            Memory.Write32((uint)(_entrySp - 4), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, true);
            ctx.R13 = _entrySp - 16;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020aa9e4);
            // Writes 0x01000001 into the first record word at SP; its cost is charged as a word
            // read at 0x020aa9e4.
            ctx.R1 = 0x01000001;
            ctx.R4 = ctx.R13;
            Memory.Write32(ctx.R13, ctx.R1);
            
            // R1 is zeroed once and serves both as the second record word and as the call's second
            // argument.
            ctx.R1 = 0;
            
            // A plain add with no flag update; for example, R0 = 0x02300000 becomes 0x02300018.
            ctx.R0 = ctx.R0 + 0x18;
            Memory.Write32(ctx.R13 + 4u, ctx.R1);
            
            
            {
                // Sets R2 = SP + 0 through a flag-setting add, giving the callee the record's
                // address.
                uint _op0 = (uint)(ctx.R4);
                uint _op1 = (uint)(0);
                uint _res = _op0 + _op1;
                ctx.N = ((int)_res < 0);
                ctx.Z = _res == 0;
                ctx.C = _res < _op0;
                ctx.V = (int)((_op0 ^ _res) & (_op1 ^ _res)) < 0;
                ctx.R2 = _res;
            }            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a4678, true);
            ctx.R14 = 0x020aa9dd;
            PushActiveCall(0x020aa9dc);
            // Returns to L_020aa9dc, which takes the record address from R4, not R2, because only
            // R4 is relied on across the call.
            Funcs.FUN_020A4678(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020aa9dc)) return;
            
        L_020aa9dc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020aa9c0, 2, true) + CPUTiming.FetchCycles(0x020aa9e0, 1, true);
            // Passes the record address to FUN_020A414C as R0.
            ctx.R0 = ctx.R4;
            
            {
                uint _op0 = (uint)(ctx.R0);
                uint _op1 = (uint)(0);
                uint _res = _op0 + _op1;
                ctx.N = ((int)_res < 0);
                ctx.Z = _res == 0;
                ctx.C = _res < _op0;
                ctx.V = (int)((_op0 ^ _res) & (_op1 ^ _res)) < 0;
                ctx.R0 = _res;
            }            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a414c, true);
            ctx.R14 = 0x020aa9e3;
            PushActiveCall(0x020aa9e2);
            // R0 is not set after this call, so whatever FUN_020A414C leaves in R0 is what the
            // routine returns.
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020aa9e2)) return;
            
        L_020aa9e2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020aa9e0, 1, true);
            {
                // Pops four words. R2 and R3 come from the record slots, so they end with the
                // record's current contents rather than the caller's values; those contents are
                // 0x01000001 and 0 unless a callee changed them. R4 and the return address come
                // back as pushed.
                uint _sp = ctx.R13;
                ctx.R2 = Memory.Read32(_sp);
                ctx.R3 = Memory.Read32(_sp + 4u);
                ctx.R4 = Memory.Read32(_sp + 8u);
                uint _pc = Memory.Read32(_sp + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, false);
                ctx.R13 = _sp + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0);
                if ((_pc & 0xFFFFFFFEu) == __tailDest) { ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_pc & 1u) << 5, 0xFF); return; }
                // Popped addresses within 0x020aa9ca to 0x020aa9e7 raise JumpError; there is no
                // label switch because this routine has no branch targets of its own.
                if ((_pc & 0xFFFFFFFEu) >= 0x020aa9ca && (_pc & 0xFFFFFFFEu) <= 0x020aa9e7) throw JumpError("FUN_020AA9C8", 0x020aa9e2, _pc);
                uint __ret = ctx.R14;
                IndirectJump(ctx, _pc);
                TailJump(ctx, __ret, __tailDest);
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_pc & 1u) << 5, 0xFF);
            }
        }

        /// <summary>
        /// Keeps the pointer passed in R0 in R4, calls FUN_020A8E5C and then FUN_0205799C with it,
        /// and returns the same pointer in R0.
        /// </summary>
        public static void FUN_020AA9E8(RecompContext ctx)
        {
            NoteEntry((uint)0x020aa9e8);
            uint __tailDest = ctx.R14 & 0xFFFFFFFEu;
            if (HasPendingResume)
            {
                if (TakePendingResume((uint)0x020aa9f0)) goto L_020aa9f0;
                if (TakePendingResume((uint)0x020aa9f6)) goto L_020aa9f6;
            }
            
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020aa9e0, 4, true);
            NoteBlock(ctx, 0x020aa9e8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x020aa9e8);
            uint _entrySp = ctx.R13;
            ctx.R13 -= 8;
            Memory.Write32((uint)(_entrySp - 8), ctx.R4);
            Memory.Write32((uint)(_entrySp - 4), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
            ctx.R13 = _entrySp - 8;
            
            {
                // An add of zero copies the pointer into R4, where it survives both calls.
                uint _op0 = (uint)(ctx.R0);
                uint _op1 = (uint)(0);
                uint _res = _op0 + _op1;
                ctx.N = ((int)_res < 0);
                ctx.Z = _res == 0;
                ctx.C = _res < _op0;
                ctx.V = (int)((_op0 ^ _res) & (_op1 ^ _res)) < 0;
                ctx.R4 = _res;
            }            Scheduler.Cycles += CPUTiming.JumpCycles(0x020a8e5c, true);
            ctx.R14 = 0x020aa9f1;
            PushActiveCall(0x020aa9f0);
            // Returns to L_020aa9f0, which reloads R0 from R4 because R0 may now hold the callee's
            // result.
            Funcs.FUN_020A8E5C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020aa9f0)) return;
            
        L_020aa9f0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020aa9e0, 3, true);
            ctx.R0 = ctx.R4;
            
            {
                uint _op0 = (uint)(ctx.R0);
                uint _op1 = (uint)(0);
                uint _res = _op0 + _op1;
                ctx.N = ((int)_res < 0);
                ctx.Z = _res == 0;
                ctx.C = _res < _op0;
                ctx.V = (int)((_op0 ^ _res) & (_op1 ^ _res)) < 0;
                ctx.R0 = _res;
            }            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799c, true);
            ctx.R14 = 0x020aa9f7;
            PushActiveCall(0x020aa9f6);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020aa9f6)) return;
            
        L_020aa9f6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020aa9e0, 2, true);
            // Returns the input pointer, whatever FUN_0205799C left in R0.
            ctx.R0 = ctx.R4;
            
            {
                uint _op0 = (uint)(ctx.R0);
                uint _op1 = (uint)(0);
                uint _res = _op0 + _op1;
                ctx.N = ((int)_res < 0);
                ctx.Z = _res == 0;
                ctx.C = _res < _op0;
                ctx.V = (int)((_op0 ^ _res) & (_op1 ^ _res)) < 0;
                ctx.R0 = _res;
            }            {
                // Pops R4 and the return address pushed on entry.
                uint _sp = ctx.R13;
                ctx.R4 = Memory.Read32(_sp);
                uint _pc = Memory.Read32(_sp + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
                ctx.R13 = _sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0);
                if ((_pc & 0xFFFFFFFEu) == __tailDest) { ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_pc & 1u) << 5, 0xFF); return; }
                // Popped addresses within 0x020aa9ea to 0x020aa9f9 raise JumpError; there is no
                // label switch because nothing in this routine branches back into itself.
                if ((_pc & 0xFFFFFFFEu) >= 0x020aa9ea && (_pc & 0xFFFFFFFEu) <= 0x020aa9f9) throw JumpError("FUN_020AA9E8", 0x020aa9f8, _pc);
                uint __ret = ctx.R14;
                IndirectJump(ctx, _pc);
                TailJump(ctx, __ret, __tailDest);
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_pc & 1u) << 5, 0xFF);
            }
        }
    }
}
