/*
 * Two routines keep the shared block at 0x02115CF8, the same base that FUN_020091B8 and
 * FUN_02009204 use. FUN_02009228 takes four arguments in R0–R3 and calls FUN_02004984 first. If +4
 * is zero it marks +4, calls FUN_02004998, writes its arguments and a 2 into the block and calls
 * FUN_020095C8. It returns 1 when +4 was already set, 3 after clearing +4 when FUN_020095C8 gives
 * zero, and 0 otherwise. FUN_02009278 fixes R2 and R3, calls Funcs.FUN_02009228, keeps the status
 * at +36, runs FUN_020095B0 only on a zero status and returns +36.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02009228(RecompContext ctx)
            {
                NoteEntry(0x02009228);
                // Entry LR without the Thumb bit. Each exit compares the popped return address
                // with it to choose between a plain return and a dispatch.
                var _returnAddress = ctx.R14 & ~1u;
                // On a resume, execution jumps to whichever label TakePendingResume accepts and
                // skips the prologue, so the push below does not run a second time.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02009236)) { goto L_02009236; }
                    if (TakePendingResume(0x02009242)) { goto L_02009242; }
                    if (TakePendingResume(0x02009246)) { goto L_02009246; }
                    if (TakePendingResume(0x0200924E)) { goto L_0200924E; }
                    if (TakePendingResume(0x02009264)) { goto L_02009264; }
                    if (TakePendingResume(0x0200926C)) { goto L_0200926C; }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009220, 7, true);
                NoteBlock(ctx, 0x02009228);
                // Pending scheduler events run once the cycle count reaches NextEvent, before any
                // of this function's own work.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x02009228);
                }
                // Pushes R3–R7 and LR, 24 bytes in all, with R3 at sp+0 and LR at sp+20. All three
                // exits pop exactly this layout.
                var addr_02009228 = ctx.R13;
                var addr_push = addr_02009228 - 24;
                Memory.Write32(addr_push, ctx.R3);
                Memory.Write32(addr_push + 4, ctx.R4);
                Memory.Write32(addr_push + 8, ctx.R5);
                Memory.Write32(addr_push + 12, ctx.R6);
                Memory.Write32(addr_push + 16, ctx.R7);
                Memory.Write32(addr_push + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_push, 6, true);
                ctx.R13 = addr_02009228 - 24;
                // The first three arguments move to R5–R7. The pop restores these registers, so
                // the arguments are held across the calls below until the field writes.
                ctx.R5 = ctx.R0;
                ctx.R6 = ctx.R1;
                ctx.R7 = ctx.R2;
                // Flags of a flag-setting move of R2: N and Z come from the value, and C and V are
                // cleared.
                ctx.N = (int)ctx.R7 < 0;
                ctx.Z = ctx.R7 == 0;
                ctx.C = false;
                ctx.V = false;
                // The fourth argument is written to sp+0, the slot the push already filled from
                // R3. The claim path reloads it from there as the value for +20.
                Memory.Write32(ctx.R13, ctx.R3);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
                ctx.R14 = 0x02009237;
                PushActiveCall(0x02009236);
                Funcs.FUN_02004984(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02009236)) { return; }
                L_02009236:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009220, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009274);
                // R4 holds the block base up to the exits. Every field access below is an offset
                // from it.
                ctx.R4 = 0x02115CF8;
                ctx.R1 = Loads.Word(ctx.R4 + 4);
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0;
                // A compare of the +4 field with zero always sets C, because every unsigned value
                // is >= 0, and leaves V clear.
                ctx.C = true;
                ctx.V = false;
                // A zero at +4 takes the claim path. A nonzero value falls through to the
                // already-set path.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02009246, true);
                    goto L_02009246;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009220, 1, true) + CPUTiming.FetchCycles(0x02009240, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
                ctx.R14 = 0x02009243;
                PushActiveCall(0x02009242);
                Funcs.FUN_02004998(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02009242)) { return; }
                L_02009242:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02009240, 2, true);
                // The already-set path returns 1 and leaves every block field as it was.
                ctx.R0 = 1;
                ctx.N = false;
                ctx.Z = false;
                var addr_pop_1 = ctx.R13;
                ctx.R3 = Memory.Read32(addr_pop_1);
                ctx.R4 = Memory.Read32(addr_pop_1 + 4);
                ctx.R5 = Memory.Read32(addr_pop_1 + 8);
                ctx.R6 = Memory.Read32(addr_pop_1 + 12);
                ctx.R7 = Memory.Read32(addr_pop_1 + 16);
                var _new_pc_1 = Memory.Read32(addr_pop_1 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_pop_1, 6, false);
                ctx.R13 = addr_pop_1 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(_new_pc_1, (_new_pc_1 & 1) != 0);
                // A popped LR other than the entry one may name a label here, 0x02009246 or
                // 0x0200926C. Any other target in 0x0200922A..0x02009277 has no label and raises
                // JumpError. An address below the start wraps and fails the unsigned test, so it
                // leaves through IndirectJump and TailJump like any target past the end.
                if ((_new_pc_1 & ~1u) != _returnAddress)
                {
                    switch (_new_pc_1 & ~1u)
                    {
                        case 0x02009246:
                            goto L_02009246;
                        case 0x0200926C:
                            goto L_0200926C;
                    }
                    if ((_new_pc_1 & ~1u) - 0x0200922A < 78)
                    {
                        throw JumpError("FUN_02009228", 0x02009244, _new_pc_1);
                    }
                    var _saved_lr_1 = ctx.R14;
                    IndirectJump(ctx, _new_pc_1);
                    TailJump(ctx, _saved_lr_1, _returnAddress);
                }
                // Bit 0 of the return address becomes CPSR bit 5, the T bit, so the caller resumes
                // in Thumb or ARM state to match.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_new_pc_1 & 1) << 5), 0xFF);
                return;
                // Claim path: +4 is set to 1 before FUN_02004998 runs and before any other field
                // is written.
                L_02009246:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009240, 4, true);
                ctx.R1 = 1;
                ctx.N = false;
                ctx.Z = false;
                Memory.Write32(ctx.R4 + 4, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
                ctx.R14 = 0x0200924F;
                PushActiveCall(0x0200924E);
                Funcs.FUN_02004998(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0200924E)) { return; }
                L_0200924E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009240, 9, true) + CPUTiming.FetchCycles(0x02009260, 2, true);
                // Field writes are +24 = 2 (FUN_020091B8 writes 1 there), +28 = 0, +12 = first
                // argument, +16 = second, +8 = third, and +20 = fourth, read from sp+0. For
                // example, arguments a, b, 0x020095A5 and 0 put a at +12, b at +16, 0x020095A5 at
                // +8 and 0 at +20.
                ctx.R0 = 2;
                Memory.Write32(ctx.R4 + 24, ctx.R0);
                ctx.R0 = 0;
                ctx.N = false;
                ctx.Z = true;
                Memory.Write32(ctx.R4 + 28, ctx.R0);
                Memory.Write32(ctx.R4 + 12, ctx.R5);
                Memory.Write32(ctx.R4 + 16, ctx.R6);
                ctx.R0 = Loads.Word(ctx.R13);
                Memory.Write32(ctx.R4 + 8, ctx.R7);
                Memory.Write32(ctx.R4 + 20, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020095C8, true);
                ctx.R14 = 0x02009265;
                PushActiveCall(0x02009264);
                Funcs.FUN_020095C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02009264)) { return; }
                L_02009264:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009260, 2, true);
                // Tests the result of FUN_020095C8. Only Z, C and V are updated here, and N stays
                // as the call left it.
                ctx.Z = ctx.R0 == 0;
                ctx.C = true;
                ctx.V = false;
                // A zero result goes to the path that clears +4 and returns 3. A nonzero result
                // returns 0, with +4 still set and the fields kept.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200926C, true);
                }
                else
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02009260, 2, true);
                    ctx.R0 = 0;
                    ctx.N = false;
                    ctx.Z = true;
                    var addr_pop_2 = ctx.R13;
                    ctx.R3 = Memory.Read32(addr_pop_2);
                    ctx.R4 = Memory.Read32(addr_pop_2 + 4);
                    ctx.R5 = Memory.Read32(addr_pop_2 + 8);
                    ctx.R6 = Memory.Read32(addr_pop_2 + 12);
                    ctx.R7 = Memory.Read32(addr_pop_2 + 16);
                    var _new_pc_2 = Memory.Read32(addr_pop_2 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_pop_2, 6, false);
                    ctx.R13 = addr_pop_2 + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_new_pc_2, (_new_pc_2 & 1) != 0);
                    if ((_new_pc_2 & ~1u) != _returnAddress)
                    {
                        switch (_new_pc_2 & ~1u)
                        {
                            case 0x02009246:
                                goto L_02009246;
                            case 0x0200926C:
                                goto L_0200926C;
                        }
                        if ((_new_pc_2 & ~1u) - 0x0200922A < 78)
                        {
                            throw JumpError("FUN_02009228", 0x0200926A, _new_pc_2);
                        }
                        var _saved_lr_2 = ctx.R14;
                        IndirectJump(ctx, _new_pc_2);
                        TailJump(ctx, _saved_lr_2, _returnAddress);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_new_pc_2 & 1) << 5), 0xFF);
                    return;
                }
                // This failure exit sits in a loop. A popped LR naming 0x0200926C runs the exit
                // again through continue, and 0x02009246 jumps back to the claim path.
                L_0200926C:
                uint _new_pc_3;
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02009260, 4, true);
                    ctx.R0 = 0;
                    // Undoes the mark at +4 before returning 3. The other fields keep the values
                    // written above.
                    Memory.Write32(ctx.R4 + 4, ctx.R0);
                    ctx.R0 = 3;
                    ctx.N = false;
                    ctx.Z = false;
                    var addr_pop_3 = ctx.R13;
                    ctx.R3 = Memory.Read32(addr_pop_3);
                    ctx.R4 = Memory.Read32(addr_pop_3 + 4);
                    ctx.R5 = Memory.Read32(addr_pop_3 + 8);
                    ctx.R6 = Memory.Read32(addr_pop_3 + 12);
                    ctx.R7 = Memory.Read32(addr_pop_3 + 16);
                    _new_pc_3 = Memory.Read32(addr_pop_3 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_pop_3, 6, false);
                    ctx.R13 = addr_pop_3 + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_new_pc_3, (_new_pc_3 & 1) != 0);
                    var _target_3 = _new_pc_3 & ~1u;
                    if (_target_3 == _returnAddress)
                    {
                        break;
                    }
                    if (_target_3 == 0x02009246)
                    {
                        goto L_02009246;
                    }
                    if (_target_3 == 0x0200926C)
                    {
                        continue;
                    }
                    if (_target_3 - 0x0200922A < 78)
                    {
                        throw JumpError("FUN_02009228", 0x02009272, _new_pc_3);
                    }
                    var _saved_lr_3 = ctx.R14;
                    IndirectJump(ctx, _new_pc_3);
                    TailJump(ctx, _saved_lr_3, _returnAddress);
                    // After the tail jump the loop ends, and the T bit update below still runs, as
                    // it does after the other two exits.
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_new_pc_3 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// Fixes the third and fourth arguments, records the returned status at block +36 and
            /// returns whatever +36 holds at exit.
            /// </summary>
            public static void FUN_02009278(RecompContext ctx)
            {
                NoteEntry(0x02009278);
                var _returnAddress = ctx.R14 & ~1u;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02009282)) { goto L_02009282; }
                    if (TakePendingResume(0x0200928E)) { goto L_0200928E; }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009260, 4, true) + CPUTiming.FetchCycles(0x02009280, 1, true);
                NoteBlock(ctx, 0x02009278);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x02009278);
                }
                // Pushes R3 and LR, 8 bytes. The single exit pops the same pair.
                var addr_02009278 = ctx.R13;
                var addr_push = addr_02009278 - 8;
                Memory.Write32(addr_push, ctx.R3);
                Memory.Write32(addr_push + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_push, 2, true);
                ctx.R13 = addr_02009278 - 8;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009294);
                // R0 and R1 pass through unchanged. R2 = 0x020095A5 and R3 = 0 become the third
                // and fourth arguments, which end up at +8 and +20.
                ctx.R2 = 0x020095A5;
                ctx.R3 = 0;
                ctx.N = false;
                ctx.Z = true;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02009228, true);
                ctx.R14 = 0x02009283;
                PushActiveCall(0x02009282);
                // The call goes through Funcs.FUN_02009228, not through the Original method by
                // name.
                Funcs.FUN_02009228(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02009282)) { return; }
                L_02009282:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009280, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009298);
                ctx.R1 = 0x02115CF8;
                // Flags come from R0 before the store to +36. The store does not touch them, so
                // the branch below tests the returned status.
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = true;
                ctx.V = false;
                Memory.Write32(ctx.R1 + 36, ctx.R0);
                // A nonzero status skips FUN_020095B0 and a zero status runs it. For example, a
                // status of 1 from the already-set path is stored at +36 and then read back as 1
                // without the call.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200928E, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02009280, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020095B0, false);
                    ctx.R14 = 0x0200928F;
                    PushActiveCall(0x0200928E);
                    Funcs.FUN_020095B0(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x0200928E)) { return; }
                }
                L_0200928E:
                uint _new_pc;
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02009280, 3, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009298);
                    ctx.R0 = 0x02115CF8;
                    // The return value is reloaded from +36, so any write to that field during
                    // FUN_020095B0 is what the caller receives.
                    ctx.R0 = Loads.Word(ctx.R0 + 36);
                    var addr_pop = ctx.R13;
                    ctx.R3 = Memory.Read32(addr_pop);
                    _new_pc = Memory.Read32(addr_pop + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_pop, 2, false);
                    ctx.R13 = addr_pop + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_new_pc, (_new_pc & 1) != 0);
                    // A popped LR of 0x0200928E runs this exit again. Other targets in
                    // 0x0200927A..0x0200929B raise JumpError, and anything outside that range
                    // leaves through IndirectJump and TailJump.
                    if ((_new_pc & ~1u) != _returnAddress)
                    {
                        if ((_new_pc & ~1u) == 0x0200928E)
                        {
                            continue;
                        }
                        if ((_new_pc & ~1u) - 0x0200927A < 34)
                        {
                            throw JumpError("FUN_02009278", 0x02009292, _new_pc);
                        }
                        var _saved_lr = ctx.R14;
                        IndirectJump(ctx, _new_pc);
                        TailJump(ctx, _saved_lr, _returnAddress);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_new_pc & 1) << 5), 0xFF);
            }
        }
    }
}
