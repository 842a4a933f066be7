/*
 * Runs one guest Thumb routine against the emulated ARM9 register file in ctx. It pushes R3–R7 and
 * LR onto the guest stack, reserves 16 bytes of locals and calls a chain of guest functions. It
 * ends by restoring registers, returning R0 = 0 and setting the Thumb bit from the popped return
 * address. Its core is a loop at fn_02045a66 that gets an index from FUN_02040510, finds a
 * 0x70-byte record through a signed byte table, and tests bits 0 and 1 of the record's byte at
 * offset 0xe to choose between toggling a bit, calling helpers, or looping again. Exits funnel
 * through fn_02045b04 or fn_02045b08, which call with 0 the helpers the prologue called with 1,
 * while cycle costs accumulate in the shared Cycles counter.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// All arguments and results pass through ctx: R0 is the single input and receives 0 on
            /// return, and R13 must point to writable guest memory with at least 0x28 bytes below
            /// it for the push and the locals.
            /// </summary>
            public static void FUN_02045A0C(RecompContext ctx)
            {
                // Runs before the resume check, so a resumed entry is recorded the same way as a
                // fresh call.
                NoteEntry(0x02045a0c);
                // Return target with bit 0, the Thumb marker, cleared; it is compared at the end
                // with the popped PC to tell a plain return from a jump into this routine's own
                // labels.
                uint returnAddress = ctx.R14 & ~1u;
                // When the scheduler holds a pending resume point, each candidate is tried in
                // order and the first one taken jumps to its label, skipping the prologue so the
                // registers and locals already on the guest stack are reused.
                if (HasPendingResume)
                {
                    // Candidates are the addresses just after each call (the value put in R14
                    // minus the Thumb bit, e.g. 0x02045a17 gives 0x02045a16) plus the branch
                    // targets inside the loop and the exit paths.
                    if (TakePendingResume(0x02045a16)) goto fn_02045a16;
                    if (TakePendingResume(0x02045a28)) goto fn_02045a28;
                    if (TakePendingResume(0x02045a2e)) goto fn_02045a2e;
                    if (TakePendingResume(0x02045a34)) goto fn_02045a34;
                    if (TakePendingResume(0x02045a3e)) goto fn_02045a3e;
                    if (TakePendingResume(0x02045a48)) goto fn_02045a48;
                    if (TakePendingResume(0x02045a52)) goto fn_02045a52;
                    if (TakePendingResume(0x02045a56)) goto fn_02045a56;
                    if (TakePendingResume(0x02045a5e)) goto fn_02045a5e;
                    if (TakePendingResume(0x02045a66)) goto fn_02045a66;
                    if (TakePendingResume(0x02045a6c)) goto fn_02045a6c;
                    if (TakePendingResume(0x02045a72)) goto fn_02045a72;
                    if (TakePendingResume(0x02045a84)) goto fn_02045a84;
                    if (TakePendingResume(0x02045a9a)) goto fn_02045a9a;
                    if (TakePendingResume(0x02045aba)) goto fn_02045aba;
                    if (TakePendingResume(0x02045aca)) goto fn_02045aca;
                    if (TakePendingResume(0x02045ace)) goto fn_02045ace;
                    if (TakePendingResume(0x02045ad4)) goto fn_02045ad4;
                    if (TakePendingResume(0x02045ad8)) goto fn_02045ad8;
                    if (TakePendingResume(0x02045ae2)) goto fn_02045ae2;
                    if (TakePendingResume(0x02045aec)) goto fn_02045aec;
                    if (TakePendingResume(0x02045af2)) goto fn_02045af2;
                    if (TakePendingResume(0x02045afa)) goto fn_02045afa;
                    if (TakePendingResume(0x02045afc)) goto fn_02045afc;
                    if (TakePendingResume(0x02045b00)) goto fn_02045b00;
                    if (TakePendingResume(0x02045b04)) goto fn_02045b04;
                    if (TakePendingResume(0x02045b08)) goto fn_02045b08;
                    if (TakePendingResume(0x02045b0e)) goto fn_02045b0e;
                    if (TakePendingResume(0x02045b14)) goto fn_02045b14;
                    if (TakePendingResume(0x02045b1a)) goto fn_02045b1a;
                }
                // Charges the first block's fetches, then lets the scheduler run due events before
                // any guest state changes.
                Cycles += CPUTiming.FetchCycles(0x02045a00, 5, true);
                NoteBlock(ctx, 0x02045a0c);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x02045a0c);
                uint oldSp = ctx.R13;
                // Push {R3-R7, LR}: six words with the lowest register at the lowest address, so
                // LR lands at oldSp - 4.
                uint pushBase = oldSp - 0x18;
                Write32(pushBase, ctx.R3);
                Write32(pushBase + 4, ctx.R4);
                Write32(pushBase + 8, ctx.R5);
                Write32(pushBase + 12, ctx.R6);
                Write32(pushBase + 16, ctx.R7);
                Write32(pushBase + 20, ctx.R14);
                // Takes back the saving for six sequential stores from the cycle count.
                Cycles -= CPUTiming.SequentialSaving(pushBase, 6, true);
                ctx.R13 = oldSp - 0x18;
                // The second drop reserves 16 bytes of locals at [SP, SP+16), filled after the
                // first call.
                ctx.R13 = ctx.R13 - 0x10;
                // Adding zero copies the input R0 into R4 and sets N and Z from it, while C and V
                // always come out clear; R4 keeps the input because the call below overwrites R0.
                uint addLhs0 = ctx.R0;
                uint addRhs0 = 0x0;
                uint addResult0 = addLhs0 + addRhs0;
                ctx.N = (((int)(addResult0)) < 0);
                ctx.Z = (addResult0 == 0);
                ctx.C = (addResult0 < addLhs0);
                ctx.V = (((int)((addLhs0 ^ addResult0) & (addRhs0 ^ addResult0))) < 0);
                ctx.R4 = addResult0;
                // Every call follows one pattern: charge the branch, set LR to the address after
                // the call with bit 0 set for Thumb, mark the call active, run the callee, then
                // unmark it.
                Cycles += CPUTiming.JumpCycles(0x020a532c, true);
                ctx.R14 = 0x02045a17;
                PushActiveCall(0x02045a16);
                Funcs.FUN_020A532C(ctx);
                PopActiveCall();
                // If the callee left the scheduler unwinding, the method returns at once unless
                // TryResumeAt accepts this address, in which case it carries on into the label
                // below.
                if (IsUnwinding && !TryResumeAt(0x02045a16)) return;
                fn_02045a16:
                Cycles += CPUTiming.FetchCycles(0x02045a00, 5, true) + CPUTiming.FetchCycles(0x02045a20, 4, true);
                // Local layout after these stores: [SP] = FUN_020A532C's result, [SP+4] = input,
                // [SP+8] = result, [SP+12] = input. R5 then keeps SP as the pointer to this block.
                // Example: input 0x5 and result 0x2000 give words 0x2000, 0x5, 0x2000, 0x5.
                Write32(ctx.R13 + 8, ctx.R0);
                Write32(ctx.R13, ctx.R0);
                ctx.R0 = 0x1;
                Write32(ctx.R13 + 12, ctx.R4);
                Write32(ctx.R13 + 4, ctx.R4);
                ctx.R5 = ctx.R13;
                // R4 is also set to 1 here and is still 1 when the first FUN_0203C2F8 check
                // branches to fn_02045b00, which stores it.
                uint movResult0 = 0x1;
                ctx.N = (((int)(movResult0)) < 0);
                ctx.Z = (movResult0 == 0);
                ctx.R4 = movResult0;
                Cycles += CPUTiming.JumpCycles(0x0205c7b4, true);
                ctx.R14 = 0x02045a29;
                PushActiveCall(0x02045a28);
                Funcs.FUN_0205C7B4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02045a28)) return;
                fn_02045a28:
                Cycles += CPUTiming.FetchCycles(0x02045a20, 3, true);
                // FUN_0205C264 is called twice in a row with R0 = 1; the exit path from
                // fn_02045b0e repeats the pair with R0 = 0.
                uint movResult1 = 0x1;
                ctx.N = (((int)(movResult1)) < 0);
                ctx.Z = (movResult1 == 0);
                ctx.R0 = movResult1;
                Cycles += CPUTiming.JumpCycles(0x0205c264, true);
                ctx.R14 = 0x02045a2f;
                PushActiveCall(0x02045a2e);
                Funcs.FUN_0205C264(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02045a2e)) return;
                fn_02045a2e:
                Cycles += CPUTiming.FetchCycles(0x02045a20, 3, true);
                uint movResult2 = 0x1;
                ctx.N = (((int)(movResult2)) < 0);
                ctx.Z = (movResult2 == 0);
                ctx.R0 = movResult2;
                Cycles += CPUTiming.JumpCycles(0x0205c264, true);
                ctx.R14 = 0x02045a35;
                PushActiveCall(0x02045a34);
                Funcs.FUN_0205C264(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02045a34)) return;
                fn_02045a34:
                Cycles += CPUTiming.FetchCycles(0x02045a20, 5, true);
                // Adding zero copies the locals pointer into R0. R1 = 0 and R6 = 0 complete the
                // arguments for FUN_02032D04, and R6 = 0 is later stored as a halfword.
                uint addLhs1 = ctx.R5;
                uint addRhs1 = 0x0;
                uint addResult1 = addLhs1 + addRhs1;
                ctx.C = (addResult1 < addLhs1);
                ctx.V = (((int)((addLhs1 ^ addResult1) & (addRhs1 ^ addResult1))) < 0);
                ctx.R0 = addResult1;
                ctx.R1 = 0x0;
                uint movResult3 = 0x0;
                ctx.N = (((int)(movResult3)) < 0);
                ctx.Z = (movResult3 == 0);
                ctx.R6 = movResult3;
                Cycles += CPUTiming.JumpCycles(0x02032d04, true);
                ctx.R14 = 0x02045a3f;
                PushActiveCall(0x02045a3e);
                Funcs.FUN_02032D04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02045a3e)) return;
                fn_02045a3e:
                Cycles += CPUTiming.FetchCycles(0x02045a20, 1, true) + CPUTiming.FetchCycles(0x02045a40, 4, true);
                // R5 now holds FUN_02032D04's result. It is passed as R1 (with R0 = 0xc) to
                // FUN_02025A68, is the limit compared with FUN_02075834's result, and is negated
                // as the argument to FUN_02075840.
                ctx.R5 = ctx.R0;
                ctx.R0 = 0xc;
                uint addLhs2 = ctx.R5;
                uint addRhs2 = 0x0;
                uint addResult2 = addLhs2 + addRhs2;
                ctx.N = (((int)(addResult2)) < 0);
                ctx.Z = (addResult2 == 0);
                ctx.C = (addResult2 < addLhs2);
                ctx.V = (((int)((addLhs2 ^ addResult2) & (addRhs2 ^ addResult2))) < 0);
                ctx.R1 = addResult2;
                Cycles += CPUTiming.JumpCycles(0x02025a68, true);
                ctx.R14 = 0x02045a49;
                PushActiveCall(0x02045a48);
                Funcs.FUN_02025A68(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02045a48)) return;
                fn_02045a48:
                Cycles += CPUTiming.FetchCycles(0x02045a40, 5, true);
                // Each ReadWordCycles charges a word read at a literal address just past the
                // routine's code; the constant assigned next is the value the routine uses.
                Cycles += CPUTiming.ReadWordCycles(0x02045b20);
                ctx.R7 = 0x020fcdec;
                Cycles += CPUTiming.ReadWordCycles(0x02045b24);
                ctx.R0 = 0x6ea067d2;
                // Clears the halfword at 0x020fcdec + 2, since R6 is 0. The exits that set it to 1
                // are the -1 case after fn_02045a72, fn_02045a9a, fn_02045ae2 and fn_02045b00.
                Write16(ctx.R7 + 0x2, (ushort)ctx.R6);
                Cycles += CPUTiming.JumpCycles(0x0203c160, true);
                ctx.R14 = 0x02045a53;
                PushActiveCall(0x02045a52);
                Funcs.FUN_0203C160(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02045a52)) return;
                fn_02045a52:
                Cycles += CPUTiming.FetchCycles(0x02045a40, 2, true);
                Cycles += CPUTiming.JumpCycles(0x0203c2f8, true);
                ctx.R14 = 0x02045a57;
                PushActiveCall(0x02045a56);
                Funcs.FUN_0203C2F8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02045a56)) return;
                fn_02045a56:
                Cycles += CPUTiming.FetchCycles(0x02045a40, 2, true);
                // Only a result of exactly 1 from FUN_0203C2F8 goes on; any other value leaves
                // through fn_02045b00.
                uint cmpLhs0 = ctx.R0;
                uint cmpRhs0 = 0x1;
                uint cmpResult0 = cmpLhs0 - cmpRhs0;
                ctx.N = (((int)(cmpResult0)) < 0);
                ctx.Z = (cmpResult0 == 0);
                ctx.C = (cmpLhs0 >= cmpRhs0);
                ctx.V = (((int)((cmpLhs0 ^ cmpRhs0) & (cmpLhs0 ^ cmpResult0))) < 0);
                if (!ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02045b00, true);
                    goto fn_02045b00;
                }
                Cycles += CPUTiming.FetchCycles(0x02045a40, 2, true);
                Cycles += CPUTiming.JumpCycles(0x02075834, true);
                ctx.R14 = 0x02045a5f;
                PushActiveCall(0x02045a5e);
                Funcs.FUN_02075834(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02045a5e)) return;
                fn_02045a5e:
                Cycles += CPUTiming.FetchCycles(0x02045a40, 1, true) + CPUTiming.FetchCycles(0x02045a60, 1, true);
                // Unsigned compare: if FUN_02075834 returns less than R5, the loop is skipped via
                // fn_02045afc, and equal or greater enters it. Example: with R5 = 0x400, a return
                // of 0x3ff exits and 0x400 enters.
                uint cmpLhs1 = ctx.R0;
                uint cmpRhs1 = ctx.R5;
                uint cmpResult1 = cmpLhs1 - cmpRhs1;
                ctx.N = (((int)(cmpResult1)) < 0);
                ctx.Z = (cmpResult1 == 0);
                ctx.C = (cmpLhs1 >= cmpRhs1);
                ctx.V = (((int)((cmpLhs1 ^ cmpRhs1) & (cmpLhs1 ^ cmpResult1))) < 0);
                if (!ctx.C)
                {
                    Cycles += CPUTiming.JumpCycles(0x02045afc, true);
                    goto fn_02045afc;
                }
                Cycles += CPUTiming.FetchCycles(0x02045a60, 2, true);
                // R6 is the base of the signed byte index table and R7 the base of the 0x70-byte
                // records. No code in this method on the path back to fn_02045a66 changes either
                // one.
                Cycles += CPUTiming.ReadWordCycles(0x02045b28);
                ctx.R6 = 0x0219f7f4;
                Cycles += CPUTiming.ReadWordCycles(0x02045b2c);
                ctx.R7 = 0x021a0bcc;
                // Loop head: each pass charges its fetches and checks for due events here, so a
                // long loop still lets the scheduler run.
                fn_02045a66:
                Cycles += CPUTiming.FetchCycles(0x02045a60, 3, true);
                NoteBlock(ctx, 0x02045a66);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x02045a66);
                Cycles += CPUTiming.ReadWordCycles(0x02045b30);
                ctx.R0 = 0x1eca935d;
                Cycles += CPUTiming.JumpCycles(0x0203c160, true);
                ctx.R14 = 0x02045a6d;
                PushActiveCall(0x02045a6c);
                Funcs.FUN_0203C160(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02045a6c)) return;
                fn_02045a6c:
                Cycles += CPUTiming.FetchCycles(0x02045a60, 3, true);
                // FUN_02040510 is called with R0 = 0, and its R0 result becomes the offset into
                // the byte table at R6.
                uint movResult4 = 0x0;
                ctx.N = (((int)(movResult4)) < 0);
                ctx.Z = (movResult4 == 0);
                ctx.R0 = movResult4;
                Cycles += CPUTiming.JumpCycles(0x02040510, true);
                ctx.R14 = 0x02045a73;
                PushActiveCall(0x02045a72);
                Funcs.FUN_02040510(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02045a72)) return;
                fn_02045a72:
                Cycles += CPUTiming.FetchCycles(0x02045a60, 4, true);
                // Builds 0xFFFFFFFF in R1 from 0 by a bitwise NOT. A result equal to it ends the
                // loop with the flag halfword set to 1; anything else goes on to fn_02045a84.
                ctx.R1 = 0x0;
                ctx.R1 = ~ctx.R1;
                uint cmpLhs2 = ctx.R0;
                uint cmpRhs2 = ctx.R1;
                uint cmpResult2 = cmpLhs2 - cmpRhs2;
                ctx.Z = (cmpResult2 == 0);
                ctx.C = (cmpLhs2 >= cmpRhs2);
                ctx.V = (((int)((cmpLhs2 ^ cmpRhs2) & (cmpLhs2 ^ cmpResult2))) < 0);
                // movResult5 is assigned only in the else branch, which always leaves through a
                // goto, so the fall-through never reads it.
                uint movResult5;
                if (!ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02045a84, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(0x02045a60, 3, true) + CPUTiming.FetchCycles(0x02045a80, 2, true);
                    Cycles += CPUTiming.ReadWordCycles(0x02045b20);
                    ctx.R0 = 0x020fcdec;
                    movResult5 = 0x1;
                    ctx.N = (((int)(movResult5)) < 0);
                    ctx.Z = (movResult5 == 0);
                    ctx.R1 = movResult5;
                    Write16(ctx.R0 + 0x2, (ushort)ctx.R1);
                    Cycles += CPUTiming.ReadWordCycles(0x02045b34);
                    ctx.R0 = 0x69cda3cb;
                    Cycles += CPUTiming.JumpCycles(0x02045b04, true);
                    goto fn_02045b04;
                }
                fn_02045a84:
                Cycles += CPUTiming.FetchCycles(0x02045a80, 8, true);
                // Record lookup: sign-extend the byte at R6 + index, multiply by 0x70 and add R7.
                // Example: byte 3 gives 0x021a0bcc + 0x150 = 0x021a0d1c, and byte 0xFF (-1) gives
                // 0x021a0b5c. R4 keeps the byte's address for later re-reads.
                ctx.R1 = (uint)(sbyte)Read8((ctx.R6 + ctx.R0));
                ctx.R4 = (ctx.R6 + ctx.R0);
                ctx.R0 = 0x70;
                uint mulResult0 = ctx.R1 * ctx.R0;
                ctx.R0 = mulResult0;
                uint addLhs3 = ctx.R7;
                uint addRhs3 = ctx.R0;
                uint addResult3 = addLhs3 + addRhs3;
                ctx.V = (((int)((addLhs3 ^ addResult3) & (addRhs3 ^ addResult3))) < 0);
                ctx.R0 = addResult3;
                ctx.R1 = Read8((ctx.R0 + 0xe));
                // Shifting left by 31 keeps only bit 0 of the byte at offset 0xe, so Z is set when
                // bit 0 is clear; C receives bit 1, the last bit shifted out. With bit 0 set,
                // control goes to fn_02045ace.
                uint shiftResult0 = ctx.R1 << 0x1f;
                ctx.N = (((int)(shiftResult0)) < 0);
                ctx.Z = (shiftResult0 == 0);
                ctx.C = ((ctx.R1 & 0x2) != 0);
                ctx.R1 = shiftResult0;
                if (!ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02045ace, true);
                    goto fn_02045ace;
                }
                Cycles += CPUTiming.FetchCycles(0x02045a80, 3, true);
                // Bit 0 clear: R0 = 0 - R5, the two's complement negation, is passed to
                // FUN_02075840. Example: R5 = 0x100 gives 0xFFFFFF00, and R5 = 0 gives 0 with C
                // set.
                uint negOperand0 = ctx.R5;
                uint negZero0 = 0x0;
                uint negResult0 = negZero0 - negOperand0;
                ctx.N = (((int)(negResult0)) < 0);
                ctx.Z = (negResult0 == 0);
                ctx.C = (negZero0 >= negOperand0);
                ctx.V = (((int)((negZero0 ^ negOperand0) & (negZero0 ^ negResult0))) < 0);
                ctx.R0 = negResult0;
                Cycles += CPUTiming.JumpCycles(0x02075840, true);
                ctx.R14 = 0x02045a9b;
                PushActiveCall(0x02045a9a);
                Funcs.FUN_02075840(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02045a9a)) return;
                fn_02045a9a:
                Cycles += CPUTiming.FetchCycles(0x02045a80, 3, true) + CPUTiming.FetchCycles(0x02045aa0, 10, true);
                // Sets the flag halfword to 1, then reads the signed index byte again through R4,
                // because the call replaced R0 and R1.
                Cycles += CPUTiming.ReadWordCycles(0x02045b20);
                ctx.R0 = 0x020fcdec;
                ctx.R1 = 0x1;
                Write16(ctx.R0 + 0x2, (ushort)ctx.R1);
                ctx.R0 = 0x0;
                ctx.R0 = (uint)(sbyte)Read8((ctx.R4 + ctx.R0));
                // 0x021a0bda is 0x021a0bcc + 0xe, so R5 + index * 0x70 addresses the same flag
                // byte tested above; for example, index 3 gives 0x021a0d2a. R5, R6 and R7 can be
                // reused here because this path never returns to the loop head.
                ctx.R7 = 0x70;
                Cycles += CPUTiming.ReadWordCycles(0x02045b38);
                ctx.R5 = 0x021a0bda;
                uint addLhs4 = ctx.R0;
                uint addRhs4 = 0x0;
                uint addResult4 = addLhs4 + addRhs4;
                ctx.C = (addResult4 < addLhs4);
                ctx.V = (((int)((addLhs4 ^ addResult4) & (addRhs4 ^ addResult4))) < 0);
                ctx.R1 = addResult4;
                uint mulResult1 = ctx.R7 * ctx.R1;
                ctx.R1 = mulResult1;
                ctx.R0 = Read8((ctx.R5 + ctx.R1));
                ctx.R6 = 0x2;
                // Tests bit 1 of the flag byte, with R6 = 2 as the mask. If the bit is clear,
                // control goes to fn_02045aca; if set, FUN_0203C0D8 is called and the bit is then
                // toggled.
                uint andResult0 = ctx.R0 & ctx.R6;
                ctx.N = (((int)(andResult0)) < 0);
                ctx.Z = (andResult0 == 0);
                if (ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02045aca, true);
                    goto fn_02045aca;
                }
                Cycles += CPUTiming.FetchCycles(0x02045aa0, 3, true);
                Cycles += CPUTiming.ReadWordCycles(0x02045b3c);
                ctx.R0 = 0x87c3c2e7;
                Cycles += CPUTiming.JumpCycles(0x0203c0d8, true);
                ctx.R14 = 0x02045abb;
                PushActiveCall(0x02045aba);
                Funcs.FUN_0203C0D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02045aba)) return;
                fn_02045aba:
                Cycles += CPUTiming.FetchCycles(0x02045aa0, 3, true) + CPUTiming.FetchCycles(0x02045ac0, 5, true);
                // The index is read a third time because FUN_0203C0D8 replaced R0 and R1.
                ctx.R0 = 0x0;
                ctx.R0 = (uint)(sbyte)Read8((ctx.R4 + ctx.R0));
                uint addLhs5 = ctx.R0;
                uint addRhs5 = 0x0;
                uint addResult5 = addLhs5 + addRhs5;
                ctx.C = (addResult5 < addLhs5);
                ctx.V = (((int)((addLhs5 ^ addResult5) & (addRhs5 ^ addResult5))) < 0);
                ctx.R1 = addResult5;
                uint mulResult2 = ctx.R7 * ctx.R1;
                ctx.R1 = mulResult2;
                ctx.R0 = Read8((ctx.R5 + ctx.R1));
                // XOR with 2 flips bit 1. On the fall-through path, where the bit was just seen
                // set, this clears it before the byte is written back; for example, 0x03 becomes
                // 0x01.
                ctx.R0 = ctx.R0 ^ ctx.R6;
                Write8((ctx.R5 + ctx.R1), (byte)ctx.R0);
                // Skips fn_02045b04, so FUN_0203C0D8 is not called a second time on this path.
                Cycles += CPUTiming.JumpCycles(0x02045b08, true);
                goto fn_02045b08;
                // Bits 0 and 1 both clear: leave with a different constant in R0 for FUN_0203C0D8
                // and no change to the flag byte.
                fn_02045aca:
                Cycles += CPUTiming.FetchCycles(0x02045ac0, 2, true);
                Cycles += CPUTiming.ReadWordCycles(0x02045b40);
                ctx.R0 = 0xf0c4f271;
                Cycles += CPUTiming.JumpCycles(0x02045b04, true);
                goto fn_02045b04;
                // Bit 0 set: the same FUN_0203C160 and FUN_0203C2F8 pair used before the loop
                // decides between leaving and continuing.
                fn_02045ace:
                Cycles += CPUTiming.FetchCycles(0x02045ac0, 3, true);
                Cycles += CPUTiming.ReadWordCycles(0x02045b44);
                ctx.R0 = 0x177cdf76;
                Cycles += CPUTiming.JumpCycles(0x0203c160, true);
                ctx.R14 = 0x02045ad5;
                PushActiveCall(0x02045ad4);
                Funcs.FUN_0203C160(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02045ad4)) return;
                fn_02045ad4:
                Cycles += CPUTiming.FetchCycles(0x02045ac0, 2, true);
                Cycles += CPUTiming.JumpCycles(0x0203c2f8, true);
                ctx.R14 = 0x02045ad9;
                PushActiveCall(0x02045ad8);
                Funcs.FUN_0203C2F8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02045ad8)) return;
                fn_02045ad8:
                Cycles += CPUTiming.FetchCycles(0x02045ac0, 2, true);
                // A result of 1 leaves after calling FUN_02075840 with -R5 and setting the flag
                // halfword to 1; any other value goes to fn_02045aec and repeats the loop.
                uint cmpLhs3 = ctx.R0;
                uint cmpRhs3 = 0x1;
                uint cmpResult3 = cmpLhs3 - cmpRhs3;
                ctx.N = (((int)(cmpResult3)) < 0);
                ctx.Z = (cmpResult3 == 0);
                ctx.C = (cmpLhs3 >= cmpRhs3);
                ctx.V = (((int)((cmpLhs3 ^ cmpRhs3) & (cmpLhs3 ^ cmpResult3))) < 0);
                if (!ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02045aec, true);
                    goto fn_02045aec;
                }
                Cycles += CPUTiming.FetchCycles(0x02045ac0, 2, true) + CPUTiming.FetchCycles(0x02045ae0, 1, true);
                uint negOperand1 = ctx.R5;
                uint negZero1 = 0x0;
                uint negResult1 = negZero1 - negOperand1;
                ctx.N = (((int)(negResult1)) < 0);
                ctx.Z = (negResult1 == 0);
                ctx.C = (negZero1 >= negOperand1);
                ctx.V = (((int)((negZero1 ^ negOperand1) & (negZero1 ^ negResult1))) < 0);
                ctx.R0 = negResult1;
                Cycles += CPUTiming.JumpCycles(0x02075840, true);
                ctx.R14 = 0x02045ae3;
                PushActiveCall(0x02045ae2);
                Funcs.FUN_02075840(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02045ae2)) return;
                fn_02045ae2:
                Cycles += CPUTiming.FetchCycles(0x02045ae0, 5, true);
                Cycles += CPUTiming.ReadWordCycles(0x02045b20);
                ctx.R0 = 0x020fcdec;
                uint movResult6 = 0x1;
                ctx.N = (((int)(movResult6)) < 0);
                ctx.Z = (movResult6 == 0);
                ctx.R1 = movResult6;
                Write16(ctx.R0 + 0x2, (ushort)ctx.R1);
                Cycles += CPUTiming.ReadWordCycles(0x02045b48);
                ctx.R0 = 0x607befe0;
                Cycles += CPUTiming.JumpCycles(0x02045b04, true);
                goto fn_02045b04;
                // Continue path: call FUN_0203C0D8 with a constant, then call FUN_0203C118 with
                // the word at 0x02121cf4 + 0x24 = 0x02121d18, and go back to fn_02045a66 for the
                // next index.
                fn_02045aec:
                Cycles += CPUTiming.FetchCycles(0x02045ae0, 3, true);
                Cycles += CPUTiming.ReadWordCycles(0x02045b4c);
                ctx.R0 = 0x00bc6605;
                Cycles += CPUTiming.JumpCycles(0x0203c0d8, true);
                ctx.R14 = 0x02045af3;
                PushActiveCall(0x02045af2);
                Funcs.FUN_0203C0D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02045af2)) return;
                fn_02045af2:
                Cycles += CPUTiming.FetchCycles(0x02045ae0, 4, true);
                Cycles += CPUTiming.ReadWordCycles(0x02045b50);
                ctx.R0 = 0x02121cf4;
                ctx.R0 = Word((ctx.R0 + 0x24));
                Cycles += CPUTiming.JumpCycles(0x0203c118, true);
                ctx.R14 = 0x02045afb;
                PushActiveCall(0x02045afa);
                Funcs.FUN_0203C118(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02045afa)) return;
                fn_02045afa:
                Cycles += CPUTiming.FetchCycles(0x02045ae0, 1, true);
                Cycles += CPUTiming.JumpCycles(0x02045a66, true);
                goto fn_02045a66;
                // Entered when FUN_02075834's result is below R5; the flag halfword keeps the 0
                // written earlier.
                fn_02045afc:
                Cycles += CPUTiming.FetchCycles(0x02045ae0, 2, true);
                Cycles += CPUTiming.ReadWordCycles(0x02045b54);
                ctx.R0 = 0x80ae06fe;
                Cycles += CPUTiming.JumpCycles(0x02045b04, true);
                goto fn_02045b04;
                // Reached by a branch only from the first FUN_0203C2F8 check. On that path R7 is
                // 0x020fcdec and R4 is 1, so the flag halfword becomes 1.
                fn_02045b00:
                Cycles += CPUTiming.FetchCycles(0x02045b00, 2, true);
                Cycles += CPUTiming.ReadWordCycles(0x02045b58);
                ctx.R0 = 0xf7a93668;
                Write16(ctx.R7 + 0x2, (ushort)ctx.R4);
                // Common exit: FUN_0203C0D8 receives whichever constant the chosen path left in
                // R0.
                fn_02045b04:
                Cycles += CPUTiming.FetchCycles(0x02045b00, 2, true);
                Cycles += CPUTiming.JumpCycles(0x0203c0d8, true);
                ctx.R14 = 0x02045b09;
                PushActiveCall(0x02045b08);
                Funcs.FUN_0203C0D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02045b08)) return;
                // Mirror of the prologue: FUN_0205C7B4 and both FUN_0205C264 calls now get R0 = 0
                // instead of 1.
                fn_02045b08:
                Cycles += CPUTiming.FetchCycles(0x02045b00, 3, true);
                uint movResult7 = 0x0;
                ctx.N = (((int)(movResult7)) < 0);
                ctx.Z = (movResult7 == 0);
                ctx.R0 = movResult7;
                Cycles += CPUTiming.JumpCycles(0x0205c7b4, true);
                ctx.R14 = 0x02045b0f;
                PushActiveCall(0x02045b0e);
                Funcs.FUN_0205C7B4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02045b0e)) return;
                fn_02045b0e:
                Cycles += CPUTiming.FetchCycles(0x02045b00, 3, true);
                uint movResult8 = 0x0;
                ctx.N = (((int)(movResult8)) < 0);
                ctx.Z = (movResult8 == 0);
                ctx.R0 = movResult8;
                Cycles += CPUTiming.JumpCycles(0x0205c264, true);
                ctx.R14 = 0x02045b15;
                PushActiveCall(0x02045b14);
                Funcs.FUN_0205C264(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02045b14)) return;
                fn_02045b14:
                Cycles += CPUTiming.FetchCycles(0x02045b00, 3, true);
                uint movResult9 = 0x0;
                ctx.N = (((int)(movResult9)) < 0);
                ctx.Z = (movResult9 == 0);
                ctx.R0 = movResult9;
                Cycles += CPUTiming.JumpCycles(0x0205c264, true);
                ctx.R14 = 0x02045b1b;
                PushActiveCall(0x02045b1a);
                Funcs.FUN_0205C264(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02045b1a)) return;
                fn_02045b1a:
                Cycles += 1 + CPUTiming.FetchCycles(0x02045b00, 3, true);
                uint movResult10 = 0x0;
                ctx.N = (((int)(movResult10)) < 0);
                ctx.Z = (movResult10 == 0);
                ctx.R0 = movResult10;
                ctx.R13 = ctx.R13 + 0x10;
                uint popBase = ctx.R13;
                uint popAddress = popBase;
                ctx.R3 = Read32(popAddress);
                ctx.R4 = Read32((popAddress + 0x4));
                ctx.R5 = Read32((popAddress + 0x8));
                ctx.R6 = Read32((popAddress + 0xc));
                ctx.R7 = Read32((popAddress + 0x10));
                // The pushed LR comes back as the new PC rather than into LR, and R3–R7 are
                // restored in the same order they were pushed.
                uint poppedPc = Read32((popAddress + 0x14));
                Cycles -= CPUTiming.SequentialSaving(popAddress, 6, false);
                ctx.R13 = popBase + 0x18;
                // Charges the return jump in Thumb or ARM state according to bit 0 of the popped
                // address.
                Cycles += CPUTiming.JumpCycles(poppedPc, (poppedPc & 1) != 0);
                // A popped PC equal to the entry return address is the normal return and falls
                // through to the CPSR update; otherwise, a target that matches one of this
                // routine's labels is entered directly.
                if ((poppedPc & ~1u) != returnAddress)
                {
                    uint savedLr;
                    switch (poppedPc & ~1u)
                    {
                        case 0x02045a66: goto fn_02045a66;
                        case 0x02045a84: goto fn_02045a84;
                        case 0x02045aca: goto fn_02045aca;
                        case 0x02045ace: goto fn_02045ace;
                        case 0x02045aec: goto fn_02045aec;
                        case 0x02045afc: goto fn_02045afc;
                        case 0x02045b00: goto fn_02045b00;
                        case 0x02045b04: goto fn_02045b04;
                        case 0x02045b08: goto fn_02045b08;
                    }
                    // Any other target in [0x02045a0e, 0x02045b5c) has no label and raises
                    // JumpError. The unsigned subtraction wraps for lower addresses, so one
                    // compare covers both ends. A target outside that range is handed to
                    // IndirectJump and then to TailJump, with the LR saved before the jump.
                    if ((poppedPc & ~1u) - 0x02045a0e < 334) throw JumpError("FUN_02045A0C", 0x02045b1e, poppedPc);
                    savedLr = ctx.R14;
                    IndirectJump(ctx, poppedPc);
                    TailJump(ctx, savedLr, returnAddress);
                }
                // CPSR bit 5, the Thumb state bit, is set from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((poppedPc & 0x1) << 5), 0xff);
            }
        }
    }
}
