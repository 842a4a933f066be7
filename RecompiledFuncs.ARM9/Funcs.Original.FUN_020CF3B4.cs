/*
 * Runs the guest Thumb routine at 0x020CF3B4 on the shared RecompContext. It saves R4 and LR on
 * the guest stack and stores the word 0x021129FC at the address passed in R0. It then calls
 * FUN_020D08BC and FUN_020CF344 in turn, each with that same address in R0, and returns the
 * address again in R0. R4 carries the address across both calls. Cycle costs go into
 * Scheduler.Cycles, and a label after each call lets an unwound call chain resume partway through.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CF3B4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CF3B4u);
            // This is captured before the first BL overwrites R14. The return path compares the
            // popped LR against it, with bit 0 cleared.
            var tailLR = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume jumps straight to the instruction after the matching call and skips
            // the push. The epilogue still pops 8 bytes, so the saved R4 and LR must already be on
            // the guest stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CF3C0u)) goto L_020CF3C0;
                if (Recomp.TakePendingResume(0x020CF3C6u)) goto L_020CF3C6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF3A0u, 6, true);
            Recomp.NoteBlock(ctx, 0x020CF3B4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CF3B4u);
            uint _t0 = ctx.R13; // PUSH R4, LR
            uint _t1 = _t0 - 8u;
            Memory.Write32(_t1 + 0u, ctx.R4);
            Memory.Write32(_t1 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t1, 2, true);
            ctx.R13 = _t0 - 8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CF3CCu);
            ctx.R1 = 0x021129FCu; // LDR  R1, [PC, #0x14]
            uint _t2 = ctx.R0; // ADDS R4, R0, #0 (setflags)
            uint _t3 = 0u;
            uint _t4 = _t2 + _t3;
            // Adding 0 leaves the value unchanged, so C and V always come out false. Only N and Z
            // depend on R0; for example, 0x80000000 gives N true and Z false.
            ctx.N = (int)_t4 < 0; ctx.Z = _t4 == 0;
            ctx.C = _t4 < _t2; ctx.V = (int)((_t2 ^ _t4) & (_t3 ^ _t4)) < 0;
            ctx.R4 = _t4;
            Memory.Write32(ctx.R4, ctx.R1); // STR  R1, [R4, #0]
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08BCu, true); // BL FUN_020d08bc
            // This is the resume label address with bit 0 set, marking a Thumb return; the callee
            // sees it as its own LR.
            ctx.R14 = 0x020CF3C1u;
            Recomp.PushActiveCall(0x020CF3C0u);
            Funcs.FUN_020D08BC(ctx);
            Recomp.PopActiveCall();
            // If a callee is unwinding and this frame is not the resume target, returning here
            // passes the unwind on to this method's caller.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF3C0u)) return;
        L_020CF3C0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF3C0u, 3, true);
            uint _t5 = ctx.R4; // ADDS R0, R4, #0 (setflags)
            uint _t6 = 0u;
            uint _t7 = _t5 + _t6;
            ctx.N = (int)_t7 < 0; ctx.Z = _t7 == 0;
            ctx.C = _t7 < _t5; ctx.V = (int)((_t5 ^ _t7) & (_t6 ^ _t7)) < 0;
            ctx.R0 = _t7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF344u, true); // BL FUN_020cf344
            ctx.R14 = 0x020CF3C7u;
            Recomp.PushActiveCall(0x020CF3C6u);
            Funcs.FUN_020CF344(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF3C6u)) return;
        L_020CF3C6:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CF3C0u, 2, true);
            uint _t8 = ctx.R4; // ADDS R0, R4, #0 (setflags)
            uint _t9 = 0u;
            uint _t10 = _t8 + _t9;
            ctx.N = (int)_t10 < 0; ctx.Z = _t10 == 0;
            ctx.C = _t10 < _t8; ctx.V = (int)((_t8 ^ _t10) & (_t9 ^ _t10)) < 0;
            ctx.R0 = _t10;
            uint _t11 = ctx.R13; // POP  R4, LR
            uint _t12 = _t11;
            ctx.R4 = Memory.Read32(_t12 + 0u);
            uint _t13 = Memory.Read32(_t12 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t12, 2, false);
            ctx.R13 = _t11 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t13, (_t13 & 1) != 0); // BX LR
            // A popped LR equal to the entry LR is the normal return; any other value is
            // dispatched below.
            if ((_t13 & ~1u) != tailLR)
            {
                // The unsigned subtraction covers 0x020CF3B6 to 0x020CF3CF. For example,
                // 0x020CF3C0 gives 10, which is under 26, so it is rejected as a jump into the
                // body. Any address below 0x020CF3B6 wraps to a huge value and passes on.
                if ((_t13 & ~1u) - 0x020CF3B6u < 26u)
                    throw Recomp.JumpError("FUN_020CF3B4", 0x020CF3C8u, _t13);
                var _ret = ctx.R14;
                // Control goes to the popped address, and then TailJump receives the LR as it
                // stood before that jump, together with tailLR.
                Recomp.IndirectJump(ctx, _t13);
                Recomp.TailJump(ctx, _ret, tailLR);
            }
            // Copy bit 0 of the return address into CPSR bit 5, the Thumb state bit.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_t13 & 1) << 5), 0xFF);
        }
    }
}
