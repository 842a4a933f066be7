/*
 * Two Thumb routines, rewritten as C# over a shared RecompContext, that both find the same state
 * record through the chain [[r0+0x20]+0xc]+0x24. FUN_020DD0F0 clears fields of the object in r0,
 * stores r1-8 and r2-8 as halfwords at record offsets 0x168 and 0x16a, zeroes header bytes and a
 * block, sets byte 1 to 5, and returns 1. FUN_020DD048 checks an input descriptor in r1 against
 * that record, then dispatches on a selector byte, and returns 1 in r0 only when its final checks
 * advance the record's counter, otherwise 0. Both charge cycles to Scheduler, run pending events
 * at block starts, can resume at labels after an unwind, and check the popped return address
 * against the caller's.
 */
using System.Diagnostics.CodeAnalysis;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

#pragma warning disable CS0164, CS0219

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <param name="ctx">Recompilation context</param>
        /// <remarks>Address: 0x020dd048</remarks>
        [SuppressMessage("ReSharper", "RedundantLogicalConversionLine")]
        [SuppressMessage("ReSharper", "RedundantLogicalConditionalExpressionOperand")]
        [SuppressMessage("ReSharper", "JoinDeclarationAndInitializer")]
        [SuppressMessage("ReSharper", "RedundantBoolCompare")]
        [SuppressMessage("ReSharper", "RedundantCast")]
        [SuppressMessage("ReSharper", "ConvertToLocalFunction")]
        public static void FUN_020DD048(RecompContext ctx) {
            #pragma warning disable IDE0059, IDE1006
            NoteEntry(0x020dd048);
            uint __return = ctx.R14 & 0xFFFFFFFEU; // Return address, masked so that the Thumb bit is ignored.
            // When an unwind is being resumed, each resumable address is tried in turn and control
            // jumps straight to its label, skipping the prologue; the addresses are the points
            // after each call and the internal branch targets.
            if (HasPendingResume) {
                if (TakePendingResume(0x020dd06e))
                    goto goto_0x020dd06e;
                if (TakePendingResume(0x020dd092))
                    goto goto_0x020dd092;
                if (TakePendingResume(0x020dd0a6))
                    goto goto_0x020dd0a6;
                if (TakePendingResume(0x020dd0b6))
                    goto goto_0x020dd0b6;
                if (TakePendingResume(0x020dd0ba))
                    goto goto_0x020dd0ba;
                if (TakePendingResume(0x020dd0be))
                    goto goto_0x020dd0be;
                if (TakePendingResume(0x020dd0c4))
                    goto goto_0x020dd0c4;
                if (TakePendingResume(0x020dd0e2))
                    goto goto_0x020dd0e2;
            }
            // Charges the fetch cost of the entry block before any of its work.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020dd040, 11, true); // PUSH {r4-r6,link}
            NoteBlock(ctx, 0x020dd048);
            // Pending scheduler events run here, before the block touches registers or memory,
            // once the cycle count has reached the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x020dd048);
            }
            // PUSH emulation: r4, r5, r6 and link go to the 16 bytes below SP, with r4 at the
            // lowest address, and SP drops only after all four stores.
            uint ctx_18_P = ctx.R13;
            uint ctr72474_3_P = ctx_18_P - 0x10U;
            Memory.Write32(ctr72474_3_P, ctx.R4); // SAVE r4
            Memory.Write32(ctr72474_3_P + 4, ctx.R5); // SAVE r5
            Memory.Write32(ctr72474_3_P + 8, ctx.R6); // SAVE r6
            Memory.Write32(ctr72474_3_P + 0xc, ctx.R14); // SAVE link
            // Takes back the cycles saved by the four stores being sequential accesses.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctr72474_3_P, 4, true);
            ctx.R13 = ctx_18_P - 0x10;
            // ldr r2,[r0,#0x20]
            ctx.R2 = Loads.Word(ctx.R0 + 0x20U);
            // Charges the literal-pool read at 0x020dd0e8 that supplies the 0x16a offset set just
            // below.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020dd0e8);
            ctx.R3 = 0x16aU;
            // ldr r2,[r2,#0xc]
            ctx.R2 = Loads.Word(ctx.R2 + 0xcU);
            // r6 carries the result and stays 0 unless every check at the end passes.
            ctx.R6 = 0U;
            // ldr r4,[r2,#0x24]
            ctx.R4 = Loads.Word(ctx.R2 + 0x24U);
            // ldrh r2,[r1,#0x4]
            ctx.R2 = Loads.Halfword(ctx.R1 + 4U);
            // ldrh r3,[r4,r3]
            ctx.R3 = Loads.Halfword(ctx.R4 + ctx.R3);
            // r5 is the pointer stored at the start of the descriptor; the byte fields read below
            // come from it.
            ctx.R5 = Loads.Word(ctx.R1);
            uint dtr28883_4 = ctx.R2;
            uint dtr28883_5 = ctx.R3;
            // Unsigned compare of the descriptor halfword against the record's halfword at 0x16a,
            // which FUN_020DD0F0 sets to its r2-8; if descriptor value 3 < limit 5, C is clear and
            // the function returns 0 at once.
            ctx.C = dtr28883_4 >= dtr28883_5;
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020dd0e2, true);
                goto goto_0x020dd0e2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020dd040, 1, true) + CPUTiming.FetchCycles(0x020dd060, 3, true);
            // ldrb r3,[r5,#0]
            ctx.R3 = Memory.Read8(ctx.R5);
            // ldrb r2,[r4,#0x0]
            ctx.R2 = Memory.Read8(ctx.R4);
            // Only when the first input byte equals the record's byte 0 are the two input
            // halfwords copied into record offsets 4 and 6; otherwise the copy is skipped.
            uint dtr28885_1 = ctx.R3;
            uint dtr28885_2 = ctx.R2;
            uint dtr72477 = dtr28885_1 - dtr28885_2;
            ctx.Z = dtr72477 == 0U;
            if (ctx.Z == false) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020dd06e, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020dd060, 4, true);
                // ldrh r2,[r5,#0x0]
                ctx.R2 = Loads.Halfword(ctx.R5);
                // strh r2,[r4,#0x4]
                Memory.Write16(ctx.R4 + 4U, (ushort)ctx.R2);
                // ldrh r2,[r5,#0x2]
                ctx.R2 = Loads.Halfword(ctx.R5 + 2U);
                // strh r2,[r4,#0x6]
                Memory.Write16(ctx.R4 + 6U, (ushort)ctx.R2);
            }
            // Reached both after the optional copy and straight from the mismatch branch.
            goto_0x020dd06e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020dd060, 4, true);
            // ldrb r3,[r5,#0x4]
            ctx.R3 = Memory.Read8(ctx.R5 + 4U);
            // ldrb r2,[r4,#0x0]
            ctx.R2 = Memory.Read8(ctx.R4);
            // A mismatch between input byte 4 and record byte 0 skips the selector dispatch and
            // goes straight to the final checks.
            uint dtr28891_1 = ctx.R3;
            uint dtr28891_2 = ctx.R2;
            uint dtr72478 = dtr28891_1 - dtr28891_2;
            ctx.Z = dtr72478 == 0U;
            if (ctx.Z == false) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020dd0c4, true);
                goto goto_0x020dd0c4;
            }
            // r2 is loaded from [r1] before r1 is overwritten with the selector byte, so this
            // order must stay; r2 ends up pointing 8 bytes past the input data.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020dd060, 5, true);
            // ldr r2,[r1,#0x0]
            ctx.R2 = Loads.Word(ctx.R1);
            // ldrb r1,[r5,#0x5]
            ctx.R1 = Memory.Read8(ctx.R5 + 5U);
            // add r2,r2,#0x8
            ctx.R2 = ctx.R2 + 8U;
            // Selector 1 takes the path that reads two halfwords at input+8 and calls
            // FUN_020187F4.
            uint dtr28895_1 = ctx.R1;
            uint dtr28895_2 = 1U;
            uint dtr72479 = dtr28895_1 - dtr28895_2;
            ctx.Z = dtr72479 == 0U;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020dd092, true);
                goto goto_0x020dd092;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020dd080, 2, true);
            // CMP sets all four flags, but only Z decides here: selector 2 goes to the
            // FUN_020DCF64 call.
            uint dtr28896_1 = ctx.R1;
            uint dtr28896_2 = 2U;
            uint dtr28896_3 = dtr28896_1 - dtr28896_2;
            ctx.N = (int) dtr28896_3 < 0;
            ctx.Z = dtr28896_3 == 0U;
            ctx.C = dtr28896_1 >= dtr28896_2;
            ctx.V = ((int) ((dtr28896_1 ^ dtr28896_2) & (dtr28896_1 ^ dtr28896_3)) < 0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020dd0be, true);
                goto goto_0x020dd0be;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020dd080, 2, true);
            // Selector 5 clears a word in the record; any other selector value goes straight to
            // the final checks.
            uint dtr28899_1 = ctx.R1;
            uint dtr28899_2 = 5U;
            uint dtr72481 = dtr28899_1 - dtr28899_2;
            ctx.Z = dtr72481 == 0U;
            if (ctx.Z == false) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020dd0c4, true);
                goto goto_0x020dd0c4;
            }
            // 0x17 << 4 = 0x170, so this writes 0 to the record word at offset 0x170, the word
            // that FUN_020DD0F0 sets to 1.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020dd080, 5, true);
            // mov r0,#0x17
            ctx.R0 = 0x17U;
            // mov r1,#0x0
            ctx.R1 = 0x0U;
            // lsl r0,r0,#0x4
            ctx.R0 = ctx.R0 << 4;
            // str r1,[r4,r0]
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020dd0c4, true);
            goto goto_0x020dd0c4;
            // Selector-1 path: the first halfword goes to object word 0x14, the second to object
            // halfword 0x1c.
            goto_0x020dd092:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020dd080, 7, true) + CPUTiming.FetchCycles(0x020dd0a0, 3, true);
            // ldrh r3,[r2,#0x0]
            ctx.R3 = Loads.Halfword(ctx.R2);
            // str r3,[r0,#0x14]
            Memory.Write32(ctx.R0 + 0x14U, ctx.R3);
            // ldrh r1,[r2,#0x2]
            ctx.R1 = Loads.Halfword(ctx.R2 + 2U);
            // strh r1,[r0,#0x1c]
            Memory.Write16(ctx.R0 + 0x1cU, (ushort)ctx.R1);
            // Charges the second read of the same literal, again 0x16a.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020dd0e8);
            ctx.R0 = 0x16aU;
            // ldrh r1,[r4,r0]
            ctx.R1 = Loads.Halfword(ctx.R4 + ctx.R0);
            // add r0,r3,r1
            ctx.R0 = ctx.R3 + ctx.R1;
            // r0 = first halfword + record limit - 1; for example 10 + 4 - 1 = 13 is passed to
            // FUN_020187F4. The flags of the SUBS are kept as well.
            uint dtr28904_1 = ctx.R0;
            uint dtr28904_2 = 1U;
            uint dtr28904_3 = dtr28904_1 - dtr28904_2;
            ctx.N = (int) dtr28904_3 < 0;
            ctx.Z = dtr28904_3 == 0U;
            ctx.C = dtr28904_1 >= dtr28904_2;
            ctx.V = ((int) ((dtr28904_1 ^ dtr28904_2) & (dtr28904_1 ^ dtr28904_3)) < 0);
            // sub r0,r0,#0x1
            ctx.R0 = dtr28904_3;
            // Link is set to the return address with the Thumb bit; PushActiveCall/PopActiveCall
            // bracket the call, and if an unwind is in progress that cannot resume here, the
            // function returns at once.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020187f4, false); // BL 0x020187f4
            ctx.R14 = 0x020dd0a7;
            PushActiveCall(0x020dd0a6);
            Funcs.FUN_020187F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020dd0a6)) { return; }
            // Resume point after FUN_020187F4; the call's result arrives in r0.
            goto_0x020dd0a6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020dd0a0, 7, true);
            // lsl r0,r0,#0x10
            ctx.R0 = ctx.R0 << 16;
            // lsr r1,r0,#0x10
            ctx.R1 = ctx.R0 >> 16;
            // The LSL/LSR pair keeps the low 16 bits (0x12345 becomes 0x2345); Z is taken from
            // that value here and tested after the stores, which do not change flags.
            ctx.Z = ctx.R1 == 0U;
            // str r1,[r4,#0x8]
            Memory.Write32(ctx.R4 + 8U, ctx.R1);
            // Charges the literal read at 0x020dd0ec that supplies the zero written to record
            // halfword 2.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020dd0ec);
            ctx.R0 = 0x0U;
            // str r1,[r4,#0xc]
            Memory.Write32(ctx.R4 + 0xcU, ctx.R1);
            // strh r0,[r4,#0x2]
            Memory.Write16(ctx.R4 + 2U, (ushort)ctx.R0);
            // A zero result sets record byte 1 to 4; any other result sets it to 2.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020dd0ba, true);
                goto goto_0x020dd0ba;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020dd0a0, 1, true);
            unchecked {
                ctx.R0 = 2U;
            }
            // Shared store of the chosen state value into record byte 1; as a branch target it
            // runs its own event check first.
            goto_0x020dd0b6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020dd0a0, 2, true);
            NoteBlock(ctx, 0x020dd0b6);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x020dd0b6);
            }
            // strb r0,[r4,#0x1]
            Memory.Write8(ctx.R4 + 1U, (byte)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020dd0c4, true);
            goto goto_0x020dd0c4;
            // Zero-result case: loads 4 and jumps back to the shared store.
            goto_0x020dd0ba:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020dd0a0, 2, true);
            // mov r0,#0x4
            ctx.R0 = 0x4U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020dd0b6, true);
            goto goto_0x020dd0b6;
            // Selector-2 path: r0 still holds the object pointer, and r1 receives input halfword 6
            // as the second argument to FUN_020DCF64.
            goto_0x020dd0be:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020dd0a0, 1, true) + CPUTiming.FetchCycles(0x020dd0c0, 2, true);
            // ldrh r1,[r5,#0x6]
            ctx.R1 = Loads.Halfword(ctx.R5 + 6U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020dcf64, true); // BL 0x020dcf64
            ctx.R14 = 0x020dd0c5;
            PushActiveCall(0x020dd0c4);
            Funcs.FUN_020DCF64(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020dd0c4)) { return; }
            // Join point for every dispatch path, and the resume point after FUN_020DCF64.
            goto_0x020dd0c4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020dd0c0, 4, true);
            // ldrb r0,[r5,#0x4]
            ctx.R0 = Memory.Read8(ctx.R5 + 4U);
            // ldrb r1,[r4,#0x0]
            ctx.R1 = Memory.Read8(ctx.R4);
            // Both bytes are read again rather than reused, so any change made by the calls above
            // is seen; a mismatch returns 0.
            uint dtr28908_1 = ctx.R0;
            uint dtr28908_2 = ctx.R1;
            uint dtr72484 = dtr28908_1 - dtr28908_2;
            ctx.Z = dtr72484 == 0U;
            if (ctx.Z == false) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020dd0e2, true);
                goto goto_0x020dd0e2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020dd0c0, 3, true);
            // ldrb r0,[r5,#0x5]
            ctx.R0 = Memory.Read8(ctx.R5 + 5U);
            // The input selector byte must equal 4 to continue.
            uint dtr28911_1 = ctx.R0;
            unchecked {
                uint dtr28911_2 = 4U;
                uint dtr72485 = dtr28911_1 - dtr28911_2;
                ctx.Z = dtr72485 == 0U;
            }
            if (ctx.Z == false) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020dd0e2, true);
                goto goto_0x020dd0e2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020dd0c0, 3, true);
            // ldrb r0,[r4,#0x5]
            ctx.R0 = Memory.Read8(ctx.R4 + 5U);
            // Record byte 5 must also equal 4.
            uint dtr28913_1 = ctx.R0;
            unchecked {
                uint dtr28913_2 = 4U;
                uint dtr72486 = dtr28913_1 - dtr28913_2;
                ctx.Z = dtr72486 == 0U;
            }
            if (ctx.Z == false) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020dd0e2, true);
                goto goto_0x020dd0e2;
            }
            // Increments record byte 0 and stores it as a byte, so 0xFF wraps to 0x00, then sets
            // byte 1 to 5 and the result to 1.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020dd0c0, 4, true) + CPUTiming.FetchCycles(0x020dd0e0, 1, true);
            // add r0,r1,#0x1
            ctx.R0 = ctx.R1 + 1U;
            // strb r0,[r4,#0x0]
            Memory.Write8(ctx.R4, (byte)ctx.R0);
            // mov r0,#0x5
            ctx.R0 = 0x5U;
            // strb r0,[r4,#0x1]
            Memory.Write8(ctx.R4 + 1U, (byte)ctx.R0);
            // mov r6,#0x1
            unchecked {
                ctx.R6 = 0x1U;
            }
            // Common exit; r6 is 0 or 1 depending on the path taken.
            goto_0x020dd0e2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020dd0e0, 2, true);
            // mov r0,r6
            ctx.R0 = ctx.R6;
            // MOVS r0,r6 is modelled as adding 0: N and Z follow the result, and C and V always
            // come out clear.
            unchecked {
                uint dtr29087_2 = 0U;
                uint dtr29087_3 = ctx.R0 + dtr29087_2;
                ctx.N = (int) dtr29087_3 < 0;
                ctx.Z = dtr29087_3 == 0U;
                ctx.C = dtr29087_3 < ctx.R0;
                ctx.V = ((int) ((ctx.R0 ^ dtr29087_3) & (dtr29087_2 ^ dtr29087_3)) < 0);
            }
            // POP emulation: r4-r6 come back from the stack in push order, the saved link word is
            // read as the new PC, and SP rises by 16.
            uint ctr28916_18 = ctx.R13; //pop {r4-r6,r15}
            uint ctr28916_P = ctr28916_18;
            ctx.R4 = Memory.Read32(ctr28916_P); // LOAD r4
            ctx.R5 = Memory.Read32(ctr28916_P + 4); // LOAD r5
            ctx.R6 = Memory.Read32(ctr28916_P + 8); // LOAD r6
            uint ctr28916_6_P = Memory.Read32(ctr28916_P + 0xc); // LOAD r15
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctr28916_P, 4, false);
            ctx.R13 = ctr28916_18 + 0x10;
            // Jump cost depends on bit 0, which selects Thumb or ARM.
            Scheduler.Cycles += CPUTiming.JumpCycles(ctr28916_6_P, (ctr28916_6_P & 1) != 0);
            // A popped address equal to the caller's return address is a normal return; any other
            // address is handled here.
            if ((ctr28916_6_P & 0xfffffffeU) != __return) {
                uint oldPC28916 = ctr28916_6_P & 0xfffffffeU;
                // A popped address that names a known label in this function continues there.
                switch (oldPC28916) {
                    case 0x020dd06e:
                    goto goto_0x020dd06e;
                    case 0x020dd092:
                    goto goto_0x020dd092;
                    case 0x020dd0b6:
                    goto goto_0x020dd0b6;
                    case 0x020dd0ba:
                    goto goto_0x020dd0ba;
                    case 0x020dd0be:
                    goto goto_0x020dd0be;
                    case 0x020dd0c4:
                    goto goto_0x020dd0c4;
                    case 0x020dd0e2:
                    goto goto_0x020dd0e2;
                }
                // Any other address from 0x020dd04a up to 0x020dd0ef lands inside this function
                // but not on a label, so it is an error; addresses below the start wrap to large
                // values in the unsigned subtraction and fail the test.
                if (oldPC28916 - 0x020dd04aU < 0xA6U) throw JumpError("FUN_020DD048", 0x020dd0e4, ctr28916_6_P);
                // An address outside the function is run by IndirectJump, and TailJump then
                // continues from the link value held before that jump, relative to this function's
                // return address.
                uint ctr28916_0_decoded_PC = ctx.R14;
                IndirectJump(ctx, ctr28916_6_P);
                TailJump(ctx, ctr28916_0_decoded_PC, __return);
            }
            // Epilogue: restore Thumb mode.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctr28916_6_P & 1u) << 5, 0xFF);
        }

        /// <param name="ctx">Recompilation context</param>
        /// <remarks>Address: 0x020dd0f0</remarks>
        [SuppressMessage("ReSharper", "RedundantLogicalConversionLine")]
        [SuppressMessage("ReSharper", "RedundantLogicalConditionalExpressionOperand")]
        [SuppressMessage("ReSharper", "JoinDeclarationAndInitializer")]
        [SuppressMessage("ReSharper", "RedundantBoolCompare")]
        [SuppressMessage("ReSharper", "RedundantCast")]
        [SuppressMessage("ReSharper", "ConvertToLocalFunction")]
        public static void FUN_020DD0F0(RecompContext ctx) {
            #pragma warning disable IDE0059, IDE1006
            NoteEntry(0x020dd0f0);
            uint __return = ctx.R14 & 0xFFFFFFFEU; // Return address, masked so that the Thumb bit is ignored.
            // Only two resume points exist: the fill-loop head and the instruction after the call.
            if (HasPendingResume) {
                if (TakePendingResume(0x020dd118))
                    goto goto_0x020dd118;
                if (TakePendingResume(0x020dd13e))
                    goto goto_0x020dd13e;
            }
            // Charges fetches for both instruction blocks the prologue spans.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020dd0e0, 8, true) + CPUTiming.FetchCycles(0x020dd100, 12, true);
            NoteBlock(ctx, 0x020dd0f0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x020dd0f0);
            }
            // PUSH emulation of r3, r4, r5 and link, with r3 at the lowest address; r3 comes back
            // unchanged at the pop.
            uint ctx_18_P = ctx.R13;
            uint ctr29097_3_P = ctx_18_P - 0x10U;
            Memory.Write32(ctr29097_3_P, ctx.R3); // SAVE r3
            Memory.Write32(ctr29097_3_P + 4, ctx.R4); // SAVE r4
            Memory.Write32(ctr29097_3_P + 8, ctx.R5); // SAVE r5
            Memory.Write32(ctr29097_3_P + 0xc, ctx.R14); // SAVE link
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctr29097_3_P, 4, true);
            ctx.R13 = ctx_18_P - 0x10;
            // ldr r3,[r0,#0x20]
            ctx.R3 = Loads.Word(ctx.R0 + 0x20U);
            // mov r4,#0x5a
            unchecked {
                // Becomes 0x5a << 2 = 0x168, the record offset of the first stored halfword.
                ctx.R4 = 0x5aU;
            }
            // ldr r3,[r3,#0xc]
            ctx.R3 = Loads.Word(ctx.R3 + 0xcU);
            // sub r1,r1,#0x8
            ctx.R1 = ctx.R1 - 0x8U;
            // ldr r5,[r3,#0x24]
            ctx.R5 = Loads.Word(ctx.R3 + 0x24U);
            // mov r3,#0x0
            unchecked {
                // r3 serves both as the zero stored into the object and as the loop index that
                // starts at 0.
                ctx.R3 = 0x0U;
            }
            // str r3,[r0,#0x0]
            Memory.Write32(ctx.R0, ctx.R3);
            // str r3,[r0,#0x4]
            Memory.Write32(ctx.R0 + 4U, ctx.R3);
            // strh r3,[r0,#0xc]
            Memory.Write16(ctx.R0 + 0xcU, (ushort)ctx.R3);
            // str r3,[r0,#0x10]
            Memory.Write32(ctx.R0 + 0x10U, ctx.R3);
            // str r3,[r0,#0x14]
            Memory.Write32(ctx.R0 + 0x14U, ctx.R3);
            // str r3,[r0,#0x18]
            Memory.Write32(ctx.R0 + 0x18U, ctx.R3);
            // lsl r4,r4,#0x2
            ctx.R4 = ctx.R4 << 2;
            // strh r1,[r5,r4]
            Memory.Write16(ctx.R5 + ctx.R4, (ushort)ctx.R1);
            // sub r2,r2,#0x8
            ctx.R2 = ctx.R2 - 0x8U;
            // add r0,r4,#0x2
            ctx.R0 = ctx.R4 + 0x2U;
            // strh r2,[r5,r0]
            Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R2);
            // mov r0,r3
            unchecked {
                // r0 = 0 is the value the loop writes; r1 = 0x16c is the loop's base offset, just
                // past the two halfwords at 0x168 and 0x16a.
                ctx.R0 = ctx.R3;
            }
            // add r1,r4,#0x4
            ctx.R1 = ctx.R4 + 0x4U;
            // Loop head: each pass writes halfword 0 to record offset 0x16c + 2*index.
            goto_0x020dd118:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020dd100, 4, true) + CPUTiming.FetchCycles(0x020dd120, 2, true);
            NoteBlock(ctx, 0x020dd118);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x020dd118);
            }
            // lsl r2,r3,#0x1
            ctx.R2 = ctx.R3 << 1;
            // add r2,r5,r2
            ctx.R2 = ctx.R5 + ctx.R2;
            // add r3,r3,#0x1
            ctx.R3 = ctx.R3 + 0x1U;
            // strh r0,[r2,r1]
            Memory.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R0);
            // Signed less-than test (N != V): with index 1 the result is -1 and the loop repeats;
            // with index 2 the result is 0 and it exits, so offsets 0x16c and 0x16e are cleared.
            uint dtr29099_1 = ctx.R3;
            uint dtr29099_2 = 0x2U;
            uint dtr29099_3 = dtr29099_1 - dtr29099_2;
            ctx.N = (int) dtr29099_3 < 0;
            ctx.V = ((int) ((dtr29099_1 ^ dtr29099_2) & (dtr29099_1 ^ dtr29099_3)) < 0);
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020dd118, true);
                goto goto_0x020dd118;
            }
            // After the loop, record bytes 0, 4 and 5 and word 8 are zeroed and byte 1 is set to
            // 5.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020dd120, 13, true);
            // strb r0,[r5,#0x0]
            Memory.Write8(ctx.R5, (byte)ctx.R0);
            // mov r4,#0x56
            ctx.R4 = 0x56U;
            // lsl r4,r4,#0x2
            ctx.R4 = ctx.R4 << 2;
            // str r0,[r5,#0x8]
            Memory.Write32(ctx.R5 + 0x8U, ctx.R0);
            // mov r1,#0x5
            ctx.R1 = 0x5U;
            // strb r1,[r5,#0x1]
            Memory.Write8(ctx.R5 + 0x1U, (byte)ctx.R1);
            // mov r1,r5
            ctx.R1 = ctx.R5;
            // strb r0,[r5,#0x4]
            Memory.Write8(ctx.R5 + 0x4U, (byte)ctx.R0);
            // add r1,#0x10
            ctx.R1 = ctx.R1 + 0x10U;
            // MOVS r2,r4 is modelled as adding 0 with flags; the call then gets r0 = 0, r1 =
            // record+0x10 and r2 = 0x158, and 0x10 + 0x158 = 0x168, where the stored halfwords
            // begin.
            unchecked {
                uint dtr29101_1 = ctx.R4;
                uint dtr29101_2 = 0U;
                uint dtr29101_3 = dtr29101_1 + dtr29101_2;
                ctx.N = (int) dtr29101_3 < 0;
                ctx.Z = dtr29101_3 == 0U;
                ctx.C = dtr29101_3 < dtr29101_1;
                ctx.V = ((int) ((dtr29101_1 ^ dtr29101_3) & (dtr29101_2 ^ dtr29101_3)) < 0);
                // mov r2,r4
                ctx.R2 = dtr29101_3;
            }
            // strb r0,[r5,#0x5]
            Memory.Write8(ctx.R5 + 0x5U, (byte)ctx.R0);
            // This call is charged a fixed 2 cycles rather than through JumpCycles.
            Scheduler.Cycles += 2; // BL 0x01ff97d0
            // The link gets the Thumb return address; an unwind that cannot resume here ends the
            // function.
            ctx.R14 = 0x020dd13f;
            PushActiveCall(0x020dd13e);
            Funcs.FUN_01FF97D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020dd13e)) { return; }
            // Resume point after FUN_01FF97D0; the result is then set to 1.
            goto_0x020dd13e:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020dd120, 1, true) + CPUTiming.FetchCycles(0x020dd140, 3, true);
            // mov r0,#0x1
            unchecked {
                ctx.R0 = 0x1U;
            }
            // r4 still holds 0x158 because r4 is callee-saved under the ARM calling convention, so
            // 0x158 + 0x18 = 0x170, and the record word there is set to 1; FUN_020DD048 clears it
            // under selector 5.
            uint dtr29103_2 = ctx.R4;
            uint dtr29103_3 = 0x18U;
            uint dtr29103_4 = dtr29103_2 + dtr29103_3;
            ctx.N = (int) dtr29103_4 < 0;
            ctx.Z = dtr29103_4 == 0U;
            ctx.C = dtr29103_4 < dtr29103_2;
            ctx.V = ((int) ((dtr29103_2 ^ dtr29103_4) & (dtr29103_3 ^ dtr29103_4)) < 0);
            ctx.R4 = dtr29103_4;
            // str r0,[r5,r4]
            Memory.Write32(ctx.R5 + ctx.R4, ctx.R0);
            // POP emulation: r3-r5 are restored, the saved link becomes the new PC, and SP rises
            // by 16.
            uint ctr29104_18 = ctx.R13; //pop {r3-r5,r15}
            uint ctr29104_P = ctr29104_18;
            ctx.R3 = Memory.Read32(ctr29104_P); // LOAD r3
            ctx.R4 = Memory.Read32(ctr29104_P + 4); // LOAD r4
            ctx.R5 = Memory.Read32(ctr29104_P + 8); // LOAD r5
            uint ctr29104_6_P = Memory.Read32(ctr29104_P + 0xc); // LOAD r15
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctr29104_P, 4, false);
            ctx.R13 = ctr29104_18 + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctr29104_6_P, (ctr29104_6_P & 1) != 0);
            // The loop head is the only label an unexpected popped address can continue at.
            if ((ctr29104_6_P & 0xfffffffeU) != __return) {
                if ((ctr29104_6_P & 0xfffffffeU) == 0x020dd118) {
                    goto goto_0x020dd118;
                }

                unchecked {
                    uint oldPC29104 = ctr29104_6_P & 0xfffffffeU;
                    // Any other address from 0x020dd0f2 up to 0x020dd145 lies inside this routine
                    // but not on a label, so it is an error.
                    if (oldPC29104 - 0x020dd0f2U < 0x54U) throw JumpError("FUN_020DD0F0", 0x020dd144, ctr29104_6_P);
                }
                // Outside addresses run through IndirectJump, then TailJump relative to this
                // function's return address.
                uint ctr29104_0_decoded_PC = ctx.R14;
                IndirectJump(ctx, ctr29104_6_P);
                TailJump(ctx, ctr29104_0_decoded_PC, __return);
            }
            // Epilogue: restore Thumb mode.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctr29104_6_P & 1u) << 5, 0xFF);
        }
    }
}
