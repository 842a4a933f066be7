namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// 0x0200AB40 size 88
            /// </summary>
            /// <remarks>
            /// Calls: FUN_02004984, FUN_0200ACA8, FUN_02004998, FUN_0200ACE8, FUN_02005FE0, FUN_0200AFD8
            /// </remarks>
            public static void FUN_0200AB40(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x200AB40u);
                // _tail0 is the caller's return address with the Thumb bit cleared; every exit
                // path compares its popped address against it to tell a normal return from a jump
                // elsewhere.
                uint _tail0 = ctx.R14 & ~1u;
                // Each address just after one of this routine's calls is offered to
                // TakePendingResume in turn, and the first accepted one jumps to the code after
                // that call, skipping the prologue so no second frame is pushed.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x200AB46u)) { goto L_200ab46; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x200AB4Cu)) { goto L_200ab4c; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x200AB56u)) { goto L_200ab56; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x200AB5Au)) { goto L_200ab5a; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x200AB64u)) { goto L_200ab64; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x200AB6Cu)) { goto L_200ab6c; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x200AB74u)) { goto L_200ab74; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x200AB80u)) { goto L_200ab80; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x200AB82u)) { goto L_200ab82; }
                }
                // Fetch is charged per block; each first argument to FetchCycles here is a
                // multiple of 0x20, and a block crossing such a boundary is charged in two parts,
                // as at L_200ab5a.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x200AB40u, 3, thumb: true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x200AB40u);
                // Pending scheduler events are checked only here, after the first block's cost is
                // added; later blocks add cycles without checking.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x200AB40u); }
                // Pushes R3, R4, R5 and R14 below SP with R3 at the lowest address, the same
                // layout the pops at L_200ab56 and L_200ab82 read back before raising SP by 16.
                uint sp0 = ctx.R13;
                uint spWrite0 = sp0 - 16u;
                NTRModern.ARM9.Memory.Write32(spWrite0 + 0u, ctx.R3);
                NTRModern.ARM9.Memory.Write32(spWrite0 + 4u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(spWrite0 + 8u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(spWrite0 + 12u, ctx.R14);
                // The four stores are charged as one sequential burst, so the saving reported for
                // 4 words at spWrite0 is subtracted.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spWrite0, 4, true);
                ctx.R13 = sp0 - 16u;
                // FUN_02004984 is charged as a jump with thumb false, unlike the Thumb callees
                // below; R14 gets 0x200AB47, the resume address 0x200AB46 with bit 0 set.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2004984u, false);
                ctx.R14 = 0x200AB47u;
                // If the call leaves an unwind in progress and TryResumeAt does not pick this
                // site, the routine returns at once and runs none of the remaining code.
                LibRecomp.ARM9.Recomp.PushActiveCall(0x200AB46u);
                FUN_02004984(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x200AB46u)) { return; }
                L_200ab46:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x200AB40u, 3, thumb: true);
                // R5 keeps FUN_02004984's result across the later calls; adding zero only sets the
                // flags, so C and V end up false and N and Z follow the value.
                uint addLhs = ctx.R0;
                uint zero0 = 0u;
                uint r2 = addLhs + zero0;
                ctx.N = (int)r2 < 0;
                ctx.Z = r2 == 0u;
                ctx.C = r2 < addLhs;
                ctx.V = (((addLhs ^ r2) & (zero0 ^ r2)) & 0x80000000u) != 0;
                ctx.R5 = r2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x200ACA8u, true);
                ctx.R14 = 0x200AB4Du;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x200AB4Cu);
                FUN_0200ACA8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x200AB4Cu)) { return; }
                L_200ab4c:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x200AB40u, 2, thumb: true);
                // Comparing with zero leaves C true and V false; a zero result from FUN_0200ACA8
                // goes to L_200ab5a, and any other value continues to FUN_02004998 and a return
                // value of 3.
                uint cmpLhs = ctx.R0;
                uint cmpRhs = 0u;
                uint cmpRes = cmpLhs - cmpRhs;
                ctx.Z = cmpRes == 0u;
                ctx.C = cmpLhs >= cmpRhs;
                ctx.V = (((cmpLhs ^ cmpRhs) & (cmpLhs ^ cmpRes)) & 0x80000000u) != 0;
                // A taken branch adds the jump cost for its target before the goto; the
                // fall-through path pays only the next block's fetch.
                if (ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x200AB5Au, true); goto L_200ab5a; }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x200AB40u, 3, thumb: true);
                // FUN_02004998 is called with R0 set to the value kept in R5.
                uint r48 = ctx.R5;
                uint zero1 = 0u;
                uint r0_1 = r48 + zero1;
                ctx.N = (int)r0_1 < 0;
                ctx.Z = r0_1 == 0u;
                ctx.C = r0_1 < r48;
                ctx.V = (((r48 ^ r0_1) & (zero1 ^ r0_1)) & 0x80000000u) != 0;
                ctx.R0 = r0_1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2004998u, false);
                ctx.R14 = 0x200AB57u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x200AB56u);
                FUN_02004998(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x200AB56u)) { return; }
                L_200ab56:
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x200AB40u, 2, thumb: true);
                uint r0_2 = 3u;
                ctx.N = (int)r0_2 < 0;
                ctx.Z = r0_2 == 0u;
                ctx.R0 = r0_2;
                uint r13_1 = ctx.R13;
                uint spLoad = r13_1;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(spLoad + 0u);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(spLoad + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(spLoad + 8u);
                uint r14_1 = NTRModern.ARM9.Memory.Read32(spLoad + 12u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spLoad, 4, false);
                ctx.R13 = r13_1 + 16u;
                // The popped address, not the entry R14, decides where execution goes; only a
                // match with _tail0 is a plain return.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14_1, (r14_1 & 1u) != 0);
                if ((r14_1 & ~1u) != _tail0)
                {
                    uint __target = r14_1 & ~1u;
                    // Only the two labels that code can resume at by address are accepted here.
                    switch (__target)
                    {
                        case 0x200AB5Au: goto L_200ab5a;
                        case 0x200AB82u: goto L_200ab82;
                    }
                    // Addresses 0x200AB42 through 0x200AB87 throw: 0x200AB60 gives 0x1E, which is
                    // at most 0x45, while 0x200AB88 gives 0x46 and an address below 0x200AB42
                    // wraps to a huge unsigned value, so both are jumped to.
                    if (__target - 0x200AB42u <= 0x45u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200AB40", 0x200AB58u, r14_1); }
                    // __ret holds R14 from before IndirectJump, and TailJump is given it together
                    // with the entry return address.
                    uint __ret = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_1);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __ret, _tail0);
                }
                // CPSR bit 5 is set from bit 0 of the return address, and every other CPSR bit is
                // kept.
                ctx.WriteCPSR(ctx.CPSR & ~(1u<<5) | (r14_1 & 1u) << 5, 255);
                return;
                L_200ab5a:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x200AB40u, 3, thumb: true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x200AB60u, 2, thumb: true);
                // Reached when FUN_0200ACA8 returns 0: FUN_0200ACE8 gets R0 = 1 and R1 = 0, and R4
                // = 0 is the value later stored at 0x21166AC and returned.
                ctx.R0 = 1u;
                ctx.R1 = 0u;
                uint r4_1 = 0u;
                ctx.N = (int)r4_1 < 0;
                ctx.Z = r4_1 == 0u;
                ctx.R4 = r4_1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x200ACE8u, true);
                ctx.R14 = 0x200AB65u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x200AB64u);
                FUN_0200ACE8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x200AB64u)) { return; }
                L_200ab64:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x200AB60u, 2, thumb: true);
                // A nonzero result from FUN_0200ACE8 goes straight to the final pop at L_200ab82,
                // so that result stays in R0 as the return value.
                uint tl0_1 = ctx.R0;
                uint imm0 = 0u;
                uint res_1 = tl0_1 - imm0;
                ctx.N = (int)res_1 < 0;
                ctx.Z = res_1 == 0u;
                ctx.C = tl0_1 >= imm0;
                ctx.V = (((tl0_1 ^ imm0) & (tl0_1 ^ res_1)) & 0x80000000u) != 0;
                if (!ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x200AB82u, true); goto L_200ab82; }
                // Reached only when FUN_0200ACE8 returned 0; FUN_0200AFD8 is then called with the
                // registers left by that call.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x200AB60u, 2, thumb: true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x200AFD8u, true);
                ctx.R14 = 0x200AB6Du;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x200AB6Cu);
                FUN_0200AFD8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x200AB6Cu)) { return; }
                L_200ab6c:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x200AB60u, 4, thumb: true);
                // FUN_02005FE0 is called with R0 = 10 and R1 = R4.
                ctx.R0 = 10u;
                uint r6_1 = ctx.R4;
                uint imm1 = 0u;
                uint res2 = r6_1 + imm1;
                ctx.N = (int)res2 < 0;
                ctx.Z = res2 == 0u;
                ctx.C = res2 < r6_1;
                ctx.V = (((r6_1 ^ res2) & (imm1 ^ res2)) & 0x80000000u) != 0;
                ctx.R1 = res2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2005FE0u, true);
                ctx.R14 = 0x200AB75u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x200AB74u);
                FUN_02005FE0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x200AB74u)) { return; }
                L_200ab74:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x200AB60u, 6, thumb: true);
                // Charges the read of the constant word at 0x200AB84, then stores R4 as a word at
                // 0x21166B0 and its low 16 bits as a halfword at 0x21166AC; FUN_0200AB88 reads
                // that same word at 0x21166B0 as its base address.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x200AB84u);
                ctx.R0 = 0x21166ACu;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R4);
                NTRModern.ARM9.Memory.Write16(ctx.R0 + 0u, (ushort)ctx.R4);
                // FUN_02004998 is called again with the R5 value kept from the first call, as on
                // the nonzero path above.
                uint r2_1 = ctx.R5;
                uint imm2 = 0u;
                uint res3 = r2_1 + imm2;
                ctx.N = (int)res3 < 0;
                ctx.Z = res3 == 0u;
                ctx.C = res3 < r2_1;
                ctx.V = (((r2_1 ^ res3) & (imm2 ^ res3)) & 0x80000000u) != 0;
                ctx.R0 = res3;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2004998u, false);
                ctx.R14 = 0x200AB81u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x200AB80u);
                FUN_02004998(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x200AB80u)) { return; }
                L_200ab80:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x200AB80u, 1, thumb: true);
                // The return value is R4, which is 0 as set at L_200ab5a unless a callee changed
                // it.
                uint r1_1 = ctx.R4;
                uint imm3 = 0u;
                uint res4 = r1_1 + imm3;
                ctx.N = (int)res4 < 0;
                ctx.Z = res4 == 0u;
                ctx.C = res4 < r1_1;
                ctx.V = (((r1_1 ^ res4) & (imm3 ^ res4)) & 0x80000000u) != 0;
                ctx.R0 = res4;
                L_200ab82:
                uint r14_2;
                uint loopTarget;
                // Each pass pops one four-word frame: the entry return address finishes, 0x200AB5A
                // re-enters that path, and 0x200AB82 pops another frame, so a return into this
                // same pop loops here instead of recursing.
                do
                {
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x200AB80u, 1, thumb: true);
                uint r13_2 = ctx.R13;
                uint spLoad2 = r13_2;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(spLoad2 + 0u);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(spLoad2 + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(spLoad2 + 8u);
                r14_2 = NTRModern.ARM9.Memory.Read32(spLoad2 + 12u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spLoad2, 4, false);
                ctx.R13 = r13_2 + 16u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14_2, (r14_2 & 1u) != 0);
                if ((r14_2 & ~1u) == _tail0) { goto L_done; }
                loopTarget = r14_2 & ~1u;
                if (loopTarget == 0x200AB5Au) { goto L_200ab5a; }
                } while (loopTarget == 0x200AB82u);
                // The same range rule as the earlier exit applies: addresses 0x200AB42 through
                // 0x200AB87 throw, and other targets go through IndirectJump and TailJump.
                if (loopTarget - 0x200AB42u <= 0x45u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200AB40", 0x200AB82u, r14_2); }
                uint _ret1 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_2);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _ret1, _tail0);
            // r14_2 is the address from the final loop pass, so its bit 0 decides the Thumb bit on
            // this exit.
            L_done:
                ctx.WriteCPSR(ctx.CPSR & ~(1u<<5) | (r14_2 & 1u) << 5, 255);
            }

            /// <summary>
            /// 0x0200AB88 size 16
            /// </summary>
            public static void FUN_0200AB88(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x200AB88u);
                // No registers are pushed and no other routine is called, so R14 itself is the
                // return address checked at the end.
                uint _tail0 = ctx.R14 & ~1u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x200AB80u, 6, thumb: true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x200AB88u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x200AB88u); }
                // The word at 0x21166B0 is the base and R0 * 4 is added: with R0 = 3 and base
                // 0x2200000, R0 becomes 0x220000C and R1 is stored at 0x2200024.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x200AB94u);
                ctx.R2 = 0x21166ACu;
                ctx.R0 = ctx.R0 << 2;
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 4u);
                uint addLhs = ctx.R2;
                uint addRhs = ctx.R0;
                uint sum = addLhs + addRhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < addLhs;
                ctx.V = (((addLhs ^ sum) & (addRhs ^ sum)) & 0x80000000u) != 0;
                ctx.R0 = sum;
                // The store uses the sum left in R0, so R0 also comes back as the base plus 4
                // times the index.
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 24u, ctx.R1);
                uint _tail1 = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_tail1, (_tail1 & 1u) != 0);
                // Only a return address that differs from the entry one takes this path; on a
                // normal return nothing here has changed R14.
                if ((_tail1 & ~1u) != _tail0)
                {
                    // Addresses 0x200AB8A through 0x200AB97 throw; 0x200AB98 gives 0xE and is
                    // jumped to, and lower addresses wrap and are jumped to as well.
                    if ((_tail1 & ~1u) - 0x200AB8Au <= 0xDu) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200AB88", 0x200AB92u, _tail1); }
                    uint __ret = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _tail1);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __ret, _tail0);
                }
                ctx.WriteCPSR(ctx.CPSR & ~(1u<<5) | (ctx.R14 & 1u) << 5, 255);
            }

            /// <summary>
            /// 0x0200AB98
            /// </summary>
            /// <remarks>
            /// Calls: FUN_02003864, FUN_02003B80, FUN_020038CC
            /// </remarks>
            public static void FUN_0200AB98(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x200AB98u);
                // As in FUN_0200AB40, _tail0 is the entry return address with bit 0 cleared,
                // checked at each of the three exits.
                uint _tail0 = ctx.R14 & ~1u;
                // Resume targets are the addresses after the three calls plus 0x200ABB4 and
                // 0x200ABD6, which also serve as return-dispatch labels.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x200ABAAu)) { goto L_200abaa; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x200ABB4u)) { goto L_200abb4; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x200ABBEu)) { goto L_200abbe; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x200ABD0u)) { goto L_200abd0; }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x200ABD6u)) { goto L_200abd6; }
                }
                // The first block runs 4 instructions in the region from 0x200AB80 and 5 from
                // 0x200ABA0, so it is charged in two parts.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x200AB80u, 4, thumb: true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x200ABA0u, 5, thumb: true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x200AB98u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x200AB98u); }
                // Pushes R3 to R6 and R14, with R3 lowest, and the next step reserves a 4-byte
                // slot below them; every exit adds those 4 bytes back before popping the five
                // words.
                uint sp0 = ctx.R13;
                uint spWrite0 = sp0 - 20u;
                NTRModern.ARM9.Memory.Write32(spWrite0 + 0u, ctx.R3);
                NTRModern.ARM9.Memory.Write32(spWrite0 + 4u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(spWrite0 + 8u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(spWrite0 + 12u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(spWrite0 + 16u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spWrite0, 5, true);
                ctx.R13 = sp0 - 20u;
                ctx.R13 = ctx.R13 - 4u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x200ABDCu);
                // R6 keeps the constant address across the calls; FUN_02003864 gets R0 = that
                // address, R1 = the slot's address and R2 = 0, and R5 = 0 is the value returned on
                // the paths that return R5.
                ctx.R6 = 0x21166C4u;
                ctx.R1 = ctx.R13;
                uint addLhs = ctx.R6;
                uint zero0 = 0u;
                uint r0_1 = addLhs + zero0;
                ctx.C = r0_1 < addLhs;
                ctx.V = (((addLhs ^ r0_1) & (zero0 ^ r0_1)) & 0x80000000u) != 0;
                ctx.R0 = r0_1;
                ctx.R2 = 0u;
                uint r5_1 = 0u;
                ctx.N = (int)r5_1 < 0;
                ctx.Z = r5_1 == 0u;
                ctx.R5 = r5_1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2003864u, true);
                ctx.R14 = 0x200ABABu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x200ABAAu);
                FUN_02003864(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x200ABAAu)) { return; }
                L_200abaa:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x200ABA0u, 2, thumb: true);
                // A zero result from FUN_02003864 drops the slot and returns R5 at once; any other
                // value goes on to L_200abb4.
                uint cmpLhs = ctx.R0;
                uint cmpRhs = 0u;
                uint cmpRes = cmpLhs - cmpRhs;
                ctx.Z = cmpRes == 0u;
                ctx.C = cmpLhs >= cmpRhs;
                ctx.V = (((cmpLhs ^ cmpRhs) & (cmpLhs ^ cmpRes)) & 0x80000000u) != 0;
                if (!ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x200ABB4u, true); goto L_200abb4; }
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x200ABA0u, 3, thumb: true);
                // Releasing the slot first makes SP point at the five words pushed at entry, which
                // the pop below reads.
                ctx.R13 = ctx.R13 + 4u;
                uint r0_2 = ctx.R5;
                uint zero1 = 0u;
                uint r0_3 = r0_2 + zero1;
                ctx.N = (int)r0_3 < 0;
                ctx.Z = r0_3 == 0u;
                ctx.C = r0_3 < r0_2;
                ctx.V = (((r0_2 ^ r0_3) & (zero1 ^ r0_3)) & 0x80000000u) != 0;
                ctx.R0 = r0_3;
                uint r13_1 = ctx.R13;
                uint spLoad = r13_1;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(spLoad + 0u);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(spLoad + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(spLoad + 8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(spLoad + 12u);
                uint r14_1 = NTRModern.ARM9.Memory.Read32(spLoad + 16u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spLoad, 5, false);
                ctx.R13 = r13_1 + 20u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14_1, (r14_1 & 1u) != 0);
                // The exit rule is the same as in FUN_0200AB40, with 0x200ABB4 and 0x200ABD6 as
                // the in-routine labels.
                if ((r14_1 & ~1u) != _tail0)
                {
                    uint __target = r14_1 & ~1u;
                    switch (__target)
                    {
                        case 0x200ABB4u: goto L_200abb4;
                        case 0x200ABD6u: goto L_200abd6;
                    }
                    // Addresses 0x200AB9A through 0x200ABDF throw: 0x200ABC0 gives 0x26, which is
                    // at most 0x45, while 0x200ABE0 gives 0x46 and is jumped to.
                    if (__target - 0x200AB9Au <= 0x45u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200AB98", 0x200ABB2u, r14_1); }
                    uint __ret = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_1);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __ret, _tail0);
                }
                ctx.WriteCPSR(ctx.CPSR & ~(1u<<5) | (r14_1 & 1u) << 5, 255);
                return;
                L_200abb4:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x200ABA0u, 5, thumb: true);
                // FUN_02003B80 is charged as a jump with thumb false and gets R0 = the word now in
                // the slot and R1 = 2; R4 = 2 is kept for the bit test after the call.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0u);
                ctx.R1 = 2u;
                uint r4_1 = 2u;
                ctx.N = (int)r4_1 < 0;
                ctx.Z = r4_1 == 0u;
                ctx.R4 = r4_1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2003B80u, false);
                ctx.R14 = 0x200ABBFu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x200ABBEu);
                FUN_02003B80(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x200ABBEu)) { return; }
                L_200abbe:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x200ABA0u, 1, thumb: true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x200ABC0u, 4, thumb: true);
                // Reloads the slot word and tests the halfword it points to against R4 << 14; with
                // R4 = 2 the mask is 0x8000, so a halfword of 0x8001 branches to L_200abd6 and
                // 0x0001 falls through.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0u);
                ctx.R0 = ctx.R4 << 14;
                ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 0u);
                uint flag0 = ctx.R0 & ctx.R2;
                ctx.Z = flag0 == 0u;
                if (!ctx.Z) { NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x200ABD6u, true); goto L_200abd6; }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x200ABC0u, 4, thumb: true);
                // With the bit clear, FUN_020038CC gets R0 = the address in R6, R1 = the slot word
                // loaded above and R2 = 1.
                uint r0_4 = ctx.R6;
                uint zero2 = 0u;
                uint r0_5 = r0_4 + zero2;
                ctx.C = r0_5 < r0_4;
                ctx.V = (((r0_4 ^ r0_5) & (zero2 ^ r0_5)) & 0x80000000u) != 0;
                ctx.R0 = r0_5;
                uint r2_1 = 1u;
                ctx.N = (int)r2_1 < 0;
                ctx.Z = r2_1 == 0u;
                ctx.R2 = r2_1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20038CCu, true);
                ctx.R14 = 0x200ABD1u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x200ABD0u);
                FUN_020038CC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x200ABD0u)) { return; }
                L_200abd0:
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x200ABC0u, 3, thumb: true);
                // Drops the slot and returns R5, which is 0 unless a callee changed it.
                ctx.R13 = ctx.R13 + 4u;
                uint r0_6 = ctx.R5;
                uint zero3 = 0u;
                uint r0_7 = r0_6 + zero3;
                ctx.N = (int)r0_7 < 0;
                ctx.Z = r0_7 == 0u;
                ctx.C = r0_7 < r0_6;
                ctx.V = (((r0_6 ^ r0_7) & (zero3 ^ r0_7)) & 0x80000000u) != 0;
                ctx.R0 = r0_7;
                uint r13_2 = ctx.R13;
                uint spLoad2 = r13_2;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(spLoad2 + 0u);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(spLoad2 + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(spLoad2 + 8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(spLoad2 + 12u);
                uint r14_2 = NTRModern.ARM9.Memory.Read32(spLoad2 + 16u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spLoad2, 5, false);
                ctx.R13 = r13_2 + 20u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14_2, (r14_2 & 1u) != 0);
                // The same dispatch as the first exit, reporting 0x200ABD4 as the location on
                // error.
                if ((r14_2 & ~1u) != _tail0)
                {
                    uint __target = r14_2 & ~1u;
                    switch (__target)
                    {
                        case 0x200ABB4u: goto L_200abb4;
                        case 0x200ABD6u: goto L_200abd6;
                    }
                    if (__target - 0x200AB9Au <= 0x45u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200AB98", 0x200ABD4u, r14_2); }
                    uint __ret = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_2);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __ret, _tail0);
                }
                ctx.WriteCPSR(ctx.CPSR & ~(1u<<5) | (r14_2 & 1u) << 5, 255);
                return;
                L_200abd6:
                uint r14_3;
                uint loopTarget;
                do
                {
                    // Bit-set exit: each pass returns R1 in R0, drops the 4-byte slot and pops a
                    // five-word frame; a popped 0x200ABD6 repeats the pass, and 0x200ABB4 goes
                    // back to the FUN_02003B80 call.
                    NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x200ABC0u, 3, thumb: true);
                    uint r1_1 = ctx.R1;
                    uint zero4 = 0u;
                    uint r0_8 = r1_1 + zero4;
                    ctx.N = (int)r0_8 < 0;
                    ctx.Z = r0_8 == 0u;
                    ctx.C = r0_8 < r1_1;
                    ctx.V = (((r1_1 ^ r0_8) & (zero4 ^ r0_8)) & 0x80000000u) != 0;
                    ctx.R0 = r0_8;
                    ctx.R13 = ctx.R13 + 4u;
                    uint r13_3 = ctx.R13;
                    uint spLoad3 = r13_3;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(spLoad3 + 0u);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(spLoad3 + 4u);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(spLoad3 + 8u);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(spLoad3 + 12u);
                    r14_3 = NTRModern.ARM9.Memory.Read32(spLoad3 + 16u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spLoad3, 5, false);
                    ctx.R13 = r13_3 + 20u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14_3, (r14_3 & 1u) != 0);
                    if ((r14_3 & ~1u) == _tail0) { goto L_done; }
                    loopTarget = r14_3 & ~1u;
                    if (loopTarget == 0x200ABB4u) { goto L_200abb4; }
                } while (loopTarget == 0x200ABD6u);
                // Addresses 0x200AB9A through 0x200ABDF throw here too, reported at 0x200ABDA;
                // other targets go through IndirectJump and TailJump.
                if (loopTarget - 0x200AB9Au <= 0x45u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200AB98", 0x200ABDAu, r14_3); }
                uint _ret2 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_3);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _ret2, _tail0);
            // r14_3 is the address from the final loop pass, so its bit 0 sets the Thumb bit on
            // this exit.
            L_done:
                ctx.WriteCPSR(ctx.CPSR & ~(1u<<5) | (r14_3 & 1u) << 5, 255);
            }
        }
    }
}
