/*
 * Two routines that share one structure at 0x02115DA0 and save callee registers on the emulated
 * stack. FUN_02009BA0 takes a value in R0 and a flag in R1. When the flag is nonzero, it stores
 * the value at offset 0x4E8 and sets bit 0x8 of the word at offset 4, between two calls on the
 * block at offset 0x28. When the flag is zero, it calls the value indirectly with the base, then
 * calls FUN_02009C90, and returns 1 or 0 from a test through the structure's first word.
 * FUN_02009BF4 loops: it waits for bit 0x8 at offset 4, then calls FUN_02009BA0 with the stored
 * value and a zero flag. Blocks charge simulated cycles to Scheduler.Cycles, and each call is
 * followed by an unwinding check that either returns or continues at the label for the resume
 * address.
 */
using System.Runtime.CompilerServices;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// R0 on entry is a value that is both stored in the structure and used as an indirect call
        /// target, and R1 is the flag that chooses the path; R0 on exit is 1 or 0. The base stays
        /// in R4, the value in R5 and the flag in R6 across the calls, which relies on callees
        /// preserving R4 to R6 as the ARM calling convention requires.
        /// </summary>
        public static void FUN_02009BA0(LibRecomp.RecompContext ctx)
    {
        NoteEntry(0x02009BA0);

        // The Thumb bit is cleared so the popped return address can be compared with this one
        // whatever the state; an exit that pops a different address goes through the switch
        // instead of a plain return.
        var __savedReturn = ctx.R14 &~ 1u;
        // When an unwind is being resumed, control jumps straight to the label whose address
        // matches, so the prologue's pushes and cycle charges are not repeated.
        if (HasPendingResume)
        {
            if (TakePendingResume(0x02009BB4)) goto L_02009BB4;
            if (TakePendingResume(0x02009BC8)) goto L_02009BC8;
            if (TakePendingResume(0x02009BCA)) goto L_02009BCA;
            if (TakePendingResume(0x02009BCE)) goto L_02009BCE;
            if (TakePendingResume(0x02009BD4)) goto L_02009BD4;
            if (TakePendingResume(0x02009BDC)) goto L_02009BDC;
            if (TakePendingResume(0x02009BE8)) goto L_02009BE8;
        }

        // Charges the fetch cost of the first block, then lets scheduler events run once the cycle
        // count reaches NextEvent, before any register changes.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02009BA0, 5, true);

        NoteBlock(ctx, 0x02009BA0);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
            HandleEvents(ctx, 0x02009BA0);

        var tmp_R13_3 = ctx.R13;
        // Pushes R4, R5, R6 and R14 as a 16-byte frame, lowest register at the lowest address, in
        // the same order every exit reads them back; R13 is lowered only after all four writes.
        var tmp_R13_0 = (uint)(ctx.R13 - 0x10);
        Memory.Write32(tmp_R13_0, ctx.R4);
        Memory.Write32((tmp_R13_0 + 4), ctx.R5);
        Memory.Write32((tmp_R13_0 + 8), ctx.R6);
        Memory.Write32((tmp_R13_0 + 12), ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_R13_0, 4, true);
        ctx.R13 = (uint)(tmp_R13_3 - 0x10);
        ctx.R5 = ctx.R0;
        ctx.R6 = ctx.R1;
        // Z records whether the flag is zero and decides the branch below; loading the constant
        // does not change it.
        ctx.Z = (ctx.R6 == 0);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009BEC);
        // Base of the shared structure; the cycle charge above is for reading this literal from
        // 0x02009BEC.
        ctx.R4 = (uint)0x02115DA0; // 34692512
        if (ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02009BCA, true);
            goto L_02009BCA;
        }

        Scheduler.Cycles += CPUTiming.FetchCycles(0x02009BA0, 5, true);
        ctx.R0 = ctx.R4;
        // First call gets R0 = base + 0x28 and R1 = word at base + 8. Flags mirror an ADDS: for
        // base 0x02115DA0 the sum is 0x02115DC8, so N, Z, C and V are all clear.
        ctx.R1 = Loads.Word((uint)(ctx.R4 + 8));
        var tmp_R0_4 = ctx.R0;
        var tmp_R0_1 = (((uint)(ctx.R0 + 0x28)));
        ctx.N = (int)(tmp_R0_1) < 0; ctx.Z = (tmp_R0_1) == 0; ctx.C = tmp_R0_1 < tmp_R0_4; ctx.V = (int)((tmp_R0_4 ^ tmp_R0_1) & (0x28 ^ tmp_R0_1)) < 0; ctx.R0 = tmp_R0_1;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02003524, true);
        // The return address is the resume point plus 1, the odd bit marking Thumb state;
        // PushActiveCall and TryResumeAt use the even address.
        ctx.R14 = 0x02009BB5; // 33594293
        PushActiveCall(0x02009BB4);
        Funcs.FUN_02003524(ctx);
        PopActiveCall();
        // If the callee is unwinding and this frame is not the resume target, the method returns
        // at once without popping its frame; otherwise it falls into the label.
        if (IsUnwinding && !TryResumeAt(0x02009BB4))
            return;

        L_02009BB4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02009BA0, 6, true) + CPUTiming.FetchCycles(0x02009BC0, 4, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009BF0);
        ctx.R0 = 0x4E8; // 1256
        // Stores the entry R0 at base + 0x4E8, the word FUN_02009BF4 later reads back and passes
        // in again.
        Memory.Write32(((uint)(ctx.R4 + ctx.R0)), ctx.R5);
        ctx.R1 = Loads.Word((uint)(ctx.R4 + 4));
        ctx.R0 = 0x8; // 8
        // Sets bit 0x8 of the word at base + 4, the bit FUN_02009BF4 polls; a word of 0x3 becomes
        // 0xB.
        ctx.R0 = ctx.R0 | ctx.R1;
        Memory.Write32((uint)(ctx.R4 + 4), ctx.R0);
        ctx.R0 = ctx.R4;
        var tmp_R0_6 = ctx.R0;
        var tmp_R0_3 = (((uint)(ctx.R0 + 0x28)));
        ctx.N = (int)(tmp_R0_3) < 0; ctx.Z = (tmp_R0_3) == 0; ctx.C = tmp_R0_3 < tmp_R0_6; ctx.V = (int)((tmp_R0_6 ^ tmp_R0_3) & (0x28 ^ tmp_R0_3)) < 0; ctx.R0 = tmp_R0_3;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020034DC, true);
        ctx.R14 = 0x02009BC9; // 33594313
        PushActiveCall(0x02009BC8);
        Funcs.FUN_020034DC(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x02009BC8))
            return;

        L_02009BC8:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02009BC0, 1, true);
        // The flag was nonzero on this path, so the test at L_02009BD4 leads to the return-1 exit.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02009BD4, true);
        goto L_02009BD4;

        L_02009BCA:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02009BC0, 2, true);
        // R0 = base, with flags of an ADDS of zero: C and V clear, Z set only for a zero base.
        var tmp_R0_12 = ctx.R4;
        var tmp_R0_11 = (((uint)(ctx.R4 + 0x0)));
        ctx.N = (int)(tmp_R0_11) < 0; ctx.Z = (tmp_R0_11) == 0; ctx.C = tmp_R0_11 < tmp_R0_12; ctx.V = (int)((tmp_R0_12 ^ tmp_R0_11) & (0x0 ^ tmp_R0_11)) < 0; ctx.R0 = tmp_R0_11;
        var call_target = ctx.R5;
        ctx.R14 = 0x02009BCF; // 33594319
        Scheduler.Cycles += CPUTiming.JumpCycles(call_target, (call_target & 1) != 0);
        ctx.R14 = 0x02009BCF;
        // The target is the caller's original R0 kept in R5; LookupFunc resolves it at run time,
        // and its low bit chose the Thumb or ARM cost charged just above.
        Recomp.LookupFunc(call_target)(ctx);
        if (IsUnwinding && !TryResumeAt(0x02009BCE))
            return;

        L_02009BCE:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02009BC0, 3, true);
        // Passes the base again, this time to FUN_02009C90; R0 from the indirect call is
        // discarded.
        var tmp_R0_14 = ctx.R4;
        var tmp_R0_13 = (((uint)(ctx.R4 + 0x0)));
        ctx.N = (int)(tmp_R0_13) < 0; ctx.Z = (tmp_R0_13) == 0; ctx.C = tmp_R0_13 < tmp_R0_14; ctx.V = (int)((tmp_R0_14 ^ tmp_R0_13) & (0x0 ^ tmp_R0_13)) < 0; ctx.R0 = tmp_R0_13;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02009C90, true);
        ctx.R14 = 0x02009BD5; // 33594325
        PushActiveCall(0x02009BD4);
        Funcs.FUN_02009C90(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x02009BD4))
            return;

        L_02009BD4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02009BC0, 2, true);
        // Tests the saved flag again; C always ends up set because any unsigned value is at least
        // zero.
        var tmp_R6_15 = (((uint)(ctx.R6 - 0x0)));
        ctx.Z = (tmp_R6_15) == 0; ctx.C = ctx.R6 >= 0x0; ctx.V = (int)((ctx.R6 ^ 0x0) & (ctx.R6 ^ tmp_R6_15)) < 0;
        if (ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02009BDC, true);
            goto L_02009BDC;
        }

        // Nonzero flag: return 1, with one extra cycle charged on top of the fetch.
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02009BC0, 2, true);
        ctx.R0 = 0x1; // 1
        ctx.N = (int)(ctx.R0) < 0; ctx.Z = (ctx.R0) == 0;
        {
            var tmp_R13 = ctx.R13;
            var tmp_R4 = tmp_R13;
            // Pops the frame in push order; the fourth word is the return address, whose low bit
            // holds the Thumb state.
            ctx.R4 = Memory.Read32(tmp_R4);
            ctx.R5 = Memory.Read32((tmp_R4 + 4));
            ctx.R6 = Memory.Read32((tmp_R4 + 8));
            var jump_target = Memory.Read32((tmp_R4 + 12));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_R4, 4, false);
            ctx.R13 = (uint)(tmp_R13 + 0x10);
            Scheduler.Cycles += CPUTiming.JumpCycles(jump_target, (jump_target & 1) != 0);
            // Normally the popped address equals the one saved at entry and the method simply
            // returns. Any other address is treated as a jump, and addresses of this method's
            // labels continue at those labels.
            if ((jump_target &~ 1u) != __savedReturn)
            {
                switch (jump_target &~ 1u)
                {
                    case 0x02009BCA:
                        goto L_02009BCA;
                    case 0x02009BCE:
                        goto L_02009BCE;
                    case 0x02009BD4:
                        goto L_02009BD4;
                    case 0x02009BDC:
                        goto L_02009BDC;
                    case 0x02009BE8:
                        goto L_02009BE8;
                }

                // The unsigned subtraction covers 0x02009BA2 through 0x02009BF3. A target of
                // 0x02009BC0 gives 30 and throws because it has no label, while 0x02009BA0 wraps
                // to 0xFFFFFFFE and goes to the indirect jump.
                if (((jump_target &~ 1u) - 0x02009BA2) < 82)
                    throw Recomp.JumpError(nameof(FUN_02009BA0), 0x02009BDA, jump_target);
                {
                    var return_address = ctx.R14;
                    // Targets outside the method run through IndirectJump, then TailJump gets R14
                    // as read before that jump together with the address saved at entry.
                    Recomp.IndirectJump(ctx, jump_target);
                    Recomp.TailJump(ctx, return_address, __savedReturn);
                }
            }
            // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((jump_target & 1) << 5), 0xFF);
            return;  // return to caller
        }

        L_02009BDC:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02009BC0, 2, true) + CPUTiming.FetchCycles(0x02009BE0, 2, true);
        // Zero-flag test: loads the pointer stored at the base, then the word it points to. R0
        // becomes 1 when that word is zero and 0 otherwise.
        ctx.R0 = Loads.Word((uint)(ctx.R4));
        ctx.R0 = Loads.Word((uint)(ctx.R0));
        var tmp_R0_18 = ctx.R0;
        var tmp_R0_17 = (((uint)(ctx.R0 - 0x0)));
        // C is always set here; only Z drives the branch.
        ctx.Z = (tmp_R0_17) == 0; ctx.C = tmp_R0_18 >= 0x0; ctx.V = (int)((tmp_R0_18 ^ 0x0) & (tmp_R0_18 ^ tmp_R0_17)) < 0;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02009BE8, true);
            goto L_02009BE8;
        }

        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02009BE0, 2, true);
        ctx.R0 = 0x1; // 1
        ctx.N = (int)(ctx.R0) < 0; ctx.Z = (ctx.R0) == 0;
        {
            // Same exit sequence as the return-1 path above, reached when the word tested at
            // L_02009BDC is zero.
            var tmp_R13 = ctx.R13;
            var tmp_R4 = tmp_R13;
            ctx.R4 = Memory.Read32(tmp_R4);
            ctx.R5 = Memory.Read32((tmp_R4 + 4));
            ctx.R6 = Memory.Read32((tmp_R4 + 8));
            var jump_target = Memory.Read32((tmp_R4 + 12));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_R4, 4, false);
            ctx.R13 = (uint)(tmp_R13 + 0x10);
            Scheduler.Cycles += CPUTiming.JumpCycles(jump_target, (jump_target & 1) != 0);
            if ((jump_target &~ 1u) != __savedReturn)
            {
                switch (jump_target &~ 1u)
                {
                    case 0x02009BCA:
                        goto L_02009BCA;
                    case 0x02009BCE:
                        goto L_02009BCE;
                    case 0x02009BD4:
                        goto L_02009BD4;
                    case 0x02009BDC:
                        goto L_02009BDC;
                    case 0x02009BE8:
                        goto L_02009BE8;
                }

                if (((jump_target &~ 1u) - 0x02009BA2) < 82)
                    throw Recomp.JumpError(nameof(FUN_02009BA0), 0x02009BE6, jump_target);
                {
                    var return_address = ctx.R14;
                    Recomp.IndirectJump(ctx, jump_target);
                    Recomp.TailJump(ctx, return_address, __savedReturn);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((jump_target & 1) << 5), 0xFF);
            return;  // return to caller
        }

        L_02009BE8:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02009BE0, 2, true);
        // The word reached through the base pointer was nonzero: return 0 through the same exit
        // sequence.
        ctx.R0 = 0x0; // 0
        ctx.N = (int)(ctx.R0) < 0; ctx.Z = (ctx.R0) == 0;
        {
            var tmp_R13 = ctx.R13;
            var tmp_R4 = tmp_R13;
            ctx.R4 = Memory.Read32(tmp_R4);
            ctx.R5 = Memory.Read32((tmp_R4 + 4));
            ctx.R6 = Memory.Read32((tmp_R4 + 8));
            var jump_target = Memory.Read32((tmp_R4 + 12));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_R4, 4, false);
            ctx.R13 = (uint)(tmp_R13 + 0x10);
            Scheduler.Cycles += CPUTiming.JumpCycles(jump_target, (jump_target & 1) != 0);
            if ((jump_target &~ 1u) != __savedReturn)
            {
                switch (jump_target &~ 1u)
                {
                    case 0x02009BCA:
                        goto L_02009BCA;
                    case 0x02009BCE:
                        goto L_02009BCE;
                    case 0x02009BD4:
                        goto L_02009BD4;
                    case 0x02009BDC:
                        goto L_02009BDC;
                    case 0x02009BE8:
                        goto L_02009BE8;
                }

                if (((jump_target &~ 1u) - 0x02009BA2) < 82)
                    throw Recomp.JumpError(nameof(FUN_02009BA0), 0x02009BEA, jump_target);
                {
                    var return_address = ctx.R14;
                    Recomp.IndirectJump(ctx, jump_target);
                    Recomp.TailJump(ctx, return_address, __savedReturn);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((jump_target & 1) << 5), 0xFF);
            return;  // return to caller
        }
        }

        /// <summary>
        /// Has no return path of its own; it leaves only through the unwinding returns after a
        /// call. R5 holds the base, R4 the mask 0x8 and R6 the argument 0 across every call, and R7
        /// carries a result from FUN_02004984 to FUN_02004998.
        /// </summary>
        public static void FUN_02009BF4(LibRecomp.RecompContext ctx)
    {
        NoteEntry(0x02009BF4);

        if (HasPendingResume)
        {
            if (TakePendingResume(0x02009BFC)) goto L_02009BFC;
            if (TakePendingResume(0x02009C00)) goto L_02009C00;
            if (TakePendingResume(0x02009C02)) goto L_02009C02;
            if (TakePendingResume(0x02009C0E)) goto L_02009C0E;
            if (TakePendingResume(0x02009C10)) goto L_02009C10;
            if (TakePendingResume(0x02009C16)) goto L_02009C16;
            if (TakePendingResume(0x02009C20)) goto L_02009C20;
        }

        Scheduler.Cycles += CPUTiming.FetchCycles(0x02009BE0, 4, true);

        NoteBlock(ctx, 0x02009BF4);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
            HandleEvents(ctx, 0x02009BF4);

        var tmp_R13_3 = ctx.R13;
        // Pushes R3 to R7 and R14 as a 24-byte frame that no path in this method pops.
        var tmp_R13_0 = (uint)(ctx.R13 - 0x18);
        Memory.Write32(tmp_R13_0, ctx.R3);
        Memory.Write32((tmp_R13_0 + 4), ctx.R4);
        Memory.Write32((tmp_R13_0 + 8), ctx.R5);
        Memory.Write32((tmp_R13_0 + 12), ctx.R6);
        Memory.Write32((tmp_R13_0 + 16), ctx.R7);
        Memory.Write32((tmp_R13_0 + 20), ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_R13_0, 6, true);
        ctx.R13 = (uint)(tmp_R13_3 - 0x18);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009C24);
        // Loaded from the literal at 0x02009C24; it is the same base that FUN_02009BA0 uses.
        ctx.R5 = 0x02115DA0; // 34692512
        ctx.R6 = 0x0;
        var tmp_R4_1 = 0x8u; // 8
        // Flags mirror a MOVS of 8, so N and Z are cleared. R4 is the bit mask tested on each
        // pass.
        ctx.N = (int)(tmp_R4_1) < 0; ctx.Z = (tmp_R4_1) == 0;
        ctx.R4 = tmp_R4_1;

        L_02009BFC:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02009BE0, 2, true);
        // Loop head: scheduler events get a chance to run on every pass of the outer loop.
        NoteBlock(ctx, 0x02009BFC);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
            HandleEvents(ctx, 0x02009BFC);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
        ctx.R14 = 0x02009C01; // 33594369
        PushActiveCall(0x02009C00);
        Funcs.FUN_02004984(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x02009C00))
            return;

        L_02009C00:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02009C00, 1, true);
        // Keeps R0 from FUN_02004984 for the call at L_02009C10.
        ctx.R7 = ctx.R0;

        L_02009C02:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02009C00, 3, true);
        NoteBlock(ctx, 0x02009C02);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
            HandleEvents(ctx, 0x02009C02);
        // Inner wait: reads base + 4 and leaves once bit 0x8 is set. A word of 0xB ANDs to 0x8 and
        // branches, while 0x3 gives 0 and stays.
        ctx.R0 = Loads.Word((uint)(ctx.R5 + 4));
        var tmp_R0_9 = (ctx.R0 & ctx.R4);
        ctx.Z = (tmp_R0_9) == 0;
        if (!ctx.Z)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02009C10, true);
            goto L_02009C10;
        }

        Scheduler.Cycles += CPUTiming.FetchCycles(0x02009C00, 3, true);
        // Calls FUN_02003460 with R0 = 0 taken from R6, then reads the word again. Nothing in this
        // method sets the bit, so the exit depends on what other code writes there.
        var tmp_R0_4 = ctx.R6;
        var tmp_R0_1 = (((uint)(ctx.R6 + 0x0)));
        ctx.N = (int)(tmp_R0_1) < 0; ctx.Z = (tmp_R0_1) == 0; ctx.C = tmp_R0_1 < tmp_R0_4; ctx.V = (int)((tmp_R0_4 ^ tmp_R0_1) & (0x0 ^ tmp_R0_1)) < 0; ctx.R0 = tmp_R0_1;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02003460, true);
        ctx.R14 = 0x02009C0F; // 33594383
        PushActiveCall(0x02009C0E);
        Funcs.FUN_02003460(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x02009C0E))
            return;

        L_02009C0E:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02009C00, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02009C02, true);
        goto L_02009C02;

        L_02009C10:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02009C00, 3, true);
        // Hands the value saved from FUN_02004984 to FUN_02004998.
        var tmp_R0_6 = ctx.R7;
        var tmp_R0_3 = (((uint)(ctx.R7 + 0x0)));
        ctx.N = (int)(tmp_R0_3) < 0; ctx.Z = (tmp_R0_3) == 0; ctx.C = tmp_R0_3 < tmp_R0_6; ctx.V = (int)((tmp_R0_6 ^ tmp_R0_3) & (0x0 ^ tmp_R0_3)) < 0; ctx.R0 = tmp_R0_3;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
        ctx.R14 = 0x02009C17; // 33594391
        PushActiveCall(0x02009C16);
        Funcs.FUN_02004998(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x02009C16))
            return;

        L_02009C16:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02009C00, 5, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009C28);
        ctx.R0 = 0x4E8; // 1256
        var tmp_R1_0 = 0x0u; // 0
        ctx.N = (int)(tmp_R1_0) < 0; ctx.Z = (tmp_R1_0) == 0;
        ctx.R1 = tmp_R1_0;
        // R0 is the value FUN_02009BA0 stored at base + 0x4E8. With R1 = 0, FUN_02009BA0 calls
        // that value indirectly with the base and then runs FUN_02009C90; its 1 or 0 result is
        // ignored here.
        ctx.R0 = Loads.Word((uint)(ctx.R5 + ctx.R0));
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02009BA0, true);
        ctx.R14 = 0x02009C21; // 33594401
        PushActiveCall(0x02009C20);
        Funcs.FUN_02009BA0(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x02009C20))
            return;

        L_02009C20:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02009C20, 1, true);
        // Back to the loop head, starting the next pass with another call to FUN_02004984.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02009BFC, true);
        goto L_02009BFC;
        }

    }
}
