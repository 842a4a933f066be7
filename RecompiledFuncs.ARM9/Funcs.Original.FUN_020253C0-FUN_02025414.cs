/*
 * Two routines run guest ARM code against the register file in ctx, charge CPU cycles to the
 * scheduler as they go, and can be suspended and resumed at each call site. FUN_020253C0 takes an
 * object pointer in R0 and, for every even index below the word at object+32, calls FUN_02025390
 * and then FUN_020249A8. It then calls FUN_020251DC and FUN_02025390 once more, and ORs two global
 * words into a third. FUN_02025414 makes the same paired calls up to a count passed in R1, then
 * copies words from source indices starting at that count to destination indices starting at 0,
 * and then calls FUN_02058A74, a function pointer reached through object+24, and FUN_02025390.
 * Both routines save registers on the emulated stack at entry and restore them before returning
 * through the popped link value.
 */
using System;
using LibRecomp;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Arguments: R0 is an object pointer, kept in R5, and R1 is a value kept in R6 for the
        /// later FUN_020251DC call. R4 counts up from 0 in steps of 2.
        /// </summary>
        public static void FUN_020253C0(RecompContext ctx) {
            Recomp.NoteEntry(0x020253C0);
            // Caller's return target with bit 0 cleared. The epilogue compares the popped link
            // value with it to choose between a plain return and a dispatch.
            uint return_address = ctx.R14 & ~1u;
            // A pending resume means execution was suspended inside this routine. Each address is
            // a loop label or the point right after a call, and the matching label continues with
            // the registers already held in ctx.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020253CC)) goto L0;
                if (Recomp.TakePendingResume(0x020253D6)) goto L1;
                if (Recomp.TakePendingResume(0x020253DA)) goto L2;
                if (Recomp.TakePendingResume(0x020253DC)) goto L3;
                if (Recomp.TakePendingResume(0x020253EA)) goto L4;
                if (Recomp.TakePendingResume(0x020253F4)) goto L5;
            }
            // Cycles are charged before each block's work. Once the running total reaches
            // NextEvent, due scheduler events are serviced at this block's address before the
            // block continues.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020253C0, 6u, true);
            Recomp.NoteBlock(ctx, 0x020253C0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020253C0);
            // Push R3-R7 and LR into the 24 bytes below SP, lowest register at the lowest address.
            // The epilogue reads them back in the same order.
            uint _SP_0 = ctx.R13;
            uint _SP_1 = _SP_0 - 24;
            Memory.Write32(_SP_1, ctx.R3);
            Memory.Write32((_SP_1 + 4), ctx.R4);
            Memory.Write32((_SP_1 + 8), ctx.R5);
            Memory.Write32((_SP_1 + 12), ctx.R6);
            Memory.Write32((_SP_1 + 16), ctx.R7);
            Memory.Write32((_SP_1 + 20), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_SP_1, 6u, true);
            ctx.R13 = _SP_0 - 24;
            // R4 is the loop index, and R7 is a constant zero passed as the second argument on
            // each loop call.
            ctx.R4 = 0x00000000;
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R7 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020253DC, true);
            // Entering at the loop test means a limit of zero or less makes no calls.
            goto L3;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020253C0, 5u, true);
            Recomp.NoteBlock(ctx, 0x020253CC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020253CC);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R7;
            {
                // Adding 0 acts as a flag-setting move. R2 receives the index, and C and V always
                // end clear.
                uint _tmp0 = ctx.R4;
                uint _tmp1 = 0x0;
                uint _tmp2 = _tmp0 + _tmp1;
                ctx.N = (int)_tmp2 < 0;
                ctx.Z = _tmp2 == 0;
                ctx.C = _tmp2 < _tmp0;
                ctx.V = ((int)((_tmp0 ^ _tmp2) & (_tmp1 ^ _tmp2))) < 0;
                ctx.R2 = _tmp2;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025390, true);
            // The link value is the resume address plus 1, so bit 0 is set when the callee returns
            // through it.
            ctx.R14 = 0x020253D7;
            // The active-call record lets an unwinding pass resume here. If unwinding is under way
            // and this frame is not the resume target, the routine returns at once.
            Recomp.PushActiveCall(0x020253D6);
            Funcs.FUN_02025390(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020253D6)) return;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020253C0, 2u, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
            ctx.R14 = 0x020253DB;
            Recomp.PushActiveCall(0x020253DA);
            // FUN_020249A8 gets whatever registers FUN_02025390 left behind, because nothing is
            // reloaded between the two calls.
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020253DA)) return;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020253C0, 1u, true);
            // The index advances by 2. With a limit of 5, the body runs for 0, 2 and 4, and then 6
            // fails the test.
            ctx.R4 = ctx.R4 + 0x2;
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020253C0, 2u, true) + CPUTiming.FetchCycles(0x020253E0, 1u, true);
            // The limit is re-read from object+32 on every pass, so a change made by the called
            // routines takes effect at the next test.
            ctx.R0 = Loads.Word(ctx.R5 + 32);
            {
                uint _tmp0 = ctx.R4;
                uint _tmp1 = ctx.R0;
                uint _tmp2 = _tmp0 - _tmp1;
                ctx.N = (int)_tmp2 < 0;
                ctx.V = ((int)((_tmp0 ^ _tmp1) & (_tmp0 ^ _tmp2))) < 0;
            }
            // N differs from V exactly when R4 - R0 is negative as a signed result. For R4 = 4 and
            // R0 = 6, the difference is -2 with no overflow, so the loop continues. R4 = 6 gives 0
            // and falls through.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020253CC, true);
                goto L0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020253E0, 4u, true);
            // After the loop, FUN_020251DC gets the object and the R1 value saved at entry, and
            // FUN_02025390 then gets the object, 0 and 0.
            ctx.R0 = ctx.R5;
            {
                uint _tmp0 = ctx.R6;
                uint _tmp1 = 0x0;
                uint _tmp2 = _tmp0 + _tmp1;
                ctx.N = (int)_tmp2 < 0;
                ctx.Z = _tmp2 == 0;
                ctx.C = _tmp2 < _tmp0;
                ctx.V = ((int)((_tmp0 ^ _tmp2) & (_tmp1 ^ _tmp2))) < 0;
                ctx.R1 = _tmp2;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020251DC, true);
            ctx.R14 = 0x020253EB;
            Recomp.PushActiveCall(0x020253EA);
            Funcs.FUN_020251DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020253EA)) return;
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020253E0, 5u, true);
            {
                uint _tmp0 = ctx.R5;
                uint _tmp1 = 0x0;
                uint _tmp2 = _tmp0 + _tmp1;
                ctx.C = _tmp2 < _tmp0;
                ctx.V = ((int)((_tmp0 ^ _tmp2) & (_tmp1 ^ _tmp2))) < 0;
                ctx.R0 = _tmp2;
            }
            ctx.R1 = 0x00000000;
            {
                uint _tmp0 = 0x00000000;
                ctx.N = (int)_tmp0 < 0;
                ctx.Z = _tmp0 == 0;
                ctx.R2 = _tmp0;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025390, true);
            ctx.R14 = 0x020253F5;
            Recomp.PushActiveCall(0x020253F4);
            Funcs.FUN_02025390(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020253F4)) return;
        L5:
            Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x020253E0, 6u, true) + CPUTiming.FetchCycles(0x02025400, 4u, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02025408);
            // Reads the words at 0x02132374, 0x021286D0 and 0x0212183C and stores the OR of all
            // three back to 0x02132374, so this step only ever sets bits in that word.
            ctx.R1 = 0x02132374;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202540C);
            ctx.R0 = 0x021286D0;
            ctx.R2 = Loads.Word(ctx.R1);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R2 = ctx.R2 | ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02025410);
            ctx.R0 = 0x0212183C;
            ctx.R0 = Loads.Word(ctx.R0);
            {
                uint _tmp0 = ctx.R0 | ctx.R2;
                ctx.N = (int)_tmp0 < 0;
                ctx.Z = _tmp0 == 0;
                ctx.R0 = _tmp0;
            }
            Memory.Write32(ctx.R1, ctx.R0);
            // Restores R3-R7 from the frame pushed at entry and takes the return target from the
            // LR slot.
            uint __sp_0 = ctx.R13;
            uint __sp_1 = __sp_0;
            ctx.R3 = Memory.Read32(__sp_1);
            ctx.R4 = Memory.Read32((__sp_1 + 4u));
            ctx.R5 = Memory.Read32((__sp_1 + 8u));
            ctx.R6 = Memory.Read32((__sp_1 + 12u));
            ctx.R7 = Memory.Read32((__sp_1 + 16u));
            uint __r14_2 = Memory.Read32((__sp_1 + 20u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_1, 6, false);
            ctx.R13 = __sp_0 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(__r14_2, (__r14_2 & 0x1u) != 0);
            // When the popped target equals the caller's address, control falls out and returns
            // normally. A target at a known label continues inside this routine.
            if ((__r14_2 & ~0x1u) != return_address) switch (__r14_2 & ~0x1u) {
                    case 0x020253CC: goto L0;
                    case 0x020253DC: goto L3;
                    // Unsigned subtraction makes this a range test over 0x020253C2 to 0x02025413.
                    // A target inside the body but not at a label throws. A target below the start
                    // wraps to a large value and goes to IndirectJump.
                    default: if ((__r14_2 & ~0x1u) - 0x020253C2 < 0x52)
                            throw Recomp.JumpError("FUN_020253C0", 0x02025406, __r14_2);
                        uint __last_lr_17 = ctx.R14;
                        // Any other target runs as a jump to another routine, after which TailJump
                        // completes the return using the link value saved just before.
                        Recomp.IndirectJump(ctx, __r14_2);
                        Recomp.TailJump(ctx, __last_lr_17, return_address);
                        break;
                }
            // The T bit (CPSR bit 5) is taken from bit 0 of the popped value.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__r14_2 & 0x1u) << 5), 0xFF);
        }
        /// <summary>
        /// Arguments: R0 is an object pointer, kept in R4, and R1 is a count, kept at SP+8. Fields
        /// read: +4 a base address, +8 a width used as stride multiplier and inner bound, +12 a
        /// group count, and +24 a pointer to a structure whose word at +8 is called.
        /// </summary>
        public static void FUN_02025414(RecompContext ctx) {
            Recomp.NoteEntry(0x02025414);
            uint return_address = ctx.R14 & ~1u;
            // The resume targets cover every call return point and every loop label in this
            // routine.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02025420)) goto L0;
                if (Recomp.TakePendingResume(0x0202542A)) goto L1;
                if (Recomp.TakePendingResume(0x0202542E)) goto L2;
                if (Recomp.TakePendingResume(0x02025430)) goto L3;
                if (Recomp.TakePendingResume(0x0202543C)) goto L4;
                if (Recomp.TakePendingResume(0x02025466)) goto L5;
                if (Recomp.TakePendingResume(0x0202546E)) goto L6;
                if (Recomp.TakePendingResume(0x02025478)) goto L7;
                if (Recomp.TakePendingResume(0x0202548A)) goto L8;
                if (Recomp.TakePendingResume(0x020254A0)) goto L9;
                if (Recomp.TakePendingResume(0x020254AA)) goto L10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02025400, 6u, true);
            Recomp.NoteBlock(ctx, 0x02025414);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02025414);
            // Push R1-R7 and LR into 32 bytes. The R1-R3 slots then serve as locals: SP+8 is
            // overwritten with the count, and SP+0 and SP+4 with stack arguments.
            uint _SP_0 = ctx.R13;
            uint _SP_1 = _SP_0 - 32;
            Memory.Write32(_SP_1, ctx.R1);
            Memory.Write32((_SP_1 + 4), ctx.R2);
            Memory.Write32((_SP_1 + 8), ctx.R3);
            Memory.Write32((_SP_1 + 12), ctx.R4);
            Memory.Write32((_SP_1 + 16), ctx.R5);
            Memory.Write32((_SP_1 + 20), ctx.R6);
            Memory.Write32((_SP_1 + 24), ctx.R7);
            Memory.Write32((_SP_1 + 28), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_SP_1, 8u, true);
            ctx.R13 = _SP_0 - 32;
            // R5 is the first loop's index, and R6 is a constant zero passed as the second
            // argument.
            ctx.R5 = 0x00000000;
            ctx.R4 = ctx.R0;
            Memory.Write32((ctx.R13 + 8), ctx.R1);
            ctx.R6 = ctx.R5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025430, true);
            goto L3;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02025420, 5u, true);
            Recomp.NoteBlock(ctx, 0x02025420);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02025420);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R6;
            {
                uint _tmp0 = ctx.R5;
                uint _tmp1 = 0x0;
                uint _tmp2 = _tmp0 + _tmp1;
                ctx.N = (int)_tmp2 < 0;
                ctx.Z = _tmp2 == 0;
                ctx.C = _tmp2 < _tmp0;
                ctx.V = ((int)((_tmp0 ^ _tmp2) & (_tmp1 ^ _tmp2))) < 0;
                ctx.R2 = _tmp2;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025390, true);
            ctx.R14 = 0x0202542B;
            Recomp.PushActiveCall(0x0202542A);
            Funcs.FUN_02025390(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202542A)) return;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02025420, 2u, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
            ctx.R14 = 0x0202542F;
            Recomp.PushActiveCall(0x0202542E);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202542E)) return;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02025420, 1u, true);
            // The index steps by 2, so for a count of 3 the calls run at 0 and 2.
            ctx.R5 = ctx.R5 + 0x2;
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02025420, 3u, true);
            // The count is reloaded from SP+8 on every pass, and a count of zero or less skips the
            // calls.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            {
                uint _tmp0 = ctx.R5;
                uint _tmp1 = ctx.R0;
                uint _tmp2 = _tmp0 - _tmp1;
                ctx.N = (int)_tmp2 < 0;
                ctx.V = ((int)((_tmp0 ^ _tmp1) & (_tmp0 ^ _tmp2))) < 0;
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025420, true);
                goto L0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02025420, 3u, true);
            // Second phase: R0 is the destination index starting at 0, and R1 is the source index
            // starting at the count.
            ctx.R0 = 0x00000000;
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025478, true);
            goto L7;
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02025420, 2u, true) + CPUTiming.FetchCycles(0x02025440, 16u, true) + CPUTiming.FetchCycles(0x02025460, 3u, true);
            Recomp.NoteBlock(ctx, 0x0202543C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0202543C);
            // The address for index i is base + (i >> 3) * width * 32 + (i & 7) * 4, and the shift
            // pair <<29 then >>27 yields (i & 7) * 4. For width 4 and index 10: 1*4*32 + 2*4 gives
            // base + 136.
            ctx.R2 = Loads.Word(ctx.R4 + 8);
            ctx.R5 = (uint)((int)ctx.R1 >> 3);
            ctx.R12 = ctx.R2;
            ctx.R3 = ctx.R12;
            ctx.R3 = ctx.R5 * ctx.R3;
            ctx.R6 = Loads.Word(ctx.R4 + 4);
            ctx.R3 = ctx.R3 << 5;
            ctx.R5 = ctx.R6 + ctx.R3;
            ctx.R3 = ctx.R1 << 29;
            ctx.R3 = ctx.R3 >> 27;
            ctx.R7 = ctx.R5 + ctx.R3;
            ctx.R3 = (uint)((int)ctx.R0 >> 3);
            ctx.R5 = ctx.R12;
            ctx.R5 = ctx.R3 * ctx.R5;
            ctx.R3 = ctx.R5 << 5;
            ctx.R5 = ctx.R0 << 29;
            ctx.R3 = ctx.R6 + ctx.R3;
            ctx.R5 = ctx.R5 >> 27;
            // R2 is the inner counter. R7 points at the source word for counter 0, and R6 at the
            // destination word.
            ctx.R2 = 0x00000000;
            ctx.R6 = ctx.R3 + ctx.R5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202546E, true);
            goto L6;
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02025460, 4u, true);
            Recomp.NoteBlock(ctx, 0x02025466);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02025466);
            // Counter k uses offset k * 32 from both pointers, so one word is copied from each
            // 32-byte block along the group.
            ctx.R5 = ctx.R2 << 5;
            ctx.R3 = Loads.Word(ctx.R7 + ctx.R5);
            ctx.R2 = ctx.R2 + 0x1;
            Memory.Write32(ctx.R6 + ctx.R5, ctx.R3);
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02025460, 3u, true);
            // The inner bound is the width, re-read on every test. A width of zero or less copies
            // nothing for this index pair.
            ctx.R3 = Loads.Word(ctx.R4 + 8);
            {
                uint _tmp0 = ctx.R2;
                uint _tmp1 = ctx.R3;
                uint _tmp2 = _tmp0 - _tmp1;
                ctx.N = (int)_tmp2 < 0;
                ctx.V = ((int)((_tmp0 ^ _tmp1) & (_tmp0 ^ _tmp2))) < 0;
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025466, true);
                goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02025460, 2u, true);
            // Both indices advance by one after a full inner pass.
            ctx.R0 = ctx.R0 + 0x1;
            ctx.R1 = ctx.R1 + 0x1;
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02025460, 4u, true);
            // The outer bound is the word at object+12 times 8, re-read on every pass. Copying
            // stops once the source index reaches it, so a count at or above the bound copies
            // nothing.
            ctx.R2 = Loads.Word(ctx.R4 + 12);
            ctx.R6 = ctx.R2 << 3;
            {
                uint _tmp0 = ctx.R1;
                uint _tmp1 = ctx.R6;
                uint _tmp2 = _tmp0 - _tmp1;
                ctx.N = (int)_tmp2 < 0;
                ctx.V = ((int)((_tmp0 ^ _tmp1) & (_tmp0 ^ _tmp2))) < 0;
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202543C, true);
                goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02025480, 5u, true);
            // R5 keeps width * 8 for a stack argument below. FUN_02058A74 receives R0 = object+4,
            // R1 = the final source index, and R2 = the word at object+12 as last loaded.
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            ctx.R5 = ctx.R0 << 3;
            {
                uint _tmp0 = ctx.R4;
                uint _tmp1 = 0x4;
                uint _tmp2 = _tmp0 + _tmp1;
                ctx.N = (int)_tmp2 < 0;
                ctx.Z = _tmp2 == 0;
                ctx.C = _tmp2 < _tmp0;
                ctx.V = ((int)((_tmp0 ^ _tmp2) & (_tmp1 ^ _tmp2))) < 0;
                ctx.R0 = _tmp2;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058A74, true);
            ctx.R14 = 0x0202548B;
            Recomp.PushActiveCall(0x0202548A);
            Funcs.FUN_02058A74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202548A)) return;
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02025480, 11u, true);
            // Arguments for the indirect call: R0 = object+4, R1 = R2 = 0, and R3 = R6 - count,
            // with width * 8 at SP+0 and the count at SP+4. R6 is the bound set at the last outer
            // test, so a bound of 16 and a count of 4 give R3 = 12.
            ctx.R3 = Loads.Word(ctx.R13 + 8);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            Memory.Write32(ctx.R13, ctx.R5);
            Memory.Write32((ctx.R13 + 4), ctx.R0);
            ctx.R5 = Loads.Word(ctx.R4 + 24);
            ctx.R0 = ctx.R4 + 4;
            // The callee is the word at +8 of the structure that object+24 points to. LookupFunc
            // maps it to a handler, and JumpCycles uses its bit 0 to pick the timing.
            ctx.R5 = Loads.Word(ctx.R5 + 8);
            ctx.R1 = 0x00000000;
            ctx.R2 = 0x00000000;
            {
                uint _tmp0 = ctx.R6;
                uint _tmp1 = ctx.R3;
                uint _tmp2 = _tmp0 - _tmp1;
                ctx.N = (int)_tmp2 < 0;
                ctx.Z = _tmp2 == 0;
                ctx.C = _tmp0 >= _tmp1;
                ctx.V = ((int)((_tmp0 ^ _tmp1) & (_tmp0 ^ _tmp2))) < 0;
                ctx.R3 = _tmp2;
            }
            ctx.R14 = 0x020254A1;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R5, (ctx.R5 & 0x1u) != 0);
            ctx.R14 = 0x020254A1;
            Recomp.LookupFunc(ctx.R5).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020254A0)) return;
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020254A0, 5u, true);
            {
                uint _tmp0 = ctx.R4;
                uint _tmp1 = 0x0;
                uint _tmp2 = _tmp0 + _tmp1;
                ctx.C = _tmp2 < _tmp0;
                ctx.V = ((int)((_tmp0 ^ _tmp2) & (_tmp1 ^ _tmp2))) < 0;
                ctx.R0 = _tmp2;
            }
            ctx.R1 = 0x00000000;
            {
                uint _tmp0 = 0x00000000;
                ctx.N = (int)_tmp0 < 0;
                ctx.Z = _tmp0 == 0;
                ctx.R2 = _tmp0;
            }
            // A final FUN_02025390 call gets the object, 0 and 0, as at the end of FUN_020253C0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025390, true);
            ctx.R14 = 0x020254AB;
            Recomp.PushActiveCall(0x020254AA);
            Funcs.FUN_02025390(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020254AA)) return;
        L10:
            Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x020254A0, 1u, true);
            uint __sp_0 = ctx.R13;
            uint __sp_1 = __sp_0;
            // Because the slots were reused, R1, R2 and R3 come back as width * 8, the count and
            // the count, not their entry values.
            ctx.R1 = Memory.Read32(__sp_1);
            ctx.R2 = Memory.Read32((__sp_1 + 4u));
            ctx.R3 = Memory.Read32((__sp_1 + 8u));
            ctx.R4 = Memory.Read32((__sp_1 + 12u));
            ctx.R5 = Memory.Read32((__sp_1 + 16u));
            ctx.R6 = Memory.Read32((__sp_1 + 20u));
            ctx.R7 = Memory.Read32((__sp_1 + 24u));
            uint __r14_2 = Memory.Read32((__sp_1 + 28u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_1, 8, false);
            ctx.R13 = __sp_0 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(__r14_2, (__r14_2 & 0x1u) != 0);
            // Labels that a popped target can reach continue here; 0x020254A0 is the point after
            // the indirect call.
            if ((__r14_2 & ~0x1u) != return_address) switch (__r14_2 & ~0x1u) {
                    case 0x02025420: goto L0;
                    case 0x02025430: goto L3;
                    case 0x0202543C: goto L4;
                    case 0x02025466: goto L5;
                    case 0x0202546E: goto L6;
                    case 0x02025478: goto L7;
                    case 0x020254A0: goto L9;
                    // Same range test as in FUN_020253C0, here covering 0x02025416 to 0x020254AB.
                    default: if ((__r14_2 & ~0x1u) - 0x02025416 < 0x96)
                            throw Recomp.JumpError("FUN_02025414", 0x020254AA, __r14_2);
                        uint __last_lr_17 = ctx.R14;
                        Recomp.IndirectJump(ctx, __r14_2);
                        Recomp.TailJump(ctx, __last_lr_17, return_address);
                        break;
                }
            // The T bit is set from bit 0 of the popped target, as in FUN_020253C0.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__r14_2 & 0x1u) << 5), 0xFF);
        }
    }
}
