/*
 * Two Thumb routines run on the shared RecompContext, charging cycles to the Scheduler and
 * servicing due events at entry. FUN_02067E24 keeps its first argument in R5 and its second in R4,
 * calls FUN_02025094, then fills fields of the first and links it into the word the second points
 * to before calling FUN_020247D8. FUN_02067E4C picks 32 or -32 from whether R1 is zero, passes it
 * to FUN_02026998, keeps that result, and fills a two-word record at the pointer FUN_02026E04
 * returns. Each call can be resumed at its return address through the pending-resume labels, which
 * skip the prologue.
 */
using System;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02067E24(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02067E24);
                // The entry LR with bit 0 cleared. The epilogue compares the popped LR against it,
                // and only a mismatch leads to a redirect instead of a plain return.
                uint target = ctx.R14 & ~1u;
                // A pending resume jumps straight to the label after the matching call. The frame
                // and the registers it needs must already be in place.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02067E2E)) goto rc_2067E2E;
                    if (Recomp.TakePendingResume(0x02067E42)) goto rc_2067E42;
                }
                // The fetch cost is charged before the event check, so an event that falls due at
                // entry runs before the frame is pushed.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02067E20, 5, true);
                Recomp.NoteBlock(ctx, 0x02067E24);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02067E24);
                {
                    uint r13 = ctx.R13;
                    // The frame is four words: R3, R4, R5 and LR. SP is lowered only after all
                    // four stores, which are addressed from the old SP.
                    uint r13_1 = r13 - 16;
                    Memory.Write32(r13_1, ctx.R3);
                    Memory.Write32(r13_1 + 4, ctx.R4);
                    Memory.Write32(r13_1 + 8, ctx.R5);
                    Memory.Write32(r13_1 + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 4, true);
                    ctx.R13 = r13 - 16;
                }
                // R5 and R4 are pushed by this routine, so they carry the arguments across
                // FUN_02025094.
                ctx.R5 = ctx.R0;
                {
                    // Adding zero copies R1 into R4 and sets N and Z. C and V always come out
                    // false.
                    uint __op1 = ctx.R1;
                    uint __op2 = 0;
                    uint __add = __op1 + __op2;
                    ctx.N = (int)__add < 0;
                    ctx.Z = __add == 0;
                    ctx.C = __add < __op1;
                    ctx.V = (int)((~(__op1 ^ __op2) & (__op1 ^ __add)) & 0x80000000) != 0;
                    ctx.R4 = __add;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025094, true);
                // The return address has bit 0 set to mark Thumb state.
                ctx.R14 = 0x02067E2F;
                Recomp.PushActiveCall(0x02067E2E);
                Funcs.FUN_02025094(ctx);
                Recomp.PopActiveCall();
                // While unwinding, this returns at once unless the resume target is this return
                // address. The frame is left in place for the resumed path.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02067E2E)) return;
                rc_2067E2E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02067E20, 9, true) + CPUTiming.FetchCycles(0x02067E40, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02067E48);
                ctx.R0 = 0x020FFE8C;
                // [R5+24] gets the second argument and [R5] gets the constant word. Then R5 itself
                // is stored through R4. For example, a caller passing SP+4 in R1 finds the first
                // argument in that stack word.
                Memory.Write32(ctx.R5 + 24, ctx.R4);
                Memory.Write32(ctx.R5, ctx.R0);
                Memory.Write32(ctx.R4, ctx.R5);
                // FUN_020247D8 receives R0 = R5, R1 = 1 and R2 = 0. The halfword at R5+28 is
                // cleared before the call.
                ctx.R2 = 0;
                {
                    uint __op1 = ctx.R5;
                    uint __op2 = 0;
                    uint __add = __op1 + __op2;
                    ctx.C = __add < __op1;
                    ctx.V = (int)((~(__op1 ^ __op2) & (__op1 ^ __add)) & 0x80000000) != 0;
                    ctx.R0 = __add;
                }
                {
                    ctx.R1 = 1;
                    uint __and = ctx.R1;
                    ctx.N = (int)__and < 0;
                    ctx.Z = __and == 0;
                    ctx.R1 = __and;
                }
                Memory.Write16(ctx.R5 + 28, unchecked((ushort)ctx.R2));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020247D8, true);
                ctx.R14 = 0x02067E43;
                Recomp.PushActiveCall(0x02067E42);
                Funcs.FUN_020247D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02067E42)) return;
                rc_2067E42:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02067E40, 2, true);
                // The first argument, still in R5, is the return value in R0.
                uint _t4 = ctx.R5;
                uint _t5 = 0;
                uint _add1 = _t4 + _t5;
                ctx.N = (int)_add1 < 0;
                ctx.Z = _add1 == 0;
                ctx.C = _add1 < _t4;
                ctx.V = (int)((~(_t4 ^ _t5) & (_t4 ^ _add1)) & 0x80000000) != 0;
                ctx.R0 = _add1;
                {
                    uint r13 = ctx.R13;
                    uint r13_1 = r13;
                    ctx.R3 = Memory.Read32(r13_1);
                    ctx.R4 = Memory.Read32(r13_1 + 4);
                    ctx.R5 = Memory.Read32(r13_1 + 8);
                    uint __spT = Memory.Read32(r13_1 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 4, false);
                    ctx.R13 = r13 + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__spT, (__spT & 1) != 0);
                    // A popped LR that differs from the entry LR means the saved word changed
                    // while the frame was live.
                    if ((__spT & ~1u) != target)
                    {
                        // 0x02067E26 + 38 = 0x02067E4C, so this range covers this routine's own
                        // code. It has no resumable label there, so the routine throws.
                        if ((__spT & ~1u) - 0x02067E26u < 38) throw Recomp.JumpError("FUN_02067E24", 0x02067E44, __spT);
                        // An outside target runs as an indirect jump, and control then continues
                        // to the return address that was live before it.
                        uint _retPC = ctx.R14; Recomp.IndirectJump(ctx, __spT); Recomp.TailJump(ctx, _retPC, target);
                    }
                    // Bit 0 of the popped address sets or clears the Thumb bit, CPSR bit 5, for
                    // the return.
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__spT & 1) << 5, 255); return;
                }
            }

            public static void FUN_02067E4C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02067E4C);
                uint target = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02067E58)) goto rc_2067E58;
                    if (Recomp.TakePendingResume(0x02067E5A)) goto rc_2067E5A;
                    if (Recomp.TakePendingResume(0x02067E5E)) goto rc_2067E5E;
                    if (Recomp.TakePendingResume(0x02067E64)) goto rc_2067E64;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02067E40, 3, true);
                Recomp.NoteBlock(ctx, 0x02067E4C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02067E4C);
                {
                    uint r13 = ctx.R13;
                    uint r13_1 = r13 - 8;
                    Memory.Write32(r13_1, ctx.R4);
                    Memory.Write32(r13_1 + 4, ctx.R14);
                    // The frame here holds two words, R4 and LR, and it is restored with the same
                    // sequential-cost adjustment at the end.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 2, true);
                    ctx.R13 = r13 - 8;
                }
                {
                    // R1 is the only input tested. Zero goes on to load 32. Otherwise R0 = ~31 =
                    // 0xFFFFFFE0, which is -32 as a signed word, and control skips to the call.
                    uint __op1 = ctx.R1;
                    uint __op2 = 0;
                    uint __sub = __op1 - __op2;
                    ctx.Z = __sub == 0;
                    ctx.C = __op1 >= __op2;
                    ctx.V = (int)(((__op1 ^ __op2) & (__op1 ^ __sub)) & 0x80000000) != 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02067E58, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02067E40, 3, true);
                        ctx.R0 = 31;
                        {
                            ctx.R0 = ~ctx.R0;
                            uint __mvn = ctx.R0;
                            ctx.N = (int)__mvn < 0;
                            ctx.Z = __mvn == 0;
                            ctx.R0 = __mvn;
                        }
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02067E5A, true);
                        goto rc_2067E5A;
                    }
                }
                rc_2067E58:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02067E40, 1, true);
                ctx.R0 = 32;
                {
                    uint __and = ctx.R0;
                    ctx.N = (int)__and < 0;
                    ctx.Z = __and == 0;
                    ctx.R0 = __and;
                }
                rc_2067E5A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02067E40, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
                ctx.R14 = 0x02067E5F;
                Recomp.PushActiveCall(0x02067E5E);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02067E5E)) return;
                rc_2067E5E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02067E40, 1, true) + CPUTiming.FetchCycles(0x02067E60, 2, true);
                {
                    // R4 holds the result of FUN_02026998 across FUN_02026E04. It is also the
                    // value returned in R0.
                    uint __op1 = ctx.R0;
                    uint __op2 = 0;
                    uint __add = __op1 + __op2;
                    ctx.N = (int)__add < 0;
                    ctx.Z = __add == 0;
                    ctx.C = __add < __op1;
                    ctx.V = (int)((~(__op1 ^ __op2) & (__op1 ^ __add)) & 0x80000000) != 0;
                    ctx.R4 = __add;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
                ctx.R14 = 0x02067E65;
                Recomp.PushActiveCall(0x02067E64);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02067E64)) return;
                rc_2067E64:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02067E60, 6, true);
                // FUN_02026E04's result is treated as a pointer. It gets 32 in its first word and
                // 1 in its second.
                ctx.R1 = 32;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1;
                Memory.Write32(ctx.R0 + 4, ctx.R1);
                {
                    uint _t2 = ctx.R4;
                    uint _t3 = 0;
                    uint _add2 = _t2 + _t3;
                    ctx.N = (int)_add2 < 0;
                    ctx.Z = _add2 == 0;
                    ctx.C = _add2 < _t2;
                    ctx.V = (int)((~(_t2 ^ _t3) & (_t2 ^ _add2)) & 0x80000000) != 0;
                    ctx.R0 = _add2;
                }
                {
                    uint r13 = ctx.R13;
                    uint r13_1 = r13;
                    ctx.R4 = Memory.Read32(r13_1);
                    uint __spT = Memory.Read32(r13_1 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 2, false);
                    ctx.R13 = r13 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__spT, (__spT & 1) != 0);
                    if ((__spT & ~1u) != target)
                    {
                        // Only the two labels that start this routine's blocks can be re-entered
                        // from a changed LR.
                        switch (__spT & ~1u)
                        {
                            case 0x02067E58: goto rc_2067E58;
                            case 0x02067E5A: goto rc_2067E5A;
                        }
                        // 0x02067E4E + 34 = 0x02067E70, which is the end of this routine's code.
                        if ((__spT & ~1u) - 0x02067E4Eu < 34) throw Recomp.JumpError("FUN_02067E4C", 0x02067E6E, __spT);
                        uint _retPC = ctx.R14; Recomp.IndirectJump(ctx, __spT); Recomp.TailJump(ctx, _retPC, target);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__spT & 1) << 5, 255); return;
                }
            }
        }
    }
}
