/*
 * Emulates a Thumb routine built like FUN_02036E7C. It saves r4-r6 and lr, fills a 16-byte stack
 * block with two {FUN_020A532C result, argument} pairs, and calls FUN_02032D04 on that block with
 * r1 = 1 and then r1 = 0. FUN_020BDC98 then gets the word at 0x0219C0D0 plus 16 and the low
 * halfwords of both results. When it returns nonzero, bit 6 (0x40) is cleared in the word at
 * offset 256 of the object found at its offset 40, and that object is passed to FUN_02036F3C. r0
 * is 0 at every exit through the epilogue.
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
        /// Function at 0x02036EE0..0x02036F3C. Resume points: 0x02036EEA, 0x02036EFE, 0x02036F0A, 0x02036F1A, 0x02036F32.
        /// </summary>
        public static void FUN_02036EE0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02036EE0u);
            // Caller's return target with bit 0 cleared, compared against the popped return
            // address at the end.
            uint _retnThumb = ctx.R14 & ~1u;
            // A pending resume jumps past the prologue to the label after the interrupted call,
            // reusing the frame already in ctx.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02036EEAu)) goto L_02036EEA;
                if (Recomp.TakePendingResume(0x02036EFEu)) goto L_02036EFE;
                if (Recomp.TakePendingResume(0x02036F0Au)) goto L_02036F0A;
                if (Recomp.TakePendingResume(0x02036F1Au)) goto L_02036F1A;
                if (Recomp.TakePendingResume(0x02036F32u)) goto L_02036F32;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036EE0u, 5, true); // sub
            Recomp.NoteBlock(ctx, 0x02036EE0u);
            // Pending scheduler events run before this call touches any state.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02036EE0u);
            uint sp = ctx.R13;
            uint spw = sp - 16;
            // push {r4-r6, lr} stores four words upward from sp - 16, with r4 lowest and the
            // return address highest.
            Memory.Write32(spw, ctx.R4); // push {r4-r6, lr}
            Memory.Write32(spw + 4, ctx.R5); // push {r4-r6, lr}
            Memory.Write32(spw + 8, ctx.R6); // push {r4-r6, lr}
            Memory.Write32(spw + 12, ctx.R14); // push {r4-r6, lr}
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spw, 4, true);
            ctx.R13 = sp - 16;
            // 16 more bytes form the local block at sp..sp+15, giving a 32-byte frame.
            ctx.R13 = ctx.R13 - 16;
            // mov r4, r0 as an add of zero, so C and V end up false. r4 holds the incoming
            // argument until it is stored into the block.
            uint _lhs24 = ctx.R0;
            uint _rhs24 = 0u;
            uint _add24 = _lhs24 + _rhs24;
            ctx.N = (int)_add24 < 0;
            ctx.Z = _add24 == 0;
            ctx.C = _add24 < _lhs24;
            ctx.V = (int)((_lhs24 ^ _add24) & (_rhs24 ^ _add24)) < 0;
            ctx.R4 = _add24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true); // bl
            ctx.R14 = 0x02036EEBu;
            Recomp.PushActiveCall(0x02036EEAu); // scheduled resume
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036EEAu)) return;
        L_02036EEA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036EE0u, 10, true); // mov
            ctx.R6 = ctx.R13;
            // r0 and r6 point at the local block. Words 0 and 8 take FUN_020A532C's result and
            // words 4 and 12 the incoming argument.
            Memory.Write32(ctx.R13 + 8, ctx.R0); // str
            Memory.Write32(ctx.R13, ctx.R0); // str
            uint _lhs11 = ctx.R6;
            uint _rhs11 = 0u;
            uint _add11 = _lhs11 + _rhs11;
            ctx.C = _add11 < _lhs11;
            ctx.V = (int)((_lhs11 ^ _add11) & (_rhs11 ^ _add11)) < 0;
            ctx.R0 = _add11;
            ctx.R1 = 1; // mov
            Memory.Write32(ctx.R13 + 12, ctx.R4); // str
            Memory.Write32(ctx.R13 + 4, ctx.R4); // str
            // r4 is set to 1 here, not 0 as in FUN_02036E7C. It later seeds the offset 1 + 255 =
            // 256 used to reach the flag word.
            uint _val = 1u;
            ctx.N = (int)_val < 0;
            ctx.Z = _val == 0;
            ctx.R4 = _val;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true); // bl
            ctx.R14 = 0x02036EFFu;
            Recomp.PushActiveCall(0x02036EFEu); // scheduled resume
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036EFEu)) return;
        L_02036EFE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036EE0u, 1, true) + CPUTiming.FetchCycles(0x02036F00u, 5, true); // lsl
            // Low halfword of the first FUN_02032D04 result kept in r5; 0x00012345 becomes 0x2345.
            ctx.R0 = ctx.R0 << 16;
            ctx.R5 = ctx.R0 >> 16;
            uint _lhs4 = ctx.R6;
            uint _rhs4 = 0u;
            uint _add4 = _lhs4 + _rhs4;
            ctx.C = _add4 < _lhs4;
            ctx.V = (int)((_lhs4 ^ _add4) & (_rhs4 ^ _add4)) < 0;
            ctx.R0 = _add4;
            // r6 still points at the block, so both FUN_02032D04 calls get the same block and only
            // r1 differs.
            uint _val1 = 0u;
            ctx.N = (int)_val1 < 0;
            ctx.Z = _val1 == 0;
            ctx.R1 = _val1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true); // bl
            ctx.R14 = 0x02036F0Bu;
            Recomp.PushActiveCall(0x02036F0Au); // scheduled resume
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036F0Au)) return;
        L_02036F0A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036F00u, 8, true); // lsl
            ctx.R0 = ctx.R0 << 16;
            // r1 = second halfword and r2 = first halfword, with r0 = word at 0x0219C0D0 plus 16,
            // as arguments for FUN_020BDC98.
            ctx.R1 = ctx.R0 >> 16;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02036F38u); // ldr-lit
            ctx.R0 = 0x0219C0D0; // ldr-lit
            ctx.R2 = ctx.R5; // mov
            ctx.R0 = Loads.Word(ctx.R0); // ldr
            uint _lhs9 = ctx.R0;
            uint _rhs9 = 16u;
            uint _add9 = _lhs9 + _rhs9;
            ctx.N = (int)_add9 < 0;
            ctx.Z = _add9 == 0;
            ctx.C = _add9 < _lhs9;
            ctx.V = (int)((_lhs9 ^ _add9) & (_rhs9 ^ _add9)) < 0;
            ctx.R0 = _add9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BDC98, true); // bl
            ctx.R14 = 0x02036F1Bu;
            Recomp.PushActiveCall(0x02036F1Au); // scheduled resume
            Funcs.FUN_020BDC98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036F1Au)) return;
        L_02036F1A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036F00u, 2, true); // cmp
            uint _lhs19 = ctx.R0;
            uint _rhs19 = 0u;
            uint _sub44 = _lhs19 - _rhs19;
            ctx.Z = _sub44 == 0;
            ctx.C = _lhs19 >= _rhs19;
            ctx.V = (int)((_lhs19 ^ _rhs19) & (_lhs19 ^ _sub44)) < 0;
            // A zero result skips both the bit update and the FUN_02036F3C call.
            if (ctx.Z) // beq
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02036F32, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02036F00u, 1, true) + CPUTiming.FetchCycles(0x02036F20u, 9, true); // mov
                // r1 = r4 + 255 = 256, so r2 is the word at offset 256 of the pointer read from
                // offset 40 of the result.
                ctx.R1 = ctx.R4; // mov
                ctx.R0 = Loads.Word(ctx.R0 + 40u); // ldr
                ctx.R1 = ctx.R1 + 255; // add
                ctx.R2 = Loads.Word(ctx.R0 + ctx.R1); // ldr
                ctx.R1 = 64u; // mov
                // bic clears only bit 6: 0x000000C5 becomes 0x00000085.
                ctx.R2 = ctx.R2 & ~ctx.R1;
                uint _lhs20 = ctx.R4;
                uint _rhs20 = 255u;
                uint _add13 = _lhs20 + _rhs20;
                ctx.N = (int)_add13 < 0;
                ctx.Z = _add13 == 0;
                ctx.C = _add13 < _lhs20;
                ctx.V = (int)((_lhs20 ^ _add13) & (_rhs20 ^ _add13)) < 0;
                // r4 also becomes 256, so the store writes back to the same word. The pop restores
                // the caller's r4 afterwards.
                ctx.R4 = _add13;
                Memory.Write32(ctx.R0 + ctx.R4, ctx.R2); // str
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02036F3C, true); // bl
                ctx.R14 = 0x02036F33u;
                Recomp.PushActiveCall(0x02036F32u); // scheduled resume
                // r0 still holds the pointer read from offset 40. FUN_02036F3C tests the same bit
                // 6 that has just been cleared, so on this call its early-return branch is not
                // taken.
                Funcs.FUN_02036F3C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036F32u)) return;
            }
        L_02036F32:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02036F20u, 3, true); // pop {r4-r6, pc}
            // r0 = 0 is returned whichever path reached here.
            uint _val2 = 0u;
            ctx.N = (int)_val2 < 0;
            ctx.Z = _val2 == 0;
            ctx.R0 = _val2;
            // The local block is dropped before the saved registers are popped.
            ctx.R13 = ctx.R13 + 16;
            uint _sp3 = ctx.R13;
            uint _addr2 = _sp3;
            ctx.R4 = Memory.Read32(_addr2); // pop {r4-r6, pc}
            ctx.R5 = Memory.Read32(_addr2 + 4); // pop {r4-r6, pc}
            ctx.R6 = Memory.Read32(_addr2 + 8); // pop {r4-r6, pc}
            uint _value2 = Memory.Read32(_addr2 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr2, 4, false);
            ctx.R13 = _sp3 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_value2, (_value2 & 1) != 0);
            // A popped address equal to the caller's lr, ignoring bit 0, returns normally; any
            // other address is redirected.
            if ((_value2 & ~1u) != _retnThumb)
            {
                switch (_value2 & ~1u)
                {
                    // L_02036F32 is the only in-function label the popped address can continue at.
                    case 0x02036F32u: goto L_02036F32;
                }
                // Covers 0x02036EE2..0x02036F3B. For example, 0x02036F00 gives 0x1E, below 0x5A,
                // and throws, while lower addresses wrap and reach the indirect jump.
                if (((_value2 & ~1u) - 0x02036EE2u) < 0x5au)
                {
                    throw Recomp.JumpError("FUN_02036EE0", 0x02036F36u, _value2);
                }
            L_FUNC_END_RETURN:
                {
                    uint _lr = ctx.R14;
                    // Outside targets run through IndirectJump, then TailJump with the current lr
                    // and the return target captured at entry.
                    Recomp.IndirectJump(ctx, _value2);
                    Recomp.TailJump(ctx, _lr, _retnThumb);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_value2 & 1u) << 5), 0xFF); // bx
        }
    }
}
