/*
 * Two Thumb routines run against an emulated ARM9 register context. Each saves R3–R7 and LR in a
 * 24-byte frame, works on a record whose address arrives in R0, and restores the frame before
 * leaving through the popped address. Both use the same record layout: a word at offset 8, passed
 * with R1 = 1 to FUN_02006450; a flag word at offset 12, whose bits 0x1, 0x4 and 0x40 steer
 * control and whose bits 8–15 go to FUN_02006234; and a block at offset 24. When FUN_02006450
 * yields a nonzero value, FUN_020065B8 passes it in R0 to FUN_02006564, which walks further
 * records in a loop. Each call site records a resume address so a callee that unwinds can re-enter
 * its caller mid-body, and the scheduler's cycle counter grows with each fetch group, branch and
 * memory burst.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Walks a chain of records starting at the one in R0, and returns at once when R0 is
            /// 0. Each pass sets bit 0x40 in the record's flag word between FUN_02004984 and
            /// FUN_02004998. If bit 0x4 is also set, it calls FUN_02003494 on the block at offset
            /// 24 and stops. Otherwise the flag byte from bits 8–15 goes to FUN_02006234, and a
            /// result of 0x100 ends the walk. FUN_02006450(R6, 1) then supplies the next record,
            /// and the loop repeats while that record is nonzero.
            /// </summary>
            public static void FUN_02006564(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x02006564u);
                // The caller's return target with the Thumb bit cleared; the epilogue compares the
                // popped PC against it to choose between a plain return and an indirect jump.
                var return_addr = ctx.R14 & 0xFFFFFFFEu;
                // When a run is being resumed inside this method, control jumps straight to the
                // recorded label and skips the prologue and every step before that label; the
                // checks run in listed order and the first address TakePendingResume accepts wins.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200656Eu)) goto r0200656e;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006572u)) goto r02006572;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006588u)) goto r02006588;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200658Au)) goto r0200658a;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006590u)) goto r02006590;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020065A2u)) goto r020065a2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020065B2u)) goto r020065b2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020065B6u)) goto r020065b6;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006560u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02006564u);
                // Due scheduler events are serviced at the entry block before any register is
                // saved.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02006564u);
                // Emulates a push of R3–R7 and LR: six words stored upward from SP − 24, so the
                // saved LR lands in the highest slot and the pop at the exit reads them back in
                // the same order.
                var sp_0 = ctx.R13;
                var address_0 = sp_0 - 24u;
                NTRModern.ARM9.Memory.Write32(address_0, ctx.R3);
                NTRModern.ARM9.Memory.Write32(address_0 + 4u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(address_0 + 8u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(address_0 + 12u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(address_0 + 16u, ctx.R7);
                NTRModern.ARM9.Memory.Write32(address_0 + 20u, ctx.R14);
                // Subtracts the saving the timing model grants for a sequential six-word burst
                // starting at the frame address.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address_0, 6, true);
                var sp_1 = sp_0 - 24u;
                ctx.R13 = sp_1;
                // Adding 0 is a flag-setting register move: N and Z reflect R0, while C and V
                // always come out false because the sum equals the operand. For example, R0 =
                // 0x80000000 gives N true and Z false.
                var lhs_1 = ctx.R0;
                var rhs_1 = 0u;
                var res_1 = lhs_1 + rhs_1;
                ctx.N = (int)res_1 < 0;
                ctx.Z = res_1 == 0;
                ctx.C = res_1 < lhs_1;
                ctx.V = (int)((lhs_1 ^ res_1) & (rhs_1 ^ res_1)) < 0;
                ctx.R5 = res_1;
                // R6 holds the word at offset 8 of the first record for the whole loop and is the
                // first argument to FUN_02006450 on every pass; it is never reloaded.
                ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8u);
                // A zero record address skips the loop and goes straight to the epilogue, so
                // neither FUN_02004984 nor FUN_02004998 runs.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020065B6u, true);
                    goto r020065b6;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006560u, 1, true);
                // Mask 0x4, kept in R7 for the flag test after the 0x40 update; a move of an
                // immediate updates only N and Z.
                var imm_1 = 4u;
                ctx.N = (int)imm_1 < 0;
                ctx.Z = imm_1 == 0;
                ctx.R7 = imm_1;
                // Loop head, re-entered from the bottom whenever FUN_02006450 returns a nonzero
                // record; events are serviced here on each pass.
                r0200656e:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006560u, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0200656Eu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0200656Eu);
                // The false argument marks the callee as ARM code, which matches the epilogue:
                // there, the same argument position carries bit 0 of the target.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004984u, false);
                // LR gets the return point with bit 0 set, so a return through it resumes in Thumb
                // state at 0x02006572; PushActiveCall records that same address so an unwind can
                // locate this call.
                ctx.R14 = 0x02006573u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02006572u);
                Funcs.FUN_02004984(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee left the context unwinding, either the unwinder picks this call's
                // return point and execution continues there, or the method returns at once
                // without its epilogue, leaving SP and the saved words as they are.
                if (LibRecomp.ARM9.Recomp.IsUnwinding)
                {
                    if (LibRecomp.ARM9.Recomp.TryResumeAt(0x02006572u))
                        goto r02006572;
                    return;
                }
                r02006572:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006560u, 7, true);
                // R4 keeps FUN_02004984's result until it is handed to FUN_02004998 at 0x0200658A.
                ctx.R4 = ctx.R0;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 12u);
                ctx.R0 = 0x40;
                // ORs 0x40 into the flag word at offset 12 and stores it back. With a flag word of
                // 0x00001205 the stored value is 0x00001245; its bit 0x4 is set, so the test below
                // falls through to the offset-24 call.
                var rd_1 = ctx.R0 |= ctx.R1;
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 12u, rd_1);
                // Only Z is consulted: it is set when bit 0x4 of the updated word is clear, and
                // that skips FUN_02003494 and keeps R5 as the current record.
                ctx.Z = (rd_1 & ctx.R7) == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200658Au, true);
                    goto r0200658a;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006580u, 4, true);
                // R5 now points at the block at offset 24 and is passed in R0; R5 is cleared after
                // the call, so the walk ends once FUN_02004998 has run.
                var r5_2 = ctx.R5 += 24u;
                var lhs_2 = r5_2;
                var rhs_2 = 0u;
                var res_2 = lhs_2 + rhs_2;
                ctx.N = (int)res_2 < 0;
                ctx.Z = res_2 == 0;
                ctx.C = res_2 < lhs_2;
                ctx.V = (int)((lhs_2 ^ res_2) & (rhs_2 ^ res_2)) < 0;
                ctx.R0 = res_2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02003494u, true);
                ctx.R14 = 0x02006589u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02006588u);
                Funcs.FUN_02003494(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding)
                {
                    if (LibRecomp.ARM9.Recomp.TryResumeAt(0x02006588u))
                        goto r02006588;
                    return;
                }
                r02006588:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006580u, 1, true);
                // Zeroing R5 makes the test at 0x02006590 leave through the epilogue.
                ctx.R5 = 0;
                r0200658a:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006580u, 3, true);
                // Join point for both paths: R0 = R4 hands FUN_02004984's saved result to
                // FUN_02004998, whether or not the offset-24 call ran.
                var lhs_3 = ctx.R4;
                var rhs_3 = 0u;
                var res_3 = lhs_3 + rhs_3;
                ctx.N = (int)res_3 < 0;
                ctx.Z = res_3 == 0;
                ctx.C = res_3 < lhs_3;
                ctx.V = (int)((lhs_3 ^ res_3) & (rhs_3 ^ res_3)) < 0;
                ctx.R0 = res_3;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004998u, false);
                ctx.R14 = 0x02006591u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02006590u);
                Funcs.FUN_02004998(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding)
                {
                    if (LibRecomp.ARM9.Recomp.TryResumeAt(0x02006590u))
                        goto r02006590;
                    return;
                }
                r02006590:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006580u, 2, true);
                // Compares R5 with 0; zero means the bit-0x4 path ran, so the walk ends here.
                var lhs_4 = ctx.R5;
                var rhs_4 = 0u;
                var res_4 = lhs_4 - rhs_4;
                ctx.N = (int)res_4 < 0;
                ctx.Z = res_4 == 0;
                ctx.C = lhs_4 >= rhs_4;
                ctx.V = (int)((lhs_4 ^ rhs_4) & (lhs_4 ^ res_4)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020065B6u, true);
                    goto r020065b6;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006580u, 6, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020065A0u, 1, true);
                // Prepares FUN_02006234(record, flag byte). The move sets all four flags, but the
                // shifts that follow overwrite N, Z and C, so only V from the move is kept.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 12u);
                var lhs_5 = ctx.R5;
                var rhs_5 = 0u;
                var res_5 = lhs_5 + rhs_5;
                ctx.V = (int)((lhs_5 ^ res_5) & (rhs_5 ^ res_5)) < 0;
                ctx.R0 = res_5;
                // LSR 8, LSL 24, LSR 24 isolates bits 8–15 of the flag word. For 0x0000AB12 this
                // gives 0xAB, then 0xAB000000, then 0xAB.
                ctx.R1 >>= 8;
                ctx.R1 <<= 24;
                var rd_2 = ctx.R1 >> 24;
                ctx.N = (int)rd_2 < 0;
                ctx.Z = rd_2 == 0;
                // Carry is the last bit shifted out by the final LSR 24, which is bit 23 of the
                // intermediate value; for 0xAB000000 that bit is 0.
                ctx.C = (ctx.R1 & 0x800000u) != 0;
                ctx.R1 = rd_2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006234u, true);
                ctx.R14 = 0x020065A3u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020065A2u);
                Funcs.FUN_02006234(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding)
                {
                    if (LibRecomp.ARM9.Recomp.TryResumeAt(0x020065A2u))
                        goto r020065a2;
                    return;
                }
                r020065a2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020065A0u, 4, true);
                // Builds 0x100 as 1 shifted left by 8 and compares FUN_02006234's result with it;
                // equality ends the walk.
                ctx.R1 = 1;
                ctx.R1 <<= 8;
                var lhs_6 = ctx.R0;
                var rhs_6 = ctx.R1;
                var res_6 = lhs_6 - rhs_6;
                ctx.N = (int)res_6 < 0;
                ctx.Z = res_6 == 0;
                ctx.C = lhs_6 >= rhs_6;
                ctx.V = (int)((lhs_6 ^ rhs_6) & (lhs_6 ^ res_6)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020065B6u, true);
                    goto r020065b6;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020065A0u, 4, true);
                // R0 = R6 and R1 = 1 for FUN_02006450. The immediate move sets only N and Z, so C
                // and V keep the false values from the register move.
                var lhs_7 = ctx.R6;
                var rhs_7 = 0u;
                var res_7 = lhs_7 + rhs_7;
                ctx.C = res_7 < lhs_7;
                ctx.V = (int)((lhs_7 ^ res_7) & (rhs_7 ^ res_7)) < 0;
                ctx.R0 = res_7;
                var imm_2 = 1u;
                ctx.N = (int)imm_2 < 0;
                ctx.Z = imm_2 == 0;
                ctx.R1 = imm_2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006450u, true);
                ctx.R14 = 0x020065B3u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020065B2u);
                Funcs.FUN_02006450(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding)
                {
                    if (LibRecomp.ARM9.Recomp.TryResumeAt(0x020065B2u))
                        goto r020065b2;
                    return;
                }
                r020065b2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020065A0u, 2, true);
                var lhs_8 = ctx.R0;
                var rhs_8 = 0u;
                var res_8 = lhs_8 + rhs_8;
                ctx.N = (int)res_8 < 0;
                ctx.Z = res_8 == 0;
                ctx.C = res_8 < lhs_8;
                ctx.V = (int)((lhs_8 ^ res_8) & (rhs_8 ^ res_8)) < 0;
                // The returned value becomes the next record in R5; a nonzero value loops back to
                // 0x0200656E, and zero falls into the epilogue.
                ctx.R5 = res_8;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200656Eu, true);
                    goto r0200656e;
                }
                // Shared exit, reached from the zero-record check, the R5 == 0 test, the 0x100
                // match and a zero from FUN_02006450.
                r020065b6:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020065A0u, 1, true);
                // One extra cycle is charged before the pop, on top of the fetch group.
                NTRModern.ARM9.Scheduler.Cycles += 1L;
                var r13_1 = ctx.R13;
                var address_1 = r13_1;
                // Emulates a pop of R3–R7 and PC from the prologue's frame; the popped PC goes
                // into rt_1 rather than a register, so its target and Thumb bit can be examined.
                ctx.R3 = NTRModern.ARM9.Memory.Read32(address_1);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(address_1 + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(address_1 + 8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(address_1 + 12u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(address_1 + 16u);
                var rt_1 = NTRModern.ARM9.Memory.Read32(address_1 + 20u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address_1, 6, false);
                var sp_2 = r13_1 + 24u;
                ctx.R13 = sp_2;
                // The branch cost takes bit 0 of the popped value as the Thumb flag, the same
                // convention the calls above use.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(rt_1, (rt_1 & 1) != 0);
                // A popped address equal to the caller's own return target ends the method
                // normally through return_label.
                if ((rt_1 & ~1u) == return_addr)
                    goto return_label;
                // A popped address equal to one of this method's labels continues inside the
                // method instead of leaving it.
                switch (rt_1 & ~1u)
                {
                    case 0x0200656Eu: goto r0200656e;
                    case 0x0200658Au: goto r0200658a;
                    case 0x020065B6u: goto r020065b6;
                }
                // Any other address inside the body, from 0x02006566 to 0x020065B7, has no label
                // to go to and raises JumpError; the entry address itself falls outside this
                // range.
                if ((rt_1 & ~1u) >= 0x02006566u && (rt_1 & ~1u) < 0x020065B8u)
                    throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_02006564), 0x020065B6u, rt_1);
                // Addresses outside the method are passed to IndirectJump, with the current LR
                // kept in lr_1. TailJump then gets that LR and the original return target, and
                // control falls through to return_label.
                var lr_1 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, rt_1);
                LibRecomp.ARM9.Recomp.TailJump(ctx, lr_1, return_addr);
                // Only CPSR bit 5, the Thumb state bit, changes, and it is copied from bit 0 of
                // the popped return address. For example, 0x02006573 sets it.
                return_label:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((rt_1 & 1) << 5), 255);
            }
            /// <summary>
            /// Takes a record in R0 and waits on its flag word between FUN_02004984 and
            /// FUN_02004998: while bit 0x40 is clear and bit 0x1 is set, it keeps calling
            /// FUN_02003460 on the block at offset 24. If bit 0x40 is set after FUN_02004998,
            /// FUN_02006234 gets the flag byte from bits 8–15, and its result goes to FUN_0200618C
            /// along with the record. FUN_02006450(word at offset 8, 1) is then called, and any
            /// nonzero result is passed in R0 to FUN_02006564.
            /// </summary>
            public static void FUN_020065B8(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020065B8u);
                var return_addr = ctx.R14 & 0xFFFFFFFEu;
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    // The resume table lists every call's return point plus the loop labels, so a
                    // resumed run re-enters at the matching spot.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020065C0u)) goto r020065c0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020065CCu)) goto r020065cc;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020065D2u)) goto r020065d2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020065E0u)) goto r020065e0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020065E6u)) goto r020065e6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020065FEu)) goto r020065fe;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006606u)) goto r02006606;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0200660Eu)) goto r0200660e;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02006616u)) goto r02006616;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020065A0u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020065B8u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020065B8u);
                var sp_0 = ctx.R13;
                var address_0 = sp_0 - 24u;
                NTRModern.ARM9.Memory.Write32(address_0, ctx.R3);
                NTRModern.ARM9.Memory.Write32(address_0 + 4u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(address_0 + 8u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(address_0 + 12u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(address_0 + 16u, ctx.R7);
                NTRModern.ARM9.Memory.Write32(address_0 + 20u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address_0, 6, true);
                var sp_1 = sp_0 - 24u;
                ctx.R13 = sp_1;
                var lhs_1 = ctx.R0;
                var rhs_1 = 0u;
                var res_1 = lhs_1 + rhs_1;
                ctx.N = (int)res_1 < 0;
                ctx.Z = res_1 == 0;
                ctx.C = res_1 < lhs_1;
                ctx.V = (int)((lhs_1 ^ res_1) & (rhs_1 ^ res_1)) < 0;
                // R5 keeps the record for the whole method.
                ctx.R5 = res_1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004984u, false);
                ctx.R14 = 0x020065C1u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020065C0u);
                Funcs.FUN_02004984(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding)
                {
                    if (LibRecomp.ARM9.Recomp.TryResumeAt(0x020065C0u))
                        goto r020065c0;
                    return;
                }
                r020065c0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020065C0u, 6, true);
                ctx.R4 = ctx.R5;
                // Stores FUN_02004984's result in the stack slot that holds the saved R3. It is
                // read back for FUN_02004998, and R3 receives this value at the exit pop instead
                // of the caller's R3.
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                // R4 = record + 24, the block passed to FUN_02003460 on each wait pass; R7 = 1 and
                // R6 = 0x40 are the two flag masks tested below.
                ctx.R4 += 24u;
                ctx.R7 = 1;
                ctx.R6 = 0x40;
                // Enters the wait loop at its test rather than its body, so FUN_02003460 runs only
                // after the flags have been checked once.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020065D2u, true);
                goto r020065d2;
                // Loop body: services due events on each pass, then calls FUN_02003460 with the
                // offset-24 block and falls back into the flag test.
                r020065cc:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020065C0u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020065CCu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020065CCu);
                var lhs_2 = ctx.R4;
                var rhs_2 = 0u;
                var res_2 = lhs_2 + rhs_2;
                ctx.N = (int)res_2 < 0;
                ctx.Z = res_2 == 0;
                ctx.C = res_2 < lhs_2;
                ctx.V = (int)((lhs_2 ^ res_2) & (rhs_2 ^ res_2)) < 0;
                ctx.R0 = res_2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02003460u, true);
                ctx.R14 = 0x020065D3u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020065D2u);
                Funcs.FUN_02003460(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding)
                {
                    if (LibRecomp.ARM9.Recomp.TryResumeAt(0x020065D2u))
                        goto r020065d2;
                    return;
                }
                r020065d2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020065C0u, 4, true);
                // Reloads the flag word on each pass, so changes made between passes are seen. The
                // move to R0 clears C and V, and the TST then sets N and Z from flags & 0x40.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 12u);
                var lhs_3 = ctx.R1;
                var rhs_3 = 0u;
                var res_3 = lhs_3 + rhs_3;
                ctx.C = res_3 < lhs_3;
                ctx.V = (int)((lhs_3 ^ res_3) & (rhs_3 ^ res_3)) < 0;
                ctx.R0 = res_3;
                ctx.N = (int)(ctx.R0 & ctx.R6) < 0;
                ctx.Z = (ctx.R0 & ctx.R6) == 0;
                // Bit 0x40 set ends the wait. Otherwise bit 0x1 decides, and a set bit calls
                // FUN_02003460 again. For example, flags 0x41 exit at once, 0x01 keeps looping,
                // and 0x00 also exits.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020065E0u, true);
                    goto r020065e0;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020065C0u, 3, true);
                var r1_1 = ctx.R1;
                var rhs_4 = 0u;
                var res_4 = r1_1 + rhs_4;
                ctx.C = res_4 < r1_1;
                ctx.V = (int)((r1_1 ^ res_4) & (rhs_4 ^ res_4)) < 0;
                ctx.R0 = res_4;
                ctx.N = (int)(ctx.R0 & ctx.R7) < 0;
                ctx.Z = (ctx.R0 & ctx.R7) == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020065CCu, true);
                    goto r020065cc;
                }
                r020065e0:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020065E0u, 3, true);
                // Reads back FUN_02004984's result from the slot written at 0x020065C0 and passes
                // it to FUN_02004998.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004998u, false);
                ctx.R14 = 0x020065E7u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020065E6u);
                Funcs.FUN_02004998(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding)
                {
                    if (LibRecomp.ARM9.Recomp.TryResumeAt(0x020065E6u))
                        goto r020065e6;
                    return;
                }
                r020065e6:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020065E0u, 4, true);
                // After FUN_02004998 the flag word is read again, and a clear bit 0x40 skips all
                // remaining work and returns.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 12u);
                ctx.R0 = 0x40;
                ctx.N = (int)(ctx.R0 & ctx.R1) < 0;
                ctx.Z = (ctx.R0 & ctx.R1) == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006616u, true);
                    goto r02006616;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020065E0u, 8, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 12u);
                // R4 now holds the word at offset 8 instead of the offset-24 block, which is not
                // used again; it becomes the first argument to FUN_02006450.
                ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 8u);
                // Same bits 8–15 extraction as in FUN_02006564, with carry from bit 23 of the
                // shifted value; only V survives from moving the record into R0.
                ctx.R1 >>= 8;
                ctx.R1 <<= 24;
                var lhs_4 = ctx.R5;
                var rhs_5 = 0u;
                var res_5 = lhs_4 + rhs_5;
                ctx.V = (int)((lhs_4 ^ res_5) & (rhs_5 ^ res_5)) < 0;
                ctx.R0 = res_5;
                var rd_1 = ctx.R1 >> 24;
                ctx.N = (int)rd_1 < 0;
                ctx.Z = rd_1 == 0;
                ctx.C = (ctx.R1 & 0x800000u) != 0;
                ctx.R1 = rd_1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006234u, true);
                ctx.R14 = 0x020065FFu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020065FEu);
                Funcs.FUN_02006234(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding)
                {
                    if (LibRecomp.ARM9.Recomp.TryResumeAt(0x020065FEu))
                        goto r020065fe;
                    return;
                }
                r020065fe:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020065E0u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006600u, 3, true);
                // FUN_02006234's result becomes R1, and the record goes in R0, for FUN_0200618C.
                ctx.R1 = ctx.R0;
                var lhs_5 = ctx.R5;
                var rhs_6 = 0u;
                var res_6 = lhs_5 + rhs_6;
                ctx.N = (int)res_6 < 0;
                ctx.Z = res_6 == 0;
                ctx.C = res_6 < lhs_5;
                ctx.V = (int)((lhs_5 ^ res_6) & (rhs_6 ^ res_6)) < 0;
                ctx.R0 = res_6;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200618Cu, true);
                ctx.R14 = 0x02006607u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02006606u);
                Funcs.FUN_0200618C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding)
                {
                    if (LibRecomp.ARM9.Recomp.TryResumeAt(0x02006606u))
                        goto r02006606;
                    return;
                }
                r02006606:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006600u, 4, true);
                // R0 = word at offset 8 and R1 = 1; the immediate move updates only N and Z,
                // leaving C and V false from the register move.
                var lhs_6 = ctx.R4;
                var rhs_7 = 0u;
                var res_7 = lhs_6 + rhs_7;
                ctx.C = res_7 < lhs_6;
                ctx.V = (int)((lhs_6 ^ res_7) & (rhs_7 ^ res_7)) < 0;
                ctx.R0 = res_7;
                var imm_1 = 1u;
                ctx.N = (int)imm_1 < 0;
                ctx.Z = imm_1 == 0;
                ctx.R1 = imm_1;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006450u, true);
                ctx.R14 = 0x0200660Fu;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0200660Eu);
                Funcs.FUN_02006450(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding)
                {
                    if (LibRecomp.ARM9.Recomp.TryResumeAt(0x0200660Eu))
                        goto r0200660e;
                    return;
                }
                r0200660e:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006600u, 2, true);
                var lhs_7 = ctx.R0;
                var rhs_8 = 0u;
                var res_8 = lhs_7 - rhs_8;
                ctx.N = (int)res_8 < 0;
                ctx.Z = res_8 == 0;
                ctx.C = lhs_7 >= rhs_8;
                ctx.V = (int)((lhs_7 ^ rhs_8) & (lhs_7 ^ res_8)) < 0;
                // A zero result from FUN_02006450 skips the FUN_02006564 call.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006616u, true);
                    goto r02006616;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006600u, 2, true);
                // The nonzero result is still in R0, so FUN_02006564 starts its walk at that
                // record.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02006564u, true);
                ctx.R14 = 0x02006617u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02006616u);
                Funcs.FUN_02006564(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding)
                {
                    if (LibRecomp.ARM9.Recomp.TryResumeAt(0x02006616u))
                        goto r02006616;
                    return;
                }
                r02006616:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02006600u, 1, true);
                // Shared exit: one extra cycle, then the pop of R3–R7 and PC, where R3 receives
                // the value stored at 0x020065C0.
                NTRModern.ARM9.Scheduler.Cycles += 1L;
                var r13_1 = ctx.R13;
                var address_1 = r13_1;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(address_1);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(address_1 + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(address_1 + 8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(address_1 + 12u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(address_1 + 16u);
                var rt_1 = NTRModern.ARM9.Memory.Read32(address_1 + 20u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(address_1, 6, false);
                var sp_2 = r13_1 + 24u;
                ctx.R13 = sp_2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(rt_1, (rt_1 & 1) != 0);
                if ((rt_1 & ~1u) == return_addr)
                    goto return_label;
                // Popped addresses that match a label resume inside this method.
                switch (rt_1 & ~1u)
                {
                    case 0x020065CCu: goto r020065cc;
                    case 0x020065D2u: goto r020065d2;
                    case 0x020065E0u: goto r020065e0;
                    case 0x02006616u: goto r02006616;
                }
                // Other addresses from 0x020065BA up to 0x02006617 fall inside the body with no
                // label and raise JumpError.
                if ((rt_1 & ~1u) >= 0x020065BAu && (rt_1 & ~1u) < 0x02006618u)
                    throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_020065B8), 0x02006616u, rt_1);
                // Targets outside the method go through IndirectJump, then TailJump with the LR
                // saved before the jump, and control falls through to return_label.
                var lr_1 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, rt_1);
                LibRecomp.ARM9.Recomp.TailJump(ctx, lr_1, return_addr);
                // Only CPSR bit 5 changes, taken from bit 0 of the popped return address.
                return_label:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((rt_1 & 1) << 5), 255);
            }
        }
    }
}
