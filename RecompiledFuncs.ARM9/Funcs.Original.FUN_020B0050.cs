/*
 * Runs one guest Thumb routine that takes an object in R0, gets a callback address for it from
 * FUN_020A624C and, when that address is nonzero, emits lines through the callback. The lines come
 * in order: a header, one line for each index from 1 upward that FUN_020B301C answers with a
 * non-negative value, a separator, and then entries from up to ten groups listed by FUN_020A5A88.
 * Each entry's type code from FUN_020A5024 goes through a tree of compares to one of sixteen text
 * addresses. Some of those branches first fetch an extra value through FUN_020A5080, FUN_020A50C0
 * or FUN_020A5134. Unknown codes go to FUN_0200DFC8, and every entry is then passed to
 * FUN_020A5368. Guest registers live in ctx, with R4, R5, R6 and R7 carrying the callback, the
 * object and the loop state across calls. Every step also charges fetch, literal-read and jump
 * cycles to the ARM9 scheduler, and each call's return point is a label, so a suspended run can
 * re-enter in the middle.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// ctx holds the guest registers, flags and CPSR, and the inputs read are R0, R13 and
            /// R14. On a normal return R4–R7 are reloaded from the stack and R13 is back at its
            /// entry value. The CPSR Thumb bit follows bit 0 of the popped return address, while
            /// R0–R3 keep whatever the last step left in them.
            /// </summary>
            public static void FUN_020B0050(RecompContext ctx)
            {
                // 34275408 is 0x020B0050, the guest address in the method name. The first block's
                // NoteBlock and HandleEvents calls below use the same address.
                Recomp.NoteEntry(34275408u);
                // Bit 0 is cleared because Thumb return addresses are odd. The epilogue compares
                // against this even form.
                uint expectedReturnTarget = (ctx.R14 & 4294967294u);
                // Each check lets a suspended run re-enter at the guest address where it stopped.
                // The jump skips the prologue, so the 80-byte frame at R13 and the saved R4–R7 and
                // R14 must still be on the guest stack from the earlier run. The epilogue pops
                // them no matter where execution came in.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275418u)) goto resume_34275418;
                // The checks run in ascending address order. Each one calls TakePendingResume only
                // while HasPendingResume is true, so an ordinary call with nothing pending passes
                // them all without a lookup and starts at the prologue.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275424u)) goto resume_34275424;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275432u)) goto resume_34275432;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275436u)) goto resume_34275436;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275448u)) goto resume_34275448;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275456u)) goto resume_34275456;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275466u)) goto resume_34275466;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275468u)) goto resume_34275468;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275478u)) goto resume_34275478;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275488u)) goto resume_34275488;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275490u)) goto resume_34275490;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275544u)) goto resume_34275544;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275560u)) goto resume_34275560;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275590u)) goto resume_34275590;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275606u)) goto resume_34275606;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275614u)) goto resume_34275614;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275630u)) goto resume_34275630;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275638u)) goto resume_34275638;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275662u)) goto resume_34275662;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275670u)) goto resume_34275670;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275686u)) goto resume_34275686;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275694u)) goto resume_34275694;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275698u)) goto resume_34275698;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275700u)) goto resume_34275700;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275702u)) goto resume_34275702;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275704u)) goto resume_34275704;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275716u)) goto resume_34275716;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275724u)) goto resume_34275724;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275726u)) goto resume_34275726;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275738u)) goto resume_34275738;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275744u)) goto resume_34275744;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275754u)) goto resume_34275754;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275760u)) goto resume_34275760;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275772u)) goto resume_34275772;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275782u)) goto resume_34275782;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275788u)) goto resume_34275788;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275794u)) goto resume_34275794;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275800u)) goto resume_34275800;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275806u)) goto resume_34275806;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275812u)) goto resume_34275812;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275818u)) goto resume_34275818;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275824u)) goto resume_34275824;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275830u)) goto resume_34275830;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275836u)) goto resume_34275836;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275842u)) goto resume_34275842;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275854u)) goto resume_34275854;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275864u)) goto resume_34275864;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275870u)) goto resume_34275870;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275882u)) goto resume_34275882;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275890u)) goto resume_34275890;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275900u)) goto resume_34275900;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275906u)) goto resume_34275906;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34275914u)) goto resume_34275914;

                // Fetch charges are grouped by 32-byte block, and the first argument is the block
                // base. Block 34275392 contains the entry 34275408, and 5 halfword instructions
                // run before the return point at 34275418.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275392, 5, true);
                // NoteBlock is called with the block's own guest address at each head that also
                // checks for events: 34275408, 34275436, 34275490, 34275544, 34275698, 34275700
                // and 34275724.
                Recomp.NoteBlock(ctx, 34275408u);
                // Pending events are serviced only at block heads like this one, and the loop
                // heads are among them. A long walk therefore still lets events run between
                // entries.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    // HandleEvents receives the same address as NoteBlock. At each of these heads
                    // the block's fetch charge is already added to Cycles before the comparison,
                    // so the test includes that cost.
                    Recomp.HandleEvents(ctx, 34275408u);
                }
                // The entry R13 is read once, so every store address and the new R13 come from one
                // value. The guest stack grows downward, so the saved words sit below it.
                uint stackBase = ctx.R13;
                // Five 4-byte registers go here: R4–R7 at offsets 0 to 12 and R14 at 16. The
                // epilogue reads them back at the same offsets.
                uint stackPtr = stackBase - 20u;
                NTRModern.ARM9.Memory.Write32(stackPtr, ctx.R4);
                NTRModern.ARM9.Memory.Write32(stackPtr + 4, ctx.R5);
                NTRModern.ARM9.Memory.Write32(stackPtr + 8, ctx.R6);
                NTRModern.ARM9.Memory.Write32(stackPtr + 12, ctx.R7);
                // R14 is saved with bit 0 exactly as it was passed in. The epilogue reads this
                // word back, and both its jump charge and the CPSR Thumb bit depend on that bit.
                NTRModern.ARM9.Memory.Write32(stackPtr + 16, ctx.R14);
                // This is subtracted right after the five stores to consecutive words from
                // stackPtr. The epilogue does the same for the five loads, passing false instead
                // of true.
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(stackPtr, 5, true);
                // R13 changes only after the five stores, each of which addresses through stackPtr
                // rather than R13, so the stores do not depend on when this update happens.
                ctx.R13 = stackBase - 20u;
                // This makes 60 bytes of locals below the 20 bytes of saved registers, 80 bytes
                // under the entry R13 in all. [sp+0] is the fifth argument word for the callback,
                // and [sp+4] is the entry index in the current group. [sp+8] to [sp+32] hold
                // type-code constants. [sp+36], [sp+40] and [sp+44] are out-words for
                // FUN_020A5134, FUN_020A50C0 and FUN_020A5080. [sp+48] to [sp+56] are three words
                // filled by FUN_020B301C.
                ctx.R13 = ctx.R13 - 60u;
                // Each flag-setting step is modelled the same way. N is bit 31 of the result and Z
                // tests for zero. C is an unsigned carry or borrow check, and V compares operand
                // and result signs to detect signed overflow. The pattern recurs for every flagged
                // add, move and compare below.
                uint tmp_944 = ctx.R0;
                uint tmp_945 = 0u;
                uint tmp_946 = tmp_944 + tmp_945;
                ctx.N = (int)tmp_946 < 0;
                ctx.Z = tmp_946 == 0;
                ctx.C = tmp_946 < tmp_944;
                ctx.V = (int)(((tmp_944 ^ tmp_946) & (tmp_945 ^ tmp_946))) < 0;
                // Adding zero is a flag-setting copy. N and Z come from the value, while C and V
                // always end up clear.
                ctx.R5 = tmp_946;
                // The charged address is the callee's: 34234956 is 0x020A624C. Every direct call
                // below charges JumpCycles for its callee's address in this way before R14 is set.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34234956, true);
                // Bit 0 set marks the return address as Thumb. The label reached on return is the
                // even address.
                ctx.R14 = (34275418u | 1u);
                // The return point is pushed just before the call and popped just after it, so
                // only the callee runs with it on the active-call stack. The unwind test below
                // names the same address.
                Recomp.PushActiveCall(34275418u);
                // R0 still holds the entry R0, which is also kept in R5. The result is kept in R4
                // and later called as a function address through LookupFunc.
                Funcs.FUN_020A624C(ctx);
                Recomp.PopActiveCall();
                // When an unwind is in progress and this function does not own the resume point,
                // it returns at once without running the epilogue. That leaves the frame and saved
                // registers on the guest stack for a later resume.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34275418u)) return;
            // This label is both the ordinary continuation after the call and the place where a
            // pending resume for 34275418 lands from the checks at the top.
            resume_34275418:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275392, 2, true);
                // Copying the callee's result to R4 with flags yields the Z tested just below, so
                // no separate compare is needed.
                uint tmp_947 = ctx.R0;
                uint tmp_948 = 0u;
                uint tmp_949 = tmp_947 + tmp_948;
                ctx.N = (int)tmp_949 < 0;
                ctx.Z = tmp_949 == 0;
                ctx.C = tmp_949 < tmp_947;
                ctx.V = (int)(((tmp_947 ^ tmp_949) & (tmp_948 ^ tmp_949))) < 0;
                ctx.R4 = tmp_949;
                // A zero result from FUN_020A624C skips everything, including the header, and goes
                // straight to the epilogue.
                if(!ctx.Z)
                {
                    // A taken branch pays JumpCycles for its target, while the side that does not
                    // branch pays one more fetch in the current block instead. The two-way
                    // branches in this method split the charge this way.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275424, true);
                    goto resume_34275424;
                }
                else
                {
                    // Here the not-taken side still branches unconditionally to the epilogue, so
                    // it pays the extra fetch and also a jump charge for 34275914.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275392, 1, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275914, true);
                    goto resume_34275914;
                }
            // 34275424 is 34275392 + 32, the next 32-byte block, so fetch charges from here on use
            // it as their base.
            resume_34275424:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275424, 4, true);
                // This charges the literal-pool read at 34275920, which is the word that supplies
                // the constant loaded next. The other ReadWordCycles calls pair each pool address
                // with its constant in the same way.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275920);
                // This text address is R1 for the first callback call, the header. That call runs
                // before any index is queried.
                ctx.R1 = 34645401u;
                uint tmp_950 = ctx.R5;
                uint tmp_951 = 0u;
                uint tmp_952 = tmp_950 + tmp_951;
                ctx.C = tmp_952 < tmp_950;
                ctx.V = (int)(((tmp_950 ^ tmp_952) & (tmp_951 ^ tmp_952))) < 0;
                // R0 still holds the callback address returned by FUN_020A624C, so the object is
                // reloaded from R5 before the call.
                ctx.R0 = tmp_952;
                // Only C and V are written from the R5 copy. N and Z come from the move of 1 that
                // follows, which leaves both clear.
                uint tmp_953 = 1u;
                ctx.N = (int)tmp_953 < 0;
                ctx.Z = tmp_953 == 0;
                // R6 = 1 is the first index passed to FUN_020B301C. R4–R7 are callee-saved under
                // the ARM calling convention, so R6 and R7 can carry loop state across the
                // callback.
                ctx.R6 = tmp_953;
                // R14 gets 34275432 | 1 = 34275433 before the indirect call, the same Thumb return
                // form used for the direct calls.
                uint tmp_954 = ctx.R4;
                ctx.R14 = (34275432u | 1u);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmp_954, (tmp_954 & 1) != 0);
                // The callback is a guest address, and bit 0 of R4 selects Thumb or ARM state for
                // the jump charge. Every callback call here passes R5 as R0 and a text address as
                // R1.
                Recomp.LookupFunc(tmp_954)(ctx); // jalr
                // Callback calls are not bracketed by PushActiveCall and PopActiveCall, unlike the
                // direct calls, but each one still tests IsUnwinding against its own return point.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34275432u)) return;
            resume_34275432:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275424, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275924);
                // R7 is the line format for the first loop only. From 34275488 on it is reused as
                // the group counter.
                ctx.R7 = 34645421u;
                // The jump goes to the loop test first, so FUN_020B301C is queried before any line
                // is printed. If the first query returns a negative value, no lines are printed.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275468, true);
                goto resume_34275468;
            // The loop body is entered only from the test at 34275478, when FUN_020B301C returned
            // a value that is not negative. The three words at [sp+48] are read after that call
            // and become the line's arguments.
            resume_34275436:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275424, 5, true);
                Recomp.NoteBlock(ctx, 34275436u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34275436u);
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275928);
                ctx.R2 = 34645413u;
                // [sp+48] is the first word of the buffer whose address, R13 + 48, went to
                // FUN_020B301C as R2.
                ctx.R0 = Loads.Word(ctx.R13 + 48u);
                // R2 and R3 both start at the fallback address 34645413. Each of [sp+48] and
                // [sp+52] replaces its register only when it is nonzero.
                ctx.R3 = ctx.R2;
                // Only Z is set by this test, from the loaded word, and a zero word leaves R2 at
                // the fallback.
                uint tmp_955 = ctx.R0;
                ctx.Z = tmp_955 == 0;
                if(ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275448, true);
                    goto resume_34275448;
                }
                else
                {
                    // The replacing move costs one halfword, which is charged only on this path.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275424, 1, true);
                    ctx.R2 = ctx.R0;
                }
            resume_34275448:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275424, 3, true);
                // The second word, [sp+52], gets the same zero test and feeds R3 instead of R2.
                ctx.R0 = Loads.Word(ctx.R13 + 52u);
                uint tmp_956 = ctx.R0;
                ctx.Z = tmp_956 == 0;
                if(ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275456, true);
                    goto resume_34275456;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275424, 1, true);
                    ctx.R3 = ctx.R0;
                }
            // 34275456 is 34275424 + 32, so the charge base moves on to the next block.
            resume_34275456:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275456, 5, true);
                ctx.R0 = Loads.Word(ctx.R13 + 56u);
                // R1 is the line format kept in R7, and it stays fixed on every pass of this loop.
                ctx.R1 = ctx.R7;
                // The fifth callback argument goes in the stack word at R13, because the ARM
                // calling convention places arguments beyond R0–R3 on the stack. [sp+56] is passed
                // as it is, with no fallback.
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                // R0 was just used to carry [sp+56] to the stack, so the object is copied back
                // from R5 for the callback.
                uint tmp_957 = ctx.R5;
                uint tmp_958 = 0u;
                uint tmp_959 = tmp_957 + tmp_958;
                ctx.N = (int)tmp_959 < 0;
                ctx.Z = tmp_959 == 0;
                ctx.C = tmp_959 < tmp_957;
                ctx.V = (int)(((tmp_957 ^ tmp_959) & (tmp_958 ^ tmp_959))) < 0;
                ctx.R0 = tmp_959;
                // The callback receives the object in R0 and the format in R1. R2 and R3 come from
                // the first two words with their fallbacks, and the stack word from the third.
                uint tmp_960 = ctx.R4;
                ctx.R14 = (34275466u | 1u);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmp_960, (tmp_960 & 1) != 0);
                Recomp.LookupFunc(tmp_960)(ctx); // jalr
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34275466u)) return;
            resume_34275466:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275456, 1, true);
                // R6 advances without a flag update. The loop ends only on a negative FUN_020B301C
                // result, never on a bound on R6.
                ctx.R6 = ctx.R6 + 1u;
            // This is the loop test. It is first reached by the jump from 34275432 with R6 = 1 and
            // then after each line, so the indices queried run 1, 2, 3 and onward.
            resume_34275468:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275456, 5, true);
                // R0 is the object for the query, R1 is the index copied from R6 with flags, and
                // R2 points to the three-word buffer at [sp+48].
                ctx.R0 = ctx.R5;
                uint tmp_961 = ctx.R6;
                uint tmp_962 = 0u;
                uint tmp_963 = tmp_961 + tmp_962;
                ctx.N = (int)tmp_963 < 0;
                ctx.Z = tmp_963 == 0;
                ctx.C = tmp_963 < tmp_961;
                ctx.V = (int)(((tmp_961 ^ tmp_963) & (tmp_962 ^ tmp_963))) < 0;
                ctx.R1 = tmp_963;
                ctx.R2 = ctx.R13 + 48u;
                // 34287644 is 0x020B301C, the callee below.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34287644, true);
                ctx.R14 = (34275478u | 1u);
                Recomp.PushActiveCall(34275478u);
                Funcs.FUN_020B301C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34275478u)) return;
            resume_34275478:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275456, 2, true);
                // Only N and V are computed for this compare with zero. Subtracting zero never
                // overflows, so V is always clear and the test reduces to bit 31 of the result.
                // For example, a result of 5 loops again and 0xFFFFFFFF ends the loop.
                uint tmp_964 = ctx.R0;
                uint tmp_965 = 0u;
                uint tmp_966 = tmp_964 - tmp_965;
                ctx.N = (int)tmp_966 < 0;
                ctx.V = (int)(((tmp_964 ^ tmp_965) & (tmp_964 ^ tmp_966))) < 0;
                // N == V after comparing with 0 means the result is signed non-negative. A zero
                // result keeps the loop going, and only a negative result ends it.
                if(ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275436, true);
                    goto resume_34275436;
                }
                else
                {
                    // The not-taken side falls into the separator line and pays three fetches plus
                    // the literal read for its text address.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275456, 3, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275932);
                    // After the first loop, one more line with this text address is printed before
                    // the groups are walked.
                    ctx.R1 = 34645452u;
                    uint tmp_967 = ctx.R5;
                    uint tmp_968 = 0u;
                    uint tmp_969 = tmp_967 + tmp_968;
                    ctx.N = (int)tmp_969 < 0;
                    ctx.Z = tmp_969 == 0;
                    ctx.C = tmp_969 < tmp_967;
                    ctx.V = (int)(((tmp_967 ^ tmp_969) & (tmp_968 ^ tmp_969))) < 0;
                    // R0 is reloaded from R5 because it still holds the negative result of the
                    // final query.
                    ctx.R0 = tmp_969;
                    uint tmp_970 = ctx.R4;
                    ctx.R14 = (34275488u | 1u);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmp_970, (tmp_970 & 1) != 0);
                    Recomp.LookupFunc(tmp_970)(ctx); // jalr
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34275488u)) return;
                }
            // This point is reached by falling through after the separator line or by a resume,
            // and the group loop starts here.
            resume_34275488:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275488, 1, true);
                // R7 is the group counter and runs from 0 to 9.
                ctx.R7 = 0u;
            // This is the head of the group loop. Group 0 arrives by falling through, and groups 1
            // to 9 come back here from 34275906.
            resume_34275490:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275488, 15, true) + CPUTiming.FetchCycles(34275520, 12, true);
                Recomp.NoteBlock(ctx, 34275490u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34275490u);
                }
                // The entry index restarts at 0 for every group.
                ctx.R0 = 0u;
                // [sp+4] holds the entry index, so each group's first query to FUN_020A5A88 asks
                // for index 0.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
                // The literal at 34275936 is read twice, here and again before [sp+8] is filled,
                // because the same constant is loaded twice. 34275940 and 34275944 are likewise
                // read twice each.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275936);
                // The constant table is rebuilt on every pass of the group loop. Worked values:
                // [sp+8] = [sp+12] = 83886082 + 2 = 83886084. [sp+16] = 16777217 << 11 = 2048,
                // because the upper set bit shifts out of 32 bits. [sp+20] = 16777217 + 7 =
                // 16777224. [sp+24] = 134217792 - 48 = 134217744. [sp+28] = 134217792 + 192 =
                // 134217984. [sp+32] = 167772288 - 96 = 167772192.
                ctx.R0 = 83886082u;
                ctx.R0 = ctx.R0 + 2u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275940);
                ctx.R0 = 16777217u;
                ctx.R0 = ctx.R0 << 11;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275940);
                ctx.R0 = 16777217u;
                ctx.R0 = ctx.R0 + 7u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 20u, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275944);
                ctx.R0 = 134217792u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R0);
                ctx.R0 = ctx.R0 - 48u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275936);
                ctx.R0 = 83886082u;
                ctx.R0 = ctx.R0 + 2u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275944);
                ctx.R0 = 134217792u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 28u, ctx.R0);
                ctx.R0 = ctx.R0 + 192u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 28u, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275948);
                ctx.R0 = 167772288u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 32u, ctx.R0);
                ctx.R0 = ctx.R0 - 96u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 32u, ctx.R0);
                // Each group's first step jumps past the entry handling to the query at 34275890,
                // so no entry is handled until FUN_020A5A88 returns a nonzero value.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275890, true);
                goto resume_34275890;
            // The per-entry block is reached from 34275900 when FUN_020A5A88 returned a nonzero
            // value, which R6 still holds.
            resume_34275544:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275520, 4, true) + CPUTiming.FetchCycles(34275552, 4, true);
                Recomp.NoteBlock(ctx, 34275544u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34275544u);
                }
                ctx.R0 = Loads.Word(ctx.R13 + 4u);
                ctx.R1 = 0u;
                // The index advances before the entry is handled, so the query after this entry
                // uses the next index: first 0, then 1, and so on. It lives on the stack because
                // R4–R7 are all taken by the callback, the entry R0, the entry value and the
                // group.
                ctx.R0 = ctx.R0 + 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
                uint tmp_971 = ctx.R5;
                uint tmp_972 = 0u;
                uint tmp_973 = tmp_971 + tmp_972;
                ctx.C = tmp_973 < tmp_971;
                ctx.V = (int)(((tmp_971 ^ tmp_973) & (tmp_972 ^ tmp_973))) < 0;
                ctx.R0 = tmp_973;
                // ~0 = 0xFFFFFFFF, so R1 is passed as -1. FUN_020A5080, FUN_020A50C0 and
                // FUN_020A5134 get the same R1 below.
                uint tmp_974 = ~ctx.R1;
                ctx.N = (int)tmp_974 < 0;
                ctx.Z = tmp_974 == 0;
                ctx.R1 = tmp_974;
                // 34230308 is 0x020A5024, the callee below.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34230308, true);
                ctx.R14 = (34275560u | 1u);
                Recomp.PushActiveCall(34275560u);
                // It receives the object in R0 and -1 in R1. Its R0 result is the type code that
                // the tree below reads, and no compare changes R0 before a leaf is chosen, because
                // only R1 is loaded.
                Funcs.FUN_020A5024(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34275560u)) return;
            resume_34275560:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275552, 3, true);
                // Type codes are sorted by a fixed tree of signed compares (N == V). A code with
                // bit 31 set counts as negative and goes down the lower branches. Each leaf then
                // needs an exact match, and any other value lands at 34275870. The recognised
                // codes are 2048, 16777217, 16777224, 83886082, 83886084, 134217744, 134217792,
                // 134217984, 134218240, 134218752, 134221824, 134234112, 134283264, 167772192,
                // 167772288 and 167804928.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275952);
                // 134218240 is the root split of the tree. Larger codes go to 34275638, an exact
                // match goes to 34275800, and smaller codes go to the [sp+8] test.
                ctx.R1 = 134218240u;
                uint tmp_975 = ctx.R0;
                uint tmp_976 = ctx.R1;
                uint tmp_977 = tmp_975 - tmp_976;
                ctx.N = (int)tmp_977 < 0;
                ctx.Z = tmp_977 == 0;
                ctx.V = (int)(((tmp_975 ^ tmp_976) & (tmp_975 ^ tmp_977))) < 0;
                // This is a signed greater-than: Z clear and N equal to V. The else branch then
                // splits equal (N == V with Z set) from less-than.
                if(!ctx.Z && ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275638, true);
                    goto resume_34275638;
                }
                else
                {
                    // The else side pays one fetch before a second conditional branch splits equal
                    // from less-than.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275552, 1, true);
                    if(ctx.N == ctx.V)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275800, true);
                        goto resume_34275800;
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275552, 3, true);
                        // [sp+8] and [sp+12] both hold 83886084. This one is the threshold for the
                        // greater-than split, and [sp+12] is the exact-match test further down.
                        ctx.R1 = Loads.Word(ctx.R13 + 8u);
                        uint tmp_978 = ctx.R0;
                        uint tmp_979 = ctx.R1;
                        uint tmp_980 = tmp_978 - tmp_979;
                        ctx.N = (int)tmp_980 < 0;
                        ctx.Z = tmp_980 == 0;
                        ctx.V = (int)(((tmp_978 ^ tmp_979) & (tmp_978 ^ tmp_980))) < 0;
                        if(!ctx.Z && ctx.N == ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275614, true);
                            goto resume_34275614;
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275552, 3, true);
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275936);
                            ctx.R1 = 83886082u;
                            uint tmp_981 = ctx.R0;
                            uint tmp_982 = ctx.R1;
                            uint tmp_983 = tmp_981 - tmp_982;
                            ctx.N = (int)tmp_983 < 0;
                            ctx.Z = tmp_983 == 0;
                            ctx.V = (int)(((tmp_981 ^ tmp_982) & (tmp_981 ^ tmp_983))) < 0;
                            // N != V is a signed less-than, so codes below 83886082 go to
                            // 34275590. Reaching the else branch means 83886082 <= code <=
                            // 83886084.
                            if(ctx.N != ctx.V)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275590, true);
                                goto resume_34275590;
                            }
                            else
                            {
                                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275552, 1, true);
                                // In that narrow range only 83886082 (here) and 83886084 (the next
                                // test) are accepted. For example, 83886083 ends at 34275870.
                                if(ctx.Z)
                                {
                                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275704, true);
                                    goto resume_34275704;
                                }
                                else
                                {
                                    // This charge crosses into the block at 34275584, with one
                                    // halfword before it and two after.
                                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275552, 1, true) + CPUTiming.FetchCycles(34275584, 2, true);
                                    ctx.R1 = Loads.Word(ctx.R13 + 12u);
                                    uint tmp_984 = ctx.R0;
                                    uint tmp_985 = ctx.R1;
                                    uint tmp_986 = tmp_984 - tmp_985;
                                    ctx.Z = tmp_986 == 0;
                                    ctx.C = tmp_984 >= tmp_985;
                                    ctx.V = (int)(((tmp_984 ^ tmp_985) & (tmp_984 ^ tmp_986))) < 0;
                                    if(ctx.Z)
                                    {
                                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275726, true);
                                        // An exact match on 83886084 goes to the branch that
                                        // chains FUN_020A50C0 into FUN_02018244.
                                        goto resume_34275726;
                                    }
                                    else
                                    {
                                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275584, 1, true);
                                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275870, true);
                                        goto resume_34275870;
                                    }
                                }
                            }
                        }
                    }
                }
            // This point is reached for codes below 83886082 in signed order, negative codes
            // included, and 16777217 splits this range.
            resume_34275590:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275584, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275940);
                ctx.R1 = 16777217u;
                uint tmp_987 = ctx.R0;
                uint tmp_988 = ctx.R1;
                uint tmp_989 = tmp_987 - tmp_988;
                ctx.N = (int)tmp_989 < 0;
                ctx.Z = tmp_989 == 0;
                ctx.V = (int)(((tmp_987 ^ tmp_988) & (tmp_987 ^ tmp_989))) < 0;
                if(!ctx.Z && ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275606, true);
                    goto resume_34275606;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275584, 1, true);
                    if(ctx.N == ctx.V)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275694, true);
                        goto resume_34275694;
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275584, 3, true);
                        // [sp+16] holds 2048, so among codes below 16777217 only 2048 is accepted,
                        // and it goes to 34275754.
                        ctx.R1 = Loads.Word(ctx.R13 + 16u);
                        uint tmp_990 = ctx.R0;
                        uint tmp_991 = ctx.R1;
                        uint tmp_992 = tmp_990 - tmp_991;
                        ctx.Z = tmp_992 == 0;
                        ctx.C = tmp_990 >= tmp_991;
                        ctx.V = (int)(((tmp_990 ^ tmp_991) & (tmp_990 ^ tmp_992))) < 0;
                        if(ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275754, true);
                            goto resume_34275754;
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275584, 1, true);
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275870, true);
                            goto resume_34275870;
                        }
                    }
                }
            // This point is reached for codes above 16777217 and below 83886082. Only 16777224,
            // held in [sp+20], is accepted here.
            resume_34275606:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275584, 3, true);
                ctx.R1 = Loads.Word(ctx.R13 + 20u);
                uint tmp_1005 = ctx.R0;
                uint tmp_1006 = ctx.R1;
                uint tmp_1007 = tmp_1005 - tmp_1006;
                ctx.Z = tmp_1007 == 0;
                ctx.C = tmp_1005 >= tmp_1006;
                ctx.V = (int)(((tmp_1005 ^ tmp_1006) & (tmp_1005 ^ tmp_1007))) < 0;
                if(ctx.Z)
                {
                    // An exact match on 16777224 goes to the branch that tests the FUN_020A5080
                    // out-word.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275842, true);
                    goto resume_34275842;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275584, 1, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275870, true);
                    goto resume_34275870;
                }
            // This point is reached for codes above 83886084 and below 134218240, and 134217792
            // splits this range.
            resume_34275614:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275584, 1, true) + CPUTiming.FetchCycles(34275616, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275944);
                ctx.R1 = 134217792u;
                uint tmp_999 = ctx.R0;
                uint tmp_1000 = ctx.R1;
                uint tmp_1001 = tmp_999 - tmp_1000;
                ctx.N = (int)tmp_1001 < 0;
                ctx.Z = tmp_1001 == 0;
                ctx.V = (int)(((tmp_999 ^ tmp_1000) & (tmp_999 ^ tmp_1001))) < 0;
                if(!ctx.Z && ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275630, true);
                    goto resume_34275630;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275616, 1, true);
                    if(ctx.N == ctx.V)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275788, true);
                        goto resume_34275788;
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275616, 3, true);
                        // [sp+24] holds 134217744, the only code accepted below 134217792 in this
                        // range, and it leads to 34275760.
                        ctx.R1 = Loads.Word(ctx.R13 + 24u);
                        uint tmp_1002 = ctx.R0;
                        uint tmp_1003 = ctx.R1;
                        uint tmp_1004 = tmp_1002 - tmp_1003;
                        ctx.Z = tmp_1004 == 0;
                        ctx.C = tmp_1002 >= tmp_1003;
                        ctx.V = (int)(((tmp_1002 ^ tmp_1003) & (tmp_1002 ^ tmp_1004))) < 0;
                        if(ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275760, true);
                            goto resume_34275760;
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275616, 1, true);
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275870, true);
                            goto resume_34275870;
                        }
                    }
                }
            // This point is reached for codes above 134217792 and below 134218240. Only 134217984,
            // held in [sp+28], is accepted, and it leads to 34275794.
            resume_34275630:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275616, 3, true);
                ctx.R1 = Loads.Word(ctx.R13 + 28u);
                uint tmp_993 = ctx.R0;
                uint tmp_994 = ctx.R1;
                uint tmp_995 = tmp_993 - tmp_994;
                ctx.Z = tmp_995 == 0;
                ctx.C = tmp_993 >= tmp_994;
                ctx.V = (int)(((tmp_993 ^ tmp_994) & (tmp_993 ^ tmp_995))) < 0;
                if(ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275794, true);
                    goto resume_34275794;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275616, 1, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275870, true);
                    goto resume_34275870;
                }
            // This point is reached for codes above 134218240. 134283264 splits them, and an exact
            // match goes to 34275836.
            resume_34275638:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275616, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275956);
                ctx.R1 = 134283264u;
                uint tmp_1017 = ctx.R0;
                uint tmp_1018 = ctx.R1;
                uint tmp_1019 = tmp_1017 - tmp_1018;
                ctx.N = (int)tmp_1019 < 0;
                ctx.Z = tmp_1019 == 0;
                ctx.V = (int)(((tmp_1017 ^ tmp_1018) & (tmp_1017 ^ tmp_1019))) < 0;
                if(!ctx.Z && ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275670, true);
                    goto resume_34275670;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275616, 1, true);
                    if(ctx.N == ctx.V)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275836, true);
                        goto resume_34275836;
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275616, 1, true) + CPUTiming.FetchCycles(34275648, 2, true);
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275960);
                        // Within 134218240 to 134283264 this literal splits again: codes above it
                        // go to 34275662, and an equal code goes to 34275818.
                        ctx.R1 = 134221824u;
                        uint tmp_1020 = ctx.R0;
                        uint tmp_1021 = ctx.R1;
                        uint tmp_1022 = tmp_1020 - tmp_1021;
                        ctx.N = (int)tmp_1022 < 0;
                        ctx.Z = tmp_1022 == 0;
                        ctx.V = (int)(((tmp_1020 ^ tmp_1021) & (tmp_1020 ^ tmp_1022))) < 0;
                        if(!ctx.Z && ctx.N == ctx.V)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275662, true);
                            goto resume_34275662;
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275648, 1, true);
                            if(ctx.N == ctx.V)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275818, true);
                                goto resume_34275818;
                            }
                            else
                            {
                                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275648, 3, true);
                                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275964);
                                // Below 134221824 here, only 134218752 is accepted, and it leads
                                // to 34275806. This literal comes from the pool, not the table.
                                ctx.R1 = 134218752u;
                                uint tmp_1023 = ctx.R0;
                                uint tmp_1024 = ctx.R1;
                                uint tmp_1025 = tmp_1023 - tmp_1024;
                                ctx.Z = tmp_1025 == 0;
                                ctx.C = tmp_1023 >= tmp_1024;
                                ctx.V = (int)(((tmp_1023 ^ tmp_1024) & (tmp_1023 ^ tmp_1025))) < 0;
                                if(ctx.Z)
                                {
                                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275806, true);
                                    goto resume_34275806;
                                }
                                else
                                {
                                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275648, 1, true);
                                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275870, true);
                                    goto resume_34275870;
                                }
                            }
                        }
                    }
                }
            // This point is reached for codes above 134221824 and below 134283264. For example,
            // 134234112 is above 134218240, below 134283264 and above 134221824, and then matches
            // exactly here.
            resume_34275662:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275648, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275968);
                ctx.R1 = 134234112u;
                uint tmp_1026 = ctx.R0;
                uint tmp_1027 = ctx.R1;
                uint tmp_1028 = tmp_1026 - tmp_1027;
                ctx.Z = tmp_1028 == 0;
                ctx.C = tmp_1026 >= tmp_1027;
                ctx.V = (int)(((tmp_1026 ^ tmp_1027) & (tmp_1026 ^ tmp_1028))) < 0;
                if(ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275824, true);
                    goto resume_34275824;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275648, 1, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275870, true);
                    goto resume_34275870;
                }
            // This point is reached for codes above 134283264. 167772288 splits them, and an exact
            // match goes to 34275812.
            resume_34275670:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275648, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275948);
                ctx.R1 = 167772288u;
                uint tmp_1029 = ctx.R0;
                uint tmp_1030 = ctx.R1;
                uint tmp_1031 = tmp_1029 - tmp_1030;
                ctx.N = (int)tmp_1031 < 0;
                ctx.Z = tmp_1031 == 0;
                ctx.V = (int)(((tmp_1029 ^ tmp_1030) & (tmp_1029 ^ tmp_1031))) < 0;
                if(!ctx.Z && ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275686, true);
                    goto resume_34275686;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275648, 1, true);
                    if(ctx.N == ctx.V)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275812, true);
                        goto resume_34275812;
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275648, 1, true) + CPUTiming.FetchCycles(34275680, 2, true);
                        // [sp+32] holds 167772192, the only accepted code between 134283264 and
                        // 167772288, and it leads to 34275782.
                        ctx.R1 = Loads.Word(ctx.R13 + 32u);
                        uint tmp_1032 = ctx.R0;
                        uint tmp_1033 = ctx.R1;
                        uint tmp_1034 = tmp_1032 - tmp_1033;
                        ctx.Z = tmp_1034 == 0;
                        ctx.C = tmp_1032 >= tmp_1033;
                        ctx.V = (int)(((tmp_1032 ^ tmp_1033) & (tmp_1032 ^ tmp_1034))) < 0;
                        if(ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275782, true);
                            goto resume_34275782;
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275680, 1, true);
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275870, true);
                            goto resume_34275870;
                        }
                    }
                }
            // This point is reached for codes above 167772288. Only 167804928 is accepted and
            // leads to 34275830, and any larger code is unknown.
            resume_34275686:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275680, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275972);
                ctx.R1 = 167804928u;
                uint tmp_1035 = ctx.R0;
                uint tmp_1036 = ctx.R1;
                uint tmp_1037 = tmp_1035 - tmp_1036;
                ctx.Z = tmp_1037 == 0;
                ctx.C = tmp_1035 >= tmp_1036;
                ctx.V = (int)(((tmp_1035 ^ tmp_1036) & (tmp_1035 ^ tmp_1037))) < 0;
                if(ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275830, true);
                    goto resume_34275830;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275680, 1, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275870, true);
                    goto resume_34275870;
                }
            // This leaf handles exactly 16777217. It sets R0 and R1 and falls straight into the
            // shared tail, so unlike the other leaves it pays no jump charge.
            resume_34275694:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275680, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275976);
                ctx.R1 = 34645461u;
                ctx.R0 = ctx.R5;
            // This is the shared tail for every description line: R2 takes the entry value from
            // FUN_020A5A88, then the callback runs. The leaves set R0 and R1, plus R3 where they
            // need it, before jumping here.
            resume_34275698:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275680, 1, true);
                Recomp.NoteBlock(ctx, 34275698u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34275698u);
                }
                // R6 still holds the nonzero entry value that FUN_020A5A88 returned before this
                // entry was handled.
                uint tmp_1038 = ctx.R6;
                uint tmp_1039 = 0u;
                uint tmp_1040 = tmp_1038 + tmp_1039;
                ctx.N = (int)tmp_1040 < 0;
                ctx.Z = tmp_1040 == 0;
                ctx.C = tmp_1040 < tmp_1038;
                ctx.V = (int)(((tmp_1038 ^ tmp_1040) & (tmp_1039 ^ tmp_1040))) < 0;
                ctx.R2 = tmp_1040;
            // This entry point skips the R2 copy. Besides the fall-through above, only the jump
            // from 34275724 and a resume arrive here.
            resume_34275700:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275680, 1, true);
                Recomp.NoteBlock(ctx, 34275700u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34275700u);
                }
                // R4 is written only after FUN_020A624C and in the epilogue, so every callback
                // call in this method goes through the same address.
                uint tmp_1041 = ctx.R4;
                ctx.R14 = (34275702u | 1u);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmp_1041, (tmp_1041 & 1) != 0);
                Recomp.LookupFunc(tmp_1041)(ctx); // jalr
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34275702u)) return;
            resume_34275702:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275680, 1, true);
                // After the line, control skips the unknown-code block at 34275870 and goes
                // straight to the FUN_020A5368 call at 34275882.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275882, true);
                goto resume_34275882;
            // This leaf handles exactly 83886082. It fetches a value through FUN_020A5080 into the
            // out-word at [sp+44] and passes it to the line as R3.
            resume_34275704:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275680, 4, true) + CPUTiming.FetchCycles(34275712, 2, true);
                // R1 starts at 0, and the inversion below turns it into 0xFFFFFFFF, which is -1,
                // with N set and Z clear.
                ctx.R1 = 0u;
                uint tmp_1042 = ctx.R5;
                uint tmp_1043 = 0u;
                uint tmp_1044 = tmp_1042 + tmp_1043;
                ctx.C = tmp_1044 < tmp_1042;
                ctx.V = (int)(((tmp_1042 ^ tmp_1044) & (tmp_1043 ^ tmp_1044))) < 0;
                ctx.R0 = tmp_1044;
                uint tmp_1045 = ~ctx.R1;
                ctx.N = (int)tmp_1045 < 0;
                ctx.Z = tmp_1045 == 0;
                ctx.R1 = tmp_1045;
                // R2 points to the out-word at [sp+44], which is read back after the call returns.
                ctx.R2 = ctx.R13 + 44u;
                // 34230400 is 0x020A5080, the same callee that the 16777224 leaf uses.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34230400, true);
                ctx.R14 = (34275716u | 1u);
                Recomp.PushActiveCall(34275716u);
                Funcs.FUN_020A5080(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34275716u)) return;
            resume_34275716:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275712, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275980);
                // R1 is this leaf's text, and R3 is the value that FUN_020A5080 stored at [sp+44].
                ctx.R1 = 34645472u;
                ctx.R3 = Loads.Word(ctx.R13 + 44u);
                ctx.R0 = ctx.R5;
                uint tmp_1046 = ctx.R6;
                uint tmp_1047 = 0u;
                uint tmp_1048 = tmp_1046 + tmp_1047;
                ctx.N = (int)tmp_1048 < 0;
                ctx.Z = tmp_1048 == 0;
                ctx.C = tmp_1048 < tmp_1046;
                ctx.V = (int)(((tmp_1046 ^ tmp_1048) & (tmp_1047 ^ tmp_1048))) < 0;
                ctx.R2 = tmp_1048;
            // This is the shared join for the 83886082 and 134217744 leaves, which both set R2 and
            // R3 before arriving. It checks for events before the callback.
            resume_34275724:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275712, 1, true);
                Recomp.NoteBlock(ctx, 34275724u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34275724u);
                }
                // This rejoins at 34275700, past the R2 = R6 copy, because R2 and R3 were already
                // set above.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275700, true);
                goto resume_34275700;
            // This leaf handles exactly 83886084. The out-word that FUN_020A50C0 writes at [sp+40]
            // is passed on to FUN_02018244 in R0.
            resume_34275726:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275712, 6, true);
                ctx.R1 = 0u;
                uint tmp_1049 = ctx.R5;
                uint tmp_1050 = 0u;
                uint tmp_1051 = tmp_1049 + tmp_1050;
                ctx.C = tmp_1051 < tmp_1049;
                ctx.V = (int)(((tmp_1049 ^ tmp_1051) & (tmp_1050 ^ tmp_1051))) < 0;
                ctx.R0 = tmp_1051;
                uint tmp_1052 = ~ctx.R1;
                ctx.N = (int)tmp_1052 < 0;
                ctx.Z = tmp_1052 == 0;
                ctx.R1 = tmp_1052;
                // R2 points to [sp+40], the out-word for FUN_020A50C0. R0 is the object and R1 is
                // -1, as in the other lookups.
                ctx.R2 = ctx.R13 + 40u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34230464, true);
                ctx.R14 = (34275738u | 1u);
                Recomp.PushActiveCall(34275738u);
                Funcs.FUN_020A50C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34275738u)) return;
            resume_34275738:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275712, 3, true);
                // The out-word is the R0 argument for FUN_02018244.
                ctx.R0 = Loads.Word(ctx.R13 + 40u);
                // The false argument charges this jump as entering FUN_02018244 in ARM state,
                // unlike the other direct calls here, which pass true.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33653316, false);
                ctx.R14 = (34275744u | 1u);
                Recomp.PushActiveCall(34275744u);
                Funcs.FUN_02018244(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34275744u)) return;
            // 34275744 is 34275712 + 32, so charges from here on use the next block.
            resume_34275744:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275744, 5, true);
                ctx.R3 = ctx.R0;
                // The R0 and R1 left by FUN_02018244 become the fourth and fifth callback
                // arguments: R3 and the stack word.
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
                ctx.R0 = ctx.R5;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275984);
                // R1 is this leaf's text, and R2 is filled from R6 in the shared tail at 34275698.
                ctx.R1 = 34645481u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275698, true);
                goto resume_34275698;
            // This leaf handles exactly 2048. Like the other plain leaves, it sets only R0 and R1
            // and joins the tail at 34275698.
            resume_34275754:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275744, 3, true);
                ctx.R0 = ctx.R5;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275988);
                ctx.R1 = 34645493u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275698, true);
                goto resume_34275698;
            // This leaf handles exactly 134217744. FUN_020A5134 fills the out-word at [sp+36],
            // which becomes R3 of the line.
            resume_34275760:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275744, 6, true);
                ctx.R1 = 0u;
                uint tmp_1053 = ctx.R5;
                uint tmp_1054 = 0u;
                uint tmp_1055 = tmp_1053 + tmp_1054;
                ctx.C = tmp_1055 < tmp_1053;
                ctx.V = (int)(((tmp_1053 ^ tmp_1055) & (tmp_1054 ^ tmp_1055))) < 0;
                ctx.R0 = tmp_1055;
                uint tmp_1056 = ~ctx.R1;
                ctx.N = (int)tmp_1056 < 0;
                ctx.Z = tmp_1056 == 0;
                ctx.R1 = tmp_1056;
                ctx.R2 = ctx.R13 + 36u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34230580, true);
                ctx.R14 = (34275772u | 1u);
                Recomp.PushActiveCall(34275772u);
                Funcs.FUN_020A5134(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34275772u)) return;
            // Two halfwords run up to 34275776, and three more run in that block.
            resume_34275772:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275744, 2, true) + CPUTiming.FetchCycles(34275776, 3, true);
                ctx.R0 = ctx.R5;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275992);
                ctx.R1 = 34645511u;
                uint tmp_1057 = ctx.R6;
                uint tmp_1058 = 0u;
                uint tmp_1059 = tmp_1057 + tmp_1058;
                ctx.N = (int)tmp_1059 < 0;
                ctx.Z = tmp_1059 == 0;
                ctx.C = tmp_1059 < tmp_1057;
                ctx.V = (int)(((tmp_1057 ^ tmp_1059) & (tmp_1058 ^ tmp_1059))) < 0;
                ctx.R2 = tmp_1059;
                // R3 takes the out-word. R2 was set from R6 just above, so this leaf joins at
                // 34275724 rather than at 34275698.
                ctx.R3 = Loads.Word(ctx.R13 + 36u);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275724, true);
                goto resume_34275724;
            // This leaf handles exactly 167772192, reached from the [sp+32] test.
            resume_34275782:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275776, 3, true);
                ctx.R0 = ctx.R5;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34275996);
                ctx.R1 = 34645522u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275698, true);
                goto resume_34275698;
            // This leaf handles exactly 134217792, reached from the equal side of its split.
            resume_34275788:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275776, 3, true);
                ctx.R0 = ctx.R5;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34276000);
                ctx.R1 = 34645534u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275698, true);
                goto resume_34275698;
            // This leaf handles exactly 134217984, matched against [sp+28].
            resume_34275794:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275776, 3, true);
                ctx.R0 = ctx.R5;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34276004);
                ctx.R1 = 34645546u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275698, true);
                goto resume_34275698;
            // This leaf handles exactly 134218240, the root split value.
            resume_34275800:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275776, 3, true);
                ctx.R0 = ctx.R5;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34276008);
                ctx.R1 = 34645560u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275698, true);
                goto resume_34275698;
            // This leaf handles exactly 134218752. One halfword ends the block at 34275776, and
            // two run in the block at 34275808.
            resume_34275806:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275776, 1, true) + CPUTiming.FetchCycles(34275808, 2, true);
                ctx.R0 = ctx.R5;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34276012);
                ctx.R1 = 34645580u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275698, true);
                goto resume_34275698;
            // This leaf handles exactly 167772288, the equal side of its split.
            resume_34275812:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275808, 3, true);
                ctx.R0 = ctx.R5;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34276016);
                ctx.R1 = 34645596u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275698, true);
                goto resume_34275698;
            // This leaf handles exactly 134221824, the equal side of its split.
            resume_34275818:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275808, 3, true);
                ctx.R0 = ctx.R5;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34276020);
                ctx.R1 = 34645611u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275698, true);
                goto resume_34275698;
            // This leaf handles exactly 134234112, matched against a pool literal.
            resume_34275824:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275808, 3, true);
                ctx.R0 = ctx.R5;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34276024);
                ctx.R1 = 34645624u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275698, true);
                goto resume_34275698;
            // This leaf handles exactly 167804928, the largest recognised code.
            resume_34275830:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275808, 3, true);
                ctx.R0 = ctx.R5;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34276028);
                ctx.R1 = 34645636u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275698, true);
                goto resume_34275698;
            // This leaf handles exactly 134283264, and its charge crosses into the block at
            // 34275840.
            resume_34275836:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275808, 2, true) + CPUTiming.FetchCycles(34275840, 1, true);
                ctx.R0 = ctx.R5;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34276032);
                ctx.R1 = 34645651u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275698, true);
                goto resume_34275698;
            // This leaf handles exactly 16777224. It asks FUN_020A5080 for the same [sp+44]
            // out-word as the 83886082 leaf but uses the value only as a zero test.
            resume_34275842:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275840, 6, true);
                ctx.R1 = 0u;
                uint tmp_1060 = ctx.R5;
                uint tmp_1061 = 0u;
                uint tmp_1062 = tmp_1060 + tmp_1061;
                ctx.C = tmp_1062 < tmp_1060;
                ctx.V = (int)(((tmp_1060 ^ tmp_1062) & (tmp_1061 ^ tmp_1062))) < 0;
                ctx.R0 = tmp_1062;
                uint tmp_1063 = ~ctx.R1;
                ctx.N = (int)tmp_1063 < 0;
                ctx.Z = tmp_1063 == 0;
                ctx.R1 = tmp_1063;
                ctx.R2 = ctx.R13 + 44u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34230400, true);
                ctx.R14 = (34275854u | 1u);
                Recomp.PushActiveCall(34275854u);
                Funcs.FUN_020A5080(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34275854u)) return;
            resume_34275854:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275840, 4, true);
                ctx.R0 = Loads.Word(ctx.R13 + 44u);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34276036);
                ctx.R3 = 34645665u;
                uint tmp_1064 = ctx.R0;
                // R3 selects one of two text addresses: 34645665 when [sp+44] is nonzero, 34645670
                // when it is zero.
                ctx.Z = tmp_1064 == 0;
                if(!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275864, true);
                    goto resume_34275864;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275840, 1, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34276040);
                    ctx.R3 = 34645670u;
                }
            // Both choices of R3 meet here before the line is emitted through the shared tail.
            resume_34275864:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275840, 3, true);
                ctx.R0 = ctx.R5;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34276044);
                // R1 is this leaf's text, R3 keeps the chosen address, and the tail sets R2 from
                // R6.
                ctx.R1 = 34645676u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275698, true);
                goto resume_34275698;
            // The unknown-code block is reached from every exact-match test that failed, so any
            // code outside the sixteen recognised ones ends up here.
            resume_34275870:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275840, 1, true) + CPUTiming.FetchCycles(34275872, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34276048);
                // Three fixed addresses are read from the literal pool at 34276048, 34276052 and
                // 34276056 into R0, R1 and R2.
                ctx.R0 = 34645685u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34276052);
                ctx.R1 = 34645687u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34276056);
                ctx.R2 = 34645380u;
                // R0, R1 and R2 are literal addresses and R3 is 90; all four are handed over as
                // they are.
                uint tmp_1065 = 90u;
                ctx.N = (int)tmp_1065 < 0;
                ctx.Z = tmp_1065 == 0;
                ctx.R3 = tmp_1065;
                // 33611720 is 0x0200DFC8, the callee below.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33611720, true);
                ctx.R14 = (34275882u | 1u);
                Recomp.PushActiveCall(34275882u);
                // If FUN_0200DFC8 returns, the entry is still finished with FUN_020A5368 and the
                // walk goes on.
                Funcs.FUN_0200DFC8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34275882u)) return;
            // This point is reached from the line tail at 34275702 and by falling through from the
            // unknown-code block.
            resume_34275882:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275872, 4, true);
                // FUN_020A5368 is called with R0 = R5 and R1 = 1 after every entry, whatever its
                // type, unknown ones included.
                uint tmp_1066 = ctx.R5;
                uint tmp_1067 = 0u;
                uint tmp_1068 = tmp_1066 + tmp_1067;
                ctx.C = tmp_1068 < tmp_1066;
                ctx.V = (int)(((tmp_1066 ^ tmp_1068) & (tmp_1067 ^ tmp_1068))) < 0;
                ctx.R0 = tmp_1068;
                uint tmp_1069 = 1u;
                ctx.N = (int)tmp_1069 < 0;
                ctx.Z = tmp_1069 == 0;
                ctx.R1 = tmp_1069;
                // 34231144 is 0x020A5368, the callee below.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34231144, true);
                ctx.R14 = (34275890u | 1u);
                Recomp.PushActiveCall(34275890u);
                Funcs.FUN_020A5368(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34275890u)) return;
            // This is the query point for the entry at index [sp+4]. It is reached once at the
            // start of each group and once after each handled entry.
            resume_34275890:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275872, 5, true);
                // FUN_020A5A88 is called with R0 = R5, R1 = group and R2 = entry index.
                ctx.R2 = Loads.Word(ctx.R13 + 4u);
                ctx.R0 = ctx.R5;
                uint tmp_1070 = ctx.R7;
                uint tmp_1071 = 0u;
                uint tmp_1072 = tmp_1070 + tmp_1071;
                ctx.N = (int)tmp_1072 < 0;
                ctx.Z = tmp_1072 == 0;
                ctx.C = tmp_1072 < tmp_1070;
                ctx.V = (int)(((tmp_1070 ^ tmp_1072) & (tmp_1071 ^ tmp_1072))) < 0;
                ctx.R1 = tmp_1072;
                // 34232968 is 0x020A5A88, the callee below.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34232968, true);
                ctx.R14 = (34275900u | 1u);
                Recomp.PushActiveCall(34275900u);
                Funcs.FUN_020A5A88(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34275900u)) return;
            resume_34275900:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275872, 2, true);
                // R6 takes the result, and Z is set from it, so the zero test needs no compare.
                uint tmp_1073 = ctx.R0;
                ctx.Z = tmp_1073 == 0;
                ctx.R6 = tmp_1073;
                // A zero result ends the current group. Any nonzero result is kept in R6 and
                // becomes R2 of the description line.
                if(ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275906, true);
                    goto resume_34275906;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275904, 1, true);
                    // A nonzero entry value goes back to handle the entry at the updated index.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275544, true);
                    goto resume_34275544;
                }
            // The group ends here when FUN_020A5A88 returns zero, so R6 is zero at this point.
            resume_34275906:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275904, 3, true);
                // The next group is started, and its entry index is reset at 34275490.
                ctx.R7 = ctx.R7 + 1u;
                // Worked case: after group 9, R7 becomes 10, and 10 - 10 = 0 leaves N and V clear,
                // so N == V and the walk ends. After group 3, 4 - 10 is negative with V clear, so
                // the loop continues.
                uint tmp_1074 = ctx.R7;
                uint tmp_1075 = 10u;
                uint tmp_1076 = tmp_1074 - tmp_1075;
                ctx.N = (int)tmp_1076 < 0;
                ctx.Z = tmp_1076 == 0;
                ctx.C = tmp_1074 >= tmp_1075;
                ctx.V = (int)(((tmp_1074 ^ tmp_1075) & (tmp_1074 ^ tmp_1076))) < 0;
                // A signed R7 >= 10 ends the walk, so at most ten groups are visited.
                if(ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275914, true);
                    goto resume_34275914;
                }
                else
                {
                    // This side pays one fetch and jumps back to the group head, which resets
                    // [sp+4] and rebuilds the table.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34275904, 1, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34275490, true);
                    goto resume_34275490;
                }
            // The epilogue is reached when FUN_020A624C returned zero or after the last group, and
            // also by a resume or through the popped-address switch.
            resume_34275914:
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34275904, 2, true);
                // The 60 bytes of locals must come off first, because the saved registers sit
                // above them.
                ctx.R13 = ctx.R13 + 60u;
                // R13 now points at the saved R4 word, the lowest of the five.
                uint stackBase_0 = ctx.R13;
                uint stackPtr_0 = stackBase_0;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(stackPtr_0);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(stackPtr_0 + 4);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(stackPtr_0 + 8);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(stackPtr_0 + 12);
                // The saved R14 goes into a temporary rather than into R14, so R14 keeps its last
                // value until TailJump reads it.
                uint tmp_1077 = NTRModern.ARM9.Memory.Read32(stackPtr_0 + 16);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(stackPtr_0, 5, false);
                // This drops the 20 bytes of saved registers, so R13 is back to its value on
                // entry.
                ctx.R13 = stackBase_0 + 20u;
                // The return jump is charged with the Thumb flag taken from bit 0 of the popped
                // word.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmp_1077, (tmp_1077 & 1) != 0);
                // This is the fast path. The popped value, with bit 0 cleared, equals the R14 seen
                // on entry, so control simply returns to the caller.
                if(((tmp_1077 & 4294967294u) == expectedReturnTarget))
                {
                    // The fast path goes straight to the CPSR update and skips the switch and the
                    // window test.
                    goto resume_34275916;
                }
                // The popped return address can point back into this function, and each such label
                // resumes there. Bit 0 is masked off first, so a Thumb address such as 34275425
                // still matches case 34275424.
                switch (tmp_1077 & 4294967294u)
                {
                    case 34275424u: goto resume_34275424;
                    case 34275432u: goto resume_34275432;
                    case 34275436u: goto resume_34275436;
                    case 34275448u: goto resume_34275448;
                    case 34275456u: goto resume_34275456;
                    case 34275466u: goto resume_34275466;
                    case 34275468u: goto resume_34275468;
                    case 34275488u: goto resume_34275488;
                    case 34275490u: goto resume_34275490;
                    case 34275544u: goto resume_34275544;
                    case 34275590u: goto resume_34275590;
                    case 34275606u: goto resume_34275606;
                    case 34275614u: goto resume_34275614;
                    case 34275630u: goto resume_34275630;
                    case 34275638u: goto resume_34275638;
                    case 34275662u: goto resume_34275662;
                    case 34275670u: goto resume_34275670;
                    case 34275686u: goto resume_34275686;
                    case 34275694u: goto resume_34275694;
                    case 34275698u: goto resume_34275698;
                    case 34275700u: goto resume_34275700;
                    case 34275702u: goto resume_34275702;
                    case 34275704u: goto resume_34275704;
                    case 34275724u: goto resume_34275724;
                    case 34275726u: goto resume_34275726;
                    case 34275754u: goto resume_34275754;
                    case 34275760u: goto resume_34275760;
                    case 34275782u: goto resume_34275782;
                    case 34275788u: goto resume_34275788;
                    case 34275794u: goto resume_34275794;
                    case 34275800u: goto resume_34275800;
                    case 34275806u: goto resume_34275806;
                    case 34275812u: goto resume_34275812;
                    case 34275818u: goto resume_34275818;
                    case 34275824u: goto resume_34275824;
                    case 34275830u: goto resume_34275830;
                    case 34275836u: goto resume_34275836;
                    case 34275842u: goto resume_34275842;
                    case 34275864u: goto resume_34275864;
                    case 34275870u: goto resume_34275870;
                    case 34275882u: goto resume_34275882;
                    case 34275890u: goto resume_34275890;
                    case 34275906u: goto resume_34275906;
                    case 34275914u: goto resume_34275914;
                }
                // This is an unsigned window: 34275410 + 650 = 34276060, which ends just after the
                // last literal word read here, at 34276056. A popped address inside this body that
                // has no label raises JumpError. Addresses below 34275410 wrap to huge values,
                // fail the test and go on to IndirectJump.
                if ((tmp_1077 & 4294967294u) - 34275410u < 650u)
                {
                    // The reported address, 34275916, is the one just past the return point.
                    throw Recomp.JumpError("FUN_020B0050", 34275916u, tmp_1077);
                }
                // Control leaves for code outside this function. TailJump receives the current R14
                // and the return target recorded on entry.
                uint returnTarget = ctx.R14;
                // After TailJump returns, execution falls through to the CPSR update below, the
                // same as on the fast path.
                Recomp.IndirectJump(ctx, tmp_1077);
                Recomp.TailJump(ctx, returnTarget, expectedReturnTarget);
            // Bit 5 of CPSR is the Thumb state flag, and it is set here from bit 0 of the return
            // address.
            resume_34275916:
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (tmp_1077 & 1) << 5, 0xFF);
            }
        }
    }
}
