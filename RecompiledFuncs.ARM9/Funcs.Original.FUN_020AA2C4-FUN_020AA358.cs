/*
 * Two routines each take an object pointer in R0 and a second argument in R1. If bit 31 of the
 * object's word at offset 4 is clear, they set it, pass R1 to FUN_020AB930 for a series of
 * sub-objects, and finish with calls to FUN_020ABB38 and FUN_020ABB24. If the bit is already set,
 * they go straight to their epilogue and make no calls. FUN_020AA2C4 visits five fixed fields, an
 * 8-byte-stride array and a 44-byte-stride array, while FUN_020AA358 visits only the 8-byte-stride
 * array. Both run emulated Thumb code on the shared RecompContext registers and emulated stack,
 * and add fetch costs to Scheduler.Cycles. Each can also be re-entered part-way through its body
 * at the resume labels placed after every call and at each loop head.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>Recompiled from address 0x020AA2C4 to 0x020AA358.</summary>
        public static void FUN_020AA2C4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020AA2C4);

            // The caller's link register with bit 0 cleared. The epilogue compares the popped
            // return address against it to detect a normal return. For example, LR 0x1235 gives
            // 0x1234.
            uint _return = ctx.R14 & ~1u;

            // On re-entry with a pending resume, control jumps to the first listed address that
            // TakePendingResume accepts. The list holds every call return site, every loop head
            // and the epilogue, so execution continues from the matching point without running the
            // prologue again.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020AA2E2)) goto ResumeAt_020AA2E2;
                if (Recomp.TakePendingResume(0x020AA2EC)) goto ResumeAt_020AA2EC;
                if (Recomp.TakePendingResume(0x020AA2F6)) goto ResumeAt_020AA2F6;
                if (Recomp.TakePendingResume(0x020AA300)) goto ResumeAt_020AA300;
                if (Recomp.TakePendingResume(0x020AA30A)) goto ResumeAt_020AA30A;
                if (Recomp.TakePendingResume(0x020AA30E)) goto ResumeAt_020AA30E;
                if (Recomp.TakePendingResume(0x020AA31A)) goto ResumeAt_020AA31A;
                if (Recomp.TakePendingResume(0x020AA31C)) goto ResumeAt_020AA31C;
                if (Recomp.TakePendingResume(0x020AA328)) goto ResumeAt_020AA328;
                if (Recomp.TakePendingResume(0x020AA338)) goto ResumeAt_020AA338;
                if (Recomp.TakePendingResume(0x020AA33A)) goto ResumeAt_020AA33A;
                if (Recomp.TakePendingResume(0x020AA34E)) goto ResumeAt_020AA34E;
                if (Recomp.TakePendingResume(0x020AA356)) goto ResumeAt_020AA356;
            }

            // Fetch cost of the prologue block is charged before anything else runs. When the
            // cycle total reaches NextEvent, events are handled before any register is saved.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA2C0, 9, true);

            Recomp.NoteBlock(ctx, 0x020AA2C4);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020AA2C4);

            // Pushes R3–R7 and LR as six words, lowest register at the lowest address. For
            // example, SP 0x1000 gives base 0x0FE8, with LR stored at 0x0FFC. SP is lowered only
            // after all six stores.
            uint _sp48a = ctx.R13;
            uint _sp49_base = _sp48a - 24;
            Memory.Write32(_sp49_base, ctx.R3);
            Memory.Write32(_sp49_base + 4, ctx.R4);
            Memory.Write32(_sp49_base + 8, ctx.R5);
            Memory.Write32(_sp49_base + 12, ctx.R6);
            Memory.Write32(_sp49_base + 16, ctx.R7);
            Memory.Write32(_sp49_base + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp49_base, 6, true);
            ctx.R13 = _sp48a - 24;
            // R4 keeps the object pointer across every call below, because the epilogue restores
            // R4 for the caller.
            ctx.R4 = ctx.R0;
            ctx.R2 = Loads.Word(ctx.R4 + 4);
            // 2 << 30 is 0x80000000, the mask for bit 31 of the word at offset 4.
            ctx.R0 = 2;
            ctx.R0 <<= 30;
            ctx.R3 = ctx.R2;
            // Copies R1 into R6 so the second argument survives the calls. Adding zero always
            // clears C and V, and the TST below then overwrites N and Z.
            uint _adc50b_x = ctx.R1;
            uint _adc50b_y = 0;
            uint _adc50b_a = _adc50b_x + _adc50b_y;
            ctx.C = _adc50b_a < _adc50b_x;
            ctx.V = (((_adc50b_x ^ _adc50b_a) & (_adc50b_y ^ _adc50b_a)) >> 31) != 0;
            ctx.R6 = _adc50b_a;
            // If bit 31 is already set, the function skips to the epilogue and makes no calls. For
            // example, 0x80000005 exits here, while 0x00000005 continues.
            uint _tst52f = ctx.R3 & ctx.R0;
            ctx.N = (_tst52f >> 31) != 0;
            ctx.Z = _tst52f == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA356, true);
                goto ResumeAt_020AA356;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA2C0, 5, true) + CPUTiming.FetchCycles(0x020AA2E0, 1, true);
            // Stores the word with bit 31 set before any call. While the bit stays set, a later
            // entry with the same object, including one made from inside these calls, takes the
            // early exit.
            ctx.R0 = ctx.R0 | ctx.R2;
            Memory.Write32(ctx.R4 + 4, ctx.R0);
            ctx.R0 = ctx.R4;
            // First call: R0 = object + 56 and R1 = the untouched second argument. The flags set
            // here are not read before the call.
            uint _adc5ba_x = ctx.R0;
            uint _adc5ba_y = 56;
            uint _adc5ba_a = _adc5ba_x + _adc5ba_y;
            ctx.N = (_adc5ba_a >> 31) != 0;
            ctx.Z = _adc5ba_a == 0;
            ctx.C = _adc5ba_a < _adc5ba_x;
            ctx.V = (((_adc5ba_x ^ _adc5ba_a) & (_adc5ba_y ^ _adc5ba_a)) >> 31) != 0;
            ctx.R0 = _adc5ba_a;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930, true);
            // R14 gets the odd Thumb return address. If the runtime is unwinding and TryResumeAt
            // does not claim this site, the function returns at once without restoring the pushed
            // registers.
            ctx.R14 = 0x020AA2E3;
            Recomp.PushActiveCall(0x020AA2E2);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA2E2)) { return; }
            ResumeAt_020AA2E2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA2E0, 5, true);
            // The same call is made on fields at offsets 64, 80, 48 and 88, in that order, each
            // with R6 as the second argument.
            ctx.R0 = ctx.R4;
            ctx.R0 += 64;
            uint _adc5d8_x = ctx.R6;
            uint _adc5d8_y = 0;
            uint _adc5d8_a = _adc5d8_x + _adc5d8_y;
            ctx.N = (_adc5d8_a >> 31) != 0;
            ctx.Z = _adc5d8_a == 0;
            ctx.C = _adc5d8_a < _adc5d8_x;
            ctx.V = (((_adc5d8_x ^ _adc5d8_a) & (_adc5d8_y ^ _adc5d8_a)) >> 31) != 0;
            ctx.R1 = _adc5d8_a;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930, true);
            ctx.R14 = 0x020AA2ED;
            Recomp.PushActiveCall(0x020AA2EC);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA2EC)) { return; }
            ResumeAt_020AA2EC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA2E0, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 += 80;
            uint _adc5f0_x = ctx.R6;
            uint _adc5f0_y = 0;
            uint _adc5f0_a = _adc5f0_x + _adc5f0_y;
            ctx.N = (_adc5f0_a >> 31) != 0;
            ctx.Z = _adc5f0_a == 0;
            ctx.C = _adc5f0_a < _adc5f0_x;
            ctx.V = (((_adc5f0_x ^ _adc5f0_a) & (_adc5f0_y ^ _adc5f0_a)) >> 31) != 0;
            ctx.R1 = _adc5f0_a;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930, true);
            ctx.R14 = 0x020AA2F7;
            Recomp.PushActiveCall(0x020AA2F6);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA2F6)) { return; }
            ResumeAt_020AA2F6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA2E0, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 += 48;
            uint _adc608_x = ctx.R6;
            uint _adc608_y = 0;
            uint _adc608_a = _adc608_x + _adc608_y;
            ctx.N = (_adc608_a >> 31) != 0;
            ctx.Z = _adc608_a == 0;
            ctx.C = _adc608_a < _adc608_x;
            ctx.V = (((_adc608_x ^ _adc608_a) & (_adc608_y ^ _adc608_a)) >> 31) != 0;
            ctx.R1 = _adc608_a;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930, true);
            ctx.R14 = 0x020AA301;
            Recomp.PushActiveCall(0x020AA300);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA300)) { return; }
            ResumeAt_020AA300:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA300, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 += 88;
            uint _adc620_x = ctx.R6;
            uint _adc620_y = 0;
            uint _adc620_a = _adc620_x + _adc620_y;
            ctx.N = (_adc620_a >> 31) != 0;
            ctx.Z = _adc620_a == 0;
            ctx.C = _adc620_a < _adc620_x;
            ctx.V = (((_adc620_x ^ _adc620_a) & (_adc620_y ^ _adc620_a)) >> 31) != 0;
            ctx.R1 = _adc620_a;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930, true);
            ctx.R14 = 0x020AA30B;
            Recomp.PushActiveCall(0x020AA30A);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA30A)) { return; }
            ResumeAt_020AA30A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA300, 2, true);
            // R5 is the index. Control jumps to the bound check first, so a count of zero runs no
            // iterations.
            ctx.R5 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA31C, true);
            goto ResumeAt_020AA31C;

            // Block from 0x020AA30E:
            ResumeAt_020AA30E:;
            // Loop head. Events are checked on every iteration, so a long array cannot hold off
            // the scheduler.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA300, 6, true);
            Recomp.NoteBlock(ctx, 0x020AA30E);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020AA30E);

            // Element address = word at +24 plus index × 8. For example, with base 0x2000 and R5 =
            // 3 the address is 0x2018. The base is reloaded on every pass.
            ctx.R1 = Loads.Word(ctx.R4 + 24);
            ctx.R0 = ctx.R5 << 3;
            ctx.R0 = ctx.R1 + ctx.R0;
            uint _adc656_x = ctx.R6;
            uint _adc656_y = 0;
            uint _adc656_a = _adc656_x + _adc656_y;
            ctx.N = (_adc656_a >> 31) != 0;
            ctx.Z = _adc656_a == 0;
            ctx.C = _adc656_a < _adc656_x;
            ctx.V = (((_adc656_x ^ _adc656_a) & (_adc656_y ^ _adc656_a)) >> 31) != 0;
            ctx.R1 = _adc656_a;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930, true);
            ctx.R14 = 0x020AA31B;
            Recomp.PushActiveCall(0x020AA31A);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA31A)) { return; }
            ResumeAt_020AA31A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA300, 1, true);
            ctx.R5 += 1;
            ResumeAt_020AA31C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA300, 2, true) + CPUTiming.FetchCycles(0x020AA320, 1, true);
            // The count at +28 is reread each pass, so a call that changes it changes the bound.
            // The unsigned compare loops while R5 < count: with count 3, R5 runs 0, 1 and 2, and
            // at 3 C becomes set and the loop exits.
            ctx.R0 = Loads.Word(ctx.R4 + 28);
            uint _cmp66f_x = ctx.R5;
            uint _cmp66f_y = ctx.R0;
            ctx.C = _cmp66f_x >= _cmp66f_y;
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA30E, true);
                goto ResumeAt_020AA30E;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA320, 3, true);
            // Second loop: the index restarts at 0 and R7 holds the 44-byte element stride. As
            // above, control enters at the check.
            ctx.R5 = 0;
            ctx.R7 = 44;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA33A, true);
            goto ResumeAt_020AA33A;

            // Block from 0x020AA328:
            ResumeAt_020AA328:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA320, 8, true);
            Recomp.NoteBlock(ctx, 0x020AA328);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020AA328);

            // Address = word at +96 + index × 44 + 8. For example, with base 0x3000 and index 2
            // the address is 0x3060.
            ctx.R0 = ctx.R5;
            ctx.R1 = Loads.Word(ctx.R4 + 96);
            uint _l72c = ctx.R7 * ctx.R0;
            ctx.R0 = _l72c;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R0 += 8;
            uint _adc69f_x = ctx.R6;
            uint _adc69f_y = 0;
            uint _adc69f_a = _adc69f_x + _adc69f_y;
            ctx.N = (_adc69f_a >> 31) != 0;
            ctx.Z = _adc69f_a == 0;
            ctx.C = _adc69f_a < _adc69f_x;
            ctx.V = (((_adc69f_x ^ _adc69f_a) & (_adc69f_y ^ _adc69f_a)) >> 31) != 0;
            ctx.R1 = _adc69f_a;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930, true);
            ctx.R14 = 0x020AA339;
            Recomp.PushActiveCall(0x020AA338);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA338)) { return; }
            ResumeAt_020AA338:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA320, 1, true);
            ctx.R5 += 1;
            ResumeAt_020AA33A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA320, 3, true);
            // Signed compare against the count at +100, reread each pass: N ≠ V means R5 < count.
            // A count of 0, or a value with bit 31 set such as 0xFFFFFFFF (−1), gives no
            // iterations.
            ctx.R0 = Loads.Word(ctx.R4 + 100);
            uint _cmp6b5_x = ctx.R5;
            uint _cmp6b5_y = ctx.R0;
            uint _sub6b5 = _cmp6b5_x - _cmp6b5_y;
            ctx.N = ((int)_sub6b5) < 0;
            ctx.V = (((_cmp6b5_x ^ _cmp6b5_y) & (_cmp6b5_x ^ _sub6b5)) >> 31) != 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA328, true);
                goto ResumeAt_020AA328;
            }

            // R0 = the pointer stored at object + 140, plus 68, and R1 = the object. This is the
            // only call here with the object as the second argument.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA340, 7, true);
            ctx.R0 = ctx.R4;
            ctx.R0 += 140;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R4;
            uint _adc6bf_x = ctx.R0;
            uint _adc6bf_y = 68;
            uint _adc6bf_a = _adc6bf_x + _adc6bf_y;
            ctx.N = (_adc6bf_a >> 31) != 0;
            ctx.Z = _adc6bf_a == 0;
            ctx.C = _adc6bf_a < _adc6bf_x;
            ctx.V = (((_adc6bf_x ^ _adc6bf_a) & (_adc6bf_y ^ _adc6bf_a)) >> 31) != 0;
            ctx.R0 = _adc6bf_a;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB38, true);
            ctx.R14 = 0x020AA34F;
            Recomp.PushActiveCall(0x020AA34E);
            Funcs.FUN_020ABB38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA34E)) { return; }
            ResumeAt_020AA34E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA340, 4, true);
            // The final call passes the saved second argument in R0 and the object in R1.
            ctx.R0 = ctx.R6;
            uint _adc6d9_x = ctx.R4;
            uint _adc6d9_y = 0;
            uint _adc6d9_a = _adc6d9_x + _adc6d9_y;
            ctx.N = (_adc6d9_a >> 31) != 0;
            ctx.Z = _adc6d9_a == 0;
            ctx.C = _adc6d9_a < _adc6d9_x;
            ctx.V = (((_adc6d9_x ^ _adc6d9_a) & (_adc6d9_y ^ _adc6d9_a)) >> 31) != 0;
            ctx.R1 = _adc6d9_a;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB24, true);
            ctx.R14 = 0x020AA357;
            Recomp.PushActiveCall(0x020AA356);
            Funcs.FUN_020ABB24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA356)) { return; }
            // Epilogue, also the target of the early exit when bit 31 was already set.
            ResumeAt_020AA356:;
            uint _sp4b9;
            uint _ra;
            uint _target;
            // Pops R3–R7 and the return address and raises SP by 24. A return address equal to the
            // entry LR finishes normally. Any other address first goes through the switch to
            // in-function labels.
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AA340, 1, true);
                _sp4b9 = ctx.R13;
                uint _sp4c_base = _sp4b9;
                ctx.R3 = Memory.Read32(_sp4c_base);
                ctx.R4 = Memory.Read32(_sp4c_base + 4);
                ctx.R5 = Memory.Read32(_sp4c_base + 8);
                ctx.R6 = Memory.Read32(_sp4c_base + 12);
                ctx.R7 = Memory.Read32(_sp4c_base + 16);
                _ra = Memory.Read32(_sp4c_base + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp4c_base, 6, false);
                ctx.R13 = _sp4b9 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(_ra, (_ra & 1) != 0);
                if ((_ra & ~1u) == _return)
                    goto ResumeAt_020AA2C4;
                _target = _ra & ~1u;
            // A popped address that is a loop label resumes that loop. If it equals this
            // epilogue's own address, the do-while pops another frame.
            switch (_target) {
                case 0x020AA30E:
                    goto ResumeAt_020AA30E;

                case 0x020AA31C:
                    goto ResumeAt_020AA31C;

                case 0x020AA328:
                    goto ResumeAt_020AA328;

                case 0x020AA33A:
                    goto ResumeAt_020AA33A;
            }
            } while (_target == 0x020AA356);
            // An address that is inside this function's body but is not a handled label cannot be
            // continued here, so it throws JumpError.
            if ((_ra & ~1u) >= 0x020AA2C6 && (_ra & ~1u) <= 0x020AA357)
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020AA2C4", 0x020AA356, _ra);
            {
                // An address outside the function is dispatched through IndirectJump, then
                // TailJump receives the current R14 and the entry return address.
                uint _lr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _ra);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _lr, _return);
            }

            ResumeAt_020AA2C4:;
            // This sets the CPSR Thumb bit (bit 5) from bit 0 of the return address. For example,
            // 0x020AA357 sets T and 0x020AA356 clears it.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_ra & 1u) << 5));
        }
        
        /// <summary>Recompiled from address 0x020AA358 to 0x020AA39A.</summary>
        public static void FUN_020AA358(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020AA358);

            // As in FUN_020AA2C4, this is the return address the epilogue treats as a normal
            // return.
            uint _return = ctx.R14 & ~1u;

            // Resume dispatch for this routine's call sites, loop head, bound check and epilogue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020AA374)) goto ResumeAt_020AA374;
                if (Recomp.TakePendingResume(0x020AA380)) goto ResumeAt_020AA380;
                if (Recomp.TakePendingResume(0x020AA382)) goto ResumeAt_020AA382;
                if (Recomp.TakePendingResume(0x020AA390)) goto ResumeAt_020AA390;
                if (Recomp.TakePendingResume(0x020AA398)) goto ResumeAt_020AA398;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA340, 4, true) + CPUTiming.FetchCycles(0x020AA360, 5, true);

            Recomp.NoteBlock(ctx, 0x020AA358);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020AA358);

            // Same six-word push of R3–R7 and LR as in FUN_020AA2C4.
            uint _spc4 = ctx.R13;
            uint _sp49_base = _spc4 - 24;
            Memory.Write32(_sp49_base, ctx.R3);
            Memory.Write32(_sp49_base + 4, ctx.R4);
            Memory.Write32(_sp49_base + 8, ctx.R5);
            Memory.Write32(_sp49_base + 12, ctx.R6);
            Memory.Write32(_sp49_base + 16, ctx.R7);
            Memory.Write32(_sp49_base + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp49_base, 6, true);
            ctx.R13 = _spc4 - 24;
            // R5 holds the object and R7 the second argument for the rest of the body.
            ctx.R5 = ctx.R0;
            ctx.R7 = ctx.R1;
            // R2 is a flag-setting copy of the word at +4. If bit 31 is set, the function goes
            // straight to the epilogue.
            ctx.R1 = Loads.Word(ctx.R5 + 4);
            ctx.R0 = 2;
            ctx.R0 <<= 30;
            uint _adc52c_x = ctx.R1;
            uint _adc52c_y = 0;
            uint _adc52c_a = _adc52c_x + _adc52c_y;
            ctx.C = _adc52c_a < _adc52c_x;
            ctx.V = (((_adc52c_x ^ _adc52c_a) & (_adc52c_y ^ _adc52c_a)) >> 31) != 0;
            ctx.R2 = _adc52c_a;
            uint _tst52f = ctx.R2 & ctx.R0;
            ctx.N = (_tst52f >> 31) != 0;
            ctx.Z = _tst52f == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA398, true);
                goto ResumeAt_020AA398;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA360, 5, true);
            // Sets bit 31 and stores the word back before any call.
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R5 + 4, ctx.R0);
            // The count at +28 is read only once here. Unlike FUN_020AA2C4, a call that changes it
            // does not move the loop bound.
            ctx.R6 = Loads.Word(ctx.R5 + 28);
            ctx.R4 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA382, true);
            goto ResumeAt_020AA382;

            // Block from 0x020AA374:
            ResumeAt_020AA374:;
            // Loop head, with the event check on each iteration.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA360, 6, true);
            Recomp.NoteBlock(ctx, 0x020AA374);

            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020AA374);

            // Element address = word at +24 (reloaded every pass) plus R4 × 8. For example, index
            // 2 gives base + 16.
            ctx.R1 = Loads.Word(ctx.R5 + 24);
            ctx.R0 = ctx.R4 << 3;
            ctx.R0 = ctx.R1 + ctx.R0;
            uint _adc694_x = ctx.R7;
            uint _adc694_y = 0;
            uint _adc694_a = _adc694_x + _adc694_y;
            ctx.N = (_adc694_a >> 31) != 0;
            ctx.Z = _adc694_a == 0;
            ctx.C = _adc694_a < _adc694_x;
            ctx.V = (((_adc694_x ^ _adc694_a) & (_adc694_y ^ _adc694_a)) >> 31) != 0;
            ctx.R1 = _adc694_a;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930, true);
            ctx.R14 = 0x020AA381;
            Recomp.PushActiveCall(0x020AA380);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA380)) { return; }
            ResumeAt_020AA380:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA380, 1, true);
            ctx.R4 += 1;
            ResumeAt_020AA382:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA380, 2, true);
            // Signed compare: the loop runs while R4 < R6. A count with bit 31 set therefore gives
            // zero iterations.
            uint _cmp663_x = ctx.R4;
            uint _cmp663_y = ctx.R6;
            uint _sub663 = _cmp663_x - _cmp663_y;
            ctx.N = ((int)_sub663) < 0;
            ctx.V = (((_cmp663_x ^ _cmp663_y) & (_cmp663_x ^ _sub663)) >> 31) != 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA374, true);
                goto ResumeAt_020AA374;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA380, 5, true);
            // R0 = the pointer stored at object + 20, plus 68, and R1 = the object.
            ctx.R0 = Loads.Word(ctx.R5 + 20);
            ctx.R1 = ctx.R5;
            uint _adc6b7_x = ctx.R0;
            uint _adc6b7_y = 68;
            uint _adc6b7_a = _adc6b7_x + _adc6b7_y;
            ctx.N = (_adc6b7_a >> 31) != 0;
            ctx.Z = _adc6b7_a == 0;
            ctx.C = _adc6b7_a < _adc6b7_x;
            ctx.V = (((_adc6b7_x ^ _adc6b7_a) & (_adc6b7_y ^ _adc6b7_a)) >> 31) != 0;
            ctx.R0 = _adc6b7_a;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB38, true);
            ctx.R14 = 0x020AA391;
            Recomp.PushActiveCall(0x020AA390);
            Funcs.FUN_020ABB38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA390)) { return; }
            ResumeAt_020AA390:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA380, 4, true);
            // R0 = the saved second argument and R1 = the object.
            ctx.R0 = ctx.R7;
            uint _adc6d1_x = ctx.R5;
            uint _adc6d1_y = 0;
            uint _adc6d1_a = _adc6d1_x + _adc6d1_y;
            ctx.N = (_adc6d1_a >> 31) != 0;
            ctx.Z = _adc6d1_a == 0;
            ctx.C = _adc6d1_a < _adc6d1_x;
            ctx.V = (((_adc6d1_x ^ _adc6d1_a) & (_adc6d1_y ^ _adc6d1_a)) >> 31) != 0;
            ctx.R1 = _adc6d1_a;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB24, true);
            ctx.R14 = 0x020AA399;
            Recomp.PushActiveCall(0x020AA398);
            Funcs.FUN_020ABB24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA398)) { return; }
            ResumeAt_020AA398:;
            uint _sp4d0;
            uint _ra;
            uint _target;
            // Pops the saved registers and the return address. Normal return, re-entry at a loop
            // label, or another pop follow the same rules as FUN_020AA2C4.
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AA380, 1, true);
                _sp4d0 = ctx.R13;
                uint _sp4d4_base = _sp4d0;
                ctx.R3 = Memory.Read32(_sp4d4_base);
                ctx.R4 = Memory.Read32(_sp4d4_base + 4);
                ctx.R5 = Memory.Read32(_sp4d4_base + 8);
                ctx.R6 = Memory.Read32(_sp4d4_base + 12);
                ctx.R7 = Memory.Read32(_sp4d4_base + 16);
                _ra = Memory.Read32(_sp4d4_base + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp4d4_base, 6, false);
                ctx.R13 = _sp4d0 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(_ra, (_ra & 1) != 0);
                if ((_ra & ~1u) == _return)
                    goto ResumeAt_020AA358;
                _target = _ra & ~1u;
            switch (_target) {
                case 0x020AA374:
                    goto ResumeAt_020AA374;

                case 0x020AA382:
                    goto ResumeAt_020AA382;
            }
            } while (_target == 0x020AA398);
            // Addresses inside this body with no label throw JumpError. Addresses outside it go
            // through IndirectJump and then TailJump.
            if ((_ra & ~1u) >= 0x020AA35A && (_ra & ~1u) <= 0x020AA399)
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020AA358", 0x020AA398, _ra);
            {
                uint _lr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _ra);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _lr, _return);
            }

            ResumeAt_020AA358:;
            // This sets the CPSR Thumb bit (bit 5) from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_ra & 1u) << 5));
        }
}
}
