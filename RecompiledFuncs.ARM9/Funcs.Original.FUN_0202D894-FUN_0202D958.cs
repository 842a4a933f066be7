/*
 * Two guest Thumb routines run on emulated registers and memory, and each works on a structure
 * whose address arrives in R0. FUN_0202D894 passes R1 and R2 to FUN_0202D5E8 and stores the result
 * at offset 4. Depending on that result it then calls one of two helpers and sets or clears bit 2
 * of the word at 0x50. It next sets the two-bit state in that word's low bits and can fill offset
 * 0x58 through FUN_0202E19C, then picks a final state by matching the word at 0x58 against two
 * constants. FUN_0202D958 stores R1 at 0x54, calls FUN_0202E128 and FUN_0202E19C, and returns the
 * word at 0x60 or zero. Both methods share one pattern: cycle accounting, a pushed frame popped on
 * each exit, calls bracketed for unwinding, and resume labels that let a suspended call continue
 * mid-routine.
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
        /// Returns in R0 the low two bits of the word at R0+0x50 after updating them. The structure
        /// pointer stays in R5 across every call, so each helper gets R5 or an offset from it.
        /// </summary>
        public static void FUN_0202D894(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202D894u);
            // Keeps the caller's return address with bit 0 cleared. Each exit compares the popped
            // return address with it to tell an ordinary return from a jump to somewhere else.
            uint __restore = ctx.R14 & 0xFFFFFFFEu;
            // When a suspended call is being resumed, each TakePendingResume tests one call return
            // site or branch target and jumps to its label, so execution continues there without
            // re-running the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202D8A8u)) goto _r130;
                if (Recomp.TakePendingResume(0x0202D8B0u)) goto _r131;
                if (Recomp.TakePendingResume(0x0202D8C8u)) goto _r132;
                if (Recomp.TakePendingResume(0x0202D8D2u)) goto _bb3;
                if (Recomp.TakePendingResume(0x0202D8DEu)) goto _r133;
                if (Recomp.TakePendingResume(0x0202D8E6u)) goto _bb5;
                if (Recomp.TakePendingResume(0x0202D8FCu)) goto _r134;
                if (Recomp.TakePendingResume(0x0202D908u)) goto _bb8;
                if (Recomp.TakePendingResume(0x0202D914u)) goto _r138;
                if (Recomp.TakePendingResume(0x0202D924u)) goto _bb13;
                if (Recomp.TakePendingResume(0x0202D92Cu)) goto _bb17;
                if (Recomp.TakePendingResume(0x0202D932u)) goto _bb18;
                if (Recomp.TakePendingResume(0x0202D93Cu)) goto _bb19;
                if (Recomp.TakePendingResume(0x0202D944u)) goto _r143;
            }
            // 0x0202D894 up to 0x0202D8A0 is 12 bytes, six Thumb halfwords, charged against fetch
            // region 0x0202D880. The next two instructions fall in region 0x0202D8A0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D880, 6, true) + CPUTiming.FetchCycles(0x0202D8A0, 2, true);
            Recomp.NoteBlock(ctx, 0x0202D894u);
            // Lets due scheduler events run before the block's guest state changes.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202D894u);
            // Pushes R4, R5, R6 and LR as a 16-byte frame with R4 at the lowest address. Both
            // normal exits pop the same four words in the same order and add 0x10 back to SP.
            uint _sp0 = ctx.R13;
            uint _sp = (_sp0 - 0x10u);
            Memory.Write32(_sp, ctx.R4);
            Memory.Write32(_sp + 0x4u, ctx.R5);
            Memory.Write32(_sp + 0x8u, ctx.R6);
            Memory.Write32(_sp + 0xCu, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 4, true);
            ctx.R13 = (_sp0 - 0x10u);
            // R5 holds the structure pointer and R4 the second argument for the rest of the
            // routine, because R0 and R1 are reused as call arguments.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R1 = Loads.Word((ctx.R5 + 0x50u));
            // A flag-setting copy of R2 into R6 made as an add of zero, so R6 survives the first
            // call.
            uint _add = ctx.R2;
            uint _c = 0u;
            uint _rd = _add + _c;
            ctx.V = (int)((_add ^ _rd) & (_c ^ _rd)) < 0;
            ctx.R6 = _rd;
            // Isolates the low two bits of the word at +0x50. For example, 0x0000000E shifted left
            // 30 gives 0x80000000, and shifted right 30 gives 2. The left shift clears bits 0 to
            // 29, so the bit tested for C is always zero.
            ctx.R1 <<= 30;
            uint _shr = ctx.R1 >> 30;
            ctx.N = (int)_shr < 0;
            ctx.Z = _shr == 0;
            ctx.C = (ctx.R1 & 0x20000000u) != 0;
            ctx.R1 = _shr;
            // A state of zero skips FUN_0202E0E0. Otherwise that helper is called with R0 still
            // holding the structure and R1 holding the state.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D8A8, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D8A0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0E0, true);
                // The return address has bit 0 set so it marks Thumb state. PushActiveCall records
                // the return site 0x0202D8A8, which is the same address TakePendingResume uses to
                // re-enter at _r130.
                ctx.R14 = 0x0202D8A9u;
                Recomp.PushActiveCall(0x0202D8A8u);
                Funcs.FUN_0202E0E0(ctx);
                Recomp.PopActiveCall();
                // If the callee started an unwind and it cannot resume at this return site, the
                // routine leaves at once so the unwind carries on up to its caller.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D8A8u)) return;
            }
        _r130: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D8A0, 4, true);
            // Calls FUN_0202D5E8 with the second and third arguments this routine received.
            ctx.R0 = ctx.R4;
            uint _add_arg0 = ctx.R6;
            uint _add_arg1 = 0u;
            uint _result = _add_arg0 + _add_arg1;
            ctx.N = (int)_result < 0;
            ctx.Z = _result == 0;
            ctx.C = (_result < _add_arg0);
            ctx.V = (int)((_add_arg0 ^ _result) & (_add_arg1 ^ _result)) < 0;
            ctx.R1 = _result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D5E8, true);
            ctx.R14 = 0x0202D8B1u;
            Recomp.PushActiveCall(0x0202D8B0u);
            Funcs.FUN_0202D5E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D8B0u)) return;
        _r131: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D8A0, 7, true);
            // R2 gets bits 16 to 30 of the result. 0x7FFF1234 gives 0x7FFF and takes the
            // FUN_0202D738 path. 0xFFFF0000 also gives 0x7FFF because bit 31 is masked off.
            // 0x00011234 gives 1 and goes to _bb3.
            ctx.R1 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D94C);
            ctx.R0 = 0x7FFFu;
            ctx.R2 = (ctx.R1 >> 16);
            ctx.R2 &= ctx.R0;
            // The result is stored at +4 before the branch, so both following calls can use offset
            // 4.
            Memory.Write32((ctx.R5 + 4u), ctx.R1);
            uint _sub_arg0 = ctx.R2;
            uint _sub_arg1 = ctx.R0;
            uint _sub_rd = _sub_arg0 - _sub_arg1;
            ctx.Z = _sub_rd == 0;
            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D8D2, true);
                goto _bb3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D8A0, 1, true) + CPUTiming.FetchCycles(0x0202D8C0, 4, true);
            // Calls FUN_0202D738 with R0 = structure+8 and R1 = structure+4, the word just stored.
            ctx.R0 = ctx.R5;
            ctx.R0 += 0x8u;
            uint _add_arg0_2 = ctx.R5;
            uint _add_arg1_2 = 0x4u;
            uint _result2 = _add_arg0_2 + _add_arg1_2;
            ctx.N = (int)_result2 < 0;
            ctx.Z = _result2 == 0;
            ctx.C = (_result2 < _add_arg0_2);
            ctx.V = (int)((_add_arg0_2 ^ _result2) & (_add_arg1_2 ^ _result2)) < 0;
            ctx.R1 = _result2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D738, true);
            ctx.R14 = 0x0202D8C9u;
            Recomp.PushActiveCall(0x0202D8C8u);
            Funcs.FUN_0202D738(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D8C8u)) return;
        _r132: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D8C0, 5, true);
            // Clears bit 2 of the word at +0x50, leaving its other bits alone. For example,
            // 0x0000000E becomes 0x0000000A.
            ctx.R1 = Loads.Word((ctx.R5 + 0x50u));
            ctx.R0 = 0x4u;
            ctx.R1 &= ~ctx.R0;
            Memory.Write32((ctx.R5 + 0x50u), ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D8E6, true);
            goto _bb5;
        _bb3: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D8C0, 6, true);
            // On the fall-through path R1 still holds the result stored at +4, so FUN_020D0D60
            // gets structure+8, that value and structure+0x6C.
            ctx.R0 = ctx.R5;
            ctx.R2 = ctx.R5;
            ctx.R0 += 0x8u;
            uint _add_arg0_3 = ctx.R2;
            uint _add_arg1_3 = 0x6Cu;
            uint _result3 = _add_arg0_3 + _add_arg1_3;
            ctx.N = (int)_result3 < 0;
            ctx.Z = _result3 == 0;
            ctx.C = (_result3 < _add_arg0_3);
            ctx.V = (int)((_add_arg0_3 ^ _result3) & (_add_arg1_3 ^ _result3)) < 0;
            ctx.R2 = _result3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0D60, true);
            ctx.R14 = 0x0202D8DFu;
            Recomp.PushActiveCall(0x0202D8DEu);
            Funcs.FUN_020D0D60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D8DEu)) return;
        _r133: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D8C0, 1, true) + CPUTiming.FetchCycles(0x0202D8E0, 3, true);
            // Sets bit 2 of the word at +0x50, the opposite of what the 0x7FFF path does.
            ctx.R1 = Loads.Word((ctx.R5 + 0x50u));
            ctx.R0 = 0x4u;
            ctx.R0 |= ctx.R1;
            Memory.Write32((ctx.R5 + 0x50u), ctx.R0);
        _bb5: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D8E0, 11, true);
            // Replaces the two-bit state with 1 and keeps the upper bits. For example, 0x0000000E
            // masks to 0xC and becomes 0xD.
            ctx.R1 = Loads.Word((ctx.R5 + 0x50u));
            ctx.R0 = 0x3u;
            ctx.R1 &= ~ctx.R0;
            ctx.R0 = 0x1u;
            ctx.R0 |= ctx.R1;
            Memory.Write32((ctx.R5 + 0x50u), ctx.R0);
            // R4 is zeroed here and is later passed as R1 to FUN_0202E128 in _bb19. The field at
            // +0x54 is cleared to the same value.
            ctx.R4 = 0x0u;
            uint _add3 = ctx.R5;
            uint _c3 = 0u;
            uint _rd3 = _add3 + _c3;
            ctx.N = (int)_rd3 < 0;
            ctx.Z = _rd3 == 0;
            ctx.C = _rd3 < _add3;
            ctx.V = (int)((_add3 ^ _rd3) & (_c3 ^ _rd3)) < 0;
            ctx.R0 = _rd3;
            Memory.Write32((ctx.R5 + 0x54u), ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E090, true);
            ctx.R14 = 0x0202D8FDu;
            Recomp.PushActiveCall(0x0202D8FCu);
            // The value this call returns in R0 decides whether the routine goes on to read offset
            // 0x58.
            Funcs.FUN_0202E090(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D8FCu)) return;
        _r134: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D8E0, 2, true);
            // An unsigned compare with 16: carry means R0 >= 16. A value of 0x10 continues at
            // _bb8, while 0x0F or 0 returns early.
            uint _cmp_arg0 = ctx.R0;
            uint _cmp_arg1 = 0x10u;
            uint _rd4 = _cmp_arg0 - _cmp_arg1;
            ctx.C = _cmp_arg0 >= _cmp_arg1;
            ctx.V = (int)((_cmp_arg0 ^ _cmp_arg1) & (_cmp_arg0 ^ _rd4)) < 0;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D908, true);
                goto _bb8;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202D900, 4, true);
            // Early exit: R0 is set to the state bits re-read from +0x50 after FUN_0202E090 has
            // run.
            ctx.R0 = Loads.Word((ctx.R5 + 0x50u));
            ctx.R0 <<= 30;
            uint _shr2 = ctx.R0 >> 30;
            ctx.N = (int)_shr2 < 0;
            ctx.Z = _shr2 == 0;
            ctx.C = (ctx.R0 & 0x20000000u) != 0;
            ctx.R0 = _shr2;
            // Pops R4, R5 and R6 and takes the saved LR as the return target, undoing the
            // prologue's frame.
            uint _sp0_2 = ctx.R13;
            uint _sp_2 = _sp0_2;
            ctx.R4 = Memory.Read32(_sp_2);
            ctx.R5 = Memory.Read32(_sp_2 + 0x4u);
            ctx.R6 = Memory.Read32(_sp_2 + 0x8u);
            uint __target = Memory.Read32(_sp_2 + 0xCu);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_2, 4, false);
            ctx.R13 = (_sp0_2 + 0x10u);
            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0u);
            // A target other than the caller's return address means the saved LR was replaced.
            // Known block starts in this routine are followed by goto.
            if ((__target & 0xFFFFFFFEu) != __restore)
            {
                uint _jt = __target & 0xFFFFFFFEu;
                switch (_jt)
                {
                    case 0x0202D8A8: goto _r130;
                    case 0x0202D8D2: goto _bb3;
                    case 0x0202D8E6: goto _bb5;
                    case 0x0202D908: goto _bb8;
                    case 0x0202D924: goto _bb13;
                    case 0x0202D92C: goto _bb17;
                    case 0x0202D932: goto _bb18;
                    case 0x0202D93C: goto _bb19;
                    case 0x0202D944: goto _r143;
                }
                // Targets from 0x0202D896 to 0x0202D957 that are not block starts raise a jump
                // error. For example, 0x0202D900 minus 0x0202D896 is 0x6A, which is below 0xC2.
                // 0x0202D894 wraps to a huge value and passes this check.
                if (((__target & 0xFFFFFFFEu) - 0x0202D896u) < 0xC2u) throw Recomp.JumpError("FUN_0202D894", 0x0202D906u, __target);
                // R14 is captured before the indirect jump so that TailJump can work from it and
                // from the caller's return address.
                uint __tr = ctx.R14;
                Recomp.IndirectJump(ctx, __target);
                Recomp.TailJump(ctx, __tr, __restore);
            }
            // Sets CPSR bit 5 (T) from bit 0 of the return address, so the return lands in ARM or
            // Thumb state to match the return address.
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((__target & 0x1u) << 5)), 0xFF);
            return;
        _bb8: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D900, 6, true);
            // Calls FUN_0202E19C with R0 = structure, R1 = structure+0x58 and R2 = 0x10. The word
            // at +0x58 is examined right after the call.
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R5;
            uint _add_arg0_4 = ctx.R1;
            uint _add_arg1_4 = 0x58u;
            uint _result4 = _add_arg0_4 + _add_arg1_4;
            ctx.C = (_result4 < _add_arg0_4);
            ctx.V = (int)((_add_arg0_4 ^ _result4) & (_add_arg1_4 ^ _result4)) < 0;
            ctx.R1 = _result4;
            uint _mov_imm = 0x10u;
            ctx.N = (int)_mov_imm < 0;
            ctx.Z = _mov_imm == 0;
            ctx.R2 = _mov_imm;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19C, true);
            ctx.R14 = 0x0202D915u;
            Recomp.PushActiveCall(0x0202D914u);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D914u)) return;
        _r138: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D900, 4, true);
            // Compares the word at +0x58 with the literal at 0x0202D950. A match goes to _bb13,
            // which sets state 3.
            ctx.R1 = Loads.Word((ctx.R5 + 0x58u));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D950);
            ctx.R0 = 0x4B4E4843u;
            uint _sub_arg0_2 = ctx.R1;
            uint _sub_arg1_2 = ctx.R0;
            uint _sub_rd2 = _sub_arg0_2 - _sub_arg1_2;
            ctx.Z = _sub_rd2 == 0;
            ctx.V = (int)((_sub_arg0_2 ^ _sub_arg1_2) & (_sub_arg0_2 ^ _sub_rd2)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D924, true);
                goto _bb13;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D900, 2, true) + CPUTiming.FetchCycles(0x0202D920, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D954);
            // A second literal, from 0x0202D954, is checked only when the first does not match. A
            // match goes to _bb18, which sets state 2.
            ctx.R0 = 0x5350434Eu;
            uint _sub_arg0_3 = ctx.R1;
            uint _sub_arg1_3 = ctx.R0;
            uint _sub_rd3 = _sub_arg0_3 - _sub_arg1_3;
            ctx.Z = _sub_rd3 == 0;
            ctx.V = (int)((_sub_arg0_3 ^ _sub_arg1_3) & (_sub_arg0_3 ^ _sub_rd3)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D932, true);
                goto _bb18;
            }
            // If neither constant matches, the state stays as set in _bb5 and _bb19 runs.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D920, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D93C, true);
            goto _bb19;
        _bb13: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D920, 4, true);
            // R1 gets the word at +0x50 with its state bits cleared, and R0 the new state 3. _bb17
            // combines them; for example, 0xD becomes 0xC | 3 = 0xF.
            ctx.R1 = Loads.Word((ctx.R5 + 0x50u));
            ctx.R0 = 0x3u;
            ctx.R1 &= ~ctx.R0;
            ctx.R0 = 0x3u;
        // A join point for states 3 and 2 that writes R0 | R1 back to +0x50. Events are checked
        // again here before the store.
        _bb17: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D920, 3, true);
            Recomp.NoteBlock(ctx, 0x0202D92Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202D92Cu);
            ctx.R0 |= ctx.R1;
            Memory.Write32((ctx.R5 + 0x50u), ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D944, true);
            goto _r143;
        _bb18: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D920, 5, true);
            // The same as _bb13 but with state 2. For example, 0xD becomes 0xC | 2 = 0xE.
            ctx.R1 = Loads.Word((ctx.R5 + 0x50u));
            ctx.R0 = 0x3u;
            ctx.R1 &= ~ctx.R0;
            ctx.R0 = 0x2u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D92C, true);
            goto _bb17;
        _bb19: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D920, 2, true) + CPUTiming.FetchCycles(0x0202D940, 2, true);
            // Calls FUN_0202E128 with the structure and R4, which is 0 on every path through _bb5.
            // This matches the zero stored at +0x54 earlier.
            ctx.R0 = ctx.R5;
            uint _add_arg0_5 = ctx.R4;
            uint _add_arg1_5 = 0x0u;
            uint _result5 = _add_arg0_5 + _add_arg1_5;
            ctx.N = (int)_result5 < 0;
            ctx.Z = _result5 == 0;
            ctx.C = (_result5 < _add_arg0_5);
            ctx.V = (int)((_add_arg0_5 ^ _result5) & (_add_arg1_5 ^ _result5)) < 0;
            ctx.R1 = _result5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E128, true);
            ctx.R14 = 0x0202D945u;
            Recomp.PushActiveCall(0x0202D944u);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D944u)) return;
        _r143: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202D940, 4, true);
            // Final exit: returns the state bits in the +0x50 word, re-read after any of the three
            // branches.
            ctx.R0 = Loads.Word((ctx.R5 + 0x50u));
            ctx.R0 <<= 30;
            uint _shr3 = ctx.R0 >> 30;
            ctx.N = (int)_shr3 < 0;
            ctx.Z = _shr3 == 0;
            ctx.C = (ctx.R0 & 0x20000000u) != 0;
            ctx.R0 = _shr3;
            uint _sp0_3 = ctx.R13;
            uint _sp_3 = _sp0_3;
            ctx.R4 = Memory.Read32(_sp_3);
            ctx.R5 = Memory.Read32(_sp_3 + 0x4u);
            ctx.R6 = Memory.Read32(_sp_3 + 0x8u);
            uint __target2 = Memory.Read32(_sp_3 + 0xCu);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_3, 4, false);
            ctx.R13 = (_sp0_3 + 0x10u);
            Scheduler.Cycles += CPUTiming.JumpCycles(__target2, (__target2 & 1) != 0u);
            // Return handling here matches the early exit. Only the address reported in JumpError
            // differs.
            if ((__target2 & 0xFFFFFFFEu) != __restore)
            {
                uint _jt2 = __target2 & 0xFFFFFFFEu;
                switch (_jt2)
                {
                    case 0x0202D8A8: goto _r130;
                    case 0x0202D8D2: goto _bb3;
                    case 0x0202D8E6: goto _bb5;
                    case 0x0202D908: goto _bb8;
                    case 0x0202D924: goto _bb13;
                    case 0x0202D92C: goto _bb17;
                    case 0x0202D932: goto _bb18;
                    case 0x0202D93C: goto _bb19;
                    case 0x0202D944: goto _r143;
                }
                if (((__target2 & 0xFFFFFFFEu) - 0x0202D896u) < 0xC2u) throw Recomp.JumpError("FUN_0202D894", 0x0202D94Au, __target2);
                uint __tr2 = ctx.R14;
                Recomp.IndirectJump(ctx, __target2);
                Recomp.TailJump(ctx, __tr2, __restore);
            }
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((__target2 & 0x1u) << 5)), 0xFF);
        }

        /// <summary>
        /// Stores R1 at structure+0x54, then calls FUN_0202E128 and FUN_0202E19C. If the word at
        /// +0x58 then equals the same first constant FUN_0202D894 checks, it returns the word at
        /// +0x60; otherwise it returns 0.
        /// </summary>
        public static void FUN_0202D958(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202D958u);
            // The unmasked return address used to tell a plain return from a redirected one, as in
            // FUN_0202D894.
            uint __restore = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202D962u)) goto _r121;
                if (Recomp.TakePendingResume(0x0202D96Eu)) goto _r122;
                if (Recomp.TakePendingResume(0x0202D97Au)) goto _r123;
            }
            // 0x0202D958 up to 0x0202D960 is four halfwords in fetch region 0x0202D940, and one
            // more instruction falls in region 0x0202D960.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D940, 4, true) + CPUTiming.FetchCycles(0x0202D960, 1, true);
            Recomp.NoteBlock(ctx, 0x0202D958u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202D958u);
            // Pushes only R4 and LR as an 8-byte frame. R4 is the one callee-saved register this
            // routine uses.
            uint _sp0 = ctx.R13;
            uint _sp = (_sp0 - 0x8u);
            Memory.Write32(_sp, ctx.R4);
            Memory.Write32(_sp + 0x4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 2, true);
            ctx.R13 = (_sp0 - 0x8u);
            // R4 keeps the structure pointer across both calls. R1 is stored at +0x54 and also
            // passes unchanged, with R0, to FUN_0202E128.
            uint _add = ctx.R0;
            uint _c = 0u;
            uint _rd = _add + _c;
            ctx.N = (int)_rd < 0;
            ctx.Z = _rd == 0;
            ctx.C = (_rd < _add);
            ctx.V = (int)((_add ^ _rd) & (_c ^ _rd)) < 0;
            ctx.R4 = _rd;
            Memory.Write32((ctx.R4 + 0x54u), ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E128, true);
            ctx.R14 = 0x0202D963u;
            Recomp.PushActiveCall(0x0202D962u);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D962u)) return;
        _r121: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D960, 6, true);
            // Calls FUN_0202E19C with the same arguments FUN_0202D894 uses: structure,
            // structure+0x58 and 0x10.
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R4;
            uint _add_arg0 = ctx.R1;
            uint _add_arg1 = 0x58u;
            uint _result = _add_arg0 + _add_arg1;
            ctx.C = (_result < _add_arg0);
            ctx.V = (int)((_add_arg0 ^ _result) & (_add_arg1 ^ _result)) < 0;
            ctx.R1 = _result;
            uint _mov_imm = 0x10u;
            ctx.N = (int)_mov_imm < 0;
            ctx.Z = _mov_imm == 0;
            ctx.R2 = _mov_imm;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19C, true);
            ctx.R14 = 0x0202D96Fu;
            Recomp.PushActiveCall(0x0202D96Eu);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D96Eu)) return;
        _r122: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D960, 4, true);
            // The same first constant as in FUN_0202D894, loaded from the literal at 0x0202D980. A
            // mismatch returns 0 through _r123.
            ctx.R1 = Loads.Word((ctx.R4 + 0x58u));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202D980);
            ctx.R0 = 0x4B4E4843u;
            uint _sub_arg0 = ctx.R1;
            uint _sub_arg1 = ctx.R0;
            uint _sub_rd = _sub_arg0 - _sub_arg1;
            ctx.N = (int)_sub_rd < 0;
            ctx.Z = _sub_rd == 0;
            ctx.C = (_sub_arg0 >= _sub_arg1);
            ctx.V = (int)((_sub_arg0 ^ _sub_arg1) & (_sub_arg0 ^ _sub_rd)) < 0;
            if (!(ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D97A, true);
                goto _r123;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202D960, 2, true);
            // On a match, R0 gets the word at +0x60 as the return value.
            ctx.R0 = Loads.Word((ctx.R4 + 0x60u));
            uint _sp0_2 = ctx.R13;
            uint _sp_2 = _sp0_2;
            ctx.R4 = Memory.Read32(_sp_2);
            uint __target = Memory.Read32(_sp_2 + 0x4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_2, 2, false);
            ctx.R13 = (_sp0_2 + 0x8u);
            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0u);
            if ((__target & 0xFFFFFFFEu) != __restore)
            {
                uint _jt = __target & 0xFFFFFFFEu;
                switch (_jt)
                {
                    // 0x0202D97A is the only block start inside this routine that a redirected
                    // return can reach.
                    case 0x0202D97A: goto _r123;
                }
                // Targets from 0x0202D95A to 0x0202D983 that are not 0x0202D97A raise a jump
                // error.
                if (((__target & 0xFFFFFFFEu) - 0x0202D95Au) < 0x2Au) throw Recomp.JumpError("FUN_0202D958", 0x0202D978u, __target);
                uint __tr = ctx.R14;
                Recomp.IndirectJump(ctx, __target);
                Recomp.TailJump(ctx, __tr, __restore);
            }
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((__target & 0x1u) << 5)), 0xFF);
            return;
        _r123: ;
            uint __target2;
            // The loop takes the place of a jump back into this same block. A popped target of
            // 0x0202D97A re-runs the block through continue, and any other path leaves through
            // break or an indirect jump.
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202D960, 2, true);
                uint _mov_imm2 = 0x0u;
                ctx.N = (int)_mov_imm2 < 0;
                ctx.Z = _mov_imm2 == 0;
                // Returns 0 when the word at +0x58 does not match.
                ctx.R0 = _mov_imm2;
                uint _sp0_3 = ctx.R13;
                uint _sp_3 = _sp0_3;
                ctx.R4 = Memory.Read32(_sp_3);
                __target2 = Memory.Read32(_sp_3 + 0x4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_3, 2, false);
                ctx.R13 = (_sp0_3 + 0x8u);
                Scheduler.Cycles += CPUTiming.JumpCycles(__target2, (__target2 & 1) != 0u);
                if ((__target2 & 0xFFFFFFFEu) != __restore)
                {
                    if ((__target2 & 0xFFFFFFFEu) == 0x0202D97Au) continue;
                    if (((__target2 & 0xFFFFFFFEu) - 0x0202D95Au) < 0x2Au) throw Recomp.JumpError("FUN_0202D958", 0x0202D97Cu, __target2);
                    uint __tr2 = ctx.R14;
                    Recomp.IndirectJump(ctx, __target2);
                    Recomp.TailJump(ctx, __tr2, __restore);
                }
                // Reached on a plain return, or after IndirectJump and TailJump have handled an
                // outside target.
                break;
            }
            // Sets the T bit from bit 0 of the popped target, as the other exits do.
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((__target2 & 0x1u) << 5)), 0xFF);
        }
    }
}
