/*
 * Three routines each take an object pointer in R0, and a nonzero byte at offset 0x64 of that
 * object makes each of them skip its work. FUN_020C412C and FUN_020C4148 save R3 and the return
 * address in an 8-byte stack frame. They then reach the object stored at offset 0x30 and call a
 * function found through that object's first word, at table entry 0x10 and 0x8 respectively.
 * FUN_020C4148 first counts down a value at offset 0x60 and makes its call only when that value
 * was already zero. FUN_020C4174 pushes nothing and returns in R0 a pointer built from the first
 * nonzero word at 0x30, 0x34 or 0x38, or a fixed address. Every return checks its target against
 * the caller's address, the routine's own labels and its own address span, and every routine
 * charges its cycles to the shared Scheduler.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// If the byte at R0+0x64 is zero and the word at R0+0x30 is nonzero, this calls the
            /// routine whose address sits at offset 0x10 of the table that the object's first word
            /// points to, with R0 set to that object. Otherwise only the frame push and pop run.
            /// </summary>
            public static void FUN_020C412C(RecompContext ctx) {
                NoteEntry(0x020c412cU);
                // saveLR is the caller's return address with the Thumb bit cleared; each return
                // compares its target against it to tell a plain return from a jump elsewhere.
                uint saveLR = ctx.R14 & ~1u;
                // A pending resume for 0x020c4144 re-enters at the epilogue after a call made from
                // here, skipping the prologue so that no second frame is pushed.
                if (HasPendingResume && TakePendingResume(0x020c4144U)) {
                    goto resume_0x020c4144;
                }
                Scheduler.Cycles += FetchCycles(0x020c4120U, 6, true);
                NoteBlock(ctx, 0x020c412cU);
                // Pending scheduler events are serviced at block entry once the cycle count
                // reaches the next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x020c412cU);
                }
                // push {r3, lr}: R3 goes to sp-8 and LR to sp-4, then SP drops by 8; the epilogue
                // restores R3 from the same slot.
                uint sp_0 = ctx.R13;
                uint ea_18 = sp_0 - 0x8U;
                Memory.Write32(ea_18, ctx.R3);
                Memory.Write32(ea_18 + 4, ctx.R14);
                // The two stores are adjacent, so the pair's sequential-access saving is
                // subtracted from the cycle count.
                Scheduler.Cycles -= SequentialSaving(ea_18, 2, true);
                ctx.R13 = sp_0 - 0x8U;
                ctx.R2 = ctx.R0;
                ctx.R2 += 0x64U;
                // R2 receives the byte at R0+0x64, which leaves R0 unchanged for the load below.
                ctx.R2 = Memory.Read8(ctx.R2);
                {
                    // A compare with zero always leaves C set and V clear, so only Z and N carry
                    // information, and Z decides the branch.
                    uint a_9 = ctx.R2;
                    uint b_10 = 0x0U;
                    uint diff_11 = a_9 - b_10;
                    ctx.N = (int)(diff_11) < 0;
                    ctx.Z = diff_11 == 0;
                    ctx.C = a_9 >= b_10;
                    ctx.V = (int)((a_9 ^ b_10) & (a_9 ^ diff_11)) < 0;
                }
                // bne 0x020c4144
                if (!ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020c4144U, true);
                    goto block_0x020c4144;
                }
                Scheduler.Cycles += FetchCycles(0x020c4120U, 3, true);
                // R0 is replaced by the word at offset 0x30; a zero there skips the call, so the
                // callee never gets a null object.
                ctx.R0 = Loads.Word(ctx.R0 + 0x30U);
                {
                    uint a_12 = ctx.R0;
                    uint b_13 = 0x0U;
                    uint diff_14 = a_12 - b_13;
                    ctx.N = (int)(diff_14) < 0;
                    ctx.Z = diff_14 == 0;
                    ctx.C = a_12 >= b_13;
                    ctx.V = (int)((a_12 ^ b_13) & (a_12 ^ diff_14)) < 0;
                }
                // beq 0x020c4144
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020c4144U, true);
                    goto block_0x020c4144;
                }
                Scheduler.Cycles += FetchCycles(0x020c4120U, 1, true) + FetchCycles(0x020c4140U, 2, true);
                // The object's first word is loaded, then the word 0x10 bytes past it, which
                // becomes the call target.
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 0x10U);
                // blx r2
                {
                    uint callTarget_19 = ctx.R2;
                    // The link value is 0x020c4144 with bit 0 set, so the callee comes back to the
                    // epilogue in Thumb state.
                    ctx.R14 = 0x020c4144U + 1u;
                    Scheduler.Cycles += JumpCycles(callTarget_19, (callTarget_19 & 1) != 0);
                    ctx.R14 = 0x020c4144U + 1u;
                    LookupFunc(callTarget_19)(ctx);
                    // If an unwind is in progress and this frame cannot resume at 0x020c4144,
                    // control leaves here without popping the frame.
                    if (IsUnwinding && !TryResumeAt(0x020c4144U)) {
                        return;
                    }
                }
                block_0x020c4144:
                resume_0x020c4144:
                uint value_17;
                // The loop performs pop {r3, pc}: it reloads R3, takes the return target from sp+4
                // and raises SP by 8.
                while (true) {
                    Scheduler.Cycles += 1 + FetchCycles(0x020c4140U, 1, true);
                    uint target_15 = ctx.R13;
                    uint ea_16 = target_15;
                    ctx.R3 = Memory.Read32(ea_16);
                    value_17 = Memory.Read32(ea_16 + 4);
                    Scheduler.Cycles -= SequentialSaving(ea_16, 2, false);
                    ctx.R13 = target_15 + 0x8U;
                    Scheduler.Cycles += JumpCycles(value_17, (value_17 & 1) != 0);
                    // A return to the caller ends the loop, while a target of 0x020c4144 runs the
                    // epilogue again on the next frame.
                    if ((value_17 & ~1U) == saveLR) break;
                    if ((value_17 & ~1U) == 0x020c4144U) continue;
                    // Unsigned subtraction wraps addresses below 0x020c412e to large values, so
                    // only targets from 0x020c412e to 0x020c4145 throw; these lie inside this
                    // routine but on no label.
                    if ((value_17 & ~1U) - 0x020c412eU < 0x18U) throw JumpError("FUN_020C412C", 0x020c4144U, value_17);
                    uint savedLR = ctx.R14;
                    // Any other target is run by IndirectJump, and TailJump then gets the LR from
                    // before that jump along with the caller's saveLR.
                    IndirectJump(ctx, value_17);
                    TailJump(ctx, savedLR, saveLR);
                    break;
                }
                // Only CPSR bit 5 changes, set from bit 0 of the return address; every other bit is
                // kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((value_17 & 0x1U) << 5), 0xFF);
            }

            /// <summary>
            /// While the byte at R0+0x64 is zero, this counts down the value at R0+0x60, and only a
            /// value already zero leads to the call at offset 0x8 of the table reached through the
            /// object at R0+0x30. Example: 2 becomes 1 and returns, 1 becomes 0 and returns, and
            /// the next entry with 0 makes the call.
            /// </summary>
            public static void FUN_020C4148(RecompContext ctx) {
                NoteEntry(0x020c4148U);
                uint saveLR = ctx.R14 & ~1u;
                // The resume points 0x020c4166 and 0x020c4172 enter those blocks directly, without
                // running the prologue.
                if (HasPendingResume && TakePendingResume(0x020c4166U)) {
                    goto resume_0x020c4166;
                }
                if (HasPendingResume && TakePendingResume(0x020c4172U)) {
                    goto resume_0x020c4172;
                }
                Scheduler.Cycles += FetchCycles(0x020c4140U, 6, true);
                NoteBlock(ctx, 0x020c4148U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x020c4148U);
                }
                uint sp_0 = ctx.R13;
                uint ea_18 = sp_0 - 0x8U;
                Memory.Write32(ea_18, ctx.R3);
                Memory.Write32(ea_18 + 4, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(ea_18, 2, true);
                ctx.R13 = sp_0 - 0x8U;
                ctx.R1 = ctx.R0;
                ctx.R1 += 0x64U;
                ctx.R1 = Memory.Read8(ctx.R1);
                {
                    uint a_9 = ctx.R1;
                    uint b_10 = 0x0U;
                    uint diff_11 = a_9 - b_10;
                    ctx.N = (int)(diff_11) < 0;
                    ctx.Z = diff_11 == 0;
                    ctx.C = a_9 >= b_10;
                    ctx.V = (int)((a_9 ^ b_10) & (a_9 ^ diff_11)) < 0;
                }
                // bne 0x020c4172
                if (!ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020c4172U, true);
                    goto block_0x020c4172;
                }
                Scheduler.Cycles += FetchCycles(0x020c4140U, 3, true);
                // The compare on the counter at offset 0x60 sets only Z, and a zero counter goes
                // to the call path at block_0x020c4166.
                ctx.R1 = Loads.Word(ctx.R0 + 0x60U);
                {
                    uint a_20 = ctx.R1;
                    ctx.Z = a_20 == 0x0U;
                }
                // beq 0x020c4166
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020c4166U, true);
                    goto block_0x020c4166;
                }
                Scheduler.Cycles += FetchCycles(0x020c4140U, 3, true);
                {
                    uint a_24 = ctx.R1;
                    uint b_25 = 0x1U;
                    // subs r1, #1 turns 5 into 4 with N clear, while a result with bit 31 set,
                    // such as 0xFFFFFFFF becoming 0xFFFFFFFE, sets N.
                    uint diff_26 = a_24 - b_25;
                    ctx.N = (int)(diff_26) < 0;
                    ctx.Z = diff_26 == 0;
                    ctx.C = a_24 >= b_25;
                    ctx.V = (int)((a_24 ^ b_25) & (a_24 ^ diff_26)) < 0;
                    ctx.R1 = diff_26;
                }
                // The decremented value is stored before the sign test, so a non-negative result
                // stays in the field.
                Memory.Write32(ctx.R0 + 0x60U, ctx.R1);
                // bpl 0x020c4172
                if (!ctx.N) {
                    // A non-negative result returns at once, with no call.
                    Scheduler.Cycles += JumpCycles(0x020c4172U, true);
                    goto block_0x020c4172;
                }
                Scheduler.Cycles += 1 + FetchCycles(0x020c4160U, 3, true);
                {
                    // A negative result is replaced by zero and stored again, so the field does
                    // not keep that negative value.
                    uint result_29 = 0x0U;
                    ctx.N = (int)result_29 < 0;
                    ctx.Z = result_29 == 0x0U;
                    ctx.R1 = result_29;
                }
                Memory.Write32(ctx.R0 + 0x60U, ctx.R1);
                uint value_32 = 0;
                {
                    // This inline pop returns to the caller; if the popped address is one of this
                    // routine's labels, the switch re-enters it there instead.
                    uint target_30 = ctx.R13;
                    uint ea_31 = target_30;
                    ctx.R3 = Memory.Read32(ea_31);
                    value_32 = Memory.Read32(ea_31 + 4);
                    Scheduler.Cycles -= SequentialSaving(ea_31, 2, false);
                    ctx.R13 = target_30 + 0x8U;
                    Scheduler.Cycles += JumpCycles(value_32, (value_32 & 1) != 0);
                    if ((value_32 & ~1U) != saveLR) {
                        switch (value_32 & ~1U) {
                        case 0x020c4166U: goto resume_0x020c4166;
                        case 0x020c4172U: goto resume_0x020c4172;
                        default: break;
                        }
                        // Targets from 0x020c414a to 0x020c4173 that match no label throw.
                        if ((value_32 & ~1U) - 0x020c414aU < 0x2aU) throw JumpError("FUN_020C4148", 0x020c4164U, value_32);
                        {
                            uint savedLR = ctx.R14;
                            IndirectJump(ctx, value_32);
                            TailJump(ctx, savedLR, saveLR);
                        }
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((value_32 & 0x1U) << 5), 0xFF);
                return;
                block_0x020c4166:
                resume_0x020c4166:
                Scheduler.Cycles += FetchCycles(0x020c4160U, 3, true);
                // R0 becomes the object at offset 0x30; if that word is zero, the call is skipped
                // and the epilogue runs.
                ctx.R0 = Loads.Word(ctx.R0 + 0x30U);
                {
                    uint a_12 = ctx.R0;
                    uint b_13 = 0x0U;
                    uint diff_14 = a_12 - b_13;
                    ctx.N = (int)(diff_14) < 0;
                    ctx.Z = diff_14 == 0;
                    ctx.C = a_12 >= b_13;
                    ctx.V = (int)((a_12 ^ b_13) & (a_12 ^ diff_14)) < 0;
                }
                // beq 0x020c4172
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020c4172U, true);
                    goto block_0x020c4172;
                }
                Scheduler.Cycles += FetchCycles(0x020c4160U, 3, true);
                // The call target is the word 8 bytes past the address held in the object's first
                // word, and R0 is still the object.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 0x8U);
                // blx r1
                {
                    uint callTarget_33 = ctx.R1;
                    ctx.R14 = 0x020c4172U + 1u;
                    Scheduler.Cycles += JumpCycles(callTarget_33, (callTarget_33 & 1) != 0);
                    ctx.R14 = 0x020c4172U + 1u;
                    LookupFunc(callTarget_33)(ctx);
                    if (IsUnwinding && !TryResumeAt(0x020c4172U)) {
                        return;
                    }
                }
                block_0x020c4172:
                resume_0x020c4172:
                uint value_36;
                // A popped 0x020c4166 re-runs the call block and a popped 0x020c4172 pops another
                // frame; all other targets are handled as in FUN_020C412C.
                while (true) {
                    Scheduler.Cycles += 1 + FetchCycles(0x020c4160U, 1, true);
                    uint target_34 = ctx.R13;
                    uint ea_35 = target_34;
                    ctx.R3 = Memory.Read32(ea_35);
                    value_36 = Memory.Read32(ea_35 + 4);
                    Scheduler.Cycles -= SequentialSaving(ea_35, 2, false);
                    ctx.R13 = target_34 + 0x8U;
                    Scheduler.Cycles += JumpCycles(value_36, (value_36 & 1) != 0);
                    if ((value_36 & ~1U) == saveLR) break;
                    if ((value_36 & ~1U) == 0x020c4166U) goto resume_0x020c4166;
                    if ((value_36 & ~1U) == 0x020c4172U) continue;
                    if ((value_36 & ~1U) - 0x020c414aU < 0x2aU) throw JumpError("FUN_020C4148", 0x020c4172U, value_36);
                    uint savedLR = ctx.R14;
                    IndirectJump(ctx, value_36);
                    TailJump(ctx, savedLR, saveLR);
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((value_36 & 0x1U) << 5), 0xFF);
            }

            /// <summary>
            /// This pushes no frame and returns in R0 either 0x021ab0ac, when the byte at R0+0x64
            /// is nonzero, or the first nonzero of three words plus an offset: the word at 0x30
            /// plus 0x160, then 0x34 plus 0xAC, then 0x38 plus 0x30. When all three words are zero
            /// it returns 0x021ab0ac. Example: with the word at 0x30 zero and the word at 0x34
            /// equal to 0x02200000, the result is 0x022000AC.
            /// </summary>
            public static void FUN_020C4174(RecompContext ctx) {
                NoteEntry(0x020c4174U);
                uint saveLR = ctx.R14 & ~1u;
                // Each of the four resume points enters its matching block directly.
                if (HasPendingResume && TakePendingResume(0x020c4182U)) {
                    goto resume_0x020c4182;
                }
                if (HasPendingResume && TakePendingResume(0x020c4190U)) {
                    goto resume_0x020c4190;
                }
                if (HasPendingResume && TakePendingResume(0x020c419cU)) {
                    goto resume_0x020c419c;
                }
                if (HasPendingResume && TakePendingResume(0x020c41a6U)) {
                    goto resume_0x020c41a6;
                }
                Scheduler.Cycles += FetchCycles(0x020c4160U, 5, true);
                NoteBlock(ctx, 0x020c4174U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x020c4174U);
                }
                ctx.R1 = ctx.R0;
                ctx.R1 += 0x64U;
                ctx.R1 = Memory.Read8(ctx.R1);
                {
                    uint a_2 = ctx.R1;
                    uint b_3 = 0x0U;
                    uint diff_4 = a_2 - b_3;
                    ctx.N = (int)(diff_4) < 0;
                    ctx.Z = diff_4 == 0;
                    ctx.C = a_2 >= b_3;
                    ctx.V = (int)((a_2 ^ b_3) & (a_2 ^ diff_4)) < 0;
                }
                // beq 0x020c4182
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020c4182U, true);
                    goto block_0x020c4182;
                }
                Scheduler.Cycles += FetchCycles(0x020c4160U, 1, true) + FetchCycles(0x020c4180U, 1, true);
                // The constant is read from the literal word at 0x020c41ac, so a word-read cost is
                // charged.
                Scheduler.Cycles += ReadWordCycles(0x020c41acU);
                ctx.R0 = 0x021ab0acU;
                // bx lr: the return target is taken from R14 directly rather than from a popped
                // stack slot.
                Scheduler.Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                if ((ctx.R14 & ~1U) != saveLR) {
                    switch (ctx.R14 & ~1U) {
                    case 0x020c4182U: goto resume_0x020c4182;
                    case 0x020c4190U: goto resume_0x020c4190;
                    case 0x020c419cU: goto resume_0x020c419c;
                    case 0x020c41a6U: goto resume_0x020c41a6;
                    default: break;
                    }
                    // Targets from 0x020c4176 through 0x020c41af that are not block starts throw.
                    if ((ctx.R14 & ~1U) - 0x020c4176U < 0x3aU) throw JumpError("FUN_020C4174", 0x020c4180U, ctx.R14);
                    {
                        uint savedLR = ctx.R14;
                        IndirectJump(ctx, ctx.R14);
                        TailJump(ctx, savedLR, saveLR);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 0x1U) << 5), 0xFF);
                return;
                block_0x020c4182:
                resume_0x020c4182:
                Scheduler.Cycles += FetchCycles(0x020c4180U, 3, true);
                // R0 still holds the object here, because the first test changed only R1.
                ctx.R1 = Loads.Word(ctx.R0 + 0x30U);
                {
                    uint a_7 = ctx.R1;
                    ctx.Z = a_7 == 0x0U;
                }
                // beq 0x020c4190
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020c4190U, true);
                    goto block_0x020c4190;
                }
                Scheduler.Cycles += FetchCycles(0x020c4180U, 4, true);
                // 0x16 shifted left by 4 gives 0x160, the offset added to the word from 0x30.
                ctx.R0 = 0x16U;
                ctx.R0 = ctx.R0 << 4;
                {
                    uint sum_12 = ctx.R1 + ctx.R0;
                    ctx.N = (int)sum_12 < 0;
                    ctx.Z = sum_12 == 0;
                    ctx.C = sum_12 < ctx.R1;
                    ctx.V = (int)((ctx.R1 ^ sum_12) & (ctx.R0 ^ sum_12)) < 0;
                    ctx.R0 = sum_12;
                }
                Scheduler.Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                if ((ctx.R14 & ~1U) != saveLR) {
                    switch (ctx.R14 & ~1U) {
                    case 0x020c4182U: goto resume_0x020c4182;
                    case 0x020c4190U: goto resume_0x020c4190;
                    case 0x020c419cU: goto resume_0x020c419c;
                    case 0x020c41a6U: goto resume_0x020c41a6;
                    default: break;
                    }
                    if ((ctx.R14 & ~1U) - 0x020c4176U < 0x3aU) throw JumpError("FUN_020C4174", 0x020c418eU, ctx.R14);
                    {
                        uint savedLR = ctx.R14;
                        IndirectJump(ctx, ctx.R14);
                        TailJump(ctx, savedLR, saveLR);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 0x1U) << 5), 0xFF);
                return;
                block_0x020c4190:
                resume_0x020c4190:
                Scheduler.Cycles += FetchCycles(0x020c4180U, 3, true);
                ctx.R1 = Loads.Word(ctx.R0 + 0x34U);
                {
                    uint a_17 = ctx.R1;
                    ctx.Z = a_17 == 0x0U;
                }
                // beq 0x020c419c
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020c419cU, true);
                    goto block_0x020c419c;
                }
                Scheduler.Cycles += FetchCycles(0x020c4180U, 3, true);
                // R1 gets 0xAC added, and an add of zero with flags then copies the sum into R0;
                // nothing reads those flags before the return.
                ctx.R1 = ctx.R1 + 0xACU;
                {
                    uint b_19 = 0x0U;
                    uint sum_20 = ctx.R1 + b_19;
                    ctx.N = (int)sum_20 < 0;
                    ctx.Z = sum_20 == 0;
                    ctx.C = sum_20 < ctx.R1;
                    ctx.V = (int)((ctx.R1 ^ sum_20) & (b_19 ^ sum_20)) < 0;
                    ctx.R0 = sum_20;
                }
                Scheduler.Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                if ((ctx.R14 & ~1U) != saveLR) {
                    switch (ctx.R14 & ~1U) {
                    case 0x020c4182U: goto resume_0x020c4182;
                    case 0x020c4190U: goto resume_0x020c4190;
                    case 0x020c419cU: goto resume_0x020c419c;
                    case 0x020c41a6U: goto resume_0x020c41a6;
                    default: break;
                    }
                    if ((ctx.R14 & ~1U) - 0x020c4176U < 0x3aU) throw JumpError("FUN_020C4174", 0x020c419aU, ctx.R14);
                    {
                        uint savedLR = ctx.R14;
                        IndirectJump(ctx, ctx.R14);
                        TailJump(ctx, savedLR, saveLR);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 0x1U) << 5), 0xFF);
                return;
                block_0x020c419c:
                resume_0x020c419c:
                Scheduler.Cycles += FetchCycles(0x020c4180U, 2, true) + FetchCycles(0x020c41a0U, 1, true);
                // R0 holds the object until this load replaces it with the word at 0x38, and a
                // zero there leads to the fixed-address fallback.
                ctx.R0 = Loads.Word(ctx.R0 + 0x38U);
                {
                    uint a_25 = ctx.R0;
                    uint b_26 = 0x0U;
                    uint diff_27 = a_25 - b_26;
                    ctx.N = (int)(diff_27) < 0;
                    ctx.Z = diff_27 == 0;
                    ctx.C = a_25 >= b_26;
                    ctx.V = (int)((a_25 ^ b_26) & (a_25 ^ diff_27)) < 0;
                }
                // beq 0x020c41a6
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020c41a6U, true);
                    goto block_0x020c41a6;
                }
                Scheduler.Cycles += FetchCycles(0x020c41a0U, 2, true);
                {
                    // 0x30 is added to the word from 0x38, so 0x02100000 gives 0x02100030.
                    uint sum_29 = ctx.R0 + 0x30U;
                    ctx.N = (int)sum_29 < 0;
                    ctx.Z = sum_29 == 0;
                    ctx.C = sum_29 < ctx.R0;
                    ctx.V = (int)((ctx.R0 ^ sum_29) & (0x30U ^ sum_29)) < 0;
                    ctx.R0 = sum_29;
                }
                Scheduler.Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                if ((ctx.R14 & ~1U) != saveLR) {
                    switch (ctx.R14 & ~1U) {
                    case 0x020c4182U: goto resume_0x020c4182;
                    case 0x020c4190U: goto resume_0x020c4190;
                    case 0x020c419cU: goto resume_0x020c419c;
                    case 0x020c41a6U: goto resume_0x020c41a6;
                    default: break;
                    }
                    if ((ctx.R14 & ~1U) - 0x020c4176U < 0x3aU) throw JumpError("FUN_020C4174", 0x020c41a4U, ctx.R14);
                    {
                        uint savedLR = ctx.R14;
                        IndirectJump(ctx, ctx.R14);
                        TailJump(ctx, savedLR, saveLR);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 0x1U) << 5), 0xFF);
                return;
                block_0x020c41a6:
                resume_0x020c41a6:
                while (true) {
                    // This is the fallback when all three words are zero, and it returns the same
                    // literal as the 0x64 path.
                    Scheduler.Cycles += FetchCycles(0x020c41a0U, 2, true);
                    Scheduler.Cycles += ReadWordCycles(0x020c41acU);
                    ctx.R0 = 0x021ab0acU;
                    Scheduler.Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                    if ((ctx.R14 & ~1U) == saveLR) break;
                    switch (ctx.R14 & ~1U) {
                    case 0x020c4182U: goto resume_0x020c4182;
                    case 0x020c4190U: goto resume_0x020c4190;
                    case 0x020c419cU: goto resume_0x020c419c;
                    // A link value of 0x020c41a6 re-runs this block, which sets R0 to the constant
                    // again.
                    case 0x020c41a6U: continue;
                    default: break;
                    }
                    if ((ctx.R14 & ~1U) - 0x020c4176U < 0x3aU) throw JumpError("FUN_020C4174", 0x020c41a8U, ctx.R14);
                    uint savedLR = ctx.R14;
                    IndirectJump(ctx, ctx.R14);
                    TailJump(ctx, savedLR, saveLR);
                    break;
                }
                // CPSR's Thumb bit follows bit 0 of R14, the address that bx returned through.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 0x1U) << 5), 0xFF);
            }
        }
    }
}
