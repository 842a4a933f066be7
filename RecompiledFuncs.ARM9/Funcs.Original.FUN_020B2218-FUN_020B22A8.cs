/*
 * Emulates five ARM Thumb routines on a shared RecompContext register file. As each block runs,
 * its CPU cycles are added to Scheduler.Cycles, and Recomp.HandleEvents is called once the count
 * reaches Scheduler.NextEvent. The routines save registers to the emulated stack through Memory,
 * run their instructions as C# statements, and call other routines in Funcs with R14 set to the
 * return address. Around each call, PushActiveCall/PopActiveCall and the IsUnwinding/TryResumeAt
 * check let execution stop and later re-enter at the label after the call; TakePendingResume finds
 * that label at entry. On return, a popped address equal to the caller's R14 exits and sets the
 * CPSR Thumb bit from bit 0; other addresses go to a local label, raise a jump error, or pass to
 * IndirectJump and TailJump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompiledFuncs;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Walks a table of 16-byte entries at a fixed address, from index 0. For each entry whose
        /// first word is nonzero it makes five calls with R6 (the incoming R0) as first argument.
        /// It stops at the first entry whose first word is zero and returns 1 in R0. R4, R5, R6 and
        /// R7 hold the index, entry address, argument and a constant across the calls.
        /// </summary>
        public static void FUN_020B2218(RecompContext ctx)
        {
            Recomp.NoteEntry(34284056u);
            // The caller's return address with the Thumb bit cleared; the final POP compares
            // against it to tell a normal return from a jump elsewhere.
            uint rval_12 = ctx.R14 & ~1u;
            // When execution resumes after an unwind, the key taken here picks the label just
            // after the matching call, or the loop head, and skips the prologue. Each key is the
            // same number passed to PushActiveCall and TryResumeAt at that call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34284068u)) goto L_020B2224;
                if (Recomp.TakePendingResume(34284078u)) goto L_020B222E;
                if (Recomp.TakePendingResume(34284088u)) goto L_020B2238;
                if (Recomp.TakePendingResume(34284098u)) goto L_020B2242;
                if (Recomp.TakePendingResume(34284110u)) goto L_020B224E;
                if (Recomp.TakePendingResume(34284120u)) goto L_020B2258;
                if (Recomp.TakePendingResume(34284122u)) goto L_020B225A;
            }
            // Charges the instruction fetches for the prologue block before it runs.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2200u, 4, true) + CPUTiming.FetchCycles(0x020B2220u, 2, true);
            // 0x020B2218: PUSH	{r3-r7,lr}
            Recomp.NoteBlock(ctx, 0x020B2218u);
            // Pending scheduler events are handled at each block start, before the block touches
            // registers or memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B2218u);
            uint rval_13 = ctx.R13;
            // PUSH stores six words downward, R3 at the lowest address and R14 at SP-4, so the POP
            // at the end reads them back in the same order from the new SP.
            uint rval_14 = rval_13 - 24u;
            Memory.Write32(rval_14, ctx.R3);
            Memory.Write32(rval_14 + 4u, ctx.R4);
            Memory.Write32(rval_14 + 8u, ctx.R5);
            Memory.Write32(rval_14 + 12u, ctx.R6);
            Memory.Write32(rval_14 + 16u, ctx.R7);
            Memory.Write32(rval_14 + 20u, ctx.R14);
            // A multiple-register store costs less than six separate writes, so the sequential
            // saving is taken back off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(rval_14, 6, true);
            ctx.R13 = rval_13 - 24u;

            // 0x020B221A: MOVS	r4, #0x0
            ctx.R4 = 0u;

            // 0x020B221C: MOVS	r6, r0
            ctx.R6 = ctx.R0;

            // 0x020B221E: SUBS	r0, r4, #0x1
            ctx.R0 = ctx.R4 - 1u;

            // 0x020B2220: SUBS	r7, r0, #0x2
            ctx.R7 = ctx.R0 - 2u;

            // 0x020B2222: B	0x020b225a
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B225Au, true);
            // Entry jumps straight to the loop test, so an empty table (first word of entry 0 is
            // zero) makes no calls and still returns 1.
            goto L_020B225A;
        // Loop body for one entry. R1 still holds the entry's first word from the loop test, and
        // it becomes the second argument of the first call.
        L_020B2224:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2220u, 5, true);
            // 0x020B2224: MOVS	r2, #0x0
            Recomp.NoteBlock(ctx, 0x020B2224u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B2224u);
            ctx.R2 = 0u;

            // ADDS r0, r6, #0 copies the argument; adding zero leaves C and V clear. N and Z are
            // not written because the MVNS below overwrites them.
            uint rval_23 = ctx.R6;
            uint rval_24 = 0u;
            uint rval_25 = rval_23 + rval_24;
            ctx.C = rval_25 < rval_23;
            ctx.V = (int)((rval_23 ^ rval_25) & (rval_24 ^ rval_25)) < 0;
            ctx.R0 = rval_25;

            // 0x020B2228: MVNS	r2, r2
            uint rval_26 = ~ctx.R2;
            ctx.N = (int)rval_26 < 0;
            ctx.Z = rval_26 == 0;
            // MVN of zero gives 0xFFFFFFFF, so the first call gets R2 = -1.
            ctx.R2 = rval_26;

            // 0x020B222A: BL	0x020a4458
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4458u, true);
            // R14 gets the address after the BL with bit 0 set, marking a Thumb return.
            ctx.R14 = 0x020B222Fu;
            Recomp.PushActiveCall(34284078u);
            Funcs.FUN_020A4458(ctx);
            Recomp.PopActiveCall();
            // If the callee started unwinding, this routine returns too, unless the pending resume
            // point is this call; in that case it goes on at the next label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34284078u)) return;
        L_020B222E:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2220u, 5, true);
            // 0x020B222E: LDR	r1, [r5, #0x4]
            ctx.R1 = Loads.Word(ctx.R5 + 4u);

            // Second call: R0 = argument, R1 = entry word at offset 4, R2 = 0.
            uint rval_28 = ctx.R6;
            uint rval_29 = 0u;
            uint rval_30 = rval_28 + rval_29;
            ctx.C = rval_30 < rval_28;
            ctx.V = (int)((rval_28 ^ rval_30) & (rval_29 ^ rval_30)) < 0;
            ctx.R0 = rval_30;

            // 0x020B2232: MOVS	r2, #0x0
            ctx.N = false;
            ctx.Z = true;
            ctx.R2 = 0u;

            // 0x020B2234: BL	0x020a4980
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4980u, true);
            ctx.R14 = 0x020B2239u;
            Recomp.PushActiveCall(34284088u);
            Funcs.FUN_020A4980(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34284088u)) return;
        L_020B2238:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2220u, 4, true) + CPUTiming.FetchCycles(0x020B2240u, 1, true);
            // 0x020B2238: LDR	r1, [r5, #0x8]
            ctx.R1 = Loads.Word(ctx.R5 + 8u);

            // 0x020B223A: LDR	r2, [r5, #0xc]
            ctx.R2 = Loads.Word(ctx.R5 + 12u);

            // All four flags are written here because the BL follows with no other flag-setting
            // step. The third call gets R1 and R2 from entry offsets 8 and 12.
            uint rval_31 = ctx.R6;
            uint rval_32 = 0u;
            uint rval_33 = rval_31 + rval_32;
            ctx.N = (int)rval_33 < 0;
            ctx.Z = rval_33 == 0;
            ctx.C = rval_33 < rval_31;
            ctx.V = (int)((rval_31 ^ rval_33) & (rval_32 ^ rval_33)) < 0;
            ctx.R0 = rval_33;

            // 0x020B223E: BL	0x020a4af4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4AF4u, true);
            ctx.R14 = 0x020B2243u;
            Recomp.PushActiveCall(34284098u);
            Funcs.FUN_020A4AF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34284098u)) return;
        L_020B2242:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2240u, 6, true);
            // 0x020B2242: MOVS	r1, #0x0
            ctx.R1 = 0u;

            // 0x020B2244: LDR	r2, [r5, #0x0]
            ctx.R2 = Loads.Word(ctx.R5);

            // Fourth call: R1 becomes ~0 = -1 after the MVNS, and R2 is the entry's word at offset
            // 0.
            uint rval_34 = ctx.R6;
            uint rval_35 = 0u;
            uint rval_36 = rval_34 + rval_35;
            ctx.C = rval_36 < rval_34;
            ctx.V = (int)((rval_34 ^ rval_36) & (rval_35 ^ rval_36)) < 0;
            ctx.R0 = rval_36;

            // 0x020B2248: MVNS	r1, r1
            uint rval_37 = ~ctx.R1;
            ctx.N = (int)rval_37 < 0;
            ctx.Z = rval_37 == 0;
            ctx.R1 = rval_37;

            // 0x020B224A: BL	0x020a4a88
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4A88u, true);
            ctx.R14 = 0x020B224Fu;
            Recomp.PushActiveCall(34284110u);
            Funcs.FUN_020A4A88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34284110u)) return;
        L_020B224E:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2240u, 5, true);
            // 0x020B224E: MOVS	r0, r6
            ctx.R0 = ctx.R6;

            // 0x020B2250: ADDS	r1, r7, #0x0
            uint rval_38 = ctx.R7;
            // Fifth call: R0 = argument, R2 = 0, R1 = R7, which the prologue set to 0 - 1 - 2 =
            // 0xFFFFFFFD (-3).
            uint rval_39 = 0u;
            uint rval_40 = rval_38 + rval_39;
            ctx.C = rval_40 < rval_38;
            ctx.V = (int)((rval_38 ^ rval_40) & (rval_39 ^ rval_40)) < 0;
            ctx.R1 = rval_40;

            // 0x020B2252: MOVS	r2, #0x0
            ctx.N = false;
            ctx.Z = true;
            ctx.R2 = 0u;

            // 0x020B2254: BL	0x020a53d4
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A53D4u, true);
            ctx.R14 = 0x020B2259u;
            Recomp.PushActiveCall(34284120u);
            Funcs.FUN_020A53D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34284120u)) return;
        L_020B2258:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2240u, 1, true);
            // 0x020B2258: ADDS	r4, r4, #0x1
            ctx.R4 = ctx.R4 + 1u;
        // Loop head. The entry address is the table base plus index times 16: for R4 = 2, R1 = 32
        // and R5 = base + 32. R1 is then reloaded with the entry's first word for the test.
        L_020B225A:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2240u, 3, true) + CPUTiming.FetchCycles(0x020B2260u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B226Cu);
            ctx.R0 = 34648008u;
            ctx.R1 = ctx.R4 << 4;
            ctx.R5 = ctx.R0 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R0 + ctx.R1);

            // 0x020B2262: CMP	r1, #0x0
            uint rval_41 = ctx.R1;
            // CMP with zero: Z is set only when the word is zero, and C is true since any value is
            // >= 0. N is not computed because only Z is tested.
            uint rval_42 = 0u;
            uint rval_43 = rval_41 - rval_42;
            ctx.Z = rval_43 == 0;
            ctx.C = rval_41 >= rval_42;
            ctx.V = (int)((rval_41 ^ rval_42) & (rval_41 ^ rval_43)) < 0;

            // 0x020B2264: BNE	0x020b2224
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2224u, true);
                goto L_020B2224;
            }

            // 0x020B2266: MOVS	r0, #0x1
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B2260u, 2, true);
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 1u;

            // 0x020B2268: POP	{r3-r7,pc}
            uint rval_44 = ctx.R13;
            uint rval_45 = rval_44;
            // Restores R3-R7 and reads the return address from the same six slots the prologue
            // wrote, then raises SP by 24.
            ctx.R3 = Memory.Read32(rval_45);
            ctx.R4 = Memory.Read32(rval_45 + 4u);
            ctx.R5 = Memory.Read32(rval_45 + 8u);
            ctx.R6 = Memory.Read32(rval_45 + 12u);
            ctx.R7 = Memory.Read32(rval_45 + 16u);
            uint rval_46 = Memory.Read32(rval_45 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(rval_45, 6, false);
            ctx.R13 = rval_44 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(rval_46, (rval_46 & 1u) != 0);
            // A return to the caller's R14 ends the routine; a target equal to one of this
            // routine's loop labels continues there instead.
            if ((rval_46 & ~1u) == rval_12)
                goto L_Exit;
            switch (rval_46 & ~1u)
            {
                case 0x020B2224u:
                    goto L_020B2224;
                case 0x020B225Au:
                    goto L_020B225A;
            }
            // A target inside the address bounds checked here that matches no label throws. Any
            // other target runs through IndirectJump, then TailJump with the saved R14 and the
            // caller's address.
            if ((rval_46 & ~1u) >= 34284058u && (rval_46 & ~1u) <= 34284143u)
                throw Recomp.JumpError("FUN_020B2218", 0x020B2268u, rval_46);
            uint rety37 = ctx.R14;
            Recomp.IndirectJump(ctx, rval_46);
            Recomp.TailJump(ctx, rety37, rval_12);
        // The CPSR T bit (bit 5) is set from bit 0 of the return address, so the state after return
        // follows the Thumb bit of the return address.
        L_Exit:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((rval_46 & 1u) << 5), 255);
        }

        /// <summary>
        /// Returns 0 in R0 with N clear and Z set, leaving other registers and the stack untouched,
        /// then returns through R14.
        /// </summary>
        public static void FUN_020B2270(RecompContext ctx)
        {
            Recomp.NoteEntry(34284144u);
            uint rval_12 = ctx.R14 & ~1u;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2260u, 2, true);
            // 0x020B2270: MOVS	r0, #0x0
            Recomp.NoteBlock(ctx, 0x020B2270u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B2270u);
            ctx.N = false;
            ctx.Z = true;
            ctx.R0 = 0u;

            uint rval_13 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(rval_13, (rval_13 & 1u) != 0);
            if ((rval_13 & ~1u) == rval_12)
                goto L_Exit;
            if ((rval_13 & ~1u) >= 34284146u && (rval_13 & ~1u) <= 34284147u)
                throw Recomp.JumpError("FUN_020B2270", 0x020B2272u, rval_13);
            uint rety14 = ctx.R14;
            Recomp.IndirectJump(ctx, rval_13);
            Recomp.TailJump(ctx, rety14, rval_12);
        L_Exit:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Loads a constant into R1 and passes control to the literal target in R3 without pushing
        /// a frame. R14 is left unchanged, so the target receives this routine's return address,
        /// while R0, R2 and the stack pass through as given.
        /// </summary>
        public static void FUN_020B2274(RecompContext ctx)
        {
            Recomp.NoteEntry(34284148u);
            uint rval_11 = ctx.R14 & ~1u;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2260u, 3, true);
            Recomp.NoteBlock(ctx, 0x020B2274u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B2274u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B227Cu);
            ctx.R1 = 34648159u;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B2280u);
            // Bit 0 of this target is set, so the jump cycles are charged for Thumb state.
            ctx.R3 = 34233189u;
            uint rval_14 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(rval_14, (rval_14 & 1u) != 0);
            // A target equal to the caller's return address acts as a plain return; otherwise
            // control passes through IndirectJump and TailJump.
            if ((rval_14 & ~1u) == rval_11)
                goto L_Exit;
            if ((rval_14 & ~1u) >= 34284150u && (rval_14 & ~1u) <= 34284163u)
                throw Recomp.JumpError("FUN_020B2274", 0x020B2278u, rval_14);
            uint rety16 = ctx.R14;
            Recomp.IndirectJump(ctx, rval_14);
            Recomp.TailJump(ctx, rety16, rval_11);
        L_Exit:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Reserves 28 bytes of locals and calls two routines, each with R0 = SP+12 and R1 = SP. If
        /// the incoming R0 is nonzero, the second call's result is stored at that address. That
        /// result is returned in R0 either way.
        /// </summary>
        public static void FUN_020B2284(RecompContext ctx)
        {
            Recomp.NoteEntry(34284164u);
            uint rval_12 = ctx.R14 & ~1u;
            // Resume keys for the two calls and for the epilogue, each leading to the label after
            // it.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34284182u)) goto L_020B2296;
                if (Recomp.TakePendingResume(34284190u)) goto L_020B229E;
                if (Recomp.TakePendingResume(34284196u)) goto L_020B22A4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2280u, 9, true);
            // 0x020B2284: PUSH	{r3-r6,lr}
            Recomp.NoteBlock(ctx, 0x020B2284u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B2284u);
            uint rval_13 = ctx.R13;
            // Five pushed words occupy SP-20 to SP-4. The SUB below then reserves 28 bytes, with
            // the two buffers at SP and SP+12 inside them.
            uint rval_14 = rval_13 - 20u;
            Memory.Write32(rval_14, ctx.R3);
            Memory.Write32(rval_14 + 4u, ctx.R4);
            Memory.Write32(rval_14 + 8u, ctx.R5);
            Memory.Write32(rval_14 + 12u, ctx.R6);
            Memory.Write32(rval_14 + 16u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(rval_14, 5, true);
            ctx.R13 = rval_13 - 20u;

            // 0x020B2286: SUB	sp, #0x1c
            ctx.R13 = ctx.R13 - 28u;

            // 0x020B2288: MOV	r6, sp
            ctx.R6 = ctx.R13;

            // 0x020B228A: ADD	r4, sp, #0xc
            ctx.R4 = ctx.R13 + 12u;

            // 0x020B228C: MOV	r5, r0
            ctx.R5 = ctx.R0;

            // 0x020B228E: MOV	r0, r4
            ctx.R0 = ctx.R4;

            // ADDS r1, r6, #0 passes the base of the locals as the second argument; adding zero
            // leaves C and V clear.
            uint rval_15 = ctx.R6;
            uint rval_16 = 0u;
            uint rval_17 = rval_15 + rval_16;
            ctx.N = (int)rval_17 < 0;
            ctx.Z = rval_17 == 0;
            ctx.C = rval_17 < rval_15;
            ctx.V = (int)((rval_15 ^ rval_17) & (rval_16 ^ rval_17)) < 0;
            ctx.R1 = rval_17;

            // 0x020B2292: BL	0x02009278
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02009278u, true);
            ctx.R14 = 0x020B2297u;
            Recomp.PushActiveCall(34284182u);
            Funcs.FUN_02009278(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34284182u)) return;
        L_020B2296:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2280u, 4, true);
            // 0x020B2296: MOVS	r0, r4
            ctx.R0 = ctx.R4;

            uint rval_18 = ctx.R6;
            uint rval_19 = 0u;
            uint rval_20 = rval_18 + rval_19;
            ctx.N = (int)rval_20 < 0;
            ctx.Z = rval_20 == 0;
            ctx.C = rval_20 < rval_18;
            ctx.V = (int)((rval_18 ^ rval_20) & (rval_19 ^ rval_20)) < 0;
            ctx.R1 = rval_20;

            // 0x020B229A: BL	0x02009684
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02009684u, true);
            ctx.R14 = 0x020B229Fu;
            Recomp.PushActiveCall(34284190u);
            Funcs.FUN_02009684(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34284190u)) return;
        L_020B229E:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2280u, 1, true) + CPUTiming.FetchCycles(0x020B22A0u, 1, true);
            // 0x020B229E: CMP	r5, #0x0
            uint rval_21 = ctx.R5;
            uint rval_22 = 0u;
            uint rval_23 = rval_21 - rval_22;
            ctx.N = (int)rval_23 < 0;
            ctx.Z = rval_23 == 0;
            ctx.C = rval_21 >= rval_22;
            ctx.V = (int)((rval_21 ^ rval_22) & (rval_21 ^ rval_23)) < 0;

            // 0x020B22A0: BEQ	0x020b22a4
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B22A4u, true);
                goto L_020B22A4;
            }

            // 0x020B22A2: STR	r0, [r5, #0x0]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B22A0u, 1, true);
            Memory.Write32(ctx.R5, ctx.R0);
        L_020B22A4:

            uint rval_26;
            // The epilogue sits in a loop so that a POP target equal to its own label can run it
            // again with continue. A return to the caller breaks out, and any other target breaks
            // after TailJump.
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B22A0u, 2, true);
                // 0x020B22A4: ADD	sp, #0x1c
                ctx.R13 = ctx.R13 + 28u;
                uint rval_24 = ctx.R13;

                // 0x020B22A6: POP	{r3-r6,pc}
                uint rval_25 = rval_24;
                ctx.R3 = Memory.Read32(rval_25);
                ctx.R4 = Memory.Read32(rval_25 + 4u);
                ctx.R5 = Memory.Read32(rval_25 + 8u);
                ctx.R6 = Memory.Read32(rval_25 + 12u);
                rval_26 = Memory.Read32(rval_25 + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(rval_25, 5, false);
                ctx.R13 = rval_24 + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(rval_26, (rval_26 & 1u) != 0);
                if ((rval_26 & ~1u) == rval_12)
                    break;
                switch (rval_26 & ~1u)
                {
                    case 0x020B22A4u:
                        continue;
                }
                if ((rval_26 & ~1u) >= 34284166u && (rval_26 & ~1u) <= 34284199u)
                    throw Recomp.JumpError("FUN_020B2284", 0x020B22A6u, rval_26);
                uint rety27 = ctx.R14;
                Recomp.IndirectJump(ctx, rval_26);
                Recomp.TailJump(ctx, rety27, rval_12);
                break;
            }
            // The Thumb bit is set from the popped return address, whichever way the loop ended.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((rval_26 & 1u) << 5), 255);
        }

        /// <summary>
        /// Reads the word at R0, sign-extends it into R3, and calls a routine with output buffers
        /// at SP+12 and SP. It then copies seven words from those buffers, one adjusted, into
        /// fields of a block at a fixed address, clears the field at offset 36, and returns the
        /// block address plus 4 in R0.
        /// </summary>
        public static void FUN_020B22A8(RecompContext ctx)
        {
            Recomp.NoteEntry(34284200u);
            uint rval_13 = ctx.R14 & ~1u;
            // On resume at the call's key, the push, stack setup and call are skipped, and
            // execution continues after the call with the stack as it was left.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34284218u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B22A0u, 9, true);
                Recomp.NoteBlock(ctx, 0x020B22A8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B22A8u);
                uint rval_14 = ctx.R13;
                // Only R14 is pushed, one word at SP-4; the 28 bytes of buffers follow below it.
                Memory.Write32(rval_14 - 4u, ctx.R14);
                ctx.R13 = rval_14 - 4u;

                // 0x020B22AA: SUB	sp, #0x1c
                ctx.R13 = ctx.R13 - 28u;

                // ADDS r2, r0, #0 writes only V here, since the load replaces R2 and the ASRS
                // below sets N, Z and C.
                uint rval_15 = ctx.R0;

                uint rval_16 = 0u;
                uint rval_17 = rval_15 + rval_16;
                ctx.V = (int)((rval_15 ^ rval_17) & (rval_16 ^ rval_17)) < 0;
                ctx.R2 = rval_17;
                ctx.R2 = Loads.Word(ctx.R2);
                ctx.R0 = ctx.R13 + 12u;
                ctx.R1 = ctx.R13;
                // ASR by 31 fills R3 with the sign of R2: 0 when R2 is non-negative and 0xFFFFFFFF
                // when negative, so R2 and R3 form a sign-extended pair. C is the last bit shifted
                // out, bit 30 of R2. For example, R2 = 0x80000000 gives R3 = 0xFFFFFFFF, N set and
                // C clear.
                uint rval_18 = (uint)((int)ctx.R2 >> 31);
                ctx.N = (int)rval_18 < 0;
                ctx.Z = rval_18 == 0;
                ctx.C = (ctx.R2 & 0x40000000u) != 0;
                ctx.R3 = rval_18;

                // 0x020B22B6: BL	0x0200979c
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200979Cu, true);
                ctx.R14 = 0x020B22BBu;
                Recomp.PushActiveCall(34284218u);
                Funcs.FUN_0200979C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34284218u)) return;
            }
            // Charges cycles for the whole straight-line tail, up to the return, in one step after
            // the call returns or resumes.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B22A0u, 3, true) + CPUTiming.FetchCycles(0x020B22C0u, 16, true) + CPUTiming.FetchCycles(0x020B22E0u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B22ECu);

            // R1 is the block's base; every store below is an offset from it.
            ctx.R1 = 35289016u;

            // 0x020B22BC: MOVS	r0, #0x0
            ctx.R0 = 0u;

            // 0x020B22BE: STR	r0, [r1, #0x24]
            Memory.Write32(ctx.R1 + 36u, ctx.R0);

            // 0x020B22C0: MOVS	r0, #0x7d
            ctx.R0 = 125u;

            // 0x020B22C2: LDR	r2, [sp, #0xc]
            ctx.R2 = Loads.Word(ctx.R13 + 12u);

            // 0x020B22C4: LSLS	r0, r0, #0x4
            ctx.R0 = ctx.R0 << 4;

            // 0x020B22C6: ADDS	r2, r2, r0
            ctx.R2 = ctx.R2 + ctx.R0;

            // 0x020B22C8: SUBS	r0, #0x64
            ctx.R0 = ctx.R0 - 100u;

            // 125 << 4 = 2000 is added and then 2000 - 100 = 1900 subtracted, so offset 24 gets
            // the SP+12 word plus 100: a word of 5 stores 105. The other words go straight across:
            // SP+16, SP+20 and SP+24 to offsets 20, 16 and 28, and SP, SP+4 and SP+8 to offsets
            // 12, 8 and 4.
            uint rval_22 = ctx.R2;
            uint rval_23 = ctx.R0;
            uint rval_24 = rval_22 - rval_23;
            ctx.N = (int)rval_24 < 0;
            ctx.Z = rval_24 == 0;
            ctx.C = rval_22 >= rval_23;
            ctx.V = (int)((rval_22 ^ rval_23) & (rval_22 ^ rval_24)) < 0;
            ctx.R0 = rval_24;

            // 0x020B22CC: STR	r0, [r1, #0x18]
            Memory.Write32(ctx.R1 + 24u, ctx.R0);

            // 0x020B22CE: LDR	r0, [sp, #0x10]
            ctx.R0 = Loads.Word(ctx.R13 + 16u);

            // 0x020B22D0: STR	r0, [r1, #0x14]
            Memory.Write32(ctx.R1 + 20u, ctx.R0);

            // 0x020B22D2: LDR	r0, [sp, #0x14]
            ctx.R0 = Loads.Word(ctx.R13 + 20u);

            // 0x020B22D4: STR	r0, [r1, #0x10]
            Memory.Write32(ctx.R1 + 16u, ctx.R0);

            // 0x020B22D6: LDR	r0, [sp, #0x18]
            ctx.R0 = Loads.Word(ctx.R13 + 24u);

            // 0x020B22D8: STR	r0, [r1, #0x1c]
            Memory.Write32(ctx.R1 + 28u, ctx.R0);

            // 0x020B22DA: LDR	r0, [sp, #0x0]
            ctx.R0 = Loads.Word(ctx.R13);

            // 0x020B22DC: STR	r0, [r1, #0xc]
            Memory.Write32(ctx.R1 + 12u, ctx.R0);

            // 0x020B22DE: LDR	r0, [sp, #0x4]
            ctx.R0 = Loads.Word(ctx.R13 + 4u);

            // 0x020B22E0: STR	r0, [r1, #0x8]
            Memory.Write32(ctx.R1 + 8u, ctx.R0);

            // 0x020B22E2: LDR	r0, [sp, #0x8]
            ctx.R0 = Loads.Word(ctx.R13 + 8u);

            // 0x020B22E4: STR	r0, [r1, #0x4]
            Memory.Write32(ctx.R1 + 4u, ctx.R0);

            // The returned R0 is the block base plus 4, the field that received the SP+8 word.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B22F0u);
            ctx.R0 = 35289020u;

            // 0x020B22E8: ADD	sp, #0x1c
            ctx.R13 = ctx.R13 + 28u;
            uint rval_25 = ctx.R13;

            // After the 28 bytes are released, SP points at the saved R14, which becomes the
            // return target.
            uint rval_26 = rval_25;
            uint rval_27 = Memory.Read32(rval_26);
            ctx.R13 = rval_25 + 4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(rval_27, (rval_27 & 1u) != 0);
            // A return to the caller's R14 exits; a target inside the checked bounds throws, and
            // any other target goes through IndirectJump and TailJump.
            if ((rval_27 & ~1u) == rval_13)
                goto L_Exit;
            if ((rval_27 & ~1u) >= 34284202u && (rval_27 & ~1u) <= 34284275u)
                throw Recomp.JumpError("FUN_020B22A8", 0x020B22EAu, rval_27);
            uint rety28 = ctx.R14;
            Recomp.IndirectJump(ctx, rval_27);
            Recomp.TailJump(ctx, rety28, rval_13);
        L_Exit:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((rval_27 & 1u) << 5), 255);
        }
    }
}
