/*
 * Drives a long sequence of calls over a structure whose base address is kept in R4. It works on
 * an emulated ARM9 register context and charges modelled cycle costs to the scheduler as each
 * stretch of code runs. First it polls: while the signed word at R4+36 stays above zero it calls
 * FUN_020249A8, with R5 counting passes up to 180. Then it calls FUN_02095534 on each of 12
 * entries spaced 56 bytes apart from the pointer at R4+28. Next it hands each nonzero word at
 * offsets 20, 44, 16, 32, 40 and 48 to a routine and zeroes it, calling a method on every element
 * of a list for offset 16, and ends with a fixed chain of calls. Each call is followed by a label
 * so a pending resume or an unwind can re-enter just after it, and the epilogue either returns,
 * jumps to a label, or forwards an unexpected return address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes all inputs and outputs through ctx: registers R0 to R14, the N, Z, C and V flags
        /// and the CPSR, with R13 as the emulated stack pointer into NTRModern.ARM9.Memory. On the
        /// normal path out, R13 is back at its entry value and R3 to R7 hold the values saved on
        /// entry.
        /// </summary>
        public static void FUN_020955B4(RecompContext ctx)
        {
            NoteEntry(0x020955B4u);
            // Entry return address with its low bit (the state bit of an ARM branch target)
            // cleared. The epilogue compares the popped return address against it to tell a plain
            // return from a redirected one.
            uint __as = ctx.R14 & ~1u;
            // When a resume is pending, each TakePendingResume check asks whether execution should
            // re-enter at one of this function's labels and jumps straight there, skipping the
            // prologue. With nothing pending the whole block is skipped.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (TakePendingResume(0x020955C0u)) goto L0x020955C0;
                if (TakePendingResume(0x020955C2u)) goto L0x020955C2;
                if (TakePendingResume(0x020955C6u)) goto L0x020955C6;
                if (TakePendingResume(0x020955C8u)) goto L0x020955C8;
                if (TakePendingResume(0x020955D2u)) goto L0x020955D2;
                if (TakePendingResume(0x020955D6u)) goto L0x020955D6;
                if (TakePendingResume(0x020955DAu)) goto L0x020955DA;
                if (TakePendingResume(0x020955DEu)) goto L0x020955DE;
                if (TakePendingResume(0x020955EAu)) goto L0x020955EA;
                if (TakePendingResume(0x020955FAu)) goto L0x020955FA;
                if (TakePendingResume(0x020955FEu)) goto L0x020955FE;
                if (TakePendingResume(0x02095608u)) goto L0x02095608;
                if (TakePendingResume(0x0209560Cu)) goto L0x0209560C;
                if (TakePendingResume(0x02095612u)) goto L0x02095612;
                if (TakePendingResume(0x0209561Eu)) goto L0x0209561E;
                if (TakePendingResume(0x02095626u)) goto L0x02095626;
                if (TakePendingResume(0x0209562Eu)) goto L0x0209562E;
                if (TakePendingResume(0x02095632u)) goto L0x02095632;
                if (TakePendingResume(0x0209563Cu)) goto L0x0209563C;
                if (TakePendingResume(0x02095640u)) goto L0x02095640;
                if (TakePendingResume(0x02095646u)) goto L0x02095646;
                if (TakePendingResume(0x0209564Cu)) goto L0x0209564C;
                if (TakePendingResume(0x02095656u)) goto L0x02095656;
                if (TakePendingResume(0x0209565Au)) goto L0x0209565A;
                if (TakePendingResume(0x02095664u)) goto L0x02095664;
                if (TakePendingResume(0x02095668u)) goto L0x02095668;
                if (TakePendingResume(0x02095672u)) goto L0x02095672;
                if (TakePendingResume(0x02095676u)) goto L0x02095676;
                if (TakePendingResume(0x0209567Au)) goto L0x0209567A;
                if (TakePendingResume(0x0209567Eu)) goto L0x0209567E;
                if (TakePendingResume(0x02095686u)) goto L0x02095686;
                if (TakePendingResume(0x0209568Au)) goto L0x0209568A;
                if (TakePendingResume(0x02095694u)) goto L0x02095694;
                if (TakePendingResume(0x0209569Au)) goto L0x0209569A;
                if (TakePendingResume(0x020956A0u)) goto L0x020956A0;
                if (TakePendingResume(0x020956A4u)) goto L0x020956A4;
                if (TakePendingResume(0x020956A8u)) goto L0x020956A8;
                if (TakePendingResume(0x020956AEu)) goto L0x020956AE;
                if (TakePendingResume(0x020956B2u)) goto L0x020956B2;
                if (TakePendingResume(0x020956B8u)) goto L0x020956B8;
                if (TakePendingResume(0x020956BEu)) goto L0x020956BE;
            }
            // Charges fetch cycles for the first stretch of instructions before they run. The
            // blocks below do the same, so Scheduler.Cycles advances in step with the modelled
            // code.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020955A0u, 6, true);
            NoteBlock(ctx, 0x020955B4u);
            // Services due scheduler events once the running cycle total reaches NextEvent. This
            // check sits only at block starts marked with NoteBlock, which include all three loop
            // heads, so a long loop still yields to events on each pass.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020955B4u);
            // Pushes R3 to R7 and the return address in R14 as six ascending words just below the
            // entry stack pointer, the same layout the epilogue reads back from.
            uint __sp0 = ctx.R13;
            uint __saveAddr = __sp0 - 24;
            NTRModern.ARM9.Memory.Write32(__saveAddr, ctx.R3);
            NTRModern.ARM9.Memory.Write32(__saveAddr + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(__saveAddr + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(__saveAddr + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(__saveAddr + 16, ctx.R7);
            NTRModern.ARM9.Memory.Write32(__saveAddr + 20, ctx.R14);
            // A multi-word store costs less than six separate ones, so the sequential saving is
            // taken back off the cycle total after the writes.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__saveAddr, 6, true);
            ctx.R13 = __sp0 - 24;
            // Reserves 16 more bytes of locals. The word at R13 later holds the value read from
            // R4+16, and R13+4, R13+8 and R13+12 are handed out as addresses to FUN_020299F0.
            ctx.R13 = ctx.R13 - 16;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020956C4u);
            // R4 holds this fixed base address for the rest of the function. Every field access
            // below is an offset from it, from 8 through 48, and R4 changes again only in the
            // epilogue's restore.
            ctx.R4 = 0x021A752Cu;
            // R5 starts at zero as the pass counter for the wait loop. N and Z are set as a
            // flag-setting move would set them, though the loop test computes its own flags.
            uint __t0 = 0u;
            ctx.N = (int)__t0 < 0;
            ctx.Z = __t0 == 0;
            ctx.R5 = __t0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4E9Cu, true);
            // Each direct call stores its return address with the low bit set and marks the call
            // site with PushActiveCall so an unwind can find it. The mark is popped once the
            // callee returns.
            ctx.R14 = 0x020955C1u;
            PushActiveCall(0x020955C0u);
            Funcs.FUN_020C4E9C(ctx);
            PopActiveCall();
            // If the callee is unwinding, TryResumeAt decides whether execution continues at the
            // label after this call. If it does not, this function returns at once without running
            // its epilogue.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x020955C0u)) return;
        L0x020955C0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020955C0u, 1, true);
            // The wait loop is entered at its test, so the field at R4+36 is checked before
            // FUN_020249A8 is ever called.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020955C8u, true);
            goto L0x020955C8;
        L0x020955C2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020955C0u, 2, true);
            NoteBlock(ctx, 0x020955C2u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020955C2u);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
            ctx.R14 = 0x020955C7u;
            PushActiveCall(0x020955C6u);
            Funcs.FUN_020249A8(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x020955C6u)) return;
        L0x020955C6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020955C0u, 1, true);
            // Counts a completed pass before the test runs again.
            ctx.R5 = ctx.R5 + 1;
        L0x020955C8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020955C0u, 3, true);
            // Re-reads the field at R4+36 on every pass, so a change made during the previous call
            // ends the wait.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 36);
            uint __v1 = ctx.R0;
            uint __v2 = 0u;
            uint __v3 = __v1 - __v2;
            ctx.N = (int)__v3 < 0;
            ctx.Z = __v3 == 0;
            ctx.C = __v1 >= __v2;
            // Comparing with zero leaves C always true and V always false, so the condition below
            // reduces to the signed value being zero or negative.
            ctx.V = (int)((__v1 ^ __v2) & (__v1 ^ __v3)) < 0;
            // A field of 0, or any value with the top bit set (signed negative), leaves the loop
            // at once. Only a positive value keeps waiting.
            if (ctx.Z || ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020955D2u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020955C0u, 2, true);
                uint __v4 = ctx.R5;
                uint __v5 = 180u;
                uint __v6 = __v4 - __v5;
                ctx.N = (int)__v6 < 0;
                ctx.Z = __v6 == 0;
                ctx.C = __v4 >= __v5;
                ctx.V = (int)((__v4 ^ __v5) & (__v4 ^ __v6)) < 0;
                // Signed R5 < 180. While the field stays positive, passes with R5 = 0 through 179
                // call FUN_020249A8, and at R5 = 180 control falls through to the same exit as a
                // non-positive field.
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020955C2u, true);
                    goto L0x020955C2;
                }
            }
        L0x020955D2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020955C0u, 2, true);
            // Both ways out of the wait end with one more call to FUN_020249A8 before
            // FUN_02095554.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
            ctx.R14 = 0x020955D7u;
            PushActiveCall(0x020955D6u);
            Funcs.FUN_020249A8(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x020955D6u)) return;
        L0x020955D6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020955C0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02095554u, true);
            ctx.R14 = 0x020955DBu;
            PushActiveCall(0x020955DAu);
            Funcs.FUN_02095554(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x020955DAu)) return;
        L0x020955DA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020955C0u, 2, true);
            ctx.R5 = 0u;
            // R6 is the fixed 56-byte stride and R5 the entry index for the next loop.
            ctx.R6 = 56u;
        L0x020955DE:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020955C0u, 1, true) + CPUTiming.FetchCycles(0x020955E0u, 5, true);
            NoteBlock(ctx, 0x020955DEu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020955DEu);
            ctx.R0 = ctx.R5;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 28);
            // Index times stride gives the byte offset of the entry. The product is plain 32-bit
            // arithmetic, and the largest value reached here is 11 × 56 = 616.
            uint __r21 = ctx.R6 * ctx.R0;
            ctx.R0 = __r21;
            uint __a3 = ctx.R1;
            uint __b4 = ctx.R0;
            // Adds the base pointer, read fresh from R4+28 on each pass. With that word at B,
            // entry 3 reaches FUN_02095534 as R0 = B + 168.
            uint __sum5 = __a3 + __b4;
            ctx.N = (int)__sum5 < 0;
            ctx.Z = __sum5 == 0;
            ctx.C = __sum5 < __a3;
            ctx.V = (int)((__a3 ^ __sum5) & (__b4 ^ __sum5)) < 0;
            ctx.R0 = __sum5;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02095534u, true);
            ctx.R14 = 0x020955EBu;
            PushActiveCall(0x020955EAu);
            Funcs.FUN_02095534(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x020955EAu)) return;
        L0x020955EA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020955E0u, 3, true);
            // Signed R5 < 12 loops back, so FUN_02095534 is called for indexes 0 through 11. Only
            // N and V are updated because the branch reads nothing else.
            ctx.R5 = ctx.R5 + 1;
            uint __v7 = ctx.R5;
            uint __v8 = 12u;
            uint __v9 = __v7 - __v8;
            ctx.N = (int)__v9 < 0;
            ctx.V = (int)((__v7 ^ __v8) & (__v7 ^ __v9)) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020955DEu, true);
                goto L0x020955DE;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020955E0u, 3, true);
            // First of several guarded fields. A nonzero word at R4+20 is passed in R0 to
            // FUN_020956EC and then zeroed, while zero skips both the call and the store.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 20);
            uint __v10 = ctx.R0;
            uint __v11 = 0u;
            uint __v12 = __v10 - __v11;
            ctx.N = (int)__v12 < 0;
            ctx.Z = __v12 == 0;
            ctx.C = __v10 >= __v11;
            ctx.V = (int)((__v10 ^ __v11) & (__v10 ^ __v12)) < 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020955FEu, true);
                goto L0x020955FE;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020955E0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020956ECu, true);
            ctx.R14 = 0x020955FBu;
            PushActiveCall(0x020955FAu);
            Funcs.FUN_020956EC(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x020955FAu)) return;
        L0x020955FA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020955E0u, 2, true);
            ctx.R0 = 0u;
            // Clearing the field after the call means a later run of this sequence finds zero and
            // skips FUN_020956EC, unless the field is set again in between.
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 20, ctx.R0);
        L0x020955FE:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020955E0u, 1, true) + CPUTiming.FetchCycles(0x02095600u, 2, true);
            // Same guarded pattern for the word at R4+44, with FUN_0202F6B4.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 44);
            uint __v13 = ctx.R0;
            uint __v14 = 0u;
            uint __v15 = __v13 - __v14;
            ctx.N = (int)__v15 < 0;
            ctx.Z = __v15 == 0;
            ctx.C = __v13 >= __v14;
            ctx.V = (int)((__v13 ^ __v14) & (__v13 ^ __v15)) < 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209560Cu, true);
                goto L0x0209560C;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095600u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F6B4u, true);
            ctx.R14 = 0x02095609u;
            PushActiveCall(0x02095608u);
            Funcs.FUN_0202F6B4(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x02095608u)) return;
        L0x02095608:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095600u, 2, true);
            uint __v16 = 0u;
            ctx.N = (int)__v16 < 0;
            ctx.Z = __v16 == 0;
            ctx.R0 = __v16;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 44, ctx.R0);
        L0x0209560C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095600u, 3, true);
            // The word at R4+24 goes to FUN_02026CE8 with no zero check, and the field is left as
            // it is.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 24);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
            ctx.R14 = 0x02095613u;
            PushActiveCall(0x02095612u);
            Funcs.FUN_02026CE8(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x02095612u)) return;
        L0x02095612:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095600u, 4, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 16);
            // Keeps the R4+16 word in the local slot at R13 because R0 is overwritten by the
            // result of FUN_02026E04. The value is needed again as the first element address and
            // for the final FUN_02026CE8 call.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            uint __v17 = ctx.R0;
            uint __v18 = 0u;
            uint __v19 = __v17 - __v18;
            ctx.N = (int)__v19 < 0;
            ctx.Z = __v19 == 0;
            ctx.C = __v17 >= __v18;
            ctx.V = (int)((__v17 ^ __v18) & (__v17 ^ __v19)) < 0;
            // A zero word skips the whole element walk and the clearing store, going straight to
            // the field at R4+8.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02095640u, true);
                goto L0x02095640;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095600u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
            ctx.R14 = 0x0209561Fu;
            PushActiveCall(0x0209561Eu);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x0209561Eu)) return;
        L0x0209561E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095600u, 1, true) + CPUTiming.FetchCycles(0x02095620u, 3, true);
            // R6 takes the saved word as the first element address. The two words at the pointer
            // returned in R0 become the stride (R7, from offset 0) and the element count (R5, from
            // offset 4).
            ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            ctx.R7 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02095632u, true);
            // Tests the count before the first element, so a count of zero makes no indirect
            // calls.
            goto L0x02095632;
        L0x02095626:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095620u, 4, true);
            NoteBlock(ctx, 0x02095626u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x02095626u);
            uint __v21 = ctx.R6;
            uint __v22 = 0u;
            uint __v23 = __v21 + __v22;
            ctx.N = (int)__v23 < 0;
            ctx.Z = __v23 == 0;
            ctx.C = __v23 < __v21;
            ctx.V = (int)((__v21 ^ __v23) & (__v22 ^ __v23)) < 0;
            // Adding zero copies R6 into R0 as the element pointer passed to the callee.
            ctx.R0 = __v23;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            // The element's first word points at a word holding the call target. The target is
            // resolved at run time by LookupFunc, and this call site carries no PushActiveCall
            // mark.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            uint __t16 = ctx.R1;
            ctx.R14 = 0x0209562Fu;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__t16, (__t16 & 1u) != 0);
            ctx.R14 = 0x0209562Fu;
            LookupFunc(__t16).Invoke(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x0209562Eu)) return;
        L0x0209562E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095620u, 2, true);
            // Steps to the next element by the stride and counts one down. With stride 20 and
            // count 3 starting at P, the calls receive P, P + 20 and P + 40, and R5 then reaches
            // 0.
            ctx.R6 = ctx.R6 + ctx.R7;
            ctx.R5 = ctx.R5 - 1;
        L0x02095632:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095620u, 2, true);
            uint __v24 = ctx.R5;
            uint __v25 = 0u;
            uint __v26 = __v24 - __v25;
            ctx.N = (int)__v26 < 0;
            ctx.Z = __v26 == 0;
            ctx.C = __v24 >= __v25;
            ctx.V = (int)((__v24 ^ __v25) & (__v24 ^ __v26)) < 0;
            // Loops on any nonzero count, so the walk ends only when R5 counts down to exactly
            // zero.
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02095626u, true);
                goto L0x02095626;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095620u, 3, true);
            // Reloads the saved R4+16 word from the local slot and passes it to FUN_02026CE8 after
            // the walk. The field is then zeroed.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
            ctx.R14 = 0x0209563Du;
            PushActiveCall(0x0209563Cu);
            Funcs.FUN_02026CE8(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x0209563Cu)) return;
        L0x0209563C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095620u, 2, true);
            uint __v27 = 0u;
            ctx.N = (int)__v27 < 0;
            ctx.Z = __v27 == 0;
            ctx.R0 = __v27;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 16, ctx.R0);
        L0x02095640:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095640u, 3, true);
            // The words at R4+8 and R4+28 (the entry array base used above) both go to
            // FUN_02026CE8 with no zero check, and neither field is cleared.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 8);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
            ctx.R14 = 0x02095647u;
            PushActiveCall(0x02095646u);
            Funcs.FUN_02026CE8(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x02095646u)) return;
        L0x02095646:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095640u, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 28);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
            ctx.R14 = 0x0209564Du;
            PushActiveCall(0x0209564Cu);
            Funcs.FUN_02026CE8(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x0209564Cu)) return;
        L0x0209564C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095640u, 3, true);
            // R4+32, R4+40 and R4+48 each follow the guarded pattern with FUN_0202F410: call only
            // when the field is nonzero, then store zero.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 32);
            uint __v28 = ctx.R0;
            uint __v29 = 0u;
            uint __v30 = __v28 - __v29;
            ctx.N = (int)__v30 < 0;
            ctx.Z = __v30 == 0;
            ctx.C = __v28 >= __v29;
            ctx.V = (int)((__v28 ^ __v29) & (__v28 ^ __v30)) < 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209565Au, true);
                goto L0x0209565A;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095640u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F410u, true);
            ctx.R14 = 0x02095657u;
            PushActiveCall(0x02095656u);
            Funcs.FUN_0202F410(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x02095656u)) return;
        L0x02095656:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095640u, 2, true);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 32, ctx.R0);
        L0x0209565A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095640u, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 40);
            uint __v31 = ctx.R0;
            uint __v32 = 0u;
            uint __v33 = __v31 - __v32;
            ctx.N = (int)__v33 < 0;
            ctx.Z = __v33 == 0;
            ctx.C = __v31 >= __v32;
            ctx.V = (int)((__v31 ^ __v32) & (__v31 ^ __v33)) < 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02095668u, true);
                goto L0x02095668;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095660u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F410u, true);
            ctx.R14 = 0x02095665u;
            PushActiveCall(0x02095664u);
            Funcs.FUN_0202F410(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x02095664u)) return;
        L0x02095664:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095660u, 2, true);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 40, ctx.R0);
        L0x02095668:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095660u, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 48);
            uint __v34 = ctx.R0;
            uint __v35 = 0u;
            uint __v36 = __v34 - __v35;
            ctx.N = (int)__v36 < 0;
            ctx.Z = __v36 == 0;
            ctx.C = __v34 >= __v35;
            ctx.V = (int)((__v34 ^ __v35) & (__v34 ^ __v36)) < 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02095676u, true);
                goto L0x02095676;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095660u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F410u, true);
            ctx.R14 = 0x02095673u;
            PushActiveCall(0x02095672u);
            Funcs.FUN_0202F410(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x02095672u)) return;
        L0x02095672:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095660u, 2, true);
            uint __v37 = 0u;
            ctx.N = (int)__v37 < 0;
            ctx.Z = __v37 == 0;
            ctx.R0 = __v37;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 48, ctx.R0);
        L0x02095676:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095660u, 2, true);
            // FUN_0209369C and FUN_0205D580 receive whatever R0 to R3 the previous call left,
            // because nothing is set up for them here.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0209369Cu, true);
            ctx.R14 = 0x0209567Bu;
            PushActiveCall(0x0209567Au);
            Funcs.FUN_0209369C(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x0209567Au)) return;
        L0x0209567A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095660u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D580u, true);
            ctx.R14 = 0x0209567Fu;
            PushActiveCall(0x0209567Eu);
            Funcs.FUN_0205D580(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x0209567Eu)) return;
        L0x0209567E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095660u, 1, true) + CPUTiming.FetchCycles(0x02095680u, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020956C8u);
            // A second fixed base address. The word at offset 36 from it is passed to
            // FUN_02025118.
            ctx.R0 = 0x02121CF4u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 36);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02025118u, true);
            ctx.R14 = 0x02095687u;
            PushActiveCall(0x02095686u);
            Funcs.FUN_02025118(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x02095686u)) return;
        L0x02095686:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095680u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020267E0u, true);
            ctx.R14 = 0x0209568Bu;
            PushActiveCall(0x0209568Au);
            Funcs.FUN_020267E0(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x0209568Au)) return;
        L0x0209568A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095680u, 5, true);
            // Passes the addresses of the local slots at R13+12, R13+8 and R13+4 in R0, R1 and R2.
            ctx.R0 = ctx.R13 + 12;
            ctx.R1 = ctx.R13 + 8;
            ctx.R2 = ctx.R13 + 4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020299F0u, true);
            ctx.R14 = 0x02095695u;
            PushActiveCall(0x02095694u);
            Funcs.FUN_020299F0(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x02095694u)) return;
        L0x02095694:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095680u, 3, true);
            uint __v38 = 0u;
            ctx.N = (int)__v38 < 0;
            ctx.Z = __v38 == 0;
            ctx.R0 = __v38;
            // The call to FUN_020281F0 is costed with the target-state flag false, unlike the
            // surrounding calls. FUN_02028218 below is charged the same way.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020281F0u, false);
            ctx.R14 = 0x0209569Bu;
            PushActiveCall(0x0209569Au);
            Funcs.FUN_020281F0(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x0209569Au)) return;
        L0x0209569A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02095680u, 3, true);
            // Uses the object pointer returned in R0. Its first word points at a table whose word
            // at offset 12 is the call target, and R0 still holds the object for the callee.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 12);
            uint __t39 = ctx.R1;
            ctx.R14 = 0x020956A1u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__t39, (__t39 & 1u) != 0);
            ctx.R14 = 0x020956A1u;
            LookupFunc(__t39).Invoke(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x020956A0u)) return;
        L0x020956A0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020956A0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02028218u, false);
            ctx.R14 = 0x020956A5u;
            PushActiveCall(0x020956A4u);
            Funcs.FUN_02028218(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x020956A4u)) return;
        L0x020956A4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020956A0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
            ctx.R14 = 0x020956A9u;
            PushActiveCall(0x020956A8u);
            Funcs.FUN_020249A8(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x020956A8u)) return;
        L0x020956A8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020956A0u, 3, true);
            // Small constant arguments go in R0: 1 to FUN_0205E780, then 2 to FUN_0206C278 and 1
            // to FUN_0206C248, with FUN_020249A8 run between the first two.
            uint __v40 = 0x1u;
            ctx.N = (int)__v40 < 0;
            ctx.Z = __v40 == 0;
            ctx.R0 = __v40;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E780u, true);
            ctx.R14 = 0x020956AFu;
            PushActiveCall(0x020956AEu);
            Funcs.FUN_0205E780(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x020956AEu)) return;
        L0x020956AE:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020956A0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
            ctx.R14 = 0x020956B3u;
            PushActiveCall(0x020956B2u);
            Funcs.FUN_020249A8(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x020956B2u)) return;
        L0x020956B2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020956A0u, 3, true);
            uint __v41 = 0x2u;
            ctx.N = (int)__v41 < 0;
            ctx.Z = __v41 == 0;
            ctx.R0 = __v41;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C278u, true);
            ctx.R14 = 0x020956B9u;
            PushActiveCall(0x020956B8u);
            Funcs.FUN_0206C278(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x020956B8u)) return;
        L0x020956B8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020956A0u, 3, true);
            uint __v42 = 0x1u;
            ctx.N = (int)__v42 < 0;
            ctx.Z = __v42 == 0;
            ctx.R0 = __v42;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0206C248u, true);
            ctx.R14 = 0x020956BFu;
            PushActiveCall(0x020956BEu);
            Funcs.FUN_0206C248(ctx);
            PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !TryResumeAt(0x020956BEu)) return;
        L0x020956BE:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020956A0u, 1, true) + CPUTiming.FetchCycles(0x020956C0u, 1, true);
            // Drops the 16-byte local area so R13 points back at the six saved words.
            ctx.R13 = ctx.R13 + 16;
            uint __sp1 = ctx.R13;
            uint __restoreAddr = __sp1;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(__restoreAddr);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(__restoreAddr + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(__restoreAddr + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(__restoreAddr + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(__restoreAddr + 16);
            // The sixth word, saved from R14 on entry, is the value popped into the program
            // counter. It is kept in a temporary to choose where control goes rather than written
            // back to R14.
            uint __t145 = NTRModern.ARM9.Memory.Read32(__restoreAddr + 20);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__restoreAddr, 6, false);
            // Frees the six saved words, leaving R13 equal to its value on entry.
            ctx.R13 = __sp1 + 24;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__t145, (__t145 & 1u) != 0);
            // A popped address matching the entry return address, low bits ignored, is an ordinary
            // return. Anything else differs from the link value seen on this entry.
            if ((__t145 & ~1u) != __as) {
                // An address at one of these labels continues there. The labels are jump
                // destinations inside this function and the points just after its two indirect
                // calls.
                switch (__t145 & ~1u) {
                    case 0x020955C2u: goto L0x020955C2;
                    case 0x020955C8u: goto L0x020955C8;
                    case 0x020955D2u: goto L0x020955D2;
                    case 0x020955DEu: goto L0x020955DE;
                    case 0x020955FEu: goto L0x020955FE;
                    case 0x0209560Cu: goto L0x0209560C;
                    case 0x02095626u: goto L0x02095626;
                    case 0x0209562Eu: goto L0x0209562E;
                    case 0x02095632u: goto L0x02095632;
                    case 0x02095640u: goto L0x02095640;
                    case 0x0209565Au: goto L0x0209565A;
                    case 0x02095668u: goto L0x02095668;
                    case 0x02095676u: goto L0x02095676;
                    case 0x020956A0u: goto L0x020956A0;
                }
                // Any other address from 0x020955B6 up to 0x020956CB has no label to land on, so
                // it throws. The unsigned subtraction makes lower addresses wrap to large values
                // and fail the test; for example, 0x020956C0 gives 0x10A, below 0x116, and throws.
                if ((__t145 & ~1u) - 0x020955B6u < 0x116u) throw JumpError("FUN_020955B4", 0x020956C0u, __t145);
                uint __savedLR = ctx.R14;
                // Addresses outside that range are run through IndirectJump. TailJump then
                // receives the R14 value read just before the jump together with the entry return
                // address.
                IndirectJump(ctx, __t145);
                TailJump(ctx, __savedLR, __as);
            }
            // On a plain return, bit 5 of the CPSR, the ARM Thumb state bit, is set from the low
            // bit of the popped address, and the other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__t145 & 1) << 5), 0xFF);
        }
    }
}
