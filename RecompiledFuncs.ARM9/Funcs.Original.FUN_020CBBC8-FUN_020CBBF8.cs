/*
 * Emulates three ARM9 Thumb routines on a shared RecompContext, whose fields hold the guest
 * registers and flags. Guest cycle costs are added to the scheduler's Cycles counter, and due
 * events are serviced once Cycles reaches NextEvent. FUN_020CBBC8 fills the four halfwords of an
 * eight-byte table entry, chosen by r0, with 0xFFFF. FUN_020CBBF4 only returns. FUN_020CBBF8 takes
 * r0 and r1, picks one of two call chains by whether r1 is 0xFFFFFFFF, and returns 1 in r0 only
 * when every check along that chain is nonzero, otherwise 0. Each routine's last step emulates a
 * return through lr or a popped pc, with the target checked against the lr seen on entry.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

#nullable disable
#pragma warning disable CS0162
#pragma warning disable CS0164
#pragma warning disable CS8632

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes an index in r0 and leaves r0 = 0xFFFFFFFF, r1 = the sign-extended halfword read
        /// back from the first store, and r2 = index * 8.
        /// </summary>
        public static void FUN_020CBBC8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CBBC8);
            // Saved before any register changes so the final BX lr can tell a normal return from a
            // redirected one; bit 0, the Thumb bit, is masked off for the comparison.
            uint returnAddr = ctx.R14 & ~1u;
            // Charges fetch cycles for the whole straight-line block before any of it runs.
            Cycles += CPUTiming.FetchCycles(0x020CBBC0u, 12, true) + CPUTiming.FetchCycles(0x020CBBE0u, 1, true);
            Recomp.NoteBlock(ctx, 0x020CBBC8);

            // Lets scheduled events run before this block's effects once the cycle count has
            // reached the next event deadline.
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x020CBBC8);

            // 020cbbc8 — LSL r2,r0,#0x3
            ctx.R2 = ctx.R0 << 3;
            // Carry takes bit 29 of r0, the last bit shifted out by a left shift of 3; e.g. r0 =
            // 0x20000001 gives r2 = 0x00000008 and C = 1.
            ctx.C = (uint)(ctx.R0 >> 29 & 1) != 0;
            // 020cbbca — MOV r0,#0x0
            ctx.R0 = (uint)0x0;
            // Charges the read of the literal-pool word that holds the base constant loaded next;
            // the later block-const charges do the same for the other three bases.
            Cycles += CPUTiming.ReadWordCycles(0x020CBBE4u);  // block-const cycles
            // 020cbbcc — LDR r1,=#0x21ab81c
            ctx.R1 = (uint)0x021AB81C;
            // 020cbbce — MVN r0,r0
            ctx.R0 = ~ctx.R0;
            // MVN of 0 gives 0xFFFFFFFF, so N always ends set and Z clear, whatever r0 held on
            // entry.
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0;
            // 020cbbd0 — STRH r0,[r1, r2]
            Memory.Write16(ctx.R1 + ctx.R2, (ushort)(ctx.R0));
            // 020cbbd2 — LDRSH r1,[r1, r2]
            ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R2);
            // The three stores below write the low half of r1, so when the read returns the 0xFFFF
            // just stored, all four halfwords of the entry at base + index * 8 become 0xFFFF; e.g.
            // index 2 writes 0x021AB82C, 0x021AB82E, 0x021AB832 and 0x021AB830.
            Cycles += CPUTiming.ReadWordCycles(0x020CBBE8u);  // block-const cycles
            // 020cbbd4 — LDR r0,=#0x21ab81e
            ctx.R0 = (uint)0x021AB81E;
            // 020cbbd6 — STRH r1,[r0, r2]
            Memory.Write16(ctx.R0 + ctx.R2, (ushort)(ctx.R1));
            Cycles += CPUTiming.ReadWordCycles(0x020CBBECu);  // block-const cycles
            // 020cbbd8 — LDR r0,=#0x21ab822
            ctx.R0 = (uint)0x021AB822;
            // 020cbbda — STRH r1,[r0, r2]
            Memory.Write16(ctx.R0 + ctx.R2, (ushort)(ctx.R1));
            Cycles += CPUTiming.ReadWordCycles(0x020CBBF0u);  // block-const cycles
            // 020cbbdc — LDR r0,=#0x21ab820
            ctx.R0 = (uint)0x021AB820;
            // 020cbbde — STRH r1,[r0, r2]
            Memory.Write16(ctx.R0 + ctx.R2, (ushort)(ctx.R1));
            // 020cbbe0 — BX lr
            uint target_014 = ctx.R14;
            // Charges the branch cost; bit 0 of the target says whether execution continues in
            // Thumb state.
            Cycles += CPUTiming.JumpCycles(target_014, (target_014 & 1u) != 0);
            // Only a target that differs from the lr seen on entry needs handling; the equal case
            // falls through to the plain return below.
            if ((target_014 & ~1u) != returnAddr)
            {
                // A redirected target inside this routine's own body has no label to jump to here,
                // so it raises a jump error instead of running.
                if ((target_014 & ~1u) >= 0x020CBBCAu && (target_014 & ~1u) < 0x020CBBF4u)
                    throw Recomp.JumpError("FUN_020CBBC8", 0x020CBBE0u, target_014);
                else
                {
                    // Any other target is run through the indirect-jump dispatcher, and TailJump
                    // is given the lr at that moment together with the entry return address.
                    uint tailRetAddr_014 = ctx.R14;
                    Recomp.IndirectJump(ctx, target_014);
                    Recomp.TailJump(ctx, tailRetAddr_014, returnAddr);
                }
            }
            // Sets or clears the CPSR T bit (bit 5) from bit 0 of lr so execution continues in the
            // state the return address names; e.g. lr = 0x020CBC0D selects Thumb.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (uint)(ctx.R14 & 1) << 5, (byte)0xFF);  // bx lr → thumb bit
        }

        /// <summary>
        /// Only returns through lr, with the same redirect handling and Thumb-bit update as the
        /// routine above, except that no target raises a jump error because there is no body to
        /// guard.
        /// </summary>
        public static void FUN_020CBBF4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CBBF4);
            uint returnAddr = ctx.R14 & ~1u;
            Cycles += CPUTiming.FetchCycles(0x020CBBE0u, 1, true);
            Recomp.NoteBlock(ctx, 0x020CBBF4);

            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x020CBBF4);

            // 020cbbf4 — BX lr
            uint target_000 = ctx.R14;
            Cycles += CPUTiming.JumpCycles(target_000, (target_000 & 1u) != 0);
            if ((target_000 & ~1u) != returnAddr)
            {
                uint tailRetAddr_000 = ctx.R14;
                Recomp.IndirectJump(ctx, target_000);
                Recomp.TailJump(ctx, tailRetAddr_000, returnAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (uint)(ctx.R14 & 1) << 5, (byte)0xFF);  // bx lr → thumb bit
        }

        /// <summary>
        /// Takes r0 and r1, keeps them in r5 and r6 across the calls, and builds the 0/1 result in
        /// r4; r4, r5, r6 and lr are saved on the guest stack and restored at the end.
        /// </summary>
        public static void FUN_020CBBF8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CBBF8);
            uint returnAddr = ctx.R14 & ~1u;
            // A pending resume jumps straight to the continuation after the matching call site, or
            // to one of the three branch targets, instead of restarting. Resuming skips the entry
            // fetch charge, the event check and the PUSH, so registers and stack must already be
            // as they were at that point.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CBC0Cu))
                    goto resume_020CBC0C;
                if (Recomp.TakePendingResume(0x020CBC12u))
                    goto resume_020CBC12;
                if (Recomp.TakePendingResume(0x020CBC1Eu))
                    goto resume_020CBC1E;
                if (Recomp.TakePendingResume(0x020CBC24u))
                    goto resume_020CBC24;
                if (Recomp.TakePendingResume(0x020CBC2Au))
                    goto resume_020CBC2A;
                if (Recomp.TakePendingResume(0x020CBC30u))
                    goto pc_020CBC30;
                if (Recomp.TakePendingResume(0x020CBC34u))
                    goto resume_020CBC34;
                if (Recomp.TakePendingResume(0x020CBC3Au))
                    goto resume_020CBC3A;
                if (Recomp.TakePendingResume(0x020CBC44u))
                    goto resume_020CBC44;
                if (Recomp.TakePendingResume(0x020CBC4Au))
                    goto resume_020CBC4A;
                if (Recomp.TakePendingResume(0x020CBC50u))
                    goto resume_020CBC50;
                if (Recomp.TakePendingResume(0x020CBC54u))
                    goto pc_020CBC54;
                if (Recomp.TakePendingResume(0x020CBC56u))
                    goto pc_020CBC56;
            }
            Cycles += CPUTiming.FetchCycles(0x020CBBE0u, 4, true) + CPUTiming.FetchCycles(0x020CBC00u, 3, true);
            Recomp.NoteBlock(ctx, 0x020CBBF8);

            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x020CBBF8);

            // 020cbbf8 — PUSH {r4, r5, r6, lr}
            uint addr_004 = ctx.R13;
            // Moves sp down by 16 first and stores upward, so r4 lands at the new sp and lr at sp
            // + 12, the layout the final POP reads back.
            ctx.R13 = (uint)(addr_004 - 16);
            Memory.Write32(addr_004 - 16, ctx.R4);
            Memory.Write32(addr_004 - 12, ctx.R5);
            Memory.Write32(addr_004 - 8, ctx.R6);
            Memory.Write32(addr_004 - 4, ctx.R14);
            // Removes the cycle saving CPUTiming reports for four sequential word stores.
            Cycles -= CPUTiming.SequentialSaving(addr_004 - 16, 4, true);
            // 020cbbfa — MOV r4,#0x0
            ctx.R4 = (uint)0x0;
            // 020cbbfc — MOV r6,r1
            ctx.R6 = ctx.R1;
            // 020cbbfe — SUB r1,r4,#0x1
            ctx.R1 = ctx.R4 - 1;
            // 020cbc00 — MOV r5,r0
            ctx.R5 = ctx.R0;
            // 020cbc02 — CMP r6,r1
            uint result_016 = ctx.R6;
            // r1 was just set to 0 - 1 = 0xFFFFFFFF, so this compare tests whether the second
            // argument is all ones; all four flags are set, but the branch reads only Z.
            uint value_016 = ctx.R1;
            uint resultAlu_016 = (uint)((result_016 - value_016) & 0xFFFFFFFF);
            ctx.N = unchecked((int)(resultAlu_016)) < 0;
            ctx.Z = resultAlu_016 == 0;
            ctx.C = result_016 >= value_016;
            // Signed overflow of a subtraction: set when the operands differ in sign and the
            // result's sign differs from the first operand's.
            ctx.V = unchecked((((result_016 ^ value_016) & (result_016 ^ resultAlu_016)) >> 31) != 0);
            // 020cbc04 — BEQ 0x020cbc30
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x020CBC30u, true);
                goto pc_020CBC30;
            }
            // Path for r1 != 0xFFFFFFFF.
            Cycles += CPUTiming.FetchCycles(0x020CBC00u, 3, true);
            // 020cbc06 — MOV r0,r6
            var op1_035 = ctx.R6;
            // A register-to-register MOV is applied as an add of zero that sets flags, so N and Z
            // follow the value while C and V always end clear.
            var op2_035 = 0u;
            var resultAlu_035 = (uint)(op1_035 + op2_035);
            ctx.N = unchecked((int)(resultAlu_035)) < 0;
            ctx.Z = resultAlu_035 == 0;
            ctx.C = resultAlu_035 < op1_035;
            ctx.V = unchecked((~(op1_035 ^ op2_035) & (op1_035 ^ resultAlu_035)) >> 31 != 0);
            ctx.R0 = resultAlu_035;
            // 020cbc08 — BL 0x02020658
            Cycles += CPUTiming.JumpCycles(0x02020658u, true);
            // lr gets the address after the BL with bit 0 set, so the callee returns in Thumb
            // state.
            ctx.R14 = (uint)0x020CBC0D;  // call return address (thumb bit 1)
            Recomp.PushActiveCall(0x020CBC0Cu);
            Funcs.FUN_02020658(ctx);
            Recomp.PopActiveCall();
            // If the runtime is unwinding after the call, the routine returns at once unless
            // TryResumeAt accepts this call site, in which case it continues at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CBC0Cu))
                return;

        // origin: 0x020CBC0C
        resume_020CBC0C:
            Cycles += CPUTiming.FetchCycles(0x020CBC00u, 3, true);
            // 020cbc0c — LDR r0,[r0, #0x0]
            ctx.R0 = Loads.Word(ctx.R0);
            // 020cbc0e — BL 0x02020918
            Cycles += CPUTiming.JumpCycles(0x02020918u, true);
            ctx.R14 = (uint)0x020CBC13;  // call return address (thumb bit 1)
            Recomp.PushActiveCall(0x020CBC12u);
            // The word loaded through the first callee's result is passed to FUN_02020918; a zero
            // r0 back makes the routine return 0.
            Funcs.FUN_02020918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CBC12u))
                return;

        // origin: 0x020CBC12
        resume_020CBC12:
            Cycles += CPUTiming.FetchCycles(0x020CBC00u, 2, true);
            // 020cbc12 — CMP r0,#0x0
            uint op1_046 = ctx.R0;
            // Only Z is updated here; N, C and V keep whatever the callee left, and BEQ does not
            // read them.
            ctx.Z = op1_046 == 0U;
            // 020cbc14 — BEQ 0x020cbc56
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x020CBC56u, true);
                // Goes to the shared exit with r4 still 0, so the routine returns 0.
                goto pc_020CBC56;
            }
            Cycles += CPUTiming.FetchCycles(0x020CBC00u, 4, true);
            // 020cbc16 — MOV r0,r6
            ctx.R0 = ctx.R6;
            // 020cbc18 — MOV r1,r5
            var op1_036 = ctx.R5;
            var op2_036 = 0u;
            var resultAlu_036 = (uint)(op1_036 + op2_036);
            ctx.N = unchecked((int)(resultAlu_036)) < 0;
            ctx.Z = resultAlu_036 == 0;
            ctx.C = resultAlu_036 < op1_036;
            ctx.V = unchecked((~(op1_036 ^ op2_036) & (op1_036 ^ resultAlu_036)) >> 31 != 0);
            // r0 = second argument and r1 = first argument for FUN_020205DC, the reverse of the
            // order this routine received them in.
            ctx.R1 = resultAlu_036;
            // 020cbc1a — BL 0x020205dc
            Cycles += CPUTiming.JumpCycles(0x020205DCu, true);
            ctx.R14 = (uint)0x020CBC1F;  // call return address (thumb bit 1)
            Recomp.PushActiveCall(0x020CBC1Eu);
            Funcs.FUN_020205DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CBC1Eu))
                return;

        // origin: 0x020CBC1E
        resume_020CBC1E:
            Cycles += CPUTiming.FetchCycles(0x020CBC00u, 1, true) + CPUTiming.FetchCycles(0x020CBC20u, 2, true);
            // 020cbc1e — LDRH r0,[r0, #0x0]
            ctx.R0 = Loads.Halfword(ctx.R0);
            // 020cbc20 — BL 0x020206a4
            Cycles += CPUTiming.JumpCycles(0x020206A4u, true);
            ctx.R14 = (uint)0x020CBC25;  // call return address (thumb bit 1)
            Recomp.PushActiveCall(0x020CBC24u);
            // The zero-extended halfword read from the address returned by FUN_020205DC is the
            // argument here.
            Funcs.FUN_020206A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CBC24u))
                return;

        // origin: 0x020CBC24
        resume_020CBC24:
            Cycles += CPUTiming.FetchCycles(0x020CBC20u, 3, true);
            // 020cbc24 — LDR r0,[r0, #0x0]
            ctx.R0 = Loads.Word(ctx.R0);
            // 020cbc26 — BL 0x02020918
            Cycles += CPUTiming.JumpCycles(0x02020918u, true);
            ctx.R14 = (uint)0x020CBC2B;  // call return address (thumb bit 1)
            Recomp.PushActiveCall(0x020CBC2Au);
            Funcs.FUN_02020918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CBC2Au))
                return;

        // origin: 0x020CBC2A
        resume_020CBC2A:
            Cycles += CPUTiming.FetchCycles(0x020CBC20u, 2, true);
            // 020cbc2a — CMP r0,#0x0
            uint op1_045 = ctx.R0;
            ctx.Z = op1_045 == 0U;
            // 020cbc2c — BEQ 0x020cbc56
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x020CBC56u, true);
                goto pc_020CBC56;
            }
            // Both checks on this path passed, so control goes to the step that sets r4 to 1.
            Cycles += CPUTiming.FetchCycles(0x020CBC20u, 1, true);
            // 020cbc2e — B 0x020cbc54
            Cycles += CPUTiming.JumpCycles(0x020CBC54u, true);
            goto pc_020CBC54;

        // origin: 0x020CBC30
        pc_020CBC30:
            Cycles += CPUTiming.FetchCycles(0x020CBC20u, 2, true);
            // 020cbc30 — BL 0x0202060c
            Cycles += CPUTiming.JumpCycles(0x0202060Cu, true);
            // Reached when r1 was 0xFFFFFFFF; r0 still holds the first argument and r1 holds
            // 0xFFFFFFFF for this call.
            ctx.R14 = (uint)0x020CBC35;  // call return address (thumb bit 1)
            Recomp.PushActiveCall(0x020CBC34u);
            Funcs.FUN_0202060C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CBC34u))
                return;

        // origin: 0x020CBC34
        resume_020CBC34:
            Cycles += CPUTiming.FetchCycles(0x020CBC20u, 3, true);
            // 020cbc34 — LDR r0,[r0, #0x0]
            ctx.R0 = Loads.Word(ctx.R0);
            // 020cbc36 — BL 0x02020918
            Cycles += CPUTiming.JumpCycles(0x02020918u, true);
            ctx.R14 = (uint)0x020CBC3B;  // call return address (thumb bit 1)
            Recomp.PushActiveCall(0x020CBC3Au);
            Funcs.FUN_02020918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CBC3Au))
                return;

        // origin: 0x020CBC3A
        resume_020CBC3A:
            Cycles += CPUTiming.FetchCycles(0x020CBC20u, 2, true);
            // 020cbc3a — CMP r0,#0x0
            uint op1_047 = ctx.R0;
            ctx.Z = op1_047 == 0U;
            // 020cbc3c — BEQ 0x020cbc56
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x020CBC56u, true);
                goto pc_020CBC56;
            }
            Cycles += CPUTiming.FetchCycles(0x020CBC20u, 1, true) + CPUTiming.FetchCycles(0x020CBC40u, 2, true);
            // 020cbc3e — MOV r0,r5
            var op1_038 = ctx.R5;
            // Reloads the first argument, since r0 was overwritten by the earlier results.
            var op2_038 = 0u;
            var resultAlu_038 = (uint)(op1_038 + op2_038);
            ctx.N = unchecked((int)(resultAlu_038)) < 0;
            ctx.Z = resultAlu_038 == 0;
            ctx.C = resultAlu_038 < op1_038;
            ctx.V = unchecked((~(op1_038 ^ op2_038) & (op1_038 ^ resultAlu_038)) >> 31 != 0);
            ctx.R0 = resultAlu_038;
            // 020cbc40 — BL 0x0202060c
            Cycles += CPUTiming.JumpCycles(0x0202060Cu, true);
            ctx.R14 = (uint)0x020CBC45;  // call return address (thumb bit 1)
            Recomp.PushActiveCall(0x020CBC44u);
            Funcs.FUN_0202060C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CBC44u))
                return;

        // origin: 0x020CBC44
        resume_020CBC44:
            Cycles += CPUTiming.FetchCycles(0x020CBC40u, 3, true);
            // 020cbc44 — LDRH r0,[r0, #0x4]
            ctx.R0 = Loads.Halfword(ctx.R0 + 4);
            // 020cbc46 — BL 0x020206a4
            Cycles += CPUTiming.JumpCycles(0x020206A4u, true);
            ctx.R14 = (uint)0x020CBC4B;  // call return address (thumb bit 1)
            Recomp.PushActiveCall(0x020CBC4Au);
            // The halfword here comes from offset 4 of the returned address, where the other path
            // reads offset 0.
            Funcs.FUN_020206A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CBC4Au))
                return;

        // origin: 0x020CBC4A
        resume_020CBC4A:
            Cycles += CPUTiming.FetchCycles(0x020CBC40u, 3, true);
            // 020cbc4a — LDR r0,[r0, #0x0]
            ctx.R0 = Loads.Word(ctx.R0);
            // 020cbc4c — BL 0x02020918
            Cycles += CPUTiming.JumpCycles(0x02020918u, true);
            ctx.R14 = (uint)0x020CBC51;  // call return address (thumb bit 1)
            Recomp.PushActiveCall(0x020CBC50u);
            Funcs.FUN_02020918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CBC50u))
                return;

        // origin: 0x020CBC50
        resume_020CBC50:
            Cycles += CPUTiming.FetchCycles(0x020CBC40u, 2, true);
            // 020cbc50 — CMP r0,#0x0
            uint op1_048 = ctx.R0;
            ctx.Z = op1_048 == 0U;
            // 020cbc52 — BEQ 0x020cbc56
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x020CBC56u, true);
                goto pc_020CBC56;
            }

        // origin: 0x020CBC54
        pc_020CBC54:
            Cycles += CPUTiming.FetchCycles(0x020CBC40u, 1, true);
            // 020cbc54 — MOV r4,#0x1
            ctx.R4 = (uint)0x1;

        // origin: 0x020CBC56
        pc_020CBC56:
            Cycles += 1 + CPUTiming.FetchCycles(0x020CBC40u, 2, true);
            // 020cbc56 — MOV r0,r4
            uint op1_037 = ctx.R4;
            // Copies the 0 or 1 in r4 into r0 as the return value; e.g. when both checks on either
            // path are nonzero, control passes through pc_020CBC54 and r4 = 1, while any zero
            // check skips it and leaves 0.
            uint op2_037 = 0u;
            uint resultAlu_037 = op1_037 + op2_037;
            ctx.N = unchecked((int)(resultAlu_037)) < 0;
            ctx.Z = resultAlu_037 == 0U;
            ctx.C = resultAlu_037 < op1_037;
            ctx.V = unchecked((~(op1_037 ^ op2_037) & (op1_037 ^ resultAlu_037)) >> 31 != 0);
            ctx.R0 = resultAlu_037;
            // 020cbc58 — POP {r4, r5, r6, pc}
            uint addr_005 = ctx.R13;
            // Restores r4, r5 and r6 from the slots the PUSH wrote, and reads the return target
            // from the lr slot at sp + 12 before sp moves back up by 16.
            ctx.R4 = Memory.Read32(addr_005);
            ctx.R5 = Memory.Read32(addr_005 + 4);
            ctx.R6 = Memory.Read32(addr_005 + 8);
            uint result_001 = Memory.Read32(addr_005 + 12);
            Cycles -= CPUTiming.SequentialSaving(addr_005, 4, false);
            ctx.R13 = addr_005 + 16;
            uint target_001 = result_001;
            Cycles += CPUTiming.JumpCycles(target_001, (target_001 & 1u) != 0);
            // A popped target that differs from the entry lr is first matched against this
            // routine's branch labels, so a redirected return into one of them continues there.
            if ((target_001 & ~1u) != returnAddr)
            {
                switch (target_001 & ~1u)
                {
                    case 0x020CBC30u:
                        goto pc_020CBC30;
                    case 0x020CBC54u:
                        goto pc_020CBC54;
                    case 0x020CBC56u:
                        goto pc_020CBC56;
                    default:
                        break;
                }
                // Other targets inside the body have no label and raise a jump error; targets
                // outside go through the indirect-jump dispatcher.
                if ((target_001 & ~1u) >= 0x020CBBFAu && (target_001 & ~1u) < 0x020CBC5Au)
                    throw Recomp.JumpError("FUN_020CBBF8", 0x020CBC58u, target_001);
                else
                {
                    uint tailRetAddr_001 = ctx.R14;
                    Recomp.IndirectJump(ctx, target_001);
                    Recomp.TailJump(ctx, tailRetAddr_001, returnAddr);
                }
            }
            // The Thumb bit comes from the popped target rather than from lr, because this return
            // goes through pc.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (uint)(target_001 & 1) << 5, (byte)0xFF);  // pop {pc} → thumb bit
        }
    }
}
