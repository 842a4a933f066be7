/*
 * Two Thumb routines run here as C# over a shared RecompContext, and both follow the same path.
 * Each saves R4 and the link register on the emulated stack and keeps the block pointer passed in
 * R0 in R4. It writes fixed words at offsets 0 and 24 of the block, and for each of the words at
 * offsets 48, 52 and 56 that is nonzero, it passes that word in R0 to a helper and then clears it.
 * Both then decrement the global word at 0x21a7550, call FUN_0202B05C on block+24 and FUN_020250AC
 * on the block (FUN_020C4858 also calls FUN_0205799C), and return the block pointer in R0. Every
 * call is bracketed by PushActiveCall/PopActiveCall and labelled, so an unwound run can re-enter
 * just after it through the pending-resume checks at entry.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects the block pointer in R0 and R13 pointing at the emulated stack, and leaves that
        /// pointer in R0 when it returns normally.
        /// </summary>
        public static void FUN_020C47FC(RecompContext ctx)
        {
            NoteEntry(0x20c47fc);
            // Entry link register with bit 0 cleared, for example R14 = 0x02001235 gives
            // 0x02001234; the epilogue compares the popped return address against it to tell a
            // plain return from any other jump.
            uint returnFunc = ctx.R14 & 0xfffffffe;
            // When an earlier run unwound out of one of the calls below, the matching
            // TakePendingResume claims that return address and jumps straight past the call, so
            // the prologue and its stack push are not run again.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020c4812)) goto l20c4812;
                if (TakePendingResume(0x020c4816)) goto l20c4816;
                if (TakePendingResume(0x020c4820)) goto l20c4820;
                if (TakePendingResume(0x020c4824)) goto l20c4824;
                if (TakePendingResume(0x020c482e)) goto l20c482e;
                if (TakePendingResume(0x020c4832)) goto l20c4832;
                if (TakePendingResume(0x020c4842)) goto l20c4842;
                if (TakePendingResume(0x020c4848)) goto l20c4848;
            }
            // Charges the fetch cost of this first block before any state changes; the event check
            // below runs scheduler events once the count has reached NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c47e0, 2, true) + CPUTiming.FetchCycles(0x20c4800, 7, true);
            NoteBlock(ctx, 0x20c47fc);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20c47fc);
            // Push {R4, LR}: the stack drops by 8, R4 goes to the lower word and the return
            // address to the word above it, and the epilogue reads them back in this same layout.
            uint sp = ctx.R13;
            uint frame = sp - 8;
            ctx.R13 = sp - 8;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
            // R4 keeps the block pointer for the whole routine because R0 is reused as argument
            // and result of every call.
            ctx.R4 = ctx.R0;
            // Literal-pool loads: the known words from 0x20c484c and 0x20c4850 are stored at
            // offsets 0 and 24, and only their read cost is charged.
            uint vtable0 = 0x210cf4c;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20c484c);
            ctx.R0 = vtable0;
            Memory.Write32(ctx.R4, ctx.R0);
            uint vtable24 = 0x210cf7c;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20c4850);
            ctx.R0 = vtable24;
            Memory.Write32(ctx.R4 + 24, ctx.R0);
            // First of three identical checks: the word at offset 48 is both the value tested and,
            // if nonzero, the R0 argument of FUN_020C4764.
            ctx.R0 = Word(ctx.R4 + 48);
            uint result = ctx.R0;
            uint value = 0;
            uint result_5 = result - value;
            ctx.N = (int)result_5 < 0;
            ctx.Z = result_5 == 0;
            // Compared against zero, C is always set and V always clear, so only Z decides the
            // branch. For example, a word of 0 gives Z=1 and skips the call, while 0x80000000
            // gives N=1, Z=0 and makes it.
            ctx.C = result >= value;
            ctx.V = (int)((result ^ value) & (result ^ result_5)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20c4816, true);
                goto l20c4816;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4800, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20c4764, true);
            // Bit 0 set marks a Thumb return to 0x020c4812, the label just after the call.
            ctx.R14 = 0x020c4813;
            PushActiveCall(0x020c4812);
            Funcs.FUN_020C4764(ctx);
            PopActiveCall();
            // If the callee unwound, TryResumeAt decides whether execution continues at the label
            // here or this routine returns and keeps unwinding.
            if (IsUnwinding && !TryResumeAt(0x020c4812)) return;
            l20c4812:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4800, 2, true);
            // Clearing the field after the call means a later pass finds it zero and does not hand
            // the same value on again.
            ctx.R0 = 0;
            Memory.Write32(ctx.R4 + 48, ctx.R0);
            l20c4816:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4800, 3, true);
            // Same check for offset 52, whose nonzero value goes to FUN_020C494C.
            ctx.R0 = Word(ctx.R4 + 52);
            uint result_68 = ctx.R0;
            uint value_71 = 0;
            uint result_73 = result_68 - value_71;
            ctx.N = (int)result_73 < 0;
            ctx.Z = result_73 == 0;
            ctx.C = result_68 >= value_71;
            ctx.V = (int)((result_68 ^ value_71) & (result_68 ^ result_73)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20c4824, true);
                goto l20c4824;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4800, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20c494c, true);
            ctx.R14 = 0x020c4821;
            PushActiveCall(0x020c4820);
            Funcs.FUN_020C494C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020c4820)) return;
            l20c4820:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4820, 2, true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R4 + 52, ctx.R0);
            l20c4824:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4820, 3, true);
            // Last of the three checks: offset 56, with FUN_020C4918.
            ctx.R0 = Word(ctx.R4 + 56);
            uint result_136 = ctx.R0;
            uint value_139 = 0;
            uint result_141 = result_136 - value_139;
            ctx.N = (int)result_141 < 0;
            ctx.Z = result_141 == 0;
            ctx.C = result_136 >= value_139;
            ctx.V = (int)((result_136 ^ value_139) & (result_136 ^ result_141)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20c4832, true);
                goto l20c4832;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4820, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20c4918, true);
            ctx.R14 = 0x020c482f;
            PushActiveCall(0x020c482e);
            Funcs.FUN_020C4918(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020c482e)) return;
            l20c482e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4820, 2, true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R4 + 56, ctx.R0);
            l20c4832:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4820, 7, true) + CPUTiming.FetchCycles(0x20c4840, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20c4854);
            // Read-decrement-write of a global word with no bound: 5 becomes 4, and 0 wraps to
            // 0xFFFFFFFF.
            uint counterAddress = 0x21a7550;
            uint value_205 = Word(counterAddress);
            ctx.R1 = value_205;
            uint result_208 = ctx.R1 - 1;
            ctx.R1 = result_208;
            uint counterValue = result_208;
            Memory.Write32(counterAddress, counterValue);
            // R0 = R4 + 0x18 is the argument of FUN_0202B05C, the part of the block whose
            // offset-24 word was set above. Flags follow ADDS: for R4 = 0x02200000, R0 =
            // 0x02200018 and N, Z, C, V are all clear.
            ctx.R0 = ctx.R4;
            uint result_218 = ctx.R0;
            uint lhs = 0x18;
            uint result_219 = result_218 + lhs;
            ctx.N = (int)result_219 < 0;
            ctx.Z = result_219 == 0;
            ctx.C = result_219 < result_218;
            ctx.V = (int)((result_218 ^ result_219) & (lhs ^ result_219)) < 0;
            ctx.R0 = result_219;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202b05c, true);
            ctx.R14 = 0x020c4843;
            PushActiveCall(0x020c4842);
            Funcs.FUN_0202B05C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020c4842)) return;
            l20c4842:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4840, 3, true);
            // Adding 0 copies R4 into R0 as the argument of FUN_020250AC and sets flags: N from
            // bit 31, Z only for a zero pointer, C and V always clear.
            uint result_246 = ctx.R4;
            uint rhs_250 = 0;
            uint result_251 = result_246 + rhs_250;
            ctx.N = (int)result_251 < 0;
            ctx.Z = result_251 == 0;
            ctx.C = result_251 < result_246;
            ctx.V = (int)((result_246 ^ result_251) & (rhs_250 ^ result_251)) < 0;
            ctx.R0 = result_251;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20250ac, true);
            ctx.R14 = 0x020c4849;
            PushActiveCall(0x020c4848);
            Funcs.FUN_020250AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020c4848)) return;
            l20c4848:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20c4840, 2, true);
            // The same copy leaves the block pointer in R0 as the routine's result.
            uint result_272 = ctx.R4;
            uint rhs_276 = 0;
            uint result_277 = result_272 + rhs_276;
            ctx.N = (int)result_277 < 0;
            ctx.Z = result_277 == 0;
            ctx.C = result_277 < result_272;
            ctx.V = (int)((result_272 ^ result_277) & (rhs_276 ^ result_277)) < 0;
            ctx.R0 = result_277;
            // Pop {R4, PC}: restores the caller's R4, takes the return address from the upper
            // word, then frees the 8-byte frame.
            uint sp_297 = ctx.R13;
            uint savedFrame = sp_297;
            ctx.R4 = Memory.Read32(savedFrame);
            uint target = Memory.Read32(savedFrame + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedFrame, 2, false);
            ctx.R13 = sp_297 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // A normal return equals returnFunc and falls through to the mode update. Any other
            // address is first matched against the labels this routine can continue at.
            if ((target & ~1u) != returnFunc)
            {
                switch (target & ~1u)
                {
                    case 0x020c4816: goto l20c4816;
                    case 0x020c4824: goto l20c4824;
                    case 0x020c4832: goto l20c4832;
                }
                // An address inside this routine's own range that is not one of those labels
                // cannot be continued here, so it raises a JumpError that names the pop site.
                if ((target & ~1u) >= 0x20c47fe && (target & ~1u) < 0x20c4858) throw JumpError("FUN_020C47FC", 0x20c484a, target);
                // For a target outside the routine, IndirectJump runs it, and TailJump then
                // receives R14 as read before that call, together with returnFunc.
                uint index = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, index, returnFunc);
            }
            // Bit 0 of R14 is copied into CPSR bit 5, the Thumb state bit, and all other CPSR bits
            // are kept; for example, an odd R14 sets it and an even one clears it.
            uint mode = ctx.R14 & 1;
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (mode << 5), 255);
        }

        /// <summary>
        /// Runs the same steps as FUN_020C47FC with its own addresses and literal pool, plus one
        /// more call, FUN_0205799C on the block, made after FUN_020250AC.
        /// </summary>
        public static void FUN_020C4858(RecompContext ctx)
        {
            NoteEntry(0x20c4858);
            uint returnFunc = ctx.R14 & 0xfffffffe;
            // Nine resume points, one after each call, including the extra one at 0x020c48aa.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020c486e)) goto l20c486e;
                if (TakePendingResume(0x020c4872)) goto l20c4872;
                if (TakePendingResume(0x020c487c)) goto l20c487c;
                if (TakePendingResume(0x020c4880)) goto l20c4880;
                if (TakePendingResume(0x020c488a)) goto l20c488a;
                if (TakePendingResume(0x020c488e)) goto l20c488e;
                if (TakePendingResume(0x020c489e)) goto l20c489e;
                if (TakePendingResume(0x020c48a4)) goto l20c48a4;
                if (TakePendingResume(0x020c48aa)) goto l20c48aa;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4840, 4, true) + CPUTiming.FetchCycles(0x20c4860, 5, true);
            NoteBlock(ctx, 0x20c4858);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20c4858);
            uint sp = ctx.R13;
            uint frame = sp - 8;
            ctx.R13 = sp - 8;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
            ctx.R4 = ctx.R0;
            uint vtable0 = 0x210cf4c;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20c48b0);
            ctx.R0 = vtable0;
            Memory.Write32(ctx.R4, ctx.R0);
            uint vtable24 = 0x210cf7c;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20c48b4);
            ctx.R0 = vtable24;
            Memory.Write32(ctx.R4 + 24, ctx.R0);
            ctx.R0 = Word(ctx.R4 + 48);
            uint result = ctx.R0;
            uint value = 0;
            uint result_5 = result - value;
            ctx.N = (int)result_5 < 0;
            ctx.Z = result_5 == 0;
            ctx.C = result >= value;
            ctx.V = (int)((result ^ value) & (result ^ result_5)) < 0;
            // A zero field skips ahead to the offset-52 check; a nonzero one goes to FUN_020C4764
            // and is then cleared.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20c4872, true);
                goto l20c4872;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4860, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20c4764, true);
            ctx.R14 = 0x020c486f;
            PushActiveCall(0x020c486e);
            Funcs.FUN_020C4764(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020c486e)) return;
            l20c486e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4860, 2, true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R4 + 48, ctx.R0);
            l20c4872:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4860, 3, true);
            ctx.R0 = Word(ctx.R4 + 52);
            uint result_68 = ctx.R0;
            uint value_71 = 0;
            uint result_73 = result_68 - value_71;
            ctx.N = (int)result_73 < 0;
            ctx.Z = result_73 == 0;
            ctx.C = result_68 >= value_71;
            ctx.V = (int)((result_68 ^ value_71) & (result_68 ^ result_73)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20c4880, true);
                goto l20c4880;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4860, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20c494c, true);
            ctx.R14 = 0x020c487d;
            PushActiveCall(0x020c487c);
            Funcs.FUN_020C494C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020c487c)) return;
            l20c487c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4860, 2, true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R4 + 52, ctx.R0);
            l20c4880:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4880, 3, true);
            ctx.R0 = Word(ctx.R4 + 56);
            uint result_136 = ctx.R0;
            uint value_139 = 0;
            uint result_141 = result_136 - value_139;
            ctx.N = (int)result_141 < 0;
            ctx.Z = result_141 == 0;
            ctx.C = result_136 >= value_139;
            ctx.V = (int)((result_136 ^ value_139) & (result_136 ^ result_141)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20c488e, true);
                goto l20c488e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4880, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20c4918, true);
            ctx.R14 = 0x020c488b;
            PushActiveCall(0x020c488a);
            Funcs.FUN_020C4918(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020c488a)) return;
            l20c488a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4880, 2, true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R4 + 56, ctx.R0);
            l20c488e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4880, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20c48b8);
            // The same unchecked decrement of the global word that FUN_020C47FC performs, so each
            // run of either routine that reaches this point lowers it by one.
            uint counterAddress = 0x21a7550;
            uint value_205 = Word(counterAddress);
            ctx.R1 = value_205;
            uint result_208 = ctx.R1 - 1;
            ctx.R1 = result_208;
            uint counterValue = result_208;
            Memory.Write32(counterAddress, counterValue);
            ctx.R0 = ctx.R4;
            uint result_218 = ctx.R0;
            uint lhs = 0x18;
            uint result_219 = result_218 + lhs;
            ctx.N = (int)result_219 < 0;
            ctx.Z = result_219 == 0;
            ctx.C = result_219 < result_218;
            ctx.V = (int)((result_218 ^ result_219) & (lhs ^ result_219)) < 0;
            ctx.R0 = result_219;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202b05c, true);
            ctx.R14 = 0x020c489f;
            PushActiveCall(0x020c489e);
            Funcs.FUN_0202B05C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020c489e)) return;
            l20c489e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c4880, 1, true) + CPUTiming.FetchCycles(0x20c48a0, 2, true);
            uint result_246 = ctx.R4;
            uint rhs_250 = 0;
            uint result_251 = result_246 + rhs_250;
            ctx.N = (int)result_251 < 0;
            ctx.Z = result_251 == 0;
            ctx.C = result_251 < result_246;
            ctx.V = (int)((result_246 ^ result_251) & (rhs_250 ^ result_251)) < 0;
            ctx.R0 = result_251;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20250ac, true);
            ctx.R14 = 0x020c48a5;
            PushActiveCall(0x020c48a4);
            Funcs.FUN_020250AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020c48a4)) return;
            l20c48a4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20c48a0, 3, true);
            uint result_272 = ctx.R4;
            uint rhs_276 = 0;
            uint result_277 = result_272 + rhs_276;
            ctx.N = (int)result_277 < 0;
            ctx.Z = result_277 == 0;
            ctx.C = result_277 < result_272;
            ctx.V = (int)((result_272 ^ result_277) & (rhs_276 ^ result_277)) < 0;
            ctx.R0 = result_277;
            // R0 was reloaded from R4 just above, since the previous callee may have changed R0,
            // so FUN_0205799C also receives the block pointer.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205799c, true);
            ctx.R14 = 0x020c48ab;
            PushActiveCall(0x020c48aa);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020c48aa)) return;
            l20c48aa:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20c48a0, 2, true);
            // The final copy puts the block pointer back in R0 as the result before the pop.
            uint result_298 = ctx.R4;
            uint rhs_302 = 0;
            uint result_303 = result_298 + rhs_302;
            ctx.N = (int)result_303 < 0;
            ctx.Z = result_303 == 0;
            ctx.C = result_303 < result_298;
            ctx.V = (int)((result_298 ^ result_303) & (rhs_302 ^ result_303)) < 0;
            ctx.R0 = result_303;
            // Pop {R4, PC} in the same layout the prologue pushed.
            uint sp_323 = ctx.R13;
            uint savedFrame = sp_323;
            ctx.R4 = Memory.Read32(savedFrame);
            uint target = Memory.Read32(savedFrame + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedFrame, 2, false);
            ctx.R13 = sp_323 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != returnFunc)
            {
                switch (target & ~1u)
                {
                    // Only the three skip targets of the zero checks are accepted here; the labels
                    // after calls are reached only through the resume checks at entry.
                    case 0x20c4872: goto l20c4872;
                    case 0x20c4880: goto l20c4880;
                    case 0x20c488e: goto l20c488e;
                }
                // Targets inside 0x20c485a up to 0x20c48bc that are not listed above raise a
                // JumpError for the pop site 0x20c48ac.
                if ((target & ~1u) >= 0x20c485a && (target & ~1u) < 0x20c48bc) throw JumpError("FUN_020C4858", 0x20c48ac, target);
                uint index = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, index, returnFunc);
            }
            // As in FUN_020C47FC, bit 0 of R14 sets or clears the Thumb bit of CPSR.
            uint mode = ctx.R14 & 1;
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (mode << 5), 255);
        }
    }
}
