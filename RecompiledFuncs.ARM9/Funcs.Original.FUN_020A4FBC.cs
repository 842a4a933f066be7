/*
 * Emulates an ARM routine that saves R2 to R4 and LR, keeps the input pointer from R0 in R4, and
 * calls FUN_020B0028 with R1 = 0xFFFFFFFF. It copies the two words at the returned address into a
 * block at SP. If the first word equals 0x0A000020, it reads the word at input + 0x8C, adds 0x34,
 * and calls FUN_020A4350 with that value and the block address, then calls FUN_020AFFCC with the
 * input and returns 0. Otherwise it calls FUN_020A5B64 with the input and 0x02108CE2 and returns
 * that call's R0. Labels after each call let a pending resume or an unwind re-enter the routine at
 * that point.
 */
namespace RecompiledFuncs.ARM9;

using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// R0 is the input pointer and the returned result. R4 preserves the input across the
        /// calls.
        /// </summary>
        public static void FUN_020A4FBC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A4FBC);
            // This is the caller's return address without the Thumb bit. The exits use it to tell
            // a normal return from a jump.
            uint entry_lr = ctx.R14 & ~1u;
            // A pending resume jumps straight to its label, skipping the prologue and the push for
            // this pass.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020A4FC8)) goto L_020A4FC8;
                if (Recomp.TakePendingResume(0x020A4FE4)) goto L_020A4FE4;
                if (Recomp.TakePendingResume(0x020A4FEA)) goto L_020A4FEA;
                if (Recomp.TakePendingResume(0x020A4FEE)) goto L_020A4FEE;
                if (Recomp.TakePendingResume(0x020A4FF6)) goto L_020A4FF6;
            }
            // Fetch cycles for the two prologue blocks are charged before the event check.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4FA0, 2, true) + CPUTiming.FetchCycles(0x020A4FC0, 4, true);

            Recomp.NoteBlock(ctx, 0x020A4FBC);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020A4FBC);

            var _sp0 = ctx.R13;
            // Pushes R2, R3, R4, LR at SP-16 through SP-4. The R2 and R3 slots later hold the
            // copied words.
            var _sp1 = _sp0 - 16;
            Memory.Write32(_sp1 + 0, ctx.R2); // r2
            Memory.Write32(_sp1 + 4, ctx.R3); // r3
            Memory.Write32(_sp1 + 8, ctx.R4); // r4
            Memory.Write32(_sp1 + 12, ctx.R14); // lr
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp1, 4, true);
            ctx.R13 -= 16;
            ctx.R1 = 0xFFFFFFFF;
            // Adding zero moves R0 into R4, taking N and Z from the value and clearing C and V.
            var _var0_hi = ctx.R0;
            var _var1_hi = 0u;
            var _var2_hi = _var0_hi + _var1_hi;
            ctx.N = (int)_var2_hi < 0;
            ctx.Z = _var2_hi == 0;
            ctx.C = _var2_hi < _var0_hi;
            ctx.V = (int)((_var0_hi ^ _var2_hi) & (_var1_hi ^ _var2_hi)) < 0;
            ctx.R4 = _var2_hi;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0028, true);
            // Bit 0 of the return address marks Thumb state.
            ctx.R14 = 0x020A4FC9;
            Recomp.PushActiveCall(0x020A4FC8);
            Funcs.FUN_020B0028(ctx);
            Recomp.PopActiveCall();
            // During an unwind this returns unless TryResumeAt claims this call site.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A4FC8)) return;
        L_020A4FC8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4FC0, 8, true);
            // Reads the first and second words at the address FUN_020B0028 returned.
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R0 + 4);
            // R1 is set to SP here and is not changed before the call to FUN_020A4350, which
            // therefore receives the block address.
            ctx.R1 = ctx.R13;
            // The two words overwrite the saved R3 and R2 slots at sp+4 and sp+0.
            Memory.Write32(ctx.R13 + 4, ctx.R0); // r0
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A4FF8);
            ctx.R0 = 0x0A000020;
            Memory.Write32(ctx.R13 + 0, ctx.R2); // r2
            var _var0_ = ctx.R2;
            var _var1_ = ctx.R0;
            var _var2_ = _var0_ - _var1_;
            // Only Z is set. Any first word other than 0x0A000020 goes to the L_020A4FEE path.
            ctx.Z = _var2_ == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4FEE, true);
                goto L_020A4FEE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4FC0, 4, true) + CPUTiming.FetchCycles(0x020A4FE0, 2, true);
            // Loads the word stored at input + 0x8C and adds 0x34 to it. For example, a stored
            // 0x02300000 passes 0x02300034 in R0.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0x8cu;
            ctx.R0 = Loads.Word(ctx.R0);
            var _var0_6 = ctx.R0;
            var _var1_6 = 0x34u;
            var _var2_6 = _var0_6 + _var1_6;
            ctx.N = (int)_var2_6 < 0;
            ctx.Z = _var2_6 == 0;
            ctx.C = _var2_6 < _var0_6;
            ctx.V = (int)((_var0_6 ^ _var2_6) & (_var1_6 ^ _var2_6)) < 0;
            ctx.R0 = _var2_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4350, true);
            ctx.R14 = 0x020A4FE5;
            Recomp.PushActiveCall(0x020A4FE4);
            Funcs.FUN_020A4350(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A4FE4)) return;
        L_020A4FE4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4FE0, 3, true);
            // Passes the input to FUN_020AFFCC, setting flags as at entry.
            var _var0_4 = ctx.R4;
            var _var1_4 = 0u;
            var _var2_4 = _var0_4 + _var1_4;
            ctx.N = (int)_var2_4 < 0;
            ctx.Z = _var2_4 == 0;
            ctx.C = _var2_4 < _var0_4;
            ctx.V = (int)((_var0_4 ^ _var2_4) & (_var1_4 ^ _var2_4)) < 0;
            ctx.R0 = _var2_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AFFCC, true);
            ctx.R14 = 0x020A4FEB;
            Recomp.PushActiveCall(0x020A4FEA);
            Funcs.FUN_020AFFCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A4FEA)) return;
        L_020A4FEA:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A4FE0, 2, true);
            // The result is 0, which sets Z and clears N. C and V are kept.
            var _var0_1 = 0u;
            ctx.N = (int)_var0_1 < 0;
            ctx.Z = _var0_1 == 0;
            ctx.R0 = _var0_1;
            var _sp5 = ctx.R13;
            var _sp6 = _sp5;
            // R2 and R3 come back as the two copied words, while R4 and LR are restored from the
            // push.
            ctx.R2 = Memory.Read32(_sp6 + 0); // r2
            ctx.R3 = Memory.Read32(_sp6 + 4); // r3
            ctx.R4 = Memory.Read32(_sp6 + 8); // r4
            var _ctx_lr = Memory.Read32(_sp6 + 12); // lr
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp6, 4, false);
            ctx.R13 += 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ctx_lr, (_ctx_lr & 1u) != 0);
            // A popped LR that differs from entry_lr jumps locally only for 0x020A4FEE. Other
            // addresses in 0x020A4FBE to 0x020A4FFF throw JumpError, and outside addresses go
            // through IndirectJump, then TailJump.
            if ((_ctx_lr & ~1u) != entry_lr)
            {
                if ((_ctx_lr & ~1u) == 0x020A4FEE)
                    goto L_020A4FEE;
                if ((_ctx_lr & ~1u) >= 0x020A4FBE && (_ctx_lr & ~1u) <= 0x020A4FFF)
                    throw Recomp.JumpError(nameof(FUN_020A4FBC), 0x020A4FEC, _ctx_lr);
                var _ctx_lr_copy = ctx.R14;
                Recomp.IndirectJump(ctx, _ctx_lr);
                Recomp.TailJump(ctx, _ctx_lr_copy, entry_lr);
            }
            // Bit 5 of CPSR takes the Thumb bit from the popped LR.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_ctx_lr & 1u) << 5), 0xFF);
            // This return keeps the success path from running the L_020A4FEE block.
            return;
        L_020A4FEE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4FE0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A4FFC);
            // R1 = 0x02108CE2 goes with the input in R0 to FUN_020A5B64.
            ctx.R1 = 0x02108CE2;
            var _var0_2 = ctx.R4;
            var _var1_2 = 0u;
            var _var2_2 = _var0_2 + _var1_2;
            ctx.N = (int)_var2_2 < 0;
            ctx.Z = _var2_2 == 0;
            ctx.C = _var2_2 < _var0_2;
            ctx.V = (int)((_var0_2 ^ _var2_2) & (_var1_2 ^ _var2_2)) < 0;
            ctx.R0 = _var2_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B64, true);
            ctx.R14 = 0x020A4FF7;
            Recomp.PushActiveCall(0x020A4FF6);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A4FF6)) return;
        L_020A4FF6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A4FE0, 1, true);
            var _sp7 = ctx.R13;
            var _sp8 = _sp7;
            // Same epilogue, with R0 left as FUN_020A5B64 returned it.
            ctx.R2 = Memory.Read32(_sp8 + 0);
            ctx.R3 = Memory.Read32(_sp8 + 4);
            ctx.R4 = Memory.Read32(_sp8 + 8);
            var _ctx_lr3 = Memory.Read32(_sp8 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp8, 4, false);
            ctx.R13 += 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ctx_lr3, (_ctx_lr3 & 1u) != 0);
            if ((_ctx_lr3 & ~1u) != entry_lr)
            {
                if ((_ctx_lr3 & ~1u) == 0x020A4FEE)
                    goto L_020A4FEE;
                if ((_ctx_lr3 & ~1u) >= 0x020A4FBE && (_ctx_lr3 & ~1u) <= 0x020A4FFF)
                    throw Recomp.JumpError(nameof(FUN_020A4FBC), 0x020A4FF6, _ctx_lr3);
                var _ctx_lr3_copy = ctx.R14;
                Recomp.IndirectJump(ctx, _ctx_lr3);
                Recomp.TailJump(ctx, _ctx_lr3_copy, entry_lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_ctx_lr3 & 1u) << 5), 0xFF);
        }
    }
}
