/*
 * Five routines that emulate guest ARM9 Thumb code against a shared RecompContext register file,
 * emulated Memory and a global Scheduler.Cycles counter. Each routine adds fetch timing, may
 * service due events, and, when it calls others, saves a register pair on the emulated stack.
 * Before each call it sets R14 to an odd return address and brackets the call with PushActiveCall
 * and PopActiveCall. On exit the routine pops or reads the return address and compares it with the
 * LR it was entered with. A match is an ordinary C# return; any other target is passed to
 * IndirectJump and TailJump. When Recomp holds a pending resume keyed to one of a routine's
 * call-return addresses, that routine skips straight to the code after that call.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Passes R0 to FUN_020250AC, then passes the same value to FUN_0205799C, and returns it in
        /// R0. Between calls the value is kept in R4, which the prologue saved so the epilogue can
        /// restore the caller's R4.
        /// </summary>
        public static void FUN_02074FA0(RecompContext ctx) {
            Recomp.NoteEntry(0x02074FA0U);
            // Bit 0 is cleared so that the later comparison with the popped return address ignores
            // the Thumb bit.
            uint __entry_r14 = ctx.R14 & 0xFFFFFFFEU;
            // 0 runs the whole body, 1 resumes after the first call, 2 after the second. The first
            // matching key wins, so a pending resume at 0x02074FAE gives stage 2 and skips both
            // earlier blocks.
            int resumeStage = 0;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02074FA8U)) resumeStage = 1;
                else if (Recomp.TakePendingResume(0x02074FAEU)) resumeStage = 2;
            }
            if (resumeStage == 0) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074FA0, 4, true);
                Recomp.NoteBlock(ctx, 0x02074FA0U);
                // Events are serviced only at block entry, and only once the counter has reached
                // NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02074FA0U);
                {
                    // Lays out the frame the epilogue expects: R4 at the new SP and the return
                    // address at SP+4. SP is lowered only after both stores.
                    uint __sp = ctx.R13;
                    uint __sp_8 = __sp - 0x8U;
                    Memory.Write32(__sp_8, ctx.R4);
                    Memory.Write32(__sp_8 + 4, ctx.R14);
                    ctx.R13 = __sp - 0x00000008U;
                }
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
                {
                    // Adding zero works as a flag-setting move of R0 into R4. C and V always come
                    // out false, and N and Z follow the value, so R0 = 0x80000000 gives N set and
                    // Z clear.
                    uint addend = (uint)0x0U;
                    uint resultAdd = (uint)(ctx.R0 + addend);
                    ctx.N = (int)resultAdd < 0;
                    ctx.Z = resultAdd == 0;
                    ctx.C = resultAdd < ctx.R0;
                    ctx.V = ((int)((ctx.R0 ^ resultAdd) & (addend ^ resultAdd))) < 0;
                    ctx.R4 = resultAdd;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020250ACU, true);
                // Bit 0 set marks a Thumb return. The even address is the key used by
                // PushActiveCall, TryResumeAt and the resume checks at entry.
                ctx.R14 = 0x02074FA9U;
                Recomp.PushActiveCall(0x02074FA8U);
                Funcs.FUN_020250AC(ctx);
                Recomp.PopActiveCall();
                // While unwinding, this frame continues only if TryResumeAt accepts its call site.
                // Otherwise it returns at once without popping its stack frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074FA8U)) return;
            }
            if (resumeStage <= 1) {
                // Resuming at stage 1 enters here, so R4 must still hold the value saved before
                // the call.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074FA0, 3, true);
                {
                    uint addend = (uint)0x0U;
                    uint resultAdd = (uint)(ctx.R4 + addend);
                    ctx.N = (int)resultAdd < 0;
                    ctx.Z = resultAdd == 0;
                    ctx.C = resultAdd < ctx.R4;
                    ctx.V = ((int)((ctx.R4 ^ resultAdd) & (addend ^ resultAdd))) < 0;
                    ctx.R0 = resultAdd;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799CU, true);
                ctx.R14 = 0x02074FAFU;
                Recomp.PushActiveCall(0x02074FAEU);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074FAEU)) return;
            }
            // Reached on every path, including resume stage 2, which skips both calls.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02074FA0, 2, true);
            {
                uint addend = (uint)0x0U;
                uint resultAdd = (uint)(ctx.R4 + addend);
                ctx.N = (int)resultAdd < 0;
                ctx.Z = resultAdd == 0;
                ctx.C = resultAdd < ctx.R4;
                ctx.V = ((int)((ctx.R4 ^ resultAdd) & (addend ^ resultAdd))) < 0;
                ctx.R0 = resultAdd;
            }
            uint __sp_NxtPC;
            {
                // Pops R4 and the return address from the frame written in the prologue and
                // restores SP by 8.
                uint __sp = ctx.R13;
                uint __sp_8 = __sp;
                ctx.R4 = Memory.Read32(__sp_8);
                __sp_NxtPC = Memory.Read32(__sp_8 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_8, 2, false);
                ctx.R13 = __sp + 8U;
                Scheduler.Cycles += CPUTiming.JumpCycles(__sp_NxtPC, (__sp_NxtPC & 0x1U) != 0U);
                // A popped address other than the entry LR is a non-local return. If that address
                // falls inside this routine, from 0x02074FA2 to 0x02074FB1, JumpError is thrown;
                // for example, 0x02074FA8 minus 0x02074FA2 is 6, which is below 0x10. Unsigned
                // wraparound makes addresses below 0x02074FA2 fail the test and go on to
                // IndirectJump.
                if ((__sp_NxtPC & 0xFFFFFFFEU) != __entry_r14) {
                    if (((__sp_NxtPC & 0xFFFFFFFEU) - 0x02074FA2U) < 0x00000010U) throw Recomp.JumpError(nameof(FUN_02074FA0), 0x02074FB0U, __sp_NxtPC);
                    uint __sp_LR0 = ctx.R14;
                    Recomp.IndirectJump(ctx, __sp_NxtPC);
                    Recomp.TailJump(ctx, __sp_LR0, __entry_r14);
                }
            }
            // Bit 5 of CPSR is the Thumb flag. It is set from bit 0 of the return address, as an
            // interworking return would set it.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | ((__sp_NxtPC & 0x01U) << 5), 0xFF);
        }

        /// <summary>
        /// Decrements the word at R0+0x18 and, when it reaches zero, looks up a 0x30-byte entry and
        /// calls FUN_02024848. Returns 1 in R0.
        /// </summary>
        public static void FUN_02074FB4(RecompContext ctx) {
            Recomp.NoteEntry(0x02074FB4U);
            uint __entry_r14 = ctx.R14 & 0xFFFFFFFEU;
            // The only resume point is after the call. Resuming there skips straight to the exit
            // loop.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02074FD2U)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074FA0, 5, true);
                Recomp.NoteBlock(ctx, 0x02074FB4U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02074FB4U);
                {
                    uint __sp = ctx.R13;
                    uint __sp_8 = __sp - 0x8U;
                    Memory.Write32(__sp_8, ctx.R4);
                    Memory.Write32(__sp_8 + 4, ctx.R14);
                    ctx.R13 = __sp - 0x00000008U;
                }
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
                ctx.R1 = Loads.Word(ctx.R0 + 0x00000018U);
                {
                    uint left = (uint)ctx.R1;
                    uint right = (uint)0x01U;
                    // Counter 1 gives 0 with Z set, which takes the call path. Counter 0 wraps to
                    // 0xFFFFFFFF with Z clear and C false.
                    uint resultSub = (uint)(left - right);
                    ctx.Z = resultSub == 0;
                    ctx.C = left >= right;
                    ctx.V = ((int)((left ^ right) & (left ^ resultSub))) < 0;
                    ctx.R1 = resultSub;
                }
                // The store comes before the test, so the decremented count is written back on
                // both paths.
                Memory.Write32(ctx.R0 + 0x00000018U, ctx.R1);
                // A nonzero count skips the call and goes straight to the shared exit.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02074FD2U, true);
                } else {
                    Scheduler.Cycles += (CPUTiming.FetchCycles(0x02074FA0, 1, true) + CPUTiming.FetchCycles(0x02074FC0, 9, true));
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02074FD8U);
                    // R2 first holds the address of a pointer, then is reused as the multiplier
                    // 0x30 once R4 has taken the loaded value.
                    ctx.R2 = (uint)0x0219E1ECU;
                    ctx.R3 = Loads.Word(ctx.R0 + 0x0000001CU);
                    ctx.R4 = Loads.Word(ctx.R2);
                    ctx.R2 = (uint)0x30U;
                    {
                        uint left = (uint)ctx.R3;
                        uint right = (uint)ctx.R2;
                        uint resultMul = (uint)(left * right);
                        // The index from R0+0x1C times 0x30 gives the byte offset. For example,
                        // index 3 gives 0x90, so the entry is at the loaded pointer plus 0x90.
                        ctx.R2 = resultMul;
                    }
                    ctx.R1 = (uint)0x01U;
                    {
                        uint addend = (uint)ctx.R2;
                        uint resultAdd = (uint)(ctx.R4 + addend);
                        ctx.N = (int)resultAdd < 0;
                        ctx.Z = resultAdd == 0;
                        ctx.C = resultAdd < ctx.R4;
                        ctx.V = ((int)((ctx.R4 ^ resultAdd) & (addend ^ resultAdd))) < 0;
                        ctx.R2 = resultAdd;
                    }
                    // Stores 1 at offset 0x10 of the selected entry. FUN_02024848 is then entered
                    // with R0 still the object, R1 = 1, R2 = the entry address and R3 = the index.
                    Memory.Write32(ctx.R2 + 0x00000010U, ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02024848U, true);
                    ctx.R14 = 0x02074FD3U;
                    Recomp.PushActiveCall(0x02074FD2U);
                    Funcs.FUN_02024848(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074FD2U)) return;
                }
            }
            uint __sp_NxtPC;
            // If a popped address equals 0x02074FD2, this routine's own post-call point,
            // `continue` runs the exit block again and pops another frame.
            while (true) {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02074FC0, 2, true);
                {
                    uint value = (uint)0x01U;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0;
                    ctx.R0 = value;
                }
                uint __sp = ctx.R13;
                {
                    uint __sp_8 = __sp;
                    ctx.R4 = Memory.Read32(__sp_8);
                    __sp_NxtPC = Memory.Read32(__sp_8 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_8, 2, false);
                    ctx.R13 = __sp + 8U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__sp_NxtPC, (__sp_NxtPC & 0x1U) != 0U);
                    if ((__sp_NxtPC & 0xFFFFFFFEU) != __entry_r14) {
                        if ((__sp_NxtPC & 0xFFFFFFFEU) == 0x02074FD2U) continue;
                        // Any other address inside the body, from 0x02074FB6 to 0x02074FDB, cannot
                        // be entered mid-routine, so JumpError is thrown.
                        if (((__sp_NxtPC & 0xFFFFFFFEU) - 0x02074FB6U) < 0x00000026U) throw Recomp.JumpError(nameof(FUN_02074FB4), 0x02074FD4U, __sp_NxtPC);
                        uint __sp_LR0 = ctx.R14;
                        Recomp.IndirectJump(ctx, __sp_NxtPC);
                        Recomp.TailJump(ctx, __sp_LR0, __entry_r14);
                    }
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | ((__sp_NxtPC & 0x01U) << 5), 0xFF);
        }

        /// <summary>
        /// Passes R0 to FUN_020250AC and returns the original R0, kept in R4 across the call. It
        /// has the same frame, resume and exit layout as FUN_02074FA0, but with a single call.
        /// </summary>
        public static void FUN_02074FDC(RecompContext ctx) {
            Recomp.NoteEntry(0x02074FDCU);
            uint __entry_r14 = ctx.R14 & 0xFFFFFFFEU;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02074FE4U)) {
                Scheduler.Cycles += (CPUTiming.FetchCycles(0x02074FC0, 2, true) + CPUTiming.FetchCycles(0x02074FE0, 2, true));
                Recomp.NoteBlock(ctx, 0x02074FDCU);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02074FDCU);
                {
                    uint __sp = ctx.R13;
                    uint __sp_8 = __sp - 0x8U;
                    Memory.Write32(__sp_8, ctx.R4);
                    Memory.Write32(__sp_8 + 4, ctx.R14);
                    ctx.R13 = __sp - 0x00000008U;
                }
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
                {
                    uint addend = (uint)0x0U;
                    uint resultAdd = (uint)(ctx.R0 + addend);
                    ctx.N = (int)resultAdd < 0;
                    ctx.Z = resultAdd == 0;
                    ctx.C = resultAdd < ctx.R0;
                    ctx.V = ((int)((ctx.R0 ^ resultAdd) & (addend ^ resultAdd))) < 0;
                    ctx.R4 = resultAdd;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020250ACU, true);
                ctx.R14 = 0x02074FE5U;
                Recomp.PushActiveCall(0x02074FE4U);
                Funcs.FUN_020250AC(ctx);
                Recomp.PopActiveCall();
                // On a resume match at 0x02074FE4 this block is skipped, and R4 comes from the
                // state restored by the resume.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074FE4U)) return;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02074FE0, 2, true);
            {
                uint addend = (uint)0x0U;
                uint resultAdd = (uint)(ctx.R4 + addend);
                ctx.N = (int)resultAdd < 0;
                ctx.Z = resultAdd == 0;
                ctx.C = resultAdd < ctx.R4;
                ctx.V = ((int)((ctx.R4 ^ resultAdd) & (addend ^ resultAdd))) < 0;
                ctx.R0 = resultAdd;
            }
            uint __sp_NxtPC;
            {
                uint __sp = ctx.R13;
                uint __sp_8 = __sp;
                ctx.R4 = Memory.Read32(__sp_8);
                __sp_NxtPC = Memory.Read32(__sp_8 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_8, 2, false);
                ctx.R13 = __sp + 8U;
                Scheduler.Cycles += CPUTiming.JumpCycles(__sp_NxtPC, (__sp_NxtPC & 0x1U) != 0U);
                if ((__sp_NxtPC & 0xFFFFFFFEU) != __entry_r14) {
                    // The in-body range runs from 0x02074FDE to 0x02074FE7, which is 0x0A bytes.
                    if (((__sp_NxtPC & 0xFFFFFFFEU) - 0x02074FDEU) < 0x0000000AU) throw Recomp.JumpError(nameof(FUN_02074FDC), 0x02074FE6U, __sp_NxtPC);
                    uint __sp_LR0 = ctx.R14;
                    Recomp.IndirectJump(ctx, __sp_NxtPC);
                    Recomp.TailJump(ctx, __sp_LR0, __entry_r14);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | ((__sp_NxtPC & 0x01U) << 5), 0xFF);
        }

        /// <summary>
        /// Calls FUN_0201AC5C with R0 = 0x0219E2D8, R1 = 2, R2 = 0xA0 and R3 = 0x0202E041, then
        /// returns whatever FUN_0201AC5C left in R0. The frame saves R3 and LR, so the epilogue
        /// restores the caller's R3.
        /// </summary>
        public static void FUN_02074FE8(RecompContext ctx) {
            Recomp.NoteEntry(0x02074FE8U);
            uint __entry_r14 = ctx.R14 & 0xFFFFFFFEU;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02074FF6U)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02074FE0, 7, true);
                Recomp.NoteBlock(ctx, 0x02074FE8U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02074FE8U);
                {
                    uint __sp = ctx.R13;
                    uint __sp_8 = __sp - 0x8U;
                    Memory.Write32(__sp_8, ctx.R3);
                    Memory.Write32(__sp_8 + 4, ctx.R14);
                    ctx.R13 = __sp - 0x00000008U;
                }
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
                // Each constant load adds a word read from its literal address before the register
                // is set.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02074FF8U);
                ctx.R0 = (uint)0x0219E2D8U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02074FFCU);
                ctx.R3 = (uint)0x0202E041U;
                ctx.R1 = (uint)0x02U;
                ctx.R2 = (uint)0xA0U;
                // Sets flags as a flag-setting move of 0xA0 would, leaving Z and N false.
                ctx.Z = ctx.R2 == 0x00000000U;
                ctx.N = ((int)(ctx.R2)) < 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AC5CU, true);
                ctx.R14 = 0x02074FF7U;
                Recomp.PushActiveCall(0x02074FF6U);
                Funcs.FUN_0201AC5C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02074FF6U)) return;
            }
            // Only R3 and the return address come off the stack here, and R0 is left as the callee
            // set it.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02074FE0, 1, true);
            uint __sp_NxtPC;
            {
                uint __sp = ctx.R13;
                {
                    uint __sp_8 = __sp;
                    ctx.R3 = Memory.Read32(__sp_8);
                    __sp_NxtPC = Memory.Read32(__sp_8 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_8, 2, false);
                    ctx.R13 = __sp + 8U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__sp_NxtPC, (__sp_NxtPC & 0x1U) != 0U);
                    if ((__sp_NxtPC & 0xFFFFFFFEU) != __entry_r14) {
                        // Targets from 0x02074FEA to 0x02074FFF lie inside this routine and raise
                        // JumpError.
                        if (((__sp_NxtPC & 0xFFFFFFFEU) - 0x02074FEAU) < 0x00000016U) throw Recomp.JumpError(nameof(FUN_02074FE8), 0x02074FF6U, __sp_NxtPC);
                        uint __sp_LR0 = ctx.R14;
                        Recomp.IndirectJump(ctx, __sp_NxtPC);
                        Recomp.TailJump(ctx, __sp_LR0, __entry_r14);
                    }
                }
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | ((__sp_NxtPC & 0x01U) << 5), 0xFF);
        }

        /// <summary>
        /// A leaf routine that zeroes the words at offsets 4, 8, 0xC, 0x10 and 0x14 of the object
        /// at R0, then stores 0x02102398 at offset 0. It makes no calls, so it builds no stack
        /// frame and has no resume checks.
        /// </summary>
        public static void FUN_02075000(RecompContext ctx) {
            Recomp.NoteEntry(0x02075000U);
            uint __entry_r14 = ctx.R14 & 0xFFFFFFFEU;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02075000, 9, true);
            Recomp.NoteBlock(ctx, 0x02075000U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02075000U);
            {
                uint value = (uint)0x00U;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R1 = value;
            }
            // R1 is zero for all five stores. It is loaded with the constant only after the last
            // of them.
            Memory.Write32(ctx.R0 + 0x00000004U, ctx.R1);
            Memory.Write32(ctx.R0 + 0x0000000CU, ctx.R1);
            Memory.Write32(ctx.R0 + 0x00000008U, ctx.R1);
            Memory.Write32(ctx.R0 + 0x00000014U, ctx.R1);
            Memory.Write32(ctx.R0 + 0x00000010U, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02075014U);
            ctx.R1 = (uint)0x02102398U;
            Memory.Write32(ctx.R0, ctx.R1);
            // The return address is taken directly from R14 because no frame was pushed. It equals
            // the entry LR unless bit 0 differs.
            uint __lr_NxtPC = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__lr_NxtPC, (__lr_NxtPC & 0x1U) != 0U);
            if ((__lr_NxtPC & 0xFFFFFFFEU) != __entry_r14) {
                // Targets from 0x02075002 to 0x02075017 are inside this routine and raise
                // JumpError.
                if (((__lr_NxtPC & 0xFFFFFFFEU) - 0x02075002U) < 0x00000016U) throw Recomp.JumpError(nameof(FUN_02075000), 0x02075010U, __lr_NxtPC);
                uint __lr_LR0 = ctx.R14;
                Recomp.IndirectJump(ctx, __lr_NxtPC);
                Recomp.TailJump(ctx, __lr_LR0, __entry_r14);
            }
            // The Thumb bit comes from R14 here, since there is no popped address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | ((ctx.R14 & 0x01U) << 5), 0xFF);
        }
    }
}
