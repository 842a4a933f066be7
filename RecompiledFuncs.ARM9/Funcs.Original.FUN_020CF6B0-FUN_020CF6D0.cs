/*
 * Two Thumb routines run on an emulated ARM9 context, each taking a pointer in R0. Both store a
 * fixed address into its first word. If the word at offset 4 is nonzero, they load a table address
 * from the block it points to, call the address at offset 12 of that table, and clear offset 4.
 * FUN_020CF6B0 then returns the pointer in R0, while FUN_020CF6D0 first passes it to FUN_0205799C.
 * Each saves R4 and the return address on the emulated stack, charges scheduler cycles per block,
 * and on exit compares the popped return address with the LR seen at entry to choose a plain
 * return, an internal label or an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// The same pointer comes back in R0 on a normal return; a pending resume at 0x020CF6C4 or
        /// 0x020CF6C8 re-enters mid-body.
        /// </summary>
        public static void FUN_020CF6B0(RecompContext ctx)
        {
            Recomp.NoteEntry(34404016u);
            // The popped PC is compared with this at exit; equal means an ordinary return to the
            // caller.
            uint _funcEnd = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                // Resuming skips the prologue, because the stack frame from the earlier run is
                // still in place.
                switch (Recomp.TakePendingResume(34404036u))
                {
                    case true: goto L_020CF6C4; // bl
                }
                switch (Recomp.TakePendingResume(34404040u))
                {
                    case true: goto L_020CF6C8; // bne
                }
            }
            // Seven fetches are charged from 0x020CF6A0, the 32-byte-aligned address below the
            // entry, and due events run before any register or memory changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(34404000u, 7, true);
            Recomp.NoteBlock(ctx, 34404016u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34404016u);
            }
            uint _sp = ctx.R13;
            // This emulates push {r4, lr}: R4 goes at SP-8 and LR at SP-4, and SP drops only after
            // both writes.
            uint _sp0_0 = _sp - 8u;
            Memory.Write32(_sp0_0, ctx.R4);
            Memory.Write32(_sp0_0 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp0_0, 2, true);
            ctx.R13 = _sp - 8u;
            // R4 keeps the entry pointer across the indirect call, since R0 is overwritten below.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34404044u);
            // R0 = 34679108 (0x02112944)
            ctx.R0 = 34679108u;
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            // This compares R0 with 0 as cmp would; for R0 = 0, Z is set and the beq skips both
            // the call and the clearing of offset 4.
            uint _cmp = ctx.R0;
            uint _cmp0 = 0u;
            uint _diff = _cmp - _cmp0;
            ctx.N = (int)_diff < 0;
            ctx.Z = _diff == 0u;
            ctx.C = _cmp >= _cmp0;
            ctx.V = (int)((_cmp ^ _cmp0) & (_cmp ^ _diff)) < 0;
            switch (ctx.Z)
            {
                case true:
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34404040u, true);
                    goto L_020CF6C8; // beq
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34404000u, 1, true) + CPUTiming.FetchCycles(34404032u, 2, true);
            // R1 = Memory.Read32(R0 + 0)
            ctx.R1 = Loads.Word(ctx.R0);
            // R1 = Memory.Read32(R1 + 12)
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            {
                // The target's low bit picks Thumb timing; R14 = 0x020CF6C5 is the return point
                // 0x020CF6C4 with the Thumb bit set.
                uint _target = ctx.R1;
                ctx.R14 = 34404037u; // bl
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                ctx.R14 = 34404037u; // bl
                Recomp.LookupFunc(_target)(ctx);
                // If an unwind cannot resume here, it returns at once with SP still 8 lower and R4
                // not restored.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34404036u)) { return; }
            }
        L_020CF6C4: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34404032u, 2, true);
            // Offset 4 is cleared after the call, so a later run finds zero and takes the beq
            // path.
            ctx.R0 = 0u;
            Memory.Write32(ctx.R4 + 4, ctx.R0);
        L_020CF6C8: ;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34404032u, 2, true);
            // R0 = R4 + 0 with flags set gives back the entry pointer; Z is set only for 0, and C
            // and V always end false.
            uint _add = ctx.R4;
            uint _add0 = 0u;
            uint _sum = _add + _add0;
            ctx.N = (int)_sum < 0;
            ctx.Z = _sum == 0u;
            ctx.C = _sum < _add;
            ctx.V = (int)((_add ^ _sum) & (_add0 ^ _sum)) < 0;
            ctx.R0 = _sum;
            uint _sp1 = ctx.R13;
            uint _base = _sp1;
            // This emulates pop {r4, pc}, restoring R4 and the return address from the entry frame
            // and raising SP by 8.
            ctx.R4 = Memory.Read32(_base);
            uint popPC = Memory.Read32(_base + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_base, 2, false);
            ctx.R13 = _sp1 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(popPC, (popPC & 1u) != 0u);
            if ((popPC & ~1u) != _funcEnd)
            {
                switch (popPC & ~1u)
                {
                    case 34404036u: goto L_020CF6C4;
                    case 34404040u: goto L_020CF6C8;
                }
                // Unsigned wrap makes this true only for 0x020CF6B2 to 0x020CF6CF; for example
                // 0x020CF6C0 gives 14, which is below 30, so it throws.
                if ((popPC & ~1u) - 34404018u < 30u)
                {
                    throw Recomp.JumpError("FUN_020CF6B0", 34404042u, popPC);
                }
                // Any other address runs as an indirect jump, then TailJump continues toward the
                // entry return address with the LR from before the jump.
                uint _lr = ctx.R14;
                Recomp.IndirectJump(ctx, popPC);
                Recomp.TailJump(ctx, _lr, _funcEnd);
            }
            // Bit 5 of CPSR is the Thumb flag, and here it is copied from bit 0 of the return
            // address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((popPC & 1u) << 5), 0xff);
        }
        /// <summary>
        /// It matches FUN_020CF6B0 up to clearing offset 4, then calls FUN_0205799C with R0 = R4
        /// and returns R4 in R0.
        /// </summary>
        public static void FUN_020CF6D0(RecompContext ctx)
        {
            Recomp.NoteEntry(34404048u);
            uint _funcEnd = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                switch (Recomp.TakePendingResume(34404068u))
                {
                    case true: goto L_020CF6E4; // bl
                }
                switch (Recomp.TakePendingResume(34404072u))
                {
                    case true: goto L_020CF6E8; // bne
                }
                // 0x020CF6EE is the return point of the direct call to FUN_0205799C.
                switch (Recomp.TakePendingResume(34404078u))
                {
                    case true: goto L_020CF708; // bl
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34404032u, 7, true);
            Recomp.NoteBlock(ctx, 34404048u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34404048u);
            }
            uint _sp = ctx.R13;
            uint _sp0_0 = _sp - 8u;
            Memory.Write32(_sp0_0, ctx.R4);
            Memory.Write32(_sp0_0 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp0_0, 2, true);
            ctx.R13 = _sp - 8u;
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34404084u);
            // R0 = 34679108 (0x02112944)
            ctx.R0 = 34679108u;
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            uint _cmp = ctx.R0;
            uint _cmp0 = 0u;
            uint _diff = _cmp - _cmp0;
            ctx.N = (int)_diff < 0;
            ctx.Z = _diff == 0u;
            ctx.C = _cmp >= _cmp0;
            ctx.V = (int)((_cmp ^ _cmp0) & (_cmp ^ _diff)) < 0;
            switch (ctx.Z)
            {
                case true:
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34404072u, true);
                    goto L_020CF6E8; // beq
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34404032u, 1, true) + CPUTiming.FetchCycles(34404064u, 2, true);
            // R1 = Memory.Read32(R0 + 0)
            ctx.R1 = Loads.Word(ctx.R0);
            // R1 = Memory.Read32(R1 + 12)
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            {
                uint _target = ctx.R1;
                ctx.R14 = 34404069u; // bl
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                ctx.R14 = 34404069u; // bl
                Recomp.LookupFunc(_target)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34404068u)) { return; }
            }
        L_020CF6E4: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34404064u, 2, true);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R4 + 4, ctx.R0);
        L_020CF6E8: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34404064u, 3, true);
            // R0 = R4 with flags set passes the entry pointer as FUN_0205799C's first argument.
            uint _add2 = ctx.R4;
            uint _add3 = 0u;
            uint _sum0 = _add2 + _add3;
            ctx.N = (int)_sum0 < 0;
            ctx.Z = _sum0 == 0u;
            ctx.C = _sum0 < _add2;
            ctx.V = (int)((_add2 ^ _sum0) & (_add3 ^ _sum0)) < 0;
            ctx.R0 = _sum0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true); // bl
            ctx.R14 = 34404079u; // bl
            // The call site 0x020CF6EE is recorded around the direct call and checked by
            // TryResumeAt after it.
            Recomp.PushActiveCall(34404078u);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34404078u)) { return; }
        L_020CF708: ;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34404064u, 2, true);
            // R0 is set from R4 again, so the return value is the entry pointer whatever the
            // callee left in R0.
            uint _add4 = ctx.R4;
            uint _add5 = 0u;
            uint _sum1 = _add4 + _add5;
            ctx.N = (int)_sum1 < 0;
            ctx.Z = _sum1 == 0u;
            ctx.C = _sum1 < _add4;
            ctx.V = (int)((_add4 ^ _sum1) & (_add5 ^ _sum1)) < 0;
            ctx.R0 = _sum1;
            uint _sp0 = ctx.R13;
            uint _base0 = _sp0;
            ctx.R4 = Memory.Read32(_base0);
            uint popPC0 = Memory.Read32(_base0 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_base0, 2, false);
            ctx.R13 = _sp0 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(popPC0, (popPC0 & 1u) != 0u);
            if ((popPC0 & ~1u) != _funcEnd)
            {
                switch (popPC0 & ~1u)
                {
                    case 34404068u: goto L_020CF6E4;
                    case 34404072u: goto L_020CF6E8;
                }
                // This covers 0x020CF6D2 to 0x020CF6F7; for example 0x020CF6EE gives 28, which is
                // below 38, and no case above names it, so it throws.
                if ((popPC0 & ~1u) - 34404050u < 38u)
                {
                    throw Recomp.JumpError("FUN_020CF6D0", 34404080u, popPC0);
                }
                uint _lr = ctx.R14;
                Recomp.IndirectJump(ctx, popPC0);
                Recomp.TailJump(ctx, _lr, _funcEnd);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((popPC0 & 1u) << 5), 0xff);
        }
    }
}
