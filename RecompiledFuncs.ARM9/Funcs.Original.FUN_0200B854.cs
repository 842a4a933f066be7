/*
 * Checks the arguments against values read at fixed offsets from a base pointer and, if every
 * check passes, fills a 64-byte area on the emulated stack and hands it to FUN_0200AC54. All of
 * this works on an emulated ARM register file, its flags, emulated memory and a cycle counter.
 * Entry saves R3–R7 and R14 to emulated memory and opens a 72-byte frame, and every exit undoes
 * this and leaves a status in R0. Each call pushes its return address on the active-call stack,
 * and each label can be entered directly when a resume is pending. A popped return address other
 * than the caller's is sent back to a local label, rejected with an error, or passed to the
 * runtime as an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompiledFuncs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs arrive in R0–R3, plus two more words on the caller's stack. R0 comes back as 3 or
        /// 6 when a check fails, as 2 on the final success path, or as any nonzero value returned
        /// by FUN_0200ACE8 or FUN_0200AC54. R3–R7 are reloaded from the saved area before any
        /// return.
        /// </summary>
        public static void FUN_0200B854(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200b854u);
            // The caller's return address with bit 0 cleared. Every exit compares the popped
            // return address against it to tell a plain return from a jump elsewhere.
            var r15SaveBits_0 = ctx.R14 & 0xfffffffeU;
            // With a pending resume, control re-enters at one of the labels below instead of at
            // the top, skipping the prologue and any checks before it. The list covers every label
            // in the method, both call return points and branch targets. The code after each label
            // uses registers and SP offsets as they stood at that point, without rebuilding the
            // frame.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200b864u)) goto resume_0x0200b864;
                if (Recomp.TakePendingResume(0x0200b870u)) goto resume_0x0200b870;
                if (Recomp.TakePendingResume(0x0200b880u)) goto resume_0x0200b880;
                if (Recomp.TakePendingResume(0x0200b88au)) goto resume_0x0200b88a;
                if (Recomp.TakePendingResume(0x0200b8a0u)) goto resume_0x0200b8a0;
                if (Recomp.TakePendingResume(0x0200b8aau)) goto resume_0x0200b8aa;
                if (Recomp.TakePendingResume(0x0200b8b6u)) goto resume_0x0200b8b6;
                if (Recomp.TakePendingResume(0x0200b8c2u)) goto resume_0x0200b8c2;
                if (Recomp.TakePendingResume(0x0200b8d2u)) goto resume_0x0200b8d2;
                if (Recomp.TakePendingResume(0x0200b8dcu)) goto resume_0x0200b8dc;
                if (Recomp.TakePendingResume(0x0200b8e8u)) goto resume_0x0200b8e8;
                if (Recomp.TakePendingResume(0x0200b8f2u)) goto resume_0x0200b8f2;
                if (Recomp.TakePendingResume(0x0200b8f6u)) goto resume_0x0200b8f6;
                if (Recomp.TakePendingResume(0x0200b900u)) goto resume_0x0200b900;
                if (Recomp.TakePendingResume(0x0200b90au)) goto resume_0x0200b90a;
                if (Recomp.TakePendingResume(0x0200b916u)) goto resume_0x0200b916;
                if (Recomp.TakePendingResume(0x0200b934u)) goto resume_0x0200b934;
                if (Recomp.TakePendingResume(0x0200b93eu)) goto resume_0x0200b93e;
                if (Recomp.TakePendingResume(0x0200b946u)) goto resume_0x0200b946;
                if (Recomp.TakePendingResume(0x0200b94cu)) goto resume_0x0200b94c;
            }
            // Fetch time for the entry block is split by 32-byte-aligned address: six units in the
            // region starting at 0x0200b840 and two in the region starting at 0x0200b860.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b840u, 6, true) + CPUTiming.FetchCycles(0x0200b860u, 2, true);
            Recomp.NoteBlock(ctx, 0x0200b854u);
            // Pending scheduler events are serviced only here, at block entry, once the
            // accumulated cycles reach the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0200b854u);
            }
            // Pushes R3–R7 and R14 as six words written upward from SP-24, so R14 lands at SP-4.
            // Every exit reads these six words back in the same order and treats the last one as
            // the return address.
            var r13Struct = ctx.R13;
            var saveAddr = r13Struct - 24;
            Memory.Write32(saveAddr, ctx.R3);
            Memory.Write32(saveAddr + 4, ctx.R4);
            Memory.Write32(saveAddr + 8, ctx.R5);
            Memory.Write32(saveAddr + 12, ctx.R6);
            Memory.Write32(saveAddr + 16, ctx.R7);
            Memory.Write32(saveAddr + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(saveAddr, 6, true);
            // SP first drops by 24 for the saved registers and then by 72 for the local frame.
            // After both, the caller's stack starts at SP+96, which is why the later reads at
            // SP+96 and SP+100 reach the caller's stacked arguments.
            ctx.R13 = r13Struct - 24;
            ctx.R13 = ctx.R13 - 72;
            // The first argument is parked at [SP] and R3 at [SP+4] because the calls overwrite
            // R0–R3. Both are read back only after the checks have passed: the first for
            // FUN_0200AB88, and R3 when the block is built.
            Memory.Write32(ctx.R13, ctx.R0);
            // R7 holds the second argument for the whole routine and is later stored at SP+12.
            ctx.R7 = ctx.R1;
            // The third argument goes into R5, with flags set by adding zero. For any value this
            // leaves carry and overflow false, while N and Z follow the value itself. R5 must
            // later be a multiple of 64 and at least the FUN_0200B188 result, and it is stored
            // halved in the block.
            var tmp_0 = ctx.R2;
            var tmp_1 = 0u;
            var tmp_2 = tmp_0 + tmp_1;
            ctx.N = (int)tmp_2 < 0;
            ctx.Z = tmp_2 == 0;
            ctx.C = tmp_2 < tmp_0;
            ctx.V = (int)((tmp_0 ^ tmp_2) & (tmp_1 ^ tmp_2)) < 0;
            ctx.R5 = tmp_2;
            Memory.Write32(ctx.R13 + 4, ctx.R3);
            // Calls FUN_0200AC9C with the arguments still in R0–R3. R14 gets the return address
            // with bit 0 set (0x0200b864 | 1 = 0x0200b865), while the active-call stack records
            // the even address. If the runtime is unwinding afterwards and cannot resume at that
            // address, the method returns at once; every later call follows the same pattern.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AC9Cu, true);
            ctx.R14 = 0x0200b865;
            Recomp.PushActiveCall(0x0200b864u);
            Funcs.FUN_0200AC9C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b864u)) return;
        resume_0x0200b864:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b860u, 6, true);
            // R4 becomes the base pointer for the checks that follow: the word at offset 4 of
            // whatever FUN_0200AC9C left in R0.
            ctx.R4 = Loads.Word(ctx.R0 + 4);
            // FUN_0200ACE8 receives the constants 2, 7 and 8 in R0–R2.
            ctx.R0 = 2;
            ctx.R1 = 7;
            var tmp_3 = 8u;
            ctx.N = (int)tmp_3 < 0;
            ctx.Z = tmp_3 == 0;
            ctx.R2 = tmp_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ACE8u, true);
            ctx.R14 = 0x0200b871;
            Recomp.PushActiveCall(0x0200b870u);
            Funcs.FUN_0200ACE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b870u)) return;
        resume_0x0200b870:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b860u, 2, true);
            // A nonzero result from FUN_0200ACE8 jumps straight to the shared exit with that value
            // still in R0, so it becomes the routine's status. Zero lets the checks go ahead.
            var tmp_5 = ctx.R0;
            var tmp_4 = 0u;
            var tmp_6 = tmp_5 - tmp_4;
            ctx.N = (int)tmp_6 < 0;
            ctx.Z = tmp_6 == 0;
            ctx.C = tmp_5 >= tmp_4;
            ctx.V = (int)((tmp_5 ^ tmp_4) & (tmp_5 ^ tmp_6)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b94cu, true);
                goto resume_0x0200b94c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b860u, 6, true);
            // 98 shifted left by 2 gives 392, so R0 becomes base + 392, and R6 keeps 392 for
            // reading the halfword there after the call. Each FUN_02003B80 call here takes an
            // address in R0 and a width in R1 and is followed by a read of exactly that address
            // and width: base+392 (2 bytes), base+198 (2), base+12 (4) and base+156 (2).
            ctx.R6 = 98;
            ctx.R6 = ctx.R6 << 2;
            var tmp_7 = ctx.R4;
            var tmp_8 = ctx.R6;
            var tmp_9 = tmp_7 + tmp_8;
            ctx.C = tmp_9 < tmp_7;
            ctx.V = (int)((tmp_7 ^ tmp_9) & (tmp_8 ^ tmp_9)) < 0;
            ctx.R0 = tmp_9;
            var tmp_10 = 2u;
            ctx.N = (int)tmp_10 < 0;
            ctx.Z = tmp_10 == 0;
            ctx.R1 = tmp_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003B80u, false);
            ctx.R14 = 0x0200b881;
            Recomp.PushActiveCall(0x0200b880u);
            Funcs.FUN_02003B80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b880u)) return;
        resume_0x0200b880:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b880u, 5, true);
            // Second field: base + 198 with width 2, read back as a halfword once the call
            // returns.
            ctx.R0 = ctx.R4;
            var tmp_11 = ctx.R0;
            var tmp_12 = 198u;
            var tmp_13 = tmp_11 + tmp_12;
            ctx.C = tmp_13 < tmp_11;
            ctx.V = (int)((tmp_11 ^ tmp_13) & (tmp_12 ^ tmp_13)) < 0;
            ctx.R0 = tmp_13;
            var tmp_14 = 2u;
            ctx.N = (int)tmp_14 < 0;
            ctx.Z = tmp_14 == 0;
            ctx.R1 = tmp_14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003B80u, false);
            ctx.R14 = 0x0200b88b;
            Recomp.PushActiveCall(0x0200b88au);
            Funcs.FUN_02003B80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b88au)) return;
        resume_0x0200b88a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b880u, 3, true);
            // If the halfword at base+392 is zero, the base+198 test is skipped and control goes
            // to 0x0200b8a0. Otherwise the halfword at base+198 must equal 1 to continue, and any
            // other value returns 3.
            ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R6);
            var tmp_38 = ctx.R0;
            ctx.Z = tmp_38 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b8a0u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b880u, 5, true);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 198;
                ctx.R0 = Loads.Halfword(ctx.R0);
                var tmp_55 = ctx.R0;
                var tmp_56 = 1u;
                var tmp_57 = tmp_55 - tmp_56;
                ctx.Z = tmp_57 == 0;
                ctx.C = tmp_55 >= tmp_56;
                ctx.V = (int)((tmp_55 ^ tmp_56) & (tmp_55 ^ tmp_57)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b8a0u, true);
                }
                else
                {
                    // Early exit with status 3. R0 is set before the pop, and R3 gets back the
                    // caller's value from the saved area, so only R0 carries the result.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200b880u, 3, true);
                    ctx.R13 = ctx.R13 + 72;
                    var tmp_164 = 3u;
                    ctx.N = (int)tmp_164 < 0;
                    ctx.Z = tmp_164 == 0;
                    ctx.R0 = tmp_164;
                    var r13Struct_136 = ctx.R13;
                    var restoreAddr_136 = r13Struct_136;
                    ctx.R3 = Memory.Read32(restoreAddr_136);
                    ctx.R4 = Memory.Read32(restoreAddr_136 + 4);
                    ctx.R5 = Memory.Read32(restoreAddr_136 + 8);
                    ctx.R6 = Memory.Read32(restoreAddr_136 + 12);
                    ctx.R7 = Memory.Read32(restoreAddr_136 + 16);
                    var pc_39 = Memory.Read32(restoreAddr_136 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreAddr_136, 6, false);
                    ctx.R13 = r13Struct_136 + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(pc_39, (pc_39 & 1) != 0);
                    // The popped address differs from the entry return address, so it is treated
                    // as a jump. Known labels in this method are re-entered directly, and any
                    // other address goes through the range test below before the indirect jump.
                    if ((pc_39 & unchecked((uint)(-2))) != r15SaveBits_0)
                    {
                        switch ((pc_39 & unchecked((uint)(-2))))
                        {
                            case 0x0200b8a0: goto resume_0x0200b8a0;
                            case 0x0200b8b6: goto resume_0x0200b8b6;
                            case 0x0200b8c2: goto resume_0x0200b8c2;
                            case 0x0200b8d2: goto resume_0x0200b8d2;
                            case 0x0200b8f2: goto resume_0x0200b8f2;
                            case 0x0200b900: goto resume_0x0200b900;
                            case 0x0200b94c: goto resume_0x0200b94c;
                            default:
                                // Unsigned subtraction makes this a single range test. Addresses
                                // below 0x0200b856 wrap to huge values and fail it, so only
                                // 0x0200b856 through 0x0200b94f (0x0200b856 + 250 - 1) that match
                                // no label raise the error.
                                if ((pc_39 & unchecked((uint)(-2))) - 0x0200b856 < 250)
                                {
                                    throw Recomp.JumpError(
                                        "FUN_0200B854",  // funcName
                                        0x0200b89eu,           // srcAddr
                                        pc_39                // dstAddr
                                    );
                                }
                                break;
                        }
                        // R14 is captured before IndirectJump so that TailJump receives the value
                        // it had here, together with the entry return address. After TailJump,
                        // control still falls through to the CPSR update and return.
                        var r14_1 = ctx.R14;
                        Recomp.IndirectJump(ctx, pc_39);
                        Recomp.TailJump(ctx, r14_1, r15SaveBits_0);
                    }
                    // CPSR bit 5 is the Thumb state bit. It is set from bit 0 of the return address
                    // before returning.
                    ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((pc_39 & 1) << 5), 0xff);
                    return;
                }
            }
        resume_0x0200b8a0: ;
            // Third field: base + 12 with width 4. The word there must not be exactly 1, or the
            // routine returns 3.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b8a0u, 5, true);
            ctx.R0 = ctx.R4;
            var tmp_40 = ctx.R0;
            var tmp_41 = 12u;
            var tmp_42 = tmp_40 + tmp_41;
            ctx.C = tmp_42 < tmp_40;
            ctx.V = (int)((tmp_40 ^ tmp_42) & (tmp_41 ^ tmp_42)) < 0;
            ctx.R0 = tmp_42;
            var tmp_43 = 4u;
            ctx.N = (int)tmp_43 < 0;
            ctx.Z = tmp_43 == 0;
            ctx.R1 = tmp_43;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003B80u, false);
            ctx.R14 = 0x0200b8ab;
            Recomp.PushActiveCall(0x0200b8aau);
            Funcs.FUN_02003B80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b8aau)) return;
        resume_0x0200b8aa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b8a0u, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 12);
            var tmp_44 = ctx.R0;
            var tmp_45 = 1u;
            var tmp_46 = tmp_44 - tmp_45;
            ctx.Z = tmp_46 == 0;
            ctx.C = tmp_44 >= tmp_45;
            ctx.V = (int)((tmp_44 ^ tmp_45) & (tmp_44 ^ tmp_46)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b8b6u, true);
            }
            else
            {
                // Exit with status 3 because the word at base+12 equals 1. It uses the same pop
                // and jump handling as the exit above.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200b8a0u, 3, true);
                ctx.R13 = ctx.R13 + 72;
                var tmp_125 = 3u;
                ctx.N = (int)tmp_125 < 0;
                ctx.Z = tmp_125 == 0;
                ctx.R0 = tmp_125;
                var r13Struct_108 = ctx.R13;
                var restoreAddr_108 = r13Struct_108;
                ctx.R3 = Memory.Read32(restoreAddr_108);
                ctx.R4 = Memory.Read32(restoreAddr_108 + 4);
                ctx.R5 = Memory.Read32(restoreAddr_108 + 8);
                ctx.R6 = Memory.Read32(restoreAddr_108 + 12);
                ctx.R7 = Memory.Read32(restoreAddr_108 + 16);
                var pc_36 = Memory.Read32(restoreAddr_108 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreAddr_108, 6, false);
                ctx.R13 = r13Struct_108 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(pc_36, (pc_36 & 1) != 0);
                if ((pc_36 & unchecked((uint)(-2))) != r15SaveBits_0)
                {
                    switch ((pc_36 & unchecked((uint)(-2))))
                    {
                        case 0x0200b8a0: goto resume_0x0200b8a0;
                        case 0x0200b8b6: goto resume_0x0200b8b6;
                        case 0x0200b8c2: goto resume_0x0200b8c2;
                        case 0x0200b8d2: goto resume_0x0200b8d2;
                        case 0x0200b8f2: goto resume_0x0200b8f2;
                        case 0x0200b900: goto resume_0x0200b900;
                        case 0x0200b94c: goto resume_0x0200b94c;
                        default:
                            if ((pc_36 & unchecked((uint)(-2))) - 0x0200b856 < 250)
                            {
                                throw Recomp.JumpError(
                                    "FUN_0200B854",  // funcName
                                    0x0200b8b4u,           // srcAddr
                                    pc_36                // dstAddr
                                );
                            }
                            break;
                    }
                    var r14_0 = ctx.R14;
                    Recomp.IndirectJump(ctx, pc_36);
                    Recomp.TailJump(ctx, r14_0, r15SaveBits_0);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((pc_36 & 1) << 5), 0xff);
                return;
            }
        resume_0x0200b8b6: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b8a0u, 3, true);
            // The third argument must be a multiple of 64, since 63 & R5 is zero only then. For
            // example 0x100 passes, while 0x104 leaves 4 and returns 6.
            ctx.R0 = 63;
            var tmp_47 = ctx.R0 & ctx.R5;
            ctx.Z = tmp_47 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b8c2u, true);
            }
            else
            {
                // Exit with status 6 when the third argument is not 64-aligned.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200b8a0u, 2, true) + CPUTiming.FetchCycles(0x0200b8c0u, 1, true);
                ctx.R13 = ctx.R13 + 72;
                var tmp_126 = 6u;
                ctx.N = (int)tmp_126 < 0;
                ctx.Z = tmp_126 == 0;
                ctx.R0 = tmp_126;
                var r13Struct_109 = ctx.R13;
                var restoreAddr_109 = r13Struct_109;
                ctx.R3 = Memory.Read32(restoreAddr_109);
                ctx.R4 = Memory.Read32(restoreAddr_109 + 4);
                ctx.R5 = Memory.Read32(restoreAddr_109 + 8);
                ctx.R6 = Memory.Read32(restoreAddr_109 + 12);
                ctx.R7 = Memory.Read32(restoreAddr_109 + 16);
                var pc_37 = Memory.Read32(restoreAddr_109 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreAddr_109, 6, false);
                ctx.R13 = r13Struct_109 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(pc_37, (pc_37 & 1) != 0);
                if ((pc_37 & unchecked((uint)(-2))) != r15SaveBits_0)
                {
                    switch ((pc_37 & unchecked((uint)(-2))))
                    {
                        case 0x0200b8a0: goto resume_0x0200b8a0;
                        case 0x0200b8b6: goto resume_0x0200b8b6;
                        case 0x0200b8c2: goto resume_0x0200b8c2;
                        case 0x0200b8d2: goto resume_0x0200b8d2;
                        case 0x0200b8f2: goto resume_0x0200b8f2;
                        case 0x0200b900: goto resume_0x0200b900;
                        case 0x0200b94c: goto resume_0x0200b94c;
                        default:
                            if ((pc_37 & unchecked((uint)(-2))) - 0x0200b856 < 250)
                            {
                                throw Recomp.JumpError(
                                    "FUN_0200B854",  // funcName
                                    0x0200b8c0u,           // srcAddr
                                    pc_37                // dstAddr
                                );
                            }
                            break;
                    }
                    var r14_2 = ctx.R14;
                    Recomp.IndirectJump(ctx, pc_37);
                    Recomp.TailJump(ctx, r14_2, r15SaveBits_0);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((pc_37 & 1) << 5), 0xff);
                return;
            }
        resume_0x0200b8c2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b8c0u, 5, true);
            // SP+96 is the first word of the caller's stack, so R6 gets the low halfword of the
            // fifth argument. It must be a multiple of 32: 0x40 passes, while 0x41 returns 6. R6
            // keeps this value for the later bound check and for the block.
            ctx.R0 = ctx.R13 + 96;
            ctx.R6 = Loads.Halfword(ctx.R0);
            ctx.R0 = 31;
            var tmp_48 = ctx.R0 & ctx.R6;
            ctx.Z = tmp_48 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b8d2u, true);
            }
            else
            {
                // Exit with status 6 when the fifth argument is not 32-aligned.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200b8c0u, 3, true);
                ctx.R13 = ctx.R13 + 72;
                var tmp_127 = 6u;
                ctx.N = (int)tmp_127 < 0;
                ctx.Z = tmp_127 == 0;
                ctx.R0 = tmp_127;
                var r13Struct_110 = ctx.R13;
                var restoreAddr_110 = r13Struct_110;
                ctx.R3 = Memory.Read32(restoreAddr_110);
                ctx.R4 = Memory.Read32(restoreAddr_110 + 4);
                ctx.R5 = Memory.Read32(restoreAddr_110 + 8);
                ctx.R6 = Memory.Read32(restoreAddr_110 + 12);
                ctx.R7 = Memory.Read32(restoreAddr_110 + 16);
                var pc_38 = Memory.Read32(restoreAddr_110 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreAddr_110, 6, false);
                ctx.R13 = r13Struct_110 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(pc_38, (pc_38 & 1) != 0);
                if ((pc_38 & unchecked((uint)(-2))) != r15SaveBits_0)
                {
                    switch ((pc_38 & unchecked((uint)(-2))))
                    {
                        case 0x0200b8a0: goto resume_0x0200b8a0;
                        case 0x0200b8b6: goto resume_0x0200b8b6;
                        case 0x0200b8c2: goto resume_0x0200b8c2;
                        case 0x0200b8d2: goto resume_0x0200b8d2;
                        case 0x0200b8f2: goto resume_0x0200b8f2;
                        case 0x0200b900: goto resume_0x0200b900;
                        case 0x0200b94c: goto resume_0x0200b94c;
                        default:
                            if ((pc_38 & unchecked((uint)(-2))) - 0x0200b856 < 250)
                            {
                                throw Recomp.JumpError(
                                    "FUN_0200B854",  // funcName
                                    0x0200b8d0u,           // srcAddr
                                    pc_38                // dstAddr
                                );
                            }
                            break;
                    }
                    var r14_3 = ctx.R14;
                    Recomp.IndirectJump(ctx, pc_38);
                    Recomp.TailJump(ctx, r14_3, r15SaveBits_0);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((pc_38 & 1) << 5), 0xff);
                return;
            }
        resume_0x0200b8d2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b8c0u, 5, true);
            // Fourth field: base + 156 with width 2. If the halfword there is nonzero, both
            // lower-bound checks are skipped and control goes to 0x0200b900.
            ctx.R0 = ctx.R4;
            var tmp_49 = ctx.R0;
            var tmp_50 = 156u;
            var tmp_51 = tmp_49 + tmp_50;
            ctx.C = tmp_51 < tmp_49;
            ctx.V = (int)((tmp_49 ^ tmp_51) & (tmp_50 ^ tmp_51)) < 0;
            ctx.R0 = tmp_51;
            var tmp_52 = 2u;
            ctx.N = (int)tmp_52 < 0;
            ctx.Z = tmp_52 == 0;
            ctx.R1 = tmp_52;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003B80u, false);
            ctx.R14 = 0x0200b8dd;
            Recomp.PushActiveCall(0x0200b8dcu);
            Funcs.FUN_02003B80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b8dcu)) return;
        resume_0x0200b8dc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b8c0u, 2, true) + CPUTiming.FetchCycles(0x0200b8e0u, 2, true);
            // From here R4 points at base+156 rather than the base, and it is overwritten with 14
            // before its next use.
            ctx.R4 = ctx.R4 + 156;
            ctx.R0 = Loads.Halfword(ctx.R4);
            var tmp_53 = ctx.R0;
            var tmp_54 = 0u;
            var tmp_58 = tmp_53 - tmp_54;
            ctx.N = (int)tmp_58 < 0;
            ctx.Z = tmp_58 == 0;
            ctx.C = tmp_53 >= tmp_54;
            ctx.V = (int)((tmp_53 ^ tmp_54) & (tmp_53 ^ tmp_58)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b900u, true);
                goto resume_0x0200b900;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b8e0u, 2, true);
            // Reached only when the halfword at base+156 is zero, so FUN_0200B188 is entered with
            // R0 = 0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b188u, true);
            ctx.R14 = 0x0200b8e9;
            Recomp.PushActiveCall(0x0200b8e8u);
            Funcs.FUN_0200B188(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b8e8u)) return;
        resume_0x0200b8e8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b8e0u, 2, true);
            var tmp_65 = ctx.R5;
            var tmp_66 = ctx.R0;
            var tmp_67 = tmp_65 - tmp_66;
            ctx.N = (int)tmp_67 < 0;
            ctx.Z = tmp_67 == 0;
            ctx.C = tmp_65 >= tmp_66;
            ctx.V = (int)((tmp_65 ^ tmp_66) & (tmp_65 ^ tmp_67)) < 0;
            // N == V after R5 - R0 is the signed greater-or-equal test. For R5 = 64 and R0 = 128
            // the difference is -64, N is set and V is clear, so the routine returns 6; R5 = 128
            // with R0 = 64 passes.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b8f2u, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200b8e0u, 3, true);
                ctx.R13 = ctx.R13 + 72;
                var tmp_128 = 6u;
                ctx.N = (int)tmp_128 < 0;
                ctx.Z = tmp_128 == 0;
                ctx.R0 = tmp_128;
                var r13Struct_111 = ctx.R13;
                var restoreAddr_111 = r13Struct_111;
                ctx.R3 = Memory.Read32(restoreAddr_111);
                ctx.R4 = Memory.Read32(restoreAddr_111 + 4);
                ctx.R5 = Memory.Read32(restoreAddr_111 + 8);
                ctx.R6 = Memory.Read32(restoreAddr_111 + 12);
                ctx.R7 = Memory.Read32(restoreAddr_111 + 16);
                var pc_40 = Memory.Read32(restoreAddr_111 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreAddr_111, 6, false);
                ctx.R13 = r13Struct_111 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(pc_40, (pc_40 & 1) != 0);
                if ((pc_40 & unchecked((uint)(-2))) != r15SaveBits_0)
                {
                    switch ((pc_40 & unchecked((uint)(-2))))
                    {
                        case 0x0200b8a0: goto resume_0x0200b8a0;
                        case 0x0200b8b6: goto resume_0x0200b8b6;
                        case 0x0200b8c2: goto resume_0x0200b8c2;
                        case 0x0200b8d2: goto resume_0x0200b8d2;
                        case 0x0200b8f2: goto resume_0x0200b8f2;
                        case 0x0200b900: goto resume_0x0200b900;
                        case 0x0200b94c: goto resume_0x0200b94c;
                        default:
                            if ((pc_40 & unchecked((uint)(-2))) - 0x0200b856 < 250)
                            {
                                throw Recomp.JumpError(
                                    "FUN_0200B854",  // funcName
                                    0x0200b8f0u,           // srcAddr
                                    pc_40                // dstAddr
                                );
                            }
                            break;
                    }
                    var r14_6 = ctx.R14;
                    Recomp.IndirectJump(ctx, pc_40);
                    Recomp.TailJump(ctx, r14_6, r15SaveBits_0);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((pc_40 & 1) << 5), 0xff);
                return;
            }
        resume_0x0200b8f2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b8e0u, 2, true);
            // FUN_0200B140 is entered with R0 still holding the FUN_0200B188 result.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b140u, true);
            ctx.R14 = 0x0200b8f7;
            Recomp.PushActiveCall(0x0200b8f6u);
            Funcs.FUN_0200B140(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b8f6u)) return;
        resume_0x0200b8f6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b8e0u, 2, true);
            var tmp_68 = ctx.R6;
            var tmp_69 = ctx.R0;
            var tmp_70 = tmp_68 - tmp_69;
            ctx.N = (int)tmp_70 < 0;
            ctx.C = tmp_68 >= tmp_69;
            ctx.V = (int)((tmp_68 ^ tmp_69) & (tmp_68 ^ tmp_70)) < 0;
            // Same signed greater-or-equal test, applied to the fifth argument in R6 against the
            // FUN_0200B140 result. A smaller value returns 6.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b900u, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200b8e0u, 3, true);
                ctx.R13 = ctx.R13 + 72;
                var tmp_129 = 6u;
                ctx.N = (int)tmp_129 < 0;
                ctx.Z = tmp_129 == 0;
                ctx.R0 = tmp_129;
                var r13Struct_112 = ctx.R13;
                var restoreAddr_112 = r13Struct_112;
                ctx.R3 = Memory.Read32(restoreAddr_112);
                ctx.R4 = Memory.Read32(restoreAddr_112 + 4);
                ctx.R5 = Memory.Read32(restoreAddr_112 + 8);
                ctx.R6 = Memory.Read32(restoreAddr_112 + 12);
                ctx.R7 = Memory.Read32(restoreAddr_112 + 16);
                var pc_41 = Memory.Read32(restoreAddr_112 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreAddr_112, 6, false);
                ctx.R13 = r13Struct_112 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(pc_41, (pc_41 & 1) != 0);
                if ((pc_41 & unchecked((uint)(-2))) != r15SaveBits_0)
                {
                    switch ((pc_41 & unchecked((uint)(-2))))
                    {
                        case 0x0200b8a0: goto resume_0x0200b8a0;
                        case 0x0200b8b6: goto resume_0x0200b8b6;
                        case 0x0200b8c2: goto resume_0x0200b8c2;
                        case 0x0200b8d2: goto resume_0x0200b8d2;
                        case 0x0200b8f2: goto resume_0x0200b8f2;
                        case 0x0200b900: goto resume_0x0200b900;
                        case 0x0200b94c: goto resume_0x0200b94c;
                        default:
                            if ((pc_41 & unchecked((uint)(-2))) - 0x0200b856 < 250)
                            {
                                throw Recomp.JumpError(
                                    "FUN_0200B854",  // funcName
                                    0x0200b8feu,           // srcAddr
                                    pc_41                // dstAddr
                                );
                            }
                            break;
                    }
                    var r14_7 = ctx.R14;
                    Recomp.IndirectJump(ctx, pc_41);
                    Recomp.TailJump(ctx, r14_7, r15SaveBits_0);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((pc_41 & 1) << 5), 0xff);
                return;
            }
        resume_0x0200b900: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b900u, 5, true);
            // R1 gets the first argument saved at [SP]. 14 goes into both R0 and R4, and R4 keeps
            // it as the first halfword of the block.
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R0 = 14;
            var tmp_59 = 14u;
            ctx.N = (int)tmp_59 < 0;
            ctx.Z = tmp_59 == 0;
            ctx.R4 = tmp_59;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AB88u, true);
            ctx.R14 = 0x0200b90b;
            Recomp.PushActiveCall(0x0200b90au);
            Funcs.FUN_0200AB88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b90au)) return;
        resume_0x0200b90a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b900u, 6, true);
            // R6 = SP+8 marks the start of a 64-byte area inside the local frame, running from
            // SP+8 through SP+71. FUN_01FF97D0 is called with R0 = 0, that address and 64, and is
            // charged a fixed 2 cycles rather than going through JumpCycles.
            ctx.R6 = ctx.R13 + 8;
            ctx.R0 = 0;
            var tmp_60 = ctx.R6;
            var tmp_61 = 0u;
            var tmp_62 = tmp_60 + tmp_61;
            ctx.C = tmp_62 < tmp_60;
            ctx.V = (int)((tmp_60 ^ tmp_62) & (tmp_61 ^ tmp_62)) < 0;
            ctx.R1 = tmp_62;
            var tmp_63 = 64u;
            ctx.N = (int)tmp_63 < 0;
            ctx.Z = tmp_63 == 0;
            ctx.R2 = tmp_63;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0200b917;
            Recomp.PushActiveCall(0x0200b916u);
            Funcs.FUN_01FF97D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b916u)) return;
        resume_0x0200b916:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b900u, 5, true) + CPUTiming.FetchCycles(0x0200b920u, 10, true);
            ctx.R0 = ctx.R13 + 8;
            Memory.Write16(ctx.R0, (ushort)ctx.R4);
            var tmp_64 = ctx.R5 >> 1;
            ctx.C = (ctx.R5 & 1) != 0;
            ctx.R0 = tmp_64;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            Memory.Write32(ctx.R13 + 12, ctx.R7);
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = ctx.R13 + 96;
            ctx.R0 = Loads.Halfword(ctx.R0);
            // A second FUN_01FF97D0 call takes R0 = 0, SP+28 and 28, covering SP+28 through SP+55.
            ctx.R1 = ctx.R13 + 28;
            ctx.R2 = 28;
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            var tmp_71 = 0u;
            ctx.N = (int)tmp_71 < 0;
            ctx.Z = tmp_71 == 0;
            ctx.R0 = tmp_71;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0200b935;
            Recomp.PushActiveCall(0x0200b934u);
            Funcs.FUN_01FF97D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b934u)) return;
        resume_0x0200b934:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b920u, 5, true);
            // SP+100 is the caller's second stacked word, the sixth argument. FUN_01FF97E4 gets it
            // in R0, with SP+56 and 16, covering the last 16 bytes of the area up to SP+71.
            ctx.R0 = Loads.Word(ctx.R13 + 100);
            ctx.R1 = ctx.R13 + 56;
            var tmp_72 = 16u;
            ctx.N = (int)tmp_72 < 0;
            ctx.Z = tmp_72 == 0;
            ctx.R2 = tmp_72;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0200b93f;
            Recomp.PushActiveCall(0x0200b93eu);
            Funcs.FUN_01FF97E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b93eu)) return;
        resume_0x0200b93e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b920u, 1, true) + CPUTiming.FetchCycles(0x0200b940u, 3, true);
            // FUN_0200AC54 gets the area's address and the length 64.
            var tmp_73 = ctx.R6;
            var tmp_74 = 0u;
            var tmp_75 = tmp_73 + tmp_74;
            ctx.C = tmp_75 < tmp_73;
            ctx.V = (int)((tmp_73 ^ tmp_75) & (tmp_74 ^ tmp_75)) < 0;
            ctx.R0 = tmp_75;
            var tmp_76 = 64u;
            ctx.N = (int)tmp_76 < 0;
            ctx.Z = tmp_76 == 0;
            ctx.R1 = tmp_76;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AC54u, true);
            ctx.R14 = 0x0200b947;
            Recomp.PushActiveCall(0x0200b946u);
            Funcs.FUN_0200AC54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b946u)) return;
        resume_0x0200b946:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b940u, 2, true);
            var tmp_77 = ctx.R0;
            var tmp_78 = 0u;
            var tmp_79 = tmp_77 - tmp_78;
            ctx.N = (int)tmp_79 < 0;
            ctx.Z = tmp_79 == 0;
            ctx.C = tmp_77 >= tmp_78;
            ctx.V = (int)((tmp_77 ^ tmp_78) & (tmp_77 ^ tmp_79)) < 0;
            // A nonzero result from FUN_0200AC54 is returned as it is, and zero is replaced by 2.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b94cu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b940u, 1, true);
                var tmp_80 = 2u;
                ctx.N = (int)tmp_80 < 0;
                ctx.Z = tmp_80 == 0;
                ctx.R0 = tmp_80;
            }
        // Shared exit. The do/while(false) only gives the normal return a break target that skips
        // the switch and jump handling. Re-entry into a label uses goto, and after IndirectJump
        // and TailJump control also reaches the CPSR update.
        resume_0x0200b94c:
            uint pc_42;
            do
            {
                // Drops the 72-byte frame, then pops R3–R7 and the return address. R0 is not
                // touched here, so it holds whatever status the path into this label left.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200b940u, 2, true);
                ctx.R13 = ctx.R13 + 72;
                var r13Struct_113 = ctx.R13;
                var restoreAddr_113 = r13Struct_113;
                ctx.R3 = Memory.Read32(restoreAddr_113);
                ctx.R4 = Memory.Read32(restoreAddr_113 + 4);
                ctx.R5 = Memory.Read32(restoreAddr_113 + 8);
                ctx.R6 = Memory.Read32(restoreAddr_113 + 12);
                ctx.R7 = Memory.Read32(restoreAddr_113 + 16);
                pc_42 = Memory.Read32(restoreAddr_113 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreAddr_113, 6, false);
                ctx.R13 = r13Struct_113 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(pc_42, (pc_42 & 1) != 0);
                if ((pc_42 & unchecked((uint)(-2))) == r15SaveBits_0) break;
                switch ((pc_42 & unchecked((uint)(-2))))
                {
                    case 0x0200b8a0: goto resume_0x0200b8a0;
                    case 0x0200b8b6: goto resume_0x0200b8b6;
                    case 0x0200b8c2: goto resume_0x0200b8c2;
                    case 0x0200b8d2: goto resume_0x0200b8d2;
                    case 0x0200b8f2: goto resume_0x0200b8f2;
                    case 0x0200b900: goto resume_0x0200b900;
                    case 0x0200b94c: goto resume_0x0200b94c;
                }
                // Same wrapped-subtraction range test as the earlier exits: only unmatched
                // addresses from 0x0200b856 through 0x0200b94f throw.
                if ((pc_42 & unchecked((uint)(-2))) - 0x0200b856 < 250)
                {
                    throw Recomp.JumpError(
                        "FUN_0200B854",  // funcName
                        0x0200b94eu,           // srcAddr
                        pc_42                // dstAddr
                    );
                }
                var tmp_81 = ctx.R14;
                Recomp.IndirectJump(ctx, pc_42);
                Recomp.TailJump(ctx, tmp_81, r15SaveBits_0);
            } while (false);
            // Reached on a normal return and after a tail jump alike. R0 at this point is the
            // routine's status.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((pc_42 & 1) << 5), 0xff);
        }
    }
}
