/*
 * Runs a group of small ARM Thumb routines against the guest CPU state in RecompContext. Each
 * routine adds fetch and jump cycles to Scheduler.Cycles, lets due events run at the start of each
 * block, and keeps registers, flags and its guest stack frame in Memory. FUN_02072960 passes the
 * region at R0 + 0x600 to FUN_0201AC5C with R1 = 3 and R2 = 80, calls FUN_0207150C on the object,
 * and returns the object. FUN_0207290C walks that region as three 80-byte entries, calling a
 * function pointer taken from each entry's table. A call that starts an unwind makes the caller
 * return early; a later entry with a pending resume then jumps straight to the label after that
 * call. FUN_02072944 packs two registers into a 16-bit argument for a table call, and the
 * remaining routines return at once, four of them with 0 in R0.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original
    {
        /// <summary>
        /// Walks three 80-byte entries starting at R0 + 0x600. For each one it calls the function
        /// at offset 24 of the table that the entry's first word points to, with the entry in R0.
        /// It calls FUN_02071BF0 on the entry only when that first call returns nonzero. R4 to R7
        /// are saved in a 24-byte frame so they can carry the base, stride and index across the
        /// calls.
        /// </summary>
        public static void FUN_0207290C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x207290c);
            // This is the entry link register with bit 0 cleared. The return dispatch compares the
            // popped return address against it to tell an ordinary return from any other jump.
            var _savedLR = ctx.R14 & ~1u;
            // A resume jumps to a label past the prologue, so the frame pushed on the first pass
            // must still be on the guest stack for the epilogue to pop.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2072918)) goto resume_0x2072918;
                if (Recomp.TakePendingResume(0x2072924)) goto resume_0x2072924;
                if (Recomp.TakePendingResume(0x207292e)) goto resume_0x207292e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2072900, 6, true);
            
            Recomp.NoteBlock(ctx, 0x207290c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x207290c);
            
            {
                // Pushes R3 to R7 and then LR as one block, lowest address first, so the link
                // register sits at offset 20, where the epilogue reads the return address. The
                // value returned by SequentialSaving is taken off the cycle count.
                uint _sp = ctx.R13;
                uint _spNew = _sp - (uint)24;
                Memory.Write32(_spNew + 0, ctx.R3);
                Memory.Write32(_spNew + 4, ctx.R4);
                Memory.Write32(_spNew + 8, ctx.R5);
                Memory.Write32(_spNew + 12, ctx.R6);
                Memory.Write32(_spNew + 16, ctx.R7);
                Memory.Write32(_spNew + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spNew, 6, true);
                ctx.R13 = _sp - (uint)24;
            };
            ctx.R1 = 6;
            // 6 << 8 = 0x600, so R4 becomes R0 + 0x600, the address of the first entry. R5 is the
            // index starting at 0, and R7 is the 80-byte stride.
            ctx.R1 = ctx.R1 << (int)(8 & 0x1F);
            ctx.R5 = 0;
            ctx.R4 = ctx.R0 + ctx.R1;
            ctx.R7 = 80;
            // Both the backward branch at the end and a pending resume land here. R4, R5 and R7
            // must already hold the base, index and stride at that point.
            resume_0x2072918:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2072900, 4, true) + CPUTiming.FetchCycles(0x2072920, 2, true);
            
            Recomp.NoteBlock(ctx, 0x2072918);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2072918);
            
            {
                ctx.R6 = ctx.R5;
                // Multiplies the index by the stride: R5 = 0, 1, 2 gives offsets 0, 80 and 160,
                // that is entries at R0 + 0x600, 0x650 and 0x6A0.
                uint _temp = ctx.R7 * ctx.R6;
                ctx.R6 = _temp;
            };
            {
                uint _temp = ctx.R4;
                uint _temp2 = ctx.R6;
                uint _temp3 = _temp + _temp2;
                // These flags follow a Thumb ADD. C is the unsigned carry (the sum is below the
                // first operand). V is set when both operands share a sign that the sum does not
                // have.
                ctx.N = (int)_temp3 < 0;
                ctx.Z = _temp3 == 0;
                ctx.C = _temp3 < _temp;
                ctx.V = ((_temp ^ _temp3) & (_temp2 ^ _temp3)) >> 31 != 0;
                ctx.R0 = _temp3;
            };
            // Two loads: the entry's first word is a table address, and the word 24 bytes into
            // that table is the call target. Bit 0 of the target selects Thumb timing in
            // JumpCycles.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + (uint)24);
            uint _funcTmp0 = ctx.R1;
            // R14 holds the return point 0x2072924 with bit 0 set, which marks a Thumb return.
            ctx.R14 = 0x2072925;
            Scheduler.Cycles += CPUTiming.JumpCycles(_funcTmp0, (_funcTmp0 & 1) != 0 ? true : false);
            ctx.R14 = 0x2072925;
            Recomp.LookupFunc(_funcTmp0)(ctx);
            // If the callee started an unwind and this frame is not where it resumes, return at
            // once and leave the guest state for a later entry.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2072924)) return;
            resume_0x2072924:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2072920, 2, true);
            {
                uint _temp = ctx.R0;
                // Only Z is tested. A zero result from the table call skips FUN_02071BF0, and the
                // jump cost to the increment step is charged instead.
                ctx.Z = _temp == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x207292e, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2072920, 3, true);
                    {
                        // Recomputes R4 + R6 because the table call's result replaced the entry
                        // address in R0.
                        uint _temp4 = ctx.R4;
                        uint _temp5 = ctx.R6;
                        uint _temp6 = _temp4 + _temp5;
                        ctx.N = (int)_temp6 < 0;
                        ctx.Z = _temp6 == 0;
                        ctx.C = _temp6 < _temp4;
                        ctx.V = ((_temp4 ^ _temp6) & (_temp5 ^ _temp6)) >> 31 != 0;
                        ctx.R0 = _temp6;
                    };
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2071bf0, true);
                    ctx.R14 = 0x207292f;
                    // Registers 0x207292e as the active call site around the direct call, so an
                    // unwind can be matched to this point.
                    Recomp.PushActiveCall(0x207292eu);
                    Funcs.FUN_02071BF0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207292e)) return;
                }
            }
            resume_0x207292e:;
            uint _retAddr1;
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2072920, 3, true);
                ctx.R5 = ctx.R5 + (uint)1;
                {
                    uint _temp = ctx.R5;
                    uint _temp2 = 3;
                    uint _temp3 = _temp - _temp2;
                    ctx.N = (int)_temp3 < 0;
                    ctx.Z = _temp3 == 0;
                    // For a subtraction, C means no borrow, that is R5 >= 3 as unsigned values.
                    ctx.C = _temp >= _temp2;
                    ctx.V = ((_temp ^ _temp2) & (_temp ^ _temp3)) >> 31 != 0;
                };
                // N != V is a signed less-than, so R5 = 1 or 2 loops back. At R5 = 3 the
                // difference is 0, N and V are both clear, and the epilogue runs, so a full pass
                // visits exactly three entries.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2072918, true);
                    goto resume_0x2072918;
                }
                else
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2072920, 1, true);
                    {
                        uint _temp = ctx.R13;
                        uint _sp = _temp;
                        ctx.R3 = Memory.Read32(_sp + 0);
                        ctx.R4 = Memory.Read32(_sp + 4);
                        ctx.R5 = Memory.Read32(_sp + 8);
                        ctx.R6 = Memory.Read32(_sp + 12);
                        ctx.R7 = Memory.Read32(_sp + 16);
                        // The saved link register is popped into a local instead of into PC, so
                        // the dispatch below can route it.
                        _retAddr1 = Memory.Read32(_sp + 20);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 6, false);
                        ctx.R13 = _temp + (uint)24;
                    };
                    Scheduler.Cycles += CPUTiming.JumpCycles(_retAddr1, (_retAddr1 & 1) != 0 ? true : false);
                    
                    uint _funcTmp1 = _retAddr1 & ~1u;
                    uint _pp = 0x207292e;
                    uint _br1 = 0x2072918;
                    uint _br2 = 0x2072924;
                    // Return addresses carry the Thumb bit in bit 0, so both sides are compared
                    // with it cleared. A match with the entry link register is an ordinary return;
                    // CPSR bit 5 is set from bit 0 of the popped return address.
                    if (_funcTmp1 == _savedLR)         { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_retAddr1 & 1) << 5), 0xFF); return; }
                    // A popped address that lands on one of this routine's labels continues there
                    // as a jump inside the routine.
                    if (_funcTmp1 == _br1)             goto resume_0x2072918;
                    if (_funcTmp1 == _br2)             goto resume_0x2072924;
                    if (_funcTmp1 == _pp)              goto resume_0x207292e;
                    // Unsigned subtraction lets one test cover both bounds. Addresses 0x207290e
                    // through 0x2072935 raise JumpError, for example 0x2072930 - 0x207290e = 0x22
                    // < 40. Addresses below 0x207290e wrap to a huge value and go on to the
                    // indirect jump.
                    if ((_funcTmp1 - 0x207290eu) < 40u) throw Recomp.JumpError("FUN_0207290C", 0x2072934u, _retAddr1);
                    // Any other target goes through IndirectJump, then TailJump with the current
                    // R14 and the entry link value. Control then leaves the loop and reaches the
                    // CPSR write below.
                    uint _rSave1 = ctx.R14;
                    Recomp.IndirectJump(ctx, _retAddr1);
                    Recomp.TailJump(ctx, _rSave1, _savedLR);
                }
            } while (false);
            // Sets the Thumb state bit, CPSR bit 5, from bit 0 of the address actually jumped to.
            // Only the tail-jump path reaches this line.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_retAddr1 & 1) << 5), 0xFF);
            
            return;
        }

        /// <summary>
        /// Returns straight through R14 without touching any register; only fetch and jump cycles
        /// are charged.
        /// </summary>
        public static void FUN_02072938(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2072938);
            var _savedLR = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2072920, 1, true);
            
            Recomp.NoteBlock(ctx, 0x2072938);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2072938);
            
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0 ? true : false);
            
            uint _funcTmp2 = ctx.R14 & ~1u;
            // If R14 still equals its entry value, this is an ordinary return, and CPSR bit 5 is
            // taken from R14 bit 0. Any other value goes through IndirectJump and TailJump.
            if (_funcTmp2 == _savedLR)         { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF); return; }
            uint _rSave2 = ctx.R14;
            Recomp.IndirectJump(ctx, ctx.R14);
            Recomp.TailJump(ctx, _rSave2, _savedLR);
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            
            return;
        }

        /// <summary>
        /// Returns 0 in R0 with N clear and Z set, the flags a Thumb MOVS #0 leaves; C and V keep
        /// their values. FUN_02072940, FUN_02072958 and FUN_0207295C do the same at their own
        /// addresses.
        /// </summary>
        public static void FUN_0207293C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x207293c);
            var _savedLR = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2072920, 2, true);
            
            Recomp.NoteBlock(ctx, 0x207293c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x207293c);
            
            ctx.R0 = 0;
            {
                uint _temp = ctx.R0;
                ctx.N = (int)_temp < 0;
                ctx.Z = _temp == 0;
            };
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0 ? true : false);
            
            uint _funcTmp3 = ctx.R14 & ~1u;
            if (_funcTmp3 == _savedLR)         { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF); return; }
            // Bit 0 is cleared first, so only 0x207293e, the halfword right after the entry,
            // passes this test (0x207293e - 0x207293e = 0 < 2). That address raises JumpError
            // instead of being jumped to.
            if ((_funcTmp3 - 0x207293eu) < 2u) throw Recomp.JumpError("FUN_0207293C", 0x207293eu, ctx.R14);
            uint _rSave3 = ctx.R14;
            Recomp.IndirectJump(ctx, ctx.R14);
            Recomp.TailJump(ctx, _rSave3, _savedLR);
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            
            return;
        }

        public static void FUN_02072940(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2072940);
            var _savedLR = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2072940, 2, true);
            
            Recomp.NoteBlock(ctx, 0x2072940);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2072940);
            
            ctx.R0 = 0;
            {
                uint _temp = ctx.R0;
                ctx.N = (int)_temp < 0;
                ctx.Z = _temp == 0;
            };
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0 ? true : false);
            
            uint _funcTmp4 = ctx.R14 & ~1u;
            if (_funcTmp4 == _savedLR)         { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF); return; }
            // Same check as the routine above, applied to this routine's second halfword,
            // 0x2072942.
            if ((_funcTmp4 - 0x2072942u) < 2u) throw Recomp.JumpError("FUN_02072940", 0x2072942u, ctx.R14);
            uint _rSave4 = ctx.R14;
            Recomp.IndirectJump(ctx, ctx.R14);
            Recomp.TailJump(ctx, _rSave4, _savedLR);
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            
            return;
        }

        /// <summary>
        /// Combines R2 and R3 into a 16-bit value in R2 and calls the function at offset 40 of the
        /// table that R0's first word points to. R0 and R1 are passed through unchanged. R3 and the
        /// link register are saved in an 8-byte frame.
        /// </summary>
        public static void FUN_02072944(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2072944);
            var _savedLR = ctx.R14 & ~1u;
            // The call section runs unless a resume at 0x2072954 is pending and is taken; in that
            // case control goes straight to the epilogue.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x2072954))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2072940, 8, true);
                
                Recomp.NoteBlock(ctx, 0x2072944);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2072944);
                
                {
                    uint _sp = ctx.R13;
                    uint _spNew = _sp - (uint)8;
                    Memory.Write32(_spNew + 0, ctx.R3);
                    Memory.Write32(_spNew + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_spNew, 2, true);
                    ctx.R13 = _sp - (uint)8;
                };
                // The order matters because R3 is ORed in before R3 is reused for the table load.
                // Example: R2 = 0x12 and R3 = 0x34 give 0x1234 after shifting left 8, ORing,
                // shifting left 16 and shifting right 16. Any bits above bit 15 of (R2 << 8) | R3
                // are dropped.
                ctx.R2 = ctx.R2 << (int)(8 & 0x1F);
                {
                    ctx.R2 = ctx.R2 | ctx.R3;
                };
                ctx.R3 = Loads.Word(ctx.R0);
                ctx.R2 = ctx.R2 << (int)(16 & 0x1F);
                ctx.R3 = Loads.Word(ctx.R3 + (uint)40);
                {
                    uint _temp = ctx.R2 >> (int)(16 & 0x1F);
                    ctx.N = (int)_temp < 0;
                    ctx.Z = _temp == 0;
                    // C takes the last bit shifted out, bit 15 of the left-shifted value, as a
                    // Thumb LSR #16 does.
                    ctx.C = ((ctx.R2 >> (int)((16 - 1) & 0x1F)) & 1) != 0;
                    ctx.R2 = _temp;
                };
                uint _funcTmp5 = ctx.R3;
                ctx.R14 = 0x2072955;
                Scheduler.Cycles += CPUTiming.JumpCycles(_funcTmp5, (_funcTmp5 & 1) != 0 ? true : false);
                ctx.R14 = 0x2072955;
                Recomp.LookupFunc(_funcTmp5)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2072954)) return;
            }
            
            uint _retAddr6;
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2072940, 1, true);
                {
                    uint _temp = ctx.R13;
                    uint _sp = _temp;
                    ctx.R3 = Memory.Read32(_sp + 0);
                    _retAddr6 = Memory.Read32(_sp + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, false);
                    ctx.R13 = _temp + (uint)8;
                };
                Scheduler.Cycles += CPUTiming.JumpCycles(_retAddr6, (_retAddr6 & 1) != 0 ? true : false);
                
                uint _funcTmp6 = _retAddr6 & ~1u;
                uint _pp = 0x2072954;
                if (_funcTmp6 == _savedLR)         { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_retAddr6 & 1) << 5), 0xFF); return; }
                // A popped address of 0x2072954 points at this pop itself, so the loop runs the
                // epilogue again on the next frame.
                if (_funcTmp6 == _pp)              continue;
                // Raises JumpError for 0x2072946 through 0x2072955, apart from the pop address
                // handled above. The unsigned wrap lets addresses below the routine pass through
                // to the indirect jump.
                if ((_funcTmp6 - 0x2072946u) < 16u) throw Recomp.JumpError("FUN_02072944", 0x2072954u, _retAddr6);
                uint _rSave5 = ctx.R14;
                Recomp.IndirectJump(ctx, _retAddr6);
                Recomp.TailJump(ctx, _rSave5, _savedLR);
                // Leaves the loop after the tail jump to reach the final CPSR write.
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_retAddr6 & 1) << 5), 0xFF);
            
            return;
        }

        public static void FUN_02072958(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2072958);
            var _savedLR = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2072940, 2, true);
            
            Recomp.NoteBlock(ctx, 0x2072958);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2072958);
            
            ctx.R0 = 0;
            {
                uint _temp = ctx.R0;
                ctx.N = (int)_temp < 0;
                ctx.Z = _temp == 0;
            };
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0 ? true : false);
            
            uint _funcTmp7 = ctx.R14 & ~1u;
            if (_funcTmp7 == _savedLR)          { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF); return; }
            if ((_funcTmp7 - 0x207295au) < 2u)  throw Recomp.JumpError("FUN_02072958", 0x207295au, ctx.R14);
            uint _rSave7 = ctx.R14;
            Recomp.IndirectJump(ctx, ctx.R14);
            Recomp.TailJump(ctx, _rSave7, _savedLR);
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            
            return;
        }

        public static void FUN_0207295C(RecompContext ctx)
        {
            // Same as FUN_0207293C: returns 0 in R0 with N clear and Z set, and raises JumpError
            // only for a return to 0x207295e.
            Recomp.NoteEntry(0x207295c);
            var _savedLR = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2072940, 2, true);
            
            Recomp.NoteBlock(ctx, 0x207295c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x207295c);
            
            ctx.R0 = 0;
            {
                uint _temp = ctx.R0;
                ctx.N = (int)_temp < 0;
                ctx.Z = _temp == 0;
            };
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0 ? true : false);
            
            uint _funcTmp8 = ctx.R14 & ~1u;
            if (_funcTmp8 == _savedLR)          { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF); return; }
            if ((_funcTmp8 - 0x207295eu) < 2u)  throw Recomp.JumpError("FUN_0207295C", 0x207295eu, ctx.R14);
            uint _rSave8 = ctx.R14;
            Recomp.IndirectJump(ctx, ctx.R14);
            Recomp.TailJump(ctx, _rSave8, _savedLR);
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            
            return;
        }

        /// <summary>
        /// Saves the object from R0 in R4 and calls FUN_0201AC5C with R0 = object + 0x600, R1 = 3,
        /// R2 = 80 and a literal in R3. These R1 and R2 values match the entry count and stride
        /// that FUN_0207290C walks. It then calls FUN_0207150C with the object and returns the
        /// object in R0.
        /// </summary>
        public static void FUN_02072960(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2072960);
            var _savedLR = ctx.R14 & ~1u;
            // A pending resume skips the prologue and enters after the matching call; the 8-byte
            // frame from the first pass must still be on the guest stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2072974)) goto resume_0x2072974;
                if (Recomp.TakePendingResume(0x207297a)) goto resume_0x207297a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2072960, 10, true);
            
            Recomp.NoteBlock(ctx, 0x2072960);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2072960);
            
            {
                uint _sp = ctx.R13;
                uint _spNew = _sp - (uint)8;
                Memory.Write32(_spNew + 0, ctx.R4);
                Memory.Write32(_spNew + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spNew, 2, true);
                ctx.R13 = _sp - (uint)8;
            };
            // R4 keeps the object across both calls and gets its caller's value back from the
            // frame at the end.
            ctx.R4 = ctx.R0;
            ctx.R0 = 6;
            ctx.R0 = ctx.R0 << (int)(8 & 0x1F);
            // R3 comes from the literal word at 0x2072980, so the cost of a word read is charged
            // for it.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2072980);
            ctx.R3 = 0x2071a59;
            {
                uint _temp = ctx.R4;
                uint _temp2 = ctx.R0;
                uint _temp3 = _temp + _temp2;
                // This add writes only C and V. N and Z come from loading 80 into R2 just below,
                // which matches the flags that instruction sequence leaves.
                ctx.C = _temp3 < _temp;
                ctx.V = ((_temp ^ _temp3) & (_temp2 ^ _temp3)) >> 31 != 0;
                ctx.R0 = _temp3;
            };
            ctx.R1 = 3;
            ctx.R2 = 80;
            {
                uint _temp = ctx.R2;
                ctx.N = (int)_temp < 0;
                ctx.Z = _temp == 0;
            };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201ac5c, true);
            ctx.R14 = 0x2072975;
            Recomp.PushActiveCall(0x2072974u);
            Funcs.FUN_0201AC5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2072974)) return;
            resume_0x2072974:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2072960, 3, true);
            {
                // Adding 0 copies the object into R0 for FUN_0207150C and sets the flags: C and V
                // always end clear, and Z is set only for a null object.
                uint _temp = ctx.R4;
                uint _temp2 = 0;
                uint _temp3 = _temp + _temp2;
                ctx.N = (int)_temp3 < 0;
                ctx.Z = _temp3 == 0;
                ctx.C = _temp3 < _temp;
                ctx.V = ((_temp ^ _temp3) & (_temp2 ^ _temp3)) >> 31 != 0;
                ctx.R0 = _temp3;
            };
            Scheduler.Cycles += CPUTiming.JumpCycles(0x207150c, true);
            ctx.R14 = 0x207297b;
            Recomp.PushActiveCall(0x207297au);
            Funcs.FUN_0207150C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207297a)) return;
            resume_0x207297a:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2072960, 2, true);
            {
                // The same copy puts the object back in R0 as the return value, because
                // FUN_0207150C's result is not kept.
                uint _temp = ctx.R4;
                uint _temp2 = 0;
                uint _temp3 = _temp + _temp2;
                ctx.N = (int)_temp3 < 0;
                ctx.Z = _temp3 == 0;
                ctx.C = _temp3 < _temp;
                ctx.V = ((_temp ^ _temp3) & (_temp2 ^ _temp3)) >> 31 != 0;
                ctx.R0 = _temp3;
            };
            uint _retAddr9;
            {
                uint _temp = ctx.R13;
                uint _sp = _temp;
                ctx.R4 = Memory.Read32(_sp + 0);
                _retAddr9 = Memory.Read32(_sp + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, false);
                ctx.R13 = _temp + (uint)8;
            };
            Scheduler.Cycles += CPUTiming.JumpCycles(_retAddr9, (_retAddr9 & 1) != 0 ? true : false);
            
            uint _funcTmp9 = _retAddr9 & ~1u;
            if (_funcTmp9 == _savedLR)              { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_retAddr9 & 1) << 5), 0xFF); return; }
            // Raises JumpError for 0x2072962 through 0x2072983, a range that includes the literal
            // word at 0x2072980, for example 0x2072980 - 0x2072962 = 0x1E < 34.
            if ((_funcTmp9 - 0x2072962u) < 34u)     throw Recomp.JumpError("FUN_02072960", 0x207297cu, _retAddr9);
            uint _rSave9 = ctx.R14;
            Recomp.IndirectJump(ctx, _retAddr9);
            Recomp.TailJump(ctx, _rSave9, _savedLR);
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_retAddr9 & 1) << 5), 0xFF);
            
            return;
        }
    }
}
