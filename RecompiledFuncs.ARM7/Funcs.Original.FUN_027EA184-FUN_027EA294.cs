/*
 * Recompiled ARM7 routines that share one RecompContext register file, add to Scheduler.Cycles per
 * block and poll for due events. FUN_027EA184 checks a count in R0 (at most 32) against halfwords
 * reached through a pointer stored at 0x027EA290. It then chains through counted loops: paired
 * FUN_027EB898/FUN_027EB86C calls for the first R0 indices, zero-value calls up to index 32, and
 * an optional second paired loop. Counters and bases stay in R4–R10 across these tail-chained
 * methods, which share one 32-byte stack frame that the exit block releases. FUN_027EA294 accepts
 * R0 from 10 to 1000 and stores it.
 */
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.CPUTiming;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;
using Scheduler = NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {

public static partial class Original {
    /// <summary>
    /// Ends with R0 = 5 when the count in R0 exceeds 32. Ends with R0 = 6 when the mode check
    /// passes but the halfword at R4+30 differs from the count. Otherwise it runs the loops and
    /// ends with 0. R1 is the first value passed to FUN_027EB898 and advances by one per index.
    /// </summary>
    public static void FUN_027EA184(RecompContext ctx) {
        NoteEntry(0x027EA184);
        // Return address with bit 0 cleared, handed to TailJump after each tail block.
        var __lr = ctx.R14 & ~1u;
        unchecked {
            // A pending resume at 0x027EA1E4 skips the frame push and every check and goes
            // straight to the loop setup at the end.
            if (!HasPendingResume || !TakePendingResume(0x027EA1E4U)) {
                // Charges the entry block and runs due scheduler events before any register or
                // memory change.
                Scheduler.Cycles += 62;
                NoteBlock(ctx, 0x027EA184);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x027EA184);
                }
                {
                    // Saves R4–R10 and LR as one 32-byte block below SP, lowest register at the
                    // lowest address, then lowers SP. Every exit block reads the same eight words
                    // back in this order. SequentialSaving is subtracted to credit cycles for the
                    // multi-word store.
                    var __sp = ctx.R13;
                    Write32(__sp - 32, ctx.R4);
                    Write32(__sp - 32 + 4, ctx.R5);
                    Write32(__sp - 32 + 8, ctx.R6);
                    Write32(__sp - 32 + 12, ctx.R7);
                    Write32(__sp - 32 + 16, ctx.R8);
                    Write32(__sp - 32 + 20, ctx.R9);
                    Write32(__sp - 32 + 24, ctx.R10);
                    Write32(__sp - 32 + 28, ctx.R14);
                    Scheduler.Cycles -= SequentialSaving(__sp - 32, 8);
                    ctx.R13 = __sp - 32;
                }
                // The word at 0x027EA290 holds an address, and the word at that address is the
                // base pointer. R4 becomes base + 0x344, the structure that every later halfword
                // access here uses.
                ctx.R2 = Word(0x027EA290u);
                ctx.R8 = ctx.R0;
                ctx.R2 = Word(ctx.R2);
                ctx.R9 = 0x00000000u;
                {
                    // Unsigned compare of the count with 32, where C && !Z means count > 32.
                    // Example: 40 gives 40 - 32 = 8, C set and Z clear, so 5 is returned; 32 sets
                    // Z and passes.
                    uint v1 = ctx.R8;
                    uint v2 = 32u;
                    uint v3 = (uint)((int)v1 - (int)v2);
                    ctx.N = (int)((int)v3) < 0;
                    ctx.Z = ((v3) == 0);
                    ctx.C = v1 >= v2;
                    ctx.V = (int)((v1 ^ v2) & (v1 ^ (v3))) < 0;
                }
                ctx.R7 = ctx.R1;
                ctx.R4 = ctx.R2 + 0x344;
                // R6 = 0 disables the second copy loop unless the halfword at R4+146 turns out
                // nonzero below.
                ctx.R6 = ctx.R9;
                if (ctx.C && ctx.Z == false) {
                    ctx.R0 = 0x5;
                }
                // Error exit: static_2_027EA288 restores the saved registers and returns with R0
                // still 5.
                if (ctx.C && ctx.Z == false) {
                    Scheduler.Cycles += 22;
                    {
                        var __lr2 = ctx.R14;
                        Funcs.static_2_027EA288(ctx);
                        TailJump(ctx, __lr2, __lr);
                        return;
                    }
                }
                else {
                    Scheduler.Cycles += 26;
                    // The count and R4+146 are checked only when the halfword at R4+8 equals 0x40
                    // and the halfword at base + 0x300 + 46 equals 1. Any other combination leaves
                    // Z clear and goes straight to the loops with R6 = 0.
                    ctx.R0 = Halfword(ctx.R4 + 8);
                    {
                        uint v4 = ctx.R0;
                        uint v5 = 0x00000040u;
                        uint v6 = (uint)((int)v4 - (int)v5);
                        ctx.N = (int)((int)v6) < 0;
                        ctx.Z = ((v6) == 0);
                        ctx.C = v4 >= v5;
                        ctx.V = (int)((v4 ^ v5) & (v4 ^ (v6))) < 0;
                    }
                    if (ctx.Z) {
                        ctx.R0 = ctx.R2 + 0x300;
                    }
                    if (ctx.Z) {
                        Scheduler.Cycles += 2;
                        ctx.R0 = Halfword(ctx.R0 + 46);
                    }
                    if (ctx.Z) {
                        uint v7 = ctx.R0;
                        uint v8 = 0x00000001u;
                        uint v9 = (uint)((int)v7 - (int)v8);
                        ctx.N = (int)((int)v9) < 0;
                        ctx.Z = ((v9) == 0);
                        ctx.C = v7 >= v8;
                        ctx.V = (int)((v7 ^ v8) & (v7 ^ (v9))) < 0;
                    }
                    if (ctx.Z == false) {
                        Scheduler.Cycles += 22;
                    }
                    else {
                        Scheduler.Cycles += 18;
                        // The count must equal the halfword at R4+30, the slot the fill step
                        // writes the count back to. A mismatch returns 6 through
                        // static_2_027EA288.
                        ctx.R0 = Halfword(ctx.R4 + 30);
                        {
                            uint v10 = ctx.R0;
                            uint v11 = ctx.R8;
                            uint v12 = (uint)((int)v10 - (int)v11);
                            ctx.N = (int)((int)v12) < 0;
                            ctx.Z = ((v12) == 0);
                            ctx.C = v10 >= v11;
                            ctx.V = (int)((v10 ^ v11) & (v10 ^ (v12))) < 0;
                        }
                        if (ctx.Z == false) {
                            ctx.R0 = 0x6;
                        }
                        if (ctx.Z == false) {
                            Scheduler.Cycles += 22;
                            {
                                var __lr3 = ctx.R14;
                                Funcs.static_2_027EA288(ctx);
                                TailJump(ctx, __lr3, __lr);
                                return;
                            }
                        }
                        else {
                            Scheduler.Cycles += 14;
                            // A nonzero halfword here sets R6 = 1, enabling the second loop, which
                            // later uses the same value as a destination offset.
                            ctx.R0 = Halfword(ctx.R4 + 146);
                            {
                                uint v13 = ctx.R0;
                                uint v14 = 0x00000000u;
                                uint v15 = (uint)((int)v13 - (int)v14);
                                ctx.N = (int)((int)v15) < 0;
                                ctx.Z = ((v15) == 0);
                                ctx.C = v13 >= v14;
                                ctx.V = (int)((v13 ^ v14) & (v13 ^ (v15))) < 0;
                            }
                            if (ctx.Z == false) {
                                ctx.R6 = 0x1;
                            }
                        }
                    }
                }
            }
            // Loop setup, reached by the normal path and by the resume at 0x027EA1E4. R5 is the
            // index from 0, and R10 = R4+32 is the destination base for the first loop.
            Scheduler.Cycles += 12;
            ctx.R5 = 0x00000000u;
            ctx.R10 = ctx.R4 + 32;
            Scheduler.Cycles += 22;
            {
                var __lr4 = ctx.R14;
                // Enters the first loop test; the test and its body call each other until R5
                // reaches the count.
                Funcs.FUN_027EA20C(ctx);
                TailJump(ctx, __lr4, __lr);
            }
        }
    }
    /// <summary>
    /// First loop body. Passes R7 to FUN_027EB898, then passes its returned R0 as R1, with address
    /// R10+R5, to FUN_027EB86C, and advances R7 and R5. Example: count 3 with R7 = S gives the
    /// pairs (S, R10+0), (S+1, R10+1) and (S+2, R10+2).
    /// </summary>
    public static void static_2_027EA1F0(RecompContext ctx) {
        NoteEntry(0x027EA1F0);
        // A pending resume at either return address jumps past the call that was in progress,
        // skipping this block's cycle charge and event check.
        if (HasPendingResume) {
            if (TakePendingResume(0x027EA1F8U)) {
                goto label_027EA1F8;
            }
            if (TakePendingResume(0x027EA204U)) {
                goto label_027EA204;
            }
        }
        Scheduler.Cycles += 8;
        NoteBlock(ctx, 0x027EA1F0);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            HandleEvents(ctx, 0x027EA1F0);
        }
        ctx.R0 = ctx.R7;
        Scheduler.Cycles += 22;
        // The return address goes into LR and is recorded with PushActiveCall for the duration of
        // the call.
        ctx.R14 = 0x027EA1F8u;
        PushActiveCall(0x027EA1F8U);
        Funcs.FUN_027EB898(ctx);
        PopActiveCall();
        // If unwinding is in progress and TryResumeAt does not accept this address, the method
        // returns at once, skipping the rest of the body and the loop test.
        if (IsUnwinding && !TryResumeAt(0x027EA1F8U)) {
            return;
        }
    label_027EA1F8:

        Scheduler.Cycles += 12;
        ctx.R1 = ctx.R0;
        ctx.R0 = ctx.R10 + ctx.R5;
        Scheduler.Cycles += 22;
        ctx.R14 = 0x027EA204u;
        PushActiveCall(0x027EA204U);
        Funcs.FUN_027EB86C(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x027EA204U)) {
            return;
        }
    label_027EA204:

        Scheduler.Cycles += 8;
        ctx.R7 = ctx.R7 + 0x1;
        ctx.R5 = ctx.R5 + 0x1;
        // A plain call back into the loop test, not a TailJump, so every iteration nests one more
        // C# frame.
        Funcs.FUN_027EA20C(ctx);
    }
    /// <summary>
    /// First loop test, which runs the body while R5 &lt; R8 unsigned (C clear). Once R5 reaches
    /// the count, it sets R7 = R4+32 and moves to the fill loop with R5 unchanged, so filling
    /// starts right after the last copied index. A count of 0 runs the body zero times.
    /// </summary>
    public static void FUN_027EA20C(RecompContext ctx) {
        NoteEntry(0x027EA20C);
        var __lr = ctx.R14 & ~1u;
        Scheduler.Cycles += 8;
        NoteBlock(ctx, 0x027EA20C);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            HandleEvents(ctx, 0x027EA20C);
        }
        {
            uint v16 = ctx.R5;
            uint v17 = ctx.R8;
            uint v18 = (uint)((int)v16 - (int)v17);
            ctx.N = (int)((int)v18) < 0;
            ctx.Z = ((v18) == 0);
            ctx.C = v16 >= v17;
            ctx.V = (int)((v16 ^ v17) & (v16 ^ (v18))) < 0;
        }
        if (ctx.C == false) {
            Scheduler.Cycles += 22;
            {
                var __lr5 = ctx.R14;
                Funcs.static_2_027EA1F0(ctx);
                TailJump(ctx, __lr5, __lr);
            }
        }
        else {
            Scheduler.Cycles += 8;
            ctx.R7 = ctx.R4 + 32;
            Scheduler.Cycles += 22;
            {
                var __lr6 = ctx.R14;
                Funcs.FUN_027EA22C(ctx);
                TailJump(ctx, __lr6, __lr);
            }
        }
    }
    /// <summary>
    /// Fill body: calls FUN_027EB86C with address R7+R5 and R1 = R9, which the entry block set to 0
    /// and nothing changes, then advances R5.
    /// </summary>
    public static void static_2_027EA21C(RecompContext ctx) {
        NoteEntry(0x027EA21C);
        if (HasPendingResume && TakePendingResume(0x027EA228U)) {
            goto label_027EA228;
        }
        Scheduler.Cycles += 12;
        NoteBlock(ctx, 0x027EA21C);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            HandleEvents(ctx, 0x027EA21C);
        }
        ctx.R1 = ctx.R9;
        ctx.R0 = ctx.R7 + ctx.R5;
        Scheduler.Cycles += 22;
        ctx.R14 = 0x027EA228u;
        PushActiveCall(0x027EA228U);
        Funcs.FUN_027EB86C(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x027EA228U)) {
            return;
        }
    label_027EA228:

        Scheduler.Cycles += 4;
        ctx.R5 = ctx.R5 + 0x1;
        Funcs.FUN_027EA22C(ctx);
    }
    /// <summary>
    /// Fill loop test, which runs the body until R5 reaches 32, so a count of 32 runs it zero
    /// times. Example: count 5 fills indices 5 through 31, 27 calls.
    /// </summary>
    public static void FUN_027EA22C(RecompContext ctx) {
        NoteEntry(0x027EA22C);
        var __lr = ctx.R14 & ~1u;
        Scheduler.Cycles += 8;
        NoteBlock(ctx, 0x027EA22C);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            HandleEvents(ctx, 0x027EA22C);
        }
        {
            uint v19 = ctx.R5;
            uint v20 = 0x00000020u;
            uint v21 = (uint)((int)v19 - (int)v20);
            ctx.N = (int)((int)v21) < 0;
            ctx.Z = ((v21) == 0);
            ctx.C = v19 >= v20;
            ctx.V = (int)((v19 ^ v20) & (v19 ^ (v21))) < 0;
        }
        if (ctx.C == false) {
            Scheduler.Cycles += 22;
            {
                var __lr7 = ctx.R14;
                Funcs.static_2_027EA21C(ctx);
                TailJump(ctx, __lr7, __lr);
            }
        }
        else {
            // Stores the count's low 16 bits at R4+30, the value that the entry's mode check
            // compares with on a later call.
            Scheduler.Cycles += 26;
            Write16(ctx.R4 + 30, (ushort)ctx.R8);
            {
                uint v22 = ctx.R6;
                uint v23 = 0x00000000u;
                uint v24 = (uint)((int)v22 - (int)v23);
                ctx.N = (int)((int)v24) < 0;
                ctx.Z = ((v24) == 0);
                ctx.C = v22 >= v23;
                ctx.V = (int)((v22 ^ v23) & (v22 ^ (v24))) < 0;
            }
            // With R6 == 0, the routine ends here with R0 = 0 through static_2_027EA284.
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                {
                    var __lr8 = ctx.R14;
                    Funcs.static_2_027EA284(ctx);
                    TailJump(ctx, __lr8, __lr);
                }
            }
            else {
                // Second loop setup. The source becomes R4+32, the area written above. The
                // destination is the word at base + 1196, plus 0x26, plus the halfword at R4+146,
                // with base re-read through 0x027EA290. R5 restarts at 0.
                Scheduler.Cycles += 44;
                ctx.R1 = Word(0x027EA290u);
                ctx.R0 = Halfword(ctx.R4 + 146);
                ctx.R1 = Word(ctx.R1);
                ctx.R5 = 0x00000000u;
                ctx.R1 = Word(ctx.R1 + 1196);
                // R4 advances only after the read of R4+146 above, so that offset comes from the
                // same structure the entry checked.
                ctx.R4 = ctx.R4 + 32;
                ctx.R1 = ctx.R1 + 0x26;
                ctx.R6 = ctx.R1 + ctx.R0;
                Scheduler.Cycles += 22;
                {
                    var __lr9 = ctx.R14;
                    Funcs.FUN_027EA27C(ctx);
                    TailJump(ctx, __lr9, __lr);
                }
            }
        }
    }
    /// <summary>
    /// Second loop body: passes R4+R5 to FUN_027EB898, then passes its returned R0 as R1, with
    /// address R6+R5, to FUN_027EB86C, and advances R5. Resume and unwind handling match the first
    /// loop body.
    /// </summary>
    public static void static_2_027EA264(RecompContext ctx) {
        NoteEntry(0x027EA264);
        if (HasPendingResume) {
            if (TakePendingResume(0x027EA26CU)) {
                goto label_027EA26C;
            }
            if (TakePendingResume(0x027EA278U)) {
                goto label_027EA278;
            }
        }
        Scheduler.Cycles += 8;
        NoteBlock(ctx, 0x027EA264);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            HandleEvents(ctx, 0x027EA264);
        }
        ctx.R0 = ctx.R4 + ctx.R5;
        Scheduler.Cycles += 22;
        ctx.R14 = 0x027EA26Cu;
        PushActiveCall(0x027EA26CU);
        Funcs.FUN_027EB898(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x027EA26CU)) {
            return;
        }
    label_027EA26C:

        Scheduler.Cycles += 12;
        ctx.R1 = ctx.R0;
        ctx.R0 = ctx.R6 + ctx.R5;
        Scheduler.Cycles += 22;
        ctx.R14 = 0x027EA278u;
        PushActiveCall(0x027EA278U);
        Funcs.FUN_027EB86C(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x027EA278U)) {
            return;
        }
    label_027EA278:

        Scheduler.Cycles += 4;
        ctx.R5 = ctx.R5 + 0x1;
        Funcs.FUN_027EA27C(ctx);
    }
    /// <summary>
    /// Second loop test: runs the body while R5 &lt; count, then returns 0 after restoring the
    /// frame saved on entry.
    /// </summary>
    public static void FUN_027EA27C(RecompContext ctx) {
        NoteEntry(0x027EA27C);
        var __lr = ctx.R14 & ~1u;
        Scheduler.Cycles += 8;
        NoteBlock(ctx, 0x027EA27C);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            HandleEvents(ctx, 0x027EA27C);
        }
        {
            uint v25 = ctx.R5;
            uint v26 = ctx.R8;
            uint v27 = (uint)((int)v25 - (int)v26);
            ctx.N = (int)((int)v27) < 0;
            ctx.Z = ((v27) == 0);
            ctx.C = v25 >= v26;
            ctx.V = (int)((v25 ^ v26) & (v25 ^ (v27))) < 0;
        }
        if (ctx.C == false) {
            Scheduler.Cycles += 22;
            {
                var __lr10 = ctx.R14;
                Funcs.static_2_027EA264(ctx);
                TailJump(ctx, __lr10, __lr);
            }
        }
        else {
            Scheduler.Cycles += 14;
            ctx.R0 = 0x00000000u;
            {
                var __sp = ctx.R13;
                ctx.R4 = Read32(__sp);
                ctx.R5 = Read32(__sp + 4);
                ctx.R6 = Read32(__sp + 8);
                ctx.R7 = Read32(__sp + 12);
                ctx.R8 = Read32(__sp + 16);
                ctx.R9 = Read32(__sp + 20);
                ctx.R10 = Read32(__sp + 24);
                ctx.R14 = Read32(__sp + 28);
                Scheduler.Cycles -= SequentialSaving(__sp, 8);
                ctx.R13 = __sp + 32;
            }
            // The popped LR is the return target. A match with this method's incoming LR, ignoring
            // bit 0, is a normal return that falls through to the CPSR update.
            var __target = ctx.R14;
            Scheduler.Cycles += JumpCycles(__target, (__target & 1) != 0);
            if ((__target & ~1u) != __lr) {
                // The unsigned subtraction makes this a single range check. Only targets from
                // 0x027EA27E to 0x027EA28F raise JumpError, because lower addresses wrap to huge
                // values; any other target goes through IndirectJump.
                if ((__target & ~1u) - 0x027EA27Eu <= 17) {
                    throw JumpError("FUN_027EA27C", 0x027EA28C, __target);
                }
                {
                    var __lr11 = ctx.R14;
                    IndirectJump(ctx, __target);
                    TailJump(ctx, __lr11, __lr);
                }
            }
            // Clears CPSR bit 5, the Thumb state bit, and sets it from bit 0 of the return
            // address, so an odd return address continues in Thumb state.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }
    }
    /// <summary>
    /// Exit with R0 = 0 when the second loop is disabled. It uses the same frame restore and return
    /// checks as the other exits, with its own range of 0x027EA286 to 0x027EA28F.
    /// </summary>
    public static void static_2_027EA284(RecompContext ctx) {
        NoteEntry(0x027EA284);
        var __lr = ctx.R14 & ~1u;
        Scheduler.Cycles += 14;
        NoteBlock(ctx, 0x027EA284);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            HandleEvents(ctx, 0x027EA284);
        }
        ctx.R0 = 0x00000000u;
        {
            var __sp = ctx.R13;
            ctx.R4 = Read32(__sp);
            ctx.R5 = Read32(__sp + 4);
            ctx.R6 = Read32(__sp + 8);
            ctx.R7 = Read32(__sp + 12);
            ctx.R8 = Read32(__sp + 16);
            ctx.R9 = Read32(__sp + 20);
            ctx.R10 = Read32(__sp + 24);
            ctx.R14 = Read32(__sp + 28);
            Scheduler.Cycles -= SequentialSaving(__sp, 8);
            ctx.R13 = __sp + 32;
        }
        var __target = ctx.R14;
        Scheduler.Cycles += JumpCycles(__target, (__target & 1) != 0);
        if ((__target & ~1u) != __lr) {
            if ((__target & ~1u) - 0x027EA286u <= 9) {
                throw JumpError("static_2_027EA284", 0x027EA28C, __target);
            }
            {
                var __lr12 = ctx.R14;
                IndirectJump(ctx, __target);
                TailJump(ctx, __lr12, __lr);
            }
        }
        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
    }
    /// <summary>
    /// Error exit shared by results 5 and 6. It restores registers without touching R0, so the code
    /// set by the calling block is what returns.
    /// </summary>
    public static void static_2_027EA288(RecompContext ctx) {
        NoteEntry(0x027EA288);
        var __lr = ctx.R14 & ~1u;
        Scheduler.Cycles += 10;
        NoteBlock(ctx, 0x027EA288);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            HandleEvents(ctx, 0x027EA288);
        }
        {
            var __sp = ctx.R13;
            ctx.R4 = Read32(__sp);
            ctx.R5 = Read32(__sp + 4);
            ctx.R6 = Read32(__sp + 8);
            ctx.R7 = Read32(__sp + 12);
            ctx.R8 = Read32(__sp + 16);
            ctx.R9 = Read32(__sp + 20);
            ctx.R10 = Read32(__sp + 24);
            ctx.R14 = Read32(__sp + 28);
            Scheduler.Cycles -= SequentialSaving(__sp, 8);
            ctx.R13 = __sp + 32;
        }
        var __target = ctx.R14;
        Scheduler.Cycles += JumpCycles(__target, (__target & 1) != 0);
        if ((__target & ~1u) != __lr) {
            if ((__target & ~1u) - 0x027EA28Au <= 5) {
                throw JumpError("static_2_027EA288", 0x027EA28C, __target);
            }
            {
                var __lr13 = ctx.R14;
                IndirectJump(ctx, __target);
                TailJump(ctx, __lr13, __lr);
            }
        }
        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
    }
    /// <summary>
    /// Accepts R0 in the unsigned range 10 to 1000 and returns 5 otherwise, without storing. An
    /// accepted value is stored as a halfword at base + 0x300 + 178 and at the address held at
    /// 0x027EA2E8; base is the word at the address held at 0x027EA2E4. It then calls FUN_027EA9BC
    /// with the halfword at base + 0x300 + 56 and returns 0.
    /// </summary>
    public static void FUN_027EA294(RecompContext ctx) {
        NoteEntry(0x027EA294);
        var __lr = ctx.R14 & ~1u;
        // Resume points cover both range outcomes and both points after FUN_027EA9BC; resuming at
        // 0x027EA2DC goes straight to the frame pop.
        if (HasPendingResume) {
            if (TakePendingResume(0x027EA2A8U)) {
                goto label_027EA2A8;
            }
            if (TakePendingResume(0x027EA2B0U)) {
                goto label_027EA2B0;
            }
            if (TakePendingResume(0x027EA2D8U)) {
                goto label_027EA2D8;
            }
            if (TakePendingResume(0x027EA2DCU)) {
                goto label_027EA2DC;
            }
        }
        Scheduler.Cycles += 26;
        NoteBlock(ctx, 0x027EA294);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            HandleEvents(ctx, 0x027EA294);
        }
        {
            // Pushes R3 and LR as an 8-byte frame that the pop at label_027EA2DC reads back.
            var __sp2 = ctx.R13;
            Write32(__sp2 - 8, ctx.R3);
            Write32(__sp2 - 8 + 4, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(__sp2 - 8, 2);
            ctx.R13 = __sp2 - 8;
        }
        {
            // Below 10 (C clear), control falls into the 5 result. Example: R0 = 9 leaves no
            // carry, so label_027EA2A8 returns 5.
            uint v28 = ctx.R0;
            uint v29 = 0x0000000Au;
            uint v30 = (uint)((int)v28 - (int)v29);
            ctx.N = (int)((int)v30) < 0;
            ctx.Z = ((v30) == 0);
            ctx.C = v28 >= v29;
            ctx.V = (int)((v28 ^ v29) & (v28 ^ (v30))) < 0;
        }
        if (ctx.C == false) {
            Scheduler.Cycles += 22;
        }
        else {
            Scheduler.Cycles += 8;
            {
                uint v31 = ctx.R0;
                uint v32 = 0x000003E8u;
                uint v33 = (uint)((int)v31 - (int)v32);
                ctx.N = (int)((int)v33) < 0;
                ctx.Z = ((v33) == 0);
                ctx.C = v31 >= v32;
                ctx.V = (int)((v31 ^ v32) & (v31 ^ (v33))) < 0;
            }
            // Lower-or-same, so R0 <= 1000 takes the store path. Example: 1000 sets Z and is
            // accepted, while 1001 sets C with Z clear and falls into the 5 result.
            if (ctx.C == false || ctx.Z) {
                Scheduler.Cycles += 22;
                goto label_027EA2B0;
            }
        }
    label_027EA2A8:

        Scheduler.Cycles += 8;
        ctx.R0 = 0x00000005u;
        Scheduler.Cycles += 22;
        goto label_027EA2DC;
    label_027EA2B0:

        Scheduler.Cycles += 78;
        // R3 keeps the address of the base pointer, so base is read twice: once for the first
        // store and again after both stores for the halfword passed to FUN_027EA9BC.
        ctx.R3 = Word(0x027EA2E4u);
        ctx.R2 = Word(0x027EA2E8u);
        ctx.R1 = Word(ctx.R3);
        ctx.R1 = ctx.R1 + 0x300;
        // Only the low 16 bits of R0 are stored, and every accepted value up to 1000 fits without
        // loss.
        Write16(ctx.R1 + 178, (ushort)ctx.R0);
        Write16(ctx.R2, (ushort)ctx.R0);
        ctx.R0 = Word(ctx.R3);
        ctx.R0 = ctx.R0 + 0x300;
        ctx.R0 = Halfword(ctx.R0 + 56);
        Scheduler.Cycles += 22;
        ctx.R14 = 0x027EA2D8u;
        PushActiveCall(0x027EA2D8U);
        Funcs.FUN_027EA9BC(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x027EA2D8U)) {
            return;
        }
    label_027EA2D8:

        Scheduler.Cycles += 4;
        // Success result, set after FUN_027EA9BC returns, so any R0 that call produced is dropped.
        ctx.R0 = 0x00000000u;
    label_027EA2DC:

        uint __target;
        // Pops R3 and LR and compares the target with the incoming LR. Targets on the two range
        // labels in this method continue there, and 0x027EA2DC repeats the pop. Other targets from
        // 0x027EA296 to 0x027EA2E3 raise JumpError, and the rest go through IndirectJump.
        do {
            Scheduler.Cycles += 10;
            {
                var __sp = ctx.R13;
                ctx.R3 = Read32(__sp);
                ctx.R14 = Read32(__sp + 4);
                Scheduler.Cycles -= SequentialSaving(__sp, 2);
                ctx.R13 = __sp + 8;
            }
            __target = ctx.R14;
            Scheduler.Cycles += JumpCycles(__target, (__target & 1) != 0);
            if ((__target & ~1u) == __lr) {
                goto label_027EA2C8;
            }
            switch (__target & ~1u) {
            case 0x027EA2A8:
                goto label_027EA2A8;
            case 0x027EA2B0:
                goto label_027EA2B0;
            }
        } while ((__target & ~1u) == 0x027EA2DCu);
        if ((__target & ~1u) - 0x027EA296u <= 77) {
            throw JumpError("FUN_027EA294", 0x027EA2E0, __target);
        }
        {
            var __lr14 = ctx.R14;
            IndirectJump(ctx, __target);
            TailJump(ctx, __lr14, __lr);
        }
    // Normal return: sets the CPSR Thumb bit from bit 0 of the restored LR.
    label_027EA2C8:

        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
    }
}

}
