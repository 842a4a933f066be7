/*
 * Recompiled Thumb routine that walks a zero-terminated array of 16-bit values and makes one or
 * more indirect calls per value through function tables. Those tables are reached from the object
 * at [[0x2121CF4+72]+20], kept in R4 throughout. Entry saves R4–R7 and LR, reserves 300 bytes of
 * stack, reads two signed halfwords selected by the index in R0, and makes one table call before
 * the loop; a zero R1 skips straight to the epilogue. The loop keeps its running state in R7 and
 * in the stack slots sp+12, sp+16 and sp+24, and each case of the block switch mirrors one basic
 * block while charging Scheduler.Cycles for fetches, loads and jumps. Every call site is also a
 * resume point, so after a call that leaves IsUnwinding set the method either re-enters at that
 * block or returns at once.
 */
using System;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020B3958(RecompContext ctx)
        {
            NoteEntry(0x20B3958);
            // Bit 0 is masked off so that the epilogue can compare the popped return address with
            // the caller's link while ignoring the Thumb bit.
            uint saved_link = ctx.R14 & ~1u;
            uint block = 0x20B3958;
            // When a resume is pending, the first listed address that TakePendingResume accepts
            // becomes the starting block instead of the entry; if none is accepted, execution
            // starts at the entry block.
            if (HasPendingResume)
            {
                ReadOnlySpan<uint> resume_points =
                [
                    0x20B396C, 0x20B3990, 0x20B39A2, 0x20B39C4, 0x20B39D0, 0x20B39E2,
                    0x20B3A0E, 0x20B3A26, 0x20B3A2C, 0x20B3A3C, 0x20B3A40, 0x20B3A46,
                ];
                foreach (uint resume_point in resume_points)
                {
                    if (TakePendingResume(resume_point))
                    {
                        block = resume_point;
                        break;
                    }
                }
            }

            // Mirrors a flag-setting add: C is the unsigned carry and V is set when both operands
            // share a sign that the result lacks. For example, 0xFFFFFFFF + 1 gives 0 with Z and C
            // set, and 0x7FFFFFFF + 1 gives 0x80000000 with N and V set.
            static uint AddWithFlags(RecompContext c, uint a, uint b)
            {
                uint r = a + b;
                c.N = (int)r < 0;
                c.Z = r == 0;
                c.C = r < a;
                c.V = (int)((a ^ r) & (b ^ r)) < 0;
                return r;
            }

            // Mirrors a flag-setting subtract or compare: C means no borrow (a >= b unsigned).
            // Called with b = 0 it acts as a compare against zero, so C is always set and Z is set
            // only when a is 0.
            static uint SubtractWithFlags(RecompContext c, uint a, uint b)
            {
                uint r = a - b;
                c.N = (int)r < 0;
                c.Z = r == 0;
                c.C = a >= b;
                c.V = (int)((a ^ b) & (a ^ r)) < 0;
                return r;
            }

            // Each case ends by setting block and breaking out of the switch, so this loop runs
            // the next block; only the epilogue leaves the method.
            while (true)
            {
                switch (block)
                {
                case 0x20B3958:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B3940, 4, true) + CPUTiming.FetchCycles(0x20B3960, 6, true);
                    NoteBlock(ctx, 0x20B3958); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20B3958);
                    // Pushes R4–R7 and LR as five words below the old SP, lowest register at the
                    // lowest address, then reserves 300 more bytes; block 0x20B3A46 undoes both in
                    // reverse, so the sizes must match on both sides.
                    uint frame = ctx.R13 - 20;
                    Write32((frame), (ctx.R4));
                    Write32((frame + 4), (ctx.R5));
                    Write32((frame + 8), (ctx.R6));
                    Write32((frame + 12), (ctx.R7));
                    Write32((frame + 16), (ctx.R14));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving((frame), 5, true);
                    ctx.R13 = frame;
                    ctx.R13 = ctx.R13 - 300;
                    // The index and the array pointer move into callee-saved R6 and R5 because the
                    // calls below overwrite R0–R3.
                    ctx.R6 = ctx.R0;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B3A4C);
                    ctx.R0 = 0x2121CF4;
                    ctx.R5 = ctx.R1;
                    // Two dependent loads: the word at 0x2121CF4+72, then the word at offset 20 of
                    // that, which becomes R4; R4+4 is passed to FUN_02058A74 here and again after
                    // each drawn element.
                    ctx.R0 = Word((ctx.R0 + 72));
                    ctx.R4 = Word((ctx.R0 + 20));
                    ctx.R0 = AddWithFlags(ctx, (ctx.R4), (4));
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2058A74, true);
                    // The return address carries bit 0 set to mark Thumb state, while the resume
                    // point is the same address without it.
                    ctx.R14 = 0x20B396D;
                    PushActiveCall(0x20B396C);
                    Funcs.FUN_02058A74(ctx);
                    PopActiveCall();
                    // If unwinding is in progress and this block cannot be resumed, the method
                    // returns at once without running its epilogue.
                    if (IsUnwinding && !TryResumeAt(0x20B396C)) return;
                    block = 0x20B396C;
                    break;
                }
                case 0x20B396C:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B3960, 10, true) + CPUTiming.FetchCycles(0x20B3980, 8, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B3A50);
                    ctx.R0 = 0x20F0B30;
                    // The index is doubled to address halfword tables; index 3 reads 0x20F0B36 and
                    // 0x20F0B2E. Both values are sign-extended: the first stays in R7 and the
                    // second goes to sp+8.
                    ctx.R1 = ctx.R6 << 1;
                    ctx.R7 = SignedHalfword((ctx.R0 + ctx.R1));
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B3A54);
                    ctx.R0 = 0x20F0B28;
                    ctx.R0 = SignedHalfword((ctx.R0 + ctx.R1));
                    ctx.R1 = 0;
                    ctx.R3 = ctx.R7;
                    // Under the ARM calling convention, sp+0 and sp+4 carry the fifth and sixth
                    // arguments, here 0x60 and 16, for the indirect call below.
                    Write32((ctx.R13 + 8), (ctx.R0));
                    ctx.R0 = 0x60;
                    Write32((ctx.R13), (ctx.R0));
                    ctx.R0 = 16;
                    Write32((ctx.R13 + 4), (ctx.R0));
                    // The callee is the word at offset 8 of the table that R4+24 points to, called
                    // with R0=R4+4, R1=0, R2 = sp+8 value minus 0x30, and R3=R7; a value of 0x70
                    // at sp+8 gives R2 = 0x40.
                    ctx.R6 = Word((ctx.R4 + 24));
                    ctx.R2 = Word((ctx.R13 + 8));
                    ctx.R6 = Word((ctx.R6 + 8));
                    ctx.R0 = (ctx.R4 + 4);
                    ctx.R2 = SubtractWithFlags(ctx, (ctx.R2), 0x30);
                    uint callee = ctx.R6;
                    ctx.R14 = 0x20B3991;
                    Scheduler.Cycles += CPUTiming.JumpCycles(callee, (callee & 1) != 0);
                    ctx.R14 = 0x20B3991;
                    // LookupFunc resolves the address at run time; unlike the direct calls, these
                    // indirect calls are not bracketed by PushActiveCall and PopActiveCall.
                    LookupFunc(callee)(ctx);
                    if (IsUnwinding && !TryResumeAt(0x20B3990)) return;
                    block = 0x20B3990;
                    break;
                }
                case 0x20B3990:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B3980, 2, true);
                    // A zero R5 skips the loop and every later call, leaving only the epilogue.
                    SubtractWithFlags(ctx, (ctx.R5), 0);
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20B3A46, true);
                        block = 0x20B3A46;
                        break;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B3980, 6, true) + CPUTiming.FetchCycles(0x20B39A0, 1, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B3A4C);
                    ctx.R0 = 0x2121CF4;
                    // FUN_020256BC receives the word at 0x2121CF4+72 in R0, the addresses of the
                    // slots sp+40 and sp+36, and the array pointer in R3; the next block reads
                    // sp+40.
                    ctx.R1 = (ctx.R13 + 40);
                    ctx.R0 = Word((ctx.R0 + 72));
                    ctx.R2 = (ctx.R13 + 36);
                    ctx.R3 = AddWithFlags(ctx, (ctx.R5), 0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20256BC, true);
                    ctx.R14 = 0x20B39A3;
                    PushActiveCall(0x20B39A2);
                    Funcs.FUN_020256BC(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x20B39A2)) return;
                    block = 0x20B39A2;
                    break;
                }
                case 0x20B39A2:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B39A0, 15, true) + CPUTiming.FetchCycles(0x20B39C0, 2, true);
                    ctx.R1 = Word((ctx.R13 + 40));
                    // Halves the signed word from sp+40, rounding toward zero: adding the sign bit
                    // before the arithmetic shift turns -5 into -4 and then -2, and turns 7 into
                    // 3. The half is subtracted from sp+8, so 128 and 40 give 108.
                    ctx.R0 = ctx.R1 >> 31;
                    ctx.R0 = ctx.R1 + ctx.R0;
                    ctx.R1 = (uint)((int)(ctx.R0) >> 1);
                    ctx.R0 = Word((ctx.R13 + 8));
                    ctx.R0 = ctx.R0 - ctx.R1;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B3A58);
                    ctx.R1 = 0x2121584;
                    // The same value is stored at sp+24, the running value updated per element,
                    // and at sp+12, the start value restored whenever an element equals 10.
                    Write32((ctx.R13 + 24), (ctx.R0));
                    ctx.R1 = Word((ctx.R1 + 4));
                    Write32((ctx.R13 + 12), (ctx.R0));
                    ctx.R1 = Word((ctx.R1 + 8));
                    ctx.R0 = 0x1D;
                    // A sign-extended byte at R4+0x1D plus a zero-extended byte at offset 1 of
                    // [[0x2121584+4]+8] gives the step at sp+16; for example, -2 and 14 give 12.
                    ctx.R0 = (uint)(sbyte)(Read8((ctx.R4 + ctx.R0)));
                    ctx.R1 = (Read8((ctx.R1 + 1)));
                    ctx.R0 = ctx.R0 + ctx.R1;
                    Write32((ctx.R13 + 16), (ctx.R0));
                    // Jumping to the loop test first means an array whose first halfword is 0 runs
                    // no iterations.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B3A40, true);
                    block = 0x20B3A40;
                    break;
                }
                case 0x20B39C4:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B39C0, 2, true);
                    // The loop head is also an event-check point, so the scheduler can run between
                    // elements of a long array.
                    NoteBlock(ctx, 0x20B39C4); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20B39C4);
                    // Compares the element in R2 with 10; only Z and V are written here.
                    uint lhs = ctx.R2;
                    uint difference = lhs - 10;
                    ctx.Z = difference == 0;
                    ctx.V = (int)((lhs ^ 10u) & (lhs ^ difference)) < 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20B39D0, true);
                        block = 0x20B39D0;
                        break;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B39C0, 4, true);
                    ctx.R0 = Word((ctx.R13 + 16));
                    // For an element equal to 10, R7 advances by the step at sp+16 and R0 takes
                    // the start value from sp+12, which block 0x20B3A3C stores into sp+24; no
                    // table calls are made for this element.
                    ctx.R7 = ctx.R7 + ctx.R0;
                    ctx.R0 = Word((ctx.R13 + 12));
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20B3A3C, true);
                    block = 0x20B3A3C;
                    break;
                }
                case 0x20B39D0:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B39C0, 8, true) + CPUTiming.FetchCycles(0x20B39E0, 1, true);
                    // 1 << 8 = 0x100 is stored at sp+0 as a stacked argument; C takes bit 24 of
                    // the source, the last bit shifted out, which is 0 here.
                    ctx.R0 = 1;
                    uint shifted = ctx.R0 << 8;
                    ctx.N = (int)shifted < 0;
                    ctx.Z = shifted == 0;
                    ctx.C = (ctx.R0 & 0x1000000u) != 0;
                    ctx.R0 = shifted;
                    Write32((ctx.R13 + 0), (ctx.R0));
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B3A58);
                    ctx.R0 = 0x2121584;
                    ctx.R1 = ctx.R13 + 28;
                    // The callee is the word at offset 12 of the table whose pointer is stored at
                    // 0x2121584, called with R0 still 0x2121584, R1=sp+28, R2 still the element
                    // and R3=sp+0x2C; sp+28 is read afterward as a pointer.
                    ctx.R6 = Word((ctx.R0));
                    ctx.R3 = ctx.R13 + 0x2C;
                    ctx.R6 = Word((ctx.R6 + 12));
                    uint callee = ctx.R6;
                    ctx.R14 = 0x20B39E3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(callee, (callee & 1) != 0);
                    ctx.R14 = 0x20B39E3;
                    LookupFunc(callee)(ctx);
                    if (IsUnwinding && !TryResumeAt(0x20B39E2)) return;
                    block = 0x20B39E2;
                    break;
                }
                case 0x20B39E2:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B39E0, 9, true);
                    ctx.R1 = Word((ctx.R13 + 28));
                    ctx.R0 = 0;
                    // The signed byte at offset 0 of the record that sp+28 points to is added to
                    // the running value, and the sum at sp+20 becomes the R2 argument for the
                    // calls that follow.
                    ctx.R1 = (uint)(sbyte)(Read8((ctx.R1 + ctx.R0)));
                    ctx.R0 = Word((ctx.R13 + 24));
                    ctx.R0 = ctx.R0 + ctx.R1;
                    Write32((ctx.R13 + 20), (ctx.R0));
                    ctx.R0 = Halfword((ctx.R4 + 30));
                    // A nonzero halfword at R4+30 adds an extra call before the main one, with R2
                    // and R3 each one higher and 15 rather than 1 stacked at sp+0; both calls
                    // stack sp+28 at sp+4 and pass R1 = 0x2121588.
                    ctx.Z = ctx.R0 == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20B3A0E, true);
                        block = 0x20B3A0E;
                        break;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B39E0, 6, true) + CPUTiming.FetchCycles(0x20B3A00, 7, true);
                    ctx.R0 = 15;
                    Write32((ctx.R13 + 0), (ctx.R0));
                    ctx.R0 = (ctx.R13 + 28);
                    Write32((ctx.R13 + 4), (ctx.R0));
                    ctx.R6 = Word((ctx.R4 + 24));
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B3A58);
                    ctx.R1 = 0x2121584;
                    ctx.R2 = Word((ctx.R13 + 20));
                    // This call and the one at 0x20B3A0E use the word at offset 0 of the table
                    // that R4+24 points to.
                    ctx.R6 = Word((ctx.R6));
                    ctx.R0 = (ctx.R4 + 4);
                    ctx.R1 = (ctx.R1 + 4);
                    ctx.R2 = ctx.R2 + 1;
                    ctx.R3 = AddWithFlags(ctx, (ctx.R7), (1));
                    uint callee = ctx.R6;
                    ctx.R14 = 0x20B3A0F;
                    Scheduler.Cycles += CPUTiming.JumpCycles(callee, (callee & 1) != 0);
                    ctx.R14 = 0x20B3A0F;
                    LookupFunc(callee)(ctx);
                    if (IsUnwinding && !TryResumeAt(0x20B3A0E)) return;
                    block = 0x20B3A0E;
                    break;
                }
                case 0x20B3A0E:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B3A00, 9, true) + CPUTiming.FetchCycles(0x20B3A20, 3, true);
                    // This main call runs for every element other than 0 and 10.
                    ctx.R0 = 1;
                    Write32((ctx.R13 + 0), (ctx.R0));
                    ctx.R0 = (ctx.R13 + 28);
                    Write32((ctx.R13 + 4), (ctx.R0));
                    ctx.R6 = Word((ctx.R4 + 24));
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20B3A58);
                    ctx.R1 = 0x2121584;
                    ctx.R2 = Word((ctx.R13 + 20));
                    ctx.R6 = Word((ctx.R6));
                    ctx.R0 = (ctx.R4 + 4);
                    ctx.R1 = (ctx.R1 + 4);
                    ctx.R3 = AddWithFlags(ctx, (ctx.R7), (0));
                    uint callee = ctx.R6;
                    ctx.R14 = 0x20B3A27;
                    Scheduler.Cycles += CPUTiming.JumpCycles(callee, (callee & 1) != 0);
                    ctx.R14 = 0x20B3A27;
                    LookupFunc(callee)(ctx);
                    if (IsUnwinding && !TryResumeAt(0x20B3A26)) return;
                    block = 0x20B3A26;
                    break;
                }
                case 0x20B3A26:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B3A20, 3, true);
                    // FUN_02058A74 runs on R4+4 again after each element's calls, as it did at
                    // entry.
                    ctx.R0 = AddWithFlags(ctx, (ctx.R4), (4));
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2058A74, true);
                    ctx.R14 = 0x20B3A2D;
                    PushActiveCall(0x20B3A2C);
                    Funcs.FUN_02058A74(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x20B3A2C)) return;
                    block = 0x20B3A2C;
                    break;
                }
                case 0x20B3A2C:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B3A20, 8, true);
                    // Advances the running value by the signed byte at R4+0x1C plus the signed
                    // byte at offset 2 of the sp+28 record; a running value of 100 with -1 and 8
                    // gives 107.
                    ctx.R0 = 0x1C;
                    ctx.R2 = (uint)(sbyte)(Read8((ctx.R4 + ctx.R0)));
                    ctx.R1 = Word((ctx.R13 + 28));
                    ctx.R0 = 2;
                    ctx.R0 = (uint)(sbyte)(Read8((ctx.R1 + ctx.R0)));
                    ctx.R1 = ctx.R2 + ctx.R0;
                    ctx.R0 = Word((ctx.R13 + 24));
                    ctx.R0 = ctx.R0 + ctx.R1;
                    block = 0x20B3A3C;
                    break;
                }
                case 0x20B3A3C:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B3A20, 2, true);
                    Write32((ctx.R13 + 24), (ctx.R0));
                    // Both element paths converge here, and R5 moves on by one halfword.
                    ctx.R5 = ctx.R5 + 2;
                    block = 0x20B3A40;
                    break;
                }
                case 0x20B3A40:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20B3A40, 3, true);
                    // A zero halfword ends the loop.
                    ctx.R2 = (Halfword((ctx.R5)));
                    SubtractWithFlags(ctx, (ctx.R2), 0);
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x20B39C4, true);
                        block = 0x20B39C4;
                        break;
                    }
                    block = 0x20B3A46;
                    break;
                }
                case 0x20B3A46:
                {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20B3A40, 2, true);
                    // Frees the 300 bytes and then pops five words; the word saved from LR becomes
                    // the jump target.
                    ctx.R13 = ctx.R13 + (300);
                    uint frame = ctx.R13;
                    ctx.R4 = Read32((frame + 0));
                    ctx.R5 = Read32((frame + 4));
                    ctx.R6 = Read32((frame + 8));
                    ctx.R7 = Read32((frame + 12));
                    uint new_addr = Read32((frame + 16));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving((frame), 5, false);
                    ctx.R13 = frame + 20;
                    Scheduler.Cycles += CPUTiming.JumpCycles(new_addr, (new_addr & 1) != 0);
                    uint target = new_addr & ~1u;
                    // A popped address equal to the caller's link is a plain return.
                    if (target == saved_link)
                    {
                        // On a plain return, CPSR bit 5 (the Thumb state bit) is set from bit 0 of
                        // the return address, as an ARM interworking return would do, so the caller
                        // resumes in the instruction set its return address selects.
                        ctx.WriteCPSR((ctx.CPSR & ~32U) | ((new_addr & 1) << 5), 0xFF);
                        return;
                    }
                    // A popped address that starts one of this method's blocks continues there
                    // instead of returning.
                    switch (target)
                    {
                    case 0x20B3990:
                    case 0x20B39C4:
                    case 0x20B39D0:
                    case 0x20B39E2:
                    case 0x20B3A0E:
                    case 0x20B3A26:
                    case 0x20B3A3C:
                    case 0x20B3A40:
                    case 0x20B3A46:
                        block = target;
                        continue;
                    }
                    // Other targets from 0x20B395A through 0x20B3A5B (258 bytes) are not block
                    // starts and raise JumpError; for addresses below 0x20B395A the unsigned
                    // subtraction wraps, so they fall outside this range.
                    if (target - 0x20B395A < 258) throw JumpError("FUN_020B3958", 0x20B3A48, new_addr);
                    var tmp_link = ctx.R14;
                    // Any other target is entered through IndirectJump, then TailJump runs with
                    // the saved link, and finally the Thumb bit is set from bit 0 of the target.
                    IndirectJump(ctx, new_addr);
                    TailJump(ctx, tmp_link, saved_link);
                    ctx.WriteCPSR((ctx.CPSR & ~32U) | ((new_addr & 1) << 5), 0xFF);
                    return;
                }
                }
            }
        }
    }
}
