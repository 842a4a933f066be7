/*
 * Two guest Thumb routines run against the shared RecompContext registers, with guest memory
 * accessed through Memory and Loads and time charged to the Scheduler cycle counter. FUN_020292B0
 * works on a structure at 0x2129198. Unless that structure's word at +36 is set, it saves the last
 * 4-byte entry of the array at 0x21291C8, empties the array and calls FUN_02008524. It then calls
 * FUN_020086B4 once per slot over part of a 16-slot ring of 8-byte records at 0x21291D8, appending
 * qualifying records, and finally updates flags, a counter and a delta pair in the structure.
 * FUN_020293B8 walks eight 8-byte records at 0x20FACB8 and, for each marked one, clears the mark
 * and writes its word to 0x04000000 plus its offset. Both keep the guest stack in step by pushing
 * and popping saved registers through Memory, and both can be re-entered mid-body through their
 * pending-resume labels.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Entry point at guest address 0x20292B0; the decimal constants given to NoteEntry,
            /// TakePendingResume, NoteBlock and the switch are guest addresses, e.g. 33723056 is
            /// 0x20292B0 and 33723100 is 0x20292DC.
            /// </summary>
            public static void FUN_020292B0(RecompContext ctx) {
                // Function is an entry point: 020292b0
                Recomp.NoteEntry(33723056);
                // Bit 0 is masked off so the comparison with the popped PC at exit ignores the
                // Thumb bit; a popped value equal to this is an ordinary return.
                uint return_addr = ctx.R14 & ~1u;
                // When a resume is pending, each TakePendingResume call tests one guest address
                // inside this routine and, on a match, jumps straight to that label, skipping the
                // prologue.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33723100)) goto resume_0;
                    if (Recomp.TakePendingResume(33723112)) goto resume_1;
                    if (Recomp.TakePendingResume(33723124)) goto resume_2;
                    if (Recomp.TakePendingResume(33723164)) goto resume_3;
                    if (Recomp.TakePendingResume(33723194)) goto resume_4;
                    if (Recomp.TakePendingResume(33723196)) goto resume_5;
                    if (Recomp.TakePendingResume(33723222)) goto resume_6;
                    if (Recomp.TakePendingResume(33723224)) goto resume_7;
                    if (Recomp.TakePendingResume(33723234)) goto resume_8;
                    if (Recomp.TakePendingResume(33723250)) goto resume_9;
                    if (Recomp.TakePendingResume(33723304)) goto resume_10;
                }
                // Charges the fetch cycles of this block; after NoteBlock, scheduler events run
                // once the counter has reached NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20292A0, 6, true);
                Recomp.NoteBlock(ctx, 33723056);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33723056);
                }
                // Pushes R3–R7 and R14 as six words below the stack pointer, lowest register at
                // the lowest address, mirroring the pop at exit; SequentialSaving then lowers the
                // charge for the sequential accesses.
                uint sp_base = ctx.R13;
                uint push_addr = sp_base - 24;
                Memory.Write32(push_addr, ctx.R3);
                Memory.Write32(push_addr + 4, ctx.R4);
                Memory.Write32(push_addr + 8, ctx.R5);
                Memory.Write32(push_addr + 12, ctx.R6);
                Memory.Write32(push_addr + 16, ctx.R7);
                Memory.Write32(push_addr + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(push_addr, 6, true);
                ctx.R13 = sp_base - 24;
                // Reserves 24 more bytes of locals: [SP] holds the call result, and R7 = SP+4
                // addresses scratch space whose offsets 16 and 18 (SP+20, SP+22) keep the entry
                // saved below.
                ctx.R13 = ctx.R13 - 24;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20293AC);
                ctx.R0 = 0x2129198;
                // Word +36 is compared with zero; if it is non-zero the whole body is skipped and
                // the routine goes straight to the epilogue.
                ctx.R0 = Loads.Word(ctx.R0 + 36);
                uint cmp_a = ctx.R0;
                uint cmp_b = 0;
                uint cmp_r = cmp_a - cmp_b;
                ctx.N = (int)cmp_r < 0;
                ctx.Z = cmp_r == 0;
                ctx.C = cmp_a >= cmp_b;
                ctx.V = (int)((cmp_a ^ cmp_b) & (cmp_a ^ cmp_r)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20293A8, true);
                    goto resume_10;
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20292A0, 2, true) + CPUTiming.FetchCycles(0x20292C0, 14, true);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20293AC);
                ctx.R0 = 0x2129198;
                ctx.R7 = ctx.R13 + 4;
                // Word +24 is the entry count of the 4-byte array at 0x21291C8; (count - 1) * 4 is
                // the byte offset of its last entry, e.g. a count of 3 gives offset 8.
                ctx.R0 = Loads.Word(ctx.R0 + 24);
                ctx.R4 = 0;
                ctx.R0 = ctx.R0 - 1;
                ctx.R2 = ctx.R0 << 2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20293B0);
                ctx.R0 = 0x21291C8;
                uint vtmp_0 = ctx.R0;
                uint vtmp_1 = ctx.R2;
                uint vtmp_2 = vtmp_0 + vtmp_1;
                ctx.N = (int)vtmp_2 < 0;
                ctx.Z = vtmp_2 == 0;
                ctx.C = vtmp_2 < vtmp_0;
                ctx.V = (int)((vtmp_0 ^ vtmp_2) & (vtmp_1 ^ vtmp_2)) < 0;
                ctx.R1 = vtmp_2;
                ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R2);
                // Saves the last entry's two halfwords at SP+20 and SP+22 before the count is
                // cleared; resume_9 later subtracts them from the newest entry.
                Memory.Write16(ctx.R7 + 16, (ushort)ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R1 + 2);
                Memory.Write16(ctx.R7 + 18, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20293AC);
                ctx.R0 = 0x2129198;
                // Clears the count (R4 is 0), so entries appended in the loop start at index 0; R4
                // also serves as the flag that something was appended.
                Memory.Write32(ctx.R0 + 24, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2008524, true);
                // R14 is set to the guest return address 0x20292DC with bit 0 set for Thumb state;
                // PushActiveCall and PopActiveCall bracket the call.
                ctx.R14 = 33723101;
                Recomp.PushActiveCall(33723100);
                Funcs.FUN_02008524(ctx);
                Recomp.PopActiveCall();
                // While unwinding, execution continues at resume_0 only if TryResumeAt accepts
                // this call site; otherwise the method returns at once without the epilogue, so
                // R13 and the pushed registers are not restored.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33723100)) return;
                resume_0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20292C0, 2, true) + CPUTiming.FetchCycles(0x20292E0, 4, true);
                // The callee's R0 is kept at [SP] as the loop's end index, and the start index is
                // (result - 4) & 15; e.g. a result of 2 gives start 14, and the loop visits 14,
                // 15, 0, 1 and stops at 2.
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R1 = ctx.R0 - 4;
                ctx.R0 = 15;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                ctx.R5 = ctx.R0 >> 16;
                // Loop head: R1 points at record R5 of the 8-byte table at 0x21291D8, and R0 =
                // SP+12 (R7+8) is passed alongside; the halfwords read after the call from R7+8 to
                // R7+14 lie in that area.
                resume_1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20292E0, 6, true);
                Recomp.NoteBlock(ctx, 33723112);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33723112);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20293B4);
                ctx.R1 = 0x21291D8;
                ctx.R2 = ctx.R5 << 3;
                ctx.R0 = ctx.R13 + 12;
                uint vtmp_3 = ctx.R1;
                uint vtmp_4 = ctx.R2;
                uint vtmp_5 = vtmp_3 + vtmp_4;
                ctx.N = (int)vtmp_5 < 0;
                ctx.Z = vtmp_5 == 0;
                ctx.C = vtmp_5 < vtmp_3;
                ctx.V = (int)((vtmp_3 ^ vtmp_5) & (vtmp_4 ^ vtmp_5)) < 0;
                ctx.R1 = vtmp_5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20086B4, true);
                ctx.R14 = 33723125;
                Recomp.PushActiveCall(33723124);
                Funcs.FUN_020086B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33723124)) return;
                resume_2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20292E0, 3, true);
                // An entry is appended only when the halfword at R7+12 is 1 and the one at R7+14
                // is 0; any other pair goes straight to resume_3.
                ctx.R0 = Loads.Halfword(ctx.R7 + 12);
                uint vtmp_6 = ctx.R0 - 1;
                ctx.Z = vtmp_6 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202931C, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20292E0, 3, true);
                    ctx.R0 = Loads.Halfword(ctx.R7 + 14);
                    ctx.Z = ctx.R0 == 0;
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x202931C, true);
                    }
                    else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2029300, 14, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20293AC);
                        ctx.R0 = 0x2129198;
                        // Appends at index count and stores count+1: the first halfword is the
                        // signed halfword at R7+8 and the second the halfword at R7+10, and R4
                        // becomes 1.
                        ctx.R6 = Loads.Halfword(ctx.R7 + 10);
                        ctx.R2 = Loads.Word(ctx.R0 + 24);
                        ctx.R4 = 1;
                        ctx.R1 = ctx.R2 + 1;
                        Memory.Write32(ctx.R0 + 24, ctx.R1);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20293B0);
                        ctx.R0 = 0x21291C8;
                        ctx.R2 = ctx.R2 << 2;
                        ctx.R3 = ctx.R0 + ctx.R2;
                        ctx.R0 = 8;
                        ctx.R1 = Loads.SignedHalfword(ctx.R7 + ctx.R0);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20293B0);
                        ctx.R0 = 0x21291C8;
                        Memory.Write16(ctx.R0 + ctx.R2, (ushort)ctx.R1);
                        Memory.Write16(ctx.R3 + 2, (ushort)ctx.R6);
                    }
                }
                resume_3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2029300, 2, true) + CPUTiming.FetchCycles(0x2029320, 7, true);
                // Advances R5 modulo 16 and loops back to resume_1 until it equals the end index
                // saved at [SP].
                ctx.R0 = ctx.R5 + 1;
                ctx.R0 = ctx.R0 << 16;
                ctx.R1 = ctx.R0 >> 16;
                ctx.R0 = 15;
                ctx.R5 = ctx.R1;
                ctx.R5 = ctx.R5 & ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.Z = ctx.R5 - ctx.R0 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20292E8, true);
                    goto resume_1;
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2029320, 4, true);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20293AC);
                ctx.R0 = 0x2129198;
                // R1 becomes 1 only when word +20 was zero; ANDed with R4 below, word +16 is set
                // only when this call appended entries while word +20 was clear, and word +20 is
                // then overwritten with R4.
                ctx.R1 = Loads.Word(ctx.R0 + 20);
                ctx.Z = ctx.R1 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202933A, true);
                    goto resume_4;
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2029320, 2, true);
                    ctx.R1 = 1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202933C, true);
                    goto resume_5;
                }
                resume_4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2029320, 1, true);
                ctx.R1 = 0;
                resume_5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2029320, 2, true) + CPUTiming.FetchCycles(0x2029340, 3, true);
                ctx.R1 = ctx.R1 & ctx.R4;
                Memory.Write32(ctx.R0 + 16, ctx.R1);
                Memory.Write32(ctx.R0 + 20, ctx.R4);
                uint vtmp_7 = ctx.R4;
                uint vtmp_8 = 0;
                uint vtmp_9 = vtmp_7 - vtmp_8;
                ctx.N = (int)vtmp_9 < 0;
                ctx.Z = vtmp_9 == 0;
                ctx.C = vtmp_7 >= vtmp_8;
                ctx.V = (int)((vtmp_7 ^ vtmp_8) & (vtmp_7 ^ vtmp_9)) < 0;
                // If nothing was appended, the routine exits here with the +8 counter and words
                // +28, +30 and +32 untouched.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20293A8, true);
                    goto resume_10;
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2029340, 6, true);
                    // Increments the halfword counter at +8 and compares its old value with the
                    // halfword at +10; R2 is 1 only when the old value is strictly greater, e.g.
                    // old 5 with limit 4 gives 1, while old 4 gives 0.
                    ctx.R3 = Loads.Halfword(ctx.R0 + 8);
                    ctx.R2 = ctx.R3 + 1;
                    Memory.Write16(ctx.R0 + 8, (ushort)ctx.R2);
                    ctx.R2 = Loads.Halfword(ctx.R0 + 10);
                    uint vtmp_10 = ctx.R3;
                    uint vtmp_11 = ctx.R2;
                    uint vtmp_12 = vtmp_10 - vtmp_11;
                    ctx.Z = vtmp_12 == 0;
                    ctx.C = vtmp_10 >= vtmp_11;
                    if (!ctx.C || ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2029356, true);
                    }
                    else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2029340, 2, true);
                        ctx.R2 = 1;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x2029358, true);
                        goto resume_7;
                    }
                }
                resume_6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2029340, 1, true);
                ctx.R2 = 0;
                resume_7:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2029340, 3, true);
                // Word +32 receives that result, and when it is 1 the counter at +8 restarts from
                // 0.
                Memory.Write32(ctx.R0 + 32, ctx.R2);
                ctx.Z = ctx.R2 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2029362, true);
                    goto resume_8;
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2029340, 1, true) + CPUTiming.FetchCycles(0x2029360, 1, true);
                    ctx.R2 = 0;
                    Memory.Write16(ctx.R0 + 8, (ushort)ctx.R2);
                }
                resume_8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2029360, 2, true);
                // R1 still holds the +16 flag: when set, the halfwords at +30 and +28 are both
                // zeroed (the +28 store copies the zero just written to +30) and the routine
                // exits.
                uint vtmp_13 = ctx.R1;
                uint vtmp_14 = 0;
                uint vtmp_15 = vtmp_13 - vtmp_14;
                ctx.Z = vtmp_15 == 0;
                ctx.C = vtmp_13 >= vtmp_14;
                ctx.V = (int)((vtmp_13 ^ vtmp_14) & (vtmp_13 ^ vtmp_15)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2029372, true);
                    goto resume_9;
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2029360, 6, true);
                    ctx.R1 = 0;
                    Memory.Write16(ctx.R0 + 30, (ushort)ctx.R1);
                    ctx.N = false;
                    ctx.Z = false;
                    ctx.R1 = 30;
                    ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
                    Memory.Write16(ctx.R0 + 28, (ushort)ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20293A8, true);
                    goto resume_10;
                }
                resume_9:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2029360, 7, true) + CPUTiming.FetchCycles(0x2029380, 16, true) + CPUTiming.FetchCycles(0x20293A0, 4, true);
                // Otherwise the count is reloaded and the newest entry at index count-1 is taken;
                // the deltas are that entry minus the pair saved at SP+20/SP+22, e.g. newest (10,
                // 7) against saved (4, 9) gives 6 and -2.
                ctx.R1 = Loads.Word(ctx.R0 + 24);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20293B0);
                ctx.R3 = 0x21291C8;
                ctx.R1 = ctx.R1 - 1;
                ctx.R2 = ctx.R1 << 2;
                ctx.R1 = ctx.R3 + ctx.R2;
                ctx.R4 = Loads.SignedHalfword(ctx.R3 + ctx.R2);
                ctx.R3 = ctx.R13 + 4;
                ctx.R2 = 16;
                ctx.R2 = Loads.SignedHalfword(ctx.R3 + ctx.R2);
                ctx.R2 = ctx.R4 - ctx.R2;
                // Each difference is truncated to 16 bits on store; the pair is staged at
                // SP+4/SP+6, copied to SP+8/SP+10, then written into +28 and +30 of the structure.
                Memory.Write16(ctx.R3, (ushort)ctx.R2);
                ctx.R2 = 2;
                ctx.R2 = Loads.SignedHalfword(ctx.R1 + ctx.R2);
                ctx.R1 = 18;
                ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
                uint vtmp_16 = ctx.R2;
                uint vtmp_17 = ctx.R1;
                uint vtmp_18 = vtmp_16 - vtmp_17;
                ctx.C = vtmp_16 >= vtmp_17;
                ctx.V = (int)((vtmp_16 ^ vtmp_17) & (vtmp_16 ^ vtmp_18)) < 0;
                ctx.R1 = vtmp_18;
                Memory.Write16(ctx.R3 + 2, (ushort)ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R3);
                Memory.Write16(ctx.R3 + 4, (ushort)ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R3 + 2);
                Memory.Write16(ctx.R3 + 6, (ushort)ctx.R1);
                ctx.R1 = 4;
                ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
                Memory.Write16(ctx.R0 + 28, (ushort)ctx.R1);
                ctx.N = false;
                ctx.Z = false;
                ctx.R1 = 6;
                ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
                Memory.Write16(ctx.R0 + 30, (ushort)ctx.R1);
                // Common exit: drops the 24-byte local area, then pops the six saved words back
                // into R3–R7 and the PC value.
                resume_10:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20293A0, 2, true);
                ctx.R13 = ctx.R13 + 24;
                uint pop_base = ctx.R13;
                ctx.R3 = Memory.Read32(pop_base);
                ctx.R4 = Memory.Read32(pop_base + 4);
                ctx.R5 = Memory.Read32(pop_base + 8);
                ctx.R6 = Memory.Read32(pop_base + 12);
                ctx.R7 = Memory.Read32(pop_base + 16);
                uint popped_pc = Memory.Read32(pop_base + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_base, 6, false);
                ctx.R13 = pop_base + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(popped_pc, (popped_pc & 1) != 0);
                // A popped value other than the entry return address is dispatched: a label's
                // guest address continues there, any other address in this routine's range raises
                // a JumpError, and anything else goes through IndirectJump and then TailJump with
                // the entry return address.
                if ((popped_pc & ~1u) != return_addr) {
                    switch (popped_pc & ~1u) {
                        case 33723112: goto resume_1;
                        case 33723164: goto resume_3;
                        case 33723194: goto resume_4;
                        case 33723196: goto resume_5;
                        case 33723222: goto resume_6;
                        case 33723224: goto resume_7;
                        case 33723234: goto resume_8;
                        case 33723250: goto resume_9;
                        case 33723304: goto resume_10;
                    }
                    if ((popped_pc & ~1u) >= 0x20292B2 && (popped_pc & ~1u) <= 0x20293B7) { throw Recomp.JumpError("FUN_020292B0", 0x20293AA, popped_pc); }
                    uint return_address_indirect = ctx.R14;
                    Recomp.IndirectJump(ctx, popped_pc);
                    Recomp.TailJump(ctx, return_address_indirect, return_addr);
                }
                // CPSR bit 5 is the Thumb state bit; it is set from bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (popped_pc & 1) << 5, 255);
            }
            /// <summary>
            /// Entry point at guest address 0x20293B8, which is 33723320 in the decimal constants.
            /// </summary>
            public static void FUN_020293B8(RecompContext ctx) {
                // Function is an entry point: 020293b8
                Recomp.NoteEntry(33723320);
                uint return_addr = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33723332)) goto resume_0;
                    if (Recomp.TakePendingResume(33723350)) goto resume_1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20293A0, 4, true) + CPUTiming.FetchCycles(0x20293C0, 2, true);
                Recomp.NoteBlock(ctx, 33723320);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33723320);
                }
                // Pushes R4–R6 and R14; unlike the routine above, no further local space is
                // reserved.
                uint sp_base = ctx.R13;
                uint push_addr = sp_base - 16;
                Memory.Write32(push_addr, ctx.R4);
                Memory.Write32(push_addr + 4, ctx.R5);
                Memory.Write32(push_addr + 8, ctx.R6);
                Memory.Write32(push_addr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(push_addr, 4, true);
                ctx.R13 = sp_base - 16;
                // R0 is the record index starting at 0, R4 the zero written back to each flag, R5
                // the table at 0x20FACB8, and R1 = 1 << 26 = 0x04000000 the base the offsets are
                // added to.
                ctx.R0 = 0;
                ctx.R1 = 1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20293E0);
                ctx.R5 = 0x20FACB8;
                ctx.R4 = ctx.R0;
                ctx.R1 = ctx.R1 << 26;
                resume_0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20293C0, 5, true);
                Recomp.NoteBlock(ctx, 33723332);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33723332);
                }
                // Each record is 8 bytes: halfword offset at +0, halfword flag at +2 and word
                // value at +4; index 3, for example, starts at 0x20FACB8 + 24.
                ctx.R2 = ctx.R0 << 3;
                ctx.R6 = ctx.R5 + ctx.R2;
                ctx.R2 = Loads.Halfword(ctx.R6 + 2);
                ctx.Z = ctx.R2 == 0;
                // A zero flag skips the record; otherwise the flag is cleared first and then the
                // word at +4 is written to 0x04000000 plus the zero-extended offset.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20293D6, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20293C0, 4, true);
                    Memory.Write16(ctx.R6 + 2, (ushort)ctx.R4);
                    ctx.R2 = Loads.Halfword(ctx.R6);
                    ctx.R3 = Loads.Word(ctx.R6 + 4);
                    Memory.Write32(ctx.R2 + ctx.R1, ctx.R3);
                }
                resume_1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20293C0, 3, true);
                // Loops while the index is signed-less-than 8 (N != V after comparing with 8), so
                // eight records are visited, indices 0 through 7.
                ctx.R0 = ctx.R0 + 1;
                uint cmp_a = ctx.R0;
                uint cmp_b = 8;
                uint cmp_r = cmp_a - cmp_b;
                ctx.N = (int)cmp_r < 0;
                ctx.Z = cmp_r == 0;
                ctx.C = cmp_a >= cmp_b;
                ctx.V = (int)((cmp_a ^ cmp_b) & (cmp_a ^ cmp_r)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20293C4, true);
                    goto resume_0;
                }
                // The epilogue pops R4–R6 and the PC value; a mismatched PC is dispatched the same
                // way as in FUN_020292B0.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20293C0, 1, true);
                uint pop_base = ctx.R13;
                ctx.R4 = Memory.Read32(pop_base);
                ctx.R5 = Memory.Read32(pop_base + 4);
                ctx.R6 = Memory.Read32(pop_base + 8);
                uint popped_pc = Memory.Read32(pop_base + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_base, 4, false);
                ctx.R13 = pop_base + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(popped_pc, (popped_pc & 1) != 0);
                if ((popped_pc & ~1u) != return_addr) {
                    switch (popped_pc & ~1u) {
                        case 33723332: goto resume_0;
                        case 33723350: goto resume_1;
                    }
                    if ((popped_pc & ~1u) >= 0x20293BA && (popped_pc & ~1u) <= 0x20293E3) { throw Recomp.JumpError("FUN_020293B8", 0x20293DC, popped_pc); }
                    uint return_address_indirect = ctx.R14;
                    Recomp.IndirectJump(ctx, popped_pc);
                    Recomp.TailJump(ctx, return_address_indirect, return_addr);
                }
                // Here the Thumb bit of CPSR comes from bit 0 of R14 as it stands, not from the
                // popped value.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 255);
            }
        }
    }
}
