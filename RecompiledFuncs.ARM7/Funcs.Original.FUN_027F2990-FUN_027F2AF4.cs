/*
 * Runs nine ARM7 routines on the register file in ctx, charging their cost to Scheduler.Cycles and
 * servicing due scheduler events when each method starts. FUN_027F2990 and FUN_027F29E8 each set
 * up a block of memory, then pass it to a helper together with base+0x324 and base+0x3A8, where
 * base is the word stored at address 0x27F26A4. FUN_027F2A34, FUN_027F2A84, static_2_027F2A54 and
 * static_2_027F2A90 form one loop over nodes that ends at the value 0xFFFFFFFF. That loop returns
 * 1 in R0 when a matching node's FUN_027EAFF8 call returns nonzero, and 0 otherwise. FUN_027F2A9C,
 * FUN_027F2AF4 and static_2_027F2AD8 form a counted loop that emits values through FUN_027EB86C
 * and returns the final index. The loop pieces pass R4 to R8 through ctx and pop the stack frame
 * their entry routine pushed, so they only work while that frame is on the stack.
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
        /// Clears the halfwords at offsets 0, 2 and 4 of the block whose address is stored at
        /// base+0x45C. It then writes 20 at +0xA, 164 at +0xC, and R0 with bits 14 and 15 set at
        /// +0xE. Last, it calls FUN_027EAC84 with R0 = block+0x10, R1 = base+0x3A8 and R2 =
        /// base+0x324; R0 comes back as FUN_027EAC84 left it.
        /// </summary>
        public static void FUN_027F2990(RecompContext ctx)
        {
            // The argument is this routine's address, 0x027F2990, written in decimal; the other
            // address constants in this file are decimal too.
            Recomp.NoteEntry(41888144u);
            // This is the caller's return address with bit 0 cleared; the final BX compares the
            // popped LR against it to tell a plain return from a jump elsewhere.
            uint r__LR_1 = ctx.R14 & 0xFFFFFFFEu;
            uint tmp2_4;
            uint r__SP_S1_5;
            // A pending resume at 41888220, the return address of the BL below, skips the prologue
            // and the call, so execution continues at the epilogue with the registers already in
            // ctx.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(41888220u))
            {

            // The block's cost is charged first; once Cycles reaches NextEvent, the scheduler
            // events run before any guest memory is touched.
            Scheduler.Cycles += 182L;
            Recomp.NoteBlock(ctx, 41888144u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41888144u);
            }


            // PUSH {R3, LR}
            tmp2_4 = ctx.R13;
            // The 8-byte frame holds R3 at SP-8 and LR at SP-4, the lower register at the lower
            // address; the POP below reads them back in the same order.
            r__SP_S1_5 = tmp2_4 - 8u;
            Memory.Write32(r__SP_S1_5, ctx.R3);
            Memory.Write32(r__SP_S1_5 + 4u, ctx.R14);
            // The two consecutive words count as a sequential access, so the saving CPUTiming
            // reports is taken back off the cycles already charged.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r__SP_S1_5, 2);
            // SP moves only after both stores. STRH keeps just the low 16 bits, so an entry R0 of
            // 0x12 stores 0xC012 at +0xE; offsets +6 and +8 are left untouched.
            ctx.R13 = tmp2_4 - 8u;

            // LDR R12, =#0x27f26a4
            ctx.R12 = Loads.Word(41888228u);
            // MOV R2, #0x0
            ctx.R2 = 0u;
            // LDR R3, [R12]
            ctx.R3 = Loads.Word(ctx.R12);
            // MOV R1, #0x14
            ctx.R1 = 20u;
            // LDR R3, [R3, #0x45c]
            ctx.R3 = Loads.Word(ctx.R3 + 1116u);
            // ORR R0, R0, #0xc000
            ctx.R0 = ctx.R0 | 49152u;
            // STRH R2, [R3]
            Memory.Write16(ctx.R3, (ushort)ctx.R2);
            // STRH R2, [R3, #0x2]
            Memory.Write16(ctx.R3 + 2u, (ushort)ctx.R2);
            // STRH R2, [R3, #0x4]
            Memory.Write16(ctx.R3 + 4u, (ushort)ctx.R2);
            // STRH R1, [R3, #0xa]
            Memory.Write16(ctx.R3 + 10u, (ushort)ctx.R1);
            // MOV R1, #0xa4
            ctx.R1 = 164u;
            // STRH R1, [R3, #0xc]
            Memory.Write16(ctx.R3 + 12u, (ushort)ctx.R1);
            // STRH R0, [R3, #0xe]
            Memory.Write16(ctx.R3 + 14u, (ushort)ctx.R0);
            // LDR R2, [R12]
            ctx.R2 = Loads.Word(ctx.R12);
            // ADD R0, R3, #0x10
            ctx.R0 = ctx.R3 + 16u;
            // ADD R1, R2, #0x3a8
            ctx.R1 = ctx.R2 + 936u;
            // ADD R2, R2, #0x324
            ctx.R2 = ctx.R2 + 804u;
            // base is read again through R12 for the call, while R3 still holds the block pointer,
            // so R0 = block+0x10.
            Scheduler.Cycles += 22L;

            // BL FUN_027eac84
            ctx.R14 = 41888220u;
            // LR and the active-call entry both use the return address, which lets an unwind
            // resume right after this call.
            Recomp.PushActiveCall(41888220u);
            Funcs.FUN_027EAC84(ctx);
            Recomp.PopActiveCall();
            // While unwinding, if TryResumeAt does not accept this address, the method returns at
            // once and leaves the pushed frame in place.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41888220u)) return;
            }

            // The epilogue is reached after the call returns, or directly on a resume at 41888220.
            Scheduler.Cycles += 10L;

            // POP {R3, LR}
            uint tmp2_6 = ctx.R13;
            uint r__SP_S1_7 = tmp2_6;
            ctx.R3 = Memory.Read32(r__SP_S1_7);
            ctx.R14 = Memory.Read32(r__SP_S1_7 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r__SP_S1_7, 2);
            // SP moves back up by the 8 bytes pushed at entry.
            ctx.R13 = tmp2_6 + 8u;
            uint tmp3_8 = ctx.R14;
        // BX
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp3_8, (tmp3_8 & 1) != 0);
            // A popped address equal to the entry LR is an ordinary return; any other address goes
            // through IndirectJump and then TailJump.
            if ((tmp3_8 & 0xFFFFFFFEu) != r__LR_1)
            {
                // This is an unsigned range test: the subtraction wraps addresses below 41888146
                // to huge values. Only targets from 41888146 to 41888227, inside this routine's
                // span, throw JumpError.
                if ((tmp3_8 & 0xFFFFFFFEu) - 41888146u < 82u)  {
                throw Recomp.JumpError("FUN_027F2990", 41888224u, tmp3_8);
            }
            uint r__LR_9 = ctx.R14;
            Recomp.IndirectJump(ctx, tmp3_8);
            Recomp.TailJump(ctx, r__LR_9, r__LR_1);
            }
            // This follows BX: bit 0 of LR becomes CPSR bit 5 (the Thumb bit), and the other CPSR
            // bits are kept. An odd LR sets bit 5; an even one clears it.
            ctx.WriteCPSR((((ctx.CPSR & 0xFFFFFFDFu)) | ((((ctx.R14 >> 0) & 0x1u) << 5))), 0xFF);
        }
        /// <summary>
        /// Takes R0 = a buffer and R1 = a value, and parks them in R5 and R4. It calls
        /// FUN_037FE7CC(0, buffer, 44), then FUN_027EB0FC, and stores the low halfword of that
        /// call's R0 at buffer+0x10. Last, it calls FUN_027EACB8(buffer+0x18, R1, base+0x324,
        /// base+0x3A8) and returns that call's R0 unchanged.
        /// </summary>
        public static void FUN_027F29E8(RecompContext ctx)
        {
            Recomp.NoteEntry(41888232u);
            uint r__LR_1 = ctx.R14 & 0xFFFFFFFEu;
            uint tmp0_1;
            uint r__SP_S0_3;
            // resumeAt is 1, 2 or 3 for a pending resume at the three BL return addresses, and 0
            // for a normal entry. Each block runs only while resumeAt is below its number; for
            // example, a resume at 41888264 gives 2 and starts at the STRH.
            int resumeAt = 0;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41888260u))
                {
                    resumeAt = 1;
                }
                else if (Recomp.TakePendingResume(41888264u))
                {
                    resumeAt = 2;
                }
                else if (Recomp.TakePendingResume(41888296u))
                {
                    resumeAt = 3;
                }
            }

            if (resumeAt < 1)
            {
            Scheduler.Cycles += 42L;
            Recomp.NoteBlock(ctx, 41888232u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41888232u);
            }


            // PUSH {R3, R4, R5, LR}
            tmp0_1 = ctx.R13;
            // The 16-byte frame saves R3, R4, R5 and LR; the body reuses R4 and R5 to carry the
            // entry R1 and R0 across all three calls, and the POP restores the caller's values.
            r__SP_S0_3 = tmp0_1 - 16u;
            Memory.Write32(r__SP_S0_3, ctx.R3);
            Memory.Write32(r__SP_S0_3 + 4u, ctx.R4);
            Memory.Write32(r__SP_S0_3 + 8u, ctx.R5);
            Memory.Write32(r__SP_S0_3 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r__SP_S0_3, 4);
            ctx.R13 = tmp0_1 - 16u;

            // MOV R5, R0
            ctx.R5 = ctx.R0;
            // MOV R4, R1
            ctx.R4 = ctx.R1;
            // MOV R1, R5
            ctx.R1 = ctx.R5;
            // MOV R0, #0x0
            ctx.R0 = 0u;
            // MOV R2, #0x2c
            ctx.R2 = 44u;
            // Arguments for FUN_037FE7CC are R0 = 0, R1 = the buffer and R2 = 44; every later step
            // reads the buffer and the entry R1 from R5 and R4.
            Scheduler.Cycles += 4L;

            // BL FUN_037fe7cc
            ctx.R14 = 41888260u;
            Recomp.PushActiveCall(41888260u);
            Funcs.FUN_037FE7CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41888260u)) return;
            }

            if (resumeAt < 2)
            {
            // No register setup precedes FUN_027EB0FC, so it receives R0 to R3 exactly as
            // FUN_037FE7CC left them.
            Scheduler.Cycles += 4L;

            Scheduler.Cycles += 22L;

        // BL FUN_027eb0fc
            ctx.R14 = 41888264u;
            Recomp.PushActiveCall(41888264u);
            Funcs.FUN_027EB0FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41888264u)) return;
            }

            if (resumeAt < 3)
            {
            // R0 here is FUN_027EB0FC's result. The base offsets then go to R2 (+0x324) and R3
            // (+0x3A8), the reverse of FUN_027F2990's register order.
            Scheduler.Cycles += 50L;

            // STRH R0, [R5, #0x10]
            Memory.Write16(ctx.R5 + 16u, (ushort)ctx.R0);
            // LDR R0, =#0x27f26a4
            ctx.R0 = Loads.Word(41888304u);
            // MOV R1, R4
            ctx.R1 = ctx.R4;
            // LDR R3, [R0]
            ctx.R3 = Loads.Word(ctx.R0);
            // ADD R0, R5, #0x18
            ctx.R0 = ctx.R5 + 24u;
            // ADD R2, R3, #0x324
            ctx.R2 = ctx.R3 + 804u;
            // ADD R3, R3, #0x3a8
            ctx.R3 = ctx.R3 + 936u;
            Scheduler.Cycles += 22L;

            // BL FUN_027eacb8
            ctx.R14 = 41888296u;
            Recomp.PushActiveCall(41888296u);
            Funcs.FUN_027EACB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41888296u)) return;
            }

            // This point is reached after FUN_027EACB8 returns or on a resume at 41888296; R0
            // still holds that call's result.
            Scheduler.Cycles += 10L;

            // POP {R3, R4, R5, LR}
            uint tmp1_3 = ctx.R13;
            uint r__SP_S1_4 = tmp1_3;
            ctx.R3 = Memory.Read32(r__SP_S1_4);
            ctx.R4 = Memory.Read32(r__SP_S1_4 + 4u);
            ctx.R5 = Memory.Read32(r__SP_S1_4 + 8u);
            ctx.R14 = Memory.Read32(r__SP_S1_4 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r__SP_S1_4, 4);
            // SP moves back up by the 16 bytes pushed at entry.
            ctx.R13 = tmp1_3 + 16u;
            uint tmp2_5 = ctx.R14;
        // BX
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp2_5, (tmp2_5 & 1) != 0);
            if ((tmp2_5 & 0xFFFFFFFEu) != r__LR_1)
            {
                // Only targets from 41888234 to 41888303, inside this routine's span, throw
                // JumpError.
                if ((tmp2_5 & 0xFFFFFFFEu) - 41888234u < 70u)  {
                throw Recomp.JumpError("FUN_027F29E8", 41888300u, tmp2_5);
            }
            uint r__LR_6 = ctx.R14;
            Recomp.IndirectJump(ctx, tmp2_5);
            Recomp.TailJump(ctx, r__LR_6, r__LR_1);
            }
            // This copies LR bit 0 into the CPSR Thumb bit, as in FUN_027F2990.
            ctx.WriteCPSR((((ctx.CPSR & 0xFFFFFFDFu)) | ((((ctx.R14 >> 0) & 0x1u) << 5))), 0xFF);
        }
        /// <summary>
        /// Loop entry: it saves R3 to R7 and LR in a 24-byte frame and keeps R0 in R7 and R1 in R6.
        /// It loads the first node from base+0x1A0 into R5, sets R4 to 0xFFFFFFFF as the end
        /// marker, and hands control to FUN_027F2A84. This method has no epilogue; FUN_027F2A84 or
        /// static_2_027F2A90 pops this frame and returns to the caller.
        /// </summary>
        public static void FUN_027F2A34(RecompContext ctx)
        {
            Recomp.NoteEntry(41888308u);
            // The entry LR is kept only for the TailJump after the loop chain returns.
            uint r__LR_1 = ctx.R14 & 0xFFFFFFFEu;
            uint tmp0_1;
            uint r__SP_S0_3;

            Scheduler.Cycles += 52L;
            Recomp.NoteBlock(ctx, 41888308u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41888308u);
            }


            // PUSH {R3, R4, R5, R6, R7, LR}
            tmp0_1 = ctx.R13;
            // This layout (R3 at SP, LR at SP+20) must match the POP {R3-R7, PC} in FUN_027F2A84
            // and static_2_027F2A90, which both unwind it.
            r__SP_S0_3 = tmp0_1 - 24u;
            Memory.Write32(r__SP_S0_3, ctx.R3);
            Memory.Write32(r__SP_S0_3 + 4u, ctx.R4);
            Memory.Write32(r__SP_S0_3 + 8u, ctx.R5);
            Memory.Write32(r__SP_S0_3 + 12u, ctx.R6);
            Memory.Write32(r__SP_S0_3 + 16u, ctx.R7);
            Memory.Write32(r__SP_S0_3 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r__SP_S0_3, 6);
            ctx.R13 = tmp0_1 - 24u;

            // LDR R2, =#0x27f26a4
            ctx.R2 = Loads.Word(41888408u);
            // MOV R7, R0
            ctx.R7 = ctx.R0;
            // LDR R0, [R2]
            ctx.R0 = Loads.Word(ctx.R2);
            // MOV R6, R1
            ctx.R6 = ctx.R1;
            // LDR R5, [R0, #0x1a0]
            ctx.R5 = Loads.Word(ctx.R0 + 416u);
            // MVN R4, #0x0
            ctx.R4 = 4294967295u;
            Scheduler.Cycles += 22L;

            // BL FUN_027f2a84
            uint tmp2_4 = ctx.R14;
            // The loop is a chain of nested C# calls, so each iteration adds stack depth. TailJump
            // then gets the R14 from before the chain and the entry LR.
            Funcs.FUN_027F2A84(ctx);
            Recomp.TailJump(ctx, tmp2_4, r__LR_1);
        }
        /// <summary>
        /// Loop body: if the halfword at node+0x24 equals R6, it calls FUN_027EAFF8(node+0x28, R7),
        /// and a nonzero result exits through static_2_027F2A90 with R0 = 1. Otherwise R5 becomes
        /// FUN_037F89D8(node), and control returns to the test in FUN_027F2A84.
        /// </summary>
        public static void static_2_027F2A54(RecompContext ctx)
        {
            Recomp.NoteEntry(41888340u);
            uint r__LR_1 = ctx.R14 & 0xFFFFFFFEu;
            // resumeAt is 1, 2 or 3 for a pending resume at 41888364, 41888376 or 41888384; a
            // normal entry leaves it at 0.
            int resumeAt = 0;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41888364u))
                {
                    resumeAt = 1;
                }
                else if (Recomp.TakePendingResume(41888376u))
                {
                    resumeAt = 2;
                }
                else if (Recomp.TakePendingResume(41888384u))
                {
                    resumeAt = 3;
                }
            }

            if (resumeAt < 1)
            {
            Scheduler.Cycles += 14L;
            Recomp.NoteBlock(ctx, 41888340u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41888340u);
            }

            // LDRH R0, [R5, #0x24]
            ctx.R0 = Loads.Halfword(ctx.R5 + 36u);
            // This compares the zero-extended halfword with R6 and sets all four flags as an ARM
            // subtraction does, but only Z steers the code; an R6 above 0xFFFF can never match.
            uint tmp2_2 = ctx.R0;
            uint tmp3_3 = ctx.R6;
            uint tmp4_4 = tmp2_2 - tmp3_3;
            ctx.N = (int)tmp4_4 < 0;
            ctx.Z = tmp4_4 == 0;
            ctx.C = tmp2_2 >= tmp3_3;
            ctx.V = (int)((tmp2_2 ^ tmp3_3) & (tmp2_2 ^ tmp4_4)) < 0;
            if (! ctx.Z)
            {
                Scheduler.Cycles += 22L;
                // On a mismatch, resumeAt is set to 2 so the FUN_027EAFF8 block is skipped. This
                // is the same path a resume at 41888376 takes: straight to advancing the node.
                resumeAt = 2;
            }
            else
            {
            Scheduler.Cycles += 12L;

            // MOV R1, R7
            ctx.R1 = ctx.R7;
            // ADD R0, R5, #0x28
            ctx.R0 = ctx.R5 + 40u;
            // The call gets R0 = node+0x28 and R1 = R7, the R0 that was passed to FUN_027F2A34.
            Scheduler.Cycles += 22L;

            // BL FUN_027eaff8
            ctx.R14 = 41888364u;
            Recomp.PushActiveCall(41888364u);
            Funcs.FUN_027EAFF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41888364u)) return;
            }
            }

            if (resumeAt < 2)
            {
            Scheduler.Cycles += 12L;

            // CMP R0, #0x0
            uint tmp2_6 = ctx.R0;
            uint tmp3_6 = 0u;
            uint tmp4_7 = tmp2_6 - tmp3_6;
            ctx.N = (int)tmp4_7 < 0;
            ctx.Z = tmp4_7 == 0;
            ctx.C = tmp2_6 >= tmp3_6;
            ctx.V = (int)((tmp2_6 ^ tmp3_6) & (tmp2_6 ^ tmp4_7)) < 0;
            // R0 becomes 1 when FUN_027EAFF8 returned nonzero and stays 0 otherwise; Z from this
            // CMP chooses between exit and continue.
            if (! ctx.Z)
            {
                ctx.R0 = 1u;
            }
            if (! ctx.Z)
            {
                Scheduler.Cycles += 22L;
                uint tmp5_9 = ctx.R14;
                Funcs.static_2_027F2A90(ctx);
                Recomp.TailJump(ctx, tmp5_9, r__LR_1);
                // This return keeps the method from also advancing the node after the exit path
                // has already popped the frame.
                return;
            }
            }

            if (resumeAt < 3)
            {
            Scheduler.Cycles += 8L;

            // MOV R0, R5
            ctx.R0 = ctx.R5;
            // R5 is replaced by FUN_037F89D8's R0, so that call steps from one node to the next; a
            // result of 0xFFFFFFFF ends the loop.
            Scheduler.Cycles += 4L;

            // BL FUN_037f89d8
            ctx.R14 = 41888384u;
            Recomp.PushActiveCall(41888384u);
            Funcs.FUN_037F89D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41888384u)) return;
            }

            Scheduler.Cycles += 4L;

            // MOV R5, R0
            ctx.R5 = ctx.R0;
            // This goes back to the loop test. For example, three non-matching nodes run this
            // method three times and FUN_027F2A84 four times before the end marker yields 0.
            Funcs.FUN_027F2A84(ctx);
        }
        /// <summary>
        /// Loop test: while R5 differs from R4 (0xFFFFFFFF, set by FUN_027F2A34), it runs
        /// static_2_027F2A54. On equality it sets R0 = 0 and pops the 24-byte frame FUN_027F2A34
        /// pushed, returning to that routine's caller.
        /// </summary>
        public static void FUN_027F2A84(RecompContext ctx)
        {
            Recomp.NoteEntry(41888388u);
            uint r__LR_1 = ctx.R14 & 0xFFFFFFFEu;

            Scheduler.Cycles += 8L;
            Recomp.NoteBlock(ctx, 41888388u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41888388u);
            }

            // CMP R5, R4
            uint tmp0_1 = ctx.R5;
            uint tmp1_2 = ctx.R4;
            uint tmp2_2 = tmp0_1 - tmp1_2;
            ctx.N = (int)tmp2_2 < 0;
            ctx.Z = tmp2_2 == 0;
            ctx.C = tmp0_1 >= tmp1_2;
            ctx.V = (int)((tmp0_1 ^ tmp1_2) & (tmp0_1 ^ tmp2_2)) < 0;
            uint tmp3_2;
            if (! ctx.Z)
            {
                Scheduler.Cycles += 22L;

        // BL FUN_027f2a54
                tmp3_2 = ctx.R14;
                Funcs.static_2_027F2A54(ctx);
                Recomp.TailJump(ctx, tmp3_2, r__LR_1);
                return;
            }

            // Reaching this point means the list ended without any FUN_027EAFF8 call returning
            // nonzero.
            Scheduler.Cycles += 14L;

            // MOV R0, #0x0
            ctx.R0 = 0u;

            // POP {R3, R4, R5, R6, R7, PC}
            uint tmp0_8 = ctx.R13;
            uint r__SP_S1_9 = tmp0_8;
            ctx.R3 = Memory.Read32(r__SP_S1_9);
            ctx.R4 = Memory.Read32(r__SP_S1_9 + 4u);
            ctx.R5 = Memory.Read32(r__SP_S1_9 + 8u);
            ctx.R6 = Memory.Read32(r__SP_S1_9 + 12u);
            ctx.R7 = Memory.Read32(r__SP_S1_9 + 16u);
            ctx.R14 = Memory.Read32(r__SP_S1_9 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r__SP_S1_9, 6);
            // PC comes from SP+20, the slot where FUN_027F2A34 stored LR.
            ctx.R13 = tmp0_8 + 24u;
            uint tmp1_10 = ctx.R14;
        // BX
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp1_10, (tmp1_10 & 1) != 0);
            if ((tmp1_10 & 0xFFFFFFFEu) != r__LR_1)
            {
                // Only targets from 41888390 to 41888407 throw JumpError.
                if ((tmp1_10 & 0xFFFFFFFEu) - 41888390u < 18u)  {
                throw Recomp.JumpError("FUN_027F2A84", 41888404u, tmp1_10);
            }
            uint r__LR_11 = ctx.R14;
            Recomp.IndirectJump(ctx, tmp1_10);
            Recomp.TailJump(ctx, r__LR_11, r__LR_1);
            }
            ctx.WriteCPSR((((ctx.CPSR & 0xFFFFFFDFu)) | ((((ctx.R14 >> 0) & 0x1u) << 5))), 0xFF);
        }
        /// <summary>
        /// Loop exit for a nonzero FUN_027EAFF8 result: it pops the same frame as FUN_027F2A84 and
        /// returns with the R0 = 1 set by static_2_027F2A54.
        /// </summary>
        public static void static_2_027F2A90(RecompContext ctx)
        {
            Recomp.NoteEntry(41888400u);
            uint r__LR_1 = ctx.R14 & 0xFFFFFFFEu;

            Scheduler.Cycles += 10L;
            Recomp.NoteBlock(ctx, 41888400u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41888400u);
            }

            // POP {R3, R4, R5, R6, R7, PC}
            uint tmp0_2 = ctx.R13;
            uint r__SP_S1_3 = tmp0_2;
            ctx.R3 = Memory.Read32(r__SP_S1_3);
            ctx.R4 = Memory.Read32(r__SP_S1_3 + 4u);
            ctx.R5 = Memory.Read32(r__SP_S1_3 + 8u);
            ctx.R6 = Memory.Read32(r__SP_S1_3 + 12u);
            ctx.R7 = Memory.Read32(r__SP_S1_3 + 16u);
            ctx.R14 = Memory.Read32(r__SP_S1_3 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r__SP_S1_3, 6);
            ctx.R13 = tmp0_2 + 24u;
            uint tmp1_4 = ctx.R14;
        // BX
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp1_4, (tmp1_4 & 1) != 0);
            if ((tmp1_4 & 0xFFFFFFFEu) != r__LR_1)
            {
                // Only targets from 41888402 to 41888407 throw JumpError.
                if ((tmp1_4 & 0xFFFFFFFEu) - 41888402u < 6u)  {
                throw Recomp.JumpError("static_2_027F2A90", 41888404u, tmp1_4);
            }
            uint r__LR_5 = ctx.R14;
            Recomp.IndirectJump(ctx, tmp1_4);
            Recomp.TailJump(ctx, r__LR_5, r__LR_1);
            }
            ctx.WriteCPSR((((ctx.CPSR & 0xFFFFFFDFu)) | ((((ctx.R14 >> 0) & 0x1u) << 5))), 0xFF);
        }
        /// <summary>
        /// Takes R0 = dest, with R6 = the halfword at base+0x362 as a count. It calls
        /// FUN_027EB86C(dest, 0), then FUN_027EB86C(dest+1, count &amp; 0xFF). While R7 &lt; R6 it
        /// calls FUN_027EB86C(dest+2+i, FUN_027EB898(base+0x364+i)). It returns the final R5, which
        /// starts at 2 and rises by one per iteration.
        /// </summary>
        public static void FUN_027F2A9C(RecompContext ctx)
        {
            Recomp.NoteEntry(41888412u);
            uint r__LR_1 = ctx.R14 & 0xFFFFFFFEu;
            uint tmp0_1;
            uint r__SP_S0_3;
            // resumeAt is 1 or 2 for a pending resume at 41888448 or 41888460, the return
            // addresses of the two FUN_027EB86C calls.
            int resumeAt = 0;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41888448u))
                {
                    resumeAt = 1;
                }
                else if (Recomp.TakePendingResume(41888460u))
                {
                    resumeAt = 2;
                }
            }

            if (resumeAt < 1)
            {
            Scheduler.Cycles += 56L;
            Recomp.NoteBlock(ctx, 41888412u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41888412u);
            }


            // PUSH {R4, R5, R6, R7, R8, LR}
            tmp0_1 = ctx.R13;
            // This frame starts at R4, not R3: six words, R4 to R8 then LR, matching the POP in
            // FUN_027F2AF4.
            r__SP_S0_3 = tmp0_1 - 24u;
            Memory.Write32(r__SP_S0_3, ctx.R4);
            Memory.Write32(r__SP_S0_3 + 4u, ctx.R5);
            Memory.Write32(r__SP_S0_3 + 8u, ctx.R6);
            Memory.Write32(r__SP_S0_3 + 12u, ctx.R7);
            Memory.Write32(r__SP_S0_3 + 16u, ctx.R8);
            Memory.Write32(r__SP_S0_3 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r__SP_S0_3, 6);
            ctx.R13 = tmp0_1 - 24u;

            // LDR R1, =#0x27f26a4
            ctx.R1 = Loads.Word(41888520u);
            // MOV R7, #0x0
            ctx.R7 = 0u;
            // LDR R1, [R1]
            ctx.R1 = Loads.Word(ctx.R1);
            // MOV R8, R0
            ctx.R8 = ctx.R0;
            // ADD R4, R1, #0x344
            ctx.R4 = ctx.R1 + 836u;
            // LDRH R6, [R4, #0x1e]
            ctx.R6 = Loads.Halfword(ctx.R4 + 30u);
            // MOV R1, R7
            ctx.R1 = ctx.R7;
            // For the first call, R0 is still the entry R0 (also copied to R8) and R1 = R7 = 0; R4
            // holds base+0x344 and R6 holds the count.
            Scheduler.Cycles += 22L;

            // BL FUN_027eb86c
            ctx.R14 = 41888448u;
            Recomp.PushActiveCall(41888448u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41888448u)) return;
            }

            if (resumeAt < 2)
            {
            Scheduler.Cycles += 12L;

            // ADD R0, R8, #0x1
            ctx.R0 = ctx.R8 + 1u;
            // AND R1, R6, #0xff
            ctx.R1 = ctx.R6 & 255u;
            // Only the low byte of the count goes here, so a count of 0x105 passes 5 while the
            // loop below still runs 261 times.
            Scheduler.Cycles += 22L;

            // BL FUN_027eb86c
            ctx.R14 = 41888460u;
            Recomp.PushActiveCall(41888460u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41888460u)) return;
            }

            Scheduler.Cycles += 12L;

            // ADD R5, R7, #0x2
            ctx.R5 = ctx.R7 + 2u;
            // ADD R4, R4, #0x20
            ctx.R4 = ctx.R4 + 32u;
            // R5 starts at 2 (R7 + 2 with R7 = 0), and R4 moves to base+0x364, the first source
            // address the loop body reads.
            Scheduler.Cycles += 22L;

            // BL FUN_027f2af4
            uint tmp2_5 = ctx.R14;
            // The loop runs as nested C# calls through FUN_027F2AF4 and static_2_027F2AD8, so each
            // iteration adds stack depth.
            Funcs.FUN_027F2AF4(ctx);
            Recomp.TailJump(ctx, tmp2_5, r__LR_1);
        }
        /// <summary>
        /// Loop body: R0 = FUN_027EB898(R4 + R7) becomes R1 for FUN_027EB86C(R8 + R5), and then R5
        /// and R7 each advance by 1. It has no frame of its own and relies on the registers
        /// FUN_027F2A9C set.
        /// </summary>
        public static void static_2_027F2AD8(RecompContext ctx)
        {
            Recomp.NoteEntry(41888472u);
            // resumeAt is 1 or 2 for a pending resume at 41888480 or 41888492; resuming after the
            // second call runs only the increments.
            int resumeAt = 0;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41888480u))
                {
                    resumeAt = 1;
                }
                else if (Recomp.TakePendingResume(41888492u))
                {
                    resumeAt = 2;
                }
            }

            if (resumeAt < 1)
            {
            Scheduler.Cycles += 8L;
            Recomp.NoteBlock(ctx, 41888472u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41888472u);
            }

            // ADD R0, R4, R7
            ctx.R0 = ctx.R4 + ctx.R7;
            Scheduler.Cycles += 22L;

            // BL FUN_027eb898
            ctx.R14 = 41888480u;
            Recomp.PushActiveCall(41888480u);
            Funcs.FUN_027EB898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41888480u)) return;
            }

            if (resumeAt < 2)
            {
            Scheduler.Cycles += 12L;

            // MOV R1, R0
            ctx.R1 = ctx.R0;
            // ADD R0, R8, R5
            ctx.R0 = ctx.R8 + ctx.R5;
            Scheduler.Cycles += 22L;

            // BL FUN_027eb86c
            ctx.R14 = 41888492u;
            Recomp.PushActiveCall(41888492u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41888492u)) return;
            }

            // Both indices advance together, so R5 stays at R7 + 2; for example, R7 = 1 reads
            // base+0x365 and writes at R8+3.
            Scheduler.Cycles += 8L;

            // ADD R5, R5, #0x1
            ctx.R5 = ctx.R5 + 1u;
            // ADD R7, R7, #0x1
            ctx.R7 = ctx.R7 + 1u;
            Funcs.FUN_027F2AF4(ctx);
        }
        /// <summary>
        /// Loop test: an unsigned compare of R7 with R6. While R7 &lt; R6 it runs
        /// static_2_027F2AD8; otherwise it returns R5 in R0 and pops the frame FUN_027F2A9C pushed.
        /// With R6 = 0 the body never runs and the result is 2; with R6 = 3 it runs for R7 = 0, 1
        /// and 2 and returns 5.
        /// </summary>
        public static void FUN_027F2AF4(RecompContext ctx)
        {
            Recomp.NoteEntry(41888500u);
            uint r__LR_1 = ctx.R14 & 0xFFFFFFFEu;

            Scheduler.Cycles += 8L;
            Recomp.NoteBlock(ctx, 41888500u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41888500u);
            }

            // CMP R7, R6
            uint tmp0_1 = ctx.R7;
            uint tmp1_2 = ctx.R6;
            uint tmp2_2 = tmp0_1 - tmp1_2;
            ctx.N = (int)tmp2_2 < 0;
            ctx.Z = tmp2_2 == 0;
            ctx.C = tmp0_1 >= tmp1_2;
            ctx.V = (int)((tmp0_1 ^ tmp1_2) & (tmp0_1 ^ tmp2_2)) < 0;
            uint tmp3_2;
            // Carry clear after CMP means R7 < R6 unsigned, the ARM LO condition.
            if (! ctx.C)
            {
                Scheduler.Cycles += 22L;

        // BL FUN_027f2ad8
                tmp3_2 = ctx.R14;
                Funcs.static_2_027F2AD8(ctx);
                Recomp.TailJump(ctx, tmp3_2, r__LR_1);
                return;
            }

            Scheduler.Cycles += 14L;

            // MOV R0, R5
            ctx.R0 = ctx.R5;

            // POP {R4, R5, R6, R7, R8, PC}
            uint tmp0_8 = ctx.R13;
            uint r__SP_S1_9 = tmp0_8;
            ctx.R4 = Memory.Read32(r__SP_S1_9);
            ctx.R5 = Memory.Read32(r__SP_S1_9 + 4u);
            ctx.R6 = Memory.Read32(r__SP_S1_9 + 8u);
            ctx.R7 = Memory.Read32(r__SP_S1_9 + 12u);
            ctx.R8 = Memory.Read32(r__SP_S1_9 + 16u);
            // LR comes back from SP+20, where FUN_027F2A9C saved it.
            ctx.R14 = Memory.Read32(r__SP_S1_9 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r__SP_S1_9, 6);
            ctx.R13 = tmp0_8 + 24u;
            uint tmp1_10 = ctx.R14;
        // BX
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp1_10, (tmp1_10 & 1) != 0);
            if ((tmp1_10 & 0xFFFFFFFEu) != r__LR_1)
            {
                // Only targets from 41888502 to 41888519 throw JumpError.
                if ((tmp1_10 & 0xFFFFFFFEu) - 41888502u < 18u)  {
                throw Recomp.JumpError("FUN_027F2AF4", 41888516u, tmp1_10);
            }
            uint r__LR_11 = ctx.R14;
            Recomp.IndirectJump(ctx, tmp1_10);
            Recomp.TailJump(ctx, r__LR_11, r__LR_1);
            }
            // This copies LR bit 0 into the CPSR Thumb bit before returning.
            ctx.WriteCPSR((((ctx.CPSR & 0xFFFFFFDFu)) | ((((ctx.R14 >> 0) & 0x1u) << 5))), 0xFF);
        }
    }
}
