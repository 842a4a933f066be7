/*
 * Runs one routine on the emulated ARM9 state in ctx: it saves R3–R7 and the return address on the
 * guest stack, reserves a 56-byte frame, and gets two results from FUN_020B0034/FUN_020B0028 whose
 * first words must each equal one of a few listed constants. If either check fails, it calls
 * FUN_020A5B64 and returns with that call's R0. If both pass, it takes one of two branches. When
 * R4's first word is 134217984, it sizes, allocates and fills a new object with two arrays of
 * 8-byte entries. Otherwise it fills the object returned by FUN_020A49D0. Both branches then put a
 * pair into sp+40 for FUN_020B0008 and return 0. Every step adds to Scheduler.Cycles, loop heads
 * check NextEvent, and each call is wrapped in PushActiveCall/PopActiveCall, so an unwinding call
 * can come back through TryResumeAt or through the HasPendingResume table at the top.
 */
using LibRecomp;
using LibRecomp.ARM9;
using System.Runtime.CompilerServices;
using _Memory = NTRModern.ARM9.Memory;
using _Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
public static unsafe partial class Funcs
{
    public static partial class Original
    {
        // at 0x020a4c08
        public static void FUN_020A4C08(RecompContext ctx)
        {
            // Records entry under 34229256, the same address passed to NoteBlock for the first
            // block below.
            Recomp.NoteEntry(34229256u);
            // Keeps the caller's return address with bit 0, the Thumb marker, cleared. The
            // epilogue compares the popped return address with it to tell a plain return from an
            // in-body dispatch or an outside jump.
            uint rec_020A4C08_lr = ctx.R14 & ~1u;

        // Runtime-load support: if this is the first entry into the function
        // after LoadOverlay has run (PendingResume is armed with a sub-offset
        // that maps to a valid dispatch label in range), jump directly into
        // the dispatch loop after the prologue's side effects have already
        // happened in the previous (lazily-load-aborted) invocation.
        if (Recomp.HasPendingResume)
        {
            // Each key is the guest address written in hex in its target label's name; for
            // example, 34229278 is 0x020A4C1E for FUN_020a4c1e. The keys are the points just after
            // each call, plus loop heads and join labels. Only the first key that
            // TakePendingResume accepts is used, and the prologue is skipped for it.
            if (Recomp.TakePendingResume(34229278u)) goto FUN_020a4c1e;
            if (Recomp.TakePendingResume(34229280u)) goto FUN_020a4c20;
            if (Recomp.TakePendingResume(34229284u)) goto FUN_020a4c24;
            if (Recomp.TakePendingResume(34229304u)) goto FUN_020a4c38;
            if (Recomp.TakePendingResume(34229308u)) goto FUN_020a4c3c;
            if (Recomp.TakePendingResume(34229310u)) goto FUN_020a4c3e;
            if (Recomp.TakePendingResume(34229320u)) goto FUN_020a4c48;
            if (Recomp.TakePendingResume(34229348u)) goto FUN_020a4c64;
            if (Recomp.TakePendingResume(34229356u)) goto FUN_020a4c6c;
            if (Recomp.TakePendingResume(34229364u)) goto FUN_020a4c74;
            if (Recomp.TakePendingResume(34229382u)) goto FUN_020a4c86;
            if (Recomp.TakePendingResume(34229406u)) goto FUN_020a4c9e;
            if (Recomp.TakePendingResume(34229414u)) goto FUN_020a4ca6;
            if (Recomp.TakePendingResume(34229450u)) goto FUN_020a4cca;
            if (Recomp.TakePendingResume(34229468u)) goto FUN_020a4cdc;
            if (Recomp.TakePendingResume(34229480u)) goto FUN_020a4ce8;
            if (Recomp.TakePendingResume(34229486u)) goto FUN_020a4cee;
            if (Recomp.TakePendingResume(34229508u)) goto FUN_020a4d04;
            if (Recomp.TakePendingResume(34229530u)) goto FUN_020a4d1a;
            if (Recomp.TakePendingResume(34229542u)) goto FUN_020a4d26;
            if (Recomp.TakePendingResume(34229544u)) goto FUN_020a4d28;
            if (Recomp.TakePendingResume(34229558u)) goto FUN_020a4d36;
            if (Recomp.TakePendingResume(34229570u)) goto FUN_020a4d42;
            if (Recomp.TakePendingResume(34229572u)) goto FUN_020a4d44;
            if (Recomp.TakePendingResume(34229590u)) goto FUN_020a4d56;
            if (Recomp.TakePendingResume(34229594u)) goto FUN_020a4d5a;
            if (Recomp.TakePendingResume(34229608u)) goto FUN_020a4d68;
            if (Recomp.TakePendingResume(34229610u)) goto FUN_020a4d6a;
            if (Recomp.TakePendingResume(34229620u)) goto FUN_020a4d74;
            if (Recomp.TakePendingResume(34229634u)) goto FUN_020a4d82;
            if (Recomp.TakePendingResume(34229636u)) goto FUN_020a4d84;
            if (Recomp.TakePendingResume(34229652u)) goto FUN_020a4d94;
            if (Recomp.TakePendingResume(34229674u)) goto FUN_020a4daa;
            if (Recomp.TakePendingResume(34229692u)) goto FUN_020a4dbc;
            if (Recomp.TakePendingResume(34229698u)) goto FUN_020a4dc2;
            if (Recomp.TakePendingResume(34229708u)) goto FUN_020a4dcc;
            if (Recomp.TakePendingResume(34229720u)) goto FUN_020a4dd8;
            if (Recomp.TakePendingResume(34229732u)) goto FUN_020a4de4;
            if (Recomp.TakePendingResume(34229752u)) goto FUN_020a4df8;
            if (Recomp.TakePendingResume(34229758u)) goto FUN_020a4dfe;
            if (Recomp.TakePendingResume(34229760u)) goto FUN_020a4e00;
            if (Recomp.TakePendingResume(34229776u)) goto FUN_020a4e10;
            if (Recomp.TakePendingResume(34229778u)) goto FUN_020a4e12;
            if (Recomp.TakePendingResume(34229798u)) goto FUN_020a4e26;
            if (Recomp.TakePendingResume(34229812u)) goto FUN_020a4e34;
            if (Recomp.TakePendingResume(34229822u)) goto FUN_020a4e3e;
            if (Recomp.TakePendingResume(34229824u)) goto FUN_020a4e40;
            if (Recomp.TakePendingResume(34229830u)) goto FUN_020a4e46;
            if (Recomp.TakePendingResume(34229836u)) goto FUN_020a4e4c;
            if (Recomp.TakePendingResume(34229842u)) goto FUN_020a4e52;
            if (Recomp.TakePendingResume(34229852u)) goto FUN_020a4e5c;
            if (Recomp.TakePendingResume(34229858u)) goto FUN_020a4e62;
            if (Recomp.TakePendingResume(34229864u)) goto FUN_020a4e68;
            if (Recomp.TakePendingResume(34229866u)) goto FUN_020a4e6a;
        }
        // Adds the cost of the opening block, counted from 34229248, to the cycle total before any
        // guest state changes.
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229248u, 5, true);

            // Marks the first block. Once the cycle total reaches the next scheduled event,
            // HandleEvents runs before any guest register or memory is touched.
            Recomp.NoteBlock(ctx,34229256u);
            if (_Scheduler.Cycles >= _Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx,34229256u);
            }
            // Push of R3–R7 and R14. The old stack pointer is kept so the six words land from
            // entry-24 to entry-4, with R3 lowest and the return address highest, the order the
            // epilogue reads them back.
            uint rec_020A4C08_0 = ctx.R13;
            ctx.R13 = rec_020A4C08_0 - 24u;
            {
                _Memory.Write32(ctx.R13, ctx.R3);
                _Memory.Write32(ctx.R13 + 4, ctx.R4);
                _Memory.Write32(ctx.R13 + 8, ctx.R5);
                _Memory.Write32(ctx.R13 + 12, ctx.R6);
                _Memory.Write32(ctx.R13 + 16, ctx.R7);
                _Memory.Write32(ctx.R13 + 20, ctx.R14);
            }
            // Gives back cycles for the six stores counted as one sequential burst starting at the
            // new stack pointer.
            _Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 6, true);
            // SP ends 24 + 56 = 80 bytes below its entry value. The frame holds the first argument
            // at sp+0, single words at sp+4 and sp+24, and 8-byte pairs at sp+8, sp+16, sp+32,
            // sp+40 and sp+48.
            ctx.R13 = rec_020A4C08_0 - 24u;
            ctx.R13 = ctx.R13 - 56u;
            {
                // The first argument is saved because calls overwrite R0. It is reloaded for
                // FUN_020A5B64, for the second FUN_020B0028 call, and for FUN_020AFFCC and
                // FUN_020B0008.
                _Memory.Write32(ctx.R13, ctx.R0);
            }
            {
                // CMP R1, #0, with the flags set exactly as ARM subtraction sets them, so N != V
                // below means R1 is negative as a signed 32-bit value.
                var a = ctx.R1;
                var b = 0u;
                var r = (uint)(a - b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            // Negative R1 goes straight to FUN_020B0028 with R1 unchanged. For example, R1 =
            // 0xFFFFFFFF gives r = 0xFFFFFFFF, N = 1 and V = 0, so the branch is taken. R1 = 0
            // gives N = V = 0 and falls through.
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229280u, true);
                goto FUN_020a4c20;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34229248u, 6, true);
            ctx.R2 = ctx.R0;
            // Non-negative R1 becomes R1 + word[R0+40] - 1 before FUN_020B0034. For example, R1 =
            // 3 and a word of 10 give 12. The addition wraps modulo 2^32.
            ctx.R2 = (uint)Loads.Word(ctx.R2 + 40);
            ctx.R1 = ctx.R1 + ctx.R2;
            {
                // SUBS also sets the flags, but only the result in R1 is used before the call.
                var a = ctx.R1;
                var b = 1u;
                var r = (uint)(a - b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
                ctx.R1 = r;
            }
            // Each call site follows this pattern. It pushes the resume address and puts that
            // address plus 1 into R14 so the callee returns in Thumb state. It then charges the
            // branch, calls, pops, and returns at once if the call is unwinding and TryResumeAt
            // cannot continue here.
            Recomp.PushActiveCall(34229278u);
            ctx.R14 = (uint)34229279u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34275380u, true); Funcs.FUN_020B0034(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229278u)) return;
            // Both first-call branches meet at FUN_020a4c24. This one only charges the extra
            // branch needed to get there.
            FUN_020a4c1e:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229248u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229284u, true);
            goto FUN_020a4c24;
            // Reached for negative R1. FUN_020B0028 gets R0 and R1 exactly as the caller passed
            // them.
            FUN_020a4c20:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229280u, 2, true);
            // The resume address pushed here is the FUN_020a4c24 join, so both branches resume at
            // the same place.
            Recomp.PushActiveCall(34229284u);
            ctx.R14 = (uint)34229285u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34275368u, true); Funcs.FUN_020B0028(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229284u)) return;
            FUN_020a4c24:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229280u, 5, true);
            // R4 keeps the first result for the rest of the function. Its first word decides here
            // whether to go on and, at FUN_020a4c74, which branch builds the output.
            ctx.R4 = ctx.R0;
            ctx.R1 = (uint)Loads.Word(ctx.R4);
            // The constant comes from a literal word at 34229872. The read of that word is
            // charged, and the value is placed directly in R0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34229872u);
            ctx.R0 = 134218240u;
            {
                var a = ctx.R1;
                var b = ctx.R0;
                var r = (uint)(a - b);
                ctx.Z = r == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            // A first word equal to 134218240 or 134217984 goes on to the second call at
            // FUN_020a4c3e. Any other value falls through to the failure call.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229310u, true);
                goto FUN_020a4c3e;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229280u, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34229876u);
            ctx.R0 = 134217984u;
            {
                var a = ctx.R1;
                var b = ctx.R0;
                var r = (uint)(a - b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            // Second accepted value, same target.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229310u, true);
                goto FUN_020a4c3e;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229280u, 2, true);
            // First failure path. FUN_020A5B64 gets the saved first argument and 34638978 in R1.
            // Control then jumps to the epilogue, so the function returns whatever that call
            // leaves in R0.
            ctx.R0 = (uint)Loads.Word(ctx.R13);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34229880u);
            ctx.R1 = 34638978u;
            // Shared failure call. The second check also lands here, with its own constant in R1.
            // Being a branch target, it checks for due events first.
            FUN_020a4c38:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229280u, 2, true);
            Recomp.NoteBlock(ctx,34229304u);
            if (_Scheduler.Cycles >= _Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx,34229304u);
            }
            Recomp.PushActiveCall(34229308u);
            ctx.R14 = (uint)34229309u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34233188u, true); Funcs.FUN_020A5B64(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229308u)) return;
            FUN_020a4c3c:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229280u, 1, true);
            // Skips all building and the zero return, going straight to the epilogue.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229866u, true);
            goto FUN_020a4e6a;
            // Second call: the same FUN_020B0028 used for negative R1, now on the saved first
            // argument with R1 = ~0.
            FUN_020a4c3e:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229280u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34229312u, 4, true);
            ctx.R1 = 0u;
            ctx.R0 = (uint)Loads.Word(ctx.R13);
            {
                // MVN of 0 gives 0xFFFFFFFF. N is set and Z cleared, but only R1 is used
                // afterwards.
                var val = ~ctx.R1;
                ctx.N = (int)(val) < 0;
                ctx.Z = val == 0;
                ctx.R1 = val;
            }
            Recomp.PushActiveCall(34229320u);
            ctx.R14 = (uint)34229321u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34275368u, true); Funcs.FUN_020B0028(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229320u)) return;
            FUN_020a4c48:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229312u, 5, true);
            // R2 keeps the second result. Its words at +0 and +4 feed FUN_020A8DE0 at
            // FUN_020a4c64, provided its first word passes the checks below.
            ctx.R2 = ctx.R0;
            // First word of the second result, tested against three constants.
            ctx.R1 = (uint)Loads.Word(ctx.R2);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34229884u);
            ctx.R0 = 167772192u;
            {
                var a = ctx.R1;
                var b = ctx.R0;
                var r = (uint)(a - b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            // A match with 167772192, 134234112 or 167804928 leaves the nested else blocks and
            // lands on FUN_020a4c64. Only a miss on all three reaches the failure call.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229348u, true);
            }
            else {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229312u, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34229888u);
            ctx.R0 = 134234112u;
            {
                var a = ctx.R1;
                var b = ctx.R0;
                var r = (uint)(a - b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229348u, true);
            }
            else {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229312u, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34229892u);
            ctx.R0 = 167804928u;
            {
                var a = ctx.R1;
                var b = ctx.R0;
                var r = (uint)(a - b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229348u, true);
            }
            else {
            // Second failure path. It has the same shape as the first and differs only in the R1
            // constant, 34639006.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229312u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34229344u, 2, true);
            ctx.R0 = (uint)Loads.Word(ctx.R13);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34229896u);
            ctx.R1 = 34639006u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229304u, true);
            goto FUN_020a4c38;
            }
            }
            }
            FUN_020a4c64:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229344u, 4, true);
            // FUN_020A8DE0 gets word[R2+4] in R0 and word[R2] in R1, the second result's first two
            // words in swapped order.
            ctx.R0 = (uint)Loads.Word(ctx.R2 + 4);
            ctx.R1 = (uint)Loads.Word(ctx.R2);
            Recomp.PushActiveCall(34229356u);
            ctx.R14 = (uint)34229357u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34246112u, true); Funcs.FUN_020A8DE0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229356u)) return;
            FUN_020a4c6c:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229344u, 4, true);
            {
                // ADDS R1, R0, #0 moves FUN_020A8DE0's result into R1 as FUN_020A4EB0's second
                // argument. The frame slot at sp+48 is its first.
                var a = (uint)ctx.R0;
                var b = (uint)0;
                var r = (uint)(a + b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            ctx.R0 = ctx.R13 + 48u;
            Recomp.PushActiveCall(34229364u);
            ctx.R14 = (uint)34229365u;
            // After this call, sp+48 is used by both branches as an argument to FUN_020A4174 and
            // is finally passed to FUN_020A414C before the function returns.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229936u, true); Funcs.FUN_020A4EB0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229364u)) return;
            FUN_020a4c74:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229344u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34229376u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34229900u);
            // The pair at sp+40 starts as (16777217, 0). Both branches later pass it as the first
            // argument of FUN_020A4174 at FUN_020a4e40, and FUN_020B0008 receives it.
            ctx.R0 = 16777217u;
            // R6 = 0 is also the zero written as the second word of the later (16777217, 0) pairs.
            ctx.R6 = 0u;
            _Memory.Write32(ctx.R13 + 40u, ctx.R0);
            _Memory.Write32(ctx.R13 + 44u, ctx.R6);
            // Re-reads R4's first word. 134217984 leads to the allocate-and-fill branch at
            // FUN_020a4c86; any other value goes to FUN_020a4dc2.
            ctx.R1 = (uint)Loads.Word(ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34229876u);
            ctx.R0 = 134217984u;
            {
                var a = ctx.R1;
                var b = ctx.R0;
                var r = (uint)(a - b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229382u, true);
            }
            else {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229376u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229698u, true);
            // Jumps to the branch that fills FUN_020A49D0's result.
            goto FUN_020a4dc2;
            }
            FUN_020a4c86:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229376u, 12, true);
            // R7 = word[R4+4] supplies the data copied later. R5 = word[R7+40] holds two counts,
            // at R5+80 and R5+88. word[R7+20] is kept at sp+4.
            ctx.R7 = (uint)Loads.Word(ctx.R4 + 4);
            ctx.R0 = (uint)Loads.Word(ctx.R7 + 20);
            ctx.R5 = (uint)Loads.Word(ctx.R7 + 40);
            _Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = (uint)Loads.Word(ctx.R5 + 80);
            // Size of the new object: 52 + 8*count80 + 8*count88. For example, counts 2 and 3 give
            // 52 + 16 + 24 = 92 bytes, passed to FUN_020A8BA0 in R0. The shifts and sums wrap
            // modulo 2^32.
            ctx.R1 = ctx.R0 << 3;
            ctx.R0 = (uint)Loads.Word(ctx.R5 + 88);
            ctx.R1 = ctx.R1 + 52u;
            ctx.R0 = ctx.R0 << 3;
            {
                var a = (uint)ctx.R1;
                var b = (uint)ctx.R0;
                var r = (uint)(a + b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Recomp.PushActiveCall(34229406u);
            ctx.R14 = (uint)34229407u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34245536u, true); Funcs.FUN_020A8BA0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229406u)) return;
            FUN_020a4c9e:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229376u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34229408u, 1, true);
            {
                // ADDS R4, R0, #0: R4 now holds the new object, and Z reports whether FUN_020A8BA0
                // returned 0.
                var a = (uint)ctx.R0;
                var b = (uint)0;
                var r = (uint)(a + b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R4 = r;
            }
            // A zero result skips FUN_020A450C and the header stores and continues at
            // FUN_020a4d04.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229508u, true);
                goto FUN_020a4d04;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229408u, 2, true);
            Recomp.PushActiveCall(34229414u);
            ctx.R14 = (uint)34229415u;
            // FUN_020A450C receives the new object in R0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34227468u, true); Funcs.FUN_020A450C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229414u)) return;
            FUN_020a4ca6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229408u, 12, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34229904u);
            // Header setup. Word 0 gets 34643636, and the pairs at +24 and +36 get (16777217, 0),
            // using the zero kept in R6.
            ctx.R0 = 34643636u;
            {
                // The flags from CMP R5, #0 survive the stores below and decide the branch after
                // them.
                var a = ctx.R5;
                var b = (uint)0u;
                var r = (uint)(a - b);
                ctx.Z = r == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            _Memory.Write32(ctx.R4, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34229900u);
            ctx.R0 = 16777217u;
            _Memory.Write32(ctx.R4 + 24, ctx.R0);
            _Memory.Write32(ctx.R4 + 28, ctx.R6);
            _Memory.Write32(ctx.R4 + 36, ctx.R0);
            _Memory.Write32(ctx.R4 + 40, ctx.R6);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34229908u);
            // Builds a temporary pair at sp+16: (134225920, R5).
            ctx.R0 = 134225920u;
            _Memory.Write32(ctx.R13 + 20, ctx.R5);
            _Memory.Write32(ctx.R13 + 16, ctx.R0);
            // Non-zero R5 skips FUN_0200DFC8. Zero R5 calls it with three constant addresses in
            // R0–R2 and 253 in R3, then continues at the same point.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229450u, true);
            }
            else {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229408u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34229440u, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34229912u);
            ctx.R0 = 34639964u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34229916u);
            ctx.R1 = 34639760u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34229920u);
            ctx.R2 = 34638659u;
            // MOVS sets N and Z from 253, clearing both.
            ctx.R3 = (uint)253;
            {
                var r = ctx.R3;
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.R3 = r;
            }
            Recomp.PushActiveCall(34229450u);
            ctx.R14 = (uint)34229451u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33611720u, true); Funcs.FUN_0200DFC8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229450u)) return;
            }
            FUN_020a4cca:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229440u, 5, true);
            // TST of the pair's first word with 2 << 26 = 0x08000000. For 134225920, stored above,
            // the AND is 134217728, which is non-zero, so the word at offset 4 of the pair's
            // pointer is incremented. A clear bit skips the increment.
            ctx.R0 = 2u;
            ctx.R1 = (uint)Loads.Word(ctx.R13 + 16);
            ctx.R0 = ctx.R0 << 26;
            {
                var rn = ctx.R0;
                var rm = ctx.R1;
                var result = rn & rm;
                ctx.Z = result == 0;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229468u, true);
            }
            else {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229440u, 4, true);
            // Reads R5 back from the pair at sp+20 rather than from the register, then adds 1 to
            // the word at its offset 4.
            ctx.R1 = (uint)Loads.Word(ctx.R13 + 20);
            ctx.R0 = (uint)Loads.Word(ctx.R1 + 4);
            ctx.R0 = ctx.R0 + 1u;
            _Memory.Write32(ctx.R1 + 4, ctx.R0);
            }
            FUN_020a4cdc:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229440u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34229472u, 4, true);
            // FUN_020A4174 gets the object's pair at R4+36 as the first argument and the temporary
            // at sp+16 as the second. FUN_020A414C then receives the temporary alone. This order,
            // with the destination and source first and then the source by itself, recurs for each
            // stack pair below.
            ctx.R0 = ctx.R4;
            ctx.R6 = ctx.R13 + 16u;
            ctx.R0 = ctx.R0 + 36u;
            {
                var a = (uint)ctx.R6;
                var b = (uint)0;
                var r = (uint)(a + b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            Recomp.PushActiveCall(34229480u);
            ctx.R14 = (uint)34229481u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226548u, true); Funcs.FUN_020A4174(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229480u)) return;
            FUN_020a4ce8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229472u, 3, true);
            {
                var a = (uint)ctx.R6;
                var b = (uint)0;
                var r = (uint)(a + b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Recomp.PushActiveCall(34229486u);
            ctx.R14 = (uint)34229487u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226508u, true); Funcs.FUN_020A414C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229486u)) return;
            FUN_020a4cee:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229472u, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34229504u, 2, true);
            // Clears words +12, +16 and +32 of the new object.
            ctx.R0 = 0u;
            _Memory.Write32(ctx.R4 + 32, ctx.R0);
            _Memory.Write32(ctx.R4 + 12, ctx.R0);
            _Memory.Write32(ctx.R4 + 16, ctx.R0);
            // The value saved from word[R7+20] is stored at R4+20, and that value plus 68 goes to
            // FUN_020ABB24 as R0, with the object in R1. For example, 0x1000 is stored and 0x1044
            // is passed.
            ctx.R0 = (uint)Loads.Word(ctx.R13 + 4);
            ctx.R1 = ctx.R4;
            _Memory.Write32(ctx.R4 + 20, ctx.R0);
            {
                var a = (uint)ctx.R0;
                var b = (uint)68u;
                var r = (uint)(a + b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            _Memory.Write32(ctx.R13 + 4, ctx.R0);
            Recomp.PushActiveCall(34229508u);
            ctx.R14 = (uint)34229509u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34257700u, true); Funcs.FUN_020ABB24(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229508u)) return;
            FUN_020a4d04:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229504u, 11, true);
            // Places the two arrays right after the 52-byte header. The first starts at R4+52,
            // with its address stored at +44. The second starts 8*count80 bytes later, with its
            // address at +48. With count80 = 2, it starts at R4+68, matching the size given to
            // FUN_020A8BA0.
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 52u;
            _Memory.Write32(ctx.R4 + 44, ctx.R1);
            ctx.R0 = (uint)Loads.Word(ctx.R5 + 80);
            ctx.R3 = 0u;
            ctx.R0 = ctx.R0 << 3;
            ctx.R0 = ctx.R1 + ctx.R0;
            _Memory.Write32(ctx.R4 + 48, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34229900u);
            // R0 = 16777217 and R6 = 0 form the pair written into each entry of both arrays. R3 is
            // the loop index, starting at 0.
            ctx.R0 = 16777217u;
            ctx.R6 = ctx.R3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229544u, true);
            goto FUN_020a4d28;
            FUN_020a4d1a:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229504u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34229536u, 1, true);
            // Head of the first fill loop. Each pass can hand control to due events.
            Recomp.NoteBlock(ctx,34229530u);
            if (_Scheduler.Cycles >= _Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx,34229530u);
            }
            // The entry address is base + 8*index; for example, base 0x2000 and index 2 give
            // 0x2010. A zero address skips the two stores for that entry.
            ctx.R2 = (uint)Loads.Word(ctx.R4 + 44);
            ctx.R1 = ctx.R3 << 3;
            {
                var a = ctx.R2;
                var b = ctx.R1;
                var r = (uint)(a + b);
                ctx.Z = r == 0;
                ctx.R1 = r;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229542u, true);
            }
            else {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229536u, 2, true);
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            _Memory.Write32(ctx.R1 + 4, ctx.R6);
            }
            FUN_020a4d26:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229536u, 1, true);
            // Next index.
            ctx.R3 = ctx.R3 + 1u;
            FUN_020a4d28:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229536u, 3, true);
            // The count is re-read from word[R5+80] on each pass. N != V is a signed less-than, so
            // a count of 0 or a negative count runs no passes.
            ctx.R1 = (uint)Loads.Word(ctx.R5 + 80);
            {
                var a = ctx.R3;
                var b = ctx.R1;
                var r = (uint)(a - b);
                ctx.N = (int)(r) < 0;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229530u, true);
                goto FUN_020a4d1a;
            }
            // Second fill loop, with the same shape, over the array at word[R4+48] and the count
            // at R5+88.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229536u, 4, true);
            ctx.R3 = 0u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34229900u);
            ctx.R0 = 16777217u;
            ctx.R6 = ctx.R3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229572u, true);
            goto FUN_020a4d44;
            FUN_020a4d36:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229536u, 4, true);
            Recomp.NoteBlock(ctx,34229558u);
            if (_Scheduler.Cycles >= _Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx,34229558u);
            }
            ctx.R2 = (uint)Loads.Word(ctx.R4 + 48);
            ctx.R1 = ctx.R3 << 3;
            {
                var a = ctx.R2;
                var b = ctx.R1;
                var r = (uint)(a + b);
                ctx.Z = r == 0;
                ctx.R1 = r;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229570u, true);
            }
            else {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229536u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34229568u, 1, true);
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 4, ctx.R6);
            }
            FUN_020a4d42:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229568u, 1, true);
            ctx.R3 = ctx.R3 + 1u;
            FUN_020a4d44:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229568u, 3, true);
            ctx.R1 = (uint)Loads.Word(ctx.R5 + 88);
            {
                var a = ctx.R3;
                var b = ctx.R1;
                var r = (uint)(a - b);
                ctx.N = (int)(r) < 0;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229558u, true);
                goto FUN_020a4d36;
            }
            // FUN_020A4174 gets the object's pair at R4+24 and R7's pair at R7+24.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229568u, 6, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R7;
            ctx.R0 = ctx.R0 + 24u;
            {
                var a = (uint)ctx.R1;
                var b = (uint)24u;
                var r = (uint)(a + b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            Recomp.PushActiveCall(34229590u);
            ctx.R14 = (uint)34229591u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226548u, true); Funcs.FUN_020A4174(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229590u)) return;
            FUN_020a4d56:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229568u, 2, true);
            // R6 is reused as the index of two copy loops. Entry i of each of the object's arrays
            // is passed to FUN_020A4174 together with entry i of R7's arrays at word[R7+44] and
            // word[R7+48].
            ctx.R6 = 0u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229610u, true);
            goto FUN_020a4d6a;
            FUN_020a4d5a:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229568u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34229600u, 4, true);
            Recomp.NoteBlock(ctx,34229594u);
            if (_Scheduler.Cycles >= _Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx,34229594u);
            }
            // The destination is word[R4+44] + 8*i and the source is word[R7+44] + 8*i. For
            // example, i = 1 moves 8 bytes further into each array. Unlike the fill loops, there
            // is no zero-address skip.
            ctx.R0 = (uint)Loads.Word(ctx.R4 + 44);
            ctx.R1 = ctx.R6 << 3;
            ctx.R2 = (uint)Loads.Word(ctx.R7 + 44);
            ctx.R0 = ctx.R0 + ctx.R1;
            {
                var a = (uint)ctx.R2;
                var b = (uint)ctx.R1;
                var r = (uint)(a + b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            Recomp.PushActiveCall(34229608u);
            ctx.R14 = (uint)34229609u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226548u, true); Funcs.FUN_020A4174(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229608u)) return;
            FUN_020a4d68:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229600u, 1, true);
            ctx.R6 = ctx.R6 + 1u;
            FUN_020a4d6a:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229600u, 3, true);
            // Runs while i < count80 as a signed compare. The next loop uses count88 the same way.
            ctx.R0 = (uint)Loads.Word(ctx.R5 + 80);
            {
                var a = ctx.R6;
                var b = ctx.R0;
                var r = (uint)(a - b);
                ctx.N = (int)(r) < 0;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229594u, true);
                goto FUN_020a4d5a;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229600u, 2, true);
            // Resets the index for the second copy loop.
            ctx.R6 = 0u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229636u, true);
            goto FUN_020a4d84;
            FUN_020a4d74:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229600u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34229632u, 1, true);
            Recomp.NoteBlock(ctx,34229620u);
            if (_Scheduler.Cycles >= _Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx,34229620u);
            }
            // Same step over the second arrays at word[R4+48] and word[R7+48].
            ctx.R0 = (uint)Loads.Word(ctx.R4 + 48);
            ctx.R1 = ctx.R6 << 3;
            ctx.R2 = (uint)Loads.Word(ctx.R7 + 48);
            ctx.R0 = ctx.R0 + ctx.R1;
            {
                var a = ctx.R2;
                var b = ctx.R1;
                var r = (uint)(a + b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            Recomp.PushActiveCall(34229634u);
            ctx.R14 = (uint)34229635u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226548u, true); Funcs.FUN_020A4174(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229634u)) return;
            FUN_020a4d82:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229632u, 1, true);
            ctx.R6 = ctx.R6 + 1u;
            FUN_020a4d84:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229632u, 3, true);
            ctx.R0 = (uint)Loads.Word(ctx.R5 + 88);
            {
                var a = ctx.R6;
                var b = ctx.R0;
                var r = (uint)(a - b);
                ctx.N = (int)(r) < 0;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229620u, true);
                goto FUN_020a4d74;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229632u, 5, true);
            // The pair at R4+24, already passed with R7+24 above, goes to FUN_020A4174 again, now
            // with sp+48 from FUN_020A4EB0.
            ctx.R0 = ctx.R4;
            {
                var a = (uint)ctx.R0;
                var b = (uint)24u;
                var r = (uint)(a + b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            ctx.R1 = ctx.R13 + 48u;
            Recomp.PushActiveCall(34229652u);
            ctx.R14 = (uint)34229653u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226548u, true); Funcs.FUN_020A4174(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229652u)) return;
            FUN_020a4d94:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229632u, 5, true);
            // Temporary pair at sp+32: (134217984, new object).
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34229876u);
            ctx.R0 = 134217984u;
            _Memory.Write32(ctx.R13 + 36, ctx.R4);
            _Memory.Write32(ctx.R13 + 32, ctx.R0);
            {
                var a = ctx.R4;
                var b = (uint)0u;
                var r = (uint)(a - b);
                ctx.Z = r == 0;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ r)) < 0;
            }
            // A non-zero object skips FUN_0200DFC8. A zero object calls it with three constant
            // addresses and 189 in R3.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229674u, true);
            }
            else {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229632u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34229664u, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34229924u);
            ctx.R0 = 34639904u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34229928u);
            ctx.R1 = 34639688u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34229932u);
            ctx.R2 = 34638664u;
            ctx.R3 = (uint)189;
            {
                var r = ctx.R3;
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.R3 = r;
            }
            Recomp.PushActiveCall(34229674u);
            ctx.R14 = (uint)34229675u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33611720u, true); Funcs.FUN_0200DFC8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229674u)) return;
            }
            FUN_020a4daa:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229664u, 5, true);
            // The same bit-27 test as before. 134217984 AND 0x08000000 is 134217728, so the word
            // at offset 4 of the new object is incremented.
            ctx.R0 = 2u;
            ctx.R1 = (uint)Loads.Word(ctx.R13 + 32);
            ctx.R0 = ctx.R0 << 26;
            {
                var rn = ctx.R0;
                var rm = ctx.R1;
                var result = rn & rm;
                ctx.Z = result == 0;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229692u, true);
            }
            else {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229664u, 4, true);
            ctx.R1 = (uint)Loads.Word(ctx.R13 + 36);
            ctx.R0 = (uint)Loads.Word(ctx.R1 + 4);
            ctx.R0 = ctx.R0 + 1u;
            _Memory.Write32(ctx.R1 + 4, ctx.R0);
            }
            FUN_020a4dbc:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229664u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34229696u, 1, true);
            // Sets up the join. FUN_020a4e40 passes sp+40 and R4 to FUN_020A4174, here with R4 =
            // sp+32, the pair holding the new object.
            ctx.R0 = ctx.R13 + 40u;
            ctx.R4 = ctx.R13 + 32u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229824u, true);
            goto FUN_020a4e40;
            FUN_020a4dc2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229696u, 5, true);
            // Other branch. R4 becomes word[R4+4]. FUN_020A49D0 receives that object's words at
            // +20 and +60 and returns in R0 the object this branch fills, kept in R5.
            ctx.R4 = (uint)Loads.Word(ctx.R4 + 4);
            ctx.R0 = (uint)Loads.Word(ctx.R4 + 20);
            ctx.R1 = (uint)Loads.Word(ctx.R4 + 60);
            Recomp.PushActiveCall(34229708u);
            ctx.R14 = (uint)34229709u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34228688u, true); Funcs.FUN_020A49D0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229708u)) return;
            FUN_020a4dcc:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229696u, 6, true);
            ctx.R1 = ctx.R4;
            // The pairs at R5+52 and R5+64 are each passed to FUN_020A4174 with R4's pair at the
            // same offset.
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R0 + 52u;
            {
                var a = (uint)ctx.R1;
                var b = (uint)52u;
                var r = (uint)(a + b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            Recomp.PushActiveCall(34229720u);
            ctx.R14 = (uint)34229721u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226548u, true); Funcs.FUN_020A4174(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229720u)) return;
            FUN_020a4dd8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229696u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34229728u, 2, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R0 + 64u;
            {
                var a = (uint)ctx.R1;
                var b = (uint)64u;
                var r = (uint)(a + b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            Recomp.PushActiveCall(34229732u);
            ctx.R14 = (uint)34229733u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226548u, true); Funcs.FUN_020A4174(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229732u)) return;
            FUN_020a4de4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229728u, 10, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34229900u);
            // Temporary pair (16777217, 0) at sp+8. It uses R6 = 0 from FUN_020a4c74, which this
            // branch has not written in this function.
            ctx.R0 = 16777217u;
            ctx.R7 = ctx.R13 + 8u;
            _Memory.Write32(ctx.R13 + 8, ctx.R0);
            _Memory.Write32(ctx.R13 + 12, ctx.R6);
            ctx.R0 = ctx.R5;
            // FUN_020A4678 gets R5+40, the count word[R4+44] and the temporary pair. FUN_020A414C
            // then receives the temporary.
            ctx.R1 = (uint)Loads.Word(ctx.R4 + 44);
            ctx.R0 = ctx.R0 + 40u;
            {
                var a = (uint)ctx.R7;
                var b = (uint)0u;
                var r = (uint)(a + b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R2 = r;
            }
            Recomp.PushActiveCall(34229752u);
            ctx.R14 = (uint)34229753u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34227832u, true); Funcs.FUN_020A4678(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229752u)) return;
            FUN_020a4df8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229728u, 3, true);
            {
                var a = ctx.R7;
                var b = (uint)0u;
                var r = (uint)(a + b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Recomp.PushActiveCall(34229758u);
            ctx.R14 = (uint)34229759u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226508u, true); Funcs.FUN_020A414C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229758u)) return;
            FUN_020a4dfe:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229728u, 1, true);
            // R6, still 0, becomes the index of a loop over word[R4+44] entries.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229778u, true);
            goto FUN_020a4e12;
            FUN_020a4e00:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229760u, 4, true);
            Recomp.NoteBlock(ctx,34229760u);
            if (_Scheduler.Cycles >= _Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx,34229760u);
            }
            // Head of the loop. The address of entry i in the array at word[R5+40] is base + 8*i.
            // A zero address skips the call for that entry.
            ctx.R0 = (uint)Loads.Word(ctx.R5 + 40);
            ctx.R2 = ctx.R6 << 3;
            {
                var a = ctx.R0;
                var b = ctx.R2;
                var r = (uint)(a + b);
                ctx.Z = r == 0;
                ctx.R0 = r;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229776u, true);
            }
            else {
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229760u, 4, true);
            // FUN_020A46E4 gets entry i of R5's array and entry i of the array at word[R4+40].
            ctx.R1 = (uint)Loads.Word(ctx.R4 + 40);
            {
                var a = (uint)ctx.R1;
                var b = (uint)ctx.R2;
                var r = (uint)(a + b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            Recomp.PushActiveCall(34229776u);
            ctx.R14 = (uint)34229777u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34227940u, true); Funcs.FUN_020A46E4(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229776u)) return;
            }
            FUN_020a4e10:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229760u, 1, true);
            ctx.R6 = ctx.R6 + 1u;
            FUN_020a4e12:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229760u, 3, true);
            // The loop test re-reads the count on each pass and compares unsigned: C clear means
            // R6 < count. A count of 0 runs no passes, and a count of 3 runs i = 0, 1 and 2.
            ctx.R0 = (uint)Loads.Word(ctx.R4 + 44);
            {
                var a = ctx.R6;
                var b = ctx.R0;
                ctx.C = a >= b;
            }
            if (!ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229760u, true);
                goto FUN_020a4e00;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229760u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34229792u, 3, true);
            // R0 still holds the count last read from word[R4+44], so R5+44 receives that count.
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 44, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R0 + 28u;
            {
                var a = (uint)ctx.R1;
                var b = (uint)28u;
                var r = (uint)(a + b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            Recomp.PushActiveCall(34229798u);
            ctx.R14 = (uint)34229799u;
            // FUN_020A4B8C gets R5+28 and R4+28.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34229132u, true); Funcs.FUN_020A4B8C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229798u)) return;
            FUN_020a4e26:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229792u, 7, true);
            // Copies word[R4+24] to R5+24. The pair at R5+52, already passed with R4+52 above,
            // then goes to FUN_020A4174 again with sp+48.
            ctx.R0 = (uint)Loads.Word(ctx.R4 + 24);
            ctx.R1 = ctx.R13 + 48u;
            _Memory.Write32(ctx.R5 + 24, ctx.R0);
            ctx.R0 = ctx.R5;
            {
                var a = (uint)ctx.R0;
                var b = (uint)52u;
                var r = (uint)(a + b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Recomp.PushActiveCall(34229812u);
            ctx.R14 = (uint)34229813u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226548u, true); Funcs.FUN_020A4174(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229812u)) return;
            FUN_020a4e34:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229792u, 5, true);
            // FUN_020A4A48 receives sp+24 and R5. R4 = sp+24 then serves as the second argument at
            // the join.
            ctx.R4 = ctx.R13 + 24u;
            ctx.R0 = ctx.R4;
            {
                var a = (uint)ctx.R5;
                var b = (uint)0u;
                var r = (uint)(a + b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            Recomp.PushActiveCall(34229822u);
            ctx.R14 = (uint)34229823u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34228808u, true); Funcs.FUN_020A4A48(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229822u)) return;
            FUN_020a4e3e:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229792u, 1, true);
            // This branch's join setup: sp+40 is the first argument of FUN_020A4174.
            ctx.R0 = ctx.R13 + 40u;
            FUN_020a4e40:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229824u, 3, true);
            {
                // Join of both branches. FUN_020A4174 gets sp+40 and R4, which is sp+32 or sp+24
                // depending on the branch. FUN_020A414C then gets R4.
                var a = (uint)ctx.R4;
                var b = (uint)0u;
                var r = (uint)(a + b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            Recomp.PushActiveCall(34229830u);
            ctx.R14 = (uint)34229831u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226548u, true); Funcs.FUN_020A4174(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229830u)) return;
            FUN_020a4e46:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229824u, 3, true);
            {
                var a = (uint)ctx.R4;
                var b = (uint)0u;
                var r = (uint)(a + b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Recomp.PushActiveCall(34229836u);
            ctx.R14 = (uint)34229837u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226508u, true); Funcs.FUN_020A414C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229836u)) return;
            FUN_020a4e4c:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229824u, 3, true);
            // FUN_020AFFCC gets the saved first argument.
            ctx.R0 = (uint)Loads.Word(ctx.R13);
            Recomp.PushActiveCall(34229842u);
            ctx.R14 = (uint)34229843u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34275276u, true); Funcs.FUN_020AFFCC(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229842u)) return;
            FUN_020a4e52:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229824u, 5, true);
            // FUN_020B0008 receives the saved first argument and the pair at sp+40.
            ctx.R4 = ctx.R13 + 40u;
            ctx.R0 = (uint)Loads.Word(ctx.R13);
            {
                var a = (uint)ctx.R4;
                var b = (uint)0u;
                var r = (uint)(a + b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R1 = r;
            }
            Recomp.PushActiveCall(34229852u);
            ctx.R14 = (uint)34229853u;
            // The pairs at sp+40 and then sp+48 are each passed to FUN_020A414C before the return.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34275336u, true); Funcs.FUN_020B0008(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229852u)) return;
            FUN_020a4e5c:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229824u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34229856u, 1, true);
            {
                var a = (uint)ctx.R4;
                var b = (uint)0u;
                var r = (uint)(a + b);
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0;
                ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;
            }
            Recomp.PushActiveCall(34229858u);
            ctx.R14 = (uint)34229859u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226508u, true); Funcs.FUN_020A414C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229858u)) return;
            FUN_020a4e62:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229856u, 3, true);
            ctx.R0 = ctx.R13 + 48u;
            Recomp.PushActiveCall(34229864u);
            ctx.R14 = (uint)34229865u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34226508u, true); Funcs.FUN_020A414C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34229864u)) return;
            FUN_020a4e68:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34229856u, 1, true);
            // Return value 0 for the branches that build. MOVS also sets N = 0 and Z = 1. The
            // failure paths jump past this with R0 from FUN_020A5B64.
            ctx.R0 = 0u;
            {
                var val = (uint)ctx.R0;
                ctx.N = (int)(val) < 0;
                ctx.Z = val == 0;
                ctx.R0 = val;
            }
            FUN_020a4e6a:
            uint rec_020A4E6A_1;
            // Wrapped in do/while(false) so that break leaves the return handling and reaches the
            // CPSR update. The goto cases leave the block entirely.
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34229856u, 2, true);
            // Releases the 56-byte frame, then reads R3–R7 and the return address from the 24
            // bytes the prologue stored.
            ctx.R13 = ctx.R13 + 56u;
            var rec_020A4E6A_0 = ctx.R13;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(rec_020A4E6A_0);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(rec_020A4E6A_0 + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(rec_020A4E6A_0 + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(rec_020A4E6A_0 + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(rec_020A4E6A_0 + 16);
            // The popped return address. Its bit 0 picks Thumb or ARM state both for the jump cost
            // and for the CPSR update after the loop.
            rec_020A4E6A_1 = NTRModern.ARM9.Memory.Read32(rec_020A4E6A_0 + 20);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(rec_020A4E6A_0, 6, false);
            // SP is back to its value on entry.
            ctx.R13 = rec_020A4E6A_0 + 24u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(rec_020A4E6A_1, (rec_020A4E6A_1 & 1) != 0);
            // A popped address equal to the caller's, with bit 0 cleared on both sides, is a
            // normal return.
            if (((rec_020A4E6A_1 & ~1u)) == rec_020A4C08_lr)
            {
                break /* function return */;
            }
            else {
                var rec_020A4E6A_2 = rec_020A4E6A_1 & ~1u;
                // Otherwise a binary search over the label addresses in this body. A match jumps
                // back into the body with the restored registers.
                if (rec_020A4E6A_2 <= 34229558u)
                {
                    if (rec_020A4E6A_2 <= 34229382u)
                    {
                        if (rec_020A4E6A_2 <= 34229304u)
                        {
                            switch (rec_020A4E6A_2)
                            {
                            case 34229280u:
                                goto FUN_020a4c20;
                            case 34229284u:
                                goto FUN_020a4c24;
                            case 34229304u:
                                goto FUN_020a4c38;
                            default: break;
                            }
                        }
                        else
                        {
                            switch (rec_020A4E6A_2)
                            {
                            case 34229310u:
                                goto FUN_020a4c3e;
                            case 34229348u:
                                goto FUN_020a4c64;
                            case 34229382u:
                                goto FUN_020a4c86;
                            default: break;
                            }
                        }
                    }
                    else
                    {
                        if (rec_020A4E6A_2 <= 34229508u)
                        {
                            switch (rec_020A4E6A_2)
                            {
                            case 34229450u:
                                goto FUN_020a4cca;
                            case 34229468u:
                                goto FUN_020a4cdc;
                            case 34229508u:
                                goto FUN_020a4d04;
                            default: break;
                            }
                        }
                        else
                        {
                            if (rec_020A4E6A_2 <= 34229542u)
                            {
                                switch (rec_020A4E6A_2)
                                {
                                case 34229530u:
                                    goto FUN_020a4d1a;
                                case 34229542u:
                                    goto FUN_020a4d26;
                                default: break;
                                }
                            }
                            else
                            {
                                switch (rec_020A4E6A_2)
                                {
                                case 34229544u:
                                    goto FUN_020a4d28;
                                case 34229558u:
                                    goto FUN_020a4d36;
                                default: break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (rec_020A4E6A_2 <= 34229674u)
                    {
                        if (rec_020A4E6A_2 <= 34229594u)
                        {
                            switch (rec_020A4E6A_2)
                            {
                            case 34229570u:
                                goto FUN_020a4d42;
                            case 34229572u:
                                goto FUN_020a4d44;
                            case 34229594u:
                                goto FUN_020a4d5a;
                            default: break;
                            }
                        }
                        else
                        {
                            if (rec_020A4E6A_2 <= 34229620u)
                            {
                                switch (rec_020A4E6A_2)
                                {
                                case 34229610u:
                                    goto FUN_020a4d6a;
                                case 34229620u:
                                    goto FUN_020a4d74;
                                default: break;
                                }
                            }
                            else
                            {
                                switch (rec_020A4E6A_2)
                                {
                                case 34229636u:
                                    goto FUN_020a4d84;
                                case 34229674u:
                                    goto FUN_020a4daa;
                                default: break;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (rec_020A4E6A_2 <= 34229760u)
                        {
                            switch (rec_020A4E6A_2)
                            {
                            case 34229692u:
                                goto FUN_020a4dbc;
                            case 34229698u:
                                goto FUN_020a4dc2;
                            case 34229760u:
                                goto FUN_020a4e00;
                            default: break;
                            }
                        }
                        else
                        {
                            if (rec_020A4E6A_2 <= 34229778u)
                            {
                                switch (rec_020A4E6A_2)
                                {
                                case 34229776u:
                                    goto FUN_020a4e10;
                                case 34229778u:
                                    goto FUN_020a4e12;
                                default: break;
                                }
                            }
                            else
                            {
                                switch (rec_020A4E6A_2)
                                {
                                case 34229824u:
                                    goto FUN_020a4e40;
                                case 34229866u:
                                    goto FUN_020a4e6a;
                                default: break;
                                }
                            }
                        }
                    }
                }
                // An address from 34229258 up to, but not including, 34229936, the FUN_020A4EB0
                // address charged earlier, lies inside this body but matches no label, so
                // JumpError is thrown instead of a jump.
                if (rec_020A4E6A_2 - 34229258 < 678u)
                {
                    throw Recomp.JumpError("FUN_020A4C08", (uint)(34229868u), rec_020A4E6A_1);
                }
                // Any other address leaves the function. R14 is read before IndirectJump, and that
                // value is passed with the entry return address to TailJump.
                var rec_020A4E6A_3 = ctx.R14;
                Recomp.IndirectJump(ctx,rec_020A4E6A_1);
                Recomp.TailJump(ctx,rec_020A4E6A_3,rec_020A4C08_lr);
            }
            } while (false);
            // Sets CPSR bit 5, the ARM Thumb state bit, from bit 0 of the return address. The mask
            // 0xFFFFFFDF clears that bit first.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((rec_020A4E6A_1 & 1u) << 5), 0xFF);
        }
    }
}
}
