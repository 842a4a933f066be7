/*
 * Two routines run guest Thumb code by updating the registers in ctx and emulated memory, and they
 * charge Scheduler.Cycles for fetches, loads, jumps and stalls as they go. Each takes a structure
 * pointer in R0 and keeps it in R5. FUN_02022F58 tests the word at offset 224 and either hands
 * that word to FUN_01FF97B4 or makes two calls on the block at offset 24. FUN_02022F8C derives a
 * byte count and a row number from packed fields at offset 184 and passes them to one or three
 * calls. Each routine saves registers on the emulated stack, wraps every call in the
 * Push/PopActiveCall bracket, and ends by popping the saved LR and checking it against the
 * caller's R14.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the structure pointer in R0 and a value in R1, which is kept in R4. If the word at
        /// R0+224 is nonzero, it calls FUN_01FF97B4 with R0 set to that word, R1 unchanged and R2
        /// set to the word at R0+196. If that word is zero, it calls FUN_0202D958 with R0 = R0+24
        /// and R1 = the word at R0+232, then calls FUN_0202D9E8 with R0 = R0+24 and the saved R1.
        /// </summary>
        public static void FUN_02022F58(RecompContext ctx)
        {
            Recomp.NoteEntry(33697624);
            const uint addressMask = ~1u;
            // Caller's return address with the Thumb bit cleared; each pop compares its popped
            // target against this to tell a normal return from any other jump.
            var returnAddress = ctx.R14 & addressMask;
            // When a resume is pending, the id taken selects the label to continue at, and the
            // push below is not repeated. Each id is either the call site before an after_ label
            // (33697646 leads to after_1) or the address of a labelled block.
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(33697646)) goto after_1; if (Recomp.TakePendingResume(33697648)) goto entry_02022F70; if (Recomp.TakePendingResume(33697662)) goto after_2; if (Recomp.TakePendingResume(33697672)) goto after_3; }
            // push {r3, r4, r5, lr}
            Scheduler.Cycles += CPUTiming.FetchCycles(33697600u, 4, true) + CPUTiming.FetchCycles(33697632u, 3, true);
            Recomp.NoteBlock(ctx, 33697624);
            // Pending scheduler events are handled before the push, once the cycle count has
            // reached the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33697624);
            }
            var stackPointer = ctx.R13;
            var frame  = stackPointer - 16;
            // Frame layout from the lowest address: R3, R4 and R5, then LR at +12. Both pop
            // sequences read the slots back in this order.
            Memory.Write32(frame, ctx.R3);
            Memory.Write32(frame + 4, ctx.R4);
            Memory.Write32(frame + 8, ctx.R5);
            Memory.Write32(frame + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
            ctx.R13 = stackPointer - 16;
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // add r0, #224
            ctx.R0 = ctx.R0 + 224;
            // ldr r0, [r0]
            ctx.R0 = Loads.Word(ctx.R0);
            // mov r4, r1
            ctx.R4 = ctx.R1;
            // cmp r0, #0
            // beq +10
            var testValue = ctx.R0;
            // Z comes from the loaded word, so a zero word at offset 224 takes the branch to
            // entry_02022F70.
            ctx.Z = testValue == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33697648u, true);
                goto entry_02022F70;
            }
            // add r5, #196
            Scheduler.Cycles += CPUTiming.FetchCycles(33697632u, 4, true);
            // R5 now points at offset 196 of the structure, and the next load reads from there.
            // The pop restores the caller's R5 afterwards.
            var addLhs1 = ctx.R5;
            var addRhs1 = 196u;
            var addResult1 = addLhs1 + addRhs1;
            ctx.N = (int)addResult1 < 0;
            ctx.Z = (uint)addResult1 == 0;
            // An unsigned wrap means carry: the sum is smaller than the left operand only when it
            // overflowed 32 bits.
            ctx.C = (uint)addResult1 < addLhs1;
            // Signed overflow is set when the result's sign differs from the signs of both
            // operands.
            ctx.V = (int)((addLhs1 ^ addResult1) & (addRhs1 ^ addResult1)) < 0;
            ctx.R5 = addResult1;
            // ldr r2, [r5]
            ctx.R2 = Loads.Word(ctx.R5);
            Scheduler.Cycles += 2; // data stall after 'ldr'
            // The link value is the after_1 call site 33697646 plus one. The low bit marks a Thumb
            // return and is masked off when returns are compared.
            ctx.R14 = 33697647u;
            // The bracket records the call site. If the callee starts an unwind, TryResumeAt
            // decides whether execution continues here or this routine also returns at once.
            Recomp.PushActiveCall(33697646);
            Funcs.FUN_01FF97B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33697646)) return;
            after_1:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33697632u, 1, true);
            // pop {r3, r4, r5, pc}
            var popSp1 = ctx.R13;
            // The pop reads the frame the push built, now at the current R13. It restores R3 to R5
            // and takes the saved LR as the jump target.
            var popFrame1 = popSp1;
            ctx.R3 = Memory.Read32(popFrame1);
            ctx.R4 = Memory.Read32(popFrame1 + 4);
            ctx.R5 = Memory.Read32(popFrame1 + 8);
            var popTarget1 = Memory.Read32(popFrame1 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popFrame1, 4, false);
            ctx.R13 = popSp1 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(popTarget1, (popTarget1 & 1) != 0);
            // A target equal to the caller's return address is the normal return; anything else is
            // handled as a jump.
            if ((popTarget1 & addressMask) != returnAddress)
            {
                // A target at the entry_02022F70 block continues inside this routine.
                if ((popTarget1 & addressMask) == 33697648u) { goto entry_02022F70; }
                // Unsigned subtraction makes this a single range test. Targets below 33697626 wrap
                // to large values and fail it, so only addresses 33697626 through 33697673 raise
                // JumpError.
                if ((popTarget1 & addressMask) - 33697626u < 48u)
                {
                    throw Recomp.JumpError("FUN_02022F58", 33697646u, popTarget1);
                }
                var callerLink1 = ctx.R14;
                // Any other target runs as an indirect jump. TailJump then gets the LR that was
                // read before that jump, along with the caller's return address.
                Recomp.IndirectJump(ctx, popTarget1);
                Recomp.TailJump(ctx, callerLink1, returnAddress);
            }
            // CPSR bit 5 is the Thumb state bit, and here it is set from bit 0 of the return
            // address.
            ctx.WriteCPSR((uint)(((int)ctx.CPSR & ~32) | ((popTarget1 & 1) << 5)), 0xFF);
            // The nonzero path ends here, so the code below runs only through the branch, a pop
            // that lands on it, or a resume.
            return;
            // Entered when the word at offset 224 is zero, with R5 still holding the unmodified
            // structure pointer.
            entry_02022F70: // 33697648
            Scheduler.Cycles += CPUTiming.FetchCycles(33697632u, 7, true); // merged sequential 'ldr' & loads
            ctx.R1 = ctx.R5;
            // R1 gets the word at structure offset 232, the second argument for FUN_0202D958.
            ctx.R1 = ctx.R1 + 232;
            ctx.R0 = ctx.R5;
            ctx.R1 = Loads.Word(ctx.R1);
            // add r0, #24
            var addLhs2 = ctx.R0;
            var addRhs2 = 24u;
            var addResult2 = addLhs2 + addRhs2;
            ctx.N = (int)addResult2 < 0;
            ctx.Z = (uint)addResult2 == 0;
            ctx.C = (uint)addResult2 < addLhs2;
            ctx.V = (int)((addLhs2 ^ addResult2) & (addRhs2 ^ addResult2)) < 0;
            // R0 = structure + 24 is the first argument. The flags from this add are set, but the
            // call goes ahead without testing them.
            ctx.R0 = addResult2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33741144u, true);
            // The link value is the after_2 call site 33697662 plus the Thumb bit.
            ctx.R14 = 33697663u;
            Recomp.PushActiveCall(33697662);
            Funcs.FUN_0202D958(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33697662)) return;
            after_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33697632u, 1, true) + CPUTiming.FetchCycles(33697664u, 4, true);
            // R0 is again structure + 24, this time built through R5.
            ctx.R5 = ctx.R5 + 24;
            ctx.R0 = ctx.R5;
            var addLhs3 = ctx.R4;
            var addRhs3 = 0u;
            // Adding 0 copies R4, the caller's R1, into R1 and sets N and Z from it. With a zero
            // addend, C and V always come out clear.
            var addResult3 = addLhs3 + addRhs3;
            ctx.N = (int)addResult3 < 0;
            ctx.Z = (uint)addResult3 == 0;
            ctx.C = (uint)addResult3 < addLhs3;
            ctx.V = (int)((addLhs3 ^ addResult3) & (addRhs3 ^ addResult3)) < 0;
            ctx.R1 = addResult3;
            Scheduler.Cycles += CPUTiming.JumpCycles(33741288u, true);
            ctx.R14 = 33697673u;
            Recomp.PushActiveCall(33697672);
            Funcs.FUN_0202D9E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33697672)) return;
            after_3:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33697664u, 1, true);
            // pop {r3, r4, r5, pc}
            var popSp2 = ctx.R13;
            var popFrame2 = popSp2;
            ctx.R3 = Memory.Read32(popFrame2);
            ctx.R4 = Memory.Read32(popFrame2 + 4);
            ctx.R5 = Memory.Read32(popFrame2 + 8);
            var popTarget2 = Memory.Read32(popFrame2 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popFrame2, 4, false);
            ctx.R13 = popSp2 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(popTarget2, (popTarget2 & 1) != 0);
            // Same return check as the first pop, except that call site 33697672 is reported on a
            // jump error.
            if ((popTarget2 & addressMask) != returnAddress)
            {
                if ((popTarget2 & addressMask) == 33697648u) { goto entry_02022F70; }
                if ((popTarget2 & addressMask) - 33697626u < 48u)
                {
                    throw Recomp.JumpError("FUN_02022F58", 33697672u, popTarget2);
                }
                var callerLink2 = ctx.R14;
                Recomp.IndirectJump(ctx, popTarget2);
                Recomp.TailJump(ctx, callerLink2, returnAddress);
            }
            // This also runs after the TailJump path, because that branch does not return.
            ctx.WriteCPSR((uint)(((int)ctx.CPSR & ~32) | ((popTarget2 & 1) << 5)), 0xFF);
        }

        /// <summary>
        /// Takes the structure pointer in R0, a value in R1 kept in the stack slot at R13, a value
        /// in R2 kept in R7, and a value in R3 kept in R6. It calls FUN_02022D18 on structure + 24,
        /// then computes a byte count in R4 and a row number in R6 from packed fields. It then
        /// makes one call to FUN_0200E468 if the word at offset 216 is nonzero, and three calls on
        /// structure + 24 otherwise.
        /// </summary>
        public static void FUN_02022F8C(RecompContext ctx)
        {
            Recomp.NoteEntry(33697676);
            const uint addressMask = ~1u;
            var returnAddress = ctx.R14 & addressMask;
            // Each pending resume id is either a call site (after_1 to after_5) or one of the
            // labelled blocks, and execution continues there without running the push.
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(33697692)) goto after_1; if (Recomp.TakePendingResume(33697728)) goto entry_02022FC0; if (Recomp.TakePendingResume(33697734)) goto entry_02022FC6; if (Recomp.TakePendingResume(33697760)) goto entry_02022FE0; if (Recomp.TakePendingResume(33697786)) goto entry_02022FFA; if (Recomp.TakePendingResume(33697788)) goto entry_02022FFC; if (Recomp.TakePendingResume(33697790)) goto entry_02022FFE; if (Recomp.TakePendingResume(33697814)) goto after_2; if (Recomp.TakePendingResume(33697816)) goto entry_02023018; if (Recomp.TakePendingResume(33697828)) goto after_3; if (Recomp.TakePendingResume(33697842)) goto after_4; if (Recomp.TakePendingResume(33697854)) goto after_5; }
            // push {r3, r4, r5, r6, r7, lr}
            Scheduler.Cycles += CPUTiming.FetchCycles(33697664u, 8, true);
            Recomp.NoteBlock(ctx, 33697676);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33697676);
            }
            var stackPointer = ctx.R13;
            var frame  = stackPointer - 24;
            Memory.Write32(frame, ctx.R3);
            Memory.Write32(frame + 4, ctx.R4);
            Memory.Write32(frame + 8, ctx.R5);
            Memory.Write32(frame + 12, ctx.R6);
            Memory.Write32(frame + 16, ctx.R7);
            // The frame is six words: R3 to R7 at +0 to +16 and LR at +20.
            Memory.Write32(frame + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
            // Once R13 moves down, the store after the next line overwrites the slot that held the
            // saved R3 with R1. That value is read back twice below and ends up in R3 on pop.
            ctx.R13 = stackPointer - 24;
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // add r0, #24
            ctx.R0 = ctx.R0 + 24;
            // str r1, [sp]
            Memory.Write32(ctx.R13, ctx.R1);
            // mov r7, r2
            ctx.R7 = ctx.R2;
            // add r6, r3, #0
            var addLhs1 = ctx.R3;
            var addRhs1 = 0u;
            var addResult1 = addLhs1 + addRhs1;
            ctx.N = (int)addResult1 < 0;
            ctx.Z = (uint)addResult1 == 0;
            ctx.C = (uint)addResult1 < addLhs1;
            ctx.V = (int)((addLhs1 ^ addResult1) & (addRhs1 ^ addResult1)) < 0;
            // add r6, r3, #0 copies R3 into R6, takes N and Z from it, and clears C and V.
            ctx.R6 = addResult1;
            // bl +184
            Scheduler.Cycles += CPUTiming.JumpCycles(33697048u, true);
            // FUN_02022D18 receives structure + 24 in R0, and the caller's R1 and R2 reach it
            // unchanged.
            ctx.R14 = 33697693u;
            Recomp.PushActiveCall(33697692);
            Funcs.FUN_02022D18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33697692)) return;
            after_1:
            // ldr r0, [r5, #184]
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33697664u, 2, true) + CPUTiming.FetchCycles(33697696u, 14, true); // merged sequential 'ldr' & loads
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 184;
            // The word at offset 184 holds packed fields; the steps below read its bits 3–5, bits
            // 0–2 and, later, bits 10–14.
            ctx.R0 = Loads.Word(ctx.R0);
            // mov r1, #8
            ctx.R1 = 8;
            // lsl r1, r0
            ctx.R2 = ctx.R0 << 26;
            // Shifting left 26 and then right 29 isolates bits 3–5. C takes bit 28 of the shifted
            // value, which is the last bit shifted out.
            var fieldBits = ctx.R2 >> 29;
            ctx.C = (ctx.R2 & (1 << 28)) != 0;
            ctx.R2 = fieldBits;
            // R1 = 8 shifted left by that field, so a field of 2 gives 32.
            ctx.R1 = Shifter.LSL(ctx.R1, ctx.R2 & 0xFF);
            // ldrh r2, [r5, #202]
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R2 + 202;
            // lsl r0, r0, #29
            ctx.R0 = ctx.R0 << 29;
            // The halfword at offset 202 is the multiplier for R1.
            ctx.R2 = Loads.Halfword(ctx.R2);
            // lsr r0, r0, #29
            ctx.R4 = ctx.R1;
            // R0 keeps bits 0–2 of the word, which pick the divisor below.
            ctx.R0 = ctx.R0 >> 29;
            // mul r4, r2
            var product1 = ctx.R2 * ctx.R4;
            // R4 = halfword × (8 << bits 3–5), truncated to 32 bits. For example, a halfword of 16
            // with a field of 2 gives 512.
            ctx.R4 = product1;
            // cmp r0, #2
            // bne +16
            var compare2 = ctx.R0 - 2;
            ctx.Z = compare2 == 0;
            // A field value of 2 divides R4 by 4 (512 becomes 128) and skips the value-3 test. A
            // value of 3 halves R4, and any other value leaves it unchanged.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33697728u, true);
            }
            else
            {
                // mov r0, #2
                Scheduler.Cycles += CPUTiming.FetchCycles(33697696u, 2, true);
                // lsr r4, r4, #2
                ctx.R4 = ctx.R4 >> 2;
                Scheduler.Cycles += CPUTiming.JumpCycles(33697734u, true);
                goto entry_02022FC6;
            }
            // Reached by fall-through when bits 0–2 are not 2, or by a pop or resume that lands on
            // this address.
            entry_02022FC0: // 33697728
            // cmp r0, #3
            // bne +6
            Scheduler.Cycles += CPUTiming.FetchCycles(33697728u, 2, true);
            var compare3 = ctx.R0 - 3;
            ctx.Z = compare3 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33697734u, true);
            }
            else
            {
                // lsr r4, r4, #1
                Scheduler.Cycles += CPUTiming.FetchCycles(33697728u, 1, true);
                ctx.R4 = ctx.R4 >> 1;
            }
            // All three divisor cases meet here with R4 in its final form.
            entry_02022FC6: // 33697734
            // ldr r0, [r5, #184]
            Scheduler.Cycles += CPUTiming.FetchCycles(33697728u, 7, true); // merged sequential 'ldr' & loads
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 184;
            ctx.R0 = Loads.Word(ctx.R0);
            // lsl r0, r0, #17
            ctx.R0 = ctx.R0 << 17;
            // lsr r0, r0, #27
            ctx.R0 = ctx.R0 >> 27;
            // cmp r0, #1
            var compareKind1 = ctx.R0 - 1;
            // R0 now holds bits 10–14 of the offset-184 word. A value of 1 selects a table lookup,
            // 3 and 5 take R6 from R7, and any other value sets R6 to 0.
            ctx.Z = compareKind1 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33697760u, true);
                goto entry_02022FE0;
            }
            // cmp r0, #3
            Scheduler.Cycles += CPUTiming.FetchCycles(33697728u, 2, true);
            var compareKind3 = ctx.R0 - 3;
            ctx.Z = compareKind3 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33697786u, true);
                goto entry_02022FFA;
            }
            // cmp r0, #5
            Scheduler.Cycles += CPUTiming.FetchCycles(33697728u, 2, true);
            var compareKind5 = ctx.R0 - 5;
            ctx.Z = compareKind5 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33697788u, true);
                goto entry_02022FFC;
            }
            // mov r6, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(33697728u, 2, true);
            // Default case: row 0.
            ctx.R6 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33697790u, true);
            goto entry_02022FFE;
            entry_02022FE0: // 33697760
            // ldr r1, [r5, #208]
            Scheduler.Cycles += CPUTiming.FetchCycles(33697760u, 13, true); // merged sequential 'ldr' & loads
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 208;
            // The word at offset 208 is a table base with four-byte entries indexed by R7; byte 1
            // of the entry is read.
            ctx.R2 = Loads.Word(ctx.R1);
            // lsl r1, r7, #2
            // add r1, r2, r1
            ctx.R1 = ctx.R7 << 2;
            // For example, R7 = 3 addresses base + 12, so the byte at base + 13 is read.
            ctx.R1 = ctx.R2 + ctx.R1;
            // ldrb r1, [r1, #1]
            ctx.R1 = Memory.Read8(ctx.R1 + 1);
            // ldr r0, [r5, #212]
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 212;
            // add r1, r6, r1
            ctx.R1 = ctx.R6 + ctx.R1;
            // R6 becomes the byte at (word at offset 212) + (R6 + entry byte) × 4, so the caller's
            // R3 is added to the entry byte before indexing.
            ctx.R0 = Loads.Word(ctx.R0);
            // lsl r1, r1, #2
            ctx.R1 = ctx.R1 << 2;
            // ldrb r6, [r0, r1]
            ctx.R6 = Memory.Read8(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33697790u, true);
            goto entry_02022FFE;
            entry_02022FFA: // 33697786
            Scheduler.Cycles += CPUTiming.FetchCycles(33697760u, 1, true);
            // A value of 3 only adds one fetch cycle, then falls through to the same move as 5.
            Scheduler.Cycles += CPUTiming.JumpCycles(33697788u, true);
            entry_02022FFC: // 33697788
            // mov r6, r7
            Scheduler.Cycles += CPUTiming.FetchCycles(33697760u, 1, true);
            // R6 takes R7, the caller's R2.
            ctx.R6 = ctx.R7;
            // All four ways of setting R6 join here.
            entry_02022FFE: // 33697790
            // mov r0, r5
            Scheduler.Cycles += CPUTiming.FetchCycles(33697760u, 1, true); // merged sequential 'mov'
            Scheduler.Cycles += CPUTiming.FetchCycles(33697792u, 4, true); // merged sequential 'ldr' & 'mov'
            ctx.R0 = ctx.R5;
            // add r0, #216
            ctx.R0 = ctx.R0 + 216;
            // ldr r2, [r0]
            ctx.R2 = Loads.Word(ctx.R0);
            var tablePointer = ctx.R2;
            // A zero word at offset 216 selects the three-call path at entry_02023018. Otherwise
            // that word serves as the base for FUN_0200E468's second argument.
            ctx.Z = (uint)tablePointer == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33697816u, true);
                goto entry_02023018;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33697792u, 7, true);
            ctx.R1 = ctx.R4;
            var product2 = ctx.R6 * ctx.R1;
            ctx.R1 = product2;
            // R1 = base + R6 × R4, wrapping at 32 bits. For example, R6 = 2 and R4 = 128 give base
            // + 256.
            ctx.R1 = ctx.R2 + ctx.R1;
            // R0 gets the caller's R1 back from the stack slot, and R2 below becomes the byte
            // count R4.
            ctx.R0 = Loads.Word(ctx.R13);
            var addLhs2 = ctx.R4;
            var addRhs2 = 0u;
            var addResult2 = addLhs2 + addRhs2;
            ctx.N = (int)addResult2 < 0;
            ctx.Z = (uint)addResult2 == 0;
            ctx.C = (uint)addResult2 < addLhs2;
            ctx.V = (int)((addLhs2 ^ addResult2) & (addRhs2 ^ addResult2)) < 0;
            ctx.R2 = addResult2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33612904u, true);
            // The link value is the after_2 call site plus the Thumb bit.
            ctx.R14 = 33697815u;
            Recomp.PushActiveCall(33697814);
            Funcs.FUN_0200E468(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33697814)) return;
            after_2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33697792u, 1, true);
            // pop {r3, r4, r5, r6, r7, pc}
            var popSp1 = ctx.R13;
            var popFrame1 = popSp1;
            ctx.R3 = Memory.Read32(popFrame1);
            ctx.R4 = Memory.Read32(popFrame1 + 4);
            ctx.R5 = Memory.Read32(popFrame1 + 8);
            ctx.R6 = Memory.Read32(popFrame1 + 12);
            ctx.R7 = Memory.Read32(popFrame1 + 16);
            var popTarget1 = Memory.Read32(popFrame1 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popFrame1, 6, false);
            ctx.R13 = popSp1 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(popTarget1, (popTarget1 & 1) != 0);
            if ((popTarget1 & addressMask) != returnAddress)
            {
                // Targets that are not the return address but match a labelled block continue
                // there. Other targets from 33697678 through 33697859 raise JumpError, and targets
                // outside that range go through IndirectJump and TailJump.
                switch (popTarget1 & addressMask)
                {
                    case 33697728u: goto entry_02022FC0;
                    case 33697734u: goto entry_02022FC6;
                    case 33697760u: goto entry_02022FE0;
                    case 33697786u: goto entry_02022FFA;
                    case 33697788u: goto entry_02022FFC;
                    case 33697790u: goto entry_02022FFE;
                    case 33697816u: goto entry_02023018;
                }
                if ((popTarget1 & addressMask) - 33697678u < 182u)
                {
                    throw Recomp.JumpError("FUN_02022F8C", 33697814u, popTarget1);
                }
                var callerLink1 = ctx.R14;
                Recomp.IndirectJump(ctx, popTarget1);
                Recomp.TailJump(ctx, callerLink1, returnAddress);
            }
            ctx.WriteCPSR((uint)(((int)ctx.CPSR & ~32) | ((popTarget1 & 1) << 5)), 0xFF);
            // The nonzero offset-216 path ends here.
            return;
            // Entered when the word at offset 216 is zero.
            entry_02023018: // 33697816
            Scheduler.Cycles += CPUTiming.FetchCycles(33697792u, 4, true); // merged sequential 'ldr' & 'ldr'
            Scheduler.Cycles += CPUTiming.FetchCycles(33697824u, 2, true); // merged sequential 'ldr' & 'ldr'
            // mov r0, r5
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33697856u);
            // R1 is a constant taken from a literal word, whose read is charged on the line above.
            ctx.R1 = 34580664u;
            var addLhs3 = ctx.R0;
            var addRhs3 = 24u;
            var addResult3 = addLhs3 + addRhs3;
            // Only C and V come from this add. N and Z are set by the following mov #1, which
            // always clears both.
            ctx.C = (uint)addResult3 < addLhs3;
            ctx.V = (int)((addLhs3 ^ addResult3) & (addRhs3 ^ addResult3)) < 0;
            ctx.R0 = addResult3;
            // mov r2, #1
            var one1 = 1u;
            ctx.N = (int)one1 < 0;
            ctx.Z = (uint)one1 == 0;
            ctx.R2 = one1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33741188u, true);
            ctx.R14 = 33697829u;
            Recomp.PushActiveCall(33697828);
            // FUN_0202D984 gets structure + 24, that constant and 1.
            Funcs.FUN_0202D984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33697828)) return;
            after_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33697824u, 7, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            var addLhs4 = ctx.R0;
            var addRhs4 = 24u;
            var addResult4 = addLhs4 + addRhs4;
            ctx.C = (uint)addResult4 < addLhs4;
            ctx.V = (int)((addLhs4 ^ addResult4) & (addRhs4 ^ addResult4)) < 0;
            ctx.R0 = addResult4;
            // R1 = R6 × R4, the same offset as on the other path but with no base added.
            var product3 = ctx.R6 * ctx.R1;
            ctx.R1 = product3;
            var one2 = 1u;
            ctx.N = (int)one2 < 0;
            ctx.Z = (uint)one2 == 0;
            ctx.R2 = one2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33743224u, true);
            ctx.R14 = 33697843u;
            Recomp.PushActiveCall(33697842);
            // FUN_0202E178 gets structure + 24, that offset and 1.
            Funcs.FUN_0202E178(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33697842)) return;
            after_4:
            // ldr r1, [sp]
            Scheduler.Cycles += CPUTiming.FetchCycles(33697824u, 6, true); // merged sequential 'ldr'
            // R5 is advanced to structure + 24 and used as R0. The pop restores the caller's R5
            // afterwards.
            ctx.R5 = ctx.R5 + 24;
            // R1 is the caller's R1, read back from the stack slot.
            ctx.R1 = Loads.Word(ctx.R13);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            var addLhs5 = ctx.R4;
            var addRhs5 = 0u;
            var addResult5 = addLhs5 + addRhs5;
            ctx.N = (int)addResult5 < 0;
            ctx.Z = (uint)addResult5 == 0;
            ctx.C = (uint)addResult5 < addLhs5;
            ctx.V = (int)((addLhs5 ^ addResult5) & (addRhs5 ^ addResult5)) < 0;
            // R2 = R4 through add #0, so FUN_0202E19C gets structure + 24, the caller's R1 and the
            // byte count.
            ctx.R2 = addResult5;
            Scheduler.Cycles += CPUTiming.JumpCycles(33743260u, true);
            ctx.R14 = 33697855u;
            Recomp.PushActiveCall(33697854);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33697854)) return;
            after_5:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33697824u, 1, true);
            // pop {r3, r4, r5, r6, r7, pc}
            var popSp2 = ctx.R13;
            var popFrame2 = popSp2;
            ctx.R3 = Memory.Read32(popFrame2);
            ctx.R4 = Memory.Read32(popFrame2 + 4);
            ctx.R5 = Memory.Read32(popFrame2 + 8);
            ctx.R6 = Memory.Read32(popFrame2 + 12);
            ctx.R7 = Memory.Read32(popFrame2 + 16);
            var popTarget2 = Memory.Read32(popFrame2 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popFrame2, 6, false);
            ctx.R13 = popSp2 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(popTarget2, (popTarget2 & 1) != 0);
            // Same return handling as the first pop, except that call site 33697854 is reported on
            // a jump error.
            if ((popTarget2 & addressMask) != returnAddress)
            {
                switch (popTarget2 & addressMask)
                {
                    case 33697728u: goto entry_02022FC0;
                    case 33697734u: goto entry_02022FC6;
                    case 33697760u: goto entry_02022FE0;
                    case 33697786u: goto entry_02022FFA;
                    case 33697788u: goto entry_02022FFC;
                    case 33697790u: goto entry_02022FFE;
                    case 33697816u: goto entry_02023018;
                }
                if ((popTarget2 & addressMask) - 33697678u < 182u)
                {
                    throw Recomp.JumpError("FUN_02022F8C", 33697854u, popTarget2);
                }
                var callerLink2 = ctx.R14;
                Recomp.IndirectJump(ctx, popTarget2);
                Recomp.TailJump(ctx, callerLink2, returnAddress);
            }
            ctx.WriteCPSR((uint)(((int)ctx.CPSR & ~32) | ((popTarget2 & 1) << 5)), 0xFF);
        }
    }
}
