/*
 * Four guest Thumb routines run against an emulated ARM context. Each one charges fetch and memory
 * cycles to the scheduler, saves registers on the emulated stack and calls other routines between
 * PushActiveCall and PopActiveCall. Each returns by popping the saved link value and comparing it
 * with the caller's. All four work on a structure whose address arrives in R0: a flag word at
 * offset 44, a signed bound at 80, a byte array from 84, and words at 68, 72 and 76. Every call
 * site has a resume label. A pending resume on entry jumps straight to its label, and an unwinding
 * state that TryResumeAt does not claim after a call makes the method return at once.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Calls FUN_02005508 with a single-bit mask and the word at offset 76. Then, only if
            /// bit 1 of the flag word at offset 44 is clear, it calls two routines on the
            /// sub-objects at offsets 8 and 24 and sets that bit. While the bit stays set, later
            /// entries skip that second part.
            /// </summary>
            public static void FUN_0202006C(RecompContext ctx)
            {
                NoteEntry(33685612u);
                // Caller's return address with the Thumb bit cleared. The epilogue compares the
                // popped return value against it to choose between a plain return and an indirect
                // jump.
                uint localR14 = ctx.R14 & 0xFFFFFFFE;

                // A pending resume for one of this method's return points enters directly at that
                // label, skipping the prologue and its stack push.
                if (HasPendingResume)
                {
                    if (TakePendingResume(33685632u))
                    {
                        goto resume_33685632;
                    }

                    if (TakePendingResume(33685648u))
                    {
                        goto resume_33685648;
                    }

                    if (TakePendingResume(33685656u))
                    {
                        goto resume_33685656;
                    }

                    if (TakePendingResume(33685664u))
                    {
                        goto resume_33685664;
                    }

                }


                // Charges the block's instruction fetches first, then runs due scheduler events
                // before any guest state changes.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33685600u, 10, true);
                NoteBlock(ctx, 33685612u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 33685612u);
                }
                // Pushes R4 at SP-8 and R14 at SP-4, lowering SP only after both writes.
                // SequentialSaving takes back cycles for the burst of consecutive stores.
                uint tmp_1 = ctx.R13;
                uint tmp_2 = tmp_1 - 8;
                Memory.Write32(tmp_2, ctx.R4);
                Memory.Write32(tmp_2 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_2, 2, true);
                ctx.R13 = tmp_1 - 8;
                // R4 = R0 + 0 keeps the structure address in R4, which the later steps reuse after
                // each call has replaced R0.
                uint tmp_11 = ctx.R0;
                uint tmp_12 = 0u;
                uint tmp_13 = tmp_11 + tmp_12;
                ctx.C = tmp_13 < tmp_11;
                ctx.V = (int)((tmp_11 ^ tmp_13) & (tmp_12 ^ tmp_13)) < 0;
                ctx.R4 = tmp_13;
                ctx.R3 = Loads.Word(ctx.R4 + 72u);
                // Builds the mask 1 << [R4+72]. Shifter.LSL takes the amount from R3's low byte,
                // as register-specified ARM shifts do, so a field value of 3 gives R2 = 8.
                ctx.R2 = 1u;
                {
                    uint tmp = ctx.R2;
                    ctx.C = Shifter.LSLCarry(tmp, ctx.R3 & 255u, ctx.C);
                    ctx.R2 = Shifter.LSL(tmp, ctx.R3 & 255u);
                };
                ctx.R0 = Loads.Word(ctx.R4 + 76u);
                ctx.R1 = 0u;
                // R3 is zeroed and N/Z come from that zero, so the call receives R0 = word at 76,
                // R1 = 0, R2 = mask, R3 = 0.
                ctx.N = (int)(ctx.R3 = 0u) < 0;
                ctx.Z = ctx.R3 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33576200u, true);
                // The link value has bit 0 set to mark a Thumb return. PushActiveCall records the
                // even address that the resume label below carries.
                ctx.R14 = 33685633u;
                PushActiveCall(33685632u);
                FUN_02005508(ctx);
                PopActiveCall();
                // When unwinding and TryResumeAt does not match this return point, the method ends
                // here without restoring R4 or popping its frame.
                if (IsUnwinding && !TryResumeAt(33685632u))
                {
                    return;
                }
            resume_33685632:
                Scheduler.Cycles += CPUTiming.FetchCycles(33685632u, 4, true);
                // Tests bit 1 of the flag word. Shifting left 30 moves bit 1 into the sign
                // position, and the arithmetic shift right 31 spreads it. Flags 0x6 give
                // 0x80000000 and then 0xFFFFFFFF, so Z is clear and the branch skips to the
                // epilogue.
                ctx.R0 = Loads.Word(ctx.R4 + 44u);
                {
                    uint tmp = ctx.R0;
                    ctx.C = (tmp & 0x40000000) != 0;
                    ctx.R0 = tmp << 30;
                };
                uint tmp_3 = (uint)((int)ctx.R0 >> 31);
                ctx.N = (int)tmp_3 < 0;
                ctx.Z = tmp_3 == 0;
                ctx.C = (ctx.R0 & 0x40000000) != 0;
                ctx.R0 = tmp_3;
                if (!ctx.Z)
                {

                    Scheduler.Cycles += CPUTiming.JumpCycles(33685664u, true);
                    goto resume_33685664;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33685632u, 4, true);
                // R0 = structure address + 8 is the argument for FUN_02009094.
                ctx.R0 = ctx.R4 + 0u;
                uint tmp_0 = ctx.R0;
                uint tmp_4 = tmp_0;
                uint tmp_5 = 8u;
                ctx.R0 = tmp_4 + tmp_5;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = ctx.R0 < tmp_4;
                ctx.V = (int)((tmp_4 ^ ctx.R0) & (tmp_5 ^ ctx.R0)) < 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33591444u, true);
                ctx.R14 = 33685649u;
                PushActiveCall(33685648u);
                FUN_02009094(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33685648u))
                {
                    return;
                }
            resume_33685648:
                Scheduler.Cycles += CPUTiming.FetchCycles(33685632u, 4, true);
                // R0 is rebuilt from R4 because the previous call may leave anything in R0. This
                // time it passes the structure address + 24.
                ctx.R0 = ctx.R4 + 0u;
                uint tmp_6 = ctx.R0;
                uint tmp_7 = tmp_6;
                uint tmp_8 = 24u;
                ctx.R0 = tmp_7 + tmp_8;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                ctx.C = ctx.R0 < tmp_7;
                ctx.V = (int)((tmp_7 ^ ctx.R0) & (tmp_8 ^ ctx.R0)) < 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33591468u, true);
                ctx.R14 = 33685657u;
                PushActiveCall(33685656u);
                FUN_020090AC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33685656u))
                {
                    return;
                }
            resume_33685656:
                Scheduler.Cycles += CPUTiming.FetchCycles(33685632u, 4, true);
                // Re-reads the flag word rather than reusing the earlier value, so bits changed by
                // the two calls survive. It then ORs in bit 1 and stores the word back, so 0x5
                // becomes 0x7.
                ctx.R1 = Loads.Word(ctx.R4 + 44u);
                ctx.R0 = 2u;
                ctx.N = (int)(ctx.R0 = ctx.R0 | ctx.R1) < 0;
                ctx.Z = ctx.R0 == 0;
                Memory.Write32(ctx.R4 + 44u, ctx.R0);
                goto resume_33685664;
            resume_33685664:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33685664u, 1, true);
                // Pops R4 and the saved return value and restores SP by 8, mirroring the prologue.
                uint sp = ctx.R13;
                uint sp_addr = sp;
                ctx.R4 = Memory.Read32(sp_addr);
                uint tmp_9 = Memory.Read32(sp_addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_addr, 2, false);
                ctx.R13 = sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_9, (tmp_9 & 1) != 0);
                // A value equal to this label re-enters the epilogue. Any other value inside this
                // method's body raises JumpError because no label exists there. Anything outside
                // goes through IndirectJump and then TailJump toward the caller.
                if ((tmp_9 & ~1u) != localR14)
                {
                    if ((tmp_9 & ~1u) == 33685664u) goto resume_33685664;
                    // The unsigned subtraction wraps for addresses below the start, so one compare
                    // tests a half-open range. 33685620 gives 6, below 52, and throws, while
                    // 33685600 wraps to a huge value and is dispatched.
                    if ((tmp_9 & ~1u) - 33685614u < 52u)
                    {
                        throw JumpError("FUN_0202006C", 33685664u, tmp_9);
                    }
                    uint tmp_10 = ctx.R14;
                    IndirectJump(ctx, tmp_9);
                    TailJump(ctx, tmp_10, localR14);
                }


                // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit.
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((tmp_9 & 1) << 5), 255);

            }

            /// <summary>
            /// Calls FUN_02020114 with the same R0 only when bit 0 of the flag word at offset 44 is
            /// set; otherwise it only pushes and pops its frame.
            /// </summary>
            public static void FUN_020200A4(RecompContext ctx)
            {
                NoteEntry(33685668u);
                uint localR14 = ctx.R14 & 0xFFFFFFFE;

                if (HasPendingResume && TakePendingResume(33685682u))
                {
                    goto resume_33685682;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(33685664u, 5, true);
                NoteBlock(ctx, 33685668u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 33685668u);
                }
                // Saves R3 and R14 into an eight-byte frame, which the epilogue restores together.
                uint tmp_1 = ctx.R13;
                uint tmp_2 = tmp_1 - 8;
                Memory.Write32(tmp_2, ctx.R3);
                Memory.Write32(tmp_2 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_2, 2, true);
                ctx.R13 = tmp_1 - 8;
                // Shifting left 31 leaves only bit 0 in the sign position, and the arithmetic
                // shift spreads it. Flags 0x3 give 0xFFFFFFFF and the call runs; flags 0x2 give 0
                // and the call is skipped.
                ctx.R1 = Loads.Word(ctx.R0 + 44u);
                {
                    uint tmp = ctx.R1;
                    ctx.C = (tmp & 0x80000000) != 0;
                    ctx.R1 = tmp << 31;
                };
                uint tmp_3 = (uint)((int)ctx.R1 >> 31);
                ctx.N = (int)tmp_3 < 0;
                ctx.Z = tmp_3 == 0;
                ctx.C = (ctx.R1 & 0x40000000) != 0;
                ctx.R1 = tmp_3;
                if (ctx.Z)
                {

                    Scheduler.Cycles += CPUTiming.JumpCycles(33685682u, true);
                    goto resume_33685682;
                }
                // R0 still holds the structure address and is passed unchanged to FUN_02020114.
                Scheduler.Cycles += CPUTiming.FetchCycles(33685664u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33685780u, true);
                ctx.R14 = 33685683u;
                PushActiveCall(33685682u);
                FUN_02020114(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33685682u))
                {
                    return;
                }
            resume_33685682:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33685664u, 1, true);
                uint sp = ctx.R13;
                uint sp_addr = sp;
                ctx.R3 = Memory.Read32(sp_addr);
                uint tmp_4 = Memory.Read32(sp_addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_addr, 2, false);
                ctx.R13 = sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_4, (tmp_4 & 1) != 0);
                if ((tmp_4 & ~1u) != localR14)
                {
                    if ((tmp_4 & ~1u) == 33685682u) goto resume_33685682;
                    // Addresses from just past the entry up to 14 bytes further lie inside this
                    // method but have no label, so they throw.
                    if ((tmp_4 & ~1u) - 33685670u < 14u)
                    {
                        throw JumpError("FUN_020200A4", 33685682u, tmp_4);
                    }
                    uint tmp_5 = ctx.R14;
                    IndirectJump(ctx, tmp_4);
                    TailJump(ctx, tmp_5, localR14);
                }


                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((tmp_4 & 1) << 5), 255);

            }

            /// <summary>
            /// Stores R1 at offset 68, then loops over index i from 0 while i is below the signed
            /// bound at offset 80. Each pass looks up entry byte[84 + i] in a table of eight-byte
            /// records and adds the record's second word to the stored value. It passes the sum
            /// through FUN_02005C8C and hands the result to FUN_020055B8 with the mask 1 &lt;&lt;
            /// entry.
            /// </summary>
            public static void FUN_020200B4(RecompContext ctx)
            {
                NoteEntry(33685684u);
                uint localR14 = ctx.R14 & 0xFFFFFFFE;

                if (HasPendingResume)
                {
                    if (TakePendingResume(33685700u))
                    {
                        goto resume_33685700;
                    }

                    if (TakePendingResume(33685720u))
                    {
                        goto resume_33685720;
                    }

                    if (TakePendingResume(33685736u))
                    {
                        goto resume_33685736;
                    }

                    if (TakePendingResume(33685744u))
                    {
                        goto resume_33685744;
                    }

                }


                Scheduler.Cycles += CPUTiming.FetchCycles(33685664u, 6, true) + CPUTiming.FetchCycles(33685696u, 1, true);
                NoteBlock(ctx, 33685684u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 33685684u);
                }
                // Pushes R3–R7 and R14 into a 24-byte frame. Across the loop's calls R5 holds the
                // structure, R4 the index, R6 the entry and R7 the table base.
                uint tmp_1 = ctx.R13;
                uint tmp_2 = tmp_1 - 24;
                Memory.Write32(tmp_2, ctx.R3);
                Memory.Write32(tmp_2 + 4, ctx.R4);
                Memory.Write32(tmp_2 + 8, ctx.R5);
                Memory.Write32(tmp_2 + 12, ctx.R6);
                Memory.Write32(tmp_2 + 16, ctx.R7);
                Memory.Write32(tmp_2 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_2, 6, true);
                ctx.R13 = tmp_1 - 24;
                ctx.R5 = ctx.R0 + 0u;
                ctx.R0 = Loads.Word(ctx.R5 + 80u);
                ctx.R4 = 0u;
                Memory.Write32(ctx.R5 + 68u, ctx.R1);
                uint tmp_3 = ctx.R0;
                uint tmp_4 = 0u;
                uint tmp_5 = tmp_3 - tmp_4;
                ctx.N = (int)tmp_5 < 0;
                ctx.Z = tmp_5 == 0;
                ctx.C = tmp_3 >= tmp_4;
                ctx.V = (int)((tmp_3 ^ tmp_4) & (tmp_3 ^ tmp_5)) < 0;
                // Signed less-or-equal, so a bound of 0 or any negative value skips the loop and
                // goes straight to the epilogue.
                if (ctx.Z || ctx.N != ctx.V)
                {

                    Scheduler.Cycles += CPUTiming.JumpCycles(33685744u, true);
                    goto resume_33685744;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33685696u, 1, true);
                // Charges one literal word read for the table base constant, which is loaded once,
                // outside the loop.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33685748u);
                ctx.R7 = 34732336u;
            // Loop head and also a resume point; each pass re-checks scheduler events.
            resume_33685700:
                Scheduler.Cycles += CPUTiming.FetchCycles(33685696u, 10, true);
                NoteBlock(ctx, 33685700u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 33685700u);
                }
                // Reads the entry as a byte from offset 84 + index, then the record word at table
                // + entry*8 + 4. Entry 3 reads table + 28.
                ctx.R0 = ctx.R5 + ctx.R4;
                ctx.R0 = ctx.R0 + 84u;
                ctx.R6 = Memory.Read8(ctx.R0);
                ctx.R0 = Loads.Word(ctx.R5 + 68u);
                ctx.R1 = ctx.R6 << 3;
                ctx.R1 = ctx.R7 + ctx.R1;
                ctx.R1 = Loads.Word(ctx.R1 + 4u);
                // The argument to FUN_02005C8C is the value stored at offset 68 plus the record
                // word.
                uint tmp_6 = ctx.R0;
                uint tmp_7 = ctx.R1;
                uint tmp_8 = tmp_6 + tmp_7;
                ctx.N = (int)tmp_8 < 0;
                ctx.Z = tmp_8 == 0;
                ctx.C = tmp_8 < tmp_6;
                ctx.V = (int)((tmp_6 ^ tmp_8) & (tmp_7 ^ tmp_8)) < 0;
                ctx.R0 = tmp_8;
                Scheduler.Cycles += CPUTiming.JumpCycles(33578124u, true);
                ctx.R14 = 33685721u;
                PushActiveCall(33685720u);
                FUN_02005C8C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33685720u))
                {
                    return;
                }
            resume_33685720:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33685696u, 4, true) + CPUTiming.FetchCycles(33685728u, 4, true);
                // Splits the returned value. R1 gets the low byte via shift left 24 then logical
                // right 24, and R2 gets the rest via an arithmetic shift right 8. 0x00012345 gives
                // R1 = 0x45 and R2 = 0x123; 0xFFFFFF80 gives R1 = 0x80 and R2 = 0xFFFFFFFF.
                uint tmp_9 = ctx.R0;
                uint tmp_10 = tmp_9;
                uint tmp_11 = 0u;
                uint tmp_12 = tmp_10 + tmp_11;
                ctx.V = (int)((tmp_10 ^ tmp_12) & (tmp_11 ^ tmp_12)) < 0;
                ctx.R2 = tmp_12;
                uint tmp_13 = ctx.R2 << 24;
                ctx.C = (ctx.R2 & 0x100) != 0;
                ctx.R1 = tmp_13;
                ctx.R0 = 1u;
                // R0 = 1 << entry, the same mask form FUN_0202006C builds.
                ctx.R0 = Shifter.LSL(ctx.R0, ctx.R6 & 255u);
                ctx.R1 = ctx.R1 >> 24;
                {
                    uint tmp = ctx.R2;
                    ctx.C = (tmp & 0x80) != 0;
                    ctx.R2 = (uint)((int)tmp >> 8);
                };
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(33576376u, true);
                ctx.R14 = 33685737u;
                PushActiveCall(33685736u);
                FUN_020055B8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33685736u))
                {
                    return;
                }
            resume_33685736:
                Scheduler.Cycles += CPUTiming.FetchCycles(33685728u, 4, true);
                // Increments the index and compares it with the bound reloaded from offset 80 on
                // every pass, so a bound changed by the callees applies at once. A bound of 3 runs
                // indices 0, 1 and 2.
                ctx.R0 = Loads.Word(ctx.R5 + 80u);
                ctx.R4 = ctx.R4 + 1u;
                uint tmp_14 = ctx.R4;
                uint tmp_15 = ctx.R0;
                uint tmp_16 = tmp_14 - tmp_15;
                ctx.N = (int)tmp_16 < 0;
                ctx.Z = tmp_16 == 0;
                ctx.C = tmp_14 >= tmp_15;
                ctx.V = (int)((tmp_14 ^ tmp_15) & (tmp_14 ^ tmp_16)) < 0;
                if (ctx.N != ctx.V)
                {

                    Scheduler.Cycles += CPUTiming.JumpCycles(33685700u, true);
                    goto resume_33685700;
                }
            resume_33685744:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33685728u, 1, true);
                uint sp = ctx.R13;
                uint sp_addr = sp;
                ctx.R3 = Memory.Read32(sp_addr);
                ctx.R4 = Memory.Read32(sp_addr + 4);
                ctx.R5 = Memory.Read32(sp_addr + 8);
                ctx.R6 = Memory.Read32(sp_addr + 12);
                ctx.R7 = Memory.Read32(sp_addr + 16);
                uint tmp_17 = Memory.Read32(sp_addr + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_addr, 6, false);
                ctx.R13 = sp + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_17, (tmp_17 & 1) != 0);
                // The loop head is also a valid target here, so the method checks both labels
                // before treating an address inside its body as an error.
                if ((tmp_17 & ~1u) == localR14) goto returnToCaller;
                if ((tmp_17 & ~1u) == 33685700u) goto resume_33685700;
                if ((tmp_17 & ~1u) == 33685744u) goto resume_33685744;
                if ((tmp_17 & ~1u) - 33685686u < 66u)
                {
                    throw JumpError("FUN_020200B4", 33685744u, tmp_17);
                }
                uint tmp_18 = ctx.R14;
                IndirectJump(ctx, tmp_17);
                TailJump(ctx, tmp_18, localR14);

            returnToCaller:
                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((tmp_17 & 1) << 5), 255);

            }

            /// <summary>
            /// Checks the index in R1 against the bound at offset 80 minus one. If it passes, it
            /// calls FUN_020055D0 with R0 = 1 &lt;&lt; byte[84 + index] and R1 = the incoming R2.
            /// </summary>
            public static void FUN_020200F8(RecompContext ctx)
            {
                NoteEntry(33685752u);
                uint localR14 = ctx.R14 & 0xFFFFFFFE;

                if (HasPendingResume && TakePendingResume(33685778u))
                {
                    goto resume_33685778;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(33685728u, 4, true) + CPUTiming.FetchCycles(33685760u, 1, true);
                NoteBlock(ctx, 33685752u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 33685752u);
                }
                uint tmp_1 = ctx.R13;
                uint tmp_2 = tmp_1 - 8;
                Memory.Write32(tmp_2, ctx.R3);
                Memory.Write32(tmp_2 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_2, 2, true);
                ctx.R13 = tmp_1 - 8;
                // Signed greater-than skips the call. With a bound of 4, index 4 gives 4 - 3 = 1,
                // neither zero nor negative, so it is skipped, while index 3 gives 0 and proceeds.
                ctx.R3 = Loads.Word(ctx.R0 + 80u);
                ctx.R3 = ctx.R3 - 1u;
                uint tmp_3 = ctx.R1;
                uint tmp_4 = ctx.R3;
                uint tmp_5 = tmp_3 - tmp_4;
                ctx.N = (int)tmp_5 < 0;
                ctx.Z = tmp_5 == 0;
                ctx.C = tmp_3 >= tmp_4;
                ctx.V = (int)((tmp_3 ^ tmp_4) & (tmp_3 ^ tmp_5)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {

                    Scheduler.Cycles += CPUTiming.JumpCycles(33685778u, true);
                    goto resume_33685778;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33685760u, 8, true);
                // Reads the entry byte at structure + 84 + index and turns it into a single-bit
                // mask.
                ctx.R0 = ctx.R0 + ctx.R1;
                uint tmp_6 = ctx.R0;
                uint tmp_7 = 84u;
                ctx.R0 = tmp_6 + tmp_7;
                ctx.C = ctx.R0 < tmp_6;
                ctx.R1 = Memory.Read8(ctx.R0);
                ctx.R0 = 1u;
                ctx.R0 = Shifter.LSL(ctx.R0, ctx.R1 & 255u);
                // R1 = R2 + 0 moves the incoming third argument into the second argument slot.
                uint tmp_8 = ctx.R2;
                uint tmp_9 = tmp_8;
                uint tmp_10 = 0u;
                uint tmp_11 = tmp_9 + tmp_10;
                ctx.N = (int)tmp_11 < 0;
                ctx.Z = tmp_11 == 0;
                ctx.C = tmp_11 < tmp_9;
                ctx.V = (int)((tmp_9 ^ tmp_11) & (tmp_10 ^ tmp_11)) < 0;
                ctx.R1 = tmp_11;
                Scheduler.Cycles += CPUTiming.JumpCycles(33576400u, true);
                ctx.R14 = 33685779u;
                PushActiveCall(33685778u);
                FUN_020055D0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33685778u))
                {
                    return;
                }
            resume_33685778:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33685760u, 1, true);
                uint sp = ctx.R13;
                uint sp_addr = sp;
                ctx.R3 = Memory.Read32(sp_addr);
                uint tmp_12 = Memory.Read32(sp_addr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_addr, 2, false);
                ctx.R13 = sp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_12, (tmp_12 & 1) != 0);
                if ((tmp_12 & ~1u) != localR14)
                {
                    if ((tmp_12 & ~1u) == 33685778u) goto resume_33685778;
                    if ((tmp_12 & ~1u) - 33685754u < 26u)
                    {
                        throw JumpError("FUN_020200F8", 33685778u, tmp_12);
                    }
                    uint tmp_13 = ctx.R14;
                    IndirectJump(ctx, tmp_12);
                    TailJump(ctx, tmp_13, localR14);
                }


                ctx.WriteCPSR((ctx.CPSR & ~32u) | ((tmp_12 & 1) << 5), 255);

            }

        }
    }
}
