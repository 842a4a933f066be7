using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments arrive in ctx.R0 (object base, kept in R4 throughout) and ctx.R1 (record
        /// index). The result leaves in ctx.R0 as 0xFFFFFFFF or 1, with R4-R7 and SP restored from
        /// the frame on exit.
        /// </summary>
        public static void FUN_0205288C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x205288c);
            // Caller's return target with the Thumb bit cleared; the epilogue compares the popped
            // PC with it to tell a normal return from a jump elsewhere. When the runtime has a
            // pending resume, the dispatch below jumps straight to the call-return label that
            // TakePendingResume accepts, skipping the prologue and frame setup.
            uint _RETURN_ADDRESS = ctx.R14 & ~1U;
        // Recompiler: pending event resume dispatch
        if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x20528b4)) goto label_0x20528b4;if (Recomp.TakePendingResume(0x20528bc)) goto label_0x20528bc;if (Recomp.TakePendingResume(0x20528cc)) goto label_0x20528cc;if (Recomp.TakePendingResume(0x20528dc)) goto label_0x20528dc;if (Recomp.TakePendingResume(0x20528e2)) goto label_0x20528e2;if (Recomp.TakePendingResume(0x20528ec)) goto label_0x20528ec;if (Recomp.TakePendingResume(0x2052908)) goto label_0x2052908;if (Recomp.TakePendingResume(0x2052914)) goto label_0x2052914;if (Recomp.TakePendingResume(0x205293c)) goto label_0x205293c;if (Recomp.TakePendingResume(0x2052942)) goto label_0x2052942;if (Recomp.TakePendingResume(0x2052944)) goto label_0x2052944;if (Recomp.TakePendingResume(0x2052952)) goto label_0x2052952;if (Recomp.TakePendingResume(0x205297a)) goto label_0x205297a;if (Recomp.TakePendingResume(0x205298a)) goto label_0x205298a;if (Recomp.TakePendingResume(0x205299a)) goto label_0x205299a;if (Recomp.TakePendingResume(0x20529bc)) goto label_0x20529bc;if (Recomp.TakePendingResume(0x20529c6)) goto label_0x20529c6;if (Recomp.TakePendingResume(0x20529d8)) goto label_0x20529d8;if (Recomp.TakePendingResume(0x20529ec)) goto label_0x20529ec;if (Recomp.TakePendingResume(0x2052a02)) goto label_0x2052a02;if (Recomp.TakePendingResume(0x2052a06)) goto label_0x2052a06;if (Recomp.TakePendingResume(0x2052a18)) goto label_0x2052a18;if (Recomp.TakePendingResume(0x2052a2c)) goto label_0x2052a2c;if (Recomp.TakePendingResume(0x2052a3e)) goto label_0x2052a3e;if (Recomp.TakePendingResume(0x2052a48)) goto label_0x2052a48;if (Recomp.TakePendingResume(0x2052a5e)) goto label_0x2052a5e;if (Recomp.TakePendingResume(0x2052a68)) goto label_0x2052a68;if (Recomp.TakePendingResume(0x2052a6a)) goto label_0x2052a6a;if (Recomp.TakePendingResume(0x2052a70)) goto label_0x2052a70;if (Recomp.TakePendingResume(0x2052a74)) goto label_0x2052a74;if (Recomp.TakePendingResume(0x2052a8a)) goto label_0x2052a8a;if (Recomp.TakePendingResume(0x2052a90)) goto label_0x2052a90;if (Recomp.TakePendingResume(0x2052a94)) goto label_0x2052a94;if (Recomp.TakePendingResume(0x2052a96)) goto label_0x2052a96; }
            // Charges the fetch cycles up front, then the block reports itself through NoteBlock
            // and services scheduler events once Cycles reaches NextEvent, before any guest
            // register or memory changes.
            Scheduler.Cycles += 
                CPUTiming.FetchCycles(0x2052880, 10, true) + CPUTiming.FetchCycles(0x20528a0, 10, true);
            Recomp.NoteBlock(ctx, 0x205288c);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x205288c);
            /* PUSH {r4-r7, lr} */
            {
                // Stores R4-R7 and LR at ascending addresses below SP, the same layout the POP at
                // 0x2052A96 reads back; SP only drops by 20 after all five writes.
                uint sp_0x205288c = ctx.R13;
                uint addr_0x205288c = sp_0x205288c - 20;
                Memory.Write32(addr_0x205288c, ctx.R4);
                Memory.Write32(addr_0x205288c + 4, ctx.R5);
                Memory.Write32(addr_0x205288c + 8, ctx.R6);
                Memory.Write32(addr_0x205288c + 12, ctx.R7);
                Memory.Write32(addr_0x205288c + 16, ctx.R14);
                // Update Cycles for STM
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x205288c, 5, true);
                ctx.R13 = sp_0x205288c - 20;
            }
            // Reserves a 36-byte frame: [sp+0] record pointer copy, [sp+4] index of the 14-step
            // loop, [sp+8] pass counter, [sp+12] flag set by the byte 77, and [sp+16] through
            // [sp+32] base pointers for the copy loops.
            ctx.R13 = ctx.R13 - 36;
            // R4 holds the object base for the whole routine; R0 is then reused as a scratch zero.
            ctx.R4 = ctx.R0;
            ctx.R0 = 0;
            // Zeroes the flag, the pass counter and [sp+0]. [sp+0] only receives the record
            // pointer on the 0x2052944 path, so the 0x20529C6 and 0x2052A06 paths compute their
            // source addresses from 0 if they run before it.
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = 0;
            ctx.R5 = ctx.R1;
            ctx.R1 = ctx.R4;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            // Copies the just-zeroed flag into the state byte at object+42, so dispatch starts
            // from state 0.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R1 = ctx.R1 + 42;
            Memory.Write8(ctx.R1, (byte)ctx.R0);
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2052a9c);
            // FUN_0200E480 gets R0 = object+0x1898, R1 = 0, R2 = 0xC8; the state-99 branch repeats
            // this call with the same arguments.
            ctx.R0 = 0x1898;
            ctx.R1 = 0;
            {uint lhs = (ctx.R4), rhs = (ctx.R0); uint res = (uint)(lhs + rhs); ctx.C = res < lhs; ctx.V = (((lhs ^ res) & (rhs ^ res)) & 0x80000000) != 0; ctx.R0 = res;}
            ctx.R2 = 0xc8;
            (ctx.N, ctx.Z, ctx.R7) = (false, true, 0);
            // Update Cycles for jump
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200e480, true);
            // R14 gets the return address with bit 0 set to mark Thumb. PushActiveCall records the
            // return site, and if the call leaves the runtime unwinding and TryResumeAt refuses
            // this address, the routine returns without running its epilogue; every call below
            // follows this pattern.
            ctx.R14 = 0x20528b5;
            Recomp.PushActiveCall(0x20528b4);
            {
                Funcs.FUN_0200E480(ctx);
            }
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20528b4))
                return;
        label_0x20528b4:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20528a0, 4, true);
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2052aa0);
            ctx.R0 = 0x256;
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2052aa4);
            ctx.R1 = 0x21a1b8c;
            // R5 becomes the record address 0x21A1B8C + index * 0x256. Example: index 2 gives
            // 0x21A1B8C + 0x4AC = 0x21A2038.
            ctx.R5 = ctx.R5 * ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R5 = ctx.R1 + ctx.R0;
        label_0x20528bc:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20528a0, 2, true) + CPUTiming.FetchCycles(0x20528c0, 2, true);
            Recomp.NoteBlock(ctx, 0x20528bc);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x20528bc);
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2052aa8);
            // Top of the polling loop, re-entered after every FUN_020249A8 call at 0x2052A90. A
            // nonzero word at 0x21324D0+56 sends control to the counter test at 0x20528CC, which
            // always ends the routine with -1.
            ctx.R0 = 0x21324d0;
            ctx.R0 = Loads.Word(ctx.R0 + 56);
            /* CMP r0, #0 */
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) // BNE
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20528cc, true);
                goto label_0x20528cc;
            }
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20528c0, 4, true);
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2052aac);
            ctx.R1 = 0x708;
            // With the global word zero, a pass counter of at most 1800 (signed compare) continues
            // at 0x20528E2. Larger values fall through to 0x20528CC, which repeats the same
            // compare and therefore reaches the FUN_020D6E70 call.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            /* CMP r0, r1*/
            {uint lhs = (ctx.R0), rhs = (ctx.R1); uint res = (uint)(lhs - rhs); ctx.N = (res & 0x80000000) != 0; ctx.Z = (res == 0); ctx.V = (((lhs ^ rhs) & (lhs ^ res)) & 0x80000000) != 0;}
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20528e2, true);
                goto label_0x20528e2;
            }
        label_0x20528cc:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20528c0, 4, true);
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2052aac);
            // Counter <= 1800 returns -1 at once; counter > 1800 first calls FUN_020D6E70 with R0
            // = 0x227AE74, R1 = 0. Example: counter 1801 gives 1801 - 1800 = 1, so Z is clear and
            // N equals V, and no branch is taken.
            ctx.R1 = 0x708;
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            /* CMP r0, r1*/
            {uint lhs = (ctx.R0), rhs = (ctx.R1); uint res = (uint)(lhs - rhs); ctx.N = (res & 0x80000000) != 0; ctx.Z = (res == 0); ctx.C = lhs >= rhs; ctx.V = (((lhs ^ rhs) & (lhs ^ res)) & 0x80000000) != 0;}
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20528dc, true);
                goto label_0x20528dc;
            }
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20528c0, 4, true);
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2052ab0);
            ctx.R0 = 0x227ae74;
            (ctx.N, ctx.Z) = (false, true); ctx.R1 = 0;
            // Update Cycles for jump
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20d6e70, true);
            ctx.R14 = 0x20528dd;
            Recomp.PushActiveCall(0x20528dc);
            {
                Funcs.FUN_020D6E70(ctx);
            }
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20528dc))
                return;
        label_0x20528dc:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20528c0, 2, true) + CPUTiming.FetchCycles(0x20528e0, 1, true);
            // Builds 0xFFFFFFFF (-1) as the return value by inverting zero, then leaves through
            // the shared epilogue.
            ctx.R0 = 0;
            ctx.R0 = ~ctx.R0;
            (ctx.N, ctx.Z) = (((int)(ctx.R0)) < 0, ctx.R0 == 0); 
            // Update Cycles for jump
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2052a96, true);
            goto label_0x2052a96;
        label_0x20528e2:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20528e0, 5, true);
            {uint lhs = (ctx.R0), rhs = (1); uint res = (uint)(lhs + rhs); ctx.N = (int)(res) < 0; ctx.Z = res == 0; ctx.C = res < lhs; ctx.V = (((lhs ^ res) & (rhs ^ res)) & 0x80000000) != 0; ctx.R0 = res;}
            // R0 still holds the counter read by the compare above, so [sp+8] grows by one per
            // pass. Counter values 0 through 1800 each allow a pass, so at most 1801 passes reach
            // FUN_020D7128 before the counter stops the loop.
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2052ab0);
            ctx.R0 = 0x227ae74;
            // Update Cycles for jump
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20d7128, true);
            // FUN_020D7128 gets R0 = 0x227AE74; its result is kept as a bit mask in R2 for the
            // test below.
            ctx.R14 = 0x20528ed;
            Recomp.PushActiveCall(0x20528ec);
            {
                Funcs.FUN_020D7128(ctx);
            }
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20528ec))
                return;
        label_0x20528ec:

            // Update Cycles for read
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20528e0, 7, true);
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2052ab4);
            ctx.R6 = 0x1890;
            {uint lhs = (ctx.R0), rhs = (0); uint res = (uint)(lhs + rhs); ctx.C = res < lhs; ctx.R2 = res;}
            // Takes the bit number from the word at object+0x1890, sets R0 = 1 << that number, and
            // skips to the flag test when that bit of the mask is clear. Example: bit number 3
            // tests mask bit 0x8.
            ctx.R1 = Loads.Word(ctx.R4 + ctx.R6);
            ctx.R0 = 0x1;
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R1 & 0xFF);
            /* TST r0, r2*/
            ctx.Z = (ctx.R0 & ctx.R2) == 0;
            if (ctx.Z) // BEQ
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2052914, true);
                goto label_0x2052914;
            }
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20528e0, 3, true) + CPUTiming.FetchCycles(0x2052900, 4, true);
            // With the bit set, FUN_020D703C gets R0 = 0x227AE74, R1 = bit number + 1 and R2 =
            // object+0x1960 (0x1890 + 208).
            ctx.R2 = ctx.R6;
            ctx.R2 = ctx.R2 + 208;
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2052ab0);
            ctx.R0 = 0x227ae74;
            ctx.R1 = ctx.R1 + 1;
            {uint lhs = (ctx.R4), rhs = (ctx.R2); uint res = (uint)(lhs + rhs); ctx.N = (int)(res) < 0; ctx.Z = res == 0; ctx.C = res < lhs; ctx.V = (((lhs ^ res) & (rhs ^ res)) & 0x80000000) != 0; ctx.R2 = res;}
            // Update Cycles for jump
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20d703c, true);
            ctx.R14 = 0x2052909;
            Recomp.PushActiveCall(0x2052908);
            {
                Funcs.FUN_020D703C(ctx);
            }
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2052908))
                return;
        label_0x2052908:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052900, 4, true);
            // After that call, the signed byte at object+0x1960 is compared with 77, and only a
            // match sets the flag at [sp+12] to 1. Nothing later clears the flag, so once it is
            // set every later pass dispatches on the state byte.
            ctx.R6 = ctx.R6 + 208;
            ctx.R0 = (uint)((sbyte)Memory.Read8(ctx.R4 + ctx.R6));
            /* CMP r0, #77 */
            ctx.Z = ctx.R0 == 77;
            if (!ctx.Z) // BNE
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2052914, true);
                goto label_0x2052914;
            }
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052900, 2, true);
            ctx.R0 = 0x1;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
        label_0x2052914:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052900, 3, true);
            // While the flag is still zero, the pass does nothing more and goes to 0x2052A90 to
            // call FUN_020249A8 and loop.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            /* CMP r0, #0 */
            {uint lhs = (ctx.R0), rhs = (0); uint res = (uint)(lhs - rhs); ctx.N = (res & 0x80000000) != 0; ctx.Z = (res == 0); ctx.C = lhs >= rhs; ctx.V = (((lhs ^ rhs) & (lhs ^ res)) & 0x80000000) != 0;}
            if (ctx.Z) // BEQ
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2052942, true);
                goto label_0x2052942;
            }
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052900, 3, true) + CPUTiming.FetchCycles(0x2052920, 1, true);
            ctx.R0 = 0x2a;
            // Reads the state byte sign-extended. Values above 4 go to the 99 check at 0x205293C,
            // negative values go straight to the loop tail, and 0 to 4 index the jump table.
            ctx.R0 = (uint)((sbyte)Memory.Read8(ctx.R4 + ctx.R0));
            /* CMP r0, #4 */
            {uint lhs = (ctx.R0), rhs = (4); uint res = (uint)(lhs - rhs); ctx.N = (res & 0x80000000) != 0; ctx.Z = (res == 0); ctx.V = (((lhs ^ rhs) & (lhs ^ res)) & 0x80000000) != 0;}
            if (!ctx.Z && ctx.N == ctx.V) // BGT
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205293c, true);
                goto label_0x205293c;
            }
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052920, 2, true);
            /* CMP r0, #0 */
            {uint lhs = (ctx.R0), rhs = (0); uint res = (uint)(lhs - rhs); ctx.N = (res & 0x80000000) != 0; ctx.Z = (res == 0); ctx.C = lhs >= rhs; ctx.V = (((lhs ^ rhs) & (lhs ^ res)) & 0x80000000) != 0;}
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2052942, true);
                goto label_0x2052942;
            }
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052920, 6, true);
            {uint lhs = (ctx.R0), rhs = (ctx.R0); uint res = (uint)(lhs + rhs); ctx.V = (((lhs ^ res) & (rhs ^ res)) & 0x80000000) != 0; ctx.R1 = res;}
            // Jump table: state n reads a signed halfword at 0x205292C + 6 + 2n, and the target is
            // 0x2052934 plus that offset. Example: state 3 reads the halfword at 0x2052938. Only
            // the four targets below are accepted; any other computed target throws SwitchError.
            ctx.R1 = ctx.R1 + 0x205292c;
            ctx.R1 = Loads.Halfword(ctx.R1 + 6);
            ctx.R1 = ctx.R1 << 16;
            {uint res = (uint)(((int)(ctx.R1)) >> 16); ctx.C = (ctx.R1 & 0x8000) != 0; ctx.R1 = res;}
            {
                uint jumpTarget = 0x2052934 + ctx.R1;
                // Update Cycles for jump
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, true);
                switch (jumpTarget & ~1U)
                {
                    case 0x2052944:
                    goto label_0x2052944;
                    case 0x20529c6:
                    goto label_0x20529c6;
                    case 0x2052a06:
                    goto label_0x2052a06;
                    case 0x2052a70:
                    goto label_0x2052a70;
                }
                throw Recomp.SwitchError("FUN_0205288C", 0x2052930, jumpTarget);
            }
        label_0x205293c:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052920, 2, true);
            /* CMP r0, #99 */
            {uint lhs = (ctx.R0), rhs = (99); uint res = (uint)(lhs - rhs); ctx.N = (res & 0x80000000) != 0; ctx.Z = (res == 0); ctx.C = lhs >= rhs; ctx.V = (((lhs ^ rhs) & (lhs ^ res)) & 0x80000000) != 0;}
            // State 99 goes to the wait at 0x2052A74, which applies the follow-up state; any other
            // state above 4 just continues the loop.
            if (!ctx.Z) // BNE
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2052942, true);
                goto label_0x2052942;
            }
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052940, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2052a74, true);
            goto label_0x2052a74;
        label_0x2052942:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052940, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2052a90, true);
            goto label_0x2052a90;
        label_0x2052944:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052940, 7, true);
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2052a9c);
            // 0x2052944 path: R6 = object+0x1898 stays the destination base, the record pointer is
            // saved at [sp+0] for the 20-byte-stride paths, and FUN_0203C1A0 gets R0 =
            // object+0x189A, R1 = record.
            ctx.R0 = 0x1898;
            ctx.R1 = ctx.R5;
            ctx.R6 = ctx.R4 + ctx.R0;
            {uint lhs = (ctx.R6), rhs = (2); uint res = (uint)(lhs + rhs); ctx.N = (int)(res) < 0; ctx.Z = res == 0; ctx.C = res < lhs; ctx.V = (((lhs ^ res) & (rhs ^ res)) & 0x80000000) != 0; ctx.R0 = res;}
            Memory.Write32(ctx.R13, ctx.R5);
            // Update Cycles for jump
            Scheduler.Cycles += CPUTiming.JumpCycles(0x203c1a0, true);
            ctx.R14 = 0x2052953;
            Recomp.PushActiveCall(0x2052952);
            {
                Funcs.FUN_0203C1A0(ctx);
            }
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2052952))
                return;
        label_0x2052952:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052940, 7, true) + CPUTiming.FetchCycles(0x2052960, 13, true);
            // Copies record fields into the destination: byte +16 to +18, halfword +18 to +20,
            // halfword +0x24C to +22, and signed bytes +0x24E and +0x24F to +24 and +25. R7 = 0x93
            // << 2 = 0x24C is the shared offset for the last three reads.
            ctx.R0 = Memory.Read8(ctx.R5 + 16);
            ctx.R7 = 0x93;
            ctx.R7 = ctx.R7 << 2;
            Memory.Write8(ctx.R6 + 18, (byte)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R5 + 18);
            ctx.R1 = ctx.R7 + 4;
            ctx.R1 = ctx.R5 + ctx.R1;
            Memory.Write16(ctx.R6 + 20, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R7);
            Memory.Write16(ctx.R6 + 22, (ushort)ctx.R0);
            ctx.R0 = ctx.R7 + 2;
            ctx.R0 = (uint)((sbyte)Memory.Read8(ctx.R5 + ctx.R0));
            Memory.Write8(ctx.R6 + 24, (byte)ctx.R0);
            ctx.R0 = ctx.R7 + 3;
            ctx.R0 = (uint)((sbyte)Memory.Read8(ctx.R5 + ctx.R0));
            Memory.Write8(ctx.R6 + 25, (byte)ctx.R0);
            // FUN_02056E40 gets R0 = destination+26 and R1 = record+0x250 (0x24C + 4, set up
            // earlier in R1).
            ctx.R0 = ctx.R6;
            {uint lhs = (ctx.R0), rhs = (26); uint res = (uint)(lhs + rhs); ctx.N = (int)(res) < 0; ctx.Z = res == 0; ctx.C = res < lhs; ctx.V = (((lhs ^ res) & (rhs ^ res)) & 0x80000000) != 0; ctx.R0 = res;}
            // Update Cycles for jump
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2056e40, true);
            ctx.R14 = 0x205297b;
            Recomp.PushActiveCall(0x205297a);
            {
                Funcs.FUN_02056E40(ctx);
            }
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205297a))
                return;
        label_0x205297a:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052960, 3, true) + CPUTiming.FetchCycles(0x2052980, 5, true);
            // Sets up the 14-step loop: index [sp+4] starts at 0, [sp+16] ends up as
            // destination+32 (the first store of R6 is overwritten), and R7 becomes record+0x230
            // (0x24C - 28).
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = ctx.R6;
            ctx.R7 = ctx.R7 - 28;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = ctx.R0 + 32;
            ctx.R7 = ctx.R5 + ctx.R7;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
        label_0x205298a:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052980, 8, true);
            Recomp.NoteBlock(ctx, 0x205298a);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x205298a);
            // Each step calls FUN_01FF9A60 with R0 = record+0x230 + 2i, R1 = destination+32 + 2i,
            // R2 = 2; for i = 13 these are record+0x24A and destination+58. The jump into
            // FUN_01FF9A60 is charged a flat 2 cycles instead of through JumpCycles.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            ctx.R2 = ctx.R0 << 1;
            ctx.R0 = ctx.R7 + ctx.R2;
            {uint lhs = (ctx.R1), rhs = (ctx.R2); uint res = (uint)(lhs + rhs); ctx.C = res < lhs; ctx.V = (((lhs ^ res) & (rhs ^ res)) & 0x80000000) != 0; ctx.R1 = res;}
            (ctx.N, ctx.Z, ctx.R2) = (((int)(0x2)) < 0, 0x2 == 0, 2);
            // Update Cycles for jump
            Scheduler.Cycles += 2;
            ctx.R14 = 0x205299b;
            Recomp.PushActiveCall(0x205299a);
            {
                Funcs.FUN_01FF9A60(ctx);
            }
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205299a))
                return;
        label_0x205299a:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052980, 3, true) + CPUTiming.FetchCycles(0x20529a0, 2, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            // Increments the index and loops while it is below 14 (signed), so i runs 0 through
            // 13.
            ctx.R0 = ctx.R0 + 0x1;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            /* CMP r0, #14 */
            {uint lhs = (ctx.R0), rhs = (14); uint res = (uint)(lhs - rhs); ctx.N = (res & 0x80000000) != 0; ctx.V = (((lhs ^ rhs) & (lhs ^ res)) & 0x80000000) != 0;}
            if (ctx.N != ctx.V) // BLT
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x205298a, true);
                goto label_0x205298a;
            }
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20529a0, 12, true);
            // After the loop, writes 1 to destination+60, sets the follow-up state R7 = 1, copies
            // the current state byte to destination+0, and calls FUN_020D7070 with R0 = 0x227AE74,
            // R1 = object+0x1898.
            ctx.R0 = ctx.R6;
            ctx.R7 = 1;
            ctx.R0 = ctx.R0 + 60;
            Memory.Write8(ctx.R0, (byte)ctx.R7);
            ctx.R0 = 0x2a;
            ctx.R0 = (uint)((sbyte)Memory.Read8(ctx.R4 + ctx.R0));
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2052a9c);
            ctx.R1 = 0x1898;
            Memory.Write8(ctx.R6, (byte)ctx.R0);
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2052ab0);
            ctx.R0 = 0x227ae74;
            {uint lhs = (ctx.R4), rhs = (ctx.R1); uint res = (uint)(lhs + rhs); ctx.N = (int)(res) < 0; ctx.Z = res == 0; ctx.C = res < lhs; ctx.V = (((lhs ^ res) & (rhs ^ res)) & 0x80000000) != 0; ctx.R1 = res;}
            // Update Cycles for jump
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20d7070, true);
            ctx.R14 = 0x20529bd;
            Recomp.PushActiveCall(0x20529bc);
            {
                Funcs.FUN_020D7070(ctx);
            }
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20529bc))
                return;
        label_0x20529bc:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20529a0, 2, true) + CPUTiming.FetchCycles(0x20529c0, 3, true);
            Recomp.NoteBlock(ctx, 0x20529bc);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x20529bc);
            // Shared end of all three copy paths: sets the state byte at object+42 to 0x63 (99)
            // and returns to the loop, so the next flagged pass goes to the 0x2052A74 wait. R7 has
            // to survive the calls made in between, because that wait writes it back as the new
            // state.
            ctx.R0 = ctx.R4;
            ctx.R1 = 0x63;
            {uint lhs = (ctx.R0), rhs = (42); uint res = (uint)(lhs + rhs); ctx.N = (int)(res) < 0; ctx.Z = res == 0; ctx.C = res < lhs; ctx.V = (((lhs ^ res) & (rhs ^ res)) & 0x80000000) != 0; ctx.R0 = res;}
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2052a90, true);
            goto label_0x2052a90;
        label_0x20529c6:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20529c0, 9, true);
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2052a9c);
            // 0x20529C6 path: [sp+20] is first written with [sp+0], then overwritten with
            // [sp+0]+20; [sp+24] = object+0x189A. Each of 9 steps calls FUN_01FF9A60 with R0 =
            // [sp+20] + 20i, R1 = [sp+24] + 20i, R2 = 20. Example: i = 2 gives [sp+0]+60 and
            // object+0x18C2.
            ctx.R0 = 0x1898;
            ctx.R6 = 0;
            ctx.R7 = ctx.R4 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13);
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = ctx.R0 + 20;
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = ctx.R7 + 2;
            Memory.Write32(ctx.R13 + 24, ctx.R0);
        label_0x20529d8:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20529c0, 4, true) + CPUTiming.FetchCycles(0x20529e0, 6, true);
            Recomp.NoteBlock(ctx, 0x20529d8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x20529d8);
            ctx.R0 = 20;
            ctx.R2 = ctx.R6;
            ctx.R2 = ctx.R0 * ctx.R2;
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            ctx.R1 = Loads.Word(ctx.R13 + 24);
            ctx.R0 = ctx.R0 + ctx.R2;
            {uint lhs = (ctx.R1), rhs = (ctx.R2); uint res = (uint)(lhs + rhs); ctx.C = res < lhs; ctx.V = (((lhs ^ res) & (rhs ^ res)) & 0x80000000) != 0; ctx.R1 = res;}
            (ctx.N, ctx.Z, ctx.R2) = (false, false, 20);
            // Update Cycles for jump
            Scheduler.Cycles += 2;
            ctx.R14 = 0x20529ed;
            Recomp.PushActiveCall(0x20529ec);
            {
                Funcs.FUN_01FF9A60(ctx);
            }
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20529ec))
                return;
        label_0x20529ec:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20529e0, 3, true);
            // Loops while i < 9 (signed), so i runs 0 through 8.
            ctx.R6 = ctx.R6 + 1;
            /* CMP r6, #9 */
            {uint lhs = (ctx.R6), rhs = (9); uint res = (uint)(lhs - rhs); ctx.N = (res & 0x80000000) != 0; ctx.V = (((lhs ^ rhs) & (lhs ^ res)) & 0x80000000) != 0;}
            if (ctx.N != ctx.V) // BLT
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20529d8, true);
                goto label_0x20529d8;
            }
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20529e0, 7, true) + CPUTiming.FetchCycles(0x2052a00, 1, true);
            // Stores the state byte at object+0x1898, calls FUN_020D7070 as on the first path,
            // then sets the follow-up state R7 = 2 before joining 0x20529BC.
            ctx.R0 = 0x2a;
            ctx.R0 = (uint)((sbyte)Memory.Read8(ctx.R4 + ctx.R0));
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2052a9c);
            ctx.R1 = 0x1898;
            Memory.Write8(ctx.R7, (byte)ctx.R0);
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2052ab0);
            ctx.R0 = 0x227ae74;
            {uint lhs = (ctx.R4), rhs = (ctx.R1); uint res = (uint)(lhs + rhs); ctx.N = (int)(res) < 0; ctx.Z = res == 0; ctx.C = res < lhs; ctx.V = (((lhs ^ res) & (rhs ^ res)) & 0x80000000) != 0; ctx.R1 = res;}
            // Update Cycles for jump
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20d7070, true);
            ctx.R14 = 0x2052a03;
            Recomp.PushActiveCall(0x2052a02);
            {
                Funcs.FUN_020D7070(ctx);
            }
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2052a02))
                return;
        label_0x2052a02:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052a00, 2, true);
            ctx.R7 = 2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20529bc, true);
            goto label_0x20529bc;
        label_0x2052a06:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052a00, 9, true);
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2052a9c);
            // 0x2052A06 path: [sp+28] = [sp+0]+200 and [sp+32] = object+0x189A; the state byte is
            // re-read on every step to choose the source offset.
            ctx.R0 = 0x1898;
            ctx.R6 = 0;
            ctx.R7 = ctx.R4 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13);
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            ctx.R0 = ctx.R0 + 200;
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            ctx.R0 = ctx.R7 + 2;
            Memory.Write32(ctx.R13 + 32, ctx.R0);
        label_0x2052a18:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052a00, 4, true);
            Recomp.NoteBlock(ctx, 0x2052a18);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x2052a18);
            ctx.R0 = 0x2a;
            ctx.R0 = (uint)((sbyte)Memory.Read8(ctx.R4 + ctx.R0));
            /* CMP r0, #2 */
            ctx.Z = ctx.R0 == 2;
            if (!ctx.Z) // BNE
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2052a2c, true);
                goto label_0x2052a2c;
            }
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052a20, 6, true);
            // State 2 uses source [sp+28] + 20i; any other state uses [sp+28] + 20(i + 9).
            // Example: i = 1 gives [sp+0]+220 for state 2 and [sp+0]+400 otherwise.
            ctx.R0 = 20;
            ctx.R2 = ctx.R6;
            ctx.R2 = ctx.R0 * ctx.R2;
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            ctx.R0 = ctx.R0 + ctx.R2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2052a3e, true);
            goto label_0x2052a3e;
        label_0x2052a2c:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052a20, 9, true);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 + 9;
            ctx.R1 = 20;
            ctx.R1 = ctx.R0 * ctx.R1;
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            ctx.R2 = ctx.R6;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R1 = 20;
            ctx.R2 = ctx.R1 * ctx.R2;
        label_0x2052a3e:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052a20, 1, true) + CPUTiming.FetchCycles(0x2052a40, 4, true);
            // Both branches leave R2 = 20i, so the destination is object+0x189A + 20i, and each
            // step passes R2 = 20.
            ctx.R1 = Loads.Word(ctx.R13 + 32);
            {uint lhs = (ctx.R1), rhs = (ctx.R2); uint res = (uint)(lhs + rhs); ctx.C = res < lhs; ctx.V = (((lhs ^ res) & (rhs ^ res)) & 0x80000000) != 0; ctx.R1 = res;}
            (ctx.N, ctx.Z, ctx.R2) = (false, false, 20);
            // Update Cycles for jump
            Scheduler.Cycles += 2;
            ctx.R14 = 0x2052a49;
            Recomp.PushActiveCall(0x2052a48);
            {
                Funcs.FUN_01FF9A60(ctx);
            }
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2052a48))
                return;
        label_0x2052a48:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052a40, 3, true);
            ctx.R6 = ctx.R6 + 1;
            /* CMP r6, #9 */
            {uint lhs = (ctx.R6), rhs = (9); uint res = (uint)(lhs - rhs); ctx.N = (res & 0x80000000) != 0; ctx.V = (((lhs ^ rhs) & (lhs ^ res)) & 0x80000000) != 0;}
            if (ctx.N != ctx.V) // BLT
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2052a18, true);
                goto label_0x2052a18;
            }
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052a40, 8, true);
            // R6 is reused to hold the state offset 0x2A; the state byte is copied to
            // object+0x1898 and FUN_020D7070 runs as on the other paths.
            ctx.R6 = 0x2a;
            ctx.R0 = (uint)((sbyte)Memory.Read8(ctx.R4 + ctx.R6));
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2052a9c);
            ctx.R1 = 0x1898;
            Memory.Write8(ctx.R7, (byte)ctx.R0);
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2052ab0);
            ctx.R0 = 0x227ae74;
            {uint lhs = (ctx.R4), rhs = (ctx.R1); uint res = (uint)(lhs + rhs); ctx.N = (int)(res) < 0; ctx.Z = res == 0; ctx.C = res < lhs; ctx.V = (((lhs ^ res) & (rhs ^ res)) & 0x80000000) != 0; ctx.R1 = res;}
            // Update Cycles for jump
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20d7070, true);
            ctx.R14 = 0x2052a5f;
            Recomp.PushActiveCall(0x2052a5e);
            {
                Funcs.FUN_020D7070(ctx);
            }
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2052a5e))
                return;
        label_0x2052a5e:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052a40, 1, true) + CPUTiming.FetchCycles(0x2052a60, 2, true);
            // The follow-up state is 3 when the state byte is 2 and 4 otherwise; the <<24 then
            // >>24 pair keeps only the low byte in R7.
            ctx.R0 = (uint)((sbyte)Memory.Read8(ctx.R4 + ctx.R6));
            /* CMP r0, #2 */
            ctx.Z = ctx.R0 == 2;
            if (!ctx.Z) // BNE
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2052a68, true);
                goto label_0x2052a68;
            }
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052a60, 2, true);
            ctx.R0 = 3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2052a6a, true);
            goto label_0x2052a6a;
        label_0x2052a68:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052a60, 1, true);
            ctx.R0 = 4;
        label_0x2052a6a:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052a60, 3, true);
            ctx.R0 = ctx.R0 << 24;
            ctx.R7 = ctx.R0 >> 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20529bc, true);
            goto label_0x20529bc;
        label_0x2052a70:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052a60, 2, true);
            (ctx.N, ctx.Z, ctx.R0) = (false, false, 1);
            // This jump-table target returns 1 without touching the state byte or the block at
            // object+0x1898.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2052a96, true);
            goto label_0x2052a96;
        label_0x2052a74:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052a60, 5, true);
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2052ab8);
            // State-99 wait: R0 becomes bit 7 of the halfword at 0x227AEF4+44 (shift left 24, then
            // right 31). Example: 0x0080 gives 1 and 0x0040 gives 0; a zero result just continues
            // the loop.
            ctx.R0 = 0x227aef4;
            ctx.R0 = Loads.Halfword(ctx.R0 + 44);
            ctx.R0 = ctx.R0 << 24;
            {uint res = ctx.R0 >> 31; ctx.N = (int)(res) < 0; ctx.Z = res == 0; ctx.C = (ctx.R0 & 0x40000000) != 0; ctx.R0 = res;}
            if (ctx.Z) // BEQ
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2052a90, true);
                goto label_0x2052a90;
            }
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052a60, 1, true) + CPUTiming.FetchCycles(0x2052a80, 5, true);
            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2052a9c);
            // Once that bit is set, repeats the entry call FUN_0200E480(object+0x1898, 0, 0xC8),
            // then writes R7, the follow-up state left by the last copy path, into the state byte.
            ctx.R0 = 0x1898;
            ctx.R1 = 0;
            {uint lhs = (ctx.R4), rhs = (ctx.R0); uint res = (uint)(lhs + rhs); ctx.C = res < lhs; ctx.V = (((lhs ^ res) & (rhs ^ res)) & 0x80000000) != 0; ctx.R0 = res;}
            (ctx.N, ctx.Z, ctx.R2) = (false, false, 0xc8);
            // Update Cycles for jump
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200e480, true);
            ctx.R14 = 0x2052a8b;
            Recomp.PushActiveCall(0x2052a8a);
            {
                Funcs.FUN_0200E480(ctx);
            }
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2052a8a))
                return;
        label_0x2052a8a:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052a80, 3, true);
            ctx.R0 = ctx.R4;
            {uint lhs = (ctx.R0), rhs = (42); uint res = (uint)(lhs + rhs); ctx.N = (int)(res) < 0; ctx.Z = res == 0; ctx.C = res < lhs; ctx.V = (((lhs ^ res) & (rhs ^ res)) & 0x80000000) != 0; ctx.R0 = res;}
            Memory.Write8(ctx.R0, (byte)ctx.R7);
        label_0x2052a90:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052a80, 2, true);
            // Loop tail for every pass that does not return: calls FUN_020249A8 with whatever
            // R0-R3 hold, then jumps back to the polling test at 0x20528BC.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20249a8, true);
            ctx.R14 = 0x2052a95;
            Recomp.PushActiveCall(0x2052a94);
            {
                Funcs.FUN_020249A8(ctx);
            }
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2052a94))
                return;
        label_0x2052a94:

            // Update Cycles for read
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2052a80, 1, true);
            // Update Cycles for jump
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20528bc, true);
            goto label_0x20528bc;
        label_0x2052a96:

            // Update Cycles for read
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2052a80, 2, true);
            // Epilogue: frees the 36-byte frame, then pops R4-R7 and the return PC from the layout
            // the prologue wrote.
            ctx.R13 = ctx.R13 + 36;
            uint val_0x2052a96;
            {
                /* POP {r4-r7, pc} */
                uint addr_0x2052a96 = ctx.R13;
                ctx.R4 = Memory.Read32(addr_0x2052a96);
                ctx.R5 = Memory.Read32(addr_0x2052a96 + 4);
                ctx.R6 = Memory.Read32(addr_0x2052a96 + 8);
                ctx.R7 = Memory.Read32(addr_0x2052a96 + 12);
                val_0x2052a96 = Memory.Read32(addr_0x2052a96 + 16);
                // Update Cycles for LDM
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0x2052a96, 5, false);
                ctx.R13 = addr_0x2052a96 + 20;
                // Return from POP {r4-r7, pc}
                Scheduler.Cycles += CPUTiming.JumpCycles(val_0x2052a96, (val_0x2052a96 & 1U) != 0);
                // Normal return. The CPSR T bit is written from bit 0 of the popped return address.
                if ((val_0x2052a96 & ~1U) == _RETURN_ADDRESS)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((val_0x2052a96 & 1) << 5), 255);
                    return;
                }
                // A popped PC other than the caller's address that names a label in this routine
                // resumes at that label.
                switch (val_0x2052a96 & ~1U)
                {
                    case 0x20528bc:
                    goto label_0x20528bc;
                    case 0x20528cc:
                    goto label_0x20528cc;
                    case 0x20528dc:
                    goto label_0x20528dc;
                    case 0x20528e2:
                    goto label_0x20528e2;
                    case 0x2052914:
                    goto label_0x2052914;
                    case 0x205293c:
                    goto label_0x205293c;
                    case 0x2052942:
                    goto label_0x2052942;
                    case 0x2052944:
                    goto label_0x2052944;
                    case 0x205298a:
                    goto label_0x205298a;
                    case 0x20529bc:
                    goto label_0x20529bc;
                    case 0x20529c6:
                    goto label_0x20529c6;
                    case 0x20529d8:
                    goto label_0x20529d8;
                    case 0x2052a06:
                    goto label_0x2052a06;
                    case 0x2052a18:
                    goto label_0x2052a18;
                    case 0x2052a2c:
                    goto label_0x2052a2c;
                    case 0x2052a3e:
                    goto label_0x2052a3e;
                    case 0x2052a68:
                    goto label_0x2052a68;
                    case 0x2052a6a:
                    goto label_0x2052a6a;
                    case 0x2052a70:
                    goto label_0x2052a70;
                    case 0x2052a74:
                    goto label_0x2052a74;
                    case 0x2052a90:
                    goto label_0x2052a90;
                    case 0x2052a96:
                    goto label_0x2052a96;
                }
                // Any other address from 0x205288E to 0x2052ABB throws JumpError. The unsigned
                // subtraction makes addresses below 0x205288E wrap to large values and fail the <
                // 0x22E test; for example, 0x2052880 - 0x205288E = 0xFFFFFFF2.
                if ((val_0x2052a96 & ~1U) - 0x205288e < 0x22e)
                    throw Recomp.JumpError("FUN_0205288C", 0x2052a98, val_0x2052a96);
                // Addresses outside the routine go through IndirectJump, and TailJump is then
                // given the R14 read before that jump together with this routine's return address.
                uint lr_0x2052a96 = ctx.R14;
                Recomp.IndirectJump(ctx, val_0x2052a96);
                Recomp.TailJump(ctx, lr_0x2052a96, _RETURN_ADDRESS);
            }
            // Reached only if TailJump returns; sets the T bit from bit 0 of the popped PC, as the
            // normal return does.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((val_0x2052a96 & 1) << 5), 255);
        }
    }
}
