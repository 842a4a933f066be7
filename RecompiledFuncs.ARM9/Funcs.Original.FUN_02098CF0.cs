/*
 * Runs an emulated ARM9 Thumb routine against the registers and memory held in RecompContext,
 * updating fields of the object whose address arrives in R0. It first scans twelve 56-byte table
 * entries for one whose leading halfword equals a halfword in a 176-byte record picked by the
 * object's byte at offset 0x6D. It then swaps the word at 0x021A752C+24 for a new value while a
 * chain of helpers fills stack buffers, and restores the old value afterwards. If FUN_02093FB4
 * returns zero, the object's word at 240 and halfword at 262 are cleared. Otherwise halfwords from
 * the object and the stack are scaled by 4096 and passed through paired helpers, and the results
 * fill the object's words from 188 to 256 and its halfwords at 260 and 262. Every block adds its
 * cost to Scheduler.Cycles, and an entry dispatch lets a pending resume re-enter at a labelled
 * address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Expects R0 to hold the object address and R13 a stack with at least 56 bytes free,
            /// since it stores six saved registers and a 32-byte local frame. It returns with R3–R7
            /// and R13 restored and results written only through memory.
            /// </summary>
            public static void FUN_02098CF0(RecompContext ctx)
            {
                NoteEntry(0x02098CF0u);
                // The caller's return address with the Thumb bit cleared. The epilogue compares
                // the popped return target against it to tell a plain return from a jump
                // elsewhere.
                uint __optFnMask = (ctx.R14 & ~1u);
                // A pending resume skips the prologue and jumps straight to the label whose
                // address matches. Each address is either the return point of a call, which is the
                // same value passed to PushActiveCall and TryResumeAt there, or a branch target
                // inside the routine.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02098D04u)) goto L0;
                    if (TakePendingResume(0x02098D2Au)) goto L1;
                    if (TakePendingResume(0x02098D2Cu)) goto L2;
                    if (TakePendingResume(0x02098D30u)) goto L3;
                    if (TakePendingResume(0x02098D3Cu)) goto L4;
                    if (TakePendingResume(0x02098D48u)) goto L5;
                    if (TakePendingResume(0x02098D56u)) goto L6;
                    if (TakePendingResume(0x02098D64u)) goto L7;
                    if (TakePendingResume(0x02098D6Cu)) goto L8;
                    if (TakePendingResume(0x02098D80u)) goto L9;
                    if (TakePendingResume(0x02098D8Cu)) goto L10;
                    if (TakePendingResume(0x02098D9Cu)) goto L11;
                    if (TakePendingResume(0x02098DC4u)) goto L12;
                    if (TakePendingResume(0x02098DCEu)) goto L13;
                    if (TakePendingResume(0x02098DD0u)) goto L14;
                    if (TakePendingResume(0x02098DD6u)) goto L15;
                    if (TakePendingResume(0x02098DDEu)) goto L16;
                    if (TakePendingResume(0x02098DE2u)) goto L17;
                    if (TakePendingResume(0x02098DF6u)) goto L18;
                    if (TakePendingResume(0x02098E00u)) goto L19;
                    if (TakePendingResume(0x02098E02u)) goto L20;
                    if (TakePendingResume(0x02098E08u)) goto L21;
                    if (TakePendingResume(0x02098E10u)) goto L22;
                    if (TakePendingResume(0x02098E14u)) goto L23;
                    if (TakePendingResume(0x02098E36u)) goto L24;
                    if (TakePendingResume(0x02098E46u)) goto L25;
                    if (TakePendingResume(0x02098E50u)) goto L26;
                    if (TakePendingResume(0x02098E52u)) goto L27;
                    if (TakePendingResume(0x02098E58u)) goto L28;
                    if (TakePendingResume(0x02098E60u)) goto L29;
                    if (TakePendingResume(0x02098E64u)) goto L30;
                    if (TakePendingResume(0x02098E7Au)) goto L31;
                    if (TakePendingResume(0x02098E84u)) goto L32;
                    if (TakePendingResume(0x02098E86u)) goto L33;
                    if (TakePendingResume(0x02098E8Cu)) goto L34;
                    if (TakePendingResume(0x02098E94u)) goto L35;
                    if (TakePendingResume(0x02098E98u)) goto L36;
                    if (TakePendingResume(0x02098EC2u)) goto L37;
                    if (TakePendingResume(0x02098EE6u)) goto L38;
                    if (TakePendingResume(0x02098EFEu)) goto L39;
                    if (TakePendingResume(0x02098F0Eu)) goto L40;
                }
                // Charges the instruction fetches of the entry block before any of its work runs.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098CE0u, 8, true) + CPUTiming.FetchCycles(0x02098D00u, 2, true);
                NoteBlock(ctx, 0x02098CF0u);
                // Events are only serviced here and at the loop head L0, so a long scan still
                // reaches the event check once per iteration.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02098CF0u);
                // Pushes R3–R7 and R14 as six words, with R3 at the lowest address. The epilogue
                // pops them from the same layout, so the two must stay in step.
                uint entrySp = ctx.R13;
                uint pushBase = entrySp - 24;
                Memory.Write32(pushBase, ctx.R3);
                Memory.Write32(pushBase + 4, ctx.R4);
                Memory.Write32(pushBase + 8, ctx.R5);
                Memory.Write32(pushBase + 12, ctx.R6);
                Memory.Write32(pushBase + 16, ctx.R7);
                Memory.Write32(pushBase + 20, ctx.R14);
                // A six-word store is cheaper than six single stores, so the scheduler takes back
                // the sequential saving.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 6, true);
                ctx.R13 = entrySp - 24;
                // The 32-byte local frame holds: [sp] the matched entry or 0, sp+4 the
                // FUN_02093FB4 result, halfword pairs at sp+8 and sp+16, a word at sp+12, and a
                // three-word copy at sp+20.
                ctx.R13 = ctx.R13 - 32;
                // R5 keeps the object address for the whole routine. Its offsets are added to it
                // at each use, and it is the base for every result write.
                ctx.R5 = ctx.R0;
                ctx.R0 = 0;
                // Defaults the matched-entry slot to 0, so if no entry matches, FUN_02093DD0 later
                // receives 0 in R0.
                Memory.Write32(ctx.R13, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02098F14u);
                ctx.R0 = 0x021A752Cu;
                ctx.R2 = 0;
                // R3 is the table base read from the word at 0x021A752C+28. R2 is the loop index
                // and starts at 0.
                ctx.R3 = Word(ctx.R0 + 28/* 0x1c */);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02098F18u);
                // R7 is the base of the records indexed by the object's byte at 0x6D. R7 is reused
                // for 0x021A752C once the scan ends.
                ctx.R7 = 0x021A5EE8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02098D2Cu, true);
                // Enters the loop at its bound test, so the index check runs before the first
                // entry is read.
                goto L2;

            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098D00u, 6, true);
                NoteBlock(ctx, 0x02098D04u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02098D04u);
                ctx.R0 = 56;
                // Entry address = base + index*56. For example, index 3 gives R3+168.
                ctx.R0 = ctx.R2 * ctx.R0;
                ctx.R1 = ctx.R3 + ctx.R0;
                // Entries whose word at offset 16 is zero are skipped without touching the record
                // table.
                ctx.R0 = Word(ctx.R1 + 16/* 0x10 */);
                ctx.Z = ctx.R0 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02098D2Au, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02098D00u, 8, true) + CPUTiming.FetchCycles(0x02098D20u, 3, true);
                    ctx.R4 = ctx.R5;
                    // The object's byte at 0x6D picks a 176-byte record. For example, byte 2 gives
                    // R7+352, and the halfword at that record's offset 2 is the key to match.
                    ctx.R4 = ctx.R4 + 109/* 0x6d */;
                    ctx.R6 = Memory.Read8(ctx.R4);
                    ctx.R4 = 176/* 0xb0 */;
                    // The entry halfword is zero-extended while the record key is sign-extended. A
                    // key with bit 15 set therefore compares as a large value and never equals the
                    // entry halfword.
                    ctx.R0 = Halfword(ctx.R1);
                    ctx.R4 = ctx.R6 * ctx.R4;
                    ctx.R6 = ctx.R7 + ctx.R4;
                    ctx.R4 = 2;
                    ctx.R4 = SignedHalfword(ctx.R6 + ctx.R4);
                    {
                        // Only Z decides the branch below; C and V are set as a CMP would set
                        // them.
                        uint lhs = ctx.R0;
                        uint rhs = ctx.R4;
                        uint diff = lhs - rhs;
                        ctx.Z = diff == 0;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                    }
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02098D2Au, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02098D20u, 2, true);
                        // Records the first matching entry and leaves the loop, so any later
                        // entries are never examined.
                        Memory.Write32(ctx.R13, ctx.R1);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02098D30u, true);
                        goto L3;
                    }
                }

            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098D20u, 1, true);
                // Reached both from a skipped entry and from a key mismatch.
                ctx.R2 = ctx.R2 + 1;

            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098D20u, 2, true);
                {
                    // CMP index, 12. N != V is signed less-than, so indexes 0 to 11 are visited.
                    // After the twelfth, control falls into L3 with [sp] still 0.
                    uint lhs = ctx.R2;
                    uint rhs = 12/* 0xc */;
                    uint diff = lhs - rhs;
                    ctx.N = (int)diff < 0;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02098D04u, true);
                    goto L0;
                }

            L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098D20u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02098F14u);
                // From here on R7 holds 0x021A752C. R6 keeps the previous word at +24 so it can be
                // put back at L8.
                ctx.R7 = 0x021A752Cu;
                ctx.R0 = 0;
                ctx.R6 = Word(ctx.R7 + 24/* 0x18 */);
                {
                    // Both R0 and R1 are zero for the call to FUN_02095128.
                    uint value = 0;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0;
                    ctx.R1 = value;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02095128u, true);
                ctx.R14 = 0x02098D3Du;
                PushActiveCall(0x02098D3Cu);
                Funcs.FUN_02095128(ctx);
                PopActiveCall();
                // When the callee leaves the runtime unwinding and this site cannot resume, the
                // routine returns at once, skipping its own epilogue and register restore.
                if (IsUnwinding && !TryResumeAt(0x02098D3Cu)) return;

            L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098D20u, 2, true) + CPUTiming.FetchCycles(0x02098D40u, 4, true);
                // The result of FUN_02095128 becomes both the second argument and the new value
                // stored at 0x021A752C+24.
                ctx.R1 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02098F1Cu);
                ctx.R2 = 25608/* 0x6408 */;
                {
                    // Moves the old value into R0 as the first argument. The flags this sets are
                    // not tested before the call.
                    uint lhs = ctx.R6;
                    uint rhs = 0;
                    uint sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R0 = sum;
                }
                // The new value must be in place before L6 and L7, which read +24 back as their
                // first argument.
                Memory.Write32(ctx.R7 + 24/* 0x18 */, ctx.R1);
                Scheduler.Cycles += 2;
                ctx.R14 = 0x02098D49u;
                PushActiveCall(0x02098D48u);
                // FUN_01FF9A60 gets R0 = old value, R1 = new value and R2 = 25608.
                Funcs.FUN_01FF9A60(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098D48u)) return;

            L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098D40u, 7, true);
                ctx.R3 = 1;
                // R0 is the matched entry or 0, R1 is sp+12, R2 is sp+8, and R3 is 1<<12 = 4096.
                ctx.R0 = Word(ctx.R13);
                ctx.R1 = ctx.R13 + 12/* 0xc */;
                ctx.R2 = ctx.R13 + 8;
                {
                    // For a left shift by 12 the carry is the last bit shifted out, which is bit
                    // 20 of the source.
                    uint shifted = ctx.R3 << 12;
                    ctx.N = (int)shifted < 0;
                    ctx.Z = shifted == 0;
                    ctx.C = (ctx.R3 & 0x100000u) != 0;
                    ctx.R3 = shifted;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093DD0u, true);
                ctx.R14 = 0x02098D57u;
                PushActiveCall(0x02098D56u);
                Funcs.FUN_02093DD0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098D56u)) return;

            L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098D40u, 5, true) + CPUTiming.FetchCycles(0x02098D60u, 2, true);
                // FUN_02093FB4 gets the current +24 value, sp+12, sp+16 and 40. R4 is also set to
                // 40 and later serves as an offset base at L8 and L11.
                ctx.R0 = Word(ctx.R7 + 24/* 0x18 */);
                ctx.R1 = ctx.R13 + 12/* 0xc */;
                ctx.R2 = ctx.R13 + 16/* 0x10 */;
                ctx.R3 = 40/* 0x28 */;
                {
                    uint value = 40/* 0x28 */;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0;
                    ctx.R4 = value;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093FB4u, true);
                ctx.R14 = 0x02098D65u;
                PushActiveCall(0x02098D64u);
                Funcs.FUN_02093FB4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098D64u)) return;

            L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098D60u, 4, true);
                // Saves the result to sp+4 because R0 is overwritten by the argument for
                // FUN_02026CE8.
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = Word(ctx.R7 + 24/* 0x18 */);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
                ctx.R14 = 0x02098D6Du;
                PushActiveCall(0x02098D6Cu);
                Funcs.FUN_02026CE8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098D6Cu)) return;

            L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098D60u, 4, true);
                ctx.R0 = Word(ctx.R13 + 4);
                // Restores the previous +24 word on both outcomes, so the new value is only in
                // place for the calls from L4 to L7.
                Memory.Write32(ctx.R7 + 24/* 0x18 */, ctx.R6);
                ctx.Z = ctx.R0 == 0;
                // A zero result from FUN_02093FB4 takes the failure path. Any other value
                // continues at L9.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02098D80u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02098D60u, 6, true);
                    ctx.R1 = ctx.R5;
                    // On failure the word at R5+240 is cleared. R4 becomes 40+222 = 262, so L40
                    // writes R0 = 0 as the halfword at R5+262.
                    ctx.R1 = ctx.R1 + 240/* 0xf0 */;
                    ctx.R0 = 0;
                    Memory.Write32(ctx.R1, ctx.R0);
                    {
                        uint lhs = ctx.R4;
                        uint rhs = 222/* 0xde */;
                        uint sum = lhs + rhs;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < lhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R4 = sum;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02098F0Eu, true);
                    goto L40;
                }

            L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098D80u, 6, true);
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 110/* 0x6e */;
                // FUN_020988BC gets R0 = the restored old +24 value and R1 = the object's byte at
                // 0x6E.
                ctx.R1 = Memory.Read8(ctx.R1);
                {
                    uint lhs = ctx.R6;
                    uint rhs = 0;
                    uint sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R0 = sum;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020988BCu, true);
                ctx.R14 = 0x02098D8Du;
                PushActiveCall(0x02098D8Cu);
                Funcs.FUN_020988BC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098D8Cu)) return;

            L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098D80u, 8, true);
                ctx.R3 = ctx.R5;
                {
                    uint lhs = ctx.R3;
                    uint rhs = 110/* 0x6e */;
                    uint sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R3 = sum;
                }
                // FUN_02094014 gets the restored +24 value, sp+16, sp+12 and the byte at 0x6E
                // again, read afresh.
                ctx.R3 = Memory.Read8(ctx.R3);
                ctx.R0 = Word(ctx.R7 + 24/* 0x18 */);
                ctx.R1 = ctx.R13 + 16/* 0x10 */;
                ctx.R2 = ctx.R13 + 12/* 0xc */;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02094014u, true);
                ctx.R14 = 0x02098D9Du;
                PushActiveCall(0x02098D9Cu);
                Funcs.FUN_02094014(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098D9Cu)) return;

            L11:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098D80u, 2, true) + CPUTiming.FetchCycles(0x02098DA0u, 15, true);
                ctx.R1 = ctx.R13 + 8;
                // Adds the halfword at sp+8 into sp+16, truncated to 16 bits. For example, 100
                // plus -30 stores 70.
                ctx.R0 = 8;
                ctx.R2 = SignedHalfword(ctx.R1 + ctx.R0);
                ctx.R0 = 0;
                ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
                // R4 goes from 40 to 280, the offset of the object halfword tested below.
                ctx.R4 = ctx.R4 + 240/* 0xf0 */;
                ctx.R0 = ctx.R2 + ctx.R0;
                Memory.Write16(ctx.R1 + 8, (ushort)ctx.R0);
                ctx.R0 = 10/* 0xa */;
                // Does the same for the second pair: sp+18 += sp+10.
                ctx.R2 = SignedHalfword(ctx.R1 + ctx.R0);
                ctx.R0 = 2;
                ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
                ctx.R0 = ctx.R2 + ctx.R0;
                Memory.Write16(ctx.R1 + 10, (ushort)ctx.R0);
                ctx.R0 = SignedHalfword(ctx.R5 + ctx.R4);
                {
                    uint lhs = ctx.R0;
                    uint rhs = 0;
                    uint diff = lhs - rhs;
                    ctx.N = (int)diff < 0;
                    ctx.Z = diff == 0;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                }
                // Z or N != V after comparing with 0 is signed less-or-equal. Values of 0 or below
                // take L14, and positive values stay on this path.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02098DD0u, true);
                    goto L14;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098DA0u, 1, true) + CPUTiming.FetchCycles(0x02098DC0u, 2, true);
                {
                    // Scales the halfword by 4096. For example, 3 becomes 12288.
                    uint shifted = ctx.R0 << 12;
                    ctx.N = (int)shifted < 0;
                    ctx.Z = shifted == 0;
                    ctx.C = (ctx.R0 & 0x100000u) != 0;
                    ctx.R0 = shifted;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
                ctx.R14 = 0x02098DC5u;
                PushActiveCall(0x02098DC4u);
                Funcs.FUN_020182C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098DC4u)) return;

            L12:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098DC0u, 5, true);
                {
                    uint lhs = ctx.R0;
                    uint rhs = 0;
                    uint sum = lhs + rhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R1 = sum;
                }
                // FUN_02018F44 receives the constant 63<<24 in R0 and the FUN_020182C8 result in
                // R1.
                ctx.R0 = 63/* 0x3f */;
                {
                    uint shifted = ctx.R0 << 24;
                    ctx.N = (int)shifted < 0;
                    ctx.Z = shifted == 0;
                    ctx.C = (ctx.R0 & 0x100u) != 0;
                    ctx.R0 = shifted;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44u, false);
                ctx.R14 = 0x02098DCFu;
                PushActiveCall(0x02098DCEu);
                Funcs.FUN_02018F44(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098DCEu)) return;

            L13:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098DC0u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02098DDEu, true);
                goto L16;

            L14:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098DC0u, 3, true);
                {
                    // The non-positive branch uses the same scaling but calls FUN_02019174 with
                    // the converted value first and 63<<24 second, the reverse of the positive
                    // branch's argument order.
                    uint shifted = ctx.R0 << 12;
                    ctx.N = (int)shifted < 0;
                    ctx.Z = shifted == 0;
                    ctx.C = (ctx.R0 & 0x100000u) != 0;
                    ctx.R0 = shifted;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
                ctx.R14 = 0x02098DD7u;
                PushActiveCall(0x02098DD6u);
                Funcs.FUN_020182C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098DD6u)) return;

            L15:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098DC0u, 4, true);
                ctx.R1 = 63/* 0x3f */;
                {
                    uint shifted = ctx.R1 << 24;
                    ctx.N = (int)shifted < 0;
                    ctx.Z = shifted == 0;
                    ctx.C = (ctx.R1 & 0x100u) != 0;
                    ctx.R1 = shifted;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174u, false);
                ctx.R14 = 0x02098DDFu;
                PushActiveCall(0x02098DDEu);
                Funcs.FUN_02019174(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098DDEu)) return;

            L16:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098DC0u, 1, true) + CPUTiming.FetchCycles(0x02098DE0u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8u, false);
                ctx.R14 = 0x02098DE3u;
                PushActiveCall(0x02098DE2u);
                // Both branches meet here, and the result of FUN_020189D8 is stored at R5+188.
                Funcs.FUN_020189D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098DE2u)) return;

            L17:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098DE0u, 7, true);
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 188/* 0xbc */;
                Memory.Write32(ctx.R1, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02098F20u);
                ctx.R0 = 282/* 0x11a */;
                // Repeats the same sign-dependent sequence for the object halfword at 282, with
                // the result going to R5+192.
                ctx.R0 = SignedHalfword(ctx.R5 + ctx.R0);
                {
                    uint lhs = ctx.R0;
                    uint rhs = 0;
                    uint diff = lhs - rhs;
                    ctx.N = (int)diff < 0;
                    ctx.Z = diff == 0;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                }
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02098E02u, true);
                    goto L20;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098DE0u, 3, true);
                {
                    uint shifted = ctx.R0 << 12;
                    ctx.N = (int)shifted < 0;
                    ctx.Z = shifted == 0;
                    ctx.C = (ctx.R0 & 0x100000u) != 0;
                    ctx.R0 = shifted;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
                ctx.R14 = 0x02098DF7u;
                PushActiveCall(0x02098DF6u);
                Funcs.FUN_020182C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098DF6u)) return;

            L18:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098DE0u, 5, true);
                {
                    uint lhs = ctx.R0;
                    uint rhs = 0;
                    uint sum = lhs + rhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R1 = sum;
                }
                ctx.R0 = 63/* 0x3f */;
                {
                    uint shifted = ctx.R0 << 24;
                    ctx.N = (int)shifted < 0;
                    ctx.Z = shifted == 0;
                    ctx.C = (ctx.R0 & 0x100u) != 0;
                    ctx.R0 = shifted;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44u, false);
                ctx.R14 = 0x02098E01u;
                PushActiveCall(0x02098E00u);
                Funcs.FUN_02018F44(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098E00u)) return;

            L19:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098E00u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02098E10u, true);
                goto L22;

            L20:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098E00u, 3, true);
                {
                    uint shifted = ctx.R0 << 12;
                    ctx.N = (int)shifted < 0;
                    ctx.Z = shifted == 0;
                    ctx.C = (ctx.R0 & 0x100000u) != 0;
                    ctx.R0 = shifted;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
                ctx.R14 = 0x02098E09u;
                PushActiveCall(0x02098E08u);
                Funcs.FUN_020182C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098E08u)) return;

            L21:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098E00u, 4, true);
                ctx.R1 = 63/* 0x3f */;
                {
                    uint shifted = ctx.R1 << 24;
                    ctx.N = (int)shifted < 0;
                    ctx.Z = shifted == 0;
                    ctx.C = (ctx.R1 & 0x100u) != 0;
                    ctx.R1 = shifted;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174u, false);
                ctx.R14 = 0x02098E11u;
                PushActiveCall(0x02098E10u);
                Funcs.FUN_02019174(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098E10u)) return;

            L22:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098E00u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8u, false);
                ctx.R14 = 0x02098E15u;
                PushActiveCall(0x02098E14u);
                Funcs.FUN_020189D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098E14u)) return;

            L23:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098E00u, 6, true) + CPUTiming.FetchCycles(0x02098E20u, 11, true);
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 192/* 0xc0 */;
                Memory.Write32(ctx.R1, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02098F20u);
                ctx.R0 = 282/* 0x11a */;
                ctx.R2 = SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R0 = ctx.R0 - 2;
                // R0 = R5+280 and R1 = sp+16 become the arguments to FUN_02056E50.
                ctx.R0 = ctx.R5 + ctx.R0;
                // Adds the sign bit before the arithmetic shift so the halving rounds toward zero.
                // For example, -5 becomes -4 and then -2, and 5 becomes 2. The half is then
                // multiplied by 4096 and stored at R5+196.
                ctx.R1 = ctx.R2 >> 31;
                ctx.R1 = ctx.R2 + ctx.R1;
                ctx.R1 = (uint)(((int)ctx.R1) >> 1);
                ctx.R2 = ctx.R1 << 12;
                ctx.R1 = ctx.R5;
                {
                    uint lhs = ctx.R1;
                    uint rhs = 196/* 0xc4 */;
                    uint sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R1 = sum;
                }
                Memory.Write32(ctx.R1, ctx.R2);
                ctx.R1 = ctx.R13 + 16/* 0x10 */;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02056E50u, true);
                ctx.R14 = 0x02098E37u;
                PushActiveCall(0x02098E36u);
                Funcs.FUN_02056E50(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098E36u)) return;

            L24:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098E20u, 5, true);
                ctx.R1 = ctx.R13 + 8;
                ctx.R0 = 8;
                // Repeats the pattern for the halfword at sp+16, with the result going to R5+200.
                ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
                {
                    uint lhs = ctx.R0;
                    uint rhs = 0;
                    uint diff = lhs - rhs;
                    ctx.N = (int)diff < 0;
                    ctx.Z = diff == 0;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                }
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02098E52u, true);
                    goto L27;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098E40u, 3, true);
                {
                    uint shifted = ctx.R0 << 12;
                    ctx.N = (int)shifted < 0;
                    ctx.Z = shifted == 0;
                    ctx.C = (ctx.R0 & 0x100000u) != 0;
                    ctx.R0 = shifted;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
                ctx.R14 = 0x02098E47u;
                PushActiveCall(0x02098E46u);
                Funcs.FUN_020182C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098E46u)) return;

            L25:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098E40u, 5, true);
                {
                    uint lhs = ctx.R0;
                    uint rhs = 0;
                    uint sum = lhs + rhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R1 = sum;
                }
                ctx.R0 = 63/* 0x3f */;
                {
                    uint shifted = ctx.R0 << 24;
                    ctx.N = (int)shifted < 0;
                    ctx.Z = shifted == 0;
                    ctx.C = (ctx.R0 & 0x100u) != 0;
                    ctx.R0 = shifted;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44u, false);
                ctx.R14 = 0x02098E51u;
                PushActiveCall(0x02098E50u);
                Funcs.FUN_02018F44(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098E50u)) return;

            L26:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098E40u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02098E60u, true);
                goto L29;

            L27:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098E40u, 3, true);
                {
                    uint shifted = ctx.R0 << 12;
                    ctx.N = (int)shifted < 0;
                    ctx.Z = shifted == 0;
                    ctx.C = (ctx.R0 & 0x100000u) != 0;
                    ctx.R0 = shifted;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
                ctx.R14 = 0x02098E59u;
                PushActiveCall(0x02098E58u);
                Funcs.FUN_020182C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098E58u)) return;

            L28:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098E40u, 4, true);
                ctx.R1 = 63/* 0x3f */;
                {
                    uint shifted = ctx.R1 << 24;
                    ctx.N = (int)shifted < 0;
                    ctx.Z = shifted == 0;
                    ctx.C = (ctx.R1 & 0x100u) != 0;
                    ctx.R1 = shifted;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174u, false);
                ctx.R14 = 0x02098E61u;
                PushActiveCall(0x02098E60u);
                Funcs.FUN_02019174(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098E60u)) return;

            L29:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098E60u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8u, false);
                ctx.R14 = 0x02098E65u;
                PushActiveCall(0x02098E64u);
                Funcs.FUN_020189D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098E64u)) return;

            L30:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098E60u, 8, true);
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 200/* 0xc8 */;
                Memory.Write32(ctx.R1, ctx.R0);
                ctx.R1 = ctx.R13 + 8;
                ctx.R0 = 10/* 0xa */;
                // Repeats the pattern for the halfword at sp+18, with the result going to R5+204.
                ctx.R0 = SignedHalfword(ctx.R1 + ctx.R0);
                {
                    uint lhs = ctx.R0;
                    uint rhs = 0;
                    uint diff = lhs - rhs;
                    ctx.N = (int)diff < 0;
                    ctx.Z = diff == 0;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                }
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02098E86u, true);
                    goto L33;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098E60u, 3, true);
                {
                    uint shifted = ctx.R0 << 12;
                    ctx.N = (int)shifted < 0;
                    ctx.Z = shifted == 0;
                    ctx.C = (ctx.R0 & 0x100000u) != 0;
                    ctx.R0 = shifted;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
                ctx.R14 = 0x02098E7Bu;
                PushActiveCall(0x02098E7Au);
                Funcs.FUN_020182C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098E7Au)) return;

            L31:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098E60u, 3, true) + CPUTiming.FetchCycles(0x02098E80u, 2, true);
                {
                    uint lhs = ctx.R0;
                    uint rhs = 0;
                    uint sum = lhs + rhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R1 = sum;
                }
                ctx.R0 = 63/* 0x3f */;
                {
                    uint shifted = ctx.R0 << 24;
                    ctx.N = (int)shifted < 0;
                    ctx.Z = shifted == 0;
                    ctx.C = (ctx.R0 & 0x100u) != 0;
                    ctx.R0 = shifted;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44u, false);
                ctx.R14 = 0x02098E85u;
                PushActiveCall(0x02098E84u);
                Funcs.FUN_02018F44(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098E84u)) return;

            L32:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098E80u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02098E94u, true);
                goto L35;

            L33:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098E80u, 3, true);
                {
                    uint shifted = ctx.R0 << 12;
                    ctx.N = (int)shifted < 0;
                    ctx.Z = shifted == 0;
                    ctx.C = (ctx.R0 & 0x100000u) != 0;
                    ctx.R0 = shifted;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
                ctx.R14 = 0x02098E8Du;
                PushActiveCall(0x02098E8Cu);
                Funcs.FUN_020182C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098E8Cu)) return;

            L34:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098E80u, 4, true);
                ctx.R1 = 63/* 0x3f */;
                {
                    uint shifted = ctx.R1 << 24;
                    ctx.N = (int)shifted < 0;
                    ctx.Z = shifted == 0;
                    ctx.C = (ctx.R1 & 0x100u) != 0;
                    ctx.R1 = shifted;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174u, false);
                ctx.R14 = 0x02098E95u;
                PushActiveCall(0x02098E94u);
                Funcs.FUN_02019174(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098E94u)) return;

            L35:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098E80u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8u, false);
                ctx.R14 = 0x02098E99u;
                PushActiveCall(0x02098E98u);
                Funcs.FUN_020189D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098E98u)) return;

            L36:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098E80u, 4, true) + CPUTiming.FetchCycles(0x02098EA0u, 16, true) + CPUTiming.FetchCycles(0x02098EC0u, 1, true);
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 204/* 0xcc */;
                Memory.Write32(ctx.R1, ctx.R0);
                ctx.R0 = ctx.R13 + 8;
                // R4 = 10 is kept past the calls and later forms offsets 260 and 262.
                ctx.R4 = 10/* 0xa */;
                ctx.R1 = SignedHalfword(ctx.R0 + ctx.R4);
                ctx.R2 = ctx.R5;
                ctx.R2 = ctx.R2 + 224/* 0xe0 */;
                // Halves the halfword at sp+18 toward zero, times 4096, and stores it at R5+208.
                ctx.R0 = ctx.R1 >> 31;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R0 = (uint)(((int)ctx.R0) >> 1);
                ctx.R1 = ctx.R0 << 12;
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 208/* 0xd0 */;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R5;
                // FUN_01FF8FC0 gets R0 = R5+200, R1 = R5+188 and R2 = R5+224.
                ctx.R0 = ctx.R0 + 200/* 0xc8 */;
                {
                    uint lhs = ctx.R1;
                    uint rhs = 188/* 0xbc */;
                    uint sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R1 = sum;
                }
                Scheduler.Cycles += 2;
                ctx.R14 = 0x02098EC3u;
                PushActiveCall(0x02098EC2u);
                Funcs.FUN_01FF8FC0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098EC2u)) return;

            L37:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02098EC0u, 15, true) + CPUTiming.FetchCycles(0x02098EE0u, 3, true);
                ctx.R7 = 1;
                ctx.R0 = ctx.R5;
                ctx.R6 = ctx.R5;
                ctx.R3 = ctx.R13 + 20/* 0x14 */;
                ctx.R7 = ctx.R7 << 12;
                ctx.R0 = ctx.R0 + 240/* 0xf0 */;
                ctx.R6 = ctx.R6 + 224/* 0xe0 */;
                // Sets the object word at 240 to 4096. R7 keeps 4096 for the offset computed at
                // L39.
                Memory.Write32(ctx.R0, ctx.R7);
                {
                    uint loadBase = ctx.R6;
                    // Copies the three words at R5+224 into sp+20..sp+31. The third copied word is
                    // then replaced by 0 at sp+28.
                    ctx.R0 = Memory.Read32(loadBase);
                    ctx.R1 = Memory.Read32(loadBase + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(loadBase, 2, false);
                    ctx.R6 = loadBase + 8;
                }
                ctx.R2 = ctx.R3;
                {
                    uint storeBase = ctx.R3;
                    Memory.Write32(storeBase, ctx.R0);
                    Memory.Write32(storeBase + 4, ctx.R1);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(storeBase, 2, true);
                    ctx.R3 = storeBase + 8;
                }
                ctx.R0 = Word(ctx.R6);
                ctx.R6 = 0;
                Memory.Write32(ctx.R3, ctx.R0);
                {
                    uint lhs = ctx.R2;
                    uint rhs = 0;
                    uint sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    // FUN_01FF909C gets R0 = sp+20, the copied buffer.
                    ctx.R0 = sum;
                }
                Memory.Write32(ctx.R13 + 28/* 0x1c */, ctx.R6);
                Scheduler.Cycles += 2;
                ctx.R14 = 0x02098EE7u;
                PushActiveCall(0x02098EE6u);
                Funcs.FUN_01FF909C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098EE6u)) return;

            L38:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098EE0u, 12, true);
                ctx.R1 = ctx.R0;
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 248/* 0xf8 */;
                // Stores the FUN_01FF909C result at R5+248 and zero at R5+252.
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 252/* 0xfc */;
                Memory.Write32(ctx.R0, ctx.R6);
                ctx.R0 = ctx.R5;
                {
                    uint lhs = ctx.R0;
                    uint rhs = 240/* 0xf0 */;
                    uint sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R0 = sum;
                }
                // Reloads the word at R5+240 as the argument. It holds 4096 unless the earlier
                // call changed it.
                ctx.R0 = Word(ctx.R0);
                Scheduler.Cycles += 2;
                ctx.R14 = 0x02098EFFu;
                PushActiveCall(0x02098EFEu);
                Funcs.FUN_01FF8F20(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02098EFEu)) return;

            L39:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02098EE0u, 1, true) + CPUTiming.FetchCycles(0x02098F00u, 7, true);
                ctx.R1 = ctx.R0 + 1;
                // 4096 >> 4 = 256, so the FUN_01FF8F20 result plus one is stored at R5+256.
                ctx.R0 = ctx.R7 >> 4;
                Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
                ctx.R1 = 10/* 0xa */;
                ctx.R0 = 1;
                ctx.R1 = ctx.R1 + 250/* 0xfa */;
                // Sets the halfword at R5+260 (10+250) to 1.
                Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R0);
                {
                    uint lhs = ctx.R4;
                    uint rhs = 252/* 0xfc */;
                    uint sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    // R4 = 10+252 = 262, the same offset the failure path builds.
                    ctx.R4 = sum;
                }

            L40:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02098F00u, 3, true);
                // Shared by both paths, this writes 0 on failure and 1 on success to the halfword
                // at R5+262.
                Memory.Write16(ctx.R5 + ctx.R4, (ushort)ctx.R0);
                // Drops the 32-byte frame, then pops the six words the prologue pushed.
                ctx.R13 = ctx.R13 + 32;
                uint popBase = ctx.R13;
                ctx.R3 = Memory.Read32(popBase);
                ctx.R4 = Memory.Read32(popBase + 4);
                ctx.R5 = Memory.Read32(popBase + 8);
                ctx.R6 = Memory.Read32(popBase + 12);
                ctx.R7 = Memory.Read32(popBase + 16);
                uint returnTarget = Memory.Read32(popBase + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);
                ctx.R13 = popBase + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0);
                // A return to the caller's own address is a plain return.
                if ((returnTarget & ~1u) == __optFnMask) goto after_tail;
                // A popped target that is a label in this routine continues there.
                switch (returnTarget & ~1u)
                {
                    case 0x02098D04u: goto L0;
                    case 0x02098D2Au: goto L1;
                    case 0x02098D2Cu: goto L2;
                    case 0x02098D30u: goto L3;
                    case 0x02098D80u: goto L9;
                    case 0x02098DD0u: goto L14;
                    case 0x02098DDEu: goto L16;
                    case 0x02098E02u: goto L20;
                    case 0x02098E10u: goto L22;
                    case 0x02098E52u: goto L27;
                    case 0x02098E60u: goto L29;
                    case 0x02098E86u: goto L33;
                    case 0x02098E94u: goto L35;
                    case 0x02098F0Eu: goto L40;
                }
                uint localTarget = returnTarget & ~1u;
                // Any other address inside the routine's body has no label, so it raises a jump
                // error.
                if (localTarget >= 0x02098CF2u && localTarget < 0x02098F24u)
                    throw JumpError("FUN_02098CF0", 0x02098F12u, returnTarget);
                uint tailReturn = ctx.R14;
                // An outside target is taken as an indirect jump, then finished as a tail jump
                // back toward the entry return address.
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, returnTarget);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tailReturn, __optFnMask);
            after_tail: ;
                // Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return address
                // so that execution continues in the state the return address encodes.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((returnTarget & 1u) << 5), 0xFF);
            }
        }
    }
}
