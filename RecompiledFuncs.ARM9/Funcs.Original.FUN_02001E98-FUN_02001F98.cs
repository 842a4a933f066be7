/*
 * These methods run four ARM9 routines against a RecompContext register set. Each one reads
 * control values at 0x04000000 or 0x04001000 and returns in R0 either a 0x06000000- or
 * 0x06200000-based address built from bit fields of those values, or 0 for the cases it rejects.
 * Every method follows the same frame. On entry it calls NoteEntry and records the return address.
 * A method with internal blocks may resume at a pending block. It then adds fetch and jump cycles
 * to Scheduler.Cycles and calls HandleEvents once the cycle count reaches Scheduler.NextEvent.
 * Each BX r14 exit either returns to the caller, jumps to a local block, throws JumpError, or
 * hands off through IndirectJump and TailJump.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        #region Original Functions
        public static partial class Original
        {
            /// <summary>
            /// Reads bits 0–2 of the word at 0x04000000 as a selector (R12), bits 27–29 as R1, and
            /// bits 8–12 of the halfword at 0x0400000E as a field. Selectors 0–2 return 0x06000000
            /// + (bits27_29 &lt;&lt; 16) + (field &lt;&lt; 11). Selectors 3–5 return the same sum
            /// when bit 7 of the halfword is clear, and (field &lt;&lt; 14) + 0x06000000 when it is
            /// set. Selectors 6 and 7 return 0. All exits go through the shared BX r14 handling.
            /// </summary>
            public static void FUN_02001E98(RecompContext ctx)
            {
                NoteEntry(0x02001E98);
                uint reentryReturn = ctx.R14 & 0xFFFFFFFEu; // return address with Thumb bit cleared
                // When a resume is pending, the block addresses are tried in order and the first
                // one TakePendingResume accepts picks the label to continue at, skipping the entry
                // block and its register reads. With no pending resume, execution starts at the
                // top.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x02001ECC)) goto block1;
                    if (TakePendingResume(0x02001ED0)) goto block2;
                    if (TakePendingResume(0x02001ED4)) goto block3;
                    if (TakePendingResume(0x02001ED8)) goto block4;
                    if (TakePendingResume(0x02001EDC)) goto block5;
                    if (TakePendingResume(0x02001EE0)) goto block6;
                    if (TakePendingResume(0x02001EE4)) goto block7;
                    if (TakePendingResume(0x02001EE8)) goto block8;
                    if (TakePendingResume(0x02001EF4)) goto block9;
                    if (TakePendingResume(0x02001F0C)) goto block10;
                    if (TakePendingResume(0x02001F14)) goto block11;
                }
                // Block 0x02001E98
                Scheduler.Cycles += FetchCycles(0x02001E80, 2, false);
                // The entry block's fetch cost is charged in chunks keyed by aligned addresses.
                // The false argument marks ARM-state fetches, which differ from the true used by
                // the Thumb routines below.
                Scheduler.Cycles += FetchCycles(0x02001EA0, 8, false);
                Scheduler.Cycles += FetchCycles(0x02001EC0, 2, false);
                NoteBlock(ctx, 0x02001E98);
                // Pending scheduler events run before any register is touched, so they see the
                // state as it was on entry.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02001E98);
                // MOV r0,#0x4000000
                ctx.R0 = 0x04000000;
                // LDR r1,[r0]
                ctx.R1 = Word(ctx.R0);
                // LDRH r3,[r0,#0xe]
                ctx.R3 = Halfword(ctx.R0 + 0xEu);
                // LDR r0,[r0]
                ctx.R0 = Word(ctx.R0);
                // AND r12,r1,#0x7
                ctx.R12 = ctx.R1 & 0x7u;
                // AND r0,r0,#0x38000000
                ctx.R0 = ctx.R0 & 0x38000000u;
                // MOV r1,r0, LSR #0x1b
                ctx.R1 = ctx.R0 >> 27;
                // AND r0,r3,#0x1f00
                ctx.R0 = ctx.R3 & 0x1F00u;
                // MOV r2,r1, LSL #0x10
                ctx.R2 = ctx.R1 << 16;
                // CMP r12,#0x6
                uint cmpLhs = ctx.R12;
                // The subtraction feeds all four flags. C is set when no borrow occurs, meaning
                // R12 >= 6. For example, R12 = 7 gives cmpResult 1, so Z is false and C is true;
                // R12 = 6 gives Z true.
                uint cmpResult = cmpLhs - 6u;
                ctx.N = (int)cmpResult < 0;
                ctx.Z = cmpResult == 0u;
                ctx.C = cmpLhs >= 6u;
                ctx.V = (int)((cmpLhs ^ 6u) & (cmpLhs ^ cmpResult)) < 0;
                // MOV r1,r0, LSR #0x8
                ctx.R1 = ctx.R0 >> 8;
                // ADDLS pc,pc,r12, LSL #0x2
                if (!ctx.C || ctx.Z)
                {
                    // The LS condition (!C || Z) holds only for R12 from 0 to 6, so the target is
                    // one of seven word-spaced entries starting at 0x02001ECC. For example, R12 =
                    // 4 gives 0x02001ECC + 16 = 0x02001EDC, which is block5.
                    uint tableTarget = 0x02001ECCu + (ctx.R12 << 2);
                    Scheduler.Cycles += JumpCycles(tableTarget, false);
                    switch (tableTarget & ~1u)
                    {
                        case 0x02001ECC: goto block1;
                        case 0x02001ED0: goto block2;
                        case 0x02001ED4: goto block3;
                        case 0x02001ED8: goto block4;
                        case 0x02001EDC: goto block5;
                        case 0x02001EE0: goto block6;
                        case 0x02001EE4: goto block7;
                        // With R12 limited to 0–6 at this point, tableTarget always matches one of
                        // the seven cases above, so this throw is only reached if that computation
                        // changes.
                        default: throw SwitchError("FUN_02001E98", 0x02001EC4, tableTarget);
                    }
                }
                // B 0x02001F14
                Scheduler.Cycles += FetchCycles(0x02001EC0, 1, false);
                // Only selector 7 reaches this branch, and block11 returns 0.
                Scheduler.Cycles += JumpCycles(0x02001F14, false);
                goto block11;
                // Selectors 0, 1 and 2 each land on a one-instruction branch, and all three share
                // block8.
                block1:
                // Block 0x02001ECC
                // B 0x02001EE8
                Scheduler.Cycles += FetchCycles(0x02001EC0, 1, false);
                Scheduler.Cycles += JumpCycles(0x02001EE8, false);
                goto block8;
                block2:
                // Block 0x02001ED0
                // B 0x02001EE8
                Scheduler.Cycles += FetchCycles(0x02001EC0, 1, false);
                Scheduler.Cycles += JumpCycles(0x02001EE8, false);
                goto block8;
                block3:
                // Block 0x02001ED4
                // B 0x02001EE8
                Scheduler.Cycles += FetchCycles(0x02001EC0, 1, false);
                Scheduler.Cycles += JumpCycles(0x02001EE8, false);
                goto block8;
                // Selectors 3, 4 and 5 share block9, which chooses its formula from bit 7 of the
                // halfword in R3.
                block4:
                // Block 0x02001ED8
                // B 0x02001EF4
                Scheduler.Cycles += FetchCycles(0x02001EC0, 1, false);
                Scheduler.Cycles += JumpCycles(0x02001EF4, false);
                goto block9;
                block5:
                // Block 0x02001EDC
                // B 0x02001EF4
                Scheduler.Cycles += FetchCycles(0x02001EC0, 1, false);
                Scheduler.Cycles += JumpCycles(0x02001EF4, false);
                goto block9;
                block6:
                // Block 0x02001EE0
                // B 0x02001EF4
                Scheduler.Cycles += FetchCycles(0x02001EE0, 1, false);
                Scheduler.Cycles += JumpCycles(0x02001EF4, false);
                goto block9;
                // Selector 6 branches to block10, which returns 0.
                block7:
                // Block 0x02001EE4
                // B 0x02001F0C
                Scheduler.Cycles += FetchCycles(0x02001EE0, 1, false);
                Scheduler.Cycles += JumpCycles(0x02001F0C, false);
                goto block10;
                // Builds the result from R2 (bits 27–29 already shifted left by 16) and R1 (the
                // 5-bit field). For example, bits 27–29 = 2 and field = 3 give 0x06000000 +
                // 0x20000 + (3 << 11) = 0x06021800.
                block8:
                // Block 0x02001EE8
                Scheduler.Cycles += FetchCycles(0x02001EE0, 3, false);
                // ADD r0,r2,#0x6000000
                ctx.R0 = ctx.R2 + 0x6000000u;
                // ADD r0,r0,r1, LSL #0xb
                ctx.R0 = ctx.R0 + (ctx.R1 << 11);
                // BX r14
                uint target2_2001ef0 = ctx.R14;
                // The return cost is charged as a Thumb or ARM jump according to bit 0 of R14.
                Scheduler.Cycles += JumpCycles(target2_2001ef0, (target2_2001ef0 & 1u) != 0u);
                // A target equal to the address saved on entry is an ordinary return to the
                // caller, so the switch is skipped and only the CPSR update below runs.
                if ((target2_2001ef0 & ~1u) != reentryReturn)
                {
                    // A return address that points inside this routine continues at the matching
                    // local block instead of leaving the method.
                    switch (target2_2001ef0 & ~1u)
                    {
                        case 0x02001ECC: goto block1;
                        case 0x02001ED0: goto block2;
                        case 0x02001ED4: goto block3;
                        case 0x02001ED8: goto block4;
                        case 0x02001EDC: goto block5;
                        case 0x02001EE0: goto block6;
                        case 0x02001EE4: goto block7;
                        case 0x02001EE8: goto block8;
                        case 0x02001EF4: goto block9;
                        case 0x02001F0C: goto block10;
                        case 0x02001F14: goto block11;
                        default:
                            // The unsigned subtraction wraps for addresses below 0x02001E9A, so
                            // only targets from 0x02001E9A up to 0x02001F1B that are not block
                            // starts throw. For example, the entry address 0x02001E98 gives
                            // 0xFFFFFFFE, which is not below 0x82, so it goes to IndirectJump
                            // instead.
                            if ((target2_2001ef0 & ~1u) - 0x02001E9Au < 0x82u) throw JumpError("FUN_02001E98", 0x02001EF0, target2_2001ef0);
                            {
                                // R14 is captured before IndirectJump runs, so TailJump receives
                                // the link value as it was at the BX together with the caller's
                                // return address.
                                uint savedReturn = ctx.R14;
                                IndirectJump(ctx, target2_2001ef0);
                                TailJump(ctx, savedReturn, reentryReturn);
                            }
                            break;
                    }
                }
                // Copies bit 0 of R14 into CPSR bit 5. This leaves the state flag matching the
                // instruction set that BX selects for the caller.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
                return;
                // Holds the selector 3–5 path. When bit 7 of the halfword is set, the result is
                // field << 14 plus 0x06000000. For example, field = 3 gives 0x0600C000. When bit 7
                // is clear, the result matches block8.
                block9:
                // Block 0x02001EF4
                Scheduler.Cycles += FetchCycles(0x02001EE0, 3, false);
                Scheduler.Cycles += FetchCycles(0x02001F00, 3, false);
                // TST r3,#0x80
                uint testResult = ctx.R3 & 0x80u;
                // TST updates only N and Z. The conditional pairs below all test Z, and none of
                // them change flags, so exactly one pair runs.
                ctx.N = (int)testResult < 0;
                ctx.Z = testResult == 0u;
                // MOVNE r0,r1, LSL #0xe
                if (!ctx.Z)
                    ctx.R0 = ctx.R1 << 14;
                // ADDNE r0,r0,#0x6000000
                if (!ctx.Z)
                    ctx.R0 = ctx.R0 + 0x6000000u;
                // ADDEQ r0,r2,#0x6000000
                if (ctx.Z)
                    ctx.R0 = ctx.R2 + 0x6000000u;
                // ADDEQ r0,r0,r1, LSL #0xb
                if (ctx.Z)
                    ctx.R0 = ctx.R0 + (ctx.R1 << 11);
                // BX r14
                uint target2_2001f08 = ctx.R14;
                Scheduler.Cycles += JumpCycles(target2_2001f08, (target2_2001f08 & 1u) != 0u);
                if ((target2_2001f08 & ~1u) != reentryReturn)
                {
                    switch (target2_2001f08 & ~1u)
                    {
                        case 0x02001ECC: goto block1;
                        case 0x02001ED0: goto block2;
                        case 0x02001ED4: goto block3;
                        case 0x02001ED8: goto block4;
                        case 0x02001EDC: goto block5;
                        case 0x02001EE0: goto block6;
                        case 0x02001EE4: goto block7;
                        case 0x02001EE8: goto block8;
                        case 0x02001EF4: goto block9;
                        case 0x02001F0C: goto block10;
                        case 0x02001F14: goto block11;
                        default:
                            if ((target2_2001f08 & ~1u) - 0x02001E9Au < 0x82u) throw JumpError("FUN_02001E98", 0x02001F08, target2_2001f08);
                            {
                                uint savedReturn = ctx.R14;
                                IndirectJump(ctx, target2_2001f08);
                                TailJump(ctx, savedReturn, reentryReturn);
                            }
                            break;
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
                return;
                // Selector 6 returns 0 in R0 and leaves the flags as the CMP set them.
                block10:
                // Block 0x02001F0C
                Scheduler.Cycles += FetchCycles(0x02001F00, 2, false);
                // MOV r0,#0x0
                ctx.R0 = 0x0u;
                // BX r14
                uint target2_2001f10 = ctx.R14;
                Scheduler.Cycles += JumpCycles(target2_2001f10, (target2_2001f10 & 1u) != 0u);
                if ((target2_2001f10 & ~1u) != reentryReturn)
                {
                    switch (target2_2001f10 & ~1u)
                    {
                        case 0x02001ECC: goto block1;
                        case 0x02001ED0: goto block2;
                        case 0x02001ED4: goto block3;
                        case 0x02001ED8: goto block4;
                        case 0x02001EDC: goto block5;
                        case 0x02001EE0: goto block6;
                        case 0x02001EE4: goto block7;
                        case 0x02001EE8: goto block8;
                        case 0x02001EF4: goto block9;
                        case 0x02001F0C: goto block10;
                        case 0x02001F14: goto block11;
                        default:
                            if ((target2_2001f10 & ~1u) - 0x02001E9Au < 0x82u) throw JumpError("FUN_02001E98", 0x02001F10, target2_2001f10);
                            {
                                uint savedReturn = ctx.R14;
                                IndirectJump(ctx, target2_2001f10);
                                TailJump(ctx, savedReturn, reentryReturn);
                            }
                            break;
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
                return;
                // Selector 7 also returns 0. It is reached from the default branch after the LS
                // test fails.
                block11:
                // Block 0x02001F14
                Scheduler.Cycles += FetchCycles(0x02001F00, 2, false);
                // MOV r0,#0x0
                ctx.R0 = 0x0u;
                // BX r14
                uint target2_2001f18 = ctx.R14;
                Scheduler.Cycles += JumpCycles(target2_2001f18, (target2_2001f18 & 1u) != 0u);
                if ((target2_2001f18 & ~1u) != reentryReturn)
                {
                    switch (target2_2001f18 & ~1u)
                    {
                        case 0x02001ECC: goto block1;
                        case 0x02001ED0: goto block2;
                        case 0x02001ED4: goto block3;
                        case 0x02001ED8: goto block4;
                        case 0x02001EDC: goto block5;
                        case 0x02001EE0: goto block6;
                        case 0x02001EE4: goto block7;
                        case 0x02001EE8: goto block8;
                        case 0x02001EF4: goto block9;
                        case 0x02001F0C: goto block10;
                        case 0x02001F14: goto block11;
                        default:
                            if ((target2_2001f18 & ~1u) - 0x02001E9Au < 0x82u) throw JumpError("FUN_02001E98", 0x02001F18, target2_2001f18);
                            {
                                uint savedReturn = ctx.R14;
                                IndirectJump(ctx, target2_2001f18);
                                TailJump(ctx, savedReturn, reentryReturn);
                            }
                            break;
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
                return;
            }
            /// <summary>
            /// Thumb routine that reads bits 0–2 of the word at 0x04001000 as a selector (R3) and
            /// bits 8–12 of the halfword at 0x0400100E as a field (R0). Selector 7 returns 0. For
            /// selectors 0–6, a signed halfword offset table read from memory picks one of three
            /// Thumb blocks. Those blocks return (field &lt;&lt; 11) + 0x06200000, return (field
            /// &lt;&lt; 14) + 0x06200000 when halfword bit 7 is set, or return 0.
            /// </summary>
            public static void FUN_02001F1C(RecompContext ctx)
            {
                NoteEntry(0x02001F1C);
                uint reentryReturn = ctx.R14 & 0xFFFFFFFEu; // return address with Thumb bit cleared
                if (HasPendingResume)
                {
                    // A pending resume selects one of the five block labels, in the same way as in
                    // FUN_02001E98.
                    if (TakePendingResume(0x02001F4E)) goto block1;
                    if (TakePendingResume(0x02001F58)) goto block2;
                    if (TakePendingResume(0x02001F68)) goto block3;
                    if (TakePendingResume(0x02001F72)) goto block4;
                    if (TakePendingResume(0x02001F76)) goto block5;
                }
                // Block 0x02001F1C
                Scheduler.Cycles += FetchCycles(0x02001F00, 2, true);
                Scheduler.Cycles += FetchCycles(0x02001F20, 10, true);
                NoteBlock(ctx, 0x02001F1C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02001F1C);
                // LDR r2,[DAT_02001f7c]
                Scheduler.Cycles += ReadWordCycles(0x02001F7C);
                // The cost of reading the literal at 0x02001F7C is charged, but the value is fixed
                // in code rather than loaded through Word.
                ctx.R2 = 0x04001000;
                // MOV r0,#0x7
                ctx.R0 = 0x7u;
                // LDR r1,[r2,#0x0]
                ctx.R1 = Word(ctx.R2);
                // MOV r3,r1
                ctx.R3 = ctx.R1;
                // AND r3,r0
                ctx.R3 = ctx.R3 & ctx.R0;
                // MOV r0,#0x1f
                ctx.R0 = 0x1Fu;
                // LDRH r1,[r2,#0xe]
                ctx.R1 = Halfword(ctx.R2 + 0xEu);
                // LSL r0,r0,#0x8
                ctx.R0 = ctx.R0 << 8;
                // AND r0,r1
                ctx.R0 = ctx.R0 & ctx.R1;
                // LSR r0,r0,#0x8
                ctx.R0 = ctx.R0 >> 8;
                // CMP r3,#0x6
                uint cmpLhs = ctx.R3;
                // N is not written by this CMP. BHI reads only C and Z, and none of the later
                // blocks read N before writing it.
                uint cmpResult = cmpLhs - 6u;
                ctx.Z = cmpResult == 0u;
                ctx.C = cmpLhs >= 6u;
                ctx.V = (int)((cmpLhs ^ 6u) & (cmpLhs ^ cmpResult)) < 0;
                // BHI LAB_02001f76
                if (ctx.C && !ctx.Z)
                {
                    // BHI is taken when C is set and Z is clear, which means R3 > 6. Since R3 is
                    // at most 7, only selector 7 takes this path.
                    Scheduler.Cycles += JumpCycles(0x02001F76, true);
                    goto block5;
                }
                Scheduler.Cycles += FetchCycles(0x02001F20, 6, true);
                // ADD r2,r3,r3
                uint indexLhs = ctx.R3;
                uint indexRhs = ctx.R3;
                uint indexSum = indexLhs + indexRhs;
                ctx.V = (int)((indexLhs ^ indexSum) & (indexRhs ^ indexSum)) < 0;
                ctx.R2 = indexSum;
                // ADD r2,pc
                ctx.R2 = ctx.R2 + 0x02001F3Au;
                // LDRH r2,[r2,#0x6]
                ctx.R2 = Halfword(ctx.R2 + 0x6u);
                // LSL r2,r2,#0x10
                ctx.R2 = ctx.R2 << 16;
                // ASR r2,r2,#0x10
                uint shifted = (uint)((int)ctx.R2 >> 16);
                ctx.C = (ctx.R2 & 0x8000u) != 0u;
                ctx.R2 = shifted;
                // ADD pc,r2
                uint tableTarget = 0x02001F42u + ctx.R2;
                Scheduler.Cycles += JumpCycles(tableTarget, true);
                // Only three targets are accepted. Block3 is not a table target and is reached
                // only through the BEQ in block2. Any other table value throws SwitchError.
                switch (tableTarget & ~1u)
                {
                    case 0x02001F4E: goto block1;
                    case 0x02001F58: goto block2;
                    case 0x02001F72: goto block4;
                    default: throw SwitchError("FUN_02001F1C", 0x02001F3E, tableTarget);
                }
                // For example, field = 3 gives (3 << 11) + (0x62 << 20) = 0x1800 + 0x06200000 =
                // 0x06201800. The Thumb ADD also sets all four flags from this sum.
                block1:
                // Block 0x02001F4E
                Scheduler.Cycles += FetchCycles(0x02001F40, 5, true);
                // LSL r1,r0,#0xb
                ctx.R1 = ctx.R0 << 11;
                // MOV r0,#0x62
                ctx.R0 = 0x62u;
                // LSL r0,r0,#0x14
                ctx.R0 = ctx.R0 << 20;
                // ADD r0,r1,r0
                uint sumLhs1 = ctx.R1;
                uint sumRhs1 = ctx.R0;
                uint sum1 = sumLhs1 + sumRhs1;
                ctx.N = (int)sum1 < 0;
                ctx.Z = sum1 == 0u;
                ctx.C = sum1 < sumLhs1;
                ctx.V = (int)((sumLhs1 ^ sum1) & (sumRhs1 ^ sum1)) < 0;
                ctx.R0 = sum1;
                // BX r14
                uint target2_02001f56 = ctx.R14;
                Scheduler.Cycles += JumpCycles(target2_02001f56, (target2_02001f56 & 1u) != 0u);
                if ((target2_02001f56 & ~1u) != reentryReturn)
                {
                    switch (target2_02001f56 & ~1u)
                    {
                        case 0x02001F4E: goto block1;
                        case 0x02001F58: goto block2;
                        case 0x02001F68: goto block3;
                        case 0x02001F72: goto block4;
                        case 0x02001F76: goto block5;
                        default:
                            // Targets from 0x02001F1E up to 0x02001F7F that are not block starts
                            // throw. Lower addresses wrap to large values and go to IndirectJump.
                            if ((target2_02001f56 & ~1u) - 0x02001F1Eu < 0x62u) throw JumpError("FUN_02001F1C", 0x02001F56, target2_02001f56);
                            {
                                uint savedReturn = ctx.R14;
                                IndirectJump(ctx, target2_02001f56);
                                TailJump(ctx, savedReturn, reentryReturn);
                            }
                            break;
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
                return;
                // Tests bit 7 of the halfword still held in R1. When the bit is clear, the flow
                // goes to block3, which uses the << 11 formula.
                block2:
                // Block 0x02001F58
                Scheduler.Cycles += FetchCycles(0x02001F40, 3, true);
                // MOV r2,#0x80
                ctx.R2 = 0x80u;
                // TST r1,r2
                uint testResult = ctx.R1 & ctx.R2;
                ctx.Z = testResult == 0u;
                // BEQ LAB_02001f68
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x02001F68, true);
                    goto block3;
                }
                Scheduler.Cycles += FetchCycles(0x02001F40, 1, true);
                // When bit 7 is set, the field is shifted by 14 instead of 11. For example, field
                // = 3 gives 0xC000 + 0x06200000 = 0x0620C000.
                Scheduler.Cycles += FetchCycles(0x02001F60, 4, true);
                // LSL r1,r0,#0xe
                ctx.R1 = ctx.R0 << 14;
                // MOV r0,#0x62
                ctx.R0 = 0x62u;
                // LSL r0,r0,#0x14
                ctx.R0 = ctx.R0 << 20;
                // ADD r0,r1,r0
                uint sumLhs2 = ctx.R1;
                uint sumRhs2 = ctx.R0;
                uint sum2 = sumLhs2 + sumRhs2;
                ctx.N = (int)sum2 < 0;
                ctx.Z = sum2 == 0u;
                ctx.C = sum2 < sumLhs2;
                ctx.V = (int)((sumLhs2 ^ sum2) & (sumRhs2 ^ sum2)) < 0;
                ctx.R0 = sum2;
                // BX r14
                uint target2_02001f66 = ctx.R14;
                Scheduler.Cycles += JumpCycles(target2_02001f66, (target2_02001f66 & 1u) != 0u);
                if ((target2_02001f66 & ~1u) != reentryReturn)
                {
                    switch (target2_02001f66 & ~1u)
                    {
                        case 0x02001F4E: goto block1;
                        case 0x02001F58: goto block2;
                        case 0x02001F68: goto block3;
                        case 0x02001F72: goto block4;
                        case 0x02001F76: goto block5;
                        default:
                            if ((target2_02001f66 & ~1u) - 0x02001F1Eu < 0x62u) throw JumpError("FUN_02001F1C", 0x02001F66, target2_02001f66);
                            {
                                uint savedReturn = ctx.R14;
                                IndirectJump(ctx, target2_02001f66);
                                TailJump(ctx, savedReturn, reentryReturn);
                            }
                            break;
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
                return;
                // Computes the same result as block1: (field << 11) + 0x06200000.
                block3:
                // Block 0x02001F68
                Scheduler.Cycles += FetchCycles(0x02001F60, 5, true);
                // LSL r1,r0,#0xb
                ctx.R1 = ctx.R0 << 11;
                // MOV r0,#0x62
                ctx.R0 = 0x62u;
                // LSL r0,r0,#0x14
                ctx.R0 = ctx.R0 << 20;
                // ADD r0,r1,r0
                uint sumLhs3 = ctx.R1;
                uint sumRhs3 = ctx.R0;
                uint sum3 = sumLhs3 + sumRhs3;
                ctx.N = (int)sum3 < 0;
                ctx.Z = sum3 == 0u;
                ctx.C = sum3 < sumLhs3;
                ctx.V = (int)((sumLhs3 ^ sum3) & (sumRhs3 ^ sum3)) < 0;
                ctx.R0 = sum3;
                // BX r14
                uint target2_02001f70 = ctx.R14;
                Scheduler.Cycles += JumpCycles(target2_02001f70, (target2_02001f70 & 1u) != 0u);
                if ((target2_02001f70 & ~1u) != reentryReturn)
                {
                    switch (target2_02001f70 & ~1u)
                    {
                        case 0x02001F4E: goto block1;
                        case 0x02001F58: goto block2;
                        case 0x02001F68: goto block3;
                        case 0x02001F72: goto block4;
                        case 0x02001F76: goto block5;
                        default:
                            if ((target2_02001f70 & ~1u) - 0x02001F1Eu < 0x62u) throw JumpError("FUN_02001F1C", 0x02001F70, target2_02001f70);
                            {
                                uint savedReturn = ctx.R14;
                                IndirectJump(ctx, target2_02001f70);
                                TailJump(ctx, savedReturn, reentryReturn);
                            }
                            break;
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
                return;
                // Returns 0 with N clear and Z set, since the Thumb MOV immediate updates those
                // two flags.
                block4:
                // Block 0x02001F72
                Scheduler.Cycles += FetchCycles(0x02001F60, 2, true);
                // MOV r0,#0x0
                uint zero4 = 0u;
                ctx.N = (int)zero4 < 0;
                ctx.Z = zero4 == 0u;
                ctx.R0 = zero4;
                // BX r14
                uint target2_02001f74 = ctx.R14;
                Scheduler.Cycles += JumpCycles(target2_02001f74, (target2_02001f74 & 1u) != 0u);
                if ((target2_02001f74 & ~1u) != reentryReturn)
                {
                    switch (target2_02001f74 & ~1u)
                    {
                        case 0x02001F4E: goto block1;
                        case 0x02001F58: goto block2;
                        case 0x02001F68: goto block3;
                        case 0x02001F72: goto block4;
                        case 0x02001F76: goto block5;
                        default:
                            if ((target2_02001f74 & ~1u) - 0x02001F1Eu < 0x62u) throw JumpError("FUN_02001F1C", 0x02001F74, target2_02001f74);
                            {
                                uint savedReturn = ctx.R14;
                                IndirectJump(ctx, target2_02001f74);
                                TailJump(ctx, savedReturn, reentryReturn);
                            }
                            break;
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
                return;
                // Reached only by the BHI for selector 7. Like block4, it returns 0 with N clear
                // and Z set.
                block5:
                // Block 0x02001F76
                Scheduler.Cycles += FetchCycles(0x02001F60, 2, true);
                // MOV r0,#0x0
                uint zero5 = 0u;
                ctx.N = (int)zero5 < 0;
                ctx.Z = zero5 == 0u;
                ctx.R0 = zero5;
                // BX r14
                uint target2_02001f78 = ctx.R14;
                Scheduler.Cycles += JumpCycles(target2_02001f78, (target2_02001f78 & 1u) != 0u);
                if ((target2_02001f78 & ~1u) != reentryReturn)
                {
                    switch (target2_02001f78 & ~1u)
                    {
                        case 0x02001F4E: goto block1;
                        case 0x02001F58: goto block2;
                        case 0x02001F68: goto block3;
                        case 0x02001F72: goto block4;
                        case 0x02001F76: goto block5;
                        default:
                            if ((target2_02001f78 & ~1u) - 0x02001F1Eu < 0x62u) throw JumpError("FUN_02001F1C", 0x02001F78, target2_02001f78);
                            {
                                uint savedReturn = ctx.R14;
                                IndirectJump(ctx, target2_02001f78);
                                TailJump(ctx, savedReturn, reentryReturn);
                            }
                            break;
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
                return;
            }
            /// <summary>
            /// Reads bits 2–5 of the halfword at 0x04001008 and returns that value shifted left by
            /// 14, plus 0x06200000. The method has no internal blocks, so it skips the
            /// pending-resume check, and any non-return target outside its own range goes through
            /// IndirectJump.
            /// </summary>
            public static void FUN_02001F80(RecompContext ctx)
            {
                NoteEntry(0x02001F80);
                uint reentryReturn = ctx.R14 & 0xFFFFFFFEu; // return address with Thumb bit cleared
                // Block 0x02001F80
                Scheduler.Cycles += FetchCycles(0x02001F80, 10, true);
                NoteBlock(ctx, 0x02001F80);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02001F80);
                // LDR r0,[DAT_02001f94]
                Scheduler.Cycles += ReadWordCycles(0x02001F94);
                // As in FUN_02001F1C, the literal's read cost is charged while its value is fixed
                // in code.
                ctx.R0 = 0x04001008;
                // LDRH r1,[r0,#0x0]
                ctx.R1 = Halfword(ctx.R0);
                // MOV r0,#0x3c
                ctx.R0 = 0x3Cu;
                // AND r0,r1
                ctx.R0 = ctx.R0 & ctx.R1;
                // ASR r0,r0,#0x2
                ctx.R0 = (uint)((int)ctx.R0 >> 2);
                // LSL r1,r0,#0xe
                ctx.R1 = ctx.R0 << 14;
                // MOV r0,#0x62
                ctx.R0 = 0x62u;
                // LSL r0,r0,#0x14
                ctx.R0 = ctx.R0 << 20;
                // ADD r0,r1,r0
                uint sumLhs = ctx.R1;
                uint sumRhs = ctx.R0;
                // For example, a halfword of 0x0014 masks to 0x14 and shifts to 5. Then 5 << 14 =
                // 0x14000, which gives 0x06214000. The largest result is 15 << 14 plus the base,
                // or 0x0623C000, so the sum never carries.
                uint sum = sumLhs + sumRhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < sumLhs;
                ctx.V = (int)((sumLhs ^ sum) & (sumRhs ^ sum)) < 0;
                ctx.R0 = sum;
                // BX r14
                uint target2_02001f92 = ctx.R14;
                Scheduler.Cycles += JumpCycles(target2_02001f92, (target2_02001f92 & 1u) != 0u);
                if ((target2_02001f92 & ~1u) != reentryReturn)
                {
                    // Only targets from 0x02001F82 up to 0x02001F97 throw. Any other non-return
                    // target goes through IndirectJump and TailJump.
                    if ((target2_02001f92 & ~1u) - 0x02001F82u < 0x16u) throw JumpError("FUN_02001F80", 0x02001F92, target2_02001f92);
                    uint savedReturn = ctx.R14;
                    IndirectJump(ctx, target2_02001f92);
                    TailJump(ctx, savedReturn, reentryReturn);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
            }
            /// <summary>
            /// Performs the same computation as FUN_02001F80 but reads the halfword at 0x0400100A.
            /// Bits 2–5 of that halfword become (value &lt;&lt; 14) + 0x06200000 in R0.
            /// </summary>
            public static void FUN_02001F98(RecompContext ctx)
            {
                NoteEntry(0x02001F98);
                uint reentryReturn = ctx.R14 & 0xFFFFFFFEu; // return address with Thumb bit cleared
                // Block 0x02001F98
                Scheduler.Cycles += FetchCycles(0x02001F80, 4, true);
                Scheduler.Cycles += FetchCycles(0x02001FA0, 6, true);
                NoteBlock(ctx, 0x02001F98);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02001F98);
                // LDR r0,[DAT_02001fac]
                Scheduler.Cycles += ReadWordCycles(0x02001FAC);
                // The fixed literal differs from FUN_02001F80 only by the +2 halfword offset.
                ctx.R0 = 0x0400100A;
                // LDRH r1,[r0,#0x0]
                ctx.R1 = Halfword(ctx.R0);
                // MOV r0,#0x3c
                ctx.R0 = 0x3Cu;
                // AND r0,r1
                ctx.R0 = ctx.R0 & ctx.R1;
                // ASR r0,r0,#0x2
                ctx.R0 = (uint)((int)ctx.R0 >> 2);
                // LSL r1,r0,#0xe
                ctx.R1 = ctx.R0 << 14;
                // MOV r0,#0x62
                ctx.R0 = 0x62u;
                // LSL r0,r0,#0x14
                ctx.R0 = ctx.R0 << 20;
                // ADD r0,r1,r0
                uint sumLhs = ctx.R1;
                uint sumRhs = ctx.R0;
                uint sum = sumLhs + sumRhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < sumLhs;
                ctx.V = (int)((sumLhs ^ sum) & (sumRhs ^ sum)) < 0;
                ctx.R0 = sum;
                // BX r14
                uint target2_02001faa = ctx.R14;
                Scheduler.Cycles += JumpCycles(target2_02001faa, (target2_02001faa & 1u) != 0u);
                if ((target2_02001faa & ~1u) != reentryReturn)
                {
                    // Targets from 0x02001F9A up to 0x02001FAF throw JumpError. Lower addresses
                    // wrap to large values and are passed to IndirectJump.
                    if ((target2_02001faa & ~1u) - 0x02001F9Au < 0x16u) throw JumpError("FUN_02001F98", 0x02001FAA, target2_02001faa);
                    uint savedReturn = ctx.R14;
                    IndirectJump(ctx, target2_02001faa);
                    TailJump(ctx, savedReturn, reentryReturn);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 255);
            }
        }
        #endregion
    }
}
