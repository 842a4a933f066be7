/*
 * Runs an ARM Thumb routine against the register file in ctx, charging cycles to Scheduler and
 * tracking calls and resumes through Recomp. It saves R3–R7 and LR, opens a 0x20-byte frame, and
 * calls FUN_020A9410 with the incoming R1 and R2 swapped, a stack word of 4, and an out pointer to
 * sp+0x1C. The word written to sp+0x1C picks the path. Three of the four matched values make a
 * second FUN_020A9410 read and pass its result on to the object that came in as R3. R0 returns 1
 * when a matched path completes. It returns 0 when any FUN_020A9410 call yields zero, or when the
 * word matches none of the compared constants.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>Auto-generated: function at 0x020A9544.</summary>
        public static void FUN_020A9544(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020A9544u);
            // Bit 0 of LR only carries the Thumb state, so it is cleared here to let the epilogue
            // compare the popped return address against return_addr.
            uint return_addr = ctx.R14 & ~1u;
            // When a suspended run is being resumed, each TakePendingResume test matches one saved
            // address and jumps straight to the label after that call or block start, skipping the
            // prologue. When nothing matches, execution falls through and starts fresh.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020A955Eu)) goto L0;
                if (Recomp.TakePendingResume(0x020A9562u)) goto L1;
                if (Recomp.TakePendingResume(0x020A9566u)) goto L2;
                if (Recomp.TakePendingResume(0x020A957Cu)) goto L3;
                if (Recomp.TakePendingResume(0x020A9584u)) goto L4;
                if (Recomp.TakePendingResume(0x020A959Au)) goto L5;
                if (Recomp.TakePendingResume(0x020A95A0u)) goto L6;
                if (Recomp.TakePendingResume(0x020A95B0u)) goto L7;
                if (Recomp.TakePendingResume(0x020A95C0u)) goto L8;
                if (Recomp.TakePendingResume(0x020A95C6u)) goto L9;
                if (Recomp.TakePendingResume(0x020A95D6u)) goto L10;
                if (Recomp.TakePendingResume(0x020A95E4u)) goto L11;
                if (Recomp.TakePendingResume(0x020A95FAu)) goto L12;
                if (Recomp.TakePendingResume(0x020A960Cu)) goto L13;
                if (Recomp.TakePendingResume(0x020A9616u)) goto L14;
                if (Recomp.TakePendingResume(0x020A961Cu)) goto L15;
                if (Recomp.TakePendingResume(0x020A961Eu)) goto L16;
                if (Recomp.TakePendingResume(0x020A962Eu)) goto L17;
                if (Recomp.TakePendingResume(0x020A9634u)) goto L18;
                if (Recomp.TakePendingResume(0x020A963Cu)) goto L19;
                if (Recomp.TakePendingResume(0x020A963Eu)) goto L20;
                if (Recomp.TakePendingResume(0x020A964Eu)) goto L21;
                if (Recomp.TakePendingResume(0x020A9654u)) goto L22;
                if (Recomp.TakePendingResume(0x020A9676u)) goto L23;
                if (Recomp.TakePendingResume(0x020A967Eu)) goto L24;
                if (Recomp.TakePendingResume(0x020A9686u)) goto L25;
                if (Recomp.TakePendingResume(0x020A9688u)) goto L26;
                if (Recomp.TakePendingResume(0x020A968Eu)) goto L27;
                if (Recomp.TakePendingResume(0x020A9698u)) goto L28;
                if (Recomp.TakePendingResume(0x020A969Au)) goto L29;
                if (Recomp.TakePendingResume(0x020A969Cu)) goto L30;
            }
            // Charges fetch cycles for the 13 halfwords of the opening block. Pending scheduler
            // events get a chance to run before any register or memory state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9540u, 13, true);
            Recomp.NoteBlock(ctx, 0x020A9544u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A9544u);
            // Push of R3–R7 and LR: six words are stored from SP-0x18 upward, so LR lands at SP-4,
            // where the epilogue later reads it into _ld7.
            uint braddr = ctx.R13;
            uint braddrb = braddr - 0x18u;
            Write32(braddrb + 0x0u, ctx.R3);
            Write32(braddrb + 0x4u, ctx.R4);
            Write32(braddrb + 0x8u, ctx.R5);
            Write32(braddrb + 0xCu, ctx.R6);
            Write32(braddrb + 0x10u, ctx.R7);
            Write32(braddrb + 0x14u, ctx.R14);
            // The six consecutive stores are charged as one burst by subtracting
            // CPUTiming.SequentialSaving.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(braddrb, 6, true);
            ctx.R13 = braddr - 0x18u;
            // Reserves 0x20 bytes of locals. sp+0 holds the stack argument for FUN_020A9410, and
            // sp+4 holds a copied word. sp+8 and sp+0xC form a two-word pair. sp+0x10, 0x14, 0x18
            // and 0x1C are out slots filled by FUN_020A9410, with sp+0x1C directly below the saved
            // R3.
            ctx.R13 = ctx.R13 - 0x20u;
            // Incoming R1, R2 and R3 are moved into the callee-saved R6, R7 and R4 so they survive
            // the calls below; incoming R0 goes to R5 just before the first call.
            ctx.R6 = ctx.R1;
            ctx.R7 = ctx.R2;
            ctx.R1 = 0x4u;
            ctx.R4 = ctx.R3;
            // The fifth argument, the constant 4, is passed on the stack at sp+0.
            Write32(ctx.R13, ctx.R1);
            // FUN_020A9410 receives the caller's R2 as R1 and the caller's R1 as R2, and R3 points
            // at the out slot sp+0x1C.
            ctx.R1 = ctx.R7;
            ctx.R2 = ctx.R6;
            ctx.R3 = ctx.R13 + 0x1Cu;
            // Adding 0 with flags acts as a flag-setting move. R5 becomes R0, Z is set only when
            // R0 is zero, and N copies bit 31. C and V always come out clear, because x + 0 can
            // neither carry nor overflow.
            uint _u0 = ctx.R0;
            uint _u1 = (uint)0x0u;
            uint _u2 = unchecked(_u0 + _u1);
            ctx.N = (int)_u2 < 0;
            ctx.Z = _u2 == 0;
            ctx.C = _u2 < _u0;
            ctx.V = (int)((_u0 ^ _u2) & (_u1 ^ _u2)) < 0;
            ctx.R5 = _u2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9410u, true);
            // The return address 0x020A955F has bit 0 set to mark Thumb state. PushActiveCall
            // records the call site so that an unwinding callee can later resume this frame at L0.
            ctx.R14 = 0x020A955Fu;
            Recomp.PushActiveCall(0x020A955Eu);
            Funcs.FUN_020A9410(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this frame is not the resume target, it returns at
            // once and leaves the frame in emulated memory. Otherwise it continues at L0.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A955Eu)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9540u, 1, true) + CPUTiming.FetchCycles(0x020A9560u, 1, true);
            // Compares the FUN_020A9410 result with 0; C always ends up set, since any value is >=
            // 0. A zero result falls into L1 and returns 0, and any other value goes on to L2.
            uint _v0 = ctx.R0;
            uint _v1 = (uint)0x0u;
            uint _v2 = unchecked(_v0 - _v1);
            ctx.Z = _v2 == 0;
            ctx.C = _v0 >= _v1;
            ctx.V = (int)((_v0 ^ _v1) & (_v0 ^ _v2)) < 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9566u, true); goto L2; }
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9560u, 2, true);
            Recomp.NoteBlock(ctx, 0x020A9562u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A9562u);
            // Return-0 exit: R0 = 0 through a flag-setting move, then the shared epilogue at L30.
            // Every FUN_020A9410 failure and the unmatched-value path come back here.
            uint _w1 = (uint)0x0u;
            ctx.N = (int)_w1 < 0;
            ctx.Z = _w1 == 0;
            ctx.R0 = _w1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A969Cu, true);
            goto L30;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9560u, 4, true);
            // Loads the word FUN_020A9410 stored at sp+0x1C. It is classified by signed
            // comparisons against 0x05000004 and 0x05000002, then against 0x01000001 or
            // 0x08000010.
            ctx.R1 = Loads.Word(ctx.R13 + 0x1Cu);
            // Each constant taken from a fixed address is charged ReadWordCycles for that address,
            // matching a literal-pool load.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A96A0u);
            ctx.R0 = (uint)0x05000004u;
            uint _x1 = ctx.R1;
            uint _x2 = ctx.R0;
            uint _x3 = unchecked(_x1 - _x2);
            ctx.N = (int)_x3 < 0;
            ctx.Z = _x3 == 0;
            ctx.V = (int)((_x1 ^ _x2) & (_x1 ^ _x3)) < 0;
            // Signed greater-than needs Z clear and N equal to V. For example, 0x08000010 -
            // 0x05000004 = 0x0300000C, which is positive with no overflow, so that value takes L4.
            if (!ctx.Z && ctx.N == ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9584u, true); goto L4; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9560u, 3, true);
            // R2 = 0x05000004 - 2 = 0x05000002. Signed less-than (N != V) sends smaller values to
            // L3, and an exact match goes to L16 at the next test.
            ctx.R2 = ctx.R0 - 0x2u;
            uint _x5 = ctx.R1;
            uint _x6 = ctx.R2;
            uint _x7 = unchecked(_x5 - _x6);
            ctx.N = (int)_x7 < 0;
            ctx.Z = _x7 == 0;
            ctx.V = (int)((_x5 ^ _x6) & (_x5 ^ _x7)) < 0;
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A957Cu, true); goto L3; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9560u, 1, true);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A961Eu, true); goto L16; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9560u, 2, true);
            // Only 0x05000003 and 0x05000004 reach this point. 0x05000004 goes to L20, and
            // 0x05000003 falls through to the unmatched path at L26.
            uint _x13 = ctx.R1;
            uint _x14 = ctx.R0;
            uint _x15 = unchecked(_x13 - _x14);
            ctx.N = (int)_x15 < 0;
            ctx.Z = _x15 == 0;
            ctx.C = _x13 >= _x14;
            ctx.V = (int)((_x13 ^ _x14) & (_x13 ^ _x15)) < 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A963Eu, true); goto L20; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9560u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9688u, true); goto L26;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9560u, 2, true) + CPUTiming.FetchCycles(0x020A9580u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A96A4u);
            // Below 0x05000002, only exactly 0x01000001 is handled, at L24; every other value
            // takes L26.
            ctx.R0 = (uint)0x01000001u;
            uint _x17 = ctx.R1;
            uint _x18 = ctx.R0;
            uint _x19 = unchecked(_x17 - _x18);
            ctx.N = (int)_x19 < 0;
            ctx.Z = _x19 == 0;
            ctx.C = _x17 >= _x18;
            ctx.V = (int)((_x17 ^ _x18) & (_x17 ^ _x19)) < 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A967Eu, true); goto L24; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9580u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9688u, true); goto L26;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9580u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A96A8u);
            // Above 0x05000004, only exactly 0x08000010 is handled; any other value takes L26.
            ctx.R0 = (uint)0x08000010u;
            uint _x21 = ctx.R1;
            uint _x22 = ctx.R0;
            uint _x23 = unchecked(_x21 - _x22);
            ctx.N = (int)_x23 < 0;
            ctx.Z = _x23 == 0;
            ctx.C = _x21 >= _x22;
            ctx.V = (int)((_x21 ^ _x22) & (_x21 ^ _x23)) < 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9688u, true); goto L26; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9580u, 8, true);
            // 0x08000010 path: a second FUN_020A9410 call uses the same R0, R1, R2 and stack word
            // 4, but writes to the out slot sp+0x18.
            ctx.R0 = 0x4u;
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R7;
            uint _x25 = ctx.R6;
            uint _x26 = (uint)0x0u;
            uint _x27 = unchecked(_x25 + _x26);
            ctx.N = (int)_x27 < 0;
            ctx.Z = _x27 == 0;
            ctx.C = _x27 < _x25;
            ctx.V = (int)((_x25 ^ _x27) & (_x26 ^ _x27)) < 0;
            ctx.R2 = _x27;
            ctx.R3 = ctx.R13 + 0x18u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9410u, true);
            ctx.R14 = 0x020A959Bu;
            Recomp.PushActiveCall(0x020A959Au);
            Funcs.FUN_020A9410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A959Au)) return;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9580u, 2, true);
            // A zero result from the second read means failure, and control jumps back to the
            // return-0 exit at L1.
            uint _y1 = ctx.R0;
            uint _y2 = (uint)0x0u;
            uint _y3 = unchecked(_y1 - _y2);
            ctx.Z = _y3 == 0;
            ctx.C = _y1 >= _y2;
            ctx.V = (int)((_y1 ^ _y2) & (_y1 ^ _y3)) < 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A95A0u, true); goto L6; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9580u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9562u, true); goto L1;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A95A0u, 8, true);
            // The sp+0x18 word is copied to sp+4 so it stays available while R0 is reused.
            // FUN_020ABB5C receives the word at offset 0x8C of the object that came in as R0,
            // together with this copied value.
            ctx.R0 = Loads.Word(ctx.R13 + 0x18u);
            Write32(ctx.R13 + 0x4u, ctx.R0);
            ctx.R0 = ctx.R5;
            uint _ac1 = ctx.R0;
            uint _ac2 = (uint)0x8Cu;
            uint _ac3 = unchecked(_ac1 + _ac2);
            ctx.N = (int)_ac3 < 0;
            ctx.Z = _ac3 == 0;
            ctx.C = _ac3 < _ac1;
            ctx.V = (int)((_ac1 ^ _ac3) & (_ac2 ^ _ac3)) < 0;
            ctx.R0 = _ac3;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 0x4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB5Cu, true);
            ctx.R14 = 0x020A95B1u;
            Recomp.PushActiveCall(0x020A95B0u);
            Funcs.FUN_020ABB5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A95B0u)) return;
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A95A0u, 8, true);
            // The FUN_020ABB5C result becomes R3, and the copied sp+0x18 word replaces 4 as the
            // stack argument. A third FUN_020A9410 call is then made with the usual R0, R1 and R2.
            ctx.R3 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 0x4u);
            ctx.R1 = ctx.R7;
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R5;
            uint _ad1 = ctx.R6;
            uint _ad2 = (uint)0x0u;
            uint _ad3 = unchecked(_ad1 + _ad2);
            ctx.N = (int)_ad3 < 0;
            ctx.Z = _ad3 == 0;
            ctx.C = _ad3 < _ad1;
            ctx.V = (int)((_ad1 ^ _ad3) & (_ad2 ^ _ad3)) < 0;
            ctx.R2 = _ad3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9410u, true);
            ctx.R14 = 0x020A95C1u;
            Recomp.PushActiveCall(0x020A95C0u);
            Funcs.FUN_020A9410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A95C0u)) return;
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A95C0u, 2, true);
            // As with the earlier reads, a zero result returns 0 through L1.
            uint _ae1 = ctx.R0;
            uint _ae2 = (uint)0x0u;
            uint _ae3 = unchecked(_ae1 - _ae2);
            ctx.Z = _ae3 == 0;
            ctx.C = _ae1 >= _ae2;
            ctx.V = (int)((_ae1 ^ _ae2) & (_ae1 ^ _ae3)) < 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A95C6u, true); goto L9; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A95C0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9562u, true); goto L1;
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A95C0u, 8, true);
            // Calls FUN_020ABB5C on the same offset-0x8C word, this time with R1 = 4 - 5 =
            // 0xFFFFFFFF; that subtraction leaves N set and C clear. R6 is overwritten with the
            // sp+0x18 word because the caller's R1 it held is not used again on this path.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x8Cu;
            ctx.R1 = 0x4u;
            ctx.R0 = Loads.Word(ctx.R0);
            uint _aj1 = ctx.R1;
            uint _aj2 = (uint)0x5u;
            uint _aj3 = unchecked(_aj1 - _aj2);
            ctx.N = (int)_aj3 < 0;
            ctx.Z = _aj3 == 0;
            ctx.C = _aj1 >= _aj2;
            ctx.V = (int)((_aj1 ^ _aj2) & (_aj1 ^ _aj3)) < 0;
            ctx.R1 = _aj3;
            ctx.R6 = Loads.Word(ctx.R13 + 0x18u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABB5Cu, true);
            ctx.R14 = 0x020A95D7u;
            Recomp.PushActiveCall(0x020A95D6u);
            Funcs.FUN_020ABB5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A95D6u)) return;
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A95C0u, 5, true) + CPUTiming.FetchCycles(0x020A95E0u, 2, true);
            // R5 now points at offset 0x8C of the R0 object. FUN_020ABF54 receives three values:
            // the word at offset 0x14 of the object stored there, the FUN_020ABB5C result, and the
            // sp+0x18 word.
            ctx.R5 = ctx.R5 + 0x8Cu;
            ctx.R1 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5);
            uint _am1 = ctx.R6;
            uint _am2 = (uint)0x0u;
            uint _am3 = unchecked(_am1 + _am2);
            ctx.N = (int)_am3 < 0;
            ctx.Z = _am3 == 0;
            ctx.C = _am3 < _am1;
            ctx.V = (int)((_am1 ^ _am3) & (_am2 ^ _am3)) < 0;
            ctx.R2 = _am3;
            ctx.R0 = Loads.Word(ctx.R0 + 0x14u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABF54u, true);
            ctx.R14 = 0x020A95E5u;
            Recomp.PushActiveCall(0x020A95E4u);
            Funcs.FUN_020ABF54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A95E4u)) return;
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A95E0u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A96A8u);
            // Builds the two-word pair at sp+8: 0x08000010 in the first word and the FUN_020ABF54
            // result in the second.
            ctx.R1 = 0x08000010u;
            Write32(ctx.R13 + 0xCu, ctx.R0);
            Write32(ctx.R13 + 0x8u, ctx.R1);
            // A zero FUN_020ABF54 result calls FUN_0200DFC8 with three fixed addresses and 0xDD. A
            // nonzero result skips that call. Both cases continue at L12, because 0x020A95FA is
            // also that call's return point.
            uint _at1 = ctx.R0;
            uint _at2 = (uint)0x0u;
            uint _at3 = unchecked(_at1 - _at2);
            ctx.Z = _at3 == 0;
            ctx.C = _at1 >= _at2;
            ctx.V = (int)((_at1 ^ _at2) & (_at1 ^ _at3)) < 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A95FAu, true); goto L12; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A95E0u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A96ACu);
            ctx.R0 = (uint)0x02109000u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A96B0u);
            ctx.R1 = (uint)0x02108F78u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A96B4u);
            ctx.R2 = (uint)0x02109C0Cu;
            uint _av1 = (uint)0xDDu;
            ctx.N = (int)_av1 < 0;
            ctx.Z = _av1 == 0;
            ctx.R3 = _av1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DFC8u, true);
            ctx.R14 = 0x020A95FBu;
            Recomp.PushActiveCall(0x020A95FAu);
            Funcs.FUN_0200DFC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A95FAu)) return;
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A95E0u, 3, true) + CPUTiming.FetchCycles(0x020A9600u, 2, true);
            // 2 << 26 = 0x08000000, so this tests bit 27 of the pair's first word. With 0x08000010
            // stored there, the test is nonzero, and the word at offset 4 of the object named in
            // the pair's second word is incremented.
            ctx.R0 = (uint)0x2u;
            ctx.R1 = Loads.Word(ctx.R13 + 0x8u);
            ctx.R0 = ctx.R0 << 26;
            uint _aw1 = ctx.R0 & ctx.R1;
            ctx.Z = _aw1 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A960Cu, true); goto L13; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9600u, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 0xCu);
            ctx.R0 = Loads.Word(ctx.R1 + 0x4u);
            ctx.R0 = ctx.R0 + 0x1u;
            Write32(ctx.R1 + 0x4u, ctx.R0);
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9600u, 5, true);
            // R0 must take the caller's R3 object before R4 is repointed at the pair. FUN_020A4174
            // receives that object and the pair's address.
            ctx.R0 = ctx.R4;
            ctx.R4 = ctx.R13 + 0x8u;
            uint _ax1 = ctx.R4;
            uint _ax2 = (uint)0x0u;
            uint _ax3 = unchecked(_ax1 + _ax2);
            ctx.N = (int)_ax3 < 0;
            ctx.Z = _ax3 == 0;
            ctx.C = _ax3 < _ax1;
            ctx.V = (int)((_ax1 ^ _ax3) & (_ax2 ^ _ax3)) < 0;
            ctx.R1 = _ax3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            ctx.R14 = 0x020A9617u;
            Recomp.PushActiveCall(0x020A9616u);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9616u)) return;
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9600u, 3, true);
            // FUN_020A414C receives only the pair's address, still held in R4. The function then
            // returns 1 via L29.
            uint _ay1 = ctx.R4;
            uint _ay2 = (uint)0x0u;
            uint _ay3 = unchecked(_ay1 + _ay2);
            ctx.N = (int)_ay3 < 0;
            ctx.Z = _ay3 == 0;
            ctx.C = _ay3 < _ay1;
            ctx.V = (int)((_ay1 ^ _ay3) & (_ay2 ^ _ay3)) < 0;
            ctx.R0 = _ay3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020A961Du;
            Recomp.PushActiveCall(0x020A961Cu);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A961Cu)) return;
            L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9600u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A969Au, true); goto L29;
            L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9600u, 1, true) + CPUTiming.FetchCycles(0x020A9620u, 7, true);
            // 0x05000002 path: the second FUN_020A9410 read uses the same arguments and stack word
            // 4, and writes to the out slot sp+0x14.
            ctx.R0 = 0x4u;
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R7;
            uint _bb1 = ctx.R6;
            uint _bb2 = (uint)0x0u;
            uint _bb3 = unchecked(_bb1 + _bb2);
            ctx.N = (int)_bb3 < 0;
            ctx.Z = _bb3 == 0;
            ctx.C = _bb3 < _bb1;
            ctx.V = (int)((_bb1 ^ _bb3) & (_bb2 ^ _bb3)) < 0;
            ctx.R2 = _bb3;
            ctx.R3 = ctx.R13 + 0x14u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9410u, true);
            ctx.R14 = 0x020A962Fu;
            Recomp.PushActiveCall(0x020A962Eu);
            Funcs.FUN_020A9410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A962Eu)) return;
            L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9620u, 2, true);
            // A zero result from this read returns 0 through L1.
            uint _bj1 = ctx.R0;
            uint _bj2 = (uint)0x0u;
            uint _bj3 = unchecked(_bj1 - _bj2);
            ctx.Z = _bj3 == 0;
            ctx.C = _bj1 >= _bj2;
            ctx.V = (int)((_bj1 ^ _bj2) & (_bj1 ^ _bj3)) < 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9634u, true); goto L18; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9620u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9562u, true); goto L1;
            L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9620u, 4, true);
            // FUN_020A89F4 receives the caller's R3 object and the word read into sp+0x14, and the
            // function then returns 1.
            ctx.R1 = Loads.Word(ctx.R13 + 0x14u);
            uint _bl1 = ctx.R4;
            uint _bl2 = (uint)0x0u;
            uint _bl3 = unchecked(_bl1 + _bl2);
            ctx.N = (int)_bl3 < 0;
            ctx.Z = _bl3 == 0;
            ctx.C = _bl3 < _bl1;
            ctx.V = (int)((_bl1 ^ _bl3) & (_bl2 ^ _bl3)) < 0;
            ctx.R0 = _bl3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A89F4u, true);
            ctx.R14 = 0x020A963Du;
            Recomp.PushActiveCall(0x020A963Cu);
            Funcs.FUN_020A89F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A963Cu)) return;
            L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9620u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A969Au, true); goto L29;
            L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9620u, 1, true) + CPUTiming.FetchCycles(0x020A9640u, 7, true);
            // 0x05000004 path: the second read writes to the out slot sp+0x10, and the caller's R3
            // is treated as a two-word pair.
            ctx.R0 = 0x4u;
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R7;
            uint _bm1 = ctx.R6;
            uint _bm2 = (uint)0x0u;
            uint _bm3 = unchecked(_bm1 + _bm2);
            ctx.N = (int)_bm3 < 0;
            ctx.Z = _bm3 == 0;
            ctx.C = _bm3 < _bm1;
            ctx.V = (int)((_bm1 ^ _bm3) & (_bm2 ^ _bm3)) < 0;
            ctx.R2 = _bm3;
            ctx.R3 = ctx.R13 + 0x10u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9410u, true);
            ctx.R14 = 0x020A964Fu;
            Recomp.PushActiveCall(0x020A964Eu);
            Funcs.FUN_020A9410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A964Eu)) return;
            L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9640u, 2, true);
            uint _bn1 = ctx.R0;
            uint _bn2 = (uint)0x0u;
            uint _bn3 = unchecked(_bn1 - _bn2);
            ctx.Z = _bn3 == 0;
            ctx.C = _bn1 >= _bn2;
            ctx.V = (int)((_bn1 ^ _bn2) & (_bn1 ^ _bn3)) < 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9654u, true); goto L22; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9640u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9562u, true); goto L1;
            L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9640u, 6, true);
            // R0 = 2 << 26 = 0x08000000 tests bit 27 of the first word of the caller's pair; C
            // takes bit 6 of 2, which is 0. R5 is loaded from sp+0x10 before the test so the new
            // value is available on both branches.
            ctx.R0 = 0x2u;
            ctx.R1 = Loads.Word(ctx.R4);
            uint _bo1 = unchecked(ctx.R0 << 26);
            ctx.C = (ctx.R0 & 0x40u) != 0;
            ctx.R0 = _bo1;
            ctx.R5 = Loads.Word(ctx.R13 + 0x10u);
            uint _bp1 = ctx.R0 & ctx.R1;
            ctx.Z = _bp1 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9676u, true); goto L23; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9660u, 8, true);
            // When bit 27 is set, the word at offset 4 of the object named in the pair's second
            // word is decremented and then reread. If it is still nonzero, the call below is
            // skipped.
            ctx.R1 = Loads.Word(ctx.R4 + 0x4u);
            ctx.R0 = Loads.Word(ctx.R1 + 0x4u);
            ctx.R0 = ctx.R0 - 0x1u;
            Write32(ctx.R1 + 0x4u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 0x4u);
            ctx.R1 = Loads.Word(ctx.R0 + 0x4u);
            uint _bp2 = ctx.R1;
            uint _bp3 = (uint)0x0u;
            uint _bp4 = unchecked(_bp2 - _bp3);
            ctx.N = (int)_bp4 < 0;
            ctx.Z = _bp4 == 0;
            ctx.C = _bp2 >= _bp3;
            ctx.V = (int)((_bp2 ^ _bp3) & (_bp2 ^ _bp4)) < 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9676u, true); goto L23; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9660u, 3, true);
            // When that count reaches zero, a function address is read from offset 8 of the block
            // whose address is the object's first word. It is called with R0 still pointing at the
            // object; bit 0 of the address picks the jump cost, and LookupFunc resolves the
            // routine to run.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 0x8u);
            uint _bp7 = ctx.R1;
            ctx.R14 = 0x020A9677u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_bp7, (_bp7 & 1u) != 0);
            ctx.R14 = 0x020A9677u;
            Recomp.LookupFunc(_bp7)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9676u)) return;
            L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9660u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A96A0u);
            // Replaces the caller's pair with 0x05000004 in the first word and the sp+0x10 value
            // in the second, then returns 1.
            ctx.R0 = (uint)0x05000004u;
            Write32(ctx.R4 + 0x4u, ctx.R5);
            Write32(ctx.R4, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A969Au, true); goto L29;
            L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9660u, 1, true) + CPUTiming.FetchCycles(0x020A9680u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A96B8u);
            // 0x01000001 path: no second read is made. FUN_020A4174 receives the caller's R3
            // object and the fixed address 0x021A75F8 instead of the stack pair used on the
            // 0x08000010 path, and the function then returns 1.
            ctx.R1 = (uint)0x021A75F8u;
            uint _bq1 = ctx.R4;
            uint _bq2 = (uint)0x0u;
            uint _bq3 = unchecked(_bq1 + _bq2);
            ctx.N = (int)_bq3 < 0;
            ctx.Z = _bq3 == 0;
            ctx.C = _bq3 < _bq1;
            ctx.V = (int)((_bq1 ^ _bq3) & (_bq2 ^ _bq3)) < 0;
            ctx.R0 = _bq3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4174u, true);
            ctx.R14 = 0x020A9687u;
            Recomp.PushActiveCall(0x020A9686u);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9686u)) return;
            L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9680u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A969Au, true); goto L29;
            L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9680u, 3, true);
            // Unmatched-value path: FUN_020A8C28 receives the sp+0x1C word. Every branch into L26
            // leaves R5 untouched, so R5 still holds the incoming R0 here.
            ctx.R0 = Loads.Word(ctx.R13 + 0x1Cu);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8C28u, true);
            ctx.R14 = 0x020A968Fu;
            Recomp.PushActiveCall(0x020A968Eu);
            Funcs.FUN_020A8C28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A968Eu)) return;
            L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9680u, 5, true);
            // FUN_020B30B4 receives the incoming R0, the fixed address 0x02109DE8 and the
            // FUN_020A8C28 result. The function then returns 0 through L1.
            ctx.R2 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A96BCu);
            ctx.R1 = (uint)0x02109DE8u;
            uint _br1 = ctx.R5;
            uint _br2 = (uint)0x0u;
            uint _br3 = unchecked(_br1 + _br2);
            ctx.N = (int)_br3 < 0;
            ctx.Z = _br3 == 0;
            ctx.C = _br3 < _br1;
            ctx.V = (int)((_br1 ^ _br3) & (_br2 ^ _br3)) < 0;
            ctx.R0 = _br3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B30B4u, true);
            ctx.R14 = 0x020A9699u;
            Recomp.PushActiveCall(0x020A9698u);
            Funcs.FUN_020B30B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A9698u)) return;
            L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9680u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A9562u, true); goto L1;
            L29:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A9680u, 1, true);
            // Success exit: R0 = 1 through a flag-setting move, then the epilogue.
            uint _bt1 = (uint)0x1u;
            ctx.N = (int)_bt1 < 0;
            ctx.Z = _bt1 == 0;
            ctx.R0 = _bt1;
            L30:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A9680u, 2, true);
            ctx.R13 = ctx.R13 + 0x20u;
            uint _ld1 = ctx.R13;
            uint _ld2 = _ld1;
            ctx.R3 = Read32(_ld2);
            ctx.R4 = Read32(_ld2 + 0x4u);
            ctx.R5 = Read32(_ld2 + 0x8u);
            ctx.R6 = Read32(_ld2 + 0xCu);
            ctx.R7 = Read32(_ld2 + 0x10u);
            uint _ld7 = Read32(_ld2 + 0x14u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ld2, 6, false);
            ctx.R13 = _ld1 + 0x18u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ld7, (_ld7 & 1u) != 0);
            // Normal return: the popped address equals the entry LR apart from bit 0. L31 then
            // sets the CPSR T bit (bit 5) from bit 0 of that address.
            if ((_ld7 & ~1u) == return_addr) goto L31;
            // If the saved LR slot was rewritten to an address inside this routine, execution
            // continues at the matching label instead of returning.
            switch (_ld7 & ~1u)
            {
                case 0x020A9562u: goto L1;
                case 0x020A9566u: goto L2;
                case 0x020A957Cu: goto L3;
                case 0x020A9584u: goto L4;
                case 0x020A95A0u: goto L6;
                case 0x020A95C6u: goto L9;
                case 0x020A95FAu: goto L12;
                case 0x020A960Cu: goto L13;
                case 0x020A961Eu: goto L16;
                case 0x020A9634u: goto L18;
                case 0x020A963Eu: goto L20;
                case 0x020A9654u: goto L22;
                case 0x020A9676u: goto L23;
                case 0x020A967Eu: goto L24;
                case 0x020A9688u: goto L26;
                case 0x020A969Au: goto L29;
                case 0x020A969Cu: goto L30;
            }
            // Any other target from 0x020A9546 to 0x020A96BF (0x020A9546 + 378 - 1) matches no
            // label and raises JumpError.
            if (((_ld7 & ~1u) - 0x020A9546u) < 378u)
                throw Recomp.JumpError("FUN_020A9544", 0x020A969Eu, _ld7);
            // A target outside the routine goes through IndirectJump. TailJump is then called with
            // the R14 captured before that jump and with return_addr.
            uint _ret = ctx.R14;
            Recomp.IndirectJump(ctx, _ld7);
            Recomp.TailJump(ctx, _ret, return_addr);
            L31:
            { uint _sp = ctx.CPSR & ~0x20u; _sp |= (_ld7 & 1u) << 5; ctx.WriteCPSR(_sp, 0xFF); }
        }
    }
}
