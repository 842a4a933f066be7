/*
 * Emulates a Thumb routine over a RecompContext. It saves r4-r6 and lr, then reserves a 16-byte
 * stack block holding two {FUN_020A532C result, argument} pairs. It passes that block to
 * FUN_02032D04 twice, first with r1 = 1 and then with r1 = 0, and keeps the low halfword of each
 * result. Both halfwords go to FUN_020BDC98 together with the word at 0x0219C0D0 plus 16. Its
 * result and two further loads decide whether FUN_020A4490 gets the saved argument with r1 = 0 or
 * r1 = 1, and r0 returns 0 or 1 to match. Each call records a resume point so a pending resume
 * re-enters just after that call, and cycle costs are added to Scheduler.Cycles throughout.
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
        /// Function at 0x02036E7C..0x02036EE0. Resume points: 0x02036E86, 0x02036E9A, 0x02036EA8, 0x02036EB8, 0x02036ECC, 0x02036ED2, 0x02036ED6.
        /// </summary>
        public static void FUN_02036E7C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02036E7Cu);
            // Return target from the caller's lr with bit 0 cleared. The epilogue compares the
            // popped return address against it to choose between a plain return and a redirected
            // jump.
            uint _retnThumb = ctx.R14 & ~1u;
            // A pending resume jumps straight to the label after the interrupted call and skips
            // the prologue. The frame already in ctx from the earlier pass is reused as it stands.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02036E86u)) goto L_02036E86;
                if (Recomp.TakePendingResume(0x02036E9Au)) goto L_02036E9A;
                if (Recomp.TakePendingResume(0x02036EA8u)) goto L_02036EA8;
                if (Recomp.TakePendingResume(0x02036EB8u)) goto L_02036EB8;
                if (Recomp.TakePendingResume(0x02036ECCu)) goto L_02036ECC;
                if (Recomp.TakePendingResume(0x02036ED2u)) goto L_02036ED2;
                if (Recomp.TakePendingResume(0x02036ED6u)) goto L_02036ED6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036E60u, 2, true) + CPUTiming.FetchCycles(0x02036E80u, 3, true); // sub
            Recomp.NoteBlock(ctx, 0x02036E7Cu);
            // Pending scheduler events run once the accumulated cycle count reaches the next event
            // time, before this call changes any register or memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02036E7Cu);
            uint sp = ctx.R13;
            uint spw = sp - 16;
            // push {r4-r6, lr}: four words are stored upward from sp - 16, so r4 sits lowest and
            // the return address at sp - 4. The epilogue reads them back at the same offsets.
            Memory.Write32(spw, ctx.R4); // push {r4-r6, lr}
            Memory.Write32(spw + 4, ctx.R5); // push {r4-r6, lr}
            Memory.Write32(spw + 8, ctx.R6); // push {r4-r6, lr}
            Memory.Write32(spw + 12, ctx.R14); // push {r4-r6, lr}
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spw, 4, true);
            ctx.R13 = sp - 16;
            // A further 16 bytes below the saved registers become the local block at sp..sp+15, so
            // the frame is 32 bytes in all.
            ctx.R13 = ctx.R13 - 16;
            // mov r4, r0 in its add-of-zero form: N and Z follow the value, while C and V always
            // come out false. r4 keeps the incoming argument across the calls.
            uint _lhs24 = ctx.R0;
            uint _rhs24 = 0u;
            uint _add24 = _lhs24 + _rhs24;
            ctx.N = (int)_add24 < 0;
            ctx.Z = _add24 == 0;
            ctx.C = _add24 < _lhs24;
            ctx.V = (int)((_lhs24 ^ _add24) & (_rhs24 ^ _add24)) < 0;
            ctx.R4 = _add24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true); // bl
            // Return address of the bl with bit 0 set marks the next instruction as Thumb. The
            // resume point pushed next is the same address without that bit, and it matches a
            // TakePendingResume check at entry.
            ctx.R14 = 0x02036E87u;
            Recomp.PushActiveCall(0x02036E86u); // scheduled resume
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If a callee is unwinding and this frame is not the resume target, stop here.
            // Otherwise fall through to the label and continue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036E86u)) return;
        L_02036E86:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036E80u, 10, true); // mov
            // r6 and r0 both point at the local block. Words 0 and 8 receive FUN_020A532C's result
            // and words 4 and 12 the saved argument.
            ctx.R6 = ctx.R13;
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
            // r4 is cleared here, and this 0 is the final return value unless the path through
            // L_02036ECC sets it to 1.
            uint _val = 0u;
            ctx.N = (int)_val < 0;
            ctx.Z = _val == 0;
            ctx.R4 = _val;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true); // bl
            ctx.R14 = 0x02036E9Bu;
            Recomp.PushActiveCall(0x02036E9Au); // scheduled resume
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036E9Au)) return;
        L_02036E9A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036E80u, 3, true) + CPUTiming.FetchCycles(0x02036EA0u, 4, true); // lsl
            // lsl #16 then lsr #16 keeps only the low halfword: 0x00012345 becomes 0x2345 in r5.
            ctx.R0 = ctx.R0 << 16;
            ctx.R5 = ctx.R0 >> 16;
            uint _lhs4 = ctx.R6;
            uint _rhs4 = 0u;
            uint _add4 = _lhs4 + _rhs4;
            ctx.C = _add4 < _lhs4;
            ctx.V = (int)((_lhs4 ^ _add4) & (_rhs4 ^ _add4)) < 0;
            ctx.R0 = _add4;
            ctx.R1 = 0u;
            uint _val1 = 0u;
            ctx.N = (int)_val1 < 0;
            ctx.Z = _val1 == 0;
            // After this r6 no longer points at the block. It holds 0, which later supplies r1 = 0
            // for FUN_020A4490 on the nonzero path.
            ctx.R6 = _val1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true); // bl
            ctx.R14 = 0x02036EA9u;
            Recomp.PushActiveCall(0x02036EA8u); // scheduled resume
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036EA8u)) return;
        L_02036EA8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036EA0u, 8, true); // lsl
            // The second result is cut to 16 bits in r1 and r2 gets the first halfword.
            // FUN_020BDC98 therefore receives (word at 0x0219C0D0 plus 16, second halfword, first
            // halfword).
            ctx.R0 = ctx.R0 << 16;
            ctx.R1 = ctx.R0 >> 16;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02036EDCu); // ldr-lit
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
            ctx.R14 = 0x02036EB9u;
            Recomp.PushActiveCall(0x02036EB8u); // scheduled resume
            Funcs.FUN_020BDC98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036EB8u)) return;
        L_02036EB8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036EA0u, 2, true); // cmp
            uint _lhs19 = ctx.R0;
            uint _rhs19 = 0u;
            uint _sub44 = _lhs19 - _rhs19;
            ctx.Z = _sub44 == 0;
            ctx.C = _lhs19 >= _rhs19;
            ctx.V = (int)((_lhs19 ^ _rhs19) & (_lhs19 ^ _sub44)) < 0;
            // A zero result from FUN_020BDC98 goes straight to L_02036ECC. Otherwise the pointer
            // at its offset 40 is followed, and the word at offset 224 from there is tested; zero
            // there also goes to L_02036ECC.
            if (ctx.Z) // beq
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02036ECC, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02036EA0u, 2, true) + CPUTiming.FetchCycles(0x02036EC0u, 3, true); // ldr
                ctx.R0 = Loads.Word(ctx.R0 + 40u); // ldr
                ctx.R0 = ctx.R0 + 224; // add
                ctx.R0 = Loads.Word(ctx.R0); // ldr
                uint _lhs20 = ctx.R0;
                uint _rhs20 = 0u;
                uint _sub45 = _lhs20 - _rhs20;
                ctx.Z = _sub45 == 0;
                ctx.C = _lhs20 >= _rhs20;
                ctx.V = (int)((_lhs20 ^ _rhs20) & (_lhs20 ^ _sub45)) < 0;
                if (ctx.Z) // beq
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02036ECC, true);
                }
                else
                {
                    // Both loaded values were nonzero: the saved argument is reloaded from block
                    // word 4 and r1 = 0 comes from r6, leaving r4 at 0 as the return value.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02036EC0u, 3, true); // ldr
                    ctx.R0 = Loads.Word(ctx.R13 + 4u); // ldr
                    uint _lhs13 = ctx.R6;
                    uint _rhs13 = 0u;
                    uint _add13 = _lhs13 + _rhs13;
                    ctx.N = (int)_add13 < 0;
                    ctx.Z = _add13 == 0;
                    ctx.C = _add13 < _lhs13;
                    ctx.V = (int)((_lhs13 ^ _add13) & (_rhs13 ^ _add13)) < 0;
                    ctx.R1 = _add13;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02036ED2, true); // b
                    goto L_02036ED2;
                }
            }
        // Reached when either test above found zero. The saved argument goes to FUN_020A4490 with
        // r1 = 1, and r4 = 1 becomes the return value.
        L_02036ECC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036EC0u, 3, true); // ldr
            ctx.R0 = Loads.Word(ctx.R13 + 4u); // ldr
            ctx.R4 = 1; // mov
            uint _val7 = 1u;
            ctx.N = (int)_val7 < 0;
            ctx.Z = _val7 == 0;
            ctx.R1 = _val7;
        // Both paths meet here with r0 = saved argument and r1 = 0 or 1.
        L_02036ED2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02036EC0u, 2, true); // bl
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true); // bl
            ctx.R14 = 0x02036ED7u;
            Recomp.PushActiveCall(0x02036ED6u); // scheduled resume
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02036ED6u)) return;
        L_02036ED6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02036EC0u, 3, true); // pop {r4-r6, pc}
            // r0 = r4, so the routine returns 1 when L_02036ECC ran and 0 otherwise.
            uint _lhs29 = ctx.R4;
            uint _rhs29 = 0u;
            uint _add29 = _lhs29 + _rhs29;
            ctx.N = (int)_add29 < 0;
            ctx.Z = _add29 == 0;
            ctx.C = _add29 < _lhs29;
            ctx.V = (int)((_lhs29 ^ _add29) & (_rhs29 ^ _add29)) < 0;
            ctx.R0 = _add29;
            // The 16-byte local block is dropped first, so the pop reads the saved-register area
            // at the offsets the prologue used.
            ctx.R13 = ctx.R13 + 16;
            uint _sp2 = ctx.R13;
            uint _addr1 = _sp2;
            ctx.R4 = Memory.Read32(_addr1); // pop {r4-r6, pc}
            ctx.R5 = Memory.Read32(_addr1 + 4); // pop {r4-r6, pc}
            ctx.R6 = Memory.Read32(_addr1 + 8); // pop {r4-r6, pc}
            uint _value1 = Memory.Read32(_addr1 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr1, 4, false);
            ctx.R13 = _sp2 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_value1, (_value1 & 1) != 0);
            // A popped address equal to the caller's lr, ignoring bit 0, returns normally. Any
            // other address is redirected below.
            if ((_value1 & ~1u) != _retnThumb)
            {
                // Addresses at the two in-function labels continue inside this method instead of
                // leaving it.
                switch (_value1 & ~1u)
                {
                    case 0x02036ECCu: goto L_02036ECC;
                    case 0x02036ED2u: goto L_02036ED2;
                }
                // The unsigned subtraction bounds the check to 0x02036E7E..0x02036EDF. For
                // example, 0x02036EA0 gives 0x22, below 0x62, and throws, while an address below
                // the start wraps to a huge value and goes on to the indirect jump.
                if (((_value1 & ~1u) - 0x02036E7Eu) < 0x62u)
                {
                    throw Recomp.JumpError("FUN_02036E7C", 0x02036EDAu, _value1);
                }
            L_FUNC_END_RETURN:
                {
                    uint _lr = ctx.R14;
                    // Any other target leaves the function: IndirectJump runs code at that
                    // address, then TailJump is given the current lr and the return target
                    // captured at entry.
                    Recomp.IndirectJump(ctx, _value1);
                    Recomp.TailJump(ctx, _lr, _retnThumb);
                }
            }
            // bx: CPSR bit 5 (0x20, Thumb state) is copied from bit 0 of the return address, so an
            // odd return address selects Thumb.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_value1 & 1u) << 5), 0xFF); // bx
        }
    }
}
