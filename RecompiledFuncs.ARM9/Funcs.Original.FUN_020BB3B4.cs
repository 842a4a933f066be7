/*
 * Runs an ARM9 Thumb routine on the register file in RecompContext, charging guest cycles to
 * Scheduler.Cycles as it goes. The routine keeps its argument in R5 and calls a fixed chain of
 * routines on it, storing two of the results at offsets 0xC and 0x10. It then makes one call
 * through a pointer read from the argument's first word, and ends with a call that takes three
 * extra words on the stack. The saved registers and the outgoing stack arguments live in guest
 * memory, so the push at entry and the pop at exit must stay paired around ctx.R13. Each call site
 * is also a resume point: a pending resume jumps to the label after that call and goes on from
 * there.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020BB3B4(RecompContext ctx) {
            Recomp.NoteEntry(0x020BB3B4);
            // This is the return address with the Thumb bit cleared. At exit it separates a normal
            // return from a return address that was changed on the stack.
            uint __savedTag14 = ctx.R14 & ~(uint)1;
            // A pending resume skips the entry work and the push, and jumps to the label after the
            // matching call. The epilogue then pops whatever frame ctx.R13 points to at that time.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020BB3D4U)) goto __dispatch_0020BB3D4;
                if (Recomp.TakePendingResume(0x020BB3DAU)) goto __dispatch_0020BB3DA;
                if (Recomp.TakePendingResume(0x020BB3E2U)) goto __dispatch_0020BB3E2;
                if (Recomp.TakePendingResume(0x020BB3ECU)) goto __dispatch_0020BB3EC;
                if (Recomp.TakePendingResume(0x020BB3F4U)) goto __dispatch_0020BB3F4;
                if (Recomp.TakePendingResume(0x020BB3FCU)) goto __dispatch_0020BB3FC;
                if (Recomp.TakePendingResume(0x020BB404U)) goto __dispatch_0020BB404;
                if (Recomp.TakePendingResume(0x020BB40AU)) goto __dispatch_0020BB40A;
                if (Recomp.TakePendingResume(0x020BB412U)) goto __dispatch_0020BB412;
                if (Recomp.TakePendingResume(0x020BB426U)) goto __dispatch_0020BB426;
            }
            // The fetch cost of the entry block is charged first, so the event check that follows
            // already sees it.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB3A0U, 6, true) + CPUTiming.FetchCycles(0x020BB3C0U, 10, true);
            Recomp.NoteBlock(ctx, 0x020BB3B4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BB3B4);
            uint __oldSp = ctx.R13;
            // Five words (R3 to R6, then R14) are stored upward from 0x14 below the old stack
            // pointer, and the exit pop reads them back at the same offsets.
            uint __storeSp = __oldSp - 0x14U;
            Memory.Write32(__storeSp, ctx.R3);
            Memory.Write32(__storeSp + 0x4U, ctx.R4);
            Memory.Write32(__storeSp + 0x8U, ctx.R5);
            Memory.Write32(__storeSp + 0xCU, ctx.R6);
            Memory.Write32(__storeSp + 0x10U, ctx.R14);
            // SequentialSaving is subtracted so the five stores are charged as one sequential
            // burst rather than five separate writes.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__storeSp, 5, true);
            ctx.R13 = __oldSp - 0x14U;
            // Three more words are reserved for outgoing stack arguments: the first call fills two
            // of them and the last call fills all three.
            ctx.R13 = ctx.R13 - 0xCU;
            // R5 holds the caller's R0 for the rest of the routine, because R0 is reused for call
            // arguments and results.
            ctx.R5 = ctx.R0;
            ctx.R0 = 0xA0U;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0x0U;
            Memory.Write32(ctx.R13 + 0x4U, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BB42CU);
            ctx.R0 = 0x02121CF4U;
            ctx.R3 = 0x20U;
            // The first argument is the word 0x48 bytes past a fixed address, read through
            // Loads.Word.
            ctx.R0 = Loads.Word(ctx.R0 + 0x48U);
            ctx.R1 = 0x0U;
            ctx.R2 = 0x20U;
            // R3 = 0x20 + 0xE0 = 0x100. There is no unsigned wrap, so C is 0, and both operands
            // and the result are positive, so V is 0.
            uint __lhs_260 = ctx.R3, __rhs_260 = 0xE0U; uint __v260 = __lhs_260 + __rhs_260; ctx.C = __v260 < __lhs_260; ctx.V = (int)((__lhs_260 ^ __v260) & (__rhs_260 ^ __v260)) < 0; ctx.R3 = __v260;
            // R4 = 0x20 sets only N and Z. The last call takes R4 as its first stack word, which
            // relies on the routines in between preserving R4 under the usual ARM calling
            // convention.
            uint __v265 = 0x20U; ctx.N = (int)__v265 < 0; ctx.Z = __v265 == 0U; ctx.R4 = __v265;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205221CU, true); 
            // The return address 0x020BB3D5 is the call site 0x020BB3D4 with bit 0 set to mark
            // Thumb, while the same address without the bit is pushed as the active call.
            ctx.R14 = 0x020BB3D5U;
            Recomp.PushActiveCall(0x020BB3D4U);
            Funcs.FUN_0205221C(ctx);
            Recomp.PopActiveCall();
            // While unwinding, the method returns at once unless TryResumeAt accepts this call
            // site, in which case it carries on at the label below. The same check follows each
            // call.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BB3D4U)) return;
        __dispatch_0020BB3D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB3C0U, 3, true);
            // Adding zero copies R5 into R0 and sets the flags: Z is 1 only for a zero argument,
            // and C and V always come out 0.
            uint __lhs_270 = ctx.R5, __rhs_270 = 0;uint __v271 = __lhs_270 + __rhs_270; ctx.N = (int)__v271 < 0; ctx.Z = __v271 == 0U; ctx.C = __v271 < __lhs_270; ctx.V = (int)((__lhs_270 ^ __v271) & (__rhs_270 ^ __v271)) < 0;
            ctx.R0 = __v271;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D09B4U, true); 
            ctx.R14 = 0x020BB3DBU;
            Recomp.PushActiveCall(0x020BB3DAU);
            Funcs.FUN_020D09B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BB3DAU)) return;
        __dispatch_0020BB3DA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB3C0U, 3, true) + CPUTiming.FetchCycles(0x020BB3E0U, 1, true);
            // The result of FUN_020D09B4 is stored in the argument at offset 0xC.
            Memory.Write32(ctx.R5 + 0xCU, ctx.R0);
            uint __lhs_280 = ctx.R5, __rhs_280 = 0;uint __v281 = __lhs_280 + __rhs_280; ctx.N = (int)__v281 < 0; ctx.Z = __v281 == 0U; ctx.C = __v281 < __lhs_280; ctx.V = (int)((__lhs_280 ^ __v281) & (__rhs_280 ^ __v281)) < 0;
            ctx.R0 = __v281;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D09BCU, true); 
            ctx.R14 = 0x020BB3E3U;
            Recomp.PushActiveCall(0x020BB3E2U);
            Funcs.FUN_020D09BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BB3E2U)) return;
        __dispatch_0020BB3E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB3E0U, 5, true);
            // The result of FUN_020D09BC goes to offset 0x10, the same offset FUN_020BB440 tests
            // and zeroes on its own argument.
            Memory.Write32(ctx.R5 + 0x10U, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BB430U);
            ctx.R1 = 0x020F40DCU;
            uint __lhs_290 = ctx.R5, __rhs_290 = 0;uint __v291 = __lhs_290 + __rhs_290; ctx.N = (int)__v291 < 0; ctx.Z = __v291 == 0U; ctx.C = __v291 < __lhs_290; ctx.V = (int)((__lhs_290 ^ __v291) & (__rhs_290 ^ __v291)) < 0;
            ctx.R0 = __v291;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0730U, true); 
            ctx.R14 = 0x020BB3EDU;
            Recomp.PushActiveCall(0x020BB3ECU);
            Funcs.FUN_020D0730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BB3ECU)) return;
        __dispatch_0020BB3EC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB3E0U, 4, true);
            // N and Z are not set here; the move of 9 into R1 on the next line sets them.
            uint __lhs_300 = ctx.R5, __rhs_300 = 0;uint __v301 = __lhs_300 + __rhs_300; ctx.C = __v301 < __lhs_300; ctx.V = (int)((__lhs_300 ^ __v301) & (__rhs_300 ^ __v301)) < 0;
            ctx.R0 = __v301;
            uint __v302 = 0x9U; ctx.N = (int)__v302 < 0; ctx.Z = __v302 == 0U; ctx.R1 = __v302;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090CU, true); 
            ctx.R14 = 0x020BB3F5U;
            Recomp.PushActiveCall(0x020BB3F4U);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BB3F4U)) return;
        __dispatch_0020BB3F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB3E0U, 4, true);
            // R0 is not reloaded, so FUN_020D051C receives whatever FUN_020D090C left in R0,
            // together with R1 = 1.
            ctx.R1 = 0x1U;
            // R6 = 1 is kept until the last call, where it becomes the third stack word.
            uint __v311 = 0x1U; ctx.N = (int)__v311 < 0; ctx.Z = __v311 == 0U; ctx.R6 = __v311;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D051CU, true); 
            ctx.R14 = 0x020BB3FDU;
            Recomp.PushActiveCall(0x020BB3FCU);
            Funcs.FUN_020D051C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BB3FCU)) return;
        __dispatch_0020BB3FC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB3E0U, 2, true) + CPUTiming.FetchCycles(0x020BB400U, 2, true);
            uint __lhs_320 = ctx.R5, __rhs_320 = 0;uint __v321 = __lhs_320 + __rhs_320; ctx.C = __v321 < __lhs_320; ctx.V = (int)((__lhs_320 ^ __v321) & (__rhs_320 ^ __v321)) < 0;
            ctx.R0 = __v321;
            uint __v322 = 0xAU; ctx.N = (int)__v322 < 0; ctx.Z = __v322 == 0U; ctx.R1 = __v322;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090CU, true); 
            ctx.R14 = 0x020BB405U;
            Recomp.PushActiveCall(0x020BB404U);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BB404U)) return;
        __dispatch_0020BB404:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB400U, 3, true);
            uint __v331 = 0x1U; ctx.N = (int)__v331 < 0; ctx.Z = __v331 == 0U; ctx.R1 = __v331;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D051CU, true); 
            ctx.R14 = 0x020BB40BU;
            Recomp.PushActiveCall(0x020BB40AU);
            Funcs.FUN_020D051C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BB40AU)) return;
        __dispatch_0020BB40A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB400U, 4, true);
            uint __lhs_340 = ctx.R5, __rhs_340 = 0;uint __v341 = __lhs_340 + __rhs_340; ctx.N = (int)__v341 < 0; ctx.Z = __v341 == 0U; ctx.C = __v341 < __lhs_340; ctx.V = (int)((__lhs_340 ^ __v341) & (__rhs_340 ^ __v341)) < 0;
            ctx.R0 = __v341;
            // Two loads select the target: the argument's first word is a pointer, and the word
            // 0xC bytes past it is the routine that gets called with R0 = the argument.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 0xCU);
            uint __v342 = ctx.R1;
            ctx.R14 = 0x020BB413U;
            // Bit 0 of the loaded target chooses Thumb or ARM timing. Unlike the direct calls, no
            // active call is pushed around this one.
            Scheduler.Cycles += CPUTiming.JumpCycles(__v342, (__v342 & 1) != 0); ctx.R14 = 0x020BB413U;
            // LookupFunc returns the method for the guest address held in R1, and that method is
            // run on ctx.
            Recomp.LookupFunc(__v342)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BB412U)) return;
        __dispatch_0020BB412:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB400U, 7, true) + CPUTiming.FetchCycles(0x020BB420U, 3, true);
            // The last call gets stack words [sp] = R4 (0x20), [sp+4] = 0x13 and [sp+8] = R6 (1),
            // with register arguments R0 = 1, R1 = 1, R2 = 0 and R3 = 5.
            Memory.Write32(ctx.R13, ctx.R4);
            ctx.R0 = 0x13U;
            Memory.Write32(ctx.R13 + 0x4U, ctx.R0);
            ctx.R0 = 0x1U;
            ctx.R1 = 0x1U;
            ctx.R2 = 0x0U;
            uint __v351 = 0x5U; ctx.N = (int)__v351 < 0; ctx.Z = __v351 == 0U; ctx.R3 = __v351;
            Memory.Write32(ctx.R13 + 0x8U, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B63ACU, true); 
            ctx.R14 = 0x020BB427U;
            Recomp.PushActiveCall(0x020BB426U);
            Funcs.FUN_020B63AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BB426U)) return;
        __dispatch_0020BB426:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BB420U, 2, true);
            // Dropping the three argument words puts R13 back on the saved registers.
            ctx.R13 = ctx.R13 + 0xCU;
            uint __sp359 = ctx.R13;
            uint __lsp0 = __sp359;
            ctx.R3 = Memory.Read32(__lsp0);
            ctx.R4 = Memory.Read32(__lsp0 + 0x4U);
            ctx.R5 = Memory.Read32(__lsp0 + 0x8U);
            ctx.R6 = Memory.Read32(__lsp0 + 0xCU);
            // The fifth saved word, the entry R14, is not put back into a register; it becomes the
            // return target.
            uint __d359 = Memory.Read32(__lsp0 + 0x10U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__lsp0, 5, false);
            ctx.R13 = __sp359 + 0x14U;
            // A return target that differs from the entry R14 is followed. 0x020BB412 re-enters
            // just after the indirect call, any other address inside this routine raises
            // JumpError, and an address outside it goes through IndirectJump and TailJump.
            Scheduler.Cycles += CPUTiming.JumpCycles(__d359, (__d359 & 1) != 0); if ((__d359 & ~(uint)1) != (__savedTag14 & ~(uint)1)) { if ((__d359 & ~(uint)1) == 0x020BB412U) goto __dispatch_0020BB412; if ((__d359 & ~(uint)1) >= 0x020BB3B6U) if ((__d359 & ~(uint)1) < 0x020BB434U) throw Recomp.JumpError("FUN_020BB3B4", 0x020BB428U, __d359); uint __t14 = ctx.R14; Recomp.IndirectJump(ctx, __d359); Recomp.TailJump(ctx, __t14, __savedTag14); }
            // CPSR bit 5, the Thumb flag, is taken from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | ((__d359 & 0x1U) << 5), 0xFF);
            return;
        }
    }
}
