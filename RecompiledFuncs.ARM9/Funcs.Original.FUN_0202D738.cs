/*
 * Runs a guest routine that keeps R0 as a buffer pointer and reads the word that R1 points to. It
 * calls FUN_020066F0 with a fixed constant and 3, then FUN_02006C5C on the buffer. It then calls
 * FUN_02006D5C with the buffer, the first call's result and the low 16 bits of that word. Those
 * two values are parked in the stack slots of the saved R1 and R2, so these registers return
 * holding them instead of their entry values. Cycle charging, resume labels and return dispatch
 * follow the scheme of FUN_0202D6C4, which calls this routine on its equal-field path.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;
using static Funcs;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0202D738(RecompContext ctx) {
            Recomp.NoteEntry(0x0202D738);
            uint _start = ctx.R14 & ~(uint)1;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0202D746)) goto Resume_0202D746;
                if (Recomp.TakePendingResume(0x0202D756)) goto Resume_0202D756;
                if (Recomp.TakePendingResume(0x0202D760)) goto Resume_0202D760;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D720, 4, true) + CPUTiming.FetchCycles(0x0202D740, 3, true);
            Recomp.NoteBlock(ctx, 0x0202D738);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202D738);
            uint sp = ctx.R13;
            // Pushes R1–R5 and LR as 24 bytes; the slots at SP and SP+4, which hold the saved R1
            // and R2, are later overwritten and reused as scratch.
            uint r13sub8 = sp - 24;
            Write32(r13sub8, ctx.R1);
            Write32(r13sub8 + 4, ctx.R2);
            Write32(r13sub8 + 8, ctx.R3);
            Write32(r13sub8 + 12, ctx.R4);
            Write32(r13sub8 + 16, ctx.R5);
            Write32(r13sub8 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13sub8, 6, true);
            ctx.R13 = sp - 24;
            // R4 keeps the buffer and R5 the second pointer across the calls; the add of zero
            // copies R1 and clears C and V.
            ctx.R4 = ctx.R0;
            uint _efx = (uint)ctx.R1;
            uint _efx2 = 0;
            uint _efx3 = _efx + _efx2;
            ctx.C = _efx3 < _efx;
            ctx.V = (int)((_efx ^ _efx3) & (_efx2 ^ _efx3)) < 0;
            ctx.R5 = _efx3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)(0x0202D764));
            // The constant comes from the pool word at 0x0202D764; moving 3 into R1 with flags
            // leaves N and Z false.
            ctx.R0 = (uint)(0x020FAFFA);
            uint temp1 = (uint)(3);
            ctx.N = (int)temp1 < 0;
            ctx.Z = temp1 == 0;
            ctx.R1 = temp1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020066F0, true);
            ctx.R14 = (uint)(0x0202D747);
            Recomp.PushActiveCall(0x0202D746);
            Funcs.FUN_020066F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D746)) return;
            Resume_0202D746:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D740, 8, true);
            // Stores FUN_020066F0's result in the saved-R1 slot.
            Write32(ctx.R13, ctx.R0);
            // The shift pair keeps the low halfword, zero-extended: 0xABCD1234 becomes 0x00001234,
            // which goes into the saved-R2 slot.
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            Write32(ctx.R13 + 4, ctx.R0);
            uint _dfx = (uint)ctx.R4;
            uint _dfx2 = 0;
            uint _dfx3 = _dfx + _dfx2;
            ctx.N = (int)_dfx3 < 0;
            ctx.Z = _dfx3 == 0;
            ctx.C = _dfx3 < _dfx;
            ctx.V = (int)((_dfx ^ _dfx3) & (_dfx2 ^ _dfx3)) < 0;
            ctx.R0 = _dfx3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006C5C, true);
            ctx.R14 = (uint)(0x0202D757);
            Recomp.PushActiveCall(0x0202D756);
            Funcs.FUN_02006C5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D756)) return;
            Resume_0202D756:
            Scheduler.Cycles += (long)(1) + CPUTiming.FetchCycles(0x0202D740, 5, true);
            // Reads both slots into R1 and R2 while R3 advances past them to SP+8, so FUN_02006D5C
            // also receives SP+8 in R3; the two values were held in memory across FUN_02006C5C.
            ctx.R3 = ctx.R13;
            uint _efx4 = (uint)ctx.R3;
            uint _efx5 = _efx4;
            ctx.R1 = Read32(_efx5);
            ctx.R2 = Read32(_efx5 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_efx5, 2, false);
            ctx.R3 = _efx4 + 8;
            uint _yfx = (uint)ctx.R4;
            uint _yfx2 = 0;
            uint _yfx3 = _yfx + _yfx2;
            ctx.N = (int)_yfx3 < 0;
            ctx.Z = _yfx3 == 0;
            ctx.C = _yfx3 < _yfx;
            ctx.V = (int)((_yfx ^ _yfx3) & (_yfx2 ^ _yfx3)) < 0;
            ctx.R0 = _yfx3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006D5C, true);
            ctx.R14 = (uint)(0x0202D761);
            Recomp.PushActiveCall(0x0202D760);
            Funcs.FUN_02006D5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D760)) return;
            Resume_0202D760:
            Scheduler.Cycles += (long)(1) + CPUTiming.FetchCycles(0x0202D760, 1, true);
            // Reads all six slots back: R1 and R2 get the two stored values, and R3–R5 get their
            // entry values.
            uint _lgx = (uint)ctx.R13;
            uint _lgx2 = _lgx;
            ctx.R1 = Read32(_lgx2);
            ctx.R2 = Read32(_lgx2 + 4);
            ctx.R3 = Read32(_lgx2 + 8);
            ctx.R4 = Read32(_lgx2 + 12);
            ctx.R5 = Read32(_lgx2 + 16);
            uint _lgx4 = Read32(_lgx2 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_lgx2, 6, false);
            ctx.R13 = _lgx + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_lgx4, (_lgx4 & 1) != 0);
            if ((_lgx4 & ~(uint)1) != _start) {
                // The test covers 0x0202D73A to 0x0202D767; this body has no labels to re-enter,
                // so any return address in that range throws.
                if ((_lgx4 & ~(uint)1) - 0x0202D73A < 0x2e) throw Recomp.JumpError("FUN_0202D738", 0x0202D760, _lgx4);
                uint _savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, _lgx4);
                Recomp.TailJump(ctx, _savedLr, _start);
            }
            // Runs after a plain return and after the indirect-jump path alike, so the Thumb bit
            // follows the popped return address in both cases.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((_lgx4 & 1) << 5), 0xFF);
        }
    }
}
