/*
 * Each method mirrors one Thumb routine at a fixed emulated address, working on RecompContext
 * registers and emulated memory while adding cycle costs to the shared Cycles counter and calling
 * HandleEvents on entry once Cycles reaches NextEvent. FUN_020098A4 sets up the block at
 * 0x02115DA0 behind a guard word at offset 4, fills fields at fixed offsets and calls a chain of
 * other routines in a set order. FUN_02009968 reads and FUN_02009984 writes the word at
 * 0x02115D20, and FUN_02009974 calls FUN_02004C7C only when that word is zero. Every call site is
 * wrapped in PushActiveCall/PopActiveCall with an unwinding check, and routines with return points
 * can be re-entered at those points through the pending-resume labels.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using System.Runtime.CompilerServices;
using static System.Math;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Setup is skipped while the word at block offset 4 is nonzero: that word is tested first
        /// and set to 1 before any call, so a later entry with it still set goes straight to the
        /// epilogue.
        /// </summary>
        public static void FUN_020098A4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020098A4U);
            // The entry link register with its Thumb bit cleared lets the epilogue tell an
            // ordinary return to the caller from any other popped address.
            uint __entryLr = ctx.R14 & ~1u;
            // The first return address that TakePendingResume accepts picks the label to jump to;
            // the prologue is skipped, so the pushed frame and lowered R13 must already be in
            // emulated state.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020098B8U)) goto resume_020098b8;
                if (Recomp.TakePendingResume(0x020098C8U)) goto resume_020098c8;
                if (Recomp.TakePendingResume(0x020098FEU)) goto resume_020098fe;
                if (Recomp.TakePendingResume(0x0200992AU)) goto resume_0200992a;
                if (Recomp.TakePendingResume(0x02009932U)) goto resume_02009932;
                if (Recomp.TakePendingResume(0x02009936U)) goto resume_02009936;
                if (Recomp.TakePendingResume(0x0200993AU)) goto resume_0200993a;
                if (Recomp.TakePendingResume(0x0200993EU)) goto resume_0200993e;
                if (Recomp.TakePendingResume(0x02009948U)) goto resume_02009948;
                if (Recomp.TakePendingResume(0x0200994CU)) goto resume_0200994c;
            }
            Cycles += (long)CPUTiming.FetchCycles(0x020098A0U, 6, true);
            Recomp.NoteBlock(ctx, 0x020098A4U);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020098A4U);
            // Pushes R3 to R7 and LR as six words with the lowest register at the lowest address;
            // the epilogue pops this same 24-byte frame, and SequentialSaving is subtracted to
            // credit the burst transfer.
            uint t11 = ctx.R13; uint t12 = t11 - 24U; var __sp = t12; Write32(__sp + 0U, ctx.R3); Write32(__sp + 4U, ctx.R4); Write32(__sp + 8U, ctx.R5); Write32(__sp + 12U, ctx.R6); Write32(__sp + 16U, ctx.R7); Write32(__sp + 20U, ctx.R14); Cycles -= (long)CPUTiming.SequentialSaving(__sp, 6, true); ctx.R13 = t11 - 24U;
            // These 8 extra bytes hold the two stack-passed arguments that are written just before
            // the FUN_02003260 call.
            ctx.R13 = ctx.R13 - 8U;
            Cycles += (long)CPUTiming.ReadWordCycles(0x02009950U);
            // R5 keeps the block base from here until it is advanced by 40 before FUN_020034DC.
            ctx.R5 = 0x02115DA0U;
            ctx.R0 = Loads.Word(ctx.R5 + 4U);
            {
                uint __v = ctx.R0; uint __s = (uint)(0U); uint __r = __v - __s;
                ctx.N = __r >= 0x80000000U;
                ctx.Z = __r == 0;
                ctx.C = __v >= __s;
                ctx.V = ((__v ^ __s) & (__v ^ __r)) >= 0x80000000U;
            }
            // A nonzero guard jumps to the return point after FUN_0200A8B4, which is the epilogue,
            // so all setup is skipped.
            if (!ctx.Z) { Cycles += (long)CPUTiming.JumpCycles(0x0200994CU, true); goto resume_0200994c; }
            Cycles += (long)CPUTiming.FetchCycles(0x020098A0U, 4, true);
            {
                uint __v = 1U;
                ctx.N = __v >= 0x80000000U;
                ctx.Z = __v == 0;
                ctx.R0 = __v;
            }
            // The guard is written before any call, so a nested entry during the calls below
            // already sees it set.
            Write32(ctx.R5 + 4U, ctx.R0);
            Cycles += (long)CPUTiming.JumpCycles(0x02004A24U, true);
            ctx.R14 = 0x020098B9U;
            {
                Recomp.PushActiveCall(0x020098B8U);
                Funcs.FUN_02004A24(ctx);
                Recomp.PopActiveCall();
                // If unwinding is active and TryResumeAt rejects this return address, the method
                // returns at once and leaves the rest of the body undone; otherwise execution
                // continues at the label.
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020098B8U)) return; }
            }
            resume_020098b8:;
            Cycles += (long)CPUTiming.FetchCycles(0x020098A0U, 2, true);
            // CMP R0,#1 that updates only Z and V; N and C keep their earlier values, and only Z
            // is read.
            uint t13 = ctx.R0; uint t14 = 1U; uint t15 = t13 - t14; ctx.Z = t15 == 0; ctx.V = ((t13 ^ t14) & (t13 ^ t15)) >= 0x80000000U;
            // FUN_01FF9A60 runs only when FUN_02004A24 returned 1; any other result skips it.
            if (!ctx.Z) { Cycles += (long)CPUTiming.JumpCycles(0x020098C8U, true); goto resume_020098c8; }
            Cycles += (long)CPUTiming.FetchCycles(0x020098A0U, 2, true)+CPUTiming.FetchCycles(0x020098C0U, 4, true);
            // Arguments for FUN_01FF9A60: R0 and R1 are fixed values, and R1 is the same value
            // FUN_0200999C returns.
            ctx.R2 = 22U;
            Cycles += (long)CPUTiming.ReadWordCycles(0x02009954U);
            ctx.R0 = 50331136U;
            Cycles += (long)CPUTiming.ReadWordCycles(0x02009958U);
            ctx.R1 = 50330240U;
            {
                // LSL #4 sets C from bit 28 of the original value, the last bit shifted out; for
                // 22 that bit is 0, so C = 0 and R2 = 352.
                uint t16 = ctx.R2 << 4; ctx.N = t16 >= 0x80000000U; ctx.Z = t16 == 0; ctx.C = (ctx.R2 & (1U << (32-4))) != 0; ctx.R2 = t16;
            }
            Cycles += 2;
            ctx.R14 = 0x020098C9U;
            {
                Recomp.PushActiveCall(0x020098C8U);
                Funcs.FUN_01FF9A60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020098C8U)) return; }
            }
            resume_020098c8:;
            Cycles += (long)CPUTiming.FetchCycles(0x020098C0U, 12, true)+CPUTiming.FetchCycles(0x020098E0U, 15, true);
            Cycles += (long)CPUTiming.ReadWordCycles(0x0200995CU);
            // Offsets are relative to 1276: offsets 1276, 1280, 1284 and 1292 get 0, and offset
            // 1288 gets 0 - 1, which wraps to 0xFFFFFFFF.
            ctx.R4 = 1276U;
            ctx.R6 = 0U;
            Write32(ctx.R5+ctx.R4, ctx.R6);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 4U;
            Write32(ctx.R5+ctx.R0, ctx.R6);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 8U;
            Write32(ctx.R5+ctx.R0, ctx.R6);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R6 - 1U;
            ctx.R0 = ctx.R0 + 12U;
            Write32(ctx.R5+ctx.R0, ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 16U;
            Write32(ctx.R5+ctx.R0, ctx.R6);
            ctx.R0 = 9U;
            ctx.R0 = ctx.R0 << 10;
            // Offset 16 gets 9 << 10 = 9216.
            Write32(ctx.R5+16U, ctx.R0);
            Cycles += (long)CPUTiming.ReadWordCycles(0x02009960U);
            ctx.R0 = 34694112U;
            // R7 = 1276 - 252 = 1024. R7 is read again after FUN_02009B14 as the first stack
            // argument.
            ctx.R7 = ctx.R4;
            {
                uint t17 = ctx.R7; uint t18 = 252U; uint t19 = t17 - t18;
                // C = 1 because 1276 >= 252, so there is no borrow; N and Z are not written here.
                ctx.C = t17 >= t18;
                ctx.V = ((t17 ^ t18) & (t17 ^ t19)) >= 0x80000000U;
                ctx.R7 = t19;
            }
            // A zero word goes to the fixed address in R0 before R0 is reused for the constant 4.
            Write32(ctx.R0, ctx.R6);
            {
                uint __v = 4U;
                ctx.N = __v >= 0x80000000U;
                ctx.Z = __v == 0;
                ctx.R0 = __v;
            }
            // Offset 12 gets 1024 and offset 8 gets 4.
            Write32(ctx.R5+12U, ctx.R7);
            Write32(ctx.R5+8U, ctx.R0);
            Cycles += (long)CPUTiming.JumpCycles(0x02009B14U, true);
            ctx.R14 = 0x020098FFU;
            {
                Recomp.PushActiveCall(0x020098FEU);
                Funcs.FUN_02009B14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020098FEU)) return; }
            }
            resume_020098fe:;
            Cycles += (long)CPUTiming.FetchCycles(0x020098E0U, 1, true)+CPUTiming.FetchCycles(0x02009900U, 16, true)+CPUTiming.FetchCycles(0x02009920U, 5, true);
            // After FUN_02009B14, offsets 1260, 1264, 1272 and 1268 are zeroed in that order, so
            // offsets 1260 through 1292 all hold 0 except 1288.
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 - 16U;
            Write32(ctx.R5+ctx.R0, ctx.R6);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 - 12U;
            Write32(ctx.R5+ctx.R0, ctx.R6);
            ctx.R0 = ctx.R4 - 4U;
            Write32(ctx.R5+ctx.R0, ctx.R6);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 - 8U;
            Write32(ctx.R5+ctx.R0, ctx.R6);
            // Fills the reserved argument words: [SP] gets 1024, and [SP+4] gets offset 8 read
            // back from memory rather than the constant 4 written earlier.
            Write32(ctx.R13+0U, ctx.R7);
            ctx.R0 = Loads.Word(ctx.R5+8U);
            // R4 = 1276 - 20 = 1256, which gives R3 = base + 1256 below.
            ctx.R4 = ctx.R4 - 20U;
            Write32(ctx.R13+4U, ctx.R0);
            ctx.R0 = ctx.R5;
            Cycles += (long)CPUTiming.ReadWordCycles(0x02009964U);
            ctx.R1 = 33594357U;
            // Register arguments for FUN_02003260 are R0 = base + 40, R1 a fixed constant, R2 = 0
            // and R3 = base + 1256.
            ctx.R0 = ctx.R0 + 40U;
            ctx.R2 = 0U;
            {
                uint t20 = ctx.R5; uint t21 = ctx.R4; uint t22 = t20 + t21;
                // C is set only if the unsigned sum wraps past 0xFFFFFFFF; 0x02115DA0 + 1256 does
                // not wrap, so C = 0.
                ctx.N = t22 >= 0x80000000U; ctx.Z = t22 == 0; ctx.C = t22 < t20;
                ctx.V = ((t20 ^ t22) & (t21 ^ t22)) >= 0x80000000U;
                ctx.R3 = t22;
            }
            Cycles += (long)CPUTiming.JumpCycles(0x02003260U, true);
            ctx.R14 = 0x0200992BU;
            {
                Recomp.PushActiveCall(0x0200992AU);
                Funcs.FUN_02003260(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x0200992AU)) return; }
            }
            resume_0200992a:;
            Cycles += (long)CPUTiming.FetchCycles(0x02009920U, 4, true);
            // R5 now points 40 bytes into the block, the same pointer given to FUN_02003260;
            // adding 0 copies it into R0, sets N and Z from its value and clears C and V.
            ctx.R5 = ctx.R5 + 40U;
            {
                uint t23 = ctx.R5; uint t24 = 0U; uint t25 = t23 + t24;
                ctx.N = t25 >= 0x80000000U; ctx.Z = t25 == 0; ctx.C = t25 < t23;
                ctx.V = ((t23 ^ t25) & (t24 ^ t25)) >= 0x80000000U;
                ctx.R0 = t25;
            }
            Cycles += (long)CPUTiming.JumpCycles(0x020034DCU, true);
            ctx.R14 = 0x02009933U;
            {
                Recomp.PushActiveCall(0x02009932U);
                Funcs.FUN_020034DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02009932U)) return; }
            }
            resume_02009932:;
            Cycles += (long)CPUTiming.FetchCycles(0x02009920U, 2, true);
            // FUN_02009B2C and FUN_0200A854 get no new arguments here and run with whatever
            // registers the previous call left.
            Cycles += (long)CPUTiming.JumpCycles(0x02009B2CU, true);
            ctx.R14 = 0x02009937U;
            {
                Recomp.PushActiveCall(0x02009936U);
                Funcs.FUN_02009B2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02009936U)) return; }
            }
            resume_02009936:;
            Cycles += (long)CPUTiming.FetchCycles(0x02009920U, 2, true);
            Cycles += (long)CPUTiming.JumpCycles(0x0200A854U, true);
            ctx.R14 = 0x0200993BU;
            {
                Recomp.PushActiveCall(0x0200993AU);
                Funcs.FUN_0200A854(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x0200993AU)) return; }
            }
            resume_0200993a:;
            Cycles += (long)CPUTiming.FetchCycles(0x02009920U, 2, true);
            Cycles += (long)CPUTiming.JumpCycles(0x02004A24U, true);
            ctx.R14 = 0x0200993FU;
            {
                Recomp.PushActiveCall(0x0200993EU);
                Funcs.FUN_02004A24(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x0200993EU)) return; }
            }
            resume_0200993e:;
            Cycles += (long)CPUTiming.FetchCycles(0x02009920U, 1, true)+CPUTiming.FetchCycles(0x02009940U, 1, true);
            // CMP R0,#1 on the result of the second FUN_02004A24 call.
            uint t26 = ctx.R0; uint t27 = 1U; uint t28 = t26 - t27; ctx.N = t28 >= 0x80000000U; ctx.Z = t28 == 0; ctx.C = t26 >= t27; ctx.V = ((t26 ^ t27) & (t26 ^ t28)) >= 0x80000000U;
            // Only a result of 1 reaches FUN_02009984 with R0 = 1, which stores 1 into the word at
            // 0x02115D20; any other result leaves that word unchanged.
            if (!ctx.Z) { Cycles += (long)CPUTiming.JumpCycles(0x02009948U, true); goto resume_02009948; }
            Cycles += (long)CPUTiming.FetchCycles(0x02009940U, 3, true);
            {
                uint __v = 1U;
                ctx.N = __v >= 0x80000000U;
                ctx.Z = __v == 0;
                ctx.R0 = __v;
            }
            Cycles += (long)CPUTiming.JumpCycles(0x02009984U, true);
            ctx.R14 = 0x02009949U;
            {
                Recomp.PushActiveCall(0x02009948U);
                Funcs.FUN_02009984(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02009948U)) return; }
            }
            resume_02009948:;
            Cycles += (long)CPUTiming.FetchCycles(0x02009940U, 2, true);
            // FUN_0200A8B4 runs on both outcomes of the preceding test.
            Cycles += (long)CPUTiming.JumpCycles(0x0200A8B4U, true);
            ctx.R14 = 0x0200994DU;
            {
                Recomp.PushActiveCall(0x0200994CU);
                Funcs.FUN_0200A8B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x0200994CU)) return; }
            }
            // Epilogue, also the target of the early guard exit: it frees the 8 argument bytes,
            // then pops R3 to R7 and the return address from the 24-byte frame.
            resume_0200994c:;
            uint t31;
            do {
            Cycles += 1+(long)CPUTiming.FetchCycles(0x02009940U, 2, true);
            ctx.R13 = ctx.R13 + 8U;
            uint t29 = ctx.R13;
            uint t30 = t29; ctx.R3 = (uint)Read32(t30); ctx.R4 = (uint)Read32(t30+4U); ctx.R5 = (uint)Read32(t30+8U); ctx.R6 = (uint)Read32(t30+12U); ctx.R7 = (uint)Read32(t30+16U); t31 = (uint)Read32(t30+20U); Cycles -= (long)CPUTiming.SequentialSaving(t30, 6, false); ctx.R13 = t29 + 24U;
            Cycles += (long)CPUTiming.JumpCycles(t31, (t31 & 1U) != 0);
            // A popped address equal to the entry link register is an ordinary return and goes to
            // the CPSR update.
            if ((t31 & ~1U) == __entryLr) goto resume___entry;
            // A popped address that matches one of this routine's return points re-enters the body
            // there; 0x0200994C repeats the epilogue and pops a further frame.
            switch (t31 & ~1U)
            {
                case 0x020098C8U: goto resume_020098c8;
                case 0x02009948U: goto resume_02009948;
                case 0x0200994CU: goto resume_0200994c;
            }
            // Any other target in 0x020098A6 to 0x02009967 (0x020098A6 + 0xC2 = 0x02009968) lies
            // inside this routine without being a known return point, so JumpError is thrown.
            if ((t31 & ~1U) - 0x020098A6U < 0xC2U) throw Recomp.JumpError("FUN_020098A4", 0x0200994EU, t31);
            uint t32 = ctx.R14;
            // Targets outside the routine run through IndirectJump, and TailJump then receives R14
            // as it was before that jump, together with the entry link register.
            Recomp.IndirectJump(ctx, t31);
            Recomp.TailJump(ctx, t32, __entryLr);
            }
            while (false);
            resume___entry:;
            // CPSR bit 5, the Thumb state bit, is replaced by bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((t31 & 1U) << 5), 0x000000FF);
        }
        /// <summary>
        /// Returns in R0 the word at 0x02115D20, the same word FUN_02009984 writes.
        /// </summary>
        public static void FUN_02009968(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02009968U);
            uint __entryLr = ctx.R14 & ~1u;
            Cycles += (long)CPUTiming.FetchCycles(0x02009960U, 3, true);
            Recomp.NoteBlock(ctx, 0x02009968U);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02009968U);
            Cycles += (long)CPUTiming.ReadWordCycles(0x02009970U);
            ctx.R0 = 0x02115D20U;
            ctx.R0 = Loads.Word(ctx.R0);
            uint t33 = ctx.R14;
            Cycles += (long)CPUTiming.JumpCycles(t33, (t33 & 1U) != 0);
            // The return target is R14 itself; if it differs from the entry value, targets
            // 0x0200996A to 0x02009973 throw, and other targets go through IndirectJump and
            // TailJump.
            if ((t33 & ~1U) != __entryLr) { if ((t33 & ~1U) - 0x0200996AU < 0xAU) throw Recomp.JumpError("FUN_02009968", 0x0200996CU, t33); uint t34 = ctx.R14; Recomp.IndirectJump(ctx, t33); Recomp.TailJump(ctx, t34, __entryLr); }
            // This leaf routine takes the Thumb bit from R14 because it pushed no frame.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1U) << 5), 0x000000FF);
        }
        /// <summary>
        /// Calls FUN_02004C7C only when the word at 0x02115D20, read through FUN_02009968, is 0; R3
        /// is pushed next to LR and restored on exit.
        /// </summary>
        public static void FUN_02009974(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02009974U);
            uint __entryLr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0200997AU)) goto resume_0200997a;
                if (Recomp.TakePendingResume(0x02009982U)) goto resume_02009982;
            }
            Cycles += (long)CPUTiming.FetchCycles(0x02009960U, 3, true);
            Recomp.NoteBlock(ctx, 0x02009974U);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02009974U);
            // Two-word frame with R3 at [SP] and LR at [SP+4].
            uint t35 = ctx.R13; uint t36 = t35 - 8U; var __sp = t36; Write32(__sp + 0U, ctx.R3); Write32(__sp + 4U, ctx.R14); Cycles -= (long)CPUTiming.SequentialSaving(__sp, 2, true); ctx.R13 = t35 - 8U;
            Cycles += (long)CPUTiming.JumpCycles(0x02009968U, true);
            ctx.R14 = 0x0200997BU;
            {
                Recomp.PushActiveCall(0x0200997AU);
                Funcs.FUN_02009968(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x0200997AU)) return; }
            }
            resume_0200997a:;
            Cycles += (long)CPUTiming.FetchCycles(0x02009960U, 2, true);
            uint t37 = ctx.R0; uint t38 = 0U; uint t39 = t37 - t38; ctx.N = t39 >= 0x80000000U; ctx.Z = t39 == 0; ctx.C = t37 >= t38; ctx.V = ((t37 ^ t38) & (t37 ^ t39)) >= 0x80000000U;
            // A nonzero word skips FUN_02004C7C and goes straight to the epilogue.
            if (!ctx.Z) { Cycles += (long)CPUTiming.JumpCycles(0x02009982U, true); goto resume_02009982; }
            Cycles += (long)CPUTiming.FetchCycles(0x02009960U, 1, true)+CPUTiming.FetchCycles(0x02009980U, 1, true);
            Cycles += (long)CPUTiming.JumpCycles(0x02004C7CU, true);
            ctx.R14 = 0x02009983U;
            {
                Recomp.PushActiveCall(0x02009982U);
                Funcs.FUN_02004C7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02009982U)) return; }
            }
            resume_02009982:;
            uint t42;
            do {
            Cycles += 1+(long)CPUTiming.FetchCycles(0x02009980U, 1, true);
            uint t40 = ctx.R13;
            uint t41 = t40; ctx.R3 = (uint)Read32(t41); t42 = (uint)Read32(t41+4U); Cycles -= (long)CPUTiming.SequentialSaving(t41, 2, false); ctx.R13 = t40 + 8U;
            Cycles += (long)CPUTiming.JumpCycles(t42, (t42 & 1U) != 0);
            // A popped address of 0x02009982 re-enters the epilogue and pops again; other targets
            // in 0x02009976 to 0x02009983 throw, and targets outside that range take the indirect
            // path.
            if ((t42 & ~1U) != __entryLr) { if ((t42 & ~1U) == 0x02009982U) goto resume_02009982; if ((t42 & ~1U) - 0x02009976U < 0xEU) throw Recomp.JumpError("FUN_02009974", 0x02009982U, t42); uint t43 = ctx.R14; Recomp.IndirectJump(ctx, t42); Recomp.TailJump(ctx, t43, __entryLr); }
            }
            while (false);
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((t42 & 1U) << 5), 0x000000FF);
        }
        /// <summary>
        /// Stores R0 into the word at 0x02115D20 and returns with R0 unchanged and R1 overwritten
        /// by that address.
        /// </summary>
        public static void FUN_02009984(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02009984U);
            uint __entryLr = ctx.R14 & ~1u;
            Cycles += (long)CPUTiming.FetchCycles(0x02009980U, 3, true);
            Recomp.NoteBlock(ctx, 0x02009984U);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02009984U);
            Cycles += (long)CPUTiming.ReadWordCycles(0x0200998CU);
            ctx.R1 = 0x02115D20U;
            Write32(ctx.R1, ctx.R0);
            uint t44 = ctx.R14;
            Cycles += (long)CPUTiming.JumpCycles(t44, (t44 & 1U) != 0);
            // Targets 0x02009986 to 0x0200998F throw; any other mismatched return target takes the
            // indirect path.
            if ((t44 & ~1U) != __entryLr) { if ((t44 & ~1U) - 0x02009986U < 0xAU) throw Recomp.JumpError("FUN_02009984", 0x02009988U, t44); uint t45 = ctx.R14; Recomp.IndirectJump(ctx, t44); Recomp.TailJump(ctx, t45, __entryLr); }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1U) << 5), 0x000000FF);
        }
        /// <summary>
        /// Loads twice: first the pointer held in the first word of the 0x02115DA0 block, then the
        /// word that pointer addresses, which is returned in R0.
        /// </summary>
        public static void FUN_02009990(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02009990U);
            uint __entryLr = ctx.R14 & ~1u;
            Cycles += (long)CPUTiming.FetchCycles(0x02009980U, 4, true);
            Recomp.NoteBlock(ctx, 0x02009990U);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02009990U);
            Cycles += (long)CPUTiming.ReadWordCycles(0x02009998U);
            ctx.R0 = 0x02115DA0U;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R0);
            uint t46 = ctx.R14;
            Cycles += (long)CPUTiming.JumpCycles(t46, (t46 & 1U) != 0);
            // Targets 0x02009992 to 0x0200999B throw; any other mismatched return target takes the
            // indirect path.
            if ((t46 & ~1U) != __entryLr) { if ((t46 & ~1U) - 0x02009992U < 0xAU) throw Recomp.JumpError("FUN_02009990", 0x02009996U, t46); uint t47 = ctx.R14; Recomp.IndirectJump(ctx, t46); Recomp.TailJump(ctx, t47, __entryLr); }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1U) << 5), 0x000000FF);
        }
        /// <summary>
        /// Returns the fixed value 50330240 in R0, the same value FUN_020098A4 passes in R1 to
        /// FUN_01FF9A60.
        /// </summary>
        public static void FUN_0200999C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200999CU);
            uint __entryLr = ctx.R14 & ~1u;
            Cycles += (long)CPUTiming.FetchCycles(0x02009980U, 2, true);
            Recomp.NoteBlock(ctx, 0x0200999CU);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x0200999CU);
            Cycles += (long)CPUTiming.ReadWordCycles(0x020099A0U);
            ctx.R0 = 50330240U;
            uint t48 = ctx.R14;
            Cycles += (long)CPUTiming.JumpCycles(t48, (t48 & 1U) != 0);
            // Only 0x0200999E to 0x020099A3 counts as inside this short routine, so only those
            // targets throw.
            if ((t48 & ~1U) != __entryLr) { if ((t48 & ~1U) - 0x0200999EU < 0x6U) throw Recomp.JumpError("FUN_0200999C", 0x0200999EU, t48); uint t49 = ctx.R14; Recomp.IndirectJump(ctx, t48); Recomp.TailJump(ctx, t49, __entryLr); }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1U) << 5), 0x000000FF);
        }
    }
}
