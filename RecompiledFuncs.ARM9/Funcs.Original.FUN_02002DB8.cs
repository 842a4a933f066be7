/*
 * Runs a Thumb routine, with cycle accounting, that takes a value in R0, a record address in R1, a
 * callback address in R2 and a flag in R3. When R0 differs from the halfword at R1+4, it returns
 * 0xFFFFFFFE in R0. Otherwise it calls FUN_020049B0 (flag nonzero) or FUN_02004984 (flag zero) and
 * keeps that call's R0 in R7. It then zeroes the halfword at R1+4, runs the callback if its
 * address is nonzero, and zeroes the word at R1. Finally it passes the kept value to FUN_020049C4
 * or FUN_02004998, chosen by the same flag, and returns 0.
 */
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Registers, flags and memory-backed stack all live in ctx. The caller's R14 must hold its
        /// return address, because every exit compares the popped return address against it.
        /// </summary>
        public static void FUN_02002DB8(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x02002DB8);
            // Bit 0 of a return address marks Thumb mode, so it is cleared before comparing. A
            // caller that sets R14 = 0x02002E09 gets savedLr = 0x02002E08.
            uint savedLr = ctx.R14 & ~1u;
            // A pending resume at one of this method's own addresses is consumed and jumps
            // straight to that label, skipping the prologue. The labels later pop the frame pushed
            // on the earlier pass, so R13 must still point at it.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02002DCC))
                    goto _02002DCC;
                if (Recomp.TakePendingResume(0x02002DD4))
                    goto _02002DD4;
                if (Recomp.TakePendingResume(0x02002DD6))
                    goto _02002DD6;
                if (Recomp.TakePendingResume(0x02002DDA))
                    goto _02002DDA;
                if (Recomp.TakePendingResume(0x02002DE6))
                    goto _02002DE6;
                if (Recomp.TakePendingResume(0x02002DF4))
                    goto _02002DF4;
                if (Recomp.TakePendingResume(0x02002DF6))
                    goto _02002DF6;
                if (Recomp.TakePendingResume(0x02002DFC))
                    goto _02002DFC;
            }
            // Entry fetch cycles are charged first. Events are then handled at this block
            // boundary, but only when Cycles has reached NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002DA0, 4, true) + CPUTiming.FetchCycles(0x02002DC0, 3, true);
            Recomp.NoteBlock(ctx, 0x02002DB8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02002DB8);
            uint oldSP = ctx.R13;
            uint addr;
            // Pushes R3-R7 and the return address as six words below SP, with the lowest register
            // at the lowest address. Every exit reads them back in this same order from SP.
            addr = oldSP - 24;
            Memory.Write32(addr, ctx.R3);
            Memory.Write32(addr + 4, ctx.R4);
            Memory.Write32(addr + 8, ctx.R5);
            Memory.Write32(addr + 12, ctx.R6);
            Memory.Write32(addr + 16, ctx.R7);
            Memory.Write32(addr + 20, ctx.R14);
            // The six transfers are sequential accesses, so the cycle saving reported for them is
            // taken back off the count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
            ctx.R13 = oldSP - 24;
            // R1 becomes the halfword at record+4. R5, R4 and R6 keep the record address, callback
            // address and flag across the calls below; these registers were saved above and are
            // restored on exit.
            ctx.R5 = ctx.R1;
            ctx.R1 = Loads.Halfword(ctx.R5 + 4);
            ctx.R4 = ctx.R2;
            ctx.R6 = ctx.R3;
            // CMP R0, R1: only Z decides the branch that follows, while C and V are set as for the
            // subtraction.
            uint _l0002DC4_nand5 = ctx.R0;
            uint _l0002DC6_nand4 = ctx.R1;
            uint _l0002DC8_sub0 = _l0002DC4_nand5 - _l0002DC6_nand4;
            ctx.Z = _l0002DC8_sub0 == 0;
            ctx.C = _l0002DC4_nand5 >= _l0002DC6_nand4;
            ctx.V = (int)((_l0002DC4_nand5 ^ _l0002DC6_nand4) & (_l0002DC4_nand5 ^ _l0002DC8_sub0)) < 0;
            // Equal values take the main path. Any difference, e.g. R0 = 3 against a stored 5,
            // falls through to the early return.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002DCC, true);
                goto _02002DCC;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02002DC0, 3, true);
            // MVN of 1 gives R0 = 0xFFFFFFFE, which is -2 as a signed int; this is the mismatch
            // result, with N = 1 and Z = 0.
            ctx.R0 = 1;
            uint _l0002DC0_rsb0 = ~ctx.R0;
            ctx.N = (int)_l0002DC0_rsb0 < 0;
            ctx.Z = _l0002DC0_rsb0 == 0;
            ctx.R0 = _l0002DC0_rsb0;
            // Restores R3-R7 and reads the saved return address, then drops the 24-byte frame by
            // moving SP up.
            addr = ctx.R13;
            ctx.R3 = Memory.Read32(addr);
            ctx.R4 = Memory.Read32(addr + 4);
            ctx.R5 = Memory.Read32(addr + 8);
            ctx.R6 = Memory.Read32(addr + 12);
            ctx.R7 = Memory.Read32(addr + 16);
            uint _l0002DD8_ldm0 = Memory.Read32(addr + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
            ctx.R13 = addr + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_l0002DD8_ldm0, (_l0002DD8_ldm0 & 1) != 0);
            // A popped address other than savedLr means control continues elsewhere. Known labels
            // in this method are entered directly, and any other target in 0x02002DBA-0x02002DFF
            // raises JumpError. Addresses outside that range go to IndirectJump, then TailJump
            // with the R14 read just before.
            if ((_l0002DD8_ldm0 & ~1u) != savedLr)
            {
                uint _tgt0002DDC = _l0002DD8_ldm0 & ~1u;
                switch (_tgt0002DDC)
                {
                    case 0x02002DCC: goto _02002DCC;
                    case 0x02002DD6: goto _02002DD6;
                    case 0x02002DDA: goto _02002DDA;
                    case 0x02002DE6: goto _02002DE6;
                    case 0x02002DF6: goto _02002DF6;
                    case 0x02002DFC: goto _02002DFC;
                }
                if (_tgt0002DDC >= 0x02002DBA && _tgt0002DDC < 0x02002E00) throw Recomp.JumpError("FUN_02002DB8", 0x02002DCA, _l0002DD8_ldm0);
                uint retAddr = ctx.R14;
                Recomp.IndirectJump(ctx, _l0002DD8_ldm0);
                Recomp.TailJump(ctx, retAddr, savedLr);
            }
            // CPSR bit 5 is the Thumb flag, copied from bit 0 of the popped return address;
            // 0x02002E09 sets it.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_l0002DD8_ldm0 & 1u)<<5), 0xFF);
            return;
        // Match path: the flag kept in R6 picks the first call. Zero branches to FUN_02004984;
        // anything else calls FUN_020049B0.
        _02002DCC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002DC0, 2, true);
            uint _l0002DC6_tst0 = ctx.R6;
            uint _l0002DCA_imm0 = 0;
            uint _l0002DC6_sub1 = _l0002DC6_tst0 - _l0002DCA_imm0;
            ctx.N = (int)_l0002DC6_sub1 < 0;
            ctx.Z = _l0002DC6_sub1 == 0;
            ctx.C = _l0002DC6_tst0 >= _l0002DCA_imm0;
            ctx.V = (int)((_l0002DC6_tst0 ^ _l0002DCA_imm0) & (_l0002DC6_tst0 ^ _l0002DC6_sub1)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002DD6, true);
                goto _02002DD6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002DC0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020049B0, false);
            // R14 gets the resume address with bit 0 set, marking a Thumb return. The same address
            // without that bit is registered as the active call site.
            ctx.R14 = 0x02002DD5;
            Recomp.PushActiveCall(0x02002DD4);
            FUN_020049B0(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind, execution continues here only when TryResumeAt
            // accepts this address. Otherwise the method returns at once, leaving R13 and its
            // frame as they are.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02002DD4)) return;
        _02002DD4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002DC0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02002DDA, true);
            goto _02002DDA;
        _02002DD6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002DC0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
            ctx.R14 = 0x02002DDB;
            Recomp.PushActiveCall(0x02002DDA);
            FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02002DDA)) return;
        // Both first calls meet here, and their R0 result is kept in R7 for the final call. R0 = 0
        // is then stored as a halfword at record+4, clearing the value compared on entry.
        _02002DDA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002DC0, 3, true) + CPUTiming.FetchCycles(0x02002DE0, 2, true);
            ctx.R7 = ctx.R0;
            ctx.R0 = 0;
            Memory.Write16(ctx.R5 + 4, (ushort)ctx.R0);
            uint _l0002DCE_tst1 = ctx.R4;
            uint _l0002DD0_imm0 = 0;
            uint _l0002DCE_sub2 = _l0002DCE_tst1 - _l0002DD0_imm0;
            ctx.N = (int)_l0002DCE_sub2 < 0;
            ctx.Z = _l0002DCE_sub2 == 0;
            ctx.C = _l0002DCE_tst1 >= _l0002DD0_imm0;
            ctx.V = (int)((_l0002DCE_tst1 ^ _l0002DD0_imm0) & (_l0002DCE_tst1 ^ _l0002DCE_sub2)) < 0;
            // A zero callback address skips the call. Otherwise the routine at R4 is found through
            // LookupFunc and run with R0 = 0 and R14 = 0x02002DE7.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002DE6, true);
                goto _02002DE6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002DE0, 1, true);
            uint _bx0002DCE_6 = ctx.R4;
            ctx.R14 = 0x02002DE7;
            Scheduler.Cycles += CPUTiming.JumpCycles(_bx0002DCE_6, (_bx0002DCE_6 & 1) != 0);
            ctx.R14 = 0x02002DE7;
            Recomp.LookupFunc(_bx0002DCE_6).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02002DE6)) return;
        // Zeroes the 32-bit word at the record address, then tests the flag again; only Z is
        // updated by this test.
        _02002DE6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002DE0, 4, true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R5, ctx.R0);
            uint _l0002DD6_tst2 = ctx.R6;
            ctx.Z = _l0002DD6_tst2 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002DF6, true);
                goto _02002DF6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002DE0, 3, true);
            // R0 = R7 + 0 copies the kept result and sets flags as an ADD would. With a nonzero
            // flag it is handed to FUN_020049C4.
            uint _l0002DEC_add9 = ctx.R7;
            uint _l0002DEC_imm0 = 0;
            uint _l0002DEC_add10 = _l0002DEC_add9 + _l0002DEC_imm0;
            ctx.N = (int)_l0002DEC_add10 < 0;
            ctx.Z = _l0002DEC_add10 == 0;
            ctx.C = _l0002DEC_add10 < _l0002DEC_add9;
            ctx.V = (int)((_l0002DEC_add9 ^ _l0002DEC_add10) & (_l0002DEC_imm0 ^ _l0002DEC_add10)) < 0;
            ctx.R0 = _l0002DEC_add10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020049C4, false);
            ctx.R14 = 0x02002DF5;
            Recomp.PushActiveCall(0x02002DF4);
            FUN_020049C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02002DF4)) return;
        _02002DF4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002DE0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02002DFC, true);
            goto _02002DFC;
        _02002DF6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002DE0, 3, true);
            // Zero-flag counterpart: the kept result in R7 is passed to FUN_02004998.
            uint _l0002DF6_add11 = ctx.R7;
            uint _l0002DF6_imm0 = 0;
            uint _l0002DF6_add12 = _l0002DF6_add11 + _l0002DF6_imm0;
            ctx.N = (int)_l0002DF6_add12 < 0;
            ctx.Z = _l0002DF6_add12 == 0;
            ctx.C = _l0002DF6_add12 < _l0002DF6_add11;
            ctx.V = (int)((_l0002DF6_add11 ^ _l0002DF6_add12) & (_l0002DF6_imm0 ^ _l0002DF6_add12)) < 0;
            ctx.R0 = _l0002DF6_add12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x02002DFD;
            Recomp.PushActiveCall(0x02002DFC);
            FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02002DFC)) return;
        // Shared exit for the match path: R0 = 0 is the success result, and the frame is popped in
        // the same order as in the mismatch exit.
        _02002DFC:
            uint _l0002DDC_sub8;
            // The do/while(false) gives this exit a single break target. A return to the caller
            // leaves the block, and only then is CPSR updated.
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02002DE0, 2, true);
                ctx.R0 = 0;
                uint _l0002DD4_tst3 = ctx.R0;
                ctx.N = (int)_l0002DD4_tst3 < 0;
                ctx.Z = _l0002DD4_tst3 == 0;
                ctx.R0 = _l0002DD4_tst3;
                addr = ctx.R13;
                ctx.R3 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 4);
                ctx.R5 = Memory.Read32(addr + 8);
                ctx.R6 = Memory.Read32(addr + 12);
                ctx.R7 = Memory.Read32(addr + 16);
                _l0002DDC_sub8 = Memory.Read32(addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                ctx.R13 = addr + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(_l0002DDC_sub8, (_l0002DDC_sub8 & 1) != 0);
                // The normal return: the popped address matches the caller's, so the loop is left
                // and the internal-label dispatch is skipped.
                if ((_l0002DDC_sub8 & ~1u) == savedLr) break;
                {
                    uint _tgt0002DDC = _l0002DDC_sub8 & ~1u;
                    switch (_tgt0002DDC)
                    {
                        case 0x02002DCC: goto _02002DCC;
                        case 0x02002DD6: goto _02002DD6;
                        case 0x02002DDA: goto _02002DDA;
                        case 0x02002DE6: goto _02002DE6;
                        case 0x02002DF6: goto _02002DF6;
                        case 0x02002DFC: goto _02002DFC;
                    }
                }
                // Same range check as the early exit, reported with this exit's own address,
                // 0x02002DFE.
                if ((_l0002DDC_sub8 & ~1u) >= 0x02002DBA && (_l0002DDC_sub8 & ~1u) < 0x02002E00) throw Recomp.JumpError("FUN_02002DB8", 0x02002DFE, _l0002DDC_sub8);
                uint retAddr = ctx.R14;
                Recomp.IndirectJump(ctx, _l0002DDC_sub8);
                Recomp.TailJump(ctx, retAddr, savedLr);
            } while (false);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_l0002DDC_sub8 & 1u)<<5), 0xFF);
        }
    }
}
