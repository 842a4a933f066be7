/*
 * Emulates an ARM9 routine that stores R1 and R2 as halfwords at offsets 32 and 34 of the object
 * in R0, calls FUN_01FF9A60 with R3, the object address plus 24, and 8, then copies the caller's
 * first stack argument into offset 20. A pending resume at the call's return address skips
 * straight to that final store.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020BEA10(RecompContext ctx) {
            Recomp.NoteEntry(0x020BEA10);
            var _clearLr = ctx.R14 & ~1u;
            // On resume, the prologue and call are skipped, so the restored state must already
            // hold R4 and the pushed frame.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020BEA24)) {
            Cycles += CPUTiming.FetchCycles(0x020BEA00, 8, true) + CPUTiming.FetchCycles(0x020BEA20, 2, true);
            Recomp.NoteBlock(ctx, 0x020BEA10);
            if (Cycles >= NextEvent) {
                Recomp.HandleEvents(ctx, 0x020BEA10);
            }
            {
                // Push R4 and LR as one two-word frame; R4 carries the object pointer across the
                // call.
                var _ofs = ctx.R13 - 8;
                Write32(_ofs + 0, (uint)(ctx.R4 & 0xFFFFFFFF));
                Write32(_ofs + 4, (uint)(ctx.R14 & 0xFFFFFFFF));
                Cycles -= CPUTiming.SequentialSaving(_ofs, 2, true);
                ctx.R13 -= 8;
            }
            ctx.R4 = ctx.R0;
            Write16(ctx.R4 + 32, (ushort)(ctx.R1 & 0xFFFF));
            ctx.R1 = ctx.R4;
            Write16(ctx.R4 + 34, (ushort)(ctx.R2 & 0xFFFF));
            ctx.R0 = ctx.R3;
            {
                var _lhs = ctx.R1;
                var _rhs = 24u;
                var _res = unchecked(_lhs + _rhs);
                ctx.C = _res < _lhs;
                ctx.V = ((_lhs ^ _res) & (_rhs ^ _res)) >> 31 != 0;
                ctx.R1 = _res & 0xFFFFFFFF;
            }
            {
                var _res = unchecked((uint)(8u & 0xFFFFFFFF));
                ctx.N = _res >> 31 != 0;
                ctx.Z = _res == 0u;
                ctx.R2 = _res;
            }
            Cycles += 2;
            // Bit 0 set in the return address marks a Thumb-state return.
            ctx.R14 = 0x020BEA25;
            Recomp.PushActiveCall(0x020BEA24);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            // Leave unfinished when unwinding cannot resume here.
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(0x020BEA24)) {
                    return;
                }
            }
            }
            Cycles += 1 + CPUTiming.FetchCycles(0x020BEA20, 3, true);
            // SP+8 is the original SP, i.e. the caller's first stack argument.
            ctx.R0 = (uint)Word(ctx.R13 + 8);
            Write32(ctx.R4 + 20, ctx.R0);
            {
                var _ofs = ctx.R13;
                ctx.R4 = Read32(_ofs + 0);
                var _jmp = Read32(_ofs + 4);
                Cycles -= CPUTiming.SequentialSaving(_ofs, 2, false);
                ctx.R13 = _ofs + 8;
                Cycles += CPUTiming.JumpCycles(_jmp, (_jmp & 1) != 0);
                // Other targets inside this function raise a jump error; outside ones become
                // indirect jumps.
                if ((_jmp & ~1u) != (_clearLr)) {
                    if ((_jmp & ~1u) - 0x020BEA12 < 24) {
                        throw Recomp.JumpError("FUN_020BEA10", 0x020BEA28, _jmp);
                    }
                    var _save_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _jmp);
                    Recomp.TailJump(ctx, _save_lr, _clearLr);
                }
                // Bit 0 of the popped address sets the CPSR T bit (bit 5).
                ctx.WriteCPSR(ctx.CPSR & (~0x00000020u) | ((_jmp & 1u) << 5), 255);
            }
        }
    }
}
