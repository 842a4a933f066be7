/*
 * Runs one ARM9 routine against the shared RecompContext registers, the emulated Memory and the
 * Scheduler cycle counter. It takes an object pointer in R0 and two other pointers in R1 and R2,
 * and builds a 32-byte stack frame. From the words at offsets 36 and 40 behind R1 and R2 it fills
 * fields at offsets 140 to 216 of the object. Control runs straight through direct calls and two
 * indirect calls through slot +12 of the object's first word. Each return point is labelled, so a
 * pending resume or an unwinding stack can re-enter the body there.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>Address: 0x020c66c0 — Original name: FUN_020c66c0</summary>
            public static void FUN_020C66C0(RecompContext ctx)
            {
                // __pseudo_ret keeps the caller's return address with bit 0 cleared; the epilogue
                // compares the popped return address against it to decide whether this is a plain
                // return.
                NoteEntry(0x020C66C0);
                var __pseudo_ret = ctx.R14 & ~1u;
                // A resume entry skips the prologue and lands just after the call whose return
                // address was recorded. Each tested address is the matching PushActiveCall value,
                // so the frame and registers are assumed to be in memory and registers already.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020c66d2))
                        goto l_04;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020c66e8))
                        goto l_16;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020c66fa))
                        goto l_0C;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020c6712))
                        goto l_1C;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020c671e))
                        goto l_0E;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020c6736))
                        goto l_18;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020c6754))
                        goto l_08;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020c675c))
                        goto l_0F;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020c6760))
                        goto l_13;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020c6770))
                        goto l_19;
                }
                // Every block first charges the fetch cycles for its instructions, then polls the
                // scheduler, so timed events run between blocks rather than in the middle of one.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C66C0, 9, true);
                NoteBlock(ctx, 0x020C66C0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020C66C0);
                // Pushes R1–R7 and R14 as eight words below SP, lowest address first.
                // SequentialSaving then subtracts the cycles saved by the burst access. The
                // epilogue pops the same eight slots in the same order.
                uint sp = ctx.R13;
                uint addr = sp - 32u;
                Memory.Write32(addr + 0, ctx.R1);
                Memory.Write32(addr + 4, ctx.R2);
                Memory.Write32(addr + 8, ctx.R3);
                Memory.Write32(addr + 12, ctx.R4);
                Memory.Write32(addr + 16, ctx.R5);
                Memory.Write32(addr + 20, ctx.R6);
                Memory.Write32(addr + 24, ctx.R7);
                Memory.Write32(addr + 28, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 8, true);
                ctx.R13 = sp - 32u;
                // R7 keeps the frame base. R5 holds the object, R4 the first pointer argument and
                // R6 the second, because R0–R3 are overwritten by every call.
                ctx.R7 = ctx.R13;
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                ctx.R6 = ctx.R2;
                // Adding zero copies R7 into R0 as well as setting the flags, so the first call
                // receives the frame base in R0 and the constant 12 in R1.
                uint _old = ctx.R7, _imm = 0u, res = _old + _imm;
                ctx.C = res < _old;
                ctx.V = (int)((_old ^ res) & (_imm ^ res)) < 0;
                ctx.R0 = res;
                uint _r1 = 12u;
                ctx.N = (int)_r1 < 0;
                ctx.Z = _r1 == 0u;
                ctx.R1 = _r1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019D10, true);
                // R14 gets the return address with bit 0 set. PushActiveCall records the same
                // address without that bit, and it is the address that TryResumeAt and
                // TakePendingResume match on.
                ctx.R14 = 0x020c66d3;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020c66d2);
                FUN_02019D10(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee started unwinding and the unwind does not target this call site,
                // the routine returns at once and leaves the frame for a later resume.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020c66d2)) return;
            l_04:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C66C0, 7, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C66E0, 4, true);
                // Stores two signed deltas into the frame: sp+0 gets R6[36] − R4[36] and sp+4 gets
                // R6[40] − R4[40]. For example 500 and 200 at offset 36 give 300. The frame base
                // is then passed to the next call.
                ctx.R1 = Word(ctx.R6 + 36u);
                ctx.R0 = Word(ctx.R4 + 36u);
                ctx.R0 = ctx.R1 - ctx.R0;
                Memory.Write32(ctx.R13 + 0, ctx.R0);
                ctx.R1 = Word(ctx.R6 + 40u);
                ctx.R0 = Word(ctx.R4 + 40u);
                ctx.R0 = ctx.R1 - ctx.R0;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                uint _old1 = ctx.R7, _imm1 = 0u, res1 = _old1 + _imm1;
                ctx.N = (int)res1 < 0;
                ctx.Z = res1 == 0u;
                ctx.C = res1 < _old1;
                ctx.V = (int)((_old1 ^ res1) & (_imm1 ^ res1)) < 0;
                ctx.R0 = res1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02099890, true);
                ctx.R14 = 0x020c66e9;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020c66e8);
                FUN_02099890(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020c66e8)) return;
            l_16:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C66E0, 5, true);
                // The call's result in R0 is stored at object+180 before the comparison, so the
                // next branch can only replace it.
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 180u;
                Memory.Write32(ctx.R1, ctx.R0);
                // This is a compare with 1 that keeps only the signed greater-than outcome. A
                // result of 5 stays in place, while 1, 0 or any negative value is overwritten with
                // 2, so object+180 ends at 2 or more.
                uint _x = ctx.R0, _y = 1u, res2 = _x - _y;
                ctx.N = (int)res2 < 0;
                ctx.Z = res2 == 0u;
                ctx.V = (int)((_x ^ _y) & (_x ^ res2)) < 0;
                if (!ctx.Z && ctx.N == ctx.V) Scheduler.Cycles += CPUTiming.JumpCycles(0x020C66FA, true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C66E0, 4, true);
                    ctx.R0 = ctx.R5;
                    ctx.R1 = 2u;
                    ctx.R0 = ctx.R0 + 180u;
                    Memory.Write32(ctx.R0, ctx.R1);
                }
            l_0C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C66E0, 3, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6700, 9, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 180u;
                // Copies the clamped value from object+180 into object+176. The same helper is
                // then called with R0 = object+196 and R1 = first pointer+36.
                ctx.R1 = Word(ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 176u;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R4;
                ctx.R0 = ctx.R0 + 196u;
                uint _old3 = ctx.R1, _imm3 = 36u, res3 = _old3 + _imm3;
                ctx.N = (int)res3 < 0;
                ctx.Z = res3 == 0u;
                ctx.C = res3 < _old3;
                ctx.V = (int)((_old3 ^ res3) & (_imm3 ^ res3)) < 0;
                ctx.R1 = res3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118, true);
                ctx.R14 = 0x020c6713;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020c6712);
                FUN_02095118(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020c6712)) return;
            l_1C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6700, 6, true);
                ctx.R0 = ctx.R5;
                // R6 is advanced in place to second pointer+36. The helper then runs with R0 =
                // object+208 and R1 = that address.
                ctx.R6 = ctx.R6 + 36u;
                ctx.R0 = ctx.R0 + 208u;
                uint _old4 = ctx.R6, _imm4 = 0u, res4 = _old4 + _imm4;
                ctx.N = (int)res4 < 0;
                ctx.Z = res4 == 0u;
                ctx.C = res4 < _old4;
                ctx.V = (int)((_old4 ^ res4) & (_imm4 ^ res4)) < 0;
                ctx.R1 = res4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118, true);
                ctx.R14 = 0x020c671f;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020c671e);
                FUN_02095118(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020c671e)) return;
            l_0E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6700, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6720, 7, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 216u;
                ctx.R1 = Word(ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 204u;
                ctx.R0 = Word(ctx.R0);
                // Signed compare of object+204 with object+216. When 204 holds the smaller or
                // equal value, R1 keeps 216's value; otherwise R1 reloads 204's value. So R1
                // becomes the signed maximum of the two, for example 100 and 40 give 100.
                uint _j = ctx.R0, _k = ctx.R1, res5 = _j - _k;
                ctx.N = (int)res5 < 0;
                ctx.Z = res5 == 0u;
                ctx.V = (int)((_j ^ _k) & (_j ^ res5)) < 0;
                if (ctx.Z || ctx.N != ctx.V) Scheduler.Cycles += CPUTiming.JumpCycles(0x020C6736, true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6720, 4, true);
                    ctx.R0 = ctx.R5;
                    ctx.R0 = ctx.R0 + 204u;
                    ctx.R1 = Word(ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C6736, true);
                }
            l_18:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6720, 5, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6740, 10, true);
                // 2 shifted left by 14 is 0x8000 (32768). It is added to that maximum and the sum
                // is written to both object+204 and object+216, so the two fields hold the same
                // value afterwards.
                ctx.R0 = 2u;
                ctx.R0 = ctx.R0 << 14;
                ctx.R1 = ctx.R1 + ctx.R0;
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 204u;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 216u;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R5;
                // The helper is called a third time, with R0 = object+140 and R1 = object+196,
                // which the first helper call filled.
                ctx.R0 = ctx.R0 + 140u;
                uint _old6 = ctx.R1, _imm6 = 196u, res6 = _old6 + _imm6;
                ctx.N = (int)res6 < 0;
                ctx.Z = res6 == 0u;
                ctx.C = res6 < _old6;
                ctx.V = (int)((_old6 ^ res6) & (_imm6 ^ res6)) < 0;
                ctx.R1 = res6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02095118, true);
                ctx.R14 = 0x020c6755;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020c6754);
                FUN_02095118(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020c6754)) return;
            l_08:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6740, 4, true);
                // Indirect call: R0 = object, R1 = the object's first word, and the target is the
                // word 12 bytes past it. LookupFunc turns that address into a delegate. Both the
                // cycle charge and the bit 0 test use the raw target address.
                uint _old7 = ctx.R5, _imm7 = 0u, res7 = _old7 + _imm7;
                ctx.N = (int)res7 < 0;
                ctx.Z = res7 == 0u;
                ctx.C = res7 < _old7;
                ctx.V = (int)((_old7 ^ res7) & (_imm7 ^ res7)) < 0;
                ctx.R0 = res7;
                ctx.R1 = Word(ctx.R0);
                ctx.R1 = Word(ctx.R1 + 12u);
                uint _target = ctx.R1;
                ctx.R14 = 0x020c675d;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                ctx.R14 = 0x020c675d;
                LibRecomp.ARM9.Recomp.LookupFunc(_target)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020c675c)) return;
            l_0F:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6740, 2, true);
                // The returned pointer becomes the copy destination in R3, and R2 = 6 is the loop
                // count.
                ctx.R3 = ctx.R0;
                ctx.R2 = 6u;
            l_13:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C6760, 4, true);
                NoteBlock(ctx, 0x020C6760);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020C6760);
                // Each pass copies two words from R4 to R3 and advances both by 8. Six passes move
                // 48 bytes from the first pointer argument into the returned buffer. R4 is left 48
                // bytes further on, but it is only restored afterwards.
                uint _src = ctx.R4, _srcMut = _src;
                ctx.R0 = Memory.Read32(_srcMut);
                ctx.R1 = Memory.Read32(_srcMut + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_srcMut, 2, false);
                ctx.R4 = _src + 8u;
                uint _dst = ctx.R3, _dstMut = _dst;
                Memory.Write32(_dstMut, ctx.R0);
                Memory.Write32(_dstMut + 4u, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_dstMut, 2, true);
                ctx.R3 = _dst + 8u;
                // Only Z is updated here, which is enough for the loop test. A count that reached
                // zero ends the loop, so exactly six passes run.
                ctx.R2 = ctx.R2 - 1u;
                ctx.Z = ctx.R2 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020C6760, true);
                    goto l_13;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C6760, 4, true);
                // The second indirect call reloads the slot from the object, because R0 and R1
                // were reused by the copy. R0 on return is again treated as a pointer.
                uint _old8 = ctx.R5, _imm8 = 0u, res8 = _old8 + _imm8;
                ctx.N = (int)res8 < 0;
                ctx.Z = res8 == 0u;
                ctx.C = res8 < _old8;
                ctx.V = (int)((_old8 ^ res8) & (_imm8 ^ res8)) < 0;
                ctx.R0 = res8;
                ctx.R1 = Word(ctx.R0);
                ctx.R1 = Word(ctx.R1 + 12u);
                uint _target2 = ctx.R1;
                ctx.R14 = 0x020c6771;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target2, (_target2 & 1u) != 0u);
                ctx.R14 = 0x020c6771;
                LibRecomp.ARM9.Recomp.LookupFunc(_target2)(ctx);
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020c6770)) return;
            l_19:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C6760, 4, true);
                // R5 is moved to object+204, which now holds the maximum plus 0x8000. That word is
                // stored at offset 44 of the pointer returned by the second indirect call.
                uint _old9 = ctx.R5, _imm9 = 204u, res9 = _old9 + _imm9;
                ctx.N = (int)res9 < 0;
                ctx.Z = res9 == 0u;
                ctx.C = res9 < _old9;
                ctx.V = (int)((_old9 ^ res9) & (_imm9 ^ res9)) < 0;
                ctx.R5 = res9;
                ctx.R1 = Word(ctx.R5);
                Memory.Write32(ctx.R0 + 44u, ctx.R1);
                // Pops R1–R7 from the frame and takes the saved R14 as the return target. SP goes
                // back up by 32, exactly undoing the prologue.
                uint _src2 = ctx.R13, _srcMut2 = _src2;
                ctx.R1 = Memory.Read32(_srcMut2);
                ctx.R2 = Memory.Read32(_srcMut2 + 4u);
                ctx.R3 = Memory.Read32(_srcMut2 + 8u);
                ctx.R4 = Memory.Read32(_srcMut2 + 12u);
                ctx.R5 = Memory.Read32(_srcMut2 + 16u);
                ctx.R6 = Memory.Read32(_srcMut2 + 20u);
                ctx.R7 = Memory.Read32(_srcMut2 + 24u);
                uint sp_28_val = Memory.Read32(_srcMut2 + 28u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_srcMut2, 8, false);
                ctx.R13 = _src2 + 32u;
                Scheduler.Cycles += CPUTiming.JumpCycles(sp_28_val, (sp_28_val & 1u) != 0u);
                // For a normal return, the code at l_24 copies bit 0 of the popped address into
                // CPSR bit 5, which selects ARM or Thumb state for the caller.
                if ((sp_28_val & ~1u) == __pseudo_ret) goto l_24;
                uint _dispatch = sp_28_val & ~1u;
                // A popped address that names one of this routine's own resume labels jumps
                // straight back to that label. Addresses at or below 0x020c6736 are split from the
                // higher ones first, and each group is then matched exactly.
                if (_dispatch <= 0x020c6736u)
                {
                    switch (_dispatch)
                    {
                        case 0x020c66fau: goto l_0C;
                        case 0x020c6736u: goto l_18;
                    }
                }
                else
                {
                    switch (_dispatch)
                    {
                        case 0x020c675cu: goto l_0F;
                        case 0x020c6760u: goto l_13;
                        case 0x020c6770u: goto l_19;
                    }
                }
                // Unsigned wrap gives the range check: any other address from 0x020C66C2 up to
                // 0x020C6777 (offset below 0xB6) is not a valid entry point and throws. For
                // example 0x020C6700 gives 0x3E and throws. Addresses below 0x020C66C2 wrap to
                // large values and pass through.
                if ((sp_28_val & ~1u) - 0x020C66C2u < 0xB6u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C66C0", 0x020C6776, sp_28_val);
                uint __ret_pc = ctx.R14;
                // Any other return address is run through IndirectJump, and TailJump then
                // continues with the R14 captured before that jump and the entry return address.
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, sp_28_val);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __ret_pc, __pseudo_ret);
            l_24:
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((sp_28_val & 0x1) << 5), 0x000000ff);
            }
        }
    }
}
