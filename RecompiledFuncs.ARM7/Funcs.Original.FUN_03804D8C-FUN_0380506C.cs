/*
 * Runs short fixed sequences of ARM and Thumb instructions against the register context ctx, with
 * Memory, Loads and Scheduler standing for guest memory and the cycle clock. Every method charges
 * cycles on entry and at block starts, and calls HandleEvents once Scheduler.Cycles reaches
 * Scheduler.NextEvent. FUN_03804D8C, static_1_03804DB4, FUN_03804DBA and FUN_03804DCE enter one
 * routine at successive addresses and pass control to each other through TailJump. FUN_03804FF8
 * polls halfwords and ends in an indirect branch. FUN_0380506C and static_1_03805084 prepare
 * registers before running FUN_0380508C. Returns compare the branch target with the caller's R14
 * and use IndirectJump when they differ.
 */
namespace RecompiledFuncs.ARM7
{
    using System.Runtime.CompilerServices;
    using LibRecomp;
    using NTRModern;
    using NTRModern.ARM7;
    using static LibRecomp.ARM7.Recomp;
    using CPUTiming = LibRecomp.ARM7.CPUTiming;
    using Loads = LibRecomp.ARM7.Loads;

    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Runs only the pop {r3-r7, pc} epilogue: it restores R3 to R7 from five stack words,
            /// takes the sixth word as the branch target, and returns normally when that target
            /// matches the caller's R14 with bit 0 cleared.
            /// </summary>
            public static void static_1_03804D78(RecompContext ctx) {
                NoteEntry(0x03804D78u);
                // Bit 0 of R14 only marks Thumb state, so it is cleared before addresses are
                // compared; for example, R14 = 0x03804DBB gives 0x03804DBA.
                var return_addr = ctx.R14 & ~1u;
                Scheduler.Cycles += 10; // entry
                NoteBlock(ctx, 0x03804D78u);
                // Events are handled only once the accumulated count reaches the scheduler's next
                // event time, so the entry charge above counts toward that threshold.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x03804D78u);

                // inst: pop {r3-r7, pc}
                var addr_27204 = ctx.R13;
                var tmp_27204 = addr_27204;
                ctx.R3 = Memory.Read32(tmp_27204 + 0);
                ctx.R4 = Memory.Read32(tmp_27204 + 4);
                ctx.R5 = Memory.Read32(tmp_27204 + 8);
                ctx.R6 = Memory.Read32(tmp_27204 + 12);
                ctx.R7 = Memory.Read32(tmp_27204 + 16);
                // The five reads form one sequential run, so the amount CPUTiming.SequentialSaving
                // reports for that run is taken back off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_27204, 5);
                ctx.R13 = addr_27204 + 20;
                var addr_27208 = ctx.R13;
                var tmp_27208 = addr_27208;
                // The word just above the five restored registers is the target of the pop.
                ctx.R3 = Memory.Read32(tmp_27208);
                ctx.R13 = addr_27208 + 4;
                var val_27208 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(val_27208, (val_27208 & 1) != 0);
                // A target equal to the caller's return address is an ordinary return; any other
                // target is sent on as an indirect jump.
                if ((val_27208 & ~1u) != return_addr) {
                    // Unsigned subtraction folds the range test into one compare. A target from
                    // 0x03804D7A to 0x03804D7D lands inside this code and raises JumpError. A
                    // lower target such as 0x03804D70 wraps to a huge value and goes to
                    // IndirectJump.
                    if ((val_27208 & ~1u) - 0x03804D7Au < 4) throw JumpError("static_1_03804D78", 0x03804D7Cu, val_27208);
                    var return_addr_3 = ctx.R14;
                    IndirectJump(ctx, val_27208);
                    TailJump(ctx, return_addr_3, return_addr);
                }
                // Bit 5 of CPSR, the Thumb state bit, is replaced with bit 0 of R14; all other
                // CPSR bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1) << 5)), 0xFF); // pop {r3-r7, pc}
            }

            /// <summary>
            /// Tests whether the low six bits of R1 equal 3. If they don't, it calls FUN_037F8400
            /// and returns. If they do, it rewrites bits of a halfword in memory, then calls
            /// FUN_037FEC48(17, 18, 0) and repeats that call for as long as it returns nonzero,
            /// calling FUN_037FB290(1) before each retry. R3 to R7 and LR are pushed on entry and
            /// popped at the end.
            /// </summary>
            public static void FUN_03804D8C(RecompContext ctx) {
                NoteEntry(0x03804D8Cu);
                var return_addr = ctx.R14 & ~1u;
                // A pending resume restarts execution at the block after an interrupted call, with
                // the registers already held in ctx; each TakePendingResume test names one label
                // below.
                if (HasPendingResume) {
                    if (TakePendingResume(0x03804DB4u)) goto blk_03804db4;
                    if (TakePendingResume(0x03804DBAu)) goto blk_03804dba;
                    if (TakePendingResume(0x03804DC4u)) goto blk_03804dc4;
                    if (TakePendingResume(0x03804DCAu)) goto blk_03804dca;
                    if (TakePendingResume(0x03804DCEu)) goto blk_03804dce;
                }

                Scheduler.Cycles += 10; // entry
                NoteBlock(ctx, 0x03804D8Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x03804D8Cu);

                // inst: push {r3-r7, lr}
                var addr_27224 = ctx.R13;
                // push stores six words below SP: R3 at SP-24 and so on up to LR at SP-4, lowest
                // register at the lowest address. SP then points at R3's slot, which is where the
                // final pop reads from.
                var tmp_27224 = addr_27224 - 24;
                Memory.Write32(tmp_27224 + 0, ctx.R3);
                Memory.Write32(tmp_27224 + 4, ctx.R4);
                Memory.Write32(tmp_27224 + 8, ctx.R5);
                Memory.Write32(tmp_27224 + 12, ctx.R6);
                Memory.Write32(tmp_27224 + 16, ctx.R7);
                Memory.Write32(tmp_27224 + 20, ctx.R14);
                // The six writes are one sequential run, so the run's saving is deducted as in the
                // pop.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_27224, 6);
                ctx.R13 = addr_27224 - 24;

                // inst: mov r0, #63
                const uint src_27228_0 = 63u;
                ctx.R0 = src_27228_0;

                // inst: and r0, r1
                var rn_27230 = ctx.R0;
                var src_27230_0 = ctx.R1;
                // R0 = R1 & 63 keeps the low six bits. For example, R1 = 0x43 gives 3 and
                // execution continues below, while R1 = 0x44 gives 4 and branches to the
                // FUN_037F8400 call.
                var val_27230 = rn_27230 & src_27230_0;
                ctx.R0 = val_27230;

                // inst: cmp r0, #3
                var rn_27232 = ctx.R0;
                const uint src_27232_0 = 3u;
                var val_27232 = (uint)(rn_27232 - src_27232_0);
                // cmp sets the flags from R0 - 3 without storing the result: Z is set only when R0
                // is exactly 3, and C is set when R0 >= 3 unsigned.
                ctx.N = (int)val_27232 < 0;
                ctx.Z = val_27232 == 0;
                ctx.C = rn_27232 >= src_27232_0;
                // V is set when the operands differ in sign and the result's sign differs from the
                // first operand, which is the signed-overflow rule for subtraction.
                ctx.V = (int)((rn_27232 ^ src_27232_0) & (rn_27232 ^ val_27232)) < 0;

                // inst: bne
                if (!ctx.Z) {
                    Scheduler.Cycles += 4; // block to 03804DCAu
                    goto blk_03804dca;
                }
                Scheduler.Cycles += 36;

                // The mask and the halfword's address both come from words stored beside the code,
                // read through Loads.Word.
                ctx.R0 = Loads.Word(0x03804DD4u);

                // inst: mov r5, #1
                const uint src_27270_0 = 1u;
                ctx.R5 = src_27270_0;

                // inst: and r0, r1
                var rn_27272 = ctx.R0;
                var src_27272_0 = ctx.R1;
                var val_27272 = rn_27272 & src_27272_0;
                ctx.R0 = val_27272;

                ctx.R1 = Loads.Word(0x03804DD8u);

                // inst: lsr r3, r0, #6
                var rm_27276 = ctx.R0;
                // R3 = (R1 & mask) >> 6; this field is written into the halfword below.
                var val_27276 = (uint)(rm_27276 >> 6);
                ctx.R3 = val_27276;

                // inst: ldrh r2, [r1, #0]
                ctx.R2 = Loads.Halfword(ctx.R1);

                // inst: mov r0, #96
                const uint src_27279_0 = 96u;
                ctx.R0 = src_27279_0;

                // inst: bic r2, r0
                var rn_27280 = ctx.R2;
                var src_27280_0 = ctx.R0;
                // bic with 96 clears bits 5 and 6 of the stored halfword before the new field is
                // ORed in.
                var val_27280 = rn_27280 & ~(src_27280_0);
                ctx.R2 = val_27280;

                // inst: lsl r0, r3, #5
                var rm_27282 = ctx.R3;
                var val_27282 = (uint)(rm_27282 << 5);
                ctx.R0 = val_27282;

                // inst: orr r0, r2
                var rn_27284 = ctx.R0;
                var src_27284_0 = ctx.R2;
                // Worked case: with R3 = 2 and a stored halfword of 0x0061, clearing gives 0x0001,
                // R3 << 5 is 0x0040, and 0x0041 is written back. Bits above 15 are dropped by the
                // 16-bit store.
                var val_27284 = rn_27284 | src_27284_0;
                ctx.R0 = val_27284;

                // inst: strh r0, [r1, #0]
                var addr_27286 = ctx.R1;
                var tmp_27286 = addr_27286;
                Memory.Write16(tmp_27286 + 0, (ushort)ctx.R0);

                // inst: mov r4, #17
                const uint src_27288_0 = 17u;
                // R4, R6, R7 and R5 hold the loop's call arguments, and R0 to R2 are reloaded from
                // them before each call, so the loop relies on the callees leaving R4 to R7
                // unchanged.
                ctx.R4 = src_27288_0;

                // inst: mov r6, #18
                const uint src_27290_0 = 18u;
                ctx.R6 = src_27290_0;

                // inst: mov r7, #0
                const uint src_27292_0 = 0u;
                ctx.R7 = src_27292_0;

                Scheduler.Cycles += 4; // block to 03804DBAu
                // The first pass skips FUN_037FB290 and starts with the FUN_037FEC48 call.
                goto blk_03804dba;

                blk_03804db4:
                Scheduler.Cycles += 6;
                NoteBlock(ctx, 0x03804DB4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x03804DB4u);

                // inst: add r0, r5, #0
                var rn_27302 = ctx.R5;
                const uint src_27302_0 = 0u;
                // Adding zero copies R5 into R0 and sets N and Z from it; C and V always come out
                // false.
                var val_27302 = (uint)(rn_27302 + src_27302_0);
                ctx.N = (int)val_27302 < 0;
                ctx.Z = val_27302 == 0;
                ctx.C = val_27302 < rn_27302;
                ctx.V = (int)((rn_27302 ^ val_27302) & (src_27302_0 ^ val_27302)) < 0;
                ctx.R0 = val_27302;
                Scheduler.Cycles += 4;

                // inst: bl
                ctx.R14 = 0x03804DBBu;
                // PushActiveCall records the resume point for the duration of the call. If the
                // callee leaves IsUnwinding set and TryResumeAt does not accept this point, the
                // method returns at once instead of continuing.
                PushActiveCall(0x03804DBAu);
                Funcs.FUN_037FB290(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x03804DBAu)) return;

                blk_03804dba:
                Scheduler.Cycles += 10;

                // inst: mov r0, r4
                ctx.R0 = ctx.R4;

                // inst: mov r1, r6
                ctx.R1 = ctx.R6;

                // inst: add r2, r7, #0
                var rn_27320 = ctx.R7;
                const uint src_27320_0 = 0u;
                var val_27320 = (uint)(rn_27320 + src_27320_0);
                ctx.N = (int)val_27320 < 0;
                ctx.Z = val_27320 == 0;
                ctx.C = val_27320 < rn_27320;
                ctx.V = (int)((rn_27320 ^ val_27320) & (src_27320_0 ^ val_27320)) < 0;
                ctx.R2 = val_27320;
                Scheduler.Cycles += 4;

                // inst: bl
                ctx.R14 = 0x03804DC5u;
                PushActiveCall(0x03804DC4u);
                Funcs.FUN_037FEC48(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x03804DC4u)) return;

                blk_03804dc4:
                Scheduler.Cycles += 4;

                // inst: cmp r0, #0
                var rn_27330 = ctx.R0;
                const uint src_27330_0 = 0u;
                var val_27330 = (uint)(rn_27330 - src_27330_0);
                ctx.N = (int)val_27330 < 0;
                ctx.Z = val_27330 == 0;
                ctx.C = rn_27330 >= src_27330_0;
                ctx.V = (int)((rn_27330 ^ src_27330_0) & (rn_27330 ^ val_27330)) < 0;

                // inst: bne
                if (!ctx.Z) {
                    // A nonzero result from FUN_037FEC48 repeats the cycle: first
                    // FUN_037FB290(R5), then FUN_037FEC48(R4, R6, R7) again.
                    Scheduler.Cycles += 4; // back at 03804DB4u
                    goto blk_03804db4;
                }
                // A zero result ends the loop and goes straight to the epilogue.
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
                goto blk_03804dce;

                // Reached when R1 & 63 is not 3, so FUN_037F8400 is called with R0 holding that
                // six-bit value and R1 unchanged.
                blk_03804dca:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;

                // inst: bl
                ctx.R14 = 0x03804DCFu;
                PushActiveCall(0x03804DCEu);
                Funcs.FUN_037F8400(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x03804DCEu)) return;

                blk_03804dce:
                Scheduler.Cycles += 10;

                // inst: pop {r3-r7, pc}
                var addr_27378 = ctx.R13;
                var tmp_27378 = addr_27378;
                ctx.R3 = Memory.Read32(tmp_27378 + 0);
                ctx.R4 = Memory.Read32(tmp_27378 + 4);
                ctx.R5 = Memory.Read32(tmp_27378 + 8);
                ctx.R6 = Memory.Read32(tmp_27378 + 12);
                ctx.R7 = Memory.Read32(tmp_27378 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_27378, 5);
                ctx.R13 = addr_27378 + 20;
                var addr_27384 = ctx.R13;
                var tmp_27384 = addr_27384;
                ctx.R3 = Memory.Read32(tmp_27384);
                ctx.R13 = addr_27384 + 4;
                var val_27384 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(val_27384, (val_27384 & 1) != 0);
                if ((val_27384 & ~1u) != return_addr) {
                    // Popped targets that name blocks of this routine are followed as local jumps
                    // rather than as nested calls. Other targets from 0x03804D8E to 0x03804DD3
                    // raise JumpError.
                    switch (val_27384 & ~1u) {
                        case 0x03804DB4u: goto blk_03804db4;
                        case 0x03804DBAu: goto blk_03804dba;
                        case 0x03804DCAu: goto blk_03804dca;
                        case 0x03804DCEu: goto blk_03804dce;
                    }
                    if ((val_27384 & ~1u) - 0x03804D8Eu < 70) throw JumpError("FUN_03804D8C", 0x03804DD2u, val_27384);
                    var return_addr_43 = ctx.R14;
                    IndirectJump(ctx, val_27384);
                    TailJump(ctx, return_addr_43, return_addr);
                }
                // Here the Thumb state bit is taken from bit 0 of the popped target.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((val_27384 & 1) << 5)), 0xFF); // pop {r3-r7, pc}
            }

            /// <summary>
            /// Enters the routine at the top of its retry loop. It starts with FUN_037FB290(R5),
            /// then runs FUN_037FEC48(R4, R6, R7) until that returns zero. It pops a frame it never
            /// pushes, so the stack must already hold the six words that FUN_03804D8C pushes.
            /// </summary>
            public static void static_1_03804DB4(RecompContext ctx) {
                NoteEntry(0x03804DB4u);
                var return_addr = ctx.R14 & ~1u;
                if (HasPendingResume) {
                    if (TakePendingResume(0x03804DBAu)) goto blk_03804dba;
                    if (TakePendingResume(0x03804DC4u)) goto blk_03804dc4;
                    if (TakePendingResume(0x03804DCEu)) goto blk_03804dce;
                }
                blk_03804db4:
                Scheduler.Cycles += 6;
                NoteBlock(ctx, 0x03804DB4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x03804DB4u);

                // inst: add r0, r5, #0
                var rn_27484 = ctx.R5;
                const uint src_27484_0 = 0u;
                var val_27484 = (uint)(rn_27484 + src_27484_0);
                ctx.N = (int)val_27484 < 0;
                ctx.Z = val_27484 == 0;
                ctx.C = val_27484 < rn_27484;
                ctx.V = (int)((rn_27484 ^ val_27484) & (src_27484_0 ^ val_27484)) < 0;
                ctx.R0 = val_27484;
                Scheduler.Cycles += 4;

                // inst: bl
                ctx.R14 = 0x03804DBBu;
                PushActiveCall(0x03804DBAu);
                Funcs.FUN_037FB290(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x03804DBAu)) return;

                blk_03804dba:
                Scheduler.Cycles += 10;

                // inst: mov r0, r4
                ctx.R0 = ctx.R4;

                // inst: mov r1, r6
                ctx.R1 = ctx.R6;

                // inst: add r2, r7, #0
                var rn_27502 = ctx.R7;
                const uint src_27502_0 = 0u;
                var val_27502 = (uint)(rn_27502 + src_27502_0);
                ctx.N = (int)val_27502 < 0;
                ctx.Z = val_27502 == 0;
                ctx.C = val_27502 < rn_27502;
                ctx.V = (int)((rn_27502 ^ val_27502) & (src_27502_0 ^ val_27502)) < 0;
                ctx.R2 = val_27502;
                Scheduler.Cycles += 4;

                // inst: bl
                ctx.R14 = 0x03804DC5u;
                PushActiveCall(0x03804DC4u);
                Funcs.FUN_037FEC48(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x03804DC4u)) return;

                blk_03804dc4:
                Scheduler.Cycles += 4;

                // inst: cmp r0, #0
                var rn_27510 = ctx.R0;
                const uint src_27510_0 = 0u;
                var val_27510 = (uint)(rn_27510 - src_27510_0);
                ctx.N = (int)val_27510 < 0;
                ctx.Z = val_27510 == 0;
                ctx.C = rn_27510 >= src_27510_0;
                ctx.V = (int)((rn_27510 ^ src_27510_0) & (rn_27510 ^ val_27510)) < 0;

                // inst: bne
                if (!ctx.Z) {
                    Scheduler.Cycles += 4; // back at 03804DB4u
                    goto blk_03804db4;
                }
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;

                blk_03804dce:
                uint val_27550;
                // The epilogue is a loop because a popped target of 0x03804DCE means running this
                // same pop again. Any other target from 0x03804DB6 to 0x03804DD3 raises JumpError.
                while (true) {
                    Scheduler.Cycles += 10;

                    // inst: pop {r3-r7, pc}
                    var addr_27544 = ctx.R13;
                    var tmp_27544 = addr_27544;
                    ctx.R3 = Memory.Read32(tmp_27544 + 0);
                    ctx.R4 = Memory.Read32(tmp_27544 + 4);
                    ctx.R5 = Memory.Read32(tmp_27544 + 8);
                    ctx.R6 = Memory.Read32(tmp_27544 + 12);
                    ctx.R7 = Memory.Read32(tmp_27544 + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_27544, 5);
                    ctx.R13 = addr_27544 + 20;
                    var addr_27550 = ctx.R13;
                    var tmp_27550 = addr_27550;
                    ctx.R3 = Memory.Read32(tmp_27550);
                    ctx.R13 = addr_27550 + 4;
                    val_27550 = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(val_27550, (val_27550 & 1) != 0);
                    if ((val_27550 & ~1u) != return_addr) {
                        if ((val_27550 & ~1u) == 0x03804DCEu) continue;
                        if ((val_27550 & ~1u) - 0x03804DB6u < 30) throw JumpError("static_1_03804DB4", 0x03804DD2u, val_27550);
                        var return_addr_65 = ctx.R14;
                        IndirectJump(ctx, val_27550);
                        TailJump(ctx, return_addr_65, return_addr);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((val_27550 & 1) << 5)), 0xFF); // pop {r3-r7, pc}
            }

            /// <summary>
            /// Enters at the FUN_037FEC48 call. On a nonzero result the rest of the loop runs in
            /// static_1_03804DB4; on zero the epilogue runs in FUN_03804DCE. Both paths are
            /// followed by TailJump with this method's return address.
            /// </summary>
            public static void FUN_03804DBA(RecompContext ctx) {
                NoteEntry(0x03804DBAu);
                var return_addr = ctx.R14 & ~1u;
                // Only one resume point lies inside this method, the block after the call.
                if (HasPendingResume && TakePendingResume(0x03804DC4u)) goto blk_03804dc4;

                Scheduler.Cycles += 10; // entry
                NoteBlock(ctx, 0x03804DBAu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x03804DBAu);

                // inst: mov r0, r4
                ctx.R0 = ctx.R4;

                // inst: mov r1, r6
                ctx.R1 = ctx.R6;

                // inst: add r2, r7, #0
                var rn_27678 = ctx.R7;
                const uint src_27678_0 = 0u;
                var val_27678 = (uint)(rn_27678 + src_27678_0);
                ctx.N = (int)val_27678 < 0;
                ctx.Z = val_27678 == 0;
                ctx.C = val_27678 < rn_27678;
                ctx.V = (int)((rn_27678 ^ val_27678) & (src_27678_0 ^ val_27678)) < 0;
                ctx.R2 = val_27678;
                Scheduler.Cycles += 4;

                // inst: bl
                ctx.R14 = 0x03804DC5u;
                PushActiveCall(0x03804DC4u);
                Funcs.FUN_037FEC48(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x03804DC4u)) return;

                blk_03804dc4:
                Scheduler.Cycles += 4;

                // inst: cmp r0, #0
                var rn_27620 = ctx.R0;
                const uint src_27620_0 = 0u;
                var val_27620 = (uint)(rn_27620 - src_27620_0);
                ctx.N = (int)val_27620 < 0;
                ctx.Z = val_27620 == 0;
                ctx.C = rn_27620 >= src_27620_0;
                ctx.V = (int)((rn_27620 ^ src_27620_0) & (rn_27620 ^ val_27620)) < 0;

                // inst: bne
                if (!ctx.Z) {
                    Scheduler.Cycles += 4;
                    var return_addr_108 = ctx.R14;
                    // The retry loop continues in the method that starts at the loop head, which
                    // also performs the final pop.
                    Funcs.static_1_03804DB4(ctx);
                    TailJump(ctx, return_addr_108, return_addr);
                    return;
                }
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
                var return_addr_109 = ctx.R14;
                Funcs.FUN_03804DCE(ctx);
                TailJump(ctx, return_addr_109, return_addr);
            }

            /// <summary>
            /// Runs only the shared pop epilogue. Targets from 0x03804DD0 to 0x03804DD3 raise
            /// JumpError.
            /// </summary>
            public static void FUN_03804DCE(RecompContext ctx) {
                NoteEntry(0x03804DCEu);
                var return_addr = ctx.R14 & ~1u;
                Scheduler.Cycles += 10; // entry
                NoteBlock(ctx, 0x03804DCEu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x03804DCEu);

                // inst: pop {r3-r7, pc}
                var addr_27844 = ctx.R13;
                var tmp_27844 = addr_27844;
                ctx.R3 = Memory.Read32(tmp_27844 + 0);
                ctx.R4 = Memory.Read32(tmp_27844 + 4);
                ctx.R5 = Memory.Read32(tmp_27844 + 8);
                ctx.R6 = Memory.Read32(tmp_27844 + 12);
                ctx.R7 = Memory.Read32(tmp_27844 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_27844, 5);
                ctx.R13 = addr_27844 + 20;
                var addr_27850 = ctx.R13;
                var tmp_27850 = addr_27850;
                ctx.R3 = Memory.Read32(tmp_27850);
                ctx.R13 = addr_27850 + 4;
                var val_27850 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(val_27850, (val_27850 & 1) != 0);
                if ((val_27850 & ~1u) != return_addr) {
                    if ((val_27850 & ~1u) - 0x03804DD0u < 4) throw JumpError("FUN_03804DCE", 0x03804DD2u, val_27850);
                    var return_addr_147 = ctx.R14;
                    IndirectJump(ctx, val_27850);
                    TailJump(ctx, return_addr_147, return_addr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1) << 5)), 0xFF); // pop {r3-r7, pc}
            }

            /// <summary>
            /// Stores a zero halfword at an address held in one literal word, then branches with bx
            /// to the address in a second literal word. Targets from 0x03804FDE to 0x03804FEF raise
            /// JumpError.
            /// </summary>
            public static void FUN_03804FDC(RecompContext ctx) {
                NoteEntry(0x03804FDCu);
                var return_addr = ctx.R14 & ~1u;
                Scheduler.Cycles += 14; // entry
                NoteBlock(ctx, 0x03804FDCu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x03804FDCu);

                // inst: ldr r0, [pc, #12]
                ctx.R0 = Loads.Word(0x03804FF0u);

                // inst: mov r1, #0
                const uint src_27870_0 = 0u;
                ctx.R1 = src_27870_0;

                // inst: ldr r12, [pc, #8]
                ctx.R12 = Loads.Word(0x03804FF4u);

                // inst: strh r1, [r0, #0]
                var addr_27874 = ctx.R0;
                var tmp_27874 = addr_27874;
                Memory.Write16(tmp_27874 + 0, (ushort)ctx.R1);

                // inst: bx r12
                var val_27876 = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(val_27876, (val_27876 & 1) != 0);
                if ((val_27876 & ~1u) != return_addr) {
                    if ((val_27876 & ~1u) - 0x03804FDEu < 18) throw JumpError("FUN_03804FDC", 0x03804FECu, val_27876);
                    var return_addr_154 = ctx.R14;
                    IndirectJump(ctx, val_27876);
                    TailJump(ctx, return_addr_154, return_addr);
                }
                // As in the other short epilogues, the Thumb bit comes from R14, not from the
                // branch target.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 1) << 5)), 0xFF); // bx r12
            }

            /// <summary>
            /// Writes three fixed values, then waits until the low four bits of a halfword read 1,
            /// clears that halfword, and waits until it no longer reads exactly 1. It then loads a
            /// target from 52 bytes past a literal address and jumps there with R0 to R3 zeroed and
            /// LR equal to that target.
            /// </summary>
            public static void FUN_03804FF8(RecompContext ctx) {
                NoteEntry(0x03804FF8u);
                var return_addr = ctx.R14 & ~1u;
                if (HasPendingResume) {
                    if (TakePendingResume(0x03805018u)) goto blk_03805018;
                    if (TakePendingResume(0x03805034u)) goto blk_03805034;
                }

                Scheduler.Cycles += 20; // entry
                NoteBlock(ctx, 0x03804FF8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x03804FF8u);

                // inst: mov r12, #67108864
                const uint src_27914_0 = 67108864u;
                // R12 serves as both the stored value and the base address: the word 67108864 is
                // written at 67108864 + 520.
                ctx.R12 = src_27914_0;

                // inst: str r12, [r12, #520]
                var addr_27916 = ctx.R12 + 520;
                var tmp_27916 = addr_27916;
                Memory.Write32(tmp_27916 + 0, ctx.R12);

                // inst: ldr r1, [pc, #88]
                ctx.R1 = Loads.Word(0x03805060u);

                // inst: mov r0, #0
                const uint src_27920_0 = 0u;
                ctx.R0 = src_27920_0;

                // inst: str r0, [r1, #0]
                var addr_27922 = ctx.R1;
                var tmp_27922 = addr_27922;
                Memory.Write32(tmp_27922 + 0, ctx.R0);

                // inst: ldr r1, [pc, #80]
                ctx.R1 = Loads.Word(0x03805064u);

                // inst: mov r0, #256
                const uint src_27926_0 = 256u;
                ctx.R0 = src_27926_0;

                // inst: strh r0, [r1, #0]
                var addr_27928 = ctx.R1;
                var tmp_27928 = addr_27928;
                // R1 keeps this halfword's address for the poll below, so a resume at 0x03805018
                // depends on R1 still holding it.
                Memory.Write16(tmp_27928 + 0, (ushort)ctx.R0);

                blk_03805018:
                Scheduler.Cycles += 10;
                NoteBlock(ctx, 0x03805018u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x03805018u);

                // inst: ldrh r0, [r1, #0]
                ctx.R0 = Loads.Halfword(ctx.R1);

                // inst: and r0, r0, #15
                var rn_27940 = ctx.R0;
                const uint src_27940_0 = 15u;
                var val_27940 = rn_27940 & src_27940_0;
                ctx.R0 = val_27940;

                // inst: cmp r0, #1
                var val_27942 = ctx.R0 - 1u;
                // Only Z is computed, because it is the only flag the following bne reads.
                ctx.Z = val_27942 == 0;

                // inst: bne
                if (!ctx.Z) {
                    Scheduler.Cycles += 4; // back at 03805018u
                    goto blk_03805018;
                }
                Scheduler.Cycles += 8;

                // inst: ldr r1, [pc, #52]
                ctx.R1 = Loads.Word(0x03805064u);

                // inst: mov r0, #0
                const uint src_27950_0 = 0u;
                ctx.R0 = src_27950_0;

                // inst: strh r0, [r1, #0]
                var addr_27952 = ctx.R1;
                var tmp_27952 = addr_27952;
                Memory.Write16(tmp_27952 + 0, (ushort)ctx.R0);

                uint val_27988;
                blk_03805034:
                while (true) {
                    Scheduler.Cycles += 8;
                    NoteBlock(ctx, 0x03805034u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x03805034u);

                    // inst: ldrh r0, [r1, #0]
                    ctx.R0 = Loads.Halfword(ctx.R1);

                    // inst: cmp r0, #1
                    var rn_27964 = ctx.R0;
                    const uint src_27964_0 = 1u;
                    var val_27964 = (uint)(rn_27964 - src_27964_0);
                    ctx.N = (int)val_27964 < 0;
                    ctx.Z = val_27964 == 0;
                    ctx.C = rn_27964 >= src_27964_0;
                    ctx.V = (int)((rn_27964 ^ src_27964_0) & (rn_27964 ^ val_27964)) < 0;

                    // inst: beq
                    if (ctx.Z) {
                        Scheduler.Cycles += 4; // back at 03805034u
                        continue;
                    }
                    Scheduler.Cycles += 20;

                    // inst: ldr r3, [pc, #32]
                    ctx.R3 = Loads.Word(0x03805068u);

                    // inst: ldr r12, [r3, #52]
                    ctx.R12 = Loads.Word(ctx.R3 + 52);

                    // inst: mov r14, r12
                    ctx.R14 = ctx.R12;

                    // inst: mov r0, #0
                    const uint src_27980_0 = 0u;
                    ctx.R0 = src_27980_0;

                    // inst: mov r1, #0
                    const uint src_27982_0 = 0u;
                    ctx.R1 = src_27982_0;

                    // inst: mov r2, #0
                    const uint src_27984_0 = 0u;
                    ctx.R2 = src_27984_0;

                    // inst: mov r3, #0
                    const uint src_27986_0 = 0u;
                    ctx.R3 = src_27986_0;

                    // inst: bx r12
                    val_27988 = ctx.R12;
                    Scheduler.Cycles += CPUTiming.JumpCycles(val_27988, (val_27988 & 1) != 0);
                    // The target is matched against the caller's return address and the two loop
                    // heads of this method; any other target leaves the loop.
                    if ((val_27988 & ~1u) == return_addr) goto blk_return;
                    var target_27988 = val_27988 & ~1u;
                    if (target_27988 == 0x03805018u) goto blk_03805018;
                    if (target_27988 != 0x03805034u) break;
                }
                // Targets from 0x03804FFA to 0x0380505F raise JumpError; targets outside that
                // range go to IndirectJump.
                if ((val_27988 & ~1u) - 0x03804FFAu < 102) throw JumpError("FUN_03804FF8", 0x0380505Cu, val_27988);
                var return_addr_170 = ctx.R14;
                IndirectJump(ctx, val_27988);
                TailJump(ctx, return_addr_170, return_addr);
                blk_return:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((val_27988 & 1) << 5)), 0xFF); // bx r12
            }

            /// <summary>
            /// Pushes R3 to R7 and LR, keeps the incoming R0 in R7, and loads R6 = 256, R5 = 10 and
            /// R4 = 0. It then passes control to FUN_0380508C with the pushed frame still on the
            /// stack.
            /// </summary>
            public static void FUN_0380506C(RecompContext ctx) {
                NoteEntry(0x0380506Cu);
                var return_addr = ctx.R14 & ~1u;
                Scheduler.Cycles += 12; // entry
                NoteBlock(ctx, 0x0380506Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0380506Cu);

                // inst: push {r3-r7, lr}
                var addr_27992 = ctx.R13;
                var tmp_27992 = addr_27992 - 24;
                Memory.Write32(tmp_27992 + 0, ctx.R3);
                Memory.Write32(tmp_27992 + 4, ctx.R4);
                Memory.Write32(tmp_27992 + 8, ctx.R5);
                Memory.Write32(tmp_27992 + 12, ctx.R6);
                Memory.Write32(tmp_27992 + 16, ctx.R7);
                Memory.Write32(tmp_27992 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_27992, 6);
                ctx.R13 = addr_27992 - 24;

                // inst: mov r7, r0
                ctx.R7 = ctx.R0;

                // inst: mov r6, #256
                const uint src_28002_0 = 256u;
                ctx.R6 = src_28002_0;

                // inst: mov r5, #10
                const uint src_28004_0 = 10u;
                ctx.R5 = src_28004_0;

                // inst: mov r4, #0
                const uint src_28006_0 = 0u;
                ctx.R4 = src_28006_0;
                Scheduler.Cycles += 4;

                var return_addr_192 = ctx.R14;
                Funcs.FUN_0380508C(ctx);
                TailJump(ctx, return_addr_192, return_addr);
            }

            /// <summary>
            /// Calls FUN_037FBF70 with R0 = R6, then runs FUN_0380508C directly. It captures no
            /// return address and makes no TailJump check.
            /// </summary>
            public static void static_1_03805084(RecompContext ctx) {
                NoteEntry(0x03805084u);
                Scheduler.Cycles += 4; // entry
                NoteBlock(ctx, 0x03805084u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x03805084u);

                // inst: mov r0, r6
                ctx.R0 = ctx.R6;
                Scheduler.Cycles += 4;

                // inst: bl
                ctx.R14 = 0x0380508Cu;
                PushActiveCall(0x0380508Cu);
                Funcs.FUN_037FBF70(ctx);
                PopActiveCall();
                // If an unwind is in progress and TryResumeAt does not accept 0x0380508C,
                // FUN_0380508C is not run.
                if (IsUnwinding && !TryResumeAt(0x0380508Cu)) return;

                Funcs.FUN_0380508C(ctx);
            }
        }
    }
}
