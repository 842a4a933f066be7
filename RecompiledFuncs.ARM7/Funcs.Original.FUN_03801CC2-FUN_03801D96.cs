/*
 * Runs a group of ARM7 Thumb routines against the register context ctx, guest memory and the cycle
 * scheduler, each method standing for the code at the address in its name. FUN_03801CD8 is the
 * main routine. It saves R3–R7 and R14 on the guest stack and keeps its argument pointer in R5. It
 * then makes a fixed sequence of calls and dispatches on the word at R5+4 (97, 98, 100 or anything
 * else) to one of four tails. FUN_03801D84, FUN_03801D8A, FUN_03801D90 and FUN_03801D96 form a
 * fall-through chain that those tails enter at different points, and FUN_03801D96 pops the frame
 * FUN_03801CD8 pushed. Call sites in FUN_03801CC2 and FUN_03801CD8 record themselves with
 * PushActiveCall and can be re-entered at the following label through the pending-resume checks at
 * method entry.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Calls FUN_03801DAC with the registers as found, then pops five words into R2–R6 and
        /// returns through the sixth word.
        /// </summary>
        public static void FUN_03801CC2(RecompContext ctx)
        {
            Recomp.NoteEntry(0x03801CC2u);
            // The link value is captured with the Thumb bit cleared before anything runs. The
            // popped return address is compared with it at the end to tell a plain return from a
            // jump elsewhere.
            uint __lr_1 = ctx.R14 & ~1u;
            // A pending resume for 0x03801CC6 means the call below already ran before an unwind,
            // so the whole block is skipped and execution continues at the frame pop.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x03801CC6u))
            {
            Scheduler.Cycles += 4L;
            Recomp.NoteBlock(ctx, 0x03801CC2u);
            // Events that are due are handled before the block's work, tagged with the block's
            // start address.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03801CC2u);
            Scheduler.Cycles += 4L;
            // The return address is the call-site address 0x03801CC6 with bit 0 set to mark a
            // Thumb return. PushActiveCall takes the address without that bit.
            ctx.R14 = 0x03801CC7u;
            Recomp.PushActiveCall(0x03801CC6u);
            Funcs.FUN_03801DAC(ctx);
            Recomp.PopActiveCall();
            // If an unwind is running and this call site is not where it should resume, the method
            // stops here without popping the frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03801CC6u)) return;
            }
            Scheduler.Cycles += 10L;
            uint new_r13_10 = (uint)(ctx.R13);
            uint addr_10 = new_r13_10;
            // Pops five words at SP into R2–R6 in ascending address order. For example,
            // SP=0x0380FF00 gives R2 from 0x0380FF00 and R6 from 0x0380FF10, and SP ends at
            // 0x0380FF14.
            ctx.R2 = Memory.Read32((uint)addr_10);
            ctx.R3 = Memory.Read32((uint)(addr_10 + 4u));
            ctx.R4 = Memory.Read32((uint)(addr_10 + 8u));
            ctx.R5 = Memory.Read32((uint)(addr_10 + 12u));
            ctx.R6 = Memory.Read32((uint)(addr_10 + 16u));
            // The five transfers are charged as one burst: the cycle count is lowered by whatever
            // CPUTiming.SequentialSaving returns for 5 words starting at addr_10.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_10, 5);
            new_r13_10 += 20u;
            ctx.R13 = new_r13_10;
            uint new_r13_11 = (uint)(ctx.R13);
            uint addr_11 = new_r13_11;
            // The sixth word is the return address. It goes through R3, overwriting the value just
            // popped there.
            ctx.R3 = Memory.Read32((uint)addr_11);
            new_r13_11 += 4u;
            ctx.R13 = new_r13_11;
            uint jumpTarget = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0);
            // Matching the captured link value means a normal return to the caller. Any other
            // target is treated as an indirect branch.
            if ((jumpTarget & ~1u) != __lr_1)
            {
                // This is an unsigned range test for a target inside this routine's own body,
                // 0x03801CC4 to 0x03801CCB. For example, 0x03801CC9 clears to 0x03801CC8, minus
                // the base gives 4, which is under 8, so it throws. Targets below the base wrap to
                // huge values and pass.
                if (((jumpTarget & ~1u) - 0x03801CC4u) < 8u)
                {
                    throw Recomp.JumpError("FUN_03801CC2",0x03801CCAu,jumpTarget);
                }
                // R14 is saved before IndirectJump so that TailJump gets the link value as it
                // stood when the jump was taken, along with the entry link value.
                uint __lr_14 = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget);
                Recomp.TailJump(ctx, __lr_14, __lr_1);
            }
            // 0xffffffdf clears CPSR bit 5, the Thumb state bit, which is then set from bit 0 of
            // the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((jumpTarget & 1u) << 5), 0xff);
        }

        /// <summary>
        /// This is the main routine. It takes a pointer in R0, runs setup calls, then picks one of
        /// four paths from the word at R0+4. Each path ends in the epilogue FUN_03801D96.
        /// </summary>
        public static void FUN_03801CD8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x03801CD8u);
            uint __lr_1 = ctx.R14 & ~1u;
            // On a pending resume, control jumps straight to the label after the matching call
            // site, skipping the prologue. If no address matches, execution falls through to a
            // fresh start.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x03801CE0u)) goto L0;
                if (Recomp.TakePendingResume(0x03801CEAu)) goto L1;
                if (Recomp.TakePendingResume(0x03801CF4u)) goto L2;
                if (Recomp.TakePendingResume(0x03801D02u)) goto L3;
                if (Recomp.TakePendingResume(0x03801D04u)) goto L4;
                if (Recomp.TakePendingResume(0x03801D0Au)) goto L5;
                if (Recomp.TakePendingResume(0x03801D10u)) goto L6;
                if (Recomp.TakePendingResume(0x03801D20u)) goto L7;
                if (Recomp.TakePendingResume(0x03801D26u)) goto L8;
                if (Recomp.TakePendingResume(0x03801D30u)) goto L9;
                if (Recomp.TakePendingResume(0x03801D4Au)) goto L10;
                if (Recomp.TakePendingResume(0x03801D4Cu)) goto L11;
                if (Recomp.TakePendingResume(0x03801D5Eu)) goto L12;
                if (Recomp.TakePendingResume(0x03801D68u)) goto L13;
                if (Recomp.TakePendingResume(0x03801D6Cu)) goto L14;
                if (Recomp.TakePendingResume(0x03801D76u)) goto L15;
                if (Recomp.TakePendingResume(0x03801D7Cu)) goto L16;
                if (Recomp.TakePendingResume(0x03801D82u)) goto L17;
            }
            Scheduler.Cycles += 8L;
            Recomp.NoteBlock(ctx, 0x03801CD8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03801CD8u);
            uint new_r13_38 = (uint)(ctx.R13);
            // Pushes R3–R7 and R14 as six words below SP, lowest register at the lowest address,
            // which is the layout FUN_03801D96 pops. With SP=0x0380FF00, R3 goes to 0x0380FEE8 and
            // R14 to 0x0380FEFC.
            uint addr_38 = (uint)(new_r13_38 - 24u);
            Memory.Write32((uint)addr_38,ctx.R3);
            Memory.Write32((uint)(addr_38 + 4u),ctx.R4);
            Memory.Write32((uint)(addr_38 + 8u),ctx.R5);
            Memory.Write32((uint)(addr_38 + 12u),ctx.R6);
            Memory.Write32((uint)(addr_38 + 16u),ctx.R7);
            Memory.Write32((uint)(addr_38 + 20u),ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_38, 6);
            ctx.R13 = (uint)(ctx.R13 - 24u);
            // Copies R0 into R5 with flags set as for adding 0: N and Z follow the value, and C
            // and V always come out false. R5 keeps the argument pointer for the loads at +4, +8
            // and +12 below.
            uint p0_3 = (uint)ctx.R0;
            uint num_3 = 0u;
            uint p1_3 = p0_3 + num_3;
            ctx.N = (int)p1_3 < 0;
            ctx.Z = p1_3 == 0u;
            ctx.C = p1_3 < p0_3;
            ctx.V = ((int)(((p0_3 ^ p1_3) & (num_3 ^ p1_3)))) < 0;
            ctx.R5 = p1_3;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x03801CE1u;
            Recomp.PushActiveCall(0x03801CE0u);
            Funcs.FUN_037FE740(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03801CE0u)) return;
        L0:
            Scheduler.Cycles += 10L;
            uint p0_4 = (uint)ctx.R0;
            uint num_4 = 0u;
            uint p1_4 = p0_4 + num_4;
            ctx.C = p1_4 < p0_4;
            ctx.V = ((int)(((p0_4 ^ p1_4) & (num_4 ^ p1_4)))) < 0;
            // The result of FUN_037FE740 is kept in R4 and passed to FUN_037FE74C on both paths
            // below.
            ctx.R4 = p1_4;
            // R0 and R6 both get 3. FUN_03801A5C receives it now, and R6 is read back as the
            // argument of FUN_03801A70 at L4.
            ctx.R0 = 3u;
            uint p1_5 = 3u;
            ctx.N = (int)p1_5 < 0;
            ctx.Z = p1_5 == 0u;
            ctx.R6 = p1_5;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x03801CEBu;
            Recomp.PushActiveCall(0x03801CEAu);
            Funcs.FUN_03801A5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03801CEAu)) return;
        L1:
            Scheduler.Cycles += 4L;
            uint rn_5 = (uint)(ctx.R0);
            ctx.Z = rn_5 == 0u;
            // A nonzero result from FUN_03801A5C skips the FUN_037FE74C and FUN_03801DAC calls
            // here and goes to L4, which calls FUN_03801A70 before FUN_037FE74C.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto L4;
            }
            Scheduler.Cycles += 6L;
            uint num_6 = (uint)ctx.R4;
            uint num_7 = 0u;
            uint p1_6 = num_6 + num_7;
            ctx.N = (int)p1_6 < 0;
            ctx.Z = p1_6 == 0u;
            ctx.C = p1_6 < num_6;
            ctx.V = ((int)(((num_6 ^ p1_6) & (num_7 ^ p1_6)))) < 0;
            ctx.R0 = p1_6;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x03801CF5u;
            Recomp.PushActiveCall(0x03801CF4u);
            Funcs.FUN_037FE74C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03801CF4u)) return;
        L2:
            Scheduler.Cycles += 18L;
            // Sets up the arguments for FUN_03801DAC: R0 is the low 16 bits of the word at R5+4,
            // R1 is a word read from 0x03801D9C, and R2 is 1.
            ctx.R0 = (uint)(Loads.Word(((uint)(ctx.R5 + 4u))));
            ctx.R1 = (uint)(Loads.Word(0x03801D9Cu));
            // Shifting left then right by 16 zero-extends the low halfword, so 0x00018061 becomes
            // 0x8061. C reads bit 15 of the left-shifted value, which is always 0.
            ctx.R0 = (uint)(ctx.R0 << 16);
            uint num_8 = (uint)(ctx.R0 >> 16);
            ctx.C = ((ctx.R0 & 0x00008000u) != 0);
            ctx.R0 = num_8;
            uint p1_8 = 1u;
            ctx.N = (int)p1_8 < 0;
            ctx.Z = p1_8 == 0u;
            ctx.R2 = p1_8;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x03801D03u;
            Recomp.PushActiveCall(0x03801D02u);
            Funcs.FUN_03801DAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03801D02u)) return;
        L3:
            Scheduler.Cycles += 2L;
            Scheduler.Cycles += 4L;
            // Tail branch into the epilogue FUN_03801D96. R14 is captured first so that TailJump
            // sees the value from before the epilogue ran.
            uint jumpTarget_9 = ctx.R14;
            Funcs.FUN_03801D96(ctx);
            Recomp.TailJump(ctx, jumpTarget_9, __lr_1);
            return;
        L4:
            Scheduler.Cycles += 6L;
            uint num_9 = (uint)ctx.R6;
            uint num_10 = 0u;
            uint p1_9 = num_9 + num_10;
            ctx.N = (int)p1_9 < 0;
            ctx.Z = p1_9 == 0u;
            ctx.C = p1_9 < num_9;
            ctx.V = ((int)(((num_9 ^ p1_9) & (num_10 ^ p1_9)))) < 0;
            ctx.R0 = p1_9;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x03801D0Bu;
            Recomp.PushActiveCall(0x03801D0Au);
            Funcs.FUN_03801A70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03801D0Au)) return;
        L5:
            Scheduler.Cycles += 6L;
            uint num_11 = (uint)ctx.R4;
            uint num_12 = 0u;
            uint p1_10 = num_11 + num_12;
            ctx.N = (int)p1_10 < 0;
            ctx.Z = p1_10 == 0u;
            ctx.C = p1_10 < num_11;
            ctx.V = ((int)(((num_11 ^ p1_10) & (num_12 ^ p1_10)))) < 0;
            ctx.R0 = p1_10;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x03801D11u;
            Recomp.PushActiveCall(0x03801D10u);
            Funcs.FUN_037FE74C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03801D10u)) return;
        L6:
            Scheduler.Cycles += 8L;
            // Dispatches on the full word at R5+4: 97 goes to L11, 98 to L7, 100 to L16, and any
            // other value to FUN_03801D84.
            ctx.R0 = (uint)(Loads.Word(((uint)(ctx.R5 + 4u))));
            uint num_13 = ctx.R0 - 97u;
            ctx.Z = num_13 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto L11;
            }
            Scheduler.Cycles += 4L;
            uint num_14 = ctx.R0 - 98u;
            ctx.Z = num_14 == 0u;
            // On 98, only the branch cost is charged, and execution leaves the if and continues
            // into L7.
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 4L;
                uint num_15 = ctx.R0;
                uint p1_12 = 100u;
                uint num_16 = num_15 - p1_12;
                ctx.N = (int)num_16 < 0;
                ctx.Z = num_16 == 0u;
                ctx.C = num_15 >= p1_12;
                ctx.V = ((int)(((num_15 ^ p1_12) & (num_15 ^ num_16)))) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                    goto L16;
                }
                Scheduler.Cycles += 2L;
                Scheduler.Cycles += 4L;
                // For any other value, the word still in R0 goes down the chain from FUN_03801D84.
                // That chain trims it to 16 bits, passes it to FUN_03801DAC with R1=1 and R2=0,
                // then calls FUN_03801A80 with 3 and returns through the epilogue.
                uint jumpTarget_14 = ctx.R14;
                Funcs.FUN_03801D84(ctx);
                Recomp.TailJump(ctx, jumpTarget_14, __lr_1);
                return;
            }
        L7:
            Scheduler.Cycles += 8L;
            // On the 98 path, R6 holds a word read from 0x03801DA0, with R4=8 and R7=0. These are
            // the fixed arguments for the retry loop at L8.
            ctx.R6 = (uint)(Loads.Word(0x03801DA0u));
            ctx.R4 = 8u;
            ctx.R7 = 0u;
        L8:
            Scheduler.Cycles += 10L;
            // The loop head checks for due scheduler events on each pass, so events keep being
            // handled while the call below keeps failing.
            Recomp.NoteBlock(ctx, 0x03801D26u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03801D26u);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R6;
            uint p1_15 = ctx.R7;
            uint num_20 = 0u;
            uint p0_15 = p1_15 + num_20;
            ctx.N = (int)p0_15 < 0;
            ctx.Z = p0_15 == 0u;
            ctx.C = p0_15 < p1_15;
            ctx.V = ((int)(((p1_15 ^ p0_15) & (num_20 ^ p0_15)))) < 0;
            ctx.R2 = p0_15;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x03801D31u;
            Recomp.PushActiveCall(0x03801D30u);
            Funcs.FUN_037FEC48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03801D30u)) return;
        L9:
            Scheduler.Cycles += 4L;
            uint rn_21 = (uint)(ctx.R0);
            uint num_22 = 0u;
            uint num_23 = rn_21 - num_22;
            ctx.N = (int)num_23 < 0;
            ctx.C = rn_21 >= num_22;
            ctx.V = ((int)(((rn_21 ^ num_22) & (rn_21 ^ num_23)))) < 0;
            // After comparing with 0, V is always false, so N != V holds exactly when the result
            // is negative as a signed value. For example, 0xFFFFFFFF retries, while 0 or 5 moves
            // on. There is no retry limit.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 4L;
                goto L8;
            }
            Scheduler.Cycles += 28L;
            // Stores 1 at offset 36 from the word read at 0x03801DA4. The 97 path stores 2 at the
            // same place.
            ctx.R0 = (uint)(Loads.Word(0x03801DA4u));
            ctx.R1 = 1u;
            Memory.Write32((uint)(ctx.R0 + 36u),ctx.R1);
            ctx.R3 = (uint)(Loads.Word(((uint)(ctx.R5 + 8u))));
            ctx.R0 = 31u;
            ctx.R2 = 192u;
            ctx.R1 = (uint)(Loads.Word(((uint)(ctx.R5 + 12u))));
            // From the word at R5+8, R0 gets bits 0–4 (mask 31) and R2 gets bits 6–7 (mask 192).
            // For example, 0xD7 gives R0=0x17 and R2=0xC0. R1 is the word at R5+12.
            ctx.R0 = (uint)(ctx.R0 & ctx.R3);
            uint num_24 = ctx.R2 & ctx.R3;
            ctx.N = (int)num_24 < 0;
            ctx.Z = num_24 == 0u;
            ctx.R2 = num_24;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x03801D4Bu;
            Recomp.PushActiveCall(0x03801D4Au);
            Funcs.FUN_0380210C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03801D4Au)) return;
        L10:
            Scheduler.Cycles += 2L;
            Scheduler.Cycles += 4L;
            // Continues at FUN_03801D90, which calls FUN_03801A80 with 3 and then runs the
            // epilogue.
            uint jumpTarget_25 = ctx.R14;
            Funcs.FUN_03801D90(ctx);
            Recomp.TailJump(ctx, jumpTarget_25, __lr_1);
            return;
        L11:
            Scheduler.Cycles += 20L;
            ctx.R0 = (uint)(Loads.Word(0x03801DA4u));
            ctx.R1 = 2u;
            Memory.Write32((uint)(ctx.R0 + 36u),ctx.R1);
            // Loads R4 from R5+8 first, then R5 from R5+12. R5 is read as the base before it is
            // replaced, so the argument pointer is gone from here on.
            ctx.R4 = (uint)(Loads.Word(((uint)(ctx.R5 + 8u))));
            ctx.R5 = (uint)(Loads.Word(((uint)(ctx.R5 + 12u))));
            // Only when R4 is 14 does this path run the retry loop at L12 first. Any other value
            // goes straight to L14.
            uint num_28 = ctx.R4 - 14u;
            ctx.Z = num_28 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto L14;
            }
            Scheduler.Cycles += 6L;
            // Uses the same retry pattern as L8 but with the word read from 0x03801DA8:
            // FUN_037FEC48 is called with 8, that word and 0 until it returns a non-negative
            // value.
            ctx.R7 = (uint)(Loads.Word(0x03801DA8u));
            ctx.R6 = 8u;
        L12:
            Scheduler.Cycles += 10L;
            Recomp.NoteBlock(ctx, 0x03801D5Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03801D5Eu);
            ctx.R0 = ctx.R6;
            uint num_31 = ctx.R7;
            uint num_32 = 0u;
            uint p1_18 = num_31 + num_32;
            ctx.C = p1_18 < num_31;
            ctx.V = ((int)(((num_31 ^ p1_18) & (num_32 ^ p1_18)))) < 0;
            ctx.R1 = p1_18;
            uint p1_19 = 0u;
            ctx.N = (int)p1_19 < 0;
            ctx.Z = p1_19 == 0u;
            ctx.R2 = p1_19;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x03801D69u;
            Recomp.PushActiveCall(0x03801D68u);
            Funcs.FUN_037FEC48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03801D68u)) return;
        L13:
            Scheduler.Cycles += 4L;
            uint rn_33 = (uint)(ctx.R0);
            uint num_34 = 0u;
            uint num_35 = rn_33 - num_34;
            ctx.N = (int)num_35 < 0;
            ctx.V = ((int)(((rn_33 ^ num_34) & (rn_33 ^ num_35)))) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 4L;
                goto L12;
            }
        L14:
            Scheduler.Cycles += 10L;
            // Sets up the arguments for FUN_03801F04: R0 is the word from +8, and R1 is the low 16
            // bits of the word from +12, so 0x00020034 gives 0x0034.
            ctx.R1 = (uint)(ctx.R5 << 16);
            uint num_36 = ctx.R4;
            uint num_37 = 0u;
            uint p0_19 = num_36 + num_37;
            ctx.V = ((int)(((num_36 ^ p0_19) & (num_37 ^ p0_19)))) < 0;
            ctx.R0 = p0_19;
            uint num_38 = (uint)(ctx.R1 >> 16);
            ctx.N = (int)num_38 < 0;
            ctx.Z = num_38 == 0u;
            ctx.C = ((ctx.R1 & 0x00008000u) != 0);
            ctx.R1 = num_38;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x03801D77u;
            Recomp.PushActiveCall(0x03801D76u);
            Funcs.FUN_03801F04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03801D76u)) return;
        L15:
            Scheduler.Cycles += 6L;
            uint num_39 = (uint)ctx.R0;
            uint num_40 = 0u;
            uint p1_21 = num_39 + num_40;
            ctx.C = p1_21 < num_39;
            ctx.V = ((int)(((num_39 ^ p1_21) & (num_40 ^ p1_21)))) < 0;
            // The result of FUN_03801F04 becomes R1 and R0 is set to 97. FUN_03801D8A then calls
            // FUN_03801DAC with 97, that result and 0, before FUN_03801A80 with 3 and the
            // epilogue.
            ctx.R1 = p1_21;
            uint p1_22 = 97u;
            ctx.N = (int)p1_22 < 0;
            ctx.Z = p1_22 == 0u;
            ctx.R0 = p1_22;
            Scheduler.Cycles += 4L;
            uint jumpTarget_42 = ctx.R14;
            Funcs.FUN_03801D8A(ctx);
            Recomp.TailJump(ctx, jumpTarget_42, __lr_1);
            return;
        L16:
            Scheduler.Cycles += 8L;
            // On the 100 path, FUN_03802038 gets the word at R5+8, then FUN_03801D90 finishes.
            ctx.R0 = (uint)(Loads.Word(((uint)(ctx.R5 + 8u))));
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x03801D83u;
            Recomp.PushActiveCall(0x03801D82u);
            Funcs.FUN_03802038(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03801D82u)) return;
        L17:
            Scheduler.Cycles += 2L;
            Scheduler.Cycles += 4L;
            uint jumpTarget_43 = ctx.R14;
            Funcs.FUN_03801D90(ctx);
            Recomp.TailJump(ctx, jumpTarget_43, __lr_1);
        }

        /// <summary>
        /// Truncates R0 to its low 16 bits and sets R1 to 1, then falls into FUN_03801D8A, which
        /// sets R2 to 0 rather than the 1 used at L2.
        /// </summary>
        public static void FUN_03801D84(RecompContext ctx)
        {
            Recomp.NoteEntry(0x03801D84u);
            Scheduler.Cycles += 6L;
            Recomp.NoteBlock(ctx, 0x03801D84u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03801D84u);
            ctx.R0 = (uint)(ctx.R0 << 16);
            uint num_0 = (uint)(ctx.R0 >> 16);
            ctx.C = ((ctx.R0 & 0x00008000u) != 0);
            ctx.R0 = num_0;
            uint p1_1 = 1u;
            ctx.N = (int)p1_1 < 0;
            ctx.Z = p1_1 == 0u;
            ctx.R1 = p1_1;
            Funcs.FUN_03801D8A(ctx);
        }

        /// <summary>
        /// Sets R2 to 0 and calls FUN_03801DAC with R0 and R1 as prepared by the caller, then
        /// continues into FUN_03801D90. An unwind that cannot resume at 0x03801D90 returns before
        /// that.
        /// </summary>
        public static void FUN_03801D8A(RecompContext ctx)
        {
            Recomp.NoteEntry(0x03801D8Au);
            Scheduler.Cycles += 6L;
            Recomp.NoteBlock(ctx, 0x03801D8Au);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03801D8Au);
            uint p0_0 = 0u;
            ctx.N = (int)p0_0 < 0;
            ctx.Z = p0_0 == 0u;
            ctx.R2 = p0_0;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x03801D91u;
            Recomp.PushActiveCall(0x03801D90u);
            Funcs.FUN_03801DAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03801D90u)) return;
            Funcs.FUN_03801D90(ctx);
        }

        /// <summary>
        /// Calls FUN_03801A80 with R0=3, then falls into the epilogue. This is the common ending
        /// for the 98 and 100 paths and for every path through FUN_03801D8A.
        /// </summary>
        public static void FUN_03801D90(RecompContext ctx)
        {
            Recomp.NoteEntry(0x03801D90u);
            Scheduler.Cycles += 6L;
            Recomp.NoteBlock(ctx, 0x03801D90u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03801D90u);
            uint p1_23 = 3u;
            ctx.N = (int)p1_23 < 0;
            ctx.Z = p1_23 == 0u;
            ctx.R0 = p1_23;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x03801D97u;
            Recomp.PushActiveCall(0x03801D96u);
            Funcs.FUN_03801A80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03801D96u)) return;
            Funcs.FUN_03801D96(ctx);
        }

        /// <summary>
        /// Epilogue for the frame FUN_03801CD8 pushes: it restores R3–R7 from the five words at SP
        /// and pops the saved R14 into R3 as the return target. This leaves SP 24 bytes higher than
        /// on entry.
        /// </summary>
        public static void FUN_03801D96(RecompContext ctx)
        {
            Recomp.NoteEntry(0x03801D96u);
            uint __lr_1 = ctx.R14 & ~1u;
            Scheduler.Cycles += 10L;
            Recomp.NoteBlock(ctx, 0x03801D96u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03801D96u);
            uint new_r13_9 = (uint)(ctx.R13);
            uint addr_9 = new_r13_9;
            ctx.R3 = Memory.Read32((uint)addr_9);
            ctx.R4 = Memory.Read32((uint)(addr_9 + 4u));
            ctx.R5 = Memory.Read32((uint)(addr_9 + 8u));
            ctx.R6 = Memory.Read32((uint)(addr_9 + 12u));
            ctx.R7 = Memory.Read32((uint)(addr_9 + 16u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_9, 5);
            new_r13_9 += 20u;
            ctx.R13 = new_r13_9;
            uint new_r13_10 = (uint)(ctx.R13);
            uint addr_10 = new_r13_10;
            ctx.R3 = Memory.Read32((uint)addr_10);
            new_r13_10 += 4u;
            ctx.R13 = new_r13_10;
            uint jumpTarget = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0);
            if ((jumpTarget & ~1u) != __lr_1)
            {
                // Applies the same own-body test as FUN_03801CC2, here for targets from 0x03801D98
                // to 0x03801D9B.
                if (((jumpTarget & ~1u) - 0x03801D98u) < 4u)
                {
                    throw Recomp.JumpError("FUN_03801D96",0x03801D9Au,jumpTarget);
                }
                uint __lr_10 = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget);
                Recomp.TailJump(ctx, __lr_10, __lr_1);
            }
            // Uses the same CPSR mask as FUN_03801CC2, but here the Thumb bit is taken from bit 0
            // of the current R14 rather than from the popped address.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 1u) << 5), 0xff);
        }
    }
}
