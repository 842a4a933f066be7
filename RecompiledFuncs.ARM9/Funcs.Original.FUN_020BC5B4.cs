/*
 * Performs the same setup sequence as FUN_020BC550 on the address passed in R0, then makes one
 * more call. It stores a constant word at the start, calls FUN_020BD32C, and forces bits 9:8 to
 * binary 10 in every word pointed to by the nonzero pointers at offset 24 of 128 twelve-byte
 * entries. It calls FUN_02026CE8 when the word at offset 2044 is nonzero, then calls FUN_02026730
 * on R4+2028, FUN_020250AC on R4 and finally FUN_0205799C on R4. R4–R6 are saved and restored
 * around the body, and R0 returns the starting address.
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
            public static void FUN_020BC5B4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020bc5b4u);

                // The link address is saved with its Thumb bit stripped; the closing pop compares
                // the stacked return address against it.
                uint _fastR14Entry = ctx.R14 & ~1u;
                // A pending resume goes directly to the label following its call site, skipping
                // the push. The code that follows uses R4, R5 and the frame exactly as they stood
                // before that call.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020bc5c2u)) { goto __f_0_L_020bc5c2u; }
                    if (Recomp.TakePendingResume(0x020bc5ccu)) { goto __f_0_L_020bc5ccu; }
                    if (Recomp.TakePendingResume(0x020bc5e0u)) { goto __f_0_L_020bc5e0u; }
                    if (Recomp.TakePendingResume(0x020bc5f2u)) { goto __f_0_L_020bc5f2u; }
                    if (Recomp.TakePendingResume(0x020bc5fau)) { goto __f_0_L_020bc5fau; }
                    if (Recomp.TakePendingResume(0x020bc600u)) { goto __f_0_L_020bc600u; }
                    if (Recomp.TakePendingResume(0x020bc606u)) { goto __f_0_L_020bc606u; }
                }
                // The cost of fetching the first block is added once per entry, and due events run
                // before the stack is written.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc5a0u, 6, true) + CPUTiming.FetchCycles(0x020bc5c0u, 1, true);
                Recomp.NoteBlock(ctx, 0x020bc5b4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020bc5b4u);
                }
                // STMDB pushes R4, R5, R6 and R14 into the 16 bytes below SP, with R4 at the
                // lowest address.
                uint _t13 = ctx.R13;
                uint _a = _t13 - 16u;
                Memory.Write32(_a, ctx.R4);
                Memory.Write32(_a + 4u, ctx.R5);
                Memory.Write32(_a + 8u, ctx.R6);
                Memory.Write32(_a + 12u, ctx.R14);
                // Because the four writes are sequential, the cycles reported by SequentialSaving
                // are subtracted back out.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_a, 4, true);   // STMDB
                ctx.R13 = _t13 - 16u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bc60cu);    // literal load
                ctx.R1 = 0x0210c8bcu;    // literal at 0x020bc60c
                // R4 takes R0 through an add of zero that also writes flags: N and Z follow the
                // address, and C and V end up clear.
                uint _la = ctx.R0;
                uint _ra = 0u;
                uint _opAddr = _la + _ra;
                ctx.N = (int)_opAddr < 0;
                ctx.Z = _opAddr == 0u;
                ctx.C = _opAddr < _la;
                ctx.V = (~(_la ^ _ra) & (_la ^ _opAddr) & 0x80000000u) != 0;
                ctx.R4 = _opAddr;
                Memory.Write32(ctx.R4, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bc610u);    // literal load
                ctx.R1 = 0x021a9b34u;    // literal at 0x020bc610
                // FUN_020BD32C is entered with the incoming address still in R0 and the second
                // constant in R1.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bd32cu, true);
                // The link value is the call site 0x020bc5c2 with bit 0 set, so the callee returns
                // in Thumb state.
                ctx.R14 = 0x020bc5c3u;
                Recomp.PushActiveCall(0x020bc5c2u);
                Funcs.FUN_020BD32C(ctx);
                Recomp.PopActiveCall();
                // During an unwind that is not aimed at this call site, the routine returns
                // immediately and lets the unwind keep propagating.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bc5c2u)) { return; }
        __f_0_L_020bc5c2u:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc5c0u, 5, true);
                // This sets R3 = 0x200 (2 shifted left by 8) and R2 = a mask that clears bits 8
                // and 9. R1 starts the index at 0, and R5 holds the 12-byte stride.
                ctx.R3 = 2u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bc614u);    // literal load
                ctx.R2 = 0xfffffcffu;    // literal at 0x020bc614
                ctx.R1 = 0u;
                ctx.R3 = ctx.R3 << 8;
                ctx.R5 = 12u;
        __f_0_L_020bc5ccu:;
                // This loop head runs once per entry; the scheduler may take over here on any
                // pass.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc5c0u, 6, true);
                Recomp.NoteBlock(ctx, 0x020bc5ccu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020bc5ccu);
                }
                // R0 = R4 + R1*12, then the pointer is read from 24 bytes further on. For example,
                // index 10 reads the pointer at R4 + 144.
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
                // Entries whose pointer is zero are skipped without touching memory.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020bc5e0u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc5c0u, 4, true);
                    // The pointed-to word is rewritten as (word & 0xfffffcff) | 0x200. For
                    // example, 0x0000010F becomes 0x0000020F.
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
        __f_0_L_020bc5e0u:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc5e0u, 3, true);
                // The index is incremented before the compare. Looping while N != V, meaning
                // signed R1 < 128, gives exactly 128 passes for indexes 0 to 127.
                ctx.R1 = ctx.R1 + 1u;
                uint _la5 = ctx.R1;
                uint _ra5 = 128u;
                uint _cmpRes = _la5 - _ra5;
                ctx.N = (int)_cmpRes < 0;
                ctx.V = (((_la5 ^ _ra5) & (_la5 ^ _cmpRes)) & 0x80000000u) != 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020bc5ccu, true);
                    goto __f_0_L_020bc5ccu;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc5e0u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bc618u);    // literal load
                // The word at R4 + 2044 is loaded and compared with zero; only Z is consulted for
                // the branch.
                ctx.R0 = 2044u;    // literal at 0x020bc618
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
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020bc5f2u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc5e0u, 2, true);
                    // FUN_02026CE8 is given the nonzero word itself in R0.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026ce8u, true);
                    ctx.R14 = 0x020bc5f3u;
                    Recomp.PushActiveCall(0x020bc5f2u);
                    Funcs.FUN_02026CE8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bc5f2u)) { return; }
                }
        __f_0_L_020bc5f2u:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc5e0u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bc61cu);    // literal load
                // FUN_02026730 receives R4 + 2028 and is called unconditionally.
                ctx.R0 = 2028u;    // literal at 0x020bc61c
                uint _la8 = ctx.R4;
                uint _ra8 = ctx.R0;
                uint _opAddr4 = _la8 + _ra8;
                ctx.N = (int)_opAddr4 < 0;
                ctx.Z = _opAddr4 == 0u;
                ctx.C = _opAddr4 < _la8;
                ctx.V = (~(_la8 ^ _ra8) & (_la8 ^ _opAddr4) & 0x80000000u) != 0;
                ctx.R0 = _opAddr4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026730u, true);
                ctx.R14 = 0x020bc5fbu;
                Recomp.PushActiveCall(0x020bc5fau);
                Funcs.FUN_02026730(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bc5fau)) { return; }
        __f_0_L_020bc5fau:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc5e0u, 3, true);
                // FUN_020250AC gets the starting address, copied from R4 with flags set.
                uint _la9 = ctx.R4;
                uint _ra9 = 0u;
                uint _opAddr5 = _la9 + _ra9;
                ctx.N = (int)_opAddr5 < 0;
                ctx.Z = _opAddr5 == 0u;
                ctx.C = _opAddr5 < _la9;
                ctx.V = (~(_la9 ^ _ra9) & (_la9 ^ _opAddr5) & 0x80000000u) != 0;
                ctx.R0 = _opAddr5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020250acu, true);
                ctx.R14 = 0x020bc601u;
                Recomp.PushActiveCall(0x020bc600u);
                Funcs.FUN_020250AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bc600u)) { return; }
        __f_0_L_020bc600u:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bc600u, 3, true);
                // FUN_0205799C runs last, again with the starting address in R0. This step is the
                // only one that FUN_020BC550 lacks.
                uint _la10 = ctx.R4;
                uint _ra10 = 0u;
                uint _opAddr6 = _la10 + _ra10;
                ctx.N = (int)_opAddr6 < 0;
                ctx.Z = _opAddr6 == 0u;
                ctx.C = _opAddr6 < _la10;
                ctx.V = (~(_la10 ^ _ra10) & (_la10 ^ _opAddr6) & 0x80000000u) != 0;
                ctx.R0 = _opAddr6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799cu, true);
                ctx.R14 = 0x020bc607u;
                Recomp.PushActiveCall(0x020bc606u);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bc606u)) { return; }
        __f_0_L_020bc606u:;
                // Besides the fetches for the final block, one more cycle is added here.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020bc600u, 2, true);
                // R0 is reset to R4 so the caller receives its original argument.
                uint _la11 = ctx.R4;
                uint _ra11 = 0u;
                uint _opAddr7 = _la11 + _ra11;
                ctx.N = (int)_opAddr7 < 0;
                ctx.Z = _opAddr7 == 0u;
                ctx.C = _opAddr7 < _la11;
                ctx.V = (~(_la11 ^ _ra11) & (_la11 ^ _opAddr7) & 0x80000000u) != 0;
                ctx.R0 = _opAddr7;
                // LDMIA reloads R4–R6, reads the saved R14 slot as the return target and moves SP
                // up by 16.
                uint _tPop = ctx.R13;
                uint _aPop = _tPop;
                ctx.R4 = Memory.Read32(_aPop);
                ctx.R5 = Memory.Read32(_aPop + 4u);
                ctx.R6 = Memory.Read32(_aPop + 8u);
                uint _tPc = Memory.Read32(_aPop + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_aPop, 4, false);   // LDMIA
                ctx.R13 = _tPop + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tPc, (_tPc & 1) != 0);
                // A popped target at one of the three inner labels re-enters the routine. Any
                // other target in 0x020bc5b6 to 0x020bc61f throws JumpError. Targets beyond that
                // span are passed to IndirectJump and TailJump.
                if ((_tPc & ~1u) != _fastR14Entry) { switch (_tPc & ~1u) { case 0x020bc5ccu: goto __f_0_L_020bc5ccu; case 0x020bc5e0u: goto __f_0_L_020bc5e0u; case 0x020bc5f2u: goto __f_0_L_020bc5f2u; } if (((_tPc & ~1u) - 0x020bc5b6u) < 106u) { throw Recomp.JumpError("FUN_020BC5B4", 0x020bc608u, _tPc); } uint _rt = ctx.R14; Recomp.IndirectJump(ctx, _tPc); Recomp.TailJump(ctx, _rt, _fastR14Entry); }
                
                // The Thumb bit is taken from the popped address rather than R14, which the call
                // sequence has overwritten.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_tPc & 1u) << 5), 0xFFu); // BX: T := bit0
            }
        }
    }
}
