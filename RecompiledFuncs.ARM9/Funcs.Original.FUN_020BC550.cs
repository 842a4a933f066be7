/*
 * Sets up the block whose address arrives in R0. It writes a constant word at its start and calls
 * FUN_020BD32C with that address and a second constant. It then walks 128 entries of 12 bytes; for
 * each whose word at offset 24 is a nonzero address, it rewrites the word pointed to so that bits
 * 9:8 become binary 10. Next it calls FUN_02026CE8 with the word at offset 2044 when that word is
 * nonzero, then FUN_02026730 on R4+2028 and FUN_020250AC on R4. It returns the starting address in
 * R0, with R4–R6 restored from the stack.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020BC550(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020bc550u);

                // The final pop compares the stacked return address with this value to decide
                // whether a plain return is possible.
                uint _fastR14Entry = ctx.R14 & ~1u;
                // A pending resume jumps straight to the label after its call site, skipping the
                // prologue and push. The code after each label relies on R4, R5 and the stack
                // frame as they were set up before that call.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020bc55eu)) { goto __f_0_L_020bc55eu; }
                    if (Recomp.TakePendingResume(0x020bc568u)) { goto __f_0_L_020bc568u; }
                    if (Recomp.TakePendingResume(0x020bc57cu)) { goto __f_0_L_020bc57cu; }
                    if (Recomp.TakePendingResume(0x020bc58eu)) { goto __f_0_L_020bc58eu; }
                    if (Recomp.TakePendingResume(0x020bc596u)) { goto __f_0_L_020bc596u; }
                    if (Recomp.TakePendingResume(0x020bc59cu)) { goto __f_0_L_020bc59cu; }
                }
                // Fetch cycles for the first block are charged once per entry, and due events are
                // serviced before any memory is touched.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc540u, 7, true);
                Recomp.NoteBlock(ctx, 0x020bc550u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020bc550u);
                }
                // STMDB stores R4, R5, R6 and R14 below SP, lowest register at the lowest address,
                // and lowers SP by 16 only after all four writes.
                uint _t3 = ctx.R13;
                uint _a = _t3 - 16u;
                Memory.Write32(_a, ctx.R4);
                Memory.Write32(_a + 4u, ctx.R5);
                Memory.Write32(_a + 8u, ctx.R6);
                Memory.Write32(_a + 12u, ctx.R14);
                // The four stores are sequential, so the saving reported by SequentialSaving is
                // taken back off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_a, 4, true);   // STMDB
                ctx.R13 = _t3 - 16u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bc5a0u);    // literal load
                ctx.R1 = 0x0210c8bcu;    // literal at 0x020bc5a0
                // Copying R0 into R4 is an add of zero, so flags are written: N and Z follow the
                // address, while C and V always come out clear.
                uint _la = ctx.R0;
                uint _ra = 0u;
                uint _opAddr = _la + _ra;
                ctx.N = (int)_opAddr < 0;
                ctx.Z = _opAddr == 0u;
                ctx.C = _opAddr < _la;
                ctx.V = (~(_la ^ _ra) & (_la ^ _opAddr) & 0x80000000u) != 0;
                ctx.R4 = _opAddr;
                Memory.Write32(ctx.R4, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bc5a4u);    // literal load
                ctx.R1 = 0x021a9b34u;    // literal at 0x020bc5a4
                // On entry to FUN_020BD32C, R0 still holds the incoming address and R1 holds the
                // second constant.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bd32cu, true);
                // Bit 0 set marks a Thumb return to the instruction at 0x020bc55e, which is also
                // the call site pushed just below.
                ctx.R14 = 0x020bc55fu;
                Recomp.PushActiveCall(0x020bc55eu);
                Funcs.FUN_020BD32C(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and this call site is not the requested resume
                // point, the routine returns at once so the unwind continues outward.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bc55eu)) { return; }
        __f_0_L_020bc55eu:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc540u, 1, true) + CPUTiming.FetchCycles(0x020bc560u, 4, true);
                // R3 becomes 2 << 8 = 0x200, and R2 is a mask that clears bits 8 and 9. R1 is the
                // loop index starting at 0, and R5 is the 12-byte entry stride.
                ctx.R3 = 2u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bc5a8u);    // literal load
                ctx.R2 = 0xfffffcffu;    // literal at 0x020bc5a8
                ctx.R1 = 0u;
                ctx.R3 = ctx.R3 << 8;
                ctx.R5 = 12u;
        __f_0_L_020bc568u:;
                // This loop head is reached 128 times per entry, and the event check runs on every
                // pass.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc560u, 6, true);
                Recomp.NoteBlock(ctx, 0x020bc568u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020bc568u);
                }
                // The entry address is R4 + R1*12. For example, with R1 = 3, R0 = R4 + 36 and the
                // word is read from R4 + 60.
                ctx.R0 = ctx.R1;
                uint _lm = ctx.R5;
                uint _rm = ctx.R0;
                uint _op = _lm * _rm;
                ctx.R0 = _op;
                uint _la2 = ctx.R4;
                uint _ra2 = ctx.R0;
                uint _opAddr2 = _la2 + _ra2;
                ctx.R0 = _opAddr2;
                ctx.R0 = Loads.Word(ctx.R0 + 24u);
                uint _loaded = ctx.R0;
                ctx.Z = _loaded == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020bc57cu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc560u, 4, true);
                    // This is a read-modify-write of the pointed-to word: (word & 0xfffffcff) |
                    // 0x200. For example, 0x00000310 becomes 0x00000210.
                    ctx.R6 = Loads.Word(ctx.R0);
                    uint _la3 = ctx.R6;
                    uint _ra3 = ctx.R2;
                    uint _and = _la3 & _ra3;
                    ctx.R6 = _and;
                    uint _la4 = ctx.R6;
                    uint _ra4 = ctx.R3;
                    uint _opOrr = _la4 | _ra4;
                    ctx.R6 = _opOrr;
                    Memory.Write32(ctx.R0, ctx.R6);
                }
        __f_0_L_020bc57cu:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc560u, 2, true) + CPUTiming.FetchCycles(0x020bc580u, 1, true);
                // Only N and V are computed. The branch repeats while N != V, meaning signed R1 <
                // 128, so indexes 0 to 127 are visited.
                ctx.R1 = ctx.R1 + 1u;
                uint _la5 = ctx.R1;
                uint _ra5 = 128u;
                uint _cmpRes = _la5 - _ra5;
                ctx.N = (int)_cmpRes < 0;
                ctx.V = (((_la5 ^ _ra5) & (_la5 ^ _cmpRes)) & 0x80000000u) != 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020bc568u, true);
                    goto __f_0_L_020bc568u;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc580u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bc5acu);    // literal load
                // The word at R4 + 2044 is compared with zero; all four flags are stored, but only
                // Z picks the path.
                ctx.R0 = 2044u;    // literal at 0x020bc5ac
                uint _la6 = ctx.R4;
                uint _ra6 = ctx.R0;
                uint _opAddr3 = _la6 + _ra6;
                ctx.R0 = _opAddr3;
                ctx.R0 = Loads.Word(ctx.R0);
                uint _la7 = ctx.R0;
                uint _ra7 = 0u;
                uint _cmpRes2 = _la7 - _ra7;
                ctx.N = (int)_cmpRes2 < 0;
                ctx.Z = _cmpRes2 == 0u;
                ctx.C = _la7 >= _ra7;
                ctx.V = (((_la7 ^ _ra7) & (_la7 ^ _cmpRes2)) & 0x80000000u) != 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020bc58eu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc580u, 2, true);
                    // FUN_02026CE8 receives the nonzero loaded word itself in R0, not the block
                    // address.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026ce8u, true);
                    ctx.R14 = 0x020bc58fu;
                    Recomp.PushActiveCall(0x020bc58eu);
                    Funcs.FUN_02026CE8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bc58eu)) { return; }
                }
        __f_0_L_020bc58eu:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc580u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bc5b0u);    // literal load
                // R0 = R4 + 2028 is passed to FUN_02026730, and this call runs whether or not the
                // previous call was made.
                ctx.R0 = 2028u;    // literal at 0x020bc5b0
                uint _la8 = ctx.R4;
                uint _ra8 = ctx.R0;
                uint _opAddr4 = _la8 + _ra8;
                ctx.N = (int)_opAddr4 < 0;
                ctx.Z = _opAddr4 == 0u;
                ctx.C = _opAddr4 < _la8;
                ctx.V = (~(_la8 ^ _ra8) & (_la8 ^ _opAddr4) & 0x80000000u) != 0;
                ctx.R0 = _opAddr4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026730u, true);
                ctx.R14 = 0x020bc597u;
                Recomp.PushActiveCall(0x020bc596u);
                Funcs.FUN_02026730(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bc596u)) { return; }
        __f_0_L_020bc596u:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc580u, 3, true);
                uint _la9 = ctx.R4;
                uint _ra9 = 0u;
                uint _opAddr5 = _la9 + _ra9;
                ctx.N = (int)_opAddr5 < 0;
                ctx.Z = _opAddr5 == 0u;
                ctx.C = _opAddr5 < _la9;
                ctx.V = (~(_la9 ^ _ra9) & (_la9 ^ _opAddr5) & 0x80000000u) != 0;
                ctx.R0 = _opAddr5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020250acu, true);
                ctx.R14 = 0x020bc59du;
                Recomp.PushActiveCall(0x020bc59cu);
                Funcs.FUN_020250AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bc59cu)) { return; }
        __f_0_L_020bc59cu:;
                // One extra cycle is charged on top of the fetches for this last block.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020bc580u, 2, true);
                // R0 is set from R4 again, so the caller gets back the address it passed in.
                uint _la10 = ctx.R4;
                uint _ra10 = 0u;
                uint _opAddr6 = _la10 + _ra10;
                ctx.N = (int)_opAddr6 < 0;
                ctx.Z = _opAddr6 == 0u;
                ctx.C = _opAddr6 < _la10;
                ctx.V = (~(_la10 ^ _ra10) & (_la10 ^ _opAddr6) & 0x80000000u) != 0;
                ctx.R0 = _opAddr6;
                // LDMIA restores R4–R6 from the frame, takes the stacked R14 slot as the return
                // target and raises SP by 16.
                uint _tPop = ctx.R13;
                uint _aPop = _tPop;
                ctx.R4 = Memory.Read32(_aPop);
                ctx.R5 = Memory.Read32(_aPop + 4u);
                ctx.R6 = Memory.Read32(_aPop + 8u);
                uint _tPc = Memory.Read32(_aPop + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_aPop, 4, false);   // LDMIA
                ctx.R13 = _tPop + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tPc, (_tPc & 1) != 0);
                // A popped target equal to one of the three inner labels jumps back inside the
                // routine. Any other target from 0x020bc552 to 0x020bc5b3 has no entry point and
                // throws JumpError. Targets outside that span go through IndirectJump and then
                // TailJump.
                if ((_tPc & ~1u) != _fastR14Entry) { switch (_tPc & ~1u) { case 0x020bc568u: goto __f_0_L_020bc568u; case 0x020bc57cu: goto __f_0_L_020bc57cu; case 0x020bc58eu: goto __f_0_L_020bc58eu; } if (((_tPc & ~1u) - 0x020bc552u) < 98u) { throw Recomp.JumpError("FUN_020BC550", 0x020bc59eu, _tPc); } uint _rt = ctx.R14; Recomp.IndirectJump(ctx, _tPc); Recomp.TailJump(ctx, _rt, _fastR14Entry); }
                
                // The T bit comes from the popped address, because R14 was overwritten by the
                // calls.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_tPc & 1u) << 5), 0xFFu); // BX: T := bit0
            }
        }
    }
}
