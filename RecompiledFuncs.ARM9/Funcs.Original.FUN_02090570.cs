/*
 * Runs an emulated guest routine against the registers in RecompContext, charging cycles to the
 * Scheduler as it goes. It reads a flag byte from a byte table at 0x021A5CA6 indexed by R0. If bit
 * 0 of that byte is set, it calls three guest helpers, the last of which returns in R0 a record
 * pointer. It fills that record from fixed guest addresses and hands it with the index to
 * FUN_0209A230. Either way the table byte is then shifted right by one bit, the saved registers
 * are popped, and control returns through the popped link value.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Keeps guest calling conventions: R0 is the table index on entry, and R4, R5, R6 and R14
        /// are saved on the guest stack and restored before returning.
        /// </summary>
        public static void FUN_02090570(RecompContext ctx) {
            Recomp.NoteEntry(0x02090570u);
            // Records the caller's return address without bit 0, so that the epilogue can tell a
            // plain return from a jump to some other target.
            uint _tLift8 = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, execution jumps straight to the label recorded for that
            // address, skipping the prologue, so the registers and stack must already be in the
            // state they had at that point.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02090584u)) goto PendingResumeAt_02090584_1;
                if (Recomp.TakePendingResume(0x0209058Eu)) goto PendingResumeAt_0209058E_1;
                if (Recomp.TakePendingResume(0x02090594u)) goto PendingResumeAt_02090594_1;
                if (Recomp.TakePendingResume(0x020905B4u)) goto PendingResumeAt_020905B4_1;
                if (Recomp.TakePendingResume(0x020905C0u)) goto PendingResumeAt_020905C0_1;
                if (Recomp.TakePendingResume(0x020905D4u)) goto PendingResumeAt_020905D4_1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02090560u, 7, true);
            Recomp.NoteBlock(ctx, 0x02090570u);
            // Pending scheduler events run before any guest state changes in this routine.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02090570u);
            // Pushes four words in ascending order. The epilogue pops from the same offsets, so
            // the two must stay in step.
            uint _merge = ctx.R13 - 16u;
            Memory.Write32(_merge, ctx.R4);
            Memory.Write32(_merge + 4u, ctx.R5);
            Memory.Write32(_merge + 8u, ctx.R6);
            Memory.Write32(_merge + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_merge, 4, true);
            ctx.R13 = ctx.R13 - 16u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020905DCu);
            ctx.R4 = 0x021A5CA6u;
            uint _tLift6 = ctx.R0;
            uint _tLift5 = 0x00000000u;
            uint _tLift7;
            _tLift7 = _tLift6 + _tLift5;
            // Adding zero cannot carry or overflow, so C and V are always cleared here. This
            // matches a flag-setting register move.
            ctx.C = _tLift7 < _tLift6;
            ctx.V = (int)((_tLift6 ^ _tLift7) & (_tLift5 ^ _tLift7)) < 0;
            ctx.R5 = _tLift7;
            // R4 holds the table base and R5 the index for the rest of the routine, and both are
            // reused by the epilogue's read-modify-write.
            ctx.R1 = Memory.Read8(ctx.R4 + ctx.R5);
            ctx.R0 = 0x00000001u;
            uint _tLift2 = ctx.R0 & ctx.R1;
            ctx.N = (int)_tLift2 < 0;
            ctx.Z = _tLift2 == 0u;
            // If bit 0 of the table byte is clear, all of the record work is skipped and only the
            // shift-and-return tail runs.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020905D4u, true);
                goto PendingResumeAt_020905D4_1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02090560u, 1, true) + CPUTiming.FetchCycles(0x02090580u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020905E0u);
            ctx.R0 = 0x020ED290u;
            // bl
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02087294u, true);
            ctx.R14 = 0x02090585u;
            Recomp.PushActiveCall(0x02090584u);
            Funcs.FUN_02087294(ctx);
            Recomp.PopActiveCall();
            // If the callee is still unwinding and this site cannot take the resume, the routine
            // returns at once and leaves its guest stack frame in place.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02090584u)) return;
            PendingResumeAt_02090584_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02090580u, 5, true);
            // The first helper's R0 result becomes R1 for FUN_020871AC, with R0 set to zero. R6 is
            // also cleared so that it can later supply zero bytes and halfwords.
            uint _tLift62 = ctx.R0;
            uint _tLift61 = 0x00000000u;
            uint _tLift63;
            _tLift63 = _tLift62 + _tLift61;
            ctx.C = _tLift63 < _tLift62;
            ctx.V = (int)((_tLift62 ^ _tLift63) & (_tLift61 ^ _tLift63)) < 0;
            ctx.R1 = _tLift63;
            ctx.R0 = 0x00000000u;
            uint _tLift3 = 0x00000000u;
            ctx.N = (int)_tLift3 < 0;
            ctx.Z = _tLift3 == 0u;
            ctx.R6 = _tLift3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020871ACu, true);
            ctx.R14 = 0x0209058Fu;
            Recomp.PushActiveCall(0x0209058Eu);
            Funcs.FUN_020871AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209058Eu)) return;
            PendingResumeAt_0209058E_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02090580u, 3, true);
            uint _tLift4 = 0x00000000u;
            ctx.N = (int)_tLift4 < 0;
            ctx.Z = _tLift4 == 0u;
            // FUN_020936B4 is called with R0 = 0. From here on, its returned R0 is used as the
            // base address of the record being filled.
            ctx.R0 = _tLift4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020936B4u, true);
            ctx.R14 = 0x02090595u;
            Recomp.PushActiveCall(0x02090594u);
            Funcs.FUN_020936B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02090594u)) return;
            PendingResumeAt_02090594_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02090580u, 6, true) + CPUTiming.FetchCycles(0x020905A0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020905E4u);
            ctx.R1 = 0x020ED27Cu;
            // Clears byte 0 and halfword 2 of the record. Halfwords read from 0x020ED27C+0x1A and
            // +0x16 go into offsets 4 and 12.
            Memory.Write8(ctx.R0, (byte)ctx.R6);
            ctx.R2 = Loads.Halfword(ctx.R1 + 0x1Au);
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R6);
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x16u);
            Memory.Write16(ctx.R0 + 4u, (ushort)ctx.R2);
            uint _tLift1 = ctx.R5;
            ctx.Z = _tLift1 == 0u;
            Memory.Write16(ctx.R0 + 12u, (ushort)ctx.R1);
            // The index decides the byte order. With index 0 the byte at 0x021A5EE8 goes to +6 and
            // the byte at 0x021A63A8+0x10 goes to +7. Any nonzero index swaps those two targets.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020905B4u, true);
                goto PendingResumeAt_020905B4_1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020905A0u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020905E8u);
            ctx.R1 = 0x021A5EE8u;
            ctx.R1 = Memory.Read8(ctx.R1);
            Memory.Write8(ctx.R0 + 6u, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020905ECu);
            ctx.R1 = 0x021A63A8u;
            ctx.R1 = Memory.Read8(ctx.R1 + 0x10u);
            Memory.Write8(ctx.R0 + 7u, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020905C0u, true);
            goto PendingResumeAt_020905C0_1;
            // Mirror of the index-0 path, with the +6 and +7 destinations exchanged.
            PendingResumeAt_020905B4_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020905A0u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020905E8u);
            ctx.R1 = 0x021A5EE8u;
            ctx.R1 = Memory.Read8(ctx.R1);
            Memory.Write8(ctx.R0 + 7u, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020905ECu);
            ctx.R1 = 0x021A63A8u;
            ctx.R1 = Memory.Read8(ctx.R1 + 0x10u);
            Memory.Write8(ctx.R0 + 6u, (byte)ctx.R1);
            PendingResumeAt_020905C0_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020905C0u, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020905E4u);
            ctx.R1 = 0x020ED27Cu;
            ctx.R1 = Memory.Read8(ctx.R1 + 0x18u);
            Memory.Write8(ctx.R0 + 8u, (byte)ctx.R1);
            ctx.R1 = 0x00000000u;
            Memory.Write8(ctx.R0 + 9u, (byte)ctx.R1);
            ctx.R1 = 0x00000001u;
            Memory.Write8(ctx.R0 + 10u, (byte)ctx.R1);
            uint _tLift17 = ctx.R5;
            uint _tLift16 = 0x00000000u;
            uint _tLift18;
            // Passes the index in R1 together with the record pointer still in R0.
            _tLift18 = _tLift17 + _tLift16;
            ctx.N = (int)_tLift18 < 0;
            ctx.Z = _tLift18 == 0u;
            ctx.C = _tLift18 < _tLift17;
            ctx.V = (int)((_tLift17 ^ _tLift18) & (_tLift16 ^ _tLift18)) < 0;
            ctx.R1 = _tLift18;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0209A230u, true);
            ctx.R14 = 0x020905D5u;
            Recomp.PushActiveCall(0x020905D4u);
            Funcs.FUN_0209A230(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020905D4u)) return;
            PendingResumeAt_020905D4_1:
            uint _selPop;
            uint _tLift9;
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020905C0u, 4, true);
                ctx.R0 = Memory.Read8(ctx.R4 + ctx.R5);
                // The byte was zero-extended, so the signed shift behaves like a logical one. For
                // example, 0x05 becomes 0x02 with C = 1. Bit 0 is dropped, so each pass through
                // here moves the next flag bit into position 0.
                uint _tLift10 = (uint)((int)ctx.R0 >> 1);
                ctx.N = (int)_tLift10 < 0;
                ctx.Z = _tLift10 == 0u;
                ctx.C = (ctx.R0 & 1u) != 0u;
                ctx.R0 = _tLift10;
                Memory.Write8(ctx.R4 + ctx.R5, (byte)ctx.R0);
                // Pops R4, R5 and R6 and the saved link value. The link value decides where
                // control goes next.
                uint _pop = ctx.R13;
                uint _tLift11 = _pop;
                ctx.R4 = Memory.Read32(_tLift11);
                ctx.R5 = Memory.Read32(_tLift11 + 4u);
                ctx.R6 = Memory.Read32(_tLift11 + 8u);
                _selPop = Memory.Read32(_tLift11 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_tLift11, 4, false);
                ctx.R13 = _pop + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_selPop, (_selPop & 1u) != 0);
                // A return to the caller's own address ends the routine. At that point bit 0 of
                // the popped value is copied into the CPSR T bit, bit 5.
                if ((_selPop & 0xFFFFFFFEu) == _tLift8) goto tailReturn;
                _tLift9 = _selPop & 0xFFFFFFFEu;
                // A popped address naming one of this routine's labels re-enters that label. A
                // value of 0x020905D4 repeats the shift-and-pop tail through the loop.
                switch (_tLift9) {
                    case 0x020905B4u: goto PendingResumeAt_020905B4_1;
                    case 0x020905C0u: goto PendingResumeAt_020905C0_1;
                }
            } while (_tLift9 == 0x020905D4u);
            // Any other target inside this routine's address span has no label to land on, so it
            // raises a jump error instead of running from an arbitrary point.
            if ((_selPop & 0xFFFFFFFEu) is >= 0x02090572u and <= 0x020905EFu) {
                throw Recomp.JumpError("FUN_02090570", 0x020905DAu, _selPop);
            }
            uint _jmp_tgt = ctx.R14;
            // Targets outside the routine are handed to the indirect-jump dispatcher, followed by
            // a tail jump that uses the R14 captured beforehand and the entry return address.
            Recomp.IndirectJump(ctx, _selPop);
            Recomp.TailJump(ctx, _jmp_tgt, _tLift8);
            tailReturn:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_selPop & 1u) << 5), 0xFF);
        }
    }
}
