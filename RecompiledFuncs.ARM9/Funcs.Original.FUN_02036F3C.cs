/*
 * Emulates a Thumb routine that takes an object pointer in r0 and returns at once when bit 6
 * (0x40) of the object's word at offset 256 is set. Otherwise it calls FUN_020BF094 with the
 * object and its word at offset 220. Next it calls FUN_02036F70 with object + 68, r1 = 0xFFFFFFFF
 * and r2 = 0, and then FUN_02036FB0 with object + 68 and r1 = 0. Only r4 and lr are saved, with r4
 * holding the object pointer across the calls, and no local stack block is reserved.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Function at 0x02036F3C..0x02036F70. Resume points: 0x02036F56, 0x02036F64, 0x02036F6E.
        /// </summary>
        public static void FUN_02036F3C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02036F3Cu);
            // Caller's return target with bit 0 cleared, checked against the popped address at the
            // end.
            uint _retnThumb = ctx.R14 & ~1u;
            // A pending resume continues after the interrupted call and skips the prologue and the
            // bit test.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02036F56u)) goto L_02036F56;
                if (Recomp.TakePendingResume(0x02036F64u)) goto L_02036F64;
                if (Recomp.TakePendingResume(0x02036F6Eu)) goto L_02036F6E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036F20u, 2, true) + CPUTiming.FetchCycles(0x02036F40u, 6, true); // mov
            Recomp.NoteBlock(ctx, 0x02036F3Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02036F3Cu);
            uint sp = ctx.R13;
            uint spw = sp - 8;
            // push {r4, lr} stores two words from sp - 8. There are no locals, so the epilogue
            // pops straight from the resulting sp.
            Memory.Write32(spw, ctx.R4); // push {r4, lr}
            Memory.Write32(spw + 4, ctx.R14); // push {r4, lr}
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spw, 2, true);
            ctx.R13 = sp - 8;
            ctx.R1 = 1; // mov
            // r4 = r0 keeps the object pointer. Only V is updated by this add-of-zero form, and it
            // comes out false.
            uint _lhs13 = ctx.R0;
            uint _rhs13 = 0u;
            uint _add20 = _lhs13 + _rhs13;
            ctx.V = (int)((_lhs13 ^ _add20) & (_rhs13 ^ _add20)) < 0;
            ctx.R4 = _add20;
            // r1 = 1 << 8 = 256, the offset of the tested word.
            ctx.R1 = ctx.R1 << 8;
            ctx.R1 = Loads.Word(ctx.R4 + ctx.R1); // ldr
            // lsl #25 moves bit 6 to bit 31 and lsr #31 brings it to bit 0: 0x00000040 gives 1,
            // 0x000000BF gives 0. C takes bit 30 of the shifted value, which is bit 5 of the word.
            ctx.R1 = ctx.R1 << 25;
            uint _val = ctx.R1 >> 31; // lsr
            ctx.N = (int)_val < 0;
            ctx.Z = _val == 0;
            ctx.C = (ctx.R1 & (1u << 30)) != 0;
            ctx.R1 = _val;
            // With bit 6 set, all three calls are skipped and r0 still holds the object pointer at
            // return.
            if (!ctx.Z) // bne
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02036F6E, true);
                goto L_02036F6E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036F40u, 5, true); // mov
            ctx.R1 = ctx.R4;
            uint _lhs12 = ctx.R1;
            uint _rhs12 = 220u;
            uint _add29 = _lhs12 + _rhs12;
            ctx.N = (int)_add29 < 0;
            ctx.Z = _add29 == 0;
            ctx.C = _add29 < _lhs12;
            ctx.V = (int)((_lhs12 ^ _add29) & (_rhs12 ^ _add29)) < 0;
            ctx.R1 = _add29;
            // r0 is still the object and r1 becomes its word at offset 220 for FUN_020BF094.
            ctx.R1 = Loads.Word(ctx.R1); // ldr
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF094, true); // bl
            ctx.R14 = 0x02036F57u;
            Recomp.PushActiveCall(0x02036F56u); // scheduled resume
            Funcs.FUN_020BF094(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036F56u)) return;
        L_02036F56:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036F40u, 5, true) + CPUTiming.FetchCycles(0x02036F60u, 2, true); // mov
            ctx.R0 = ctx.R4; // mov
            ctx.R1 = 0u;
            uint _lhs14 = ctx.R0;
            uint _rhs14 = 68u;
            uint _add30 = _lhs14 + _rhs14;
            ctx.C = _add30 < _lhs14;
            ctx.V = (int)((_lhs14 ^ _add30) & (_rhs14 ^ _add30)) < 0;
            ctx.R0 = _add30;
            // mvn of 0 gives r1 = 0xFFFFFFFF.
            ctx.R1 = ~ctx.R1; // mvn
            uint _val1 = 0u;
            ctx.N = (int)_val1 < 0;
            ctx.Z = _val1 == 0;
            ctx.R2 = _val1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02036F70, true); // bl
            ctx.R14 = 0x02036F65u;
            Recomp.PushActiveCall(0x02036F64u); // scheduled resume
            Funcs.FUN_02036F70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036F64u)) return;
        L_02036F64:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036F60u, 5, true); // add
            // r4 advances to object + 68 and is passed as r0 to FUN_02036FB0 with r1 = 0.
            ctx.R4 = ctx.R4 + 68;
            uint _lhs17 = ctx.R4;
            uint _rhs17 = 0u;
            uint _add35 = _lhs17 + _rhs17;
            ctx.C = _add35 < _lhs17;
            ctx.V = (int)((_lhs17 ^ _add35) & (_rhs17 ^ _add35)) < 0;
            ctx.R0 = _add35;
            uint _val2 = 0u;
            ctx.N = (int)_val2 < 0;
            ctx.Z = _val2 == 0;
            ctx.R1 = _val2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02036FB0, true); // bl
            ctx.R14 = 0x02036F6Fu;
            Recomp.PushActiveCall(0x02036F6Eu); // scheduled resume
            Funcs.FUN_02036FB0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036F6Eu)) return;
        L_02036F6E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02036F60u, 1, true); // pop {r4, pc}
            // The pop restores the caller's r4 and reads the return address from the word above
            // it.
            uint _sp2 = ctx.R13;
            uint _addr1 = _sp2;
            ctx.R4 = Memory.Read32(_addr1); // pop {r4, pc}
            uint _value1 = Memory.Read32(_addr1 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr1, 2, false);
            ctx.R13 = _sp2 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_value1, (_value1 & 1) != 0);
            // A plain return happens only when the popped address matches the caller's lr,
            // ignoring bit 0.
            if ((_value1 & ~1u) != _retnThumb)
            {
                switch (_value1 & ~1u)
                {
                    case 0x02036F6Eu: goto L_02036F6E;
                }
                // Covers 0x02036F3E..0x02036F6F. For example, 0x02036F50 gives 0x12 and throws,
                // while lower addresses wrap and go to the indirect jump.
                if (((_value1 & ~1u) - 0x02036F3Eu) < 0x32u)
                {
                    throw Recomp.JumpError("FUN_02036F3C", 0x02036F6Eu, _value1);
                }
            L_FUNC_END_RETURN:
                {
                    uint _lr = ctx.R14;
                    // Outside targets run through IndirectJump, then TailJump with the current lr
                    // and the captured return target.
                    Recomp.IndirectJump(ctx, _value1);
                    Recomp.TailJump(ctx, _lr, _retnThumb);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_value1 & 1u) << 5), 0xFF); // bx
        }
    }
}
