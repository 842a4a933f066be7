/*
 * Runs a guarded pass over the object passed in R0, using bit 31 of the word at offset 4 as the
 * guard: if that bit is already set it returns at once, and otherwise it sets the bit and makes a
 * fixed series of calls that each receive the caller's R1. The calls go, in order, through
 * function pointers reached from the objects at offsets 24 and 28, then to FUN_020AB930 on the
 * region at offset 68 and on every element of three arrays (base and count pairs at 32/36, 44/48
 * and 56/60), and finally to FUN_020ABB38 and FUN_020ABB24. R4 holds the object and R6 the R1
 * value throughout; R3-R7 and LR are saved in the prologue and restored in the single epilogue
 * that both the early exit and the normal path reach. Each call site has its own resume label, so
 * an unwound call can re-enter the body just after it.
 */
using System.Runtime;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // function 020aa400 at 20AA400 (thumb)
        // size: 186
        [RecompiledFunc(0x020AA400, 0x020AA4BA)]
        public static void FUN_020AA400(RecompContext ctx)
        {
            // Clears bit 0 (the Thumb flag), so return addresses are compared regardless of
            // instruction set.
            const uint _thumbBit = 0xFFFFFFFEu;
            Recomp.NoteEntry(0x020AA400);
            // The caller's return address is captured before any call overwrites R14; the epilogue
            // compares the popped target with it to recognise a plain return.
            uint _epilogueLr = ctx.R14 & _thumbBit;
            // On resume, TakePendingResume matches the recorded return address of one call site
            // and jumps to the label that follows that call. When nothing is pending, every check
            // short-circuits on HasPendingResume and execution starts at the prologue.
            if ((Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AA41E))) goto L0;
            if ((Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AA42C))) goto L1;
            if ((Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AA436))) goto L2;
            if ((Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AA43A))) goto L3;
            if ((Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AA446))) goto L4;
            if ((Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AA452))) goto L5;
            if ((Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AA454))) goto L6;
            if ((Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AA45E))) goto L7;
            if ((Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AA46A))) goto L8;
            if ((Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AA476))) goto L9;
            if ((Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AA478))) goto L10;
            if ((Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AA482))) goto L11;
            if ((Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AA48E))) goto L12;
            if ((Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AA490))) goto L13;
            if ((Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AA4A0))) goto L14;
            if ((Recomp.HasPendingResume && Recomp.TakePendingResume(0x020AA4A8))) goto L15;

            // Charges the prologue block's fetch cycles, then lets due events run before any
            // register is changed.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA400u, 9, true);
            Recomp.NoteBlock(ctx, 0x020AA400u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AA400u);
            // Pushes R3-R7 and LR as six words (24 bytes), with R3 at the lowest address; for
            // example, R13 = 0x1000 gives slots 0xFE8 through 0xFFC.
            uint r13 = ctx.R13;
            uint sp = r13 - 24u;
            Memory.Write32(sp, ctx.R3);
            Memory.Write32(sp + 4u, ctx.R4);
            Memory.Write32(sp + 8u, ctx.R5);
            Memory.Write32(sp + 12u, ctx.R6);
            Memory.Write32(sp + 16u, ctx.R7);
            Memory.Write32(sp + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
            // R13 is lowered only after all six stores, leaving the same stack layout as a Thumb
            // push.
            ctx.R13 = (uint)(r13 - 24u);
            // R4 keeps the object pointer for every later field access in the body.
            ctx.R4 = ctx.R0;
            ctx.R2 = Loads.Word((uint)(ctx.R4 + 4u));
            // R0 = 2 << 30 = 0x80000000, the bit-31 mask used by the test below.
            ctx.R0 = 2u;
            ctx.R0 = (uint)(ctx.R0 << 30);
            ctx.R3 = ctx.R2;
            // Adding zero copies the caller's R1 into R6, which is then passed back as R1 to each
            // later call.
            uint _a2c_020AA40C = ctx.R1;
            uint _a2s_020AA40C = 0u;
            ctx.R6 = (uint)(_a2c_020AA40C + _a2s_020AA40C);
            ctx.C = ctx.R6 < _a2c_020AA40C;
            ctx.V = (int)((_a2c_020AA40C ^ ctx.R6) & (_a2s_020AA40C ^ ctx.R6)) < 0;
            // A nonzero result means bit 31 is already set. For example, 0x80000004 & 0x80000000
            // is nonzero, so control goes straight to the epilogue with no other effect.
            uint _tst_020AA40E = ctx.R3 & ctx.R0;
            ctx.N = (int)_tst_020AA40E < 0;
            ctx.Z = _tst_020AA40E == 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA4A8u, true); goto L15; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA400u, 6, true);
            // Otherwise bit 31 is set and stored before any call, so a nested call on the same
            // object takes the early exit above.
            ctx.R0 = ctx.R0 | ctx.R2;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Memory.Write32((uint)(ctx.R4 + 4u), ctx.R0);
            // Indirect call: the object at offset 24 has its first word pointing to a table, and
            // the entry at offset 12 of that table is the target. R0 is that object and R1 is
            // still the caller's R1.
            ctx.R0 = Loads.Word((uint)(ctx.R4 + 24u));
            ctx.R2 = Loads.Word((uint)ctx.R0);
            ctx.R2 = Loads.Word((uint)(ctx.R2 + 12u));
            uint _lk_020AA400 = ctx.R2;
            // Return address 0x020AA41E with bit 0 set, which marks the return as Thumb.
            ctx.R14 = (uint)(0x020AA41F | 1u);
            Scheduler.Cycles += CPUTiming.JumpCycles(_lk_020AA400, (_lk_020AA400 & 1u) != 0u);
            ctx.R14 = (uint)(0x020AA41F | 1u);
            Recomp.LookupFunc(_lk_020AA400)(ctx);
            // If the callee started an unwind, return, unless this call site is the resume point,
            // in which case execution continues at L0.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA41E)) return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA400u, 1, true) + CPUTiming.FetchCycles(0x020AA420u, 2, true);
            // The object at offset 28 is optional: zero skips to L1, and otherwise the same
            // table-entry-12 dispatch is made with R1 = R6.
            ctx.R0 = Loads.Word((uint)(ctx.R4 + 28u));
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA42Cu, true); goto L1; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA420u, 4, true);
            ctx.R2 = Loads.Word((uint)ctx.R0);
            uint _a2c_020AA424 = ctx.R6;
            uint _a2s_020AA424 = 0u;
            ctx.R1 = (uint)(_a2c_020AA424 + _a2s_020AA424);
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            ctx.C = ctx.R1 < _a2c_020AA424;
            ctx.V = (int)((_a2c_020AA424 ^ ctx.R1) & (_a2s_020AA424 ^ ctx.R1)) < 0;
            ctx.R2 = Loads.Word((uint)(ctx.R2 + 12u));
            uint _lk_020AA428 = ctx.R2;
            ctx.R14 = (uint)(0x020AA42D | 1u);
            Scheduler.Cycles += CPUTiming.JumpCycles(_lk_020AA428, (_lk_020AA428 & 1u) != 0u);
            ctx.R14 = (uint)(0x020AA42D | 1u);
            Recomp.LookupFunc(_lk_020AA428)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA42Cu)) return;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA420u, 5, true);
            // R0 = object + 68, a region inside the object itself, handed to FUN_020AB930 with R1
            // = R6.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 68u;
            uint _a2c_020AA430 = ctx.R6;
            uint _a2s_020AA430 = 0u;
            ctx.R1 = (uint)(_a2c_020AA430 + _a2s_020AA430);
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            ctx.C = ctx.R1 < _a2c_020AA430;
            ctx.V = (int)((_a2c_020AA430 ^ ctx.R1) & (_a2s_020AA430 ^ ctx.R1)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930u, true);
            ctx.R14 = (uint)(0x020AA437 | 1u);
            Recomp.PushActiveCall(0x020AA436u);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA436u)) return;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA420u, 2, true);
            // R5 is the index for the first array. Entry goes to the test at L6 first, so a count
            // of zero runs no iterations.
            ctx.R5 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA454u, true);
            goto L6;
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA420u, 3, true) + CPUTiming.FetchCycles(0x020AA440u, 3, true);
            // Loop head: each iteration records the block and checks for events, so long arrays
            // still let scheduled events run.
            Recomp.NoteBlock(ctx, 0x020AA43Au);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AA43Au);
            ctx.R0 = Loads.Word((uint)(ctx.R4 + 32u));
            // Elements are 16 bytes: address = base at offset 32 + index * 16; for example, index
            // 3 gives base + 48. FUN_020AB930 receives the element start here and element + 8 at
            // L4.
            ctx.R7 = (uint)(ctx.R5 << 4);
            ctx.R0 = (uint)(ctx.R0 + ctx.R7);
            uint _a2c_020AA440 = ctx.R6;
            uint _a2s_020AA440 = 0u;
            ctx.R1 = (uint)(_a2c_020AA440 + _a2s_020AA440);
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            ctx.C = ctx.R1 < _a2c_020AA440;
            ctx.V = (int)((_a2c_020AA440 ^ ctx.R1) & (_a2s_020AA440 ^ ctx.R1)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930u, true);
            ctx.R14 = (uint)(0x020AA447 | 1u);
            Recomp.PushActiveCall(0x020AA446u);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA446u)) return;
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA440u, 6, true);
            // The base is reloaded because the call reused R0. The index * 16 value computed at L3
            // is taken from R7.
            ctx.R0 = Loads.Word((uint)(ctx.R4 + 32u));
            ctx.R1 = ctx.R6;
            ctx.R0 = (uint)(ctx.R0 + ctx.R7);
            uint _a2c_020AA44D = ctx.R0;
            uint _a2s_020AA44D = 8u;
            ctx.R0 = (uint)(_a2c_020AA44D + _a2s_020AA44D);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < _a2c_020AA44D;
            ctx.V = (int)((_a2c_020AA44D ^ ctx.R0) & (_a2s_020AA44D ^ ctx.R0)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930u, true);
            ctx.R14 = (uint)(0x020AA453 | 1u);
            Recomp.PushActiveCall(0x020AA452u);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA452u)) return;
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA440u, 1, true);
            // Advances to the next element, then falls into the loop test.
            ctx.R5 = ctx.R5 + 1u;
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA440u, 3, true);
            ctx.R0 = Loads.Word((uint)(ctx.R4 + 36u));
            // Unsigned test of the index against the count at offset 36; the loop repeats while
            // the index is lower.
            ctx.C = ctx.R5 >= ctx.R0;
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA43Au, true); goto L3; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA440u, 2, true);
            // Resets R5 for the second array, which is again entered at its test (L10).
            ctx.R5 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA478u, true);
            goto L10;
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA440u, 1, true) + CPUTiming.FetchCycles(0x020AA460u, 5, true);
            Recomp.NoteBlock(ctx, 0x020AA45Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AA45Eu);
            // Second array: base at offset 44, count at offset 48, 16-byte elements, with the same
            // two calls on offsets 0 and 8 of each element.
            ctx.R0 = Loads.Word((uint)(ctx.R4 + 44u));
            ctx.R7 = (uint)(ctx.R5 << 4);
            ctx.R0 = (uint)(ctx.R0 + ctx.R7);
            uint _a2c_020AA464 = ctx.R6;
            uint _a2s_020AA464 = 0u;
            ctx.R1 = (uint)(_a2c_020AA464 + _a2s_020AA464);
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            ctx.C = ctx.R1 < _a2c_020AA464;
            ctx.V = (int)((_a2c_020AA464 ^ ctx.R1) & (_a2s_020AA464 ^ ctx.R1)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930u, true);
            ctx.R14 = (uint)(0x020AA46B | 1u);
            Recomp.PushActiveCall(0x020AA46Au);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA46Au)) return;
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA460u, 6, true);
            ctx.R0 = Loads.Word((uint)(ctx.R4 + 44u));
            ctx.R1 = ctx.R6;
            ctx.R0 = (uint)(ctx.R0 + ctx.R7);
            uint _a2c_020AA481 = ctx.R0;
            uint _a2s_020AA481 = 8u;
            ctx.R0 = (uint)(_a2c_020AA481 + _a2s_020AA481);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < _a2c_020AA481;
            ctx.V = (int)((_a2c_020AA481 ^ ctx.R0) & (_a2s_020AA481 ^ ctx.R0)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930u, true);
            ctx.R14 = (uint)(0x020AA477 | 1u);
            Recomp.PushActiveCall(0x020AA476u);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA476u)) return;
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA460u, 1, true);
            ctx.R5 = ctx.R5 + 1u;
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA460u, 3, true);
            // Loops back to L7 while the index is below the count at offset 48.
            ctx.R0 = Loads.Word((uint)(ctx.R4 + 48u));
            ctx.C = ctx.R5 >= ctx.R0;
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA45Eu, true); goto L7; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA460u, 1, true) + CPUTiming.FetchCycles(0x020AA480u, 1, true);
            // Resets R5 for the third array, entered at its test (L13).
            ctx.R5 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA490u, true);
            goto L13;
        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA480u, 6, true);
            Recomp.NoteBlock(ctx, 0x020AA482u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AA482u);
            // Third array: base at offset 56, 8-byte elements, and one call per element; for
            // example, index 5 gives base + 40.
            ctx.R1 = Loads.Word((uint)(ctx.R4 + 56u));
            ctx.R0 = (uint)(ctx.R5 << 3);
            ctx.R0 = (uint)(ctx.R1 + ctx.R0);
            uint _a2c_020AA48A = ctx.R6;
            uint _a2s_020AA48A = 0u;
            ctx.R1 = (uint)(_a2c_020AA48A + _a2s_020AA48A);
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            ctx.C = ctx.R1 < _a2c_020AA48A;
            ctx.V = (int)((_a2c_020AA48A ^ ctx.R1) & (_a2s_020AA48A ^ ctx.R1)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AB930u, true);
            ctx.R14 = (uint)(0x020AA48F | 1u);
            Recomp.PushActiveCall(0x020AA48Eu);
            Funcs.FUN_020AB930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA48Eu)) return;
        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA480u, 1, true);
            ctx.R5 = ctx.R5 + 1u;
        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA480u, 3, true);
            // Loops back to L11 while the index is below the count at offset 60.
            ctx.R0 = Loads.Word((uint)(ctx.R4 + 60u));
            ctx.C = ctx.R5 >= ctx.R0;
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020AA482u, true); goto L11; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA480u, 5, true);
            // After the loops, R0 = (word at offset 20) + 68 and R1 = this object, passed to
            // FUN_020ABB38.
            ctx.R0 = Loads.Word((uint)(ctx.R4 + 20u));
            ctx.R1 = ctx.R4;
            uint _a2c_020AA49B = ctx.R0;
            uint _a2s_020AA49B = 68u;
            ctx.R0 = (uint)(_a2c_020AA49B + _a2s_020AA49B);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ctx.R0 < _a2c_020AA49B;
            ctx.V = (int)((_a2c_020AA49B ^ ctx.R0) & (_a2s_020AA49B ^ ctx.R0)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB38u, true);
            ctx.R14 = (uint)(0x020AA4A1 | 1u);
            Recomp.PushActiveCall(0x020AA4A0u);
            Funcs.FUN_020ABB38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA4A0u)) return;
        L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AA4A0u, 4, true);
            // Last call: R0 = the caller's R1 (kept in R6) and R1 = the object.
            ctx.R0 = ctx.R6;
            uint _a2c_020AA4A5 = ctx.R4;
            uint _a2s_020AA4A5 = 0u;
            ctx.R1 = (uint)(_a2c_020AA4A5 + _a2s_020AA4A5);
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            ctx.C = ctx.R1 < _a2c_020AA4A5;
            ctx.V = (int)((_a2c_020AA4A5 ^ ctx.R1) & (_a2s_020AA4A5 ^ ctx.R1)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB24u, true);
            ctx.R14 = (uint)(0x020AA4A9 | 1u);
            Recomp.PushActiveCall(0x020AA4A8u);
            Funcs.FUN_020ABB24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AA4A8u)) return;
        L15:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AA4A0u, 1, true);
            uint _target;
            {
                uint _spc = ctx.R13;
                ctx.R3 = Memory.Read32((uint)_spc);
                ctx.R4 = Memory.Read32((uint)(_spc + 4u));
                ctx.R5 = Memory.Read32((uint)(_spc + 8u));
                ctx.R6 = Memory.Read32((uint)(_spc + 12u));
                ctx.R7 = Memory.Read32((uint)(_spc + 16u));
                _target = Memory.Read32((uint)(_spc + 20u));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spc, 6, false);
                // Releases the 24 bytes reserved by the prologue.
                ctx.R13 = (uint)(_spc + 24u);
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                // Usual case: the popped target equals the entry LR, so control returns to the
                // caller.
                if ((_target & _thumbBit) == _epilogueLr) goto _blx_epilogue_return;
                // Any other target is matched against the labels in this body. An address inside
                // the body that is not a label throws, and an address outside it is dispatched as
                // an indirect jump followed by a tail jump.
                switch (_target & 4294967294u)
                {
                    case 0x020AA41E: goto L0;
                    case 0x020AA42C: goto L1;
                    case 0x020AA43A: goto L3;
                    case 0x020AA454: goto L6;
                    case 0x020AA45E: goto L7;
                    case 0x020AA478: goto L10;
                    case 0x020AA482: goto L11;
                    case 0x020AA490: goto L13;
                    case 0x020AA4A8: goto L15;
                    default:
                        if ((_target & _thumbBit) >= 0x020AA402 && (_target & _thumbBit) < 0x020AA4AA)
                            throw Recomp.JumpError("FUN_020AA400", 0x020AA4A8u, _target);
                        {
                            // R14 is read before IndirectJump runs, so TailJump receives the value
                            // from before that jump.
                            uint _ret = ctx.R14;
                            Recomp.IndirectJump(ctx, (uint)_target);
                            Recomp.TailJump(ctx, _ret, _epilogueLr);
                        }
                        break;
                }
            }
        // Bit 0 of the popped target sets or clears the CPSR T bit (bit 5); for example, a target
        // ending in 1 leaves the CPU in Thumb state.
        _blx_epilogue_return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_target & 1u) << 5), 0xFF);
        }
    }
}
