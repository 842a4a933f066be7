/*
 * Runs one step of an ARM7 routine that walks an index in R8 toward 16, with R10 as the base of a
 * state block. For each index whose bit is set in the halfword mask at R10+386, it clears that bit
 * from the masks at R10+386 and R10+134, resets an 8-byte per-index slot and calls FUN_027E56E4.
 * Once the index reaches 16, it makes up to two status queries and either reports a nonzero result
 * through FUN_027E4238 or rewrites the state block and posts a record. FUN_027E4238 fills a
 * four-halfword buffer obtained from FUN_038050B8 and hands it to FUN_0380506C. Every call is
 * wrapped in PushActiveCall/PopActiveCall plus an unwinding check, and re-entry with a pending
 * resume jumps straight to the label for the saved address.
 */
using _Scheduler = NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>Original: 0x027e412c</summary>
            public static void FUN_027E412C(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(41828652u);
                // Bit 0 of the return address is the Thumb flag; clearing it lets the exit compare
                // only the address against outerLr.
                uint outerLr = ctx.R14 & 0xFFFFFFFEu;
                // When a resume is pending, the saved address selects the label to continue at.
                // Each listed address is either the R14 value set before a call below or a branch
                // target; for example, 41828664 is the return address of the FUN_037FE584 call and
                // lands on block_0.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41828664)) { goto block_0; }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41828724)) { goto block_1; }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41828744)) { goto block_2; }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41828748)) { goto block_3; }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41828752)) { goto block_4; }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41828780)) { goto block_5; }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41828796)) { goto block_6; }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41828800)) { goto block_7; }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41828804)) { goto block_8; }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41828820)) { goto block_9; }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41828840)) { goto block_10; }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41828876)) { goto block_11; }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41828880)) { goto block_12; }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41828884)) { goto block_13; }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41828900)) { goto block_14; }
                }

                // Charges the block's cycles, then runs due scheduler events before the block's
                // work once Cycles has reached NextEvent.
                _Scheduler.Cycles += 8L;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41828652u);
                if (_Scheduler.Cycles >= _Scheduler.NextEvent) {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41828652u);
                }
                // This is a signed compare of R9 with 2, and N != V is the signed less-than case.
                // For example, R9 = 1 gives 0xFFFFFFFF with N set and V clear, so R9 of 0, 1 or
                // any negative value leaves through static_2_027E40FC.
                uint cmp0 = ctx.R9 - 2u;
                ctx.N = (int)cmp0 < 0; ctx.Z = cmp0 == 0u;
                ctx.C = ctx.R9 >= 2u; ctx.V = (int)((ctx.R9 ^ 2u) & (ctx.R9 ^ cmp0)) < 0;
                if (ctx.N != ctx.V)
                {
                    _Scheduler.Cycles += 22L;
                    {
                    // The current R14 is captured before the helper runs, so TailJump can continue
                    // from it toward outerLr.
                    uint @next = ctx.R14;
                    static_2_027E40FC(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, @next, outerLr);
                    return;
                    }
                }
                _Scheduler.Cycles += 4L;
                _Scheduler.Cycles += 4L;
                // R14 is set to the address just after this call, the same value used as the
                // resume label and passed to TryResumeAt if the call unwinds.
                ctx.R14 = 41828664u; LibRecomp.ARM7.Recomp.PushActiveCall(41828664u);
                FUN_037FE584(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                // If unwinding is in progress and this return address does not claim it, the
                // function returns at once without touching any more state.
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41828664u)) { return; }
                block_0:;
                _Scheduler.Cycles += 20L;
                // With R2 = R10+256, the read at R2+130 fetches the halfword mask at R10+386.
                ctx.R2 = ctx.R10 + 256u;
                ctx.R3 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 130u);
                // Tests one mask bit: R5 shifted left by the low byte of R8, so R5 = 1 and R8 = 3
                // give a test bit of 0x8. The carry update mirrors the flag-setting shift.
                uint test0 = ctx.R3 & LibRecomp.Shifter.LSL(ctx.R5, ctx.R8 & 255u);
                ctx.N = (int)test0 < 0; ctx.Z = test0 == 0u;
                ctx.C = LibRecomp.Shifter.LSLCarry(ctx.R5, ctx.R8 & 255u, ctx.C);
                // If the bit is clear there is nothing to remove, so control goes to block_3,
                // which only calls FUN_037FE598 before advancing the index.
                if (ctx.Z)
                {
                    _Scheduler.Cycles += 22L;
                    goto block_3;
                }
                _Scheduler.Cycles += 104L;
                // Builds a 16-bit clear mask. For bit 0x8, ~ gives 0xFFFFFFF7, and shifting up and
                // back down gives 0xFFF7, so the AND drops that bit and keeps the stored halfword
                // within 16 bits.
                ctx.R1 = ~LibRecomp.Shifter.LSL(ctx.R5, ctx.R8 & 255u);
                ctx.R1 <<= 16;
                ctx.R3 &= ctx.R1 >> 16;
                NTRModern.ARM7.Memory.Write16(ctx.R2 + 130u, (ushort)ctx.R3);
                // The same mask clears the matching bit in the second halfword mask at R10+134.
                ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R10 + 134u);
                ctx.R1 = ctx.R2 & (ctx.R1 >> 16);
                NTRModern.ARM7.Memory.Write16(ctx.R10 + 134u, (ushort)ctx.R1);
                // Each index owns an 8-byte slot starting at R10+1848; for R8 = 3, the words at
                // R10+1872 and R10+1876 both receive R6.
                ctx.R1 = ctx.R10 + (ctx.R8 << 3);
                NTRModern.ARM7.Memory.Write32(ctx.R1 + 1848u, ctx.R6);
                NTRModern.ARM7.Memory.Write32(ctx.R1 + 1852u, ctx.R6);
                _Scheduler.Cycles += 4L;
                ctx.R14 = 41828724u; LibRecomp.ARM7.Recomp.PushActiveCall(41828724u);
                FUN_037FE598(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41828724u)) { return; }
                block_1:;
                _Scheduler.Cycles += 20L;
                // Sets up the arguments for FUN_027E56E4: R1 is the index truncated to 16 bits, R2
                // points at the frame base in R13, and R0 = 1.
                ctx.R0 = ctx.R8 << 16;
                ctx.R1 = ctx.R0 >> 16;
                ctx.R2 = ctx.R13;
                ctx.R0 = 1u;
                _Scheduler.Cycles += 22L;
                ctx.R14 = 41828744u; LibRecomp.ARM7.Recomp.PushActiveCall(41828744u);
                FUN_027E56E4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41828744u)) { return; }
                block_2:;
                _Scheduler.Cycles += 4L;
                _Scheduler.Cycles += 22L;
                goto block_4;
                block_3:;
                _Scheduler.Cycles += 4L;
                _Scheduler.Cycles += 4L;
                ctx.R14 = 41828752u; LibRecomp.ARM7.Recomp.PushActiveCall(41828752u);
                FUN_037FE598(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41828752u)) { return; }
                block_4:;
                _Scheduler.Cycles += 12L;
                // Advances the index. The signed compare against 16 sends indices still below 16
                // back through static_2_027E40C4. Going from 15 to 16 gives cmp1 = 0 with N and V
                // clear, so control falls through to the status queries.
                ctx.R8 += 1u;
                uint cmp1 = ctx.R8 - 16u;
                ctx.N = (int)cmp1 < 0; ctx.Z = cmp1 == 0u;
                ctx.C = ctx.R8 >= 16u; ctx.V = (int)((ctx.R8 ^ 16u) & (ctx.R8 ^ cmp1)) < 0;
                if (ctx.N != ctx.V)
                {
                    _Scheduler.Cycles += 22L;
                    {
                    uint @next = ctx.R14;
                    static_2_027E40C4(ctx);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, @next, outerLr);
                    return;
                    }
                }
                _Scheduler.Cycles += 16L;
                // R4 keeps the buffer at R13+8 so it can be passed again to FUN_027E379C later;
                // FUN_027E2CB0 receives it with R1 = 1.
                ctx.R4 = ctx.R13 + 8u;
                ctx.R1 = 1u;
                ctx.R0 = ctx.R4;
                _Scheduler.Cycles += 22L;
                ctx.R14 = 41828780u; LibRecomp.ARM7.Recomp.PushActiveCall(41828780u);
                FUN_027E2CB0(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41828780u)) { return; }
                block_5:;
                _Scheduler.Cycles += 14L;
                // R0 now holds what FUN_027E2CB0 returned. A nonzero halfword at R0+4 is reported,
                // with R0 = 0 and that halfword in R1 as the arguments to FUN_027E4238.
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 4u);
                uint cmp2 = ctx.R1 - 0u;
                ctx.N = (int)cmp2 < 0; ctx.Z = cmp2 == 0u;
                ctx.C = ctx.R1 >= 0u; ctx.V = (int)((ctx.R1 ^ 0u) & (ctx.R1 ^ cmp2)) < 0;
                if (ctx.Z)
                {
                    _Scheduler.Cycles += 22L;
                    goto block_8;
                }
                _Scheduler.Cycles += 4L;
                ctx.R0 = 0u;
                // This is the shared reporting path. It is reached with R0 = 0 from block_5, or
                // with the literal word from block_9, and R1 holds the nonzero halfword. After
                // FUN_027E4238 it goes straight to the epilogue, skipping block_10's state
                // rewrite.
                block_6:;
                _Scheduler.Cycles += 4L;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41828796u);
                if (_Scheduler.Cycles >= _Scheduler.NextEvent) {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41828796u);
                }
                _Scheduler.Cycles += 22L;
                ctx.R14 = 41828800u; LibRecomp.ARM7.Recomp.PushActiveCall(41828800u);
                FUN_027E4238(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41828800u)) { return; }
                block_7:;
                _Scheduler.Cycles += 4L;
                _Scheduler.Cycles += 22L;
                goto block_14;
                block_8:;
                _Scheduler.Cycles += 44L;
                // When the first query's halfword is zero, the code stores R6 at R10+194 and R7 at
                // R10, then makes a second query through FUN_027E379C on the same R13+8 buffer.
                NTRModern.ARM7.Memory.Write16(ctx.R10 + 194u, (ushort)ctx.R6);
                NTRModern.ARM7.Memory.Write16(ctx.R10, (ushort)ctx.R7);
                ctx.R0 = ctx.R4;
                _Scheduler.Cycles += 22L;
                ctx.R14 = 41828820u; LibRecomp.ARM7.Recomp.PushActiveCall(41828820u);
                FUN_027E379C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41828820u)) { return; }
                block_9:;
                _Scheduler.Cycles += 14L;
                // The second query's halfword at R0+4 decides again: nonzero reports it with the
                // word loaded from 0x027E4234 as R0, and zero falls into block_10.
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 4u);
                uint cmp3 = ctx.R1 - 0u;
                ctx.N = (int)cmp3 < 0; ctx.Z = cmp3 == 0u;
                ctx.C = ctx.R1 >= 0u; ctx.V = (int)((ctx.R1 ^ 0u) & (ctx.R1 ^ cmp3)) < 0;
                if (ctx.Z)
                {
                    _Scheduler.Cycles += 22L;
                }
                else
                {
                    _Scheduler.Cycles += 10L;
                    ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027E4234u);
                    _Scheduler.Cycles += 22L;
                    goto block_6;
                }
                block_10:;
                // Sets the halfword at R10 to 2 and stores R6 as a word at R10+408 and as a
                // halfword at R10+406 (R10+256+150). It then calls FUN_037FE878 with R0 = R10+412,
                // R1 = R6 and R2 = 80.
                _Scheduler.Cycles += 78L;
                ctx.R0 = 2u;
                NTRModern.ARM7.Memory.Write16(ctx.R10, (ushort)ctx.R0);
                NTRModern.ARM7.Memory.Write32(ctx.R10 + 408u, ctx.R6);
                ctx.R0 = ctx.R10 + 256u;
                ctx.R1 = ctx.R6;
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 150u, (ushort)ctx.R6);
                ctx.R0 = ctx.R10 + 412u;
                ctx.R2 = 80u;
                _Scheduler.Cycles += 4L;
                ctx.R14 = 41828876u; LibRecomp.ARM7.Recomp.PushActiveCall(41828876u);
                FUN_037FE878(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41828876u)) { return; }
                block_11:;
                _Scheduler.Cycles += 4L;
                _Scheduler.Cycles += 22L;
                ctx.R14 = 41828880u; LibRecomp.ARM7.Recomp.PushActiveCall(41828880u);
                FUN_027E1730(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41828880u)) { return; }
                block_12:;
                _Scheduler.Cycles += 4L;
                _Scheduler.Cycles += 4L;
                ctx.R14 = 41828884u; LibRecomp.ARM7.Recomp.PushActiveCall(41828884u);
                FUN_038050B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41828884u)) { return; }
                block_13:;
                // R0 is the pointer returned by FUN_038050B8. Its first two halfwords get 9 and
                // the low half of R6, and FUN_0380506C is then called with the same R0.
                _Scheduler.Cycles += 44L;
                ctx.R1 = 9u;
                NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)ctx.R1);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R6);
                _Scheduler.Cycles += 4L;
                ctx.R14 = 41828900u; LibRecomp.ARM7.Recomp.PushActiveCall(41828900u);
                FUN_0380506C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41828900u)) { return; }
                block_14:;
                // Drops the 520-byte local area, restores R3–R11 and R14 from the ten words above
                // it, and moves R13 past them. This only works if R13 sits exactly 520 bytes below
                // that saved block.
                _Scheduler.Cycles += 14L;
                ctx.R13 += 520u;
                {
                    uint tmp0 = ctx.R13;
                    uint addr_27e461c = tmp0;
                    ctx.R3 = NTRModern.ARM7.Memory.Read32(addr_27e461c);
                    ctx.R4 = NTRModern.ARM7.Memory.Read32(addr_27e461c + 4u);
                    ctx.R5 = NTRModern.ARM7.Memory.Read32(addr_27e461c + 8u);
                    ctx.R6 = NTRModern.ARM7.Memory.Read32(addr_27e461c + 12u);
                    ctx.R7 = NTRModern.ARM7.Memory.Read32(addr_27e461c + 16u);
                    ctx.R8 = NTRModern.ARM7.Memory.Read32(addr_27e461c + 20u);
                    ctx.R9 = NTRModern.ARM7.Memory.Read32(addr_27e461c + 24u);
                    ctx.R10 = NTRModern.ARM7.Memory.Read32(addr_27e461c + 28u);
                    ctx.R11 = NTRModern.ARM7.Memory.Read32(addr_27e461c + 32u);
                    ctx.R14 = NTRModern.ARM7.Memory.Read32(addr_27e461c + 36u);
                    // Subtracts the saving that SequentialSaving reports for a ten-word burst at
                    // this address from the cycle count.
                    _Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(addr_27e461c, 10);
                    ctx.R13 = tmp0 + 40u;
                    uint target = ctx.R14;
                    _Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    // A return to outerLr needs no jump; any other target is first matched against
                    // this function's own labels.
                    if ((target & 0xFFFFFFFEu) != outerLr)
                    {
                        switch (target & 0xFFFFFFFEu)
                        {
                            case 41828748u: goto block_3;
                            case 41828752u: goto block_4;
                            case 41828796u: goto block_6;
                            case 41828804u: goto block_8;
                            case 41828840u: goto block_10;
                            case 41828900u: goto block_14;
                        }
                        // A target from entry+2 to entry+259 that is not one of the labels above
                        // cannot be continued here, so it raises JumpError. Targets outside that
                        // range go through IndirectJump and then TailJump.
                        if ((target & 0xFFFFFFFEu) - 41828654u < 258u)
                        {
                            throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E412C", 41828908u, target);
                        }
                        uint @next3 = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, @next3, outerLr);
                    }
                    // Copies bit 0 of R14 into CPSR bit 5, the ARM Thumb state bit, under the 0xFF
                    // field mask.
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0x000000FF);
                }
            }

            /// <summary>Original: 0x027e4238</summary>
            public static void FUN_027E4238(LibRecomp.RecompContext ctx)
            {
                // The entry value 41828920 is 0x027E4238, and the two resume addresses are the
                // return addresses of its two calls.
                LibRecomp.ARM7.Recomp.NoteEntry(41828920u);
                uint outerLr = ctx.R14 & 0xFFFFFFFEu;
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41828936)) { goto block_0; }
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41828964)) { goto block_1; }
                }

                _Scheduler.Cycles += 30L;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41828920u);
                if (_Scheduler.Cycles >= _Scheduler.NextEvent) {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41828920u);
                }
                // Saves R3, R4, R5 and R14 in a 16-byte frame. The incoming R0 and R1 are moved to
                // R5 and R4 because FUN_038050B8 reuses R0 for its result.
                ctx.R13 -= 16u;
                NTRModern.ARM7.Memory.Write32(ctx.R13, ctx.R3);
                NTRModern.ARM7.Memory.Write32(ctx.R13 + 4u, ctx.R4);
                NTRModern.ARM7.Memory.Write32(ctx.R13 + 8u, ctx.R5);
                NTRModern.ARM7.Memory.Write32(ctx.R13 + 12u, ctx.R14);
                _Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(ctx.R13, 4);
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                _Scheduler.Cycles += 4L;
                ctx.R14 = 41828936u; LibRecomp.ARM7.Recomp.PushActiveCall(41828936u);
                FUN_038050B8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41828936u)) { return; }
                block_0:;
                // R0 is the buffer from FUN_038050B8. It is filled with four halfwords: 9, 1, the
                // caller's R0 and the caller's R1, each truncated to 16 bits. Coming from
                // FUN_027E412C, these last two are 0 or the literal word and the nonzero status
                // halfword.
                _Scheduler.Cycles += 84L;
                ctx.R1 = 9u;
                NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 4u, (ushort)ctx.R5);
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 6u, (ushort)ctx.R4);
                _Scheduler.Cycles += 4L;
                ctx.R14 = 41828964u; LibRecomp.ARM7.Recomp.PushActiveCall(41828964u);
                // FUN_0380506C receives the same R0 buffer pointer, unchanged by the stores above.
                FUN_0380506C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41828964u)) { return; }
                block_1:;
                _Scheduler.Cycles += 10L;
                {
                    // Restores the four saved registers and frees the 16-byte frame, with the
                    // restored R14 becoming the jump target.
                    uint addr_27e498c = ctx.R13;
                    ctx.R3 = NTRModern.ARM7.Memory.Read32(addr_27e498c);
                    ctx.R4 = NTRModern.ARM7.Memory.Read32(addr_27e498c + 4u);
                    ctx.R5 = NTRModern.ARM7.Memory.Read32(addr_27e498c + 8u);
                    ctx.R14 = NTRModern.ARM7.Memory.Read32(addr_27e498c + 12u);
                    _Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(addr_27e498c, 4);
                    ctx.R13 += 16u;
                    uint target = ctx.R14;
                    _Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    if ((target & 0xFFFFFFFEu) != outerLr)
                    {
                        // Any target from entry+2 to entry+51 other than the return address raises
                        // JumpError, since this function has no labels to continue at. Other
                        // targets go through IndirectJump and TailJump.
                        if ((target & 0xFFFFFFFEu) - 41828922u < 50u)
                        {
                            throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E4238", 41828968u, target);
                        }
                        uint @next1 = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, @next1, outerLr);
                    }
                    // Sets the Thumb bit from bit 0 of R14, as in FUN_027E412C's exit.
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0x000000FF);
                }
            }
        }
    }
}
