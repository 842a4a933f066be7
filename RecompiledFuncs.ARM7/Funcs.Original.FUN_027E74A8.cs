/*
 * Emulates a group of ARM7 routines that share one RecompContext. Each method moves values between
 * its registers, condition flags and emulated memory. Each adds estimated costs to the global
 * Cycles counter and lets the scheduler run due events at block entries. FUN_027E74A8 saves nine
 * registers and reserves a 716-byte frame. It then tests fields of a structure reached through the
 * word at 0x027e7e64 and tail-jumps to static_2_027E7DB0, static_2_027E79D8 or FUN_027E79AC. The
 * three static_2 methods are extra entry points that end in the same register-restoring return.
 * Every call is wrapped in PushActiveCall/PopActiveCall and followed by a label, so an unwinding
 * scheduler can re-enter a method after that call through TakePendingResume.
 */
using LibRecomp;
using static LibRecomp.ARM7.Loads;
using NTRModern.ARM7;
using Mem = NTRModern.ARM7.Memory;
using CPUTiming = LibRecomp.ARM7.CPUTiming;
using static NTRModern.ARM7.Scheduler;
using static LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7 {
public static partial class Funcs {
    public static partial class Original {
        // @ 0x027E7450
        public static void static_2_027E7450(RecompContext ctx) {
            NoteEntry(0x027e7450);
            // The return address with bit 0 cleared; the closing dispatch compares the popped R14
            // against it to tell a plain return from a jump elsewhere.
            var _fr = ctx.R14 & 0xFFFFFFFE;
            // A pending resume jumps straight to the label after the interrupted call, skipping
            // the entry cycle charge and the event check.
            if (HasPendingResume) { if (TakePendingResume(0x027e745c)) goto L_0x027e745c; if (TakePendingResume(0x027e7494)) goto L_0x027e7494; }
            Cycles += 12L;
            NoteBlock(ctx, 0x027e7450);
            if (Cycles >= NextEvent) { HandleEvents(ctx, 0x027e7450); }
            // 796 + 1024 gives R0 = R9 + 1820, the same address FUN_027E74A8 passes to
            // FUN_037FCE60 and FUN_037FCEB4.
            ctx.R0 = ctx.R9 + 796U;
            ctx.R0 = ctx.R0 + 1024U;
            Cycles += 4L;
            ctx.R14 = 0x027e745c;
            // R14 holds the label address so the callee returns here; if unwinding is in progress
            // and this label is not the resume target, the method returns at once.
            PushActiveCall(0x027e745c);
            Funcs.FUN_037FCEB4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027e745c)) return;
            L_0x027e745c:;
            Cycles += 12L;
            // The flag block below works like an ARM compare: C is set when no borrow occurs (L >=
            // R), and V when the operands differ in sign and the result's sign differs from L.
            ctx.R7 = 0x0U;
            { uint _L = ctx.R7; uint _R = 1U; uint _result = _L - _R; ctx.N = ((int)(_result)) < 0; ctx.Z = _result == 0; ctx.C = _L >= _R; ctx.V = (((int)((_L ^ _R) & (_L ^ _result)))) < 0; }
            if (ctx.Z) { Cycles += 22L; }
            else {
            Cycles += 50L;
            ctx.R0 = Word((uint)(ctx.R9 + 28U));
            // Shifting left then right by 16 keeps the low halfword of R6, e.g. 0x12345678 becomes
            // 0x5678.
            ctx.R1 = (uint)(ctx.R6 << 16);
            { uint _L = ctx.R0; uint _R = 1U; uint _result = _L - _R; ctx.N = ((int)(_result)) < 0; ctx.Z = _result == 0; ctx.C = _L >= _R; ctx.V = (((int)((_L ^ _R) & (_L ^ _result)))) < 0; }
            // Only when the word at R9+28 equals 1 is the halfword at SP+88 read, given bit 15 and
            // written back; the shift between the steps leaves the flags untouched.
            if (ctx.Z) { Cycles += 2L; 
            ctx.R0 = Halfword((uint)(ctx.R13 + 88U));
            }
            ctx.R1 = (uint)(ctx.R1 >> 16);
            if (ctx.Z) { ctx.R0 = ctx.R0 | 0x00008000U; }
            if (ctx.Z) { Cycles += 14L;
            Mem.Write16((uint)(ctx.R13 + 88U), (ushort)ctx.R0);
            }
            // Sets up FUN_027E31D8's registers: R0 = SP+92, R1 = low half of R6, R2 = the possibly
            // updated halfword at SP+88, R3 = word at R9+124.
            ctx.R2 = Halfword((uint)(ctx.R13 + 88U));
            ctx.R3 = Word((uint)(ctx.R9 + 124U));
            ctx.R0 = ctx.R13 + 92U;
            Cycles += 22L;
            ctx.R14 = 0x027e7494;
            PushActiveCall(0x027e7494);
            Funcs.FUN_027E31D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027e7494)) return;
            }
            L_0x027e7494:;
            Cycles += 14L;
            // Drops the 604-byte frame, then pops R4–R11 and R14 from nine consecutive words;
            // SequentialSaving's figure for that block is taken off the cycle count.
            ctx.R13 = ctx.R13 + 604U;
            { uint _b = ctx.R13; uint _ea = _b;
            ctx.R4 = Mem.Read32((uint)(_ea));ctx.R5 = Mem.Read32((uint)(_ea + 4U));ctx.R6 = Mem.Read32((uint)(_ea + 8U));ctx.R7 = Mem.Read32((uint)(_ea + 12U));ctx.R8 = Mem.Read32((uint)(_ea + 16U));ctx.R9 = Mem.Read32((uint)(_ea + 20U));ctx.R10 = Mem.Read32((uint)(_ea + 24U));ctx.R11 = Mem.Read32((uint)(_ea + 28U));ctx.R14 = Mem.Read32((uint)(_ea + 32U));
            Cycles -= CPUTiming.SequentialSaving(_b, 9);
            ctx.R13 = _b + 36U; }
            {
            uint return_target = ctx.R14;
            Cycles += CPUTiming.JumpCycles(return_target, (return_target & 1U)!=0U);
            // A popped target equal to _fr returns normally. The epilogue label loops back, and
            // any other target goes through IndirectJump and TailJump.
            if ((return_target & ~(uint)0x1)!=_fr) {
              if ((return_target & ~(uint)0x1)==0x027e7494) goto L_0x027e7494;
              // Unsigned subtraction makes one compare cover both bounds: 0x027e7452 + 78 =
              // 0x027e74a0, so e.g. 0x027e7460 gives 0xE < 78 and throws, while lower addresses
              // wrap to huge values and pass.
              if (((return_target & ~(uint)0x1))-0x027e7452U < 78U) throw JumpError("static_2_027E7450",(uint)0x027e749c,return_target);
              uint _jr = ctx.R14;
              IndirectJump(ctx,return_target);
              TailJump(ctx, _jr,_fr);
            }
            }ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (((uint)(ctx.R14 & 1)) << 5),0xFF);
        }

        // @ 0x027E7460
        public static void static_2_027E7460(RecompContext ctx) {
            NoteEntry(0x027e7460);
            var _fr = ctx.R14 & 0xFFFFFFFE;
            // The only resume label is the epilogue; if it is pending the whole body is skipped.
            if (!HasPendingResume || !TakePendingResume(0x027e7494)) {
            Cycles += 8L;
            NoteBlock(ctx, 0x027e7460);
            if (Cycles >= NextEvent) { HandleEvents(ctx, 0x027e7460); }
            { uint _L = ctx.R7; uint _R = 1U; uint _result = _L - _R; ctx.N = ((int)(_result)) < 0; ctx.Z = _result == 0; ctx.C = _L >= _R; ctx.V = (((int)((_L ^ _R) & (_L ^ _result)))) < 0; }
            if (ctx.Z) { Cycles += 22L; }
            else {
            Cycles += 50L;
            ctx.R0 = Word((uint)(ctx.R9 + 28U));
            ctx.R1 = (uint)(ctx.R6 << 16);
            { uint _L = ctx.R0; uint _R = 1U; uint _result = _L - _R; ctx.N = ((int)(_result)) < 0; ctx.Z = _result == 0; ctx.C = _L >= _R; ctx.V = (((int)((_L ^ _R) & (_L ^ _result)))) < 0; }
            if (ctx.Z) { Cycles += 2L; 
            ctx.R0 = Halfword((uint)(ctx.R13 + 88U));
            }
            ctx.R1 = (uint)(ctx.R1 >> 16);
            if (ctx.Z) { ctx.R0 = ctx.R0 | 0x00008000U; }
            if (ctx.Z) { Cycles += 14L;
            Mem.Write16((uint)(ctx.R13 + 88U), (ushort)ctx.R0);
            }
            ctx.R2 = Halfword((uint)(ctx.R13 + 88U));
            ctx.R3 = Word((uint)(ctx.R9 + 124U));
            ctx.R0 = ctx.R13 + 92U;
            Cycles += 22L;
            ctx.R14 = 0x027e7494;
            PushActiveCall(0x027e7494);
            Funcs.FUN_027E31D8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027e7494)) return;
            }
            }
            L_0x027e7494:;
            Cycles += 14L;
            // Identical epilogue to static_2_027E7450's, restoring the nine registers that
            // FUN_027E74A8's prologue pushes.
            ctx.R13 = ctx.R13 + 604U;
            { uint _b = ctx.R13; uint _ea = _b;
            ctx.R4 = Mem.Read32((uint)(_ea));ctx.R5 = Mem.Read32((uint)(_ea + 4U));ctx.R6 = Mem.Read32((uint)(_ea + 8U));ctx.R7 = Mem.Read32((uint)(_ea + 12U));ctx.R8 = Mem.Read32((uint)(_ea + 16U));ctx.R9 = Mem.Read32((uint)(_ea + 20U));ctx.R10 = Mem.Read32((uint)(_ea + 24U));ctx.R11 = Mem.Read32((uint)(_ea + 28U));ctx.R14 = Mem.Read32((uint)(_ea + 32U));
            Cycles -= CPUTiming.SequentialSaving(_b, 9);
            ctx.R13 = _b + 36U; }
            {
            uint return_target = ctx.R14;
            Cycles += CPUTiming.JumpCycles(return_target, (return_target & 1U)!=0U);
            if ((return_target & ~(uint)0x1)!=_fr) {
              if ((return_target & ~(uint)0x1)==0x027e7494) goto L_0x027e7494;
              // Range check as above: 0x027e7462 + 62 = 0x027e74a0.
              if (((return_target & ~(uint)0x1))-0x027e7462U < 62U) throw JumpError("static_2_027E7460",(uint)0x027e749c,return_target);
              uint _jr = ctx.R14;
              IndirectJump(ctx,return_target);
              TailJump(ctx, _jr,_fr);
            }
            }ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (((uint)(ctx.R14 & 1)) << 5),0xFF);
        }

        // @ 0x027E7494
        public static void static_2_027E7494(RecompContext ctx) {
            // Enters directly at the epilogue; it makes no calls, so it has no resume labels.
            NoteEntry(0x027e7494);
            var _fr = ctx.R14 & 0xFFFFFFFE;
            Cycles += 14L;
            NoteBlock(ctx, 0x027e7494);
            if (Cycles >= NextEvent) { HandleEvents(ctx, 0x027e7494); }
            ctx.R13 = ctx.R13 + 604U;
            { uint _b = ctx.R13; uint _ea = _b;
            ctx.R4 = Mem.Read32((uint)(_ea));ctx.R5 = Mem.Read32((uint)(_ea + 4U));ctx.R6 = Mem.Read32((uint)(_ea + 8U));ctx.R7 = Mem.Read32((uint)(_ea + 12U));ctx.R8 = Mem.Read32((uint)(_ea + 16U));ctx.R9 = Mem.Read32((uint)(_ea + 20U));ctx.R10 = Mem.Read32((uint)(_ea + 24U));ctx.R11 = Mem.Read32((uint)(_ea + 28U));ctx.R14 = Mem.Read32((uint)(_ea + 32U));
            Cycles -= CPUTiming.SequentialSaving(_b, 9);
            ctx.R13 = _b + 36U; }
            {
            uint return_target = ctx.R14;
            Cycles += CPUTiming.JumpCycles(return_target, (return_target & 1U)!=0U);
            if ((return_target & ~(uint)0x1)!=_fr) {
              // 0x027e7496 + 10 = 0x027e74a0; no loop-back test is needed because the epilogue
              // start is this method's own entry.
              if (((return_target & ~(uint)0x1))-0x027e7496U < 10U) throw JumpError("static_2_027E7494",(uint)0x027e749c,return_target);
              uint _jr = ctx.R14;
              IndirectJump(ctx,return_target);
              TailJump(ctx, _jr,_fr);
            }
            }ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (((uint)(ctx.R14 & 1)) << 5),0xFF);
        }

        // @ 0x027E74A8
        public static void FUN_027E74A8(RecompContext ctx) {
            NoteEntry(0x027e74a8);
            var _fr = ctx.R14 & 0xFFFFFFFE;
            // One resume label per call return point and per branch target that follows.
            if (HasPendingResume) { if (TakePendingResume(0x027e74c0)) goto L_0x027e74c0; if (TakePendingResume(0x027e74d4)) goto L_0x027e74d4; if (TakePendingResume(0x027e7570)) goto L_0x027e7570; if (TakePendingResume(0x027e75c4)) goto L_0x027e75c4; if (TakePendingResume(0x027e75c8)) goto L_0x027e75c8; if (TakePendingResume(0x027e75e8)) goto L_0x027e75e8; if (TakePendingResume(0x027e7600)) goto L_0x027e7600; if (TakePendingResume(0x027e7604)) goto L_0x027e7604; }
            Cycles += 56L;
            NoteBlock(ctx, 0x027e74a8);
            if (Cycles >= NextEvent) { HandleEvents(ctx, 0x027e74a8); }
            { uint _b = ctx.R13; uint _ea = _b - 36U;
            // Pushes R4–R11 and R14 in ascending order from SP−36, the layout the static_2
            // epilogues pop back.
            Mem.Write32((uint)(_ea),(uint)(ctx.R4));Mem.Write32((uint)(_ea + 4U),(uint)(ctx.R5));Mem.Write32((uint)(_ea + 8U),(uint)(ctx.R6));Mem.Write32((uint)(_ea + 12U),(uint)(ctx.R7));Mem.Write32((uint)(_ea + 16U),(uint)(ctx.R8));Mem.Write32((uint)(_ea + 20U),(uint)(ctx.R9));Mem.Write32((uint)(_ea + 24U),(uint)(ctx.R10));Mem.Write32((uint)(_ea + 28U),(uint)(ctx.R11));Mem.Write32((uint)(_ea + 32U),(uint)(ctx.R14));
            Cycles -= CPUTiming.SequentialSaving(_ea, 9);
            ctx.R13 = _b - 36U; }
            // Frame slots used below include SP+24, 36, 44, 64, 68, 72, 76, 80, 84, 112, 116 and
            // 200.
            ctx.R13 = ctx.R13 - 716U;
            ctx.R7 = Word(0x027e7e64U);
            // Incoming R0 is kept at SP+24; it may be replaced at 199 and is finally ANDed into R5
            // at 311.
            Mem.Write32((uint)(ctx.R13 + 24U), (uint)(ctx.R0));
            ctx.R8 = Word((uint)(ctx.R7 + 1360U));
            Cycles += 4L;
            ctx.R14 = 0x027e74c0;
            PushActiveCall(0x027e74c0);
            Funcs.FUN_037FE584(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027e74c0)) return;
            L_0x027e74c0:;
            Cycles += 38L;
            ctx.R1 = ctx.R8 + 256U;
            // 256 + 130 = 386, so SP+116 receives the halfword at R8+386; R5 takes the one at
            // R8+134.
            ctx.R1 = Halfword((uint)(ctx.R1 + 130U));
            ctx.R5 = Halfword((uint)(ctx.R8 + 134U));
            Mem.Write32((uint)(ctx.R13 + 116U), (uint)(ctx.R1));
            Cycles += 4L;
            ctx.R14 = 0x027e74d4;
            PushActiveCall(0x027e74d4);
            Funcs.FUN_037FE598(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027e74d4)) return;
            L_0x027e74d4:;
            Cycles += 58L;
            ctx.R1 = 0x0U;
            // Clears the halfword at SP+200; its address is stored at SP+112 at 224 and cleared
            // again through that pointer at 274.
            Mem.Write16((uint)(ctx.R13 + 200U), (ushort)(ctx.R1));
            ctx.R0 = Halfword((uint)(ctx.R8 + 136U));
            { uint _result = ctx.R0 - 1U; ctx.Z = _result == 0; }
            // Only Z is computed because only the equality test is used: a halfword at R8+136
            // equal to 1 replaces SP+24 with the word at 0x027e7e68 and resets the field to R1,
            // still zero.
            if (ctx.Z) { Cycles += 2L; 
            ctx.R0 = Word(0x027e7e68U);
            }
            if (ctx.Z) { Cycles += 14L;
            Mem.Write32((uint)(ctx.R13 + 24U), (uint)(ctx.R0));
            }
            if (ctx.Z) { Cycles += 14L;
            Mem.Write16((uint)(ctx.R8 + 136U), (ushort)(ctx.R1));
            }
            ctx.R0 = Halfword((uint)(ctx.R8 + 158U));
            { uint _L = ctx.R0; uint _R = 0U; uint _result = _L - _R; ctx.N = ((int)(_result)) < 0; ctx.Z = _result == 0; ctx.C = _L >= _R; ctx.V = (((int)((_L ^ _R) & (_L ^ _result)))) < 0; }
            // A nonzero halfword at R8+158 hands over to static_2_027E7DB0 as a tail call and ends
            // this method.
            if (!ctx.Z) {
            Cycles += 22L;
            uint _fp = ctx.R14;
            Funcs.static_2_027E7DB0(ctx);
            TailJump(ctx, _fp,_fr);
            return;
            }
            Cycles += 90L;
            // Re-reads the same word R8 was loaded from at 170.
            ctx.R9 = Word((uint)(ctx.R7 + 1360U));
            ctx.R0 = Halfword((uint)(ctx.R8 + 58U));
            ctx.R10 = Halfword((uint)(ctx.R9 + 56U));
            Mem.Write32((uint)(ctx.R13 + 36U), (uint)(ctx.R0));
            // Rounds R10 up to a multiple of 32: 40 + 31 = 71, and 71 & ~31 = 64; 64 stays 64.
            ctx.R0 = ctx.R10 + 31U;
            ctx.R1 = ctx.R0 & 0xffffffe0U;
            ctx.R2 = Halfword((uint)(ctx.R9 + 128U));
            ctx.R0 = ctx.R13 + 200U;
            { uint _L = ctx.R2; uint _R = ctx.R1; uint _result = _L - _R; ctx.N = ((int)(_result)) < 0; ctx.Z = _result == 0; ctx.C = _L >= _R; ctx.V = (((int)((_L ^ _R) & (_L ^ _result)))) < 0; }
            ctx.R11 = Word((uint)(ctx.R9 + 124U));
            Mem.Write32((uint)(ctx.R13 + 112U), (uint)(ctx.R0));
            // N != V is signed less-than: a halfword at R9+128 below the rounded size sets R7 = 1
            // and exits through static_2_027E79D8.
            if (ctx.N != ctx.V) { ctx.R7 = 0x1U; }
            if (ctx.N != ctx.V) { Cycles += 22L; 
            uint _fp = ctx.R14;
            Funcs.static_2_027E79D8(ctx);
            TailJump(ctx, _fp,_fr);
            return;
            }
            Cycles += 22L;
            ctx.R0 = ctx.R9 + 256U;
            ctx.R0 = Halfword((uint)(ctx.R0 + 136U));
            { uint _L = ctx.R0; uint _R = 0x00000010U; uint _result = _L - _R; ctx.N = ((int)(_result)) < 0; ctx.Z = _result == 0; ctx.C = _L >= _R; ctx.V = (((int)((_L ^ _R) & (_L ^ _result)))) < 0; }
            // C after comparing with 16 is unsigned >=: a halfword at R9+392 (256 + 136) of 16 or
            // more takes the same exit.
            if (ctx.C) { ctx.R7 = 0x1U; }
            if (ctx.C) { Cycles += 22L; 
            uint _fp = ctx.R14;
            Funcs.static_2_027E79D8(ctx);
            TailJump(ctx, _fp,_fr);
            return;
            }
            Cycles += 22L;
            ctx.R0 = Halfword((uint)(ctx.R9));
            { uint _result = ctx.R0 - 9U; ctx.Z = _result == 0; }
            // The halfword at R9 selects SP+68: 9 stores 1, 10 stores 0, and any other value exits
            // through static_2_027E79D8 with R7 = 1.
            if (ctx.Z) { ctx.R0 = 0x1U; }
            if (ctx.Z) { Cycles += 14L;
            Mem.Write32((uint)(ctx.R13 + 68U), (uint)(ctx.R0));
            }
            if (ctx.Z) { Cycles += 22L; } else {
            Cycles += 16L;
            { uint _L = ctx.R0; uint _R = 10U; uint _result = _L - _R; ctx.N = ((int)(_result)) < 0; ctx.Z = _result == 0; ctx.C = _L >= _R; ctx.V = (((int)((_L ^ _R) & (_L ^ _result)))) < 0; }
            if (ctx.Z) { ctx.R0 = 0x0U; }
            if (ctx.Z) { Cycles += 14L;
            Mem.Write32((uint)(ctx.R13 + 68U), (uint)(ctx.R0));
            }
            if (ctx.Z) { Cycles += 22L; } else {
            Cycles += 8L;
            ctx.R7 = 0x1U;
            Cycles += 22L;
            uint _fp = ctx.R14;
            Funcs.static_2_027E79D8(ctx);
            TailJump(ctx, _fp,_fr);
            return;
            }
            }
            L_0x027e7570:;
            Cycles += 62L;
            ctx.R0 = Word((uint)(ctx.R13 + 112U));
            ctx.R6 = 0x0U;
            { uint _L = ctx.R10; uint _R = 0U; uint _result = _L - _R; ctx.N = ((int)(_result)) < 0; ctx.Z = _result == 0; ctx.C = _L >= _R; ctx.V = (((int)((_L ^ _R) & (_L ^ _result)))) < 0; }
            // Flags from the R10 test survive the stores that follow and are checked at 275.
            ctx.R4 = ctx.R6;
            Mem.Write32((uint)(ctx.R13 + 72U), (uint)(ctx.R6));
            Mem.Write16((uint)(ctx.R0), (ushort)(ctx.R6));
            if (ctx.N != ctx.V) { ctx.R7 = 0x1U; }
            if (ctx.N != ctx.V) { Cycles += 22L; 
            uint _fp = ctx.R14;
            Funcs.static_2_027E79D8(ctx);
            TailJump(ctx, _fp,_fr);
            return;
            }
            Cycles += 54L;
            ctx.R0 = Word((uint)(ctx.R13 + 68U));
            Mem.Write32((uint)(ctx.R13 + 80U), (uint)(ctx.R5));
            { uint _L = ctx.R0; uint _R = 0U; uint _result = _L - _R; ctx.N = ((int)(_result)) < 0; ctx.Z = _result == 0; ctx.C = _L >= _R; ctx.V = (((int)((_L ^ _R) & (_L ^ _result)))) < 0; }
            // Defaults: SP+80 = R5, SP+76 = 1.
            ctx.R0 = 0x1U;
            Mem.Write32((uint)(ctx.R13 + 76U), (uint)(ctx.R0));
            if (ctx.Z) { Cycles += 22L; }
            else {
            Cycles += 30L;
            ctx.R0 = ctx.R9 + 1792U;
            ctx.R0 = Halfword((uint)(ctx.R0 + 198U));
            { uint _L = ctx.R0; uint _R = 0U; uint _result = _L - _R; ctx.N = ((int)(_result)) < 0; ctx.Z = _result == 0; ctx.C = _L >= _R; ctx.V = (((int)((_L ^ _R) & (_L ^ _result)))) < 0; }
            // Reached only when SP+68 is nonzero: a nonzero halfword at R9+1990 (1792 + 198)
            // stores 0 to SP+76 and the earlier SP+116 value to SP+80.
            if (!ctx.Z) { Cycles += 2L; 
            ctx.R0 = Word((uint)(ctx.R13 + 116U));
            }
            if (!ctx.Z) { Cycles += 14L;
            Mem.Write32((uint)(ctx.R13 + 76U), (uint)(ctx.R6));
            }
            if (!ctx.Z) { Cycles += 14L;
            Mem.Write32((uint)(ctx.R13 + 80U), (uint)(ctx.R0));
            }
            Cycles += 22L; goto L_0x027e75c8; }
            // When SP+68 is zero, the Z branch above falls through here, so SP+76 becomes 0.
            L_0x027e75c4:;
            Cycles += 18L;
            Mem.Write32((uint)(ctx.R13 + 76U), (uint)(ctx.R6));
            L_0x027e75c8:;
            Cycles += 48L;
            ctx.R0 = Word((uint)(ctx.R13 + 24U));
            ctx.R7 = 0x1U;
            // Masks R5 with the SP+24 value; R7 = 1 is later written to R9+1844 or passed to
            // static_2_027E79D8.
            ctx.R5 = ctx.R5 & ctx.R0;
            ctx.R0 = 0x0U;
            Mem.Write32((uint)(ctx.R13 + 64U), (uint)(ctx.R0));
            ctx.R0 = ctx.R9 + 796U;
            ctx.R0 = ctx.R0 + 1024U;
            Cycles += 4L;
            ctx.R14 = 0x027e75e8;
            PushActiveCall(0x027e75e8);
            Funcs.FUN_037FCE60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027e75e8)) return;
            L_0x027e75e8:;
            Cycles += 14L;
            ctx.R0 = Word((uint)(ctx.R9 + 1844U));
            { uint _L = ctx.R0; uint _R = 1U; uint _result = _L - _R; ctx.N = ((int)(_result)) < 0; ctx.Z = _result == 0; ctx.C = _L >= _R; ctx.V = (((int)((_L ^ _R) & (_L ^ _result)))) < 0; }
            // A word at R9+1844 other than 1 continues at 0x027e7604. A value of 1 calls
            // FUN_037FCEB4 on the same R9+1820 address and exits through static_2_027E79D8.
            if (!ctx.Z) { Cycles += 22L; goto L_0x027e7604; }
            Cycles += 12L;
            ctx.R0 = ctx.R9 + 796U;
            ctx.R0 = ctx.R0 + 1024U;
            Cycles += 4L;
            ctx.R14 = 0x027e7600;
            PushActiveCall(0x027e7600);
            Funcs.FUN_037FCEB4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027e7600)) return;
            L_0x027e7600:;
            Cycles += 4L;
            Cycles += 22L;
            uint _fp2 = ctx.R14;
            Funcs.static_2_027E79D8(ctx);
            TailJump(ctx, _fp2,_fr);
            return;
            L_0x027e7604:;
            Cycles += 72L;
            // Stores the complement of the masked R5 at SP+44, e.g. 0x000000F0 gives 0xFFFFFF0F.
            // SP+84 receives R9+760.
            ctx.R0 = ~ctx.R5;
            Mem.Write32((uint)(ctx.R13 + 44U), (uint)(ctx.R0));
            ctx.R0 = ctx.R9 + 760U;
            Mem.Write32((uint)(ctx.R13 + 84U), (uint)(ctx.R0));
            ctx.R0 = Word((uint)(ctx.R13 + 64U));
            // Marks R9+1844 with 1 before tail-jumping to FUN_027E79AC with R0 holding the zero
            // from SP+64.
            Mem.Write32((uint)(ctx.R9 + 1844U), (uint)(ctx.R7));
            Cycles += 22L;
            uint _fp3 = ctx.R14;
            Funcs.FUN_027E79AC(ctx);
            TailJump(ctx, _fp3,_fr);
        }
    }
}
}
