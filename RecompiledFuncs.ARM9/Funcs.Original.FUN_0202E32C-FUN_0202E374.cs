/*
 * Three Thumb routines run here on a RecompContext, with goto labels named by the address of the
 * instruction each begins at. The first two store a fixed word at the start of the object whose
 * address comes in R0, walk a chain of nodes starting from the word at offset 8 of that object,
 * call FUN_0202DCBC on each node, and return the object address in R0; the second also passes the
 * object to FUN_0205799C before returning. The third searches byte lists reached from the base in
 * R0 for a byte equal to R1, fills the record at R2 on the first match and returns an index, or
 * 0xFFFFFFFF when nothing matches. All three follow the same shape: a register block pushed on the
 * R13 stack, cycle costs added to Scheduler.Cycles per block, resume points for unwinding, and a
 * popped return address that decides how the method leaves.
 */
using System;
using System.Buffers.Binary;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Stores the word 0x020FAFB4 at the object in R0, then follows the chain whose head is the
        /// word at offset 8 and whose link in each node is also at offset 8, calling FUN_0202DCBC
        /// once per node. Returns with R0 equal to the incoming R0 and R3–R5 restored. Example:
        /// object A with [A+8]=N1, [N1+8]=N2 and [N2+8]=0 makes two calls, first with R0=N1 and
        /// then with R0=N2.
        /// </summary>
        public static void FUN_0202E32C(RecompContext ctx) // 0x0202E32C
        {
            Recomp.NoteEntry(0x0202E32C);
            // The caller's return address with the Thumb bit cleared; the popped return address is
            // compared with it to tell a plain return from a jump elsewhere.
            uint old_PC = ctx.R14 & ~1U;
            // When a resume is pending, each TakePendingResume tests one resume address of this
            // method, and a match jumps straight to that label, skipping the push and setup below.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202E338u))
                {
                    goto L_0202E338;
                }
                if (Recomp.TakePendingResume(0x0202E33Eu))
                {
                    goto L_0202E33E;
                }
                if (Recomp.TakePendingResume(0x0202E340u))
                {
                    goto L_0202E340;
                }
            }
            // Charges this block's fetch cost first; once the total reaches Scheduler.NextEvent,
            // pending events are handled before the block body runs.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E320u, 6, true);
            Recomp.NoteBlock(ctx, 0x0202E32C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                 Recomp.HandleEvents(ctx, 0x0202E32C);
            }
            // Pushes R3, R4, R5 and LR as a 16-byte block below the old SP, lowest register at the
            // lowest address; the pop at the end reads them back at the same offsets, so both must
            // keep this order.
            uint save_SP_1 = ctx.R13;
            uint save_address_1 = save_SP_1 - 16;
            Memory.Write32(save_address_1, ctx.R3);
            Memory.Write32(save_address_1 + 4, ctx.R4);
            Memory.Write32(save_address_1 + 8, ctx.R5);
            Memory.Write32(save_address_1 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(save_address_1, 4, true);
            ctx.R13 = save_SP_1 - 16;
            // R4 keeps the object address across the calls, since R0 is reused for each node and
            // for the callee's result.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202E348u);
            ctx.R0 = 0x020FAFB4;
            Memory.Write32(ctx.R4, ctx.R0);
            // Head of the chain; the test at L_0202E340 ends the walk when this reads zero, so an
            // empty chain makes no call.
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E340u, true);
            // jump L_0202E340
            goto L_0202E340;
// Loop body: the link at offset 8 is read into R5 before FUN_0202DCBC runs, so the next node comes
// from the value read before the call.
L_0202E338:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E320u, 3, true);
            Recomp.NoteBlock(ctx, 0x0202E338);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                 Recomp.HandleEvents(ctx, 0x0202E338);
            }
            ctx.R5 = Loads.Word(ctx.R0 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DCBCu, true);
            // LR gets the resume address with bit 0 set, marking Thumb state for the callee's
            // return; PushActiveCall records the same address without that bit.
            ctx.R14 = 0x0202E33F;
            Recomp.PushActiveCall(0x0202E33Eu);
            Funcs.FUN_0202DCBC(ctx);
            // branch L_0202DCBC
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume at this address, the method returns at
            // once, with R13 still lowered by the push and the rest of the body unrun.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E33Eu))
            {
                return;
            }
// Moves the saved link into R0 as the next node to test.
L_0202E33E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E320u, 1, true);
            ctx.R0 = ctx.R5;
            // Declared before the loop so the code after it and L_Return can read the address
            // popped in its last pass.
            uint save_PC_49;
            uint jump_target_52;
L_0202E340:
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E340u, 2, true);
                // CMP R0, #0 on the current node; only Z is used, and a nonzero node goes back to
                // L_0202E338.
                uint old_R0_0 = ctx.R0;
                uint not_R2_2 = 0;
                uint result_3 = old_R0_0 - not_R2_2;
                ctx.N = (int)(result_3) < 0;
                ctx.Z = result_3 == 0;
                ctx.C = old_R0_0 >= not_R2_2;
                ctx.V = ((int)(((old_R0_0 ^ not_R2_2) & (old_R0_0 ^ result_3)))) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E338u, true);
                    goto L_0202E338;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202E340u, 2, true);
                // Copies R4 into R0 with flags as an add of zero, so the result is the object
                // address; C and V always come out false here.
                uint old_R4_17 = ctx.R4;
                uint not_R2_19 = 0;
                uint result_20 = old_R4_17 + not_R2_19;
                ctx.N = (int)(result_20) < 0;
                ctx.Z = result_20 == 0;
                ctx.C = result_20 < old_R4_17;
                ctx.V = ((int)(((old_R4_17 ^ result_20) & (not_R2_19 ^ result_20)))) < 0;
                ctx.R0 = result_20;
                // Pops the 16-byte block in push order; the fourth word is the return address and
                // R13 moves back up by 16.
                uint save_SP_43 = ctx.R13;
                uint save_address_43 = save_SP_43;
                ctx.R3 = Memory.Read32(save_address_43);
                ctx.R4 = Memory.Read32(save_address_43 + 4);
                ctx.R5 = Memory.Read32(save_address_43 + 8);
                save_PC_49 = Memory.Read32(save_address_43 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(save_address_43, 4, false);
                ctx.R13 = save_SP_43 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(save_PC_49, (save_PC_49 & 1) != 0);
                // A popped address equal to the caller's return, bit 0 ignored, is the normal exit
                // through L_Return.
                if ((save_PC_49 & ~1U) == old_PC)
                {
                    goto L_Return;
                }
                // Any other target inside this method is followed directly: 0x0202E338 reenters
                // the loop body and 0x0202E340 repeats the do loop, which starts at that label.
                jump_target_52 = save_PC_49 & ~1u;
                if (jump_target_52 == 0x0202E338u)
                {
                    goto L_0202E338;
                }
            } while (jump_target_52 == 0x0202E340u);
            // Unsigned range test: an unmatched target from 0x0202E32E up to 0x0202E34B, just
            // before FUN_0202E34C, raises a JumpError. Example: 0x0202E344 gives 0x16 = 22 < 30
            // and throws, while the entry 0x0202E32C wraps to 0xFFFFFFFE and passes on.
            if ((save_PC_49 & ~1U) - 0x0202E32E < 30)
                    throw Recomp.JumpError("FUN_0202E32C", 0x0202E346, save_PC_49);
                uint save_LR_56 = ctx.R14;
            // Targets outside the method go through IndirectJump, then TailJump gets the LR from
            // before the jump and the caller's return address.
            Recomp.IndirectJump(ctx, save_PC_49);
            Recomp.TailJump(ctx, save_LR_56, old_PC);
// Bit 5 of CPSR takes bit 0 of the popped return address, and the mask 0xFFFFFFDF clears that bit
// first.
L_Return:
            // T = the return address & 0x01
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((save_PC_49 & 0x01) << 5), 255);
        }
        
        /// <summary>
        /// Same chain walk as FUN_0202E32C on the object in R0: writes 0x020FAFB4 to its first word
        /// and calls FUN_0202DCBC for each node linked through offset 8. After the chain ends it
        /// also calls FUN_0205799C with R0 set to the object, then returns with R0 again equal to
        /// the object, since R4 still holds it.
        /// </summary>
        public static void FUN_0202E34C(RecompContext ctx) // 0x0202E34C
        {
            Recomp.NoteEntry(0x0202E34C);
            uint old_PC = ctx.R14 & ~1U;
            // Resume addresses here cover the loop body, the return from each of the two calls and
            // the loop test.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202E358u))
                {
                    goto L_0202E358;
                }
                if (Recomp.TakePendingResume(0x0202E35Eu))
                {
                    goto L_0202E35E;
                }
                if (Recomp.TakePendingResume(0x0202E360u))
                {
                    goto L_0202E360;
                }
                if (Recomp.TakePendingResume(0x0202E36Au))
                {
                    goto L_0202E36A;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E340u, 6, true);
            Recomp.NoteBlock(ctx, 0x0202E34C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                 Recomp.HandleEvents(ctx, 0x0202E34C);
            }
            // Same 16-byte push of R3–R5 and LR as FUN_0202E32C; the pop after FUN_0205799C reads
            // the same offsets.
            uint save_SP_2 = ctx.R13;
            uint save_address_2 = save_SP_2 - 16;
            Memory.Write32(save_address_2, ctx.R3);
            Memory.Write32(save_address_2 + 4, ctx.R4);
            Memory.Write32(save_address_2 + 8, ctx.R5);
            Memory.Write32(save_address_2 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(save_address_2, 4, true);
            ctx.R13 = save_SP_2 - 16;
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202E370u);
            ctx.R0 = 0x020FAFB4;
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E360u, true);
            // jump L_0202E360
            goto L_0202E360;
L_0202E358:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E340u, 3, true);
            Recomp.NoteBlock(ctx, 0x0202E358);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                 Recomp.HandleEvents(ctx, 0x0202E358);
            }
            // The link at offset 8 is saved in R5 before the call, so the next node does not
            // depend on what FUN_0202DCBC leaves in R0.
            ctx.R5 = Loads.Word(ctx.R0 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DCBCu, true);
            ctx.R14 = 0x0202E35F;
            Recomp.PushActiveCall(0x0202E35Eu);
            Funcs.FUN_0202DCBC(ctx);
            // branch L_0202DCBC
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E35Eu))
            {
                return;
            }
L_0202E35E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E340u, 1, true);
            ctx.R0 = ctx.R5;
// Loop test: a nonzero R0 is another node; zero ends the walk, including when the head read from
// offset 8 is already zero.
L_0202E360:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E360u, 2, true);
            uint old_R0_7 = ctx.R0;
            uint not_R2_9 = 0;
            uint result_10 = old_R0_7 - not_R2_9;
            ctx.N = (int)(result_10) < 0;
            ctx.Z = result_10 == 0;
            ctx.C = old_R0_7 >= not_R2_9;
            ctx.V = ((int)(((old_R0_7 ^ not_R2_9) & (old_R0_7 ^ result_10)))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E358u, true);
                goto L_0202E358;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E360u, 3, true);
            // R0 = R4 + 0, so FUN_0205799C gets the object address as its argument.
            uint old_R4_22 = ctx.R4;
            uint not_R2_24 = 0;
            uint result_25 = old_R4_22 + not_R2_24;
            ctx.N = (int)(result_25) < 0;
            ctx.Z = result_25 == 0;
            ctx.C = result_25 < old_R4_22;
            ctx.V = ((int)(((old_R4_22 ^ result_25) & (not_R2_24 ^ result_25)))) < 0;
            ctx.R0 = result_25;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
            ctx.R14 = 0x0202E36B;
            Recomp.PushActiveCall(0x0202E36Au);
            Funcs.FUN_0205799C(ctx);
            // branch L_0205799C
            Recomp.PopActiveCall();
            // Same unwind check as after the first call: a failed resume returns with the frame
            // still pushed.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E36Au))
            {
                return;
            }
L_0202E36A:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202E360u, 2, true);
            // The result is taken from R4 again rather than from what FUN_0205799C left in R0, so
            // the caller gets the object address.
            uint old_R4_46 = ctx.R4;
            uint not_R2_48 = 0;
            uint result_49 = old_R4_46 + not_R2_48;
            ctx.N = (int)(result_49) < 0;
            ctx.Z = result_49 == 0;
            ctx.C = result_49 < old_R4_46;
            ctx.V = ((int)(((old_R4_46 ^ result_49) & (not_R2_48 ^ result_49)))) < 0;
            ctx.R0 = result_49;
            // Pops R3–R5 and the return address from the block at R13, then moves R13 up by 16.
            uint save_SP_53 = ctx.R13;
            uint save_address_53 = save_SP_53;
            ctx.R3 = Memory.Read32(save_address_53);
            ctx.R4 = Memory.Read32(save_address_53 + 4);
            ctx.R5 = Memory.Read32(save_address_53 + 8);
            uint save_PC_59 = Memory.Read32(save_address_53 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(save_address_53, 4, false);
            ctx.R13 = save_SP_53 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(save_PC_59, (save_PC_59 & 1) != 0);
            // For any target other than the caller's return, only the loop body and loop test
            // labels are followed; another target from 0x0202E34E to 0x0202E373 throws, for
            // example 0x0202E36A − 0x0202E34E = 28 < 38, since the resume labels are not in the
            // switch.
            if ((save_PC_59 & ~1U) != old_PC)
            {
                uint jump_target_62 = save_PC_59 & ~1u;
                switch (jump_target_62)
                {
                    case 0x0202E358u: goto L_0202E358;
                    case 0x0202E360u: goto L_0202E360;
                }
                if ((save_PC_59 & ~1U) - 0x0202E34E < 38)
                    throw Recomp.JumpError("FUN_0202E34C", 0x0202E36C, save_PC_59);
                uint save_LR_65 = ctx.R14;
                Recomp.IndirectJump(ctx, save_PC_59);
                Recomp.TailJump(ctx, save_LR_65, old_PC);
            }
            // T = the return address & 0x01
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((save_PC_59 & 0x01) << 5), 255);
        }
        
        /// <summary>
        /// Searches for the value in R1 among byte lists reached from the base in R0 and fills the
        /// record at R2 on a match. The halfword at the base is an offset; the byte one past base
        /// plus offset is the outer count. For each outer index, the R0 that FUN_0202E3E8 returns
        /// is read as an entry: its halfword is a base offset to a byte list, its byte at offset 2
        /// that list's length. On the first equal byte the record is built and the outer index
        /// returned; otherwise 0xFFFFFFFF.
        /// </summary>
        public static void FUN_0202E374(RecompContext ctx) // 0x0202E374
        {
            Recomp.NoteEntry(0x0202E374);
            uint old_PC = ctx.R14 & ~1U;
            // Resume addresses cover every call return and every loop label, so an unwind can
            // reenter the search at any of them, reading the slots at SP, SP+4 and SP+8 without
            // setting them up again.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202E38Au))
                {
                    goto L_0202E38A;
                }
                if (Recomp.TakePendingResume(0x0202E392u))
                {
                    goto L_0202E392;
                }
                if (Recomp.TakePendingResume(0x0202E39Cu))
                {
                    goto L_0202E39C;
                }
                if (Recomp.TakePendingResume(0x0202E3ACu))
                {
                    goto L_0202E3AC;
                }
                if (Recomp.TakePendingResume(0x0202E3B4u))
                {
                    goto L_0202E3B4;
                }
                if (Recomp.TakePendingResume(0x0202E3BEu))
                {
                    goto L_0202E3BE;
                }
                if (Recomp.TakePendingResume(0x0202E3CAu))
                {
                    goto L_0202E3CA;
                }
                if (Recomp.TakePendingResume(0x0202E3CEu))
                {
                    goto L_0202E3CE;
                }
                if (Recomp.TakePendingResume(0x0202E3D0u))
                {
                    goto L_0202E3D0;
                }
                if (Recomp.TakePendingResume(0x0202E3D6u))
                {
                    goto L_0202E3D6;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E360u, 6, true) + CPUTiming.FetchCycles(0x0202E380u, 5, true);
            Recomp.NoteBlock(ctx, 0x0202E374);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                 Recomp.HandleEvents(ctx, 0x0202E374);
            }
            // Pushes R1–R7 and LR as a 32-byte block; the first three slots then serve as locals:
            // [SP] holds the value to match (incoming R1), [SP+4] the base plus the halfword at
            // the base, and [SP+8] the outer count.
            uint save_SP_4 = ctx.R13;
            uint save_address_4 = save_SP_4 - 32;
            Memory.Write32(save_address_4, ctx.R1);
            Memory.Write32(save_address_4 + 4, ctx.R2);
            Memory.Write32(save_address_4 + 8, ctx.R3);
            Memory.Write32(save_address_4 + 12, ctx.R4);
            Memory.Write32(save_address_4 + 16, ctx.R5);
            Memory.Write32(save_address_4 + 20, ctx.R6);
            Memory.Write32(save_address_4 + 24, ctx.R7);
            Memory.Write32(save_address_4 + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(save_address_4, 8, true);
            ctx.R13 = save_SP_4 - 32;
            ctx.R7 = ctx.R0;
            // Example: base 0x1000 with halfword 0x20 there puts 0x1020 at [SP+4] and the byte at
            // 0x1021 at [SP+8].
            ctx.R0 = Loads.Halfword(ctx.R7);
            Memory.Write32(ctx.R13, ctx.R1);
            // R5 keeps the record address from R2 for the writes after a match.
            ctx.R5 = ctx.R2;
            ctx.R0 = ctx.R7 + ctx.R0;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = Memory.Read8(ctx.R0 + 1);
            // R4 is the outer index and starts at zero; control goes straight to the test at
            // L_0202E3D6, so a count of zero returns 0xFFFFFFFF with no call.
            ctx.R4 = 0;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E3D6u, true);
            // jump L_0202E3D6
            goto L_0202E3D6;
// Outer loop body: FUN_0202E3E8 is called with R0 = [SP+4] and R1 = the outer index R4.
L_0202E38A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E380u, 4, true);
            Recomp.NoteBlock(ctx, 0x0202E38A);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                 Recomp.HandleEvents(ctx, 0x0202E38A);
            }
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            uint old_R4_12 = ctx.R4;
            uint R0_13 = 0;
            uint result_14 = old_R4_12 + R0_13;
            ctx.N = (int)(result_14) < 0;
            ctx.Z = result_14 == 0;
            ctx.C = result_14 < old_R4_12;
            ctx.V = ((int)(((old_R4_12 ^ result_14) & (R0_13 ^ result_14)))) < 0;
            ctx.R1 = result_14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E3E8u, true);
            ctx.R14 = 0x0202E393;
            Recomp.PushActiveCall(0x0202E392u);
            Funcs.FUN_0202E3E8(ctx);
            // branch L_0202E3E8
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E392u))
            {
                return;
            }
L_0202E392:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E380u, 5, true);
            // R1 is the entry's offset from the base in R7 to its byte list, R6 the list length
            // from offset 2, and R3 restarts at zero for the inner scan.
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R3 = 0;
            ctx.R6 = Memory.Read8(ctx.R0 + 2);
            ctx.R2 = ctx.R7 + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E3D0u, true);
            // jump L_0202E3D0
            goto L_0202E3D0;
L_0202E39C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E380u, 2, true) + CPUTiming.FetchCycles(0x0202E3A0u, 2, true);
            Recomp.NoteBlock(ctx, 0x0202E39C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                 Recomp.HandleEvents(ctx, 0x0202E39C);
            }
            // Compares list byte R2[R3] with the value at [SP]; only Z is set. Since [SP] holds
            // all 32 bits of the incoming R1, a value above 0xFF never equals a byte and no match
            // is found.
            ctx.R1 = Memory.Read8(ctx.R2 + ctx.R3);
            ctx.R0 = Loads.Word(ctx.R13);
            uint result_27 = (ctx.R0 - ctx.R1);
            ctx.Z = result_27 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E3CEu, true);
                goto L_0202E3CE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E3A0u, 4, true);
            // On a match FUN_0202E404 gets the same two arguments as FUN_0202E3E8: [SP+4] and the
            // current outer index; its R0 result feeds the next call.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            uint old_R4_31 = ctx.R4;
            uint R0_32 = 0;
            uint result_33 = old_R4_31 + R0_32;
            ctx.N = (int)(result_33) < 0;
            ctx.Z = result_33 == 0;
            ctx.C = result_33 < old_R4_31;
            ctx.V = ((int)(((old_R4_31 ^ result_33) & (R0_32 ^ result_33)))) < 0;
            ctx.R1 = result_33;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E404u, true);
            ctx.R14 = 0x0202E3AD;
            Recomp.PushActiveCall(0x0202E3ACu);
            Funcs.FUN_0202E404(ctx);
            // branch L_0202E404
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E3ACu))
            {
                return;
            }
L_0202E3AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E3A0u, 4, true);
            // FUN_01FF9A60 receives the R0 left by FUN_0202E404, R1 = record + 4 and R2 = 16.
            uint old_R5_41 = ctx.R5;
            uint R2_42 = 4;
            uint result_43 = old_R5_41 + R2_42;
            ctx.C = result_43 < old_R5_41;
            ctx.V = ((int)(((old_R5_41 ^ result_43) & (R2_42 ^ result_43)))) < 0;
            ctx.R1 = result_43;
            uint result_47 = 16;
            ctx.N = (int)(result_47) < 0;
            ctx.Z = result_47 == 0;
            ctx.R2 = result_47;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0202E3B5;
            Recomp.PushActiveCall(0x0202E3B4u);
            Funcs.FUN_01FF9A60(ctx);
            // branch FUN_01FF9A60
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E3B4u))
            {
                return;
            }
L_0202E3B4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E3A0u, 5, true);
            // Writes a zero byte at record + 20, which is 4 + 16, the first byte after the 16-byte
            // span starting at the R1 of the previous call.
            ctx.R0 = 0;
            Memory.Write8(ctx.R5 + 20, (byte)ctx.R0);
            uint old_R5_55 = ctx.R5;
            uint R0_56 = 4;
            uint result_57 = old_R5_55 + R0_56;
            ctx.N = (int)(result_57) < 0;
            ctx.Z = result_57 == 0;
            ctx.C = result_57 < old_R5_55;
            ctx.V = ((int)(((old_R5_55 ^ result_57) & (R0_56 ^ result_57)))) < 0;
            ctx.R0 = result_57;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD20u, true);
            ctx.R14 = 0x0202E3BF;
            Recomp.PushActiveCall(0x0202E3BEu);
            Funcs.FUN_0200FD20(ctx);
            // branch FUN_0200FD20
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E3BEu))
            {
                return;
            }
L_0202E3BE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E3A0u, 1, true) + CPUTiming.FetchCycles(0x0202E3C0u, 5, true);
            // Record word 0 becomes record + 4 plus the R0 returned by FUN_0200FD20; for example
            // record 0x2000 and result 5 store 0x2009. The same sum is the R0 for FUN_0200FD34,
            // with R1 set to 0x020FB020.
            ctx.R1 = ctx.R5 + 4;
            uint old_R1_68 = ctx.R1;
            uint not_R0_69 = ctx.R0;
            uint result_70 = old_R1_68 + not_R0_69;
            ctx.N = (int)(result_70) < 0;
            ctx.Z = result_70 == 0;
            ctx.C = result_70 < old_R1_68;
            ctx.V = ((int)(((old_R1_68 ^ result_70) & (not_R0_69 ^ result_70)))) < 0;
            ctx.R0 = result_70;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202E3E4u);
            ctx.R1 = 0x020FB020;
            Memory.Write32(ctx.R5, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD34u, true);
            ctx.R14 = 0x0202E3CB;
            Recomp.PushActiveCall(0x0202E3CAu);
            Funcs.FUN_0200FD34(ctx);
            // branch FUN_0200FD34
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E3CAu))
            {
                return;
            }
L_0202E3CA:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202E3C0u, 2, true);
            // A match returns the outer index R4 in R0.
            uint old_R4_83 = ctx.R4;
            uint R0_84 = 0;
            uint result_85 = old_R4_83 + R0_84;
            ctx.N = (int)(result_85) < 0;
            ctx.Z = result_85 == 0;
            ctx.C = result_85 < old_R4_83;
            ctx.V = ((int)(((old_R4_83 ^ result_85) & (R0_84 ^ result_85)))) < 0;
            ctx.R0 = result_85;
            // Pops the 32-byte block; R2 and R3 come back holding the locals stored at [SP+4] and
            // [SP+8], not the values pushed.
            uint save_SP_88 = ctx.R13;
            uint save_address_88 = save_SP_88;
            ctx.R1 = Memory.Read32(save_address_88);
            ctx.R2 = Memory.Read32(save_address_88 + 4);
            ctx.R3 = Memory.Read32(save_address_88 + 8);
            ctx.R4 = Memory.Read32(save_address_88 + 12);
            ctx.R5 = Memory.Read32(save_address_88 + 16);
            ctx.R6 = Memory.Read32(save_address_88 + 20);
            ctx.R7 = Memory.Read32(save_address_88 + 24);
            uint save_PC_94 = Memory.Read32(save_address_88 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(save_address_88, 8, false);
            ctx.R13 = save_SP_88 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(save_PC_94, (save_PC_94 & 1) != 0);
            // Other targets are split at 0x0202E39C into two switches over this method's labels;
            // an unmatched target from 0x0202E376 to 0x0202E3E7 throws, since 0x0202E376 + 114 =
            // 0x0202E3E8, the entry of FUN_0202E3E8.
            if ((save_PC_94 & ~1U) != old_PC)
            {
                uint jump_target_98 = save_PC_94 & ~1u;
                if (jump_target_98 <= 0x0202E39Cu)
                {
                    switch (jump_target_98)
                    {
                        case 0x0202E38Au: goto L_0202E38A;
                        case 0x0202E39Cu: goto L_0202E39C;
                    }
                }
                else
                {
                    switch (jump_target_98)
                    {
                        case 0x0202E3CE: goto L_0202E3CE;
                        case 0x0202E3D0: goto L_0202E3D0;
                        case 0x0202E3D6: goto L_0202E3D6;
                    }
                }
                if ((save_PC_94 & ~1U) - 0x0202E376 < 114)
                    throw Recomp.JumpError("FUN_0202E374", 0x0202E3CC, save_PC_94);
                uint save_LR_101 = ctx.R14;
                Recomp.IndirectJump(ctx, save_PC_94);
                Recomp.TailJump(ctx, save_LR_101, old_PC);
            }
            // T = the return address & 0x01
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((save_PC_94 & 0x01) << 5), 255);
            // Needed because the inner-loop labels follow; without it the match exit would fall
            // into L_0202E3CE and keep scanning with the popped registers.
            return;
// Advances the inner index after a mismatch.
L_0202E3CE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E3C0u, 1, true);
            ctx.R3 += 1;
// Inner loop test: unsigned R3 < R6 goes back to the compare; otherwise the list is done and R4
// moves to the next outer index, so a list length of zero skips the compare.
L_0202E3D0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E3C0u, 2, true);
            uint old_R3_100 = ctx.R3;
            uint R6_101 = ctx.R6;
            ctx.C = old_R3_100 >= R6_101;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E39Cu, true);
                goto L_0202E39C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E3C0u, 1, true);
            ctx.R4 += 1;
            uint save_PC_132;
            uint jump_target_135;
L_0202E3D6:
            do
            {
                // The outer loop test reloads the count from [SP+8] on each pass; unsigned R4 >=
                // count leaves the loop.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E3C0u, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                uint old_R4_118 = ctx.R4;
                uint R0_119 = ctx.R0;
                uint result_120 = old_R4_118 - R0_119;
                ctx.C = old_R4_118 >= R0_119;
                ctx.V = ((int)(((old_R4_118 ^ R0_119) & (old_R4_118 ^ result_120)))) < 0;
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E38Au, true);
                    goto L_0202E38A;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202E3C0u, 2, true) + CPUTiming.FetchCycles(0x0202E3E0u, 1, true);
                // MVN of zero gives 0xFFFFFFFF, the no-match result.
                ctx.R0 = 0;
                uint not_result_125 = ~ctx.R0;
                ctx.N = (int)(not_result_125) < 0;
                ctx.Z = not_result_125 == 0;
                ctx.R0 = not_result_125;
                // Same 32-byte pop as the match exit, with the same handling of the popped address
                // below.
                uint save_SP_126 = ctx.R13;
                uint save_address_126 = save_SP_126;
                ctx.R1 = Memory.Read32(save_address_126);
                ctx.R2 = Memory.Read32(save_address_126 + 4);
                ctx.R3 = Memory.Read32(save_address_126 + 8);
                ctx.R4 = Memory.Read32(save_address_126 + 12);
                ctx.R5 = Memory.Read32(save_address_126 + 16);
                ctx.R6 = Memory.Read32(save_address_126 + 20);
                ctx.R7 = Memory.Read32(save_address_126 + 24);
                save_PC_132 = Memory.Read32(save_address_126 + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(save_address_126, 8, false);
                ctx.R13 = save_SP_126 + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(save_PC_132, (save_PC_132 & 1) != 0);
                if ((save_PC_132 & ~1U) == old_PC)
                {
                    goto L_Return;
                }
                // Targets up to 0x0202E39C that are neither loop body label break out to the range
                // check; 0x0202E3CE and 0x0202E3D0 reenter the inner loop, and 0x0202E3D6 repeats
                // the do loop.
                jump_target_135 = save_PC_132 & ~1u;
                if (jump_target_135 <= 0x0202E39Cu)
                {
                    switch (jump_target_135)
                    {
                        case 0x0202E38Au: goto L_0202E38A;
                        case 0x0202E39Cu: goto L_0202E39C;
                    }
                    break;
                }
                switch (jump_target_135)
                {
                    case 0x0202E3CE: goto L_0202E3CE;
                    case 0x0202E3D0: goto L_0202E3D0;
                }
            } while (jump_target_135 == 0x0202E3D6u);
            // Same range test as the match exit, for example 0x0202E3B4 − 0x0202E376 = 62 < 114
            // throws, while an address outside the method goes to IndirectJump and TailJump.
            if ((save_PC_132 & ~1U) - 0x0202E376 < 114)
                    throw Recomp.JumpError("FUN_0202E374", 0x0202E3E0, save_PC_132);
                uint save_LR_138 = ctx.R14;
            Recomp.IndirectJump(ctx, save_PC_132);
            Recomp.TailJump(ctx, save_LR_138, old_PC);
L_Return:
            // T = the return address & 0x01
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((save_PC_132 & 0x01) << 5), 255);
        }
    }
}
