/*
 * Two Thumb routines with cycle accounting and the same call-site resume checks as FUN_02002DB8.
 * FUN_02002E00 saves R3 and its return address, clears R3 and calls FUN_02002DB8 with R0-R2
 * unchanged, returning that call's R0. FUN_02002E0C takes a value in R0, a record address in R1, a
 * callback in R2 and a flag in R3. It calls FUN_020049B0 or FUN_02004984 by the flag, then
 * FUN_020051A0 with R0 and R1. Only when that returns 0 does it run a nonzero callback and store
 * the value's low half at record+4. It ends with FUN_020049C4 or FUN_02004998 and returns
 * FUN_020051A0's result.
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
        /// Callers must set R14; its Thumb bit is dropped into savedLr for the check made after the
        /// pop.
        /// </summary>
        public static void FUN_02002E00(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x02002E00);
            uint savedLr = ctx.R14 & ~1u;
            uint addr;
            // The call block runs unless a pending resume at 0x02002E08 is taken. Taking it jumps
            // straight to the epilogue, which pops the 8-byte frame pushed on the earlier pass.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02002E08))
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002E00, 4, true);
            Recomp.NoteBlock(ctx, 0x02002E00);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02002E00);
            uint oldSP = ctx.R13;
            // Eight-byte frame: R3 goes at SP and the return address at SP+4, matching the reads
            // in the epilogue.
            addr = oldSP - 8;
            Memory.Write32(addr, ctx.R3);
            Memory.Write32(addr + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
            ctx.R13 = oldSP - 8;
            // Clearing R3 selects the zero-flag path of FUN_02002DB8, meaning FUN_02004984 and
            // FUN_02004998. MOVS also sets N = 0 and Z = 1.
            ctx.R3 = 0;
            uint _l0002E0C_mov0 = ctx.R3;
            ctx.N = (int)_l0002E0C_mov0 < 0;
            ctx.Z = _l0002E0C_mov0 == 0;
            ctx.R3 = _l0002E0C_mov0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02002DB8, true);
            // 0x02002E09 is the odd Thumb return address that FUN_02002DB8 clears to 0x02002E08
            // and compares against on its way out.
            ctx.R14 = 0x02002E09;
            Recomp.PushActiveCall(0x02002E08);
            FUN_02002DB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02002E08)) return;
            }
            // R0 from FUN_02002DB8 is left untouched and becomes this routine's result; only R3
            // and the return address are popped.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02002E00, 1, true);
            addr = ctx.R13;
            ctx.R3 = Memory.Read32(addr);
            uint _l0002E18_ldm0 = Memory.Read32(addr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
            ctx.R13 = addr + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_l0002E18_ldm0, (_l0002E18_ldm0 & 1) != 0);
            // This routine has no internal labels to dispatch to. Any mismatched target within
            // 0x02002E02-0x02002E09 therefore throws, and other targets leave through IndirectJump
            // and TailJump.
            if ((_l0002E18_ldm0 & ~1u) != savedLr)
            {
                if ((_l0002E18_ldm0 & ~1u) >= 0x02002E02 && (_l0002E18_ldm0 & ~1u) < 0x02002E0A) throw Recomp.JumpError("FUN_02002E00", 0x02002E08, _l0002E18_ldm0);
                uint retAddr = ctx.R14;
                Recomp.IndirectJump(ctx, _l0002E18_ldm0);
                Recomp.TailJump(ctx, retAddr, savedLr);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_l0002E18_ldm0 & 1u)<<5), 0xFF);
        }
        /// <summary>
        /// Uses a 24-byte register frame plus an 8-byte local area. [SP] holds the first call's
        /// result and [SP+4] holds FUN_020051A0's result, which is returned.
        /// </summary>
        public static void FUN_02002E0C(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x02002E0C);
            uint savedLr = ctx.R14 & ~1u;
            // A pending resume at one of these addresses jumps into the body without the prologue.
            // It relies on the 32-byte stack layout from the earlier pass still being in place at
            // R13.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02002E1E))
                    goto _02002E1E;
                if (Recomp.TakePendingResume(0x02002E20))
                    goto _02002E20;
                if (Recomp.TakePendingResume(0x02002E24))
                    goto _02002E24;
                if (Recomp.TakePendingResume(0x02002E2E))
                    goto _02002E2E;
                if (Recomp.TakePendingResume(0x02002E3A))
                    goto _02002E3A;
                if (Recomp.TakePendingResume(0x02002E3C))
                    goto _02002E3C;
                if (Recomp.TakePendingResume(0x02002E46))
                    goto _02002E46;
                if (Recomp.TakePendingResume(0x02002E48))
                    goto _02002E48;
                if (Recomp.TakePendingResume(0x02002E4E))
                    goto _02002E4E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002E00, 7, true);
            Recomp.NoteBlock(ctx, 0x02002E0C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02002E0C);
            uint oldSP = ctx.R13;
            uint addr;
            addr = oldSP - 24;
            Memory.Write32(addr, ctx.R3);
            Memory.Write32(addr + 4, ctx.R4);
            Memory.Write32(addr + 8, ctx.R5);
            Memory.Write32(addr + 12, ctx.R6);
            Memory.Write32(addr + 16, ctx.R7);
            Memory.Write32(addr + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
            ctx.R13 = oldSP - 24;
            // Reserves two local words below the pushed registers. The exit adds these 8 bytes
            // back before popping, so both offsets must stay in step.
            ctx.R13 = ctx.R13 - 8;
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R4 = ctx.R2;
            // R7 = R3 + 0 keeps the flag and sets Z from it. Zero selects FUN_02004984; nonzero
            // selects FUN_020049B0.
            uint _l0002E10_add0 = ctx.R3;
            uint _l0002E10_imm0 = 0;
            uint _l0002E10_add1 = _l0002E10_add0 + _l0002E10_imm0;
            ctx.N = (int)_l0002E10_add1 < 0;
            ctx.Z = _l0002E10_add1 == 0;
            ctx.C = _l0002E10_add1 < _l0002E10_add0;
            ctx.V = (int)((_l0002E10_add0 ^ _l0002E10_add1) & (_l0002E10_imm0 ^ _l0002E10_add1)) < 0;
            ctx.R7 = _l0002E10_add1;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002E20, true);
                goto _02002E20;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002E00, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020049B0, false);
            // R14 carries the Thumb return address (bit 0 set), while PushActiveCall registers the
            // same site without that bit.
            ctx.R14 = 0x02002E1F;
            Recomp.PushActiveCall(0x02002E1E);
            FUN_020049B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02002E1E)) return;
        _02002E1E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002E00, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02002E24, true);
            goto _02002E24;
        _02002E20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002E20, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
            ctx.R14 = 0x02002E25;
            Recomp.PushActiveCall(0x02002E24);
            FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02002E24)) return;
        // Both first calls meet here. The first call's R0 is saved at [SP] before being
        // overwritten, then FUN_020051A0 is called with the original R0 and the record address.
        _02002E24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002E20, 5, true);
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R5;
            uint _l0002E4C_add5 = ctx.R6;
            uint _l0002E4C_imm0 = 0;
            uint _l0002E4C_add6 = _l0002E4C_add5 + _l0002E4C_imm0;
            ctx.N = (int)_l0002E4C_add6 < 0;
            ctx.Z = _l0002E4C_add6 == 0;
            ctx.C = _l0002E4C_add6 < _l0002E4C_add5;
            ctx.V = (int)((_l0002E4C_add5 ^ _l0002E4C_add6) & (_l0002E4C_imm0 ^ _l0002E4C_add6)) < 0;
            ctx.R1 = _l0002E4C_add6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020051A0, false);
            ctx.R14 = 0x02002E2F;
            Recomp.PushActiveCall(0x02002E2E);
            FUN_020051A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02002E2E)) return;
        _02002E2E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002E20, 3, true);
            // FUN_020051A0's result is kept at [SP+4] as the eventual return value. A nonzero
            // result skips both the callback and the halfword store.
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            uint _l0002E48_tst3 = ctx.R0;
            ctx.Z = _l0002E48_tst3 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002E3C, true);
                goto _02002E3C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002E20, 2, true);
            // CMP R4, #0: a zero callback address skips the call. Otherwise the callback runs
            // through LookupFunc with R0 = 0, since R0 was just tested as zero.
            uint _l0002E56_cmp0 = ctx.R4;
            uint _l0002E58_imm0 = 0;
            uint _l0002E56_sub2 = _l0002E56_cmp0 - _l0002E58_imm0;
            ctx.N = (int)_l0002E56_sub2 < 0;
            ctx.Z = _l0002E56_sub2 == 0;
            ctx.C = _l0002E56_cmp0 >= _l0002E58_imm0;
            ctx.V = (int)((_l0002E56_cmp0 ^ _l0002E58_imm0) & (_l0002E56_cmp0 ^ _l0002E56_sub2)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002E3A, true);
                goto _02002E3A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002E20, 1, true);
            uint _bx0002E5E_7 = ctx.R4;
            ctx.R14 = 0x02002E3B;
            Scheduler.Cycles += CPUTiming.JumpCycles(_bx0002E5E_7, (_bx0002E5E_7 & 1) != 0);
            ctx.R14 = 0x02002E3B;
            Recomp.LookupFunc(_bx0002E5E_7).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02002E3A)) return;
        _02002E3A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002E20, 1, true);
            // Stores the low 16 bits of the original R0 at record+4, so 0x00012345 is written as
            // 0x2345. This is the halfword FUN_02002DB8 reads at R1+4 and clears.
            Memory.Write16(ctx.R6 + 4, (ushort)ctx.R5);
        // The skip and store paths meet here. R7, the saved flag, picks FUN_020049C4 (nonzero) or
        // FUN_02004998 (zero), each given the word saved at [SP].
        _02002E3C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002E20, 2, true);
            uint _l0002E64_cmp1 = ctx.R7;
            uint _l0002E66_imm0 = 0;
            uint _l0002E64_sub3 = _l0002E64_cmp1 - _l0002E66_imm0;
            ctx.N = (int)_l0002E64_sub3 < 0;
            ctx.Z = _l0002E64_sub3 == 0;
            ctx.C = _l0002E64_cmp1 >= _l0002E66_imm0;
            ctx.V = (int)((_l0002E64_cmp1 ^ _l0002E66_imm0) & (_l0002E64_cmp1 ^ _l0002E64_sub3)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002E48, true);
                goto _02002E48;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002E40, 3, true);
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020049C4, false);
            ctx.R14 = 0x02002E47;
            Recomp.PushActiveCall(0x02002E46);
            FUN_020049C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02002E46)) return;
        _02002E46:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002E40, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02002E4E, true);
            goto _02002E4E;
        _02002E48:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002E40, 3, true);
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x02002E4F;
            Recomp.PushActiveCall(0x02002E4E);
            FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02002E4E)) return;
        _02002E4E:
            uint _l0002E74_sub8;
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02002E40, 3, true);
                // Loads FUN_020051A0's result as the return value, then releases the 8-byte local
                // area so R13 points at the six saved words.
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.R13 = ctx.R13 + 8;
                addr = ctx.R13;
                ctx.R3 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 4);
                ctx.R5 = Memory.Read32(addr + 8);
                ctx.R6 = Memory.Read32(addr + 12);
                ctx.R7 = Memory.Read32(addr + 16);
                _l0002E74_sub8 = Memory.Read32(addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                ctx.R13 = addr + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(_l0002E74_sub8, (_l0002E74_sub8 & 1) != 0);
                // A matching return address leaves via break. Other known labels are re-entered,
                // addresses in 0x02002E0E-0x02002E53 throw JumpError, and the rest go through
                // IndirectJump then TailJump.
                if ((_l0002E74_sub8 & ~1u) == savedLr) break;
                {
                    uint _tgt0002E74 = _l0002E74_sub8 & ~1u;
                    switch (_tgt0002E74)
                    {
                        case 0x02002E20: goto _02002E20;
                        case 0x02002E24: goto _02002E24;
                        case 0x02002E3A: goto _02002E3A;
                        case 0x02002E3C: goto _02002E3C;
                        case 0x02002E48: goto _02002E48;
                        case 0x02002E4E: goto _02002E4E;
                    }
                }
                // 0x02002E52 is the address this exit reports in JumpError. The range covers the
                // whole body after the entry halfword.
                if ((_l0002E74_sub8 & ~1u) >= 0x02002E0E && (_l0002E74_sub8 & ~1u) < 0x02002E54) throw Recomp.JumpError("FUN_02002E0C", 0x02002E52, _l0002E74_sub8);
                uint retAddr = ctx.R14;
                Recomp.IndirectJump(ctx, _l0002E74_sub8);
                Recomp.TailJump(ctx, retAddr, savedLr);
            } while (false);
            // CPSR bit 5 follows bit 0 of the return address, restoring the caller's Thumb state.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_l0002E74_sub8 & 1u)<<5), 0xFF);
        }
    }
}
