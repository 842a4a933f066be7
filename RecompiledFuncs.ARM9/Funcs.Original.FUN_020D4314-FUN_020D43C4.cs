/*
 * Runs two ARM9 Thumb routines as C# methods over a shared RecompContext register file, guest
 * Memory and a Scheduler cycle counter. FUN_020D43C4 prepares the object passed in R0. It calls
 * FUN_02025094, writes fixed words into the object, calls FUN_020D4314 with a word loaded from the
 * global base 0x0227ad78 and R1 = 0, then calls FUN_020247D8 and returns the object in R0.
 * FUN_020D4314 manages the word at offset 4 of its R0 object. With R1 nonzero and that slot zero,
 * it fills the slot through a chain of calls and configures the result. With R1 zero, it passes a
 * nonzero slot to FUN_020C4764 and zeroes it. Every guest call follows one pattern: set R14,
 * PushActiveCall, call, PopActiveCall, then check IsUnwinding, so that a later resume can jump to
 * the label after that call.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// <para>Unknown Function @ 0x020D4314</para>
        /// <para>Location: arm9.bin</para>
        /// <para>Address Range: 0x020D4314 - 0x020D43C4</para>
        /// </summary>
        public static void FUN_020D4314(RecompContext ctx)
        {
            NoteEntry(34423572);
            // The entry return address is kept with bit 0 cleared, so popped targets are compared
            // with it independently of the Thumb bit.
            uint _lr = (ctx.R14) & ~1U;
            // When an unwind left a pending resume address, control jumps straight to the label
            // after the matching call. The prologue push is skipped because the frame is already
            // on the guest stack. Each address here equals one call's return address with bit 0
            // cleared.
            if (HasPendingResume) {
            if (TakePendingResume(34423600)) goto L_0x020D4350;
            if (TakePendingResume(34423608)) goto L_0x020D4358;
            if (TakePendingResume(34423614)) goto L_0x020D435E;
            if (TakePendingResume(34423634)) goto L_0x020D436A;
            if (TakePendingResume(34423636)) goto L_0x020D436C;
            if (TakePendingResume(34423650)) goto L_0x020D437A;
            if (TakePendingResume(34423656)) goto L_0x020D4380;
            if (TakePendingResume(34423696)) goto L_0x020D43A8;
            if (TakePendingResume(34423714)) goto L_0x020D43BA;
            if (TakePendingResume(34423716)) goto L_0x020D43BC;
            if (TakePendingResume(34423724)) goto L_0x020D43C4;
            if (TakePendingResume(34423728)) goto L_0x020D43D0;
            }
            // Charges the fetch cost of the first block and records the block. Pending scheduler
            // events run once the cycle counter reaches NextEvent.
            Scheduler.Cycles += FetchCycles(34423552, 5, true);
            NoteBlock(ctx, 34423572);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34423572);
            {
            // Pushes R1–R7 and LR as 8 words (32 bytes). For example, SP 0x1000 stores at
            // 0x0FE0–0x0FFC and leaves SP at 0x0FE0. Both exits pop this frame, and LR's slot at
            // SP+28 supplies the return target.
            var _old = ctx.R13;
            var _new = _old - 32;
            Memory.Write32(_new, ctx.R1);
            Memory.Write32((_new + 4), ctx.R2);
            Memory.Write32((_new + 8), ctx.R3);
            Memory.Write32((_new + 12), ctx.R4);
            Memory.Write32((_new + 16), ctx.R5);
            Memory.Write32((_new + 20), ctx.R6);
            Memory.Write32((_new + 24), ctx.R7);
            Memory.Write32((_new + 28), ctx.R14);
            // The 8-word sequential store is charged less than 8 separate writes, by the amount
            // SequentialSaving returns.
            Scheduler.Cycles -= SequentialSaving(_new, 8, true);
            ctx.R13 = _old - 32U;
            }
            // R5 holds the object pointer for the rest of the method. Like R4, R6 and R7, it is
            // pushed here and restored on exit, so the called functions are expected to preserve
            // it.
            ctx.R5 = ctx.R0;
            {
            // Only Z is set, from R1 == 0. The load below leaves the flags alone, so the branch
            // still tests R1, not the loaded word.
            var _a = ctx.R1;
            var _b = 0U;
            ctx.Z = _a == _b;
            }
            // R0 receives the slot at object+4. It is tested below on the R1 != 0 path and at
            // L_0x020D43BC on the R1 == 0 path.
            ctx.R0 = Word((uint)(ctx.R5 + 4));
            // R1 == 0 selects the clearing path.
            if (ctx.Z) {
            Scheduler.Cycles += JumpCycles(34423716, true);
            goto L_0x020D43BC;
            }
            Scheduler.Cycles += FetchCycles(34423552, 1, true) + FetchCycles(34423584, 1, true);
            {
            var _a = ctx.R0;
            var _b = 0U;
            var _r = _a - _b;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0U;
            ctx.C = _a >= _b;
            ctx.V = (int)(((_a ^ _b) & (_a ^ _r))) < 0;
            }
            // A nonzero slot is left unchanged, and the method returns with R0 still holding that
            // slot value.
            if (!ctx.Z) {
            Scheduler.Cycles += JumpCycles(34423728, true);
            goto L_0x020D43D0;
            }
            Scheduler.Cycles += FetchCycles(34423584, 7, true) + ReadWordCycles(34423732);
            // Sets up FUN_0202E420 with R0 = 0x02113090, R1 = the word 20 bytes past 0x0227ad78,
            // and R2 = R3 = 0.
            ctx.R1 = 0x0227ad78;
            Scheduler.Cycles += ReadWordCycles(34423736);
            ctx.R0 = 0x02113090;
            ctx.R1 = Word((uint)(ctx.R1 + 20));
            ctx.R2 = 0U;
            {
            var _a = 0U;
            ctx.N = (int)_a < 0;
            ctx.Z = _a == 0U;
            ctx.R3 = _a;
            }
            Scheduler.Cycles += JumpCycles(33743904, true);
            ctx.R14 = (34423592 + 8) | 1;
            PushActiveCall(34423600);
            Funcs.FUN_0202E420(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34423600)) return;
            L_0x020D4350:
            Scheduler.Cycles += FetchCycles(34423584, 4, true);
            {
            // Adding zero copies FUN_0202E420's result into R6, where it stays as an argument for
            // FUN_0202FB38 and FUN_0202F410.
            var _a = ctx.R0;
            var _b = 0U;
            var _r = _a + _b;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0U;
            ctx.C = _r < _a;
            ctx.V = (int)(((_a ^ _r) & (_b ^ _r))) < 0;
            ctx.R6 = _r;
            }
            Scheduler.Cycles += ReadWordCycles(34423740);
            ctx.R0 = 0xfffffe5c;
            Scheduler.Cycles += JumpCycles(33712536, true);
            ctx.R14 = (34423600 + 8) | 1;
            PushActiveCall(34423608);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34423608)) return;
            L_0x020D4358:
            Scheduler.Cycles += FetchCycles(34423584, 3, true);
            {
            var _a = ctx.R0;
            var _b = 0U;
            var _r = _a + _b;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0U;
            ctx.C = _r < _a;
            ctx.V = (int)(((_a ^ _r) & (_b ^ _r))) < 0;
            // R4 keeps FUN_02026998's result across FUN_02026E04, which receives the same value
            // still in R0.
            ctx.R4 = _r;
            }
            Scheduler.Cycles += JumpCycles(33713668, true);
            ctx.R14 = (34423608 + 7) | 1;
            PushActiveCall(34423614);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34423614)) return;
            L_0x020D435E:
            Scheduler.Cycles += FetchCycles(34423584, 1, true) + FetchCycles(34423616, 6, true);
            // 0x69 << 2 = 420 is stored at the address FUN_02026E04 returned, and 1 is stored four
            // bytes after it.
            ctx.R1 = 0x69U;
            ctx.R1 = (ctx.R1) << 2;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1U;
            Memory.Write32((uint)(ctx.R0 + 4), ctx.R1);
            {
            var _a = ctx.R4;
            ctx.Z = _a == 0U;
            }
            // If FUN_02026998 returned zero, FUN_0202F9FC is skipped and zero flows into the slot.
            if (ctx.Z) {
            Scheduler.Cycles += JumpCycles(34423636, true);
            goto L_0x020D436C;
            }
            Scheduler.Cycles += FetchCycles(34423616, 3, true);
            {
            var _a = ctx.R4;
            var _b = 0U;
            var _r = _a + _b;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0U;
            ctx.C = _r < _a;
            ctx.V = (int)(((_a ^ _r) & (_b ^ _r))) < 0;
            ctx.R0 = _r;
            }
            Scheduler.Cycles += JumpCycles(33749500, true);
            ctx.R14 = (34423628 + 7) | 1;
            PushActiveCall(34423634);
            Funcs.FUN_0202F9FC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34423634)) return;
            L_0x020D436A:
            Scheduler.Cycles += FetchCycles(34423616, 1, true);
            // FUN_0202F9FC's result replaces R4 and becomes the value stored in the slot.
            ctx.R4 = ctx.R0;
            L_0x020D436C:
            Scheduler.Cycles += FetchCycles(34423616, 6, true) + FetchCycles(34423648, 1, true);
            ctx.R0 = ctx.R4;
            {
            var _a = ctx.R6;
            var _b = 0U;
            var _r = _a + _b;
            ctx.C = _r < _a;
            ctx.V = (int)(((_a ^ _r) & (_b ^ _r))) < 0;
            ctx.R1 = _r;
            }
            ctx.R2 = 0U;
            // The slot is written before FUN_0202FB38 runs, and later steps reload it from memory
            // rather than keeping it in a register.
            Memory.Write32((uint)(ctx.R5 + 4), ctx.R4);
            {
            var _a = 0U;
            ctx.N = (int)_a < 0;
            ctx.Z = _a == 0U;
            // R7 = 0 survives the next calls and is stored as the first stack argument for
            // FUN_020302FC.
            ctx.R7 = _a;
            }
            Scheduler.Cycles += JumpCycles(33749816, true);
            ctx.R14 = (34423648 + 2) | 1;
            PushActiveCall(34423650);
            Funcs.FUN_0202FB38(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34423650)) return;
            L_0x020D437A:
            Scheduler.Cycles += FetchCycles(34423648, 3, true);
            {
            var _a = ctx.R6;
            var _b = 0U;
            var _r = _a + _b;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0U;
            ctx.C = _r < _a;
            ctx.V = (int)(((_a ^ _r) & (_b ^ _r))) < 0;
            ctx.R0 = _r;
            }
            Scheduler.Cycles += JumpCycles(33747984, true);
            ctx.R14 = (34423656 + 1) | 1;
            PushActiveCall(34423656);
            Funcs.FUN_0202F410(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34423656)) return;
            L_0x020D4380:
            Scheduler.Cycles += FetchCycles(34423648, 12, true) + FetchCycles(34423680, 8, true);
            // 0x16 << 4 = 352, so R1 points 352 bytes into the slot's object. The stores that
            // follow land at offsets 388, 392, 396 and 368 of that object.
            ctx.R0 = 0x16U;
            ctx.R1 = Word((uint)(ctx.R5 + 4));
            ctx.R0 = (ctx.R0) << 4;
            {
            var _a = ctx.R1;
            var _b = ctx.R0;
            var _r = _a + _b;
            ctx.V = (int)(((_a ^ _r) & (_b ^ _r))) < 0;
            ctx.R1 = _r;
            }
            // Worked values: 2 << 18 = 0x80000, 6 << 16 = 0x60000 and 0xE << 14 = 0x38000.
            ctx.R0 = 0x2U;
            ctx.R0 = (ctx.R0) << 18;
            Memory.Write32((uint)(ctx.R1 + 36), ctx.R0);
            ctx.R0 = 0x6U;
            ctx.R0 = (ctx.R0) << 16;
            Memory.Write32((uint)(ctx.R1 + 40), ctx.R0);
            ctx.R0 = 0xeU;
            {
            // A left shift by 14 sets C from bit 18 of the input. For 0xE that bit is 0, so C
            // becomes false.
            var _r = (ctx.R0) << 14;
            ctx.C = ((ctx.R0) & (262144U)) != 0;
            ctx.R0 = _r;
            }
            {
            var _a = ctx.R0;
            Memory.Write32((uint)(ctx.R1 + 44), _a);
            }
            Scheduler.Cycles += ReadWordCycles(34423744);
            ctx.R0 = 0xfffff000;
            // R4 = 1 is preserved across FUN_02033A48. It then serves as the second stack argument
            // and as the source of R3.
            ctx.R4 = 1U;
            Memory.Write32((uint)(ctx.R1 + 16), ctx.R0);
            ctx.R0 = Word((uint)(ctx.R5 + 4));
            {
            var _a = 1U;
            ctx.N = (int)_a < 0;
            ctx.Z = _a == 0U;
            ctx.R1 = _a;
            }
            // FUN_02033A48 receives the reloaded slot in R0 and 1 in R1.
            Scheduler.Cycles += JumpCycles(33765960, true);
            ctx.R14 = (34423688 + 8) | 1;
            PushActiveCall(34423696);
            Funcs.FUN_02033A48(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34423696)) return;
            L_0x020D43A8:
            Scheduler.Cycles += FetchCycles(34423680, 8, true) + FetchCycles(34423712, 1, true);
            // The stack arguments for FUN_020302FC go into the two lowest frame slots. The pop at
            // L_0x020D43BA therefore restores R1 = 0 and R2 = 1 instead of the caller's values.
            Memory.Write32(ctx.R13, ctx.R7);
            Memory.Write32((uint)(ctx.R13 + 4), ctx.R4);
            ctx.R0 = Word((uint)(ctx.R5 + 4));
            ctx.R1 = 0U;
            {
            // FUN_020302FC gets R0 = slot + 24 and R1 = R2 = 0.
            var _a = ctx.R0;
            var _b = 24U;
            var _r = _a + _b;
            ctx.V = (int)(((_a ^ _r) & (_b ^ _r))) < 0;
            ctx.R0 = _r;
            }
            ctx.R2 = 0U;
            {
            // R3 = 1 << 12 = 4096. C takes bit 20 of R4, which is 0 for R4 = 1.
            var _a = ctx.R4 << 12;
            ctx.N = (int)_a < 0;
            ctx.Z = _a == 0;
            ctx.C = (ctx.R4 & (1 << (32 - 12))) != 0;
            ctx.R3 = _a;
            }
            Scheduler.Cycles += JumpCycles(33751804, true);
            ctx.R14 = (34423712 + 2) | 1;
            PushActiveCall(34423714);
            Funcs.FUN_020302FC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34423714)) return;
            L_0x020D43BA:
            Scheduler.Cycles += 1 + FetchCycles(34423712, 1, true);
            {
            // This exit follows FUN_020302FC, and R0 keeps that call's result as the return value.
            var _old = ctx.R13;
            var _new = _old;
            ctx.R1 = Memory.Read32(_new);
            ctx.R2 = Memory.Read32((_new + 4));
            ctx.R3 = Memory.Read32((_new + 8));
            ctx.R4 = Memory.Read32((_new + 12));
            ctx.R5 = Memory.Read32((_new + 16));
            ctx.R6 = Memory.Read32((_new + 20));
            ctx.R7 = Memory.Read32((_new + 24));
            var _target = Memory.Read32((_new + 28));
            Scheduler.Cycles -= SequentialSaving(_new, 8, false);
            ctx.R13 = _old + 32;
            Scheduler.Cycles += JumpCycles(_target, (_target & 1) != 0);
            // The usual case is a popped target equal to the entry LR, which needs only the
            // Thumb-state update and a return.
            if ((_target & 0xfffffffe) != _lr) {
            switch (_target & 0xfffffffe)
            {
                // A popped target that matches a label inside this method resumes there instead of
                // leaving.
                case 34423636: goto L_0x020D436C;
                case 34423716: goto L_0x020D43BC;
                case 34423728: goto L_0x020D43D0;
                default:
                    // Any other target within the method's own span raises JumpError. The unsigned
                    // test covers 34423574 through 34423747. For example, 0x020D4320 gives 10 <
                    // 174 and throws, while a lower target wraps to a large value and falls
                    // through.
                    if ((_target & 0xfffffffe) - 34423574 < 174) throw JumpError("FUN_020D4314", 34423714, _target);
                    // Targets outside the method run through IndirectJump. TailJump then gets the
                    // R14 saved beforehand together with the entry LR.
                    uint _return_to = ctx.R14;
                    IndirectJump(ctx, _target);
                    TailJump(ctx, _return_to, _lr);
                    break;

            }

            }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit.
            ctx.WriteCPSR(((ctx.CPSR) & ~((uint)0x20)) | (((_target) & 1U) << 5), 0xFF);
            return;
            }
            // This label is reached only by goto, either from the R1 == 0 branch or from a popped
            // target. On the branch path, R0 still holds the slot.
            L_0x020D43BC:
            Scheduler.Cycles += FetchCycles(34423712, 2, true);
            {
            var _a = ctx.R0;
            var _b = 0U;
            var _r = _a - _b;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0U;
            ctx.C = _a >= _b;
            ctx.V = (int)(((_a ^ _b) & (_a ^ _r))) < 0;
            }
            // A zero slot has nothing to clear, so the method exits with R0 = 0.
            if (ctx.Z) {
            Scheduler.Cycles += JumpCycles(34423728, true);
            goto L_0x020D43D0;
            }
            // A nonzero slot is passed in R0 to FUN_020C4764.
            Scheduler.Cycles += FetchCycles(34423712, 2, true) + JumpCycles(34359140, true);
            ctx.R14 = (34423720 + 5) | 1;
            PushActiveCall(34423724);
            Funcs.FUN_020C4764(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34423724)) return;
            L_0x020D43C4:
            Scheduler.Cycles += FetchCycles(34423712, 2, true);
            {
            // Zero is stored into the slot and also left in R0 as the return value.
            var _a = 0U;
            ctx.N = (int)_a < 0;
            ctx.Z = _a == 0U;
            ctx.R0 = _a;
            }
            Memory.Write32((uint)(ctx.R5 + 4), ctx.R0);
            // This is the shared exit for every path except the one after FUN_020302FC. It pops
            // the same 32-byte frame and handles the target the same way.
            L_0x020D43D0:
            {
            Scheduler.Cycles += 1 + FetchCycles(34423712, 1, true);
            uint _target;
            {
            var _old = ctx.R13;
            var _new = _old;
            ctx.R1 = Memory.Read32(_new);
            ctx.R2 = Memory.Read32((_new + 4));
            ctx.R3 = Memory.Read32((_new + 8));
            ctx.R4 = Memory.Read32((_new + 12));
            ctx.R5 = Memory.Read32((_new + 16));
            ctx.R6 = Memory.Read32((_new + 20));
            ctx.R7 = Memory.Read32((_new + 24));
            _target = Memory.Read32((_new + 28));
            Scheduler.Cycles -= SequentialSaving(_new, 8, false);
            ctx.R13 = _old + 32;
            Scheduler.Cycles += JumpCycles(_target, (_target & 1) != 0);
            // A target equal to the entry LR skips the switch and only updates the Thumb bit.
            if ((_target & 0xfffffffe) == _lr) goto return_def;
            switch (_target & 0xfffffffe)
            {
                case 34423636: goto L_0x020D436C;
                case 34423716: goto L_0x020D43BC;
                case 34423728: goto L_0x020D43D0;
                default:
                    // The JumpError span and the in-method labels match those of the other exit.
                    // Only the reported source address differs.
                    if ((_target & 0xfffffffe) - 34423574 < 174) throw JumpError("FUN_020D4314", 34423728, _target);
                    uint _return_to = ctx.R14;
                    IndirectJump(ctx, _target);
                    TailJump(ctx, _return_to, _lr);
                    break;

            }

            }
            return_def:
            ctx.WriteCPSR(((ctx.CPSR) & ~((uint)0x20)) | (((_target) & 1U) << 5), 0xFF);
            }
        }

        /// <summary>
        /// <para>Unknown Function @ 0x020D43C4</para>
        /// <para>Location: arm9.bin</para>
        /// <para>Address Range: 0x020D43C4 - 0x020D43FC</para>
        /// </summary>
        public static void FUN_020D43C4(RecompContext ctx)
        {
            // The entry address is recorded before any resume handling, as in FUN_020D4314.
            NoteEntry(34423748);
            uint _lr = (ctx.R14) & ~1U;
            // There are three resume points, one after each of the three calls.
            if (HasPendingResume) {
            if (TakePendingResume(34423756)) goto L_0x020D43CC;
            if (TakePendingResume(34423780)) goto L_0x020D43E4;
            if (TakePendingResume(34423790)) goto L_0x020D43EE;
            }
            Scheduler.Cycles += FetchCycles(34423744, 4, true);
            NoteBlock(ctx, 34423748);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34423748);
            {
            // Pushes R4 and LR (8 bytes). The exit pops R4 back and takes LR's slot as the return
            // target.
            var _old = ctx.R13;
            var _new = _old - 8;
            Memory.Write32(_new, ctx.R4);
            Memory.Write32((_new + 4), ctx.R14);
            Scheduler.Cycles -= SequentialSaving(_new, 2, true);
            ctx.R13 = _old - 8U;
            }
            {
            // R4 keeps the incoming object pointer across all three calls and is returned in R0.
            var _a = ctx.R0;
            var _b = 0U;
            var _r = _a + _b;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0U;
            ctx.C = _r < _a;
            ctx.V = (int)(((_a ^ _r) & (_b ^ _r))) < 0;
            ctx.R4 = _r;
            }
            Scheduler.Cycles += JumpCycles(33706132, true);
            ctx.R14 = (34423748 + 9) | 1;
            PushActiveCall(34423756);
            // FUN_02025094 receives the object in R0.
            Funcs.FUN_02025094(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34423756)) return;
            L_0x020D43CC:
            Scheduler.Cycles += FetchCycles(34423744, 10, true) + FetchCycles(34423776, 2, true) + ReadWordCycles(34423796);
            // The object gets 0x021131b0 at offset 0, zero at offsets 32 and 36, and 3 at offset
            // 40. R1 = 0 set here is left untouched until FUN_020D4314 is called.
            ctx.R0 = 0x021131b0;
            ctx.R1 = 0U;
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = 0U;
            Memory.Write32((uint)(ctx.R4 + 32), ctx.R0);
            Memory.Write32((uint)(ctx.R4 + 36), ctx.R0);
            {
            var _a = 3U;
            ctx.N = (int)_a < 0;
            ctx.Z = _a == 0U;
            ctx.R0 = _a;
            }
            Memory.Write32((uint)(ctx.R4 + 40), ctx.R0);
            Scheduler.Cycles += ReadWordCycles(34423800);
            // Loads the word 76 bytes past 0x0227ad78, the same base FUN_020D4314 reads at offset
            // 20.
            ctx.R0 = 0x0227ad78;
            ctx.R0 = Word((uint)(ctx.R0 + 76));
            Scheduler.Cycles += JumpCycles(34423572, true);
            ctx.R14 = (34423776 + 5) | 1;
            PushActiveCall(34423780);
            // With R1 = 0, FUN_020D4314 takes its clearing path. If the word at R0+4 is nonzero,
            // it is passed to FUN_020C4764 and then zeroed.
            Funcs.Original.FUN_020D4314(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34423780)) return;
            L_0x020D43E4:
            Scheduler.Cycles += FetchCycles(34423776, 5, true);
            {
            var _a = ctx.R4;
            var _b = 0U;
            var _r = _a + _b;
            ctx.C = _r < _a;
            ctx.V = (int)(((_a ^ _r) & (_b ^ _r))) < 0;
            ctx.R0 = _r;
            }
            ctx.R1 = 1U;
            {
            var _a = 0U;
            ctx.N = (int)_a < 0;
            ctx.Z = _a == 0U;
            ctx.R2 = _a;
            }
            Scheduler.Cycles += JumpCycles(33703896, true);
            ctx.R14 = (34423780 + 10) | 1;
            PushActiveCall(34423790);
            // FUN_020247D8 receives the object in R0, 1 in R1 and 0 in R2.
            Funcs.FUN_020247D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34423790)) return;
            L_0x020D43EE:
            Scheduler.Cycles += 1 + FetchCycles(34423776, 2, true);
            {
            // The object pointer is reloaded into R0 as the return value, regardless of what
            // FUN_020247D8 returned.
            var _a = ctx.R4;
            var _b = 0U;
            var _r = _a + _b;
            ctx.N = (int)_r < 0;
            ctx.Z = _r == 0U;
            ctx.C = _r < _a;
            ctx.V = (int)(((_a ^ _r) & (_b ^ _r))) < 0;
            ctx.R0 = _r;
            }
            {
            var _old = ctx.R13;
            var _new = _old;
            ctx.R4 = Memory.Read32(_new);
            var _target = Memory.Read32((_new + 4));
            Scheduler.Cycles -= SequentialSaving(_new, 2, false);
            ctx.R13 = _old + 8;
            Scheduler.Cycles += JumpCycles(_target, (_target & 1) != 0);
            // A target that is not the entry LR is handled only by the default case, because this
            // method has no labels a popped target could resume at.
            if ((_target & 0xfffffffe) != _lr) {
            switch (_target & 0xfffffffe)
            {
                default:
                    // The error span here is 34423750 through 34423803. For example, 0x020D43D0
                    // gives 10 < 54 and throws.
                    if ((_target & 0xfffffffe) - 34423750 < 54) throw JumpError("FUN_020D43C4", 34423792, _target);
                    uint _return_to = ctx.R14;
                    IndirectJump(ctx, _target);
                    TailJump(ctx, _return_to, _lr);
                    break;

            }

            }
            ctx.WriteCPSR(((ctx.CPSR) & ~((uint)0x20)) | (((_target) & 1U) << 5), 0xFF);
            }
        }
    }
}
