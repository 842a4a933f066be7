/*
 * Two routines drive a shared record at 0x0227B4C0. FUN_020D78F0 stores 3 in its word at offset 28
 * and calls the routine whose address sits at offset 52. It passes that result to FUN_0200C3CC and
 * returns 1 when that call gives 2. Otherwise it calls FUN_020D71AC, stores 9 at offset 28 and
 * returns 0. FUN_020D7930 picks FUN_020D71AC or FUN_020D7958 from a halfword and may store the
 * same 9. Both keep emulated registers in ctx, add each step's cost to Scheduler.Cycles, and use
 * pending-resume labels so an unwound call chain can re-enter right after a call.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

public static partial class Funcs
{
    public static partial class Original
    {
        // ARM
        public static void FUN_020D78F0(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D78F0);
            // switch_data keeps the caller's return address with the Thumb bit cleared, so each
            // pop below can tell an ordinary return from a jump elsewhere.
            var switch_data = ctx.R14 & ~1u;
            // When a suspended call chain is being rebuilt, execution skips the prologue and jumps
            // to the label after the interrupted call; the push is not redone, so the frame saved
            // before the unwind must still be on the stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D7902)) goto L_020D7902;
                if (Recomp.TakePendingResume(0x020D790C)) goto L_020D790C;
                if (Recomp.TakePendingResume(0x020D7914)) goto L_020D7914;
                if (Recomp.TakePendingResume(0x020D791C)) goto L_020D791C;
            }
            // Charges fetches for the first block, then lets pending scheduler events run once the
            // cycle count reaches NextEvent, before any register or memory is touched.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d78e0, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d7900, 1, true);
            Recomp.NoteBlock(ctx, 0x020D78F0);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020D78F0);
            // push {r3, r4, r5, lr}
            {
                // Stores R3, R4, R5 and LR at rising addresses below the old SP, as a
                // full-descending push does; with SP 0x02380000 the link value lands at 0x0237FFFC
                // and SP becomes 0x0237FFF0. SequentialSaving lowers the cost of the four
                // back-to-back stores.
                uint r13_old = (uint)ctx.R13;
                uint r13_new = r13_old - 16u;
                Write32(r13_new + 0u, ctx.R3);
                Write32(r13_new + 4u, ctx.R4);
                Write32(r13_new + 8u, ctx.R5);
                Write32(r13_new + 12u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_new, 4, true);
                ctx.R13 = r13_old - 16u;
            }
            // Each constant load is charged as a word read at its literal address; R5 = 36156608
            // (0x0227B4C0) is the record base whose word at offset 28 gets 3 here and 9 on the
            // path that does not return 1.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020d7920);
            ctx.R5 = unchecked((uint)(36156608u));
            ctx.R0 = unchecked((uint)(3u));
            Write32(ctx.R5 + 28u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020d7924);
            // R4 = 36156736 (0x0227B540) is kept in a callee-saved register because it is passed
            // again, as R2, to FUN_0200C3CC.
            ctx.R4 = unchecked((uint)(36156736u));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020d7928);
            // R1 = 0x0227B620 is the second argument of the indirect call, and R2 takes the
            // function address stored at offset 52 of the record.
            ctx.R1 = unchecked((uint)(36156960u));
            uint newRn_0;
            ctx.R2 = unchecked((uint)(Word(ctx.R5 + 52u)));
            // adds r0, r4, #0
            {
                // Copies R4 into R0 with flags; adding zero never carries or overflows, so C and V
                // end false while N and Z follow R4 (both false for 0x0227B540).
                uint _a = ((uint)(ctx.R4));
                uint _b = 0u;
                newRn_0 = unchecked(_a + _b);
                ctx.N = (int)(newRn_0) < 0;
                ctx.Z = newRn_0 == 0;
                ctx.C = (uint)(unchecked((uint)newRn_0)) < (uint)unchecked((uint)_a);
                ctx.V = (int)(unchecked((_a ^ newRn_0) & (_b ^ newRn_0))) < 0;
                unchecked { ctx.R0 = newRn_0; }
            }
            // The callee is found from its address at run time, so JumpCycles is told whether bit
            // 0 of the stored word is set; the return address 0x020D7903 has bit 0 set for a Thumb
            // return to L_020D7902.
            uint target_0 = ctx.R2;
            ctx.R14 = unchecked((uint)(0x020d7903U));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target_0, (target_0 & 1) != 0);
            ctx.R14 = unchecked((uint)(0x020d7903U));
            Recomp.LookupFunc(target_0)(ctx);
            // If an unwind is in progress and TryResumeAt does not accept this address, the method
            // returns at once without popping, leaving its frame for a later resume.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7902)) return;
        L_020D7902:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d7900, 5, true);
            // The indirect call's result moves to R1; R0 becomes 34437425, which is 0x020D7931,
            // the address of FUN_020D7930 with bit 0 set, and R2 again gets 0x0227B540.
            ctx.R1 = unchecked((uint)(ctx.R0));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020d792c);
            ctx.R0 = unchecked((uint)(34437425u));
            uint newRn_1;
            // adds r2, r4, #0
            {
                uint _a = ((uint)(ctx.R4));
                uint _b = 0u;
                newRn_1 = unchecked(_a + _b);
                ctx.N = (int)(newRn_1) < 0;
                ctx.Z = newRn_1 == 0;
                ctx.C = (uint)(unchecked((uint)newRn_1)) < (uint)unchecked((uint)_a);
                ctx.V = (int)(unchecked((_a ^ newRn_1) & (_b ^ newRn_1))) < 0;
                unchecked { ctx.R2 = newRn_1; }
            }
            // Direct calls are bracketed by PushActiveCall and PopActiveCall with their return
            // point, unlike the lookup call above.
            const uint target_1 = 0x0200c3cc;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target_1, true);
            ctx.R14 = unchecked((uint)(0x020d790dU));
            Recomp.PushActiveCall(0x020d790c);
            Funcs.FUN_0200C3CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D790C)) return;
        L_020D790C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d7900, 2, true);
            // Only a result of exactly 2 from FUN_0200C3CC takes the branch to L_020D791C; any
            // other value, such as 0 or 3, goes on to FUN_020D71AC.
            uint _cmp_lhs_0 = ((uint)(ctx.R0));
            uint _cmp_rhs_0 = unchecked((uint)(2u));
            uint _cmp_res_0 = unchecked(_cmp_lhs_0 - _cmp_rhs_0);
            ctx.N = (int)(_cmp_res_0) < 0;
            ctx.Z = _cmp_res_0 == 0;
            ctx.C = _cmp_lhs_0 >= _cmp_rhs_0;
            ctx.V = (int)((_cmp_lhs_0 ^ _cmp_rhs_0) & (_cmp_lhs_0 ^ _cmp_res_0)) < 0;
            // beq 0x020d791c
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d791c, true);
                goto L_020D791C;

            }
            
            // FUN_020D71AC receives the FUN_0200C3CC result still in R0, since nothing has changed
            // R0 since the compare.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d7900, 2, true);
            const uint target_2 = 0x020d71ac;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target_2, true);
            ctx.R14 = unchecked((uint)(0x020d7915U));
            Recomp.PushActiveCall(0x020d7914);
            Funcs.FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7914)) return;
        L_020D7914:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d7900, 4, true);
            ctx.R0 = unchecked((uint)(9u));
            Write32(ctx.R5 + 28u, ctx.R0);
            uint _imm_1 = 0u;
            ctx.N = (int)(_imm_1) < 0;
            ctx.Z = _imm_1 == 0;
            unchecked { ctx.R0 = _imm_1; }
            // pop {r3, r4, r5, pc}
            {
                // Restores R3 to R5 and reads the saved link value; when it matches switch_data,
                // the method returns to its caller after the CPSR update.
                uint r13_old = (uint)ctx.R13;
                uint r13_pop = r13_old + 0u;
                unchecked { ctx.R3 = (uint)Read32(r13_pop + 0u); }
                unchecked { ctx.R4 = (uint)Read32(r13_pop + 4u); }
                unchecked { ctx.R5 = (uint)Read32(r13_pop + 8u); }
                uint tmp_2 = (uint)Read32(r13_pop + 12u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_pop, 4, false);
                ctx.R13 = r13_old + 16u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)(tmp_2), (tmp_2 & 1) != 0);
                if ((tmp_2 & ~1u) != switch_data)
                {
                    // A different target is resolved here: the two local labels are entered
                    // directly; a labelless address inside this method, 0x020D78F2 to 0x020D792F,
                    // throws JumpError; any other address runs through IndirectJump, then TailJump
                    // with the R14 held at that point. For example, a popped 0x020D7903 clears to
                    // 0x020D7902 and resumes at L_020D7902.
                    switch (tmp_2 & ~1u)
                    {
                        case 0x020d7902: goto L_020D7902;
                        case 0x020d791c: goto L_020D791C;
                        default:
                        {
                            if ((unchecked(tmp_2 & ~1u) >= 0x020d78f2) && (unchecked(tmp_2 & ~1u) <= 0x020d792f))
                            {
                                throw Recomp.JumpError("FUN_020D78F0", 0x020D791A, (uint)(tmp_2));
                            }
                            uint ctx_r14_tailcall = ctx.R14;
                            Recomp.IndirectJump(ctx, (uint)(tmp_2));
                            Recomp.TailJump(ctx, ctx_r14_tailcall, switch_data);
                            break;
                        }
                    }
                }
                // Bit 5 of CPSR takes bit 0 of the return address, and every other bit is kept.
                ctx.WriteCPSR((ctx.CPSR & ~((uint)1u << 5)) | ((tmp_2 & 1u) << 5), 0xFF);
            }
            return;
        // Reached from the compare when FUN_0200C3CC returned 2: R0 = 1 is returned, and offset 28
        // keeps the 3 stored on entry.
        L_020D791C:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d7900, 2, true);
            uint _imm_0 = unchecked((uint)(1u));
            ctx.N = (int)(_imm_0) < 0;
            ctx.Z = _imm_0 == 0;
            unchecked { ctx.R0 = _imm_0; }
            // pop {r3, r4, r5, pc}
            {
                // Same return sequence as above, except that its JumpError names 0x020D791E as the
                // source.
                uint r13_old_0 = (uint)ctx.R13;
                uint r13_pop_0 = r13_old_0 + 0u;
                unchecked { ctx.R3 = (uint)Read32(r13_pop_0 + 0u); }
                unchecked { ctx.R4 = (uint)Read32(r13_pop_0 + 4u); }
                unchecked { ctx.R5 = (uint)Read32(r13_pop_0 + 8u); }
                uint tmp_0 = (uint)Read32(r13_pop_0 + 12u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_pop_0, 4, false);
                ctx.R13 = r13_old_0 + 16u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)(tmp_0), (tmp_0 & 1) != 0);
                if ((tmp_0 & ~1u) != switch_data)
                {
                    switch (tmp_0 & ~1u)
                    {
                        case 0x020d7902: goto L_020D7902;
                        case 0x020d791c: goto L_020D791C;
                        default:
                        {
                            if ((unchecked(tmp_0 & ~1u) >= 0x020d78f2) && (unchecked(tmp_0 & ~1u) <= 0x020d792f))
                            {
                                throw Recomp.JumpError("FUN_020D78F0", 0x020D791E, (uint)(tmp_0));
                            }
                            uint ctx_r14_tailcall_5 = ctx.R14;
                            Recomp.IndirectJump(ctx, (uint)(tmp_0));
                            Recomp.TailJump(ctx, ctx_r14_tailcall_5, switch_data);
                            break;
                        }
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~((uint)1u << 5)) | ((tmp_0 & 1u) << 5), 0xFF);
            }
        }

        // ARM
        public static void FUN_020D7930(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D7930);
            // Holds the caller's return address for the pops below; pending resumes may enter
            // after either call or at the two branch targets.
            var switch_data = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D793C)) goto L_020D793C;
                if (Recomp.TakePendingResume(0x020D7944)) goto L_020D7944;
                if (Recomp.TakePendingResume(0x020D7948)) goto L_020D7948;
                if (Recomp.TakePendingResume(0x020D7952)) goto L_020D7952;
            }
            // Charges the entry fetches and runs due scheduler events before the push.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d7920, 4, true);
            Recomp.NoteBlock(ctx, 0x020D7930);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020D7930);
            // push {r3, lr}
            {
                // Two-register push: R3 goes at the new SP and LR just above it, and SP drops by
                // 8.
                uint r13_old = (uint)ctx.R13;
                uint r13_new = r13_old - 8u;
                Write32(r13_new + 0u, ctx.R3);
                Write32(r13_new + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_new, 2, true);
                ctx.R13 = r13_old - 8u;
            }
            // R0 is used as a pointer and replaced by the zero-extended 16-bit value at R0+2, so
            // the compare tests only that halfword; 0x0000 goes to L_020D7944, while 0x0001 calls
            // FUN_020D71AC with R0 = 1.
            ctx.R0 = unchecked((uint)(Halfword(ctx.R0 + 2u)));
            uint _cmp_lhs_0 = ((uint)(ctx.R0));
            uint _cmp_rhs_0 = unchecked((uint)(0u));
            uint _cmp_res_0 = unchecked(_cmp_lhs_0 - _cmp_rhs_0);
            ctx.N = (int)(_cmp_res_0) < 0;
            ctx.Z = _cmp_res_0 == 0;
            ctx.C = _cmp_lhs_0 >= _cmp_rhs_0;
            ctx.V = (int)((_cmp_lhs_0 ^ _cmp_rhs_0) & (_cmp_lhs_0 ^ _cmp_res_0)) < 0;
            // beq 0x020d7944
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d7944, true);
                goto L_020D7944;

            }
            
            // For a nonzero halfword, FUN_020D71AC receives the halfword in R0, and its return
            // value is not used afterwards.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d7920, 2, true);
            const uint target_0 = 0x020d71ac;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target_0, true);
            ctx.R14 = unchecked((uint)(0x020d793dU));
            Recomp.PushActiveCall(0x020d793c);
            Funcs.FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D793C)) return;
        L_020D793C:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d7920, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d7940, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020d7954);
            ctx.R0 = unchecked((uint)(36156608u));
            uint _imm_1 = ((uint)(unchecked((uint)(9u))));
            ctx.N = (int)(_imm_1) < 0;
            ctx.Z = _imm_1 == 0;
            unchecked { ctx.R1 = _imm_1; }
            Write32(ctx.R0 + 28u, ctx.R1);
            // pop {r3, pc}
            {
                // Restores R3 and reads the saved link value; a match with switch_data is a plain
                // return.
                uint r13_old = (uint)ctx.R13;
                uint r13_pop = r13_old + 0u;
                unchecked { ctx.R3 = (uint)Read32(r13_pop + 0u); }
                uint tmp_1 = (uint)Read32(r13_pop + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_pop, 2, false);
                ctx.R13 = r13_old + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)(tmp_1), (tmp_1 & 1) != 0);
                if ((tmp_1 & ~1u) != switch_data)
                {
                    // Unknown targets inside 0x020D7932 to 0x020D7957 throw JumpError, and targets
                    // outside that range go through IndirectJump and TailJump.
                    switch (tmp_1 & ~1u)
                    {
                        case 0x020d7944: goto L_020D7944;
                        case 0x020d7952: goto L_020D7952;
                        default:
                        {
                            if ((unchecked(tmp_1 & ~1u) >= 0x020d7932) && (unchecked(tmp_1 & ~1u) <= 0x020d7957))
                            {
                                throw Recomp.JumpError("FUN_020D7930", 0x020D7942, (uint)(tmp_1));
                            }
                            uint ctx_r14_tailcall = ctx.R14;
                            Recomp.IndirectJump(ctx, (uint)(tmp_1));
                            Recomp.TailJump(ctx, ctx_r14_tailcall, switch_data);
                            break;
                        }
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~((uint)1u << 5)) | ((tmp_1 & 1u) << 5), 0xFF);
            }
            return;
        // For a zero halfword, FUN_020D7958 is called with R0 = 0, because R0 still holds that
        // halfword.
        L_020D7944:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d7940, 2, true);
            const uint target_1 = 0x020d7958;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target_1, true);
            ctx.R14 = unchecked((uint)(0x020d7949U));
            Recomp.PushActiveCall(0x020d7948);
            Funcs.FUN_020D7958(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7948)) return;
        L_020D7948:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d7940, 2, true);
            // A nonzero result from FUN_020D7958 branches straight to the return and is passed
            // back in R0. On zero, the else path loads 0x0227B4C0 into R0, stores 9 at offset 28
            // and falls through, so the caller gets the record address; for example, a result of 5
            // returns 5 and leaves offset 28 untouched.
            uint _cmp_lhs_1 = ((uint)(ctx.R0));
            uint _cmp_rhs_1 = unchecked((uint)(0u));
            uint _cmp_res_1 = unchecked(_cmp_lhs_1 - _cmp_rhs_1);
            ctx.N = (int)(_cmp_res_1) < 0;
            ctx.Z = _cmp_res_1 == 0;
            ctx.C = _cmp_lhs_1 >= _cmp_rhs_1;
            ctx.V = (int)((_cmp_lhs_1 ^ _cmp_rhs_1) & (_cmp_lhs_1 ^ _cmp_res_1)) < 0;
            // bne 0x020d7952
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020d7952, true);
            }
            else
            {
                
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d7940, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020d7954);
                ctx.R0 = unchecked((uint)(36156608u));
                uint _imm_2 = ((uint)(unchecked((uint)(9u))));
                ctx.N = (int)(_imm_2) < 0;
                ctx.Z = _imm_2 == 0;
                unchecked { ctx.R1 = _imm_2; }
                Write32(ctx.R0 + 28u, ctx.R1);
            }
        // Shared epilogue for both outcomes of the FUN_020D7958 check; the extra cycle added with
        // the fetch is charged on both paths.
        L_020D7952:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020d7940, 1, true);
            // pop {r3, pc}
            {
                // Same pop as the earlier return, but its JumpError names 0x020D7952 as the
                // source.
                uint r13_old_0 = (uint)ctx.R13;
                uint r13_pop_0 = r13_old_0 + 0u;
                unchecked { ctx.R3 = (uint)Read32(r13_pop_0 + 0u); }
                uint tmp_0 = (uint)Read32(r13_pop_0 + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_pop_0, 2, false);
                ctx.R13 = r13_old_0 + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)(tmp_0), (tmp_0 & 1) != 0);
                if ((tmp_0 & ~1u) != switch_data)
                {
                    switch (tmp_0 & ~1u)
                    {
                        case 0x020d7944: goto L_020D7944;
                        case 0x020d7952: goto L_020D7952;
                        default:
                        {
                            if ((unchecked(tmp_0 & ~1u) >= 0x020d7932) && (unchecked(tmp_0 & ~1u) <= 0x020d7957))
                            {
                                throw Recomp.JumpError("FUN_020D7930", 0x020D7952, (uint)(tmp_0));
                            }
                            uint ctx_r14_tailcall_4 = ctx.R14;
                            Recomp.IndirectJump(ctx, (uint)(tmp_0));
                            Recomp.TailJump(ctx, ctx_r14_tailcall_4, switch_data);
                            break;
                        }
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & ~((uint)1u << 5)) | ((tmp_0 & 1u) << 5), 0xFF);
            }
        }
    }

}
