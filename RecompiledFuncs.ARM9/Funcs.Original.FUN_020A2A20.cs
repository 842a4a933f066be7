/*
 * Runs one guest Thumb routine on the register file in RecompContext, with R0 pointing at a
 * record, and returns a signed halfword in R0. The result comes from a scan of indexes 0 to 23 of
 * a halfword table and is the first entry whose mask word at 34633240 shares a bit with a word
 * taken from a 176-byte record at 35282672, and whose value is not -1; if no entry qualifies, the
 * result is -1. The halfword at record offset 120 and bit 5 of the record word at offset 104
 * choose the path. When the halfword is 65535, a function reached through the object at offset 56
 * is called first, and bit 5 then picks the halfword table at 34540152 instead of 34540104. Each
 * guest block adds its fetch, branch and load costs to Scheduler.Cycles, and the loop heads let
 * due events run. R3–R7 and R14 are pushed at entry and popped at each exit, and the popped
 * address is either a plain return, a block label in this method, or a jump elsewhere.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes all inputs from ctx: R0 is the record pointer, R13 the guest stack pointer and
            /// R14 the return address. After a normal exit, R0 holds the result, R3–R7 and R13 are
            /// restored, and N, Z, C and V are as the last comparison or move left them.
            /// </summary>
            public static void FUN_020A2A20(RecompContext ctx)
            {
                // The labels below are named by the hex form of their own block addresses, and the
                // resume and dispatch values used in this method are those same addresses in
                // decimal, as the switch cases pair them.
                Recomp.NoteEntry(34220576U);
                // Keeps the caller's return address with bit 0 cleared. An epilogue that pops this
                // same value treats it as a plain return, and any other popped value is routed as
                // a jump.
                uint curFuncBase = ctx.R14 & 4294967294U;
                // When a resume is pending, each block address is offered in turn, and the first
                // one TakePendingResume accepts sets where execution picks up, skipping the
                // prologue and push. If none is accepted, the method runs from its start.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34220594U))
                    {
                        goto l_020A2A32;
                    }

                    if (Recomp.TakePendingResume(34220596U))
                    {
                        goto l_020A2A34;
                    }

                    if (Recomp.TakePendingResume(34220614U))
                    {
                        goto l_020A2A46;
                    }

                    if (Recomp.TakePendingResume(34220616U))
                    {
                        goto l_020A2A48;
                    }

                    if (Recomp.TakePendingResume(34220648U))
                    {
                        goto l_020A2A68;
                    }

                    if (Recomp.TakePendingResume(34220650U))
                    {
                        goto l_020A2A6A;
                    }

                    // 34220656 is the block right after the first indirect call, so resuming here
                    // carries on as though that call had just returned.
                    if (Recomp.TakePendingResume(34220656U))
                    {
                        goto l_020A2A70;
                    }

                    if (Recomp.TakePendingResume(34220666U))
                    {
                        goto l_020A2A7A;
                    }

                    if (Recomp.TakePendingResume(34220682U))
                    {
                        goto l_020A2A8A;
                    }

                    if (Recomp.TakePendingResume(34220684U))
                    {
                        goto l_020A2A8C;
                    }

                    if (Recomp.TakePendingResume(34220690U))
                    {
                        goto l_020A2A92;
                    }

                    if (Recomp.TakePendingResume(34220728U))
                    {
                        goto l_020A2AB0;
                    }

                    if (Recomp.TakePendingResume(34220730U))
                    {
                        goto l_020A2AB2;
                    }

                    // 34220736 is the block right after the second indirect call, which is where
                    // the scan of the table at 34540152 is set up.
                    if (Recomp.TakePendingResume(34220736U))
                    {
                        goto l_020A2AB8;
                    }

                    if (Recomp.TakePendingResume(34220764U))
                    {
                        goto l_020A2ACC;
                    }

                    if (Recomp.TakePendingResume(34220788U))
                    {
                        goto l_020A2AE4;
                    }

                    if (Recomp.TakePendingResume(34220790U))
                    {
                        goto l_020A2AE6;
                    }

                    if (Recomp.TakePendingResume(34220796U))
                    {
                        goto l_020A2AEC;
                    }

                    if (Recomp.TakePendingResume(34220820U))
                    {
                        goto l_020A2B04;
                    }

                    if (Recomp.TakePendingResume(34220836U))
                    {
                        goto l_020A2B14;
                    }

                    if (Recomp.TakePendingResume(34220838U))
                    {
                        goto l_020A2B16;
                    }

                    if (Recomp.TakePendingResume(34220842U))
                    {
                        goto l_020A2B20;
                    }

                    if (Recomp.TakePendingResume(34220846U))
                    {
                        goto l_020A2B26;
                    }
                }

                // Charges the fetch for the first block, records the block, and lets scheduled
                // events run once the cycle count has reached the next event time.
                Scheduler.Cycles += CPUTiming.FetchCycles(34220576U, 7, true);
                Recomp.NoteBlock(ctx, 34220576U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34220576U);
                }

                // Stores R3, R4, R5, R6, R7 and R14 as six words starting 24 bytes below SP,
                // lowest register at the lowest address. Both epilogues read them back in that
                // order from the lowered SP.
                uint SP = ctx.R13;
                uint __addr = SP - 24U;
                Memory.Write32(__addr, ctx.R3);
                Memory.Write32(__addr + 4U, ctx.R4);
                Memory.Write32(__addr + 8U, ctx.R5);
                Memory.Write32(__addr + 12U, ctx.R6);
                Memory.Write32(__addr + 16U, ctx.R7);
                Memory.Write32(__addr + 20U, ctx.R14);
                // Stores in a row cost less than separate ones, so the saving for six sequential
                // accesses is taken off the count already charged.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 6, true);
                ctx.R13 = SP - 24U;
                // R5 keeps the record pointer until a scan is set up, because R0 is reused as
                // scratch and finally carries the result.
                ctx.R5 = ctx.R0;
                ctx.R0 = ctx.R0 + 120U;
                // Reads the halfword at record offset 120. The constant 65535 that follows is
                // charged as a word read at 34220848.
                ctx.R1 = Loads.Halfword(ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34220848U);
                ctx.R0 = 65535U;
                // Equality with 65535 is turned into R0 = 1 and anything else into R0 = 0, and
                // l_020A2A34 branches on that R0. For example, 65535 goes on to the bit-5 test,
                // while 0 or 120 goes straight to the scan at l_020A2AEC with no call.
                uint r1_6479 = ctx.R1 - ctx.R0;
                ctx.Z = r1_6479 == 0U;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34220594U, true);
                }
                else
                {
                    // Taken only when the halfword is 65535: the extra fetch is charged, and then
                    // the branch to 34220596.
                    Scheduler.Cycles += CPUTiming.FetchCycles(34220576U, 2, true);
                    ctx.R0 = 1U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34220596U, true);
                    goto l_020A2A34;
                }
            // Reached when the halfword differs from 65535, or on a resume at 34220594.
            l_020A2A32:
                Scheduler.Cycles += CPUTiming.FetchCycles(34220576U, 1, true);
                ctx.R0 = 0U;
            l_020A2A34:
                Scheduler.Cycles += CPUTiming.FetchCycles(34220576U, 2, true);
                uint r0_6480 = ctx.R0;
                ctx.Z = r0_6480 == 0U;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34220796U, true);
                    goto l_020A2AEC;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34220576U, 4, true) + CPUTiming.FetchCycles(34220608U, 1, true);
                // Shifting left by 26 and then right by 31 isolates bit 5 of the word at record
                // offset 104. A word of 32 gives 1, and a word of 31 gives 0.
                ctx.R0 = Loads.Word(ctx.R5 + 104U);
                ctx.R0 = ctx.R0 << 26;
                ctx.R0 = ctx.R0 >> 31;
                // Bit 5 set makes R0 = 1, and the test at l_020A2A48 then jumps to l_020A2A92. Bit
                // 5 clear gives R0 = 0, which continues into the call below and then the scan at
                // 34540104.
                uint r0_6481 = ctx.R0 - 1U;
                ctx.Z = r0_6481 == 0U;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34220614U, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34220608U, 2, true);
                    ctx.R0 = 1U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34220616U, true);
                    goto l_020A2A48;
                }
            // Reached when bit 5 is clear.
            l_020A2A46:
                Scheduler.Cycles += CPUTiming.FetchCycles(34220608U, 1, true);
                ctx.R0 = 0U;
            l_020A2A48:
                Scheduler.Cycles += CPUTiming.FetchCycles(34220608U, 2, true);
                // A nonzero R0 here means bit 5 was set.
                uint r0_6482 = ctx.R0;
                ctx.Z = r0_6482 == 0U;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34220690U, true);
                    goto l_020A2A92;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34220608U, 10, true) + CPUTiming.FetchCycles(34220640U, 2, true);
                ctx.R0 = ctx.R5;
                // The byte at record offset 109 is scaled by 176 to select a record in the table
                // at 35282672. For example, byte 3 gives an offset of 528, so the word at 35283200
                // is loaded into R4 and later used as the scan mask. The table base is charged as
                // a word read at 34220852.
                ctx.R0 = ctx.R0 + 109U;
                ctx.R1 = Memory.Read8(ctx.R0);
                ctx.R0 = 176U;
                // Adding zero leaves R2 equal to the byte. C and V always end up clear, because a
                // byte plus zero can neither carry nor overflow.
                uint r1_6483 = ctx.R1;
                uint r1_6484 = 0U;
                uint r1_6485 = r1_6483 + r1_6484;
                ctx.C = r1_6485 < r1_6483;
                ctx.V = (int)((r1_6483 ^ r1_6485) & (r1_6484 ^ r1_6485)) < 0;
                ctx.R2 = r1_6485;
                uint r2_6486 = ctx.R0 * ctx.R2;
                ctx.R2 = r2_6486;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34220852U);
                ctx.R0 = 35282672U;
                ctx.R4 = Loads.Word(ctx.R0 + ctx.R2);
                ctx.R0 = 128U;
                // Bit 7 (mask 128) of that record word becomes the call's second argument in R1: 1
                // when set and 0 when clear. N and Z are set from the moved value.
                uint r4_6487 = ctx.R0 & ctx.R4;
                ctx.Z = r4_6487 == 0U;
                // The word at record offset 56 is loaded before the branch, so it is the first
                // argument on both arms.
                ctx.R0 = Loads.Word(ctx.R5 + 56U);
                uint r0_6488;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34220648U, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34220640U, 2, true);
                    r0_6488 = 1U;
                    uint r0_6489 = r0_6488;
                    ctx.N = (int)r0_6489 < 0;
                    ctx.Z = r0_6489 == 0U;
                    ctx.R1 = r0_6489;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34220650U, true);
                    goto l_020A2A6A;
                }

            // Bit 7 clear: R1 = 0, with Z set and N clear.
            l_020A2A68:
                Scheduler.Cycles += CPUTiming.FetchCycles(34220640U, 1, true);
                uint r0_6490 = 0U;
                ctx.N = (int)r0_6490 < 0;
                ctx.Z = r0_6490 == 0U;
                ctx.R1 = r0_6490;
            l_020A2A6A:
                Scheduler.Cycles += CPUTiming.FetchCycles(34220640U, 3, true);
                // Follows the object's first word to a table and takes the entry at offset 104 as
                // the callee. The second call at l_020A2AB2 finds its callee the same way.
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 104U);
                uint addrS0_0 = ctx.R2;
                // R14 = 34220657 is the next block address 34220656 with bit 0 set, so the callee
                // returns into Thumb code.
                ctx.R14 = 34220657U;
                Scheduler.Cycles += CPUTiming.JumpCycles(addrS0_0, (addrS0_0 & 1U) != 0);
                ctx.R14 = 34220657U;
                // The callee is looked up from its guest address and runs on the same ctx, so
                // every register it changes is seen here afterwards.
                Recomp.LookupFunc(addrS0_0)(ctx);
                // While unwinding, the method returns at once unless TryResumeAt accepts 34220656,
                // the next block. In that case the six pushed words stay on the guest stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34220656U))
                {
                    return;
                }

            l_020A2A70:
                Scheduler.Cycles += CPUTiming.FetchCycles(34220640U, 5, true);
                // Sets up the first scan. R1 counts from 0, R3 points at halfwords at 34540104,
                // and R5 points at mask words at 34634240's neighbour table base 34633240; both
                // constants are charged as word reads at 34220856 and 34220860. R5 stops holding
                // the record pointer from here on.
                ctx.R1 = 0U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34220856U);
                ctx.R3 = 34540104U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34220860U);
                ctx.R5 = 34633240U;
                // R2 = 0 - 1 = 0xFFFFFFFF, which a sign-extended halfword must differ from to be
                // returned.
                ctx.R2 = ctx.R1 - 1U;
                Scheduler.Cycles += CPUTiming.JumpCycles(34220684U, true);
                goto l_020A2A8C;
            l_020A2A7A:
                Scheduler.Cycles += CPUTiming.FetchCycles(34220640U, 3, true) + CPUTiming.FetchCycles(34220672U, 1, true);
                // The loop head records the block and polls events on every pass, so scheduled
                // events can run in the middle of a scan.
                Recomp.NoteBlock(ctx, 34220666U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34220666U);
                }

                // The mask word for entry i is at R5 + 4i; for i = 2 that is 34633248. A zero AND
                // with R4 skips the entry.
                ctx.R0 = ctx.R1 << 2;
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                uint r0_6492 = ctx.R0 & ctx.R4;
                ctx.Z = r0_6492 == 0U;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34220682U, true);
                    goto l_020A2A8A;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34220672U, 4, true);
                ctx.R0 = ctx.R1 << 1;
                // The halfword for entry i, at R3 + 2i, is sign-extended, so a stored 0xFFFF reads
                // as 0xFFFFFFFF and equals R2. Any other value leaves through l_020A2B26 with that
                // value still in R0 as the result.
                ctx.R0 = Loads.SignedHalfword(ctx.R3 + ctx.R0);
                uint r0_6493 = ctx.R0;
                uint r2_6494 = ctx.R2;
                uint r12_0 = r0_6493 - r2_6494;
                ctx.N = (int)r12_0 < 0;
                ctx.Z = r12_0 == 0U;
                ctx.C = r0_6493 >= r2_6494;
                ctx.V = (int)((r0_6493 ^ r2_6494) & (r0_6493 ^ r12_0)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34220846U, true);
                    goto l_020A2B26;
                }

            // Increments the index. The test below keeps looping while the index stays below 24.
            l_020A2A8A:
                Scheduler.Cycles += CPUTiming.FetchCycles(34220672U, 1, true);
                ctx.R1 = ctx.R1 + 1U;
            l_020A2A8C:
                Scheduler.Cycles += CPUTiming.FetchCycles(34220672U, 2, true);
                uint r1_6495 = ctx.R1;
                uint r2_6496 = 24U;
                // Signed less-than is N != V after subtracting 24. Index 23 gives -1, with N set
                // and V clear, so the loop goes on. Index 24 gives 0 and leaves through
                // l_020A2B20, which returns -1.
                uint r12_1 = r1_6495 - r2_6496;
                ctx.N = (int)r12_1 < 0;
                ctx.C = r1_6495 >= r2_6496;
                ctx.V = (int)((r1_6495 ^ r2_6496) & (r1_6495 ^ r12_1)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34220666U, true);
                    goto l_020A2A7A;
                }

                // All 24 entries were skipped, so the result is the not-found value.
                Scheduler.Cycles += CPUTiming.FetchCycles(34220672U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34220842U, true);
                goto l_020A2B20;
            l_020A2A92:
                Scheduler.Cycles += CPUTiming.FetchCycles(34220672U, 7, true) + CPUTiming.FetchCycles(34220704U, 4, true);
                // This path subtracts 4 from the byte at offset 109 before scaling by 176, so byte
                // 5 selects the record at offset 176. A byte below 4 wraps: byte 3 gives
                // 0xFFFFFFFF, and the product modulo 2^32 acts as an offset of -176.
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 109U;
                ctx.R0 = Memory.Read8(ctx.R0);
                ctx.R1 = ctx.R0 - 4U;
                ctx.R0 = 176U;
                ctx.R2 = ctx.R1;
                uint r2_6497 = ctx.R0 * ctx.R2;
                ctx.R2 = r2_6497;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34220864U);
                ctx.R0 = 35282676U;
                // Reads the byte 4 past the start of that record. A zero byte ends the method with
                // the -1 result and makes no call.
                ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
                uint r0_6498 = ctx.R0;
                uint r1_6499 = 0U;
                uint r12_2 = r0_6498 - r1_6499;
                ctx.Z = r12_2 == 0U;
                ctx.C = r0_6498 >= r1_6499;
                ctx.V = (int)((r0_6498 ^ r1_6499) & (r0_6498 ^ r12_2)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34220842U, true);
                    goto l_020A2B20;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34220704U, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34220852U);
                ctx.R0 = 35282672U;
                // The word at the start of the same adjusted record supplies bit 7 for R1, as on
                // the other calling path.
                ctx.R1 = Loads.Word(ctx.R0 + ctx.R2);
                ctx.R0 = 128U;
                uint r1_6500 = ctx.R0 & ctx.R1;
                ctx.Z = r1_6500 == 0U;
                ctx.R0 = Loads.Word(ctx.R5 + 56U);
                uint r0_6501;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34220728U, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34220704U, 2, true);
                    r0_6501 = 1U;
                    uint r0_6502 = r0_6501;
                    ctx.N = (int)r0_6502 < 0;
                    ctx.Z = r0_6502 == 0U;
                    ctx.R1 = r0_6502;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34220730U, true);
                    goto l_020A2AB2;
                }

            l_020A2AB0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34220704U, 1, true);
                uint r0_6503 = 0U;
                ctx.N = (int)r0_6503 < 0;
                ctx.Z = r0_6503 == 0U;
                ctx.R1 = r0_6503;
            l_020A2AB2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34220704U, 3, true);
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 104U);
                uint addrS0_1 = ctx.R2;
                // Return address 34220737 is block 34220736 with bit 0 set.
                ctx.R14 = 34220737U;
                Scheduler.Cycles += CPUTiming.JumpCycles(addrS0_1, (addrS0_1 & 1U) != 0);
                ctx.R14 = 34220737U;
                Recomp.LookupFunc(addrS0_1)(ctx);
                // Unwinding is handled as after the first call, with 34220736 as the resume point.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34220736U))
                {
                    return;
                }

            l_020A2AB8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34220736U, 14, true);
                // The scan mask in R4 comes from the record selected by the unadjusted byte at
                // offset 109. So byte 5 uses offset 880 here, even though the call above used
                // offset 176.
                ctx.R5 = ctx.R5 + 109U;
                ctx.R1 = Memory.Read8(ctx.R5);
                ctx.R6 = 48U;
                ctx.R0 = 176U;
                ctx.R2 = ctx.R1;
                uint r2_6504 = ctx.R0 * ctx.R2;
                ctx.R2 = r2_6504;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34220852U);
                ctx.R0 = 35282672U;
                ctx.R3 = 0U;
                ctx.R4 = Loads.Word(ctx.R0 + ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34220856U);
                ctx.R0 = 34540104U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34220860U);
                // In this scan R0 holds the halfword table base 34540104 and R2 the mask table
                // 34633240, the reverse of the registers the other two scans use.
                ctx.R2 = 34633240U;
                ctx.R5 = 48U;
                // R5 = 48 is added to every halfword address, which moves the scan to 34540152. R6
                // = 48 - 49 = 0xFFFFFFFF is the value a halfword must differ from.
                ctx.R6 = ctx.R6 - 49U;
                Scheduler.Cycles += CPUTiming.JumpCycles(34220790U, true);
                goto l_020A2AE6;
            l_020A2ACC:
                Scheduler.Cycles += CPUTiming.FetchCycles(34220736U, 2, true) + CPUTiming.FetchCycles(34220768U, 2, true);
                Recomp.NoteBlock(ctx, 34220764U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34220764U);
                }

                // The mask word for entry i, at R2 + 4i, is tested against R4 as in the first
                // scan.
                ctx.R1 = ctx.R3 << 2;
                ctx.R1 = Loads.Word(ctx.R2 + ctx.R1);
                uint r1_6506 = ctx.R1 & ctx.R4;
                ctx.Z = r1_6506 == 0U;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34220788U, true);
                    goto l_020A2AE4;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34220768U, 5, true);
                // The halfword for entry i is read from R0 + 2i + 48, so for i = 1 it comes from
                // 34540154. A value of -1 after sign extension moves on to the next entry.
                ctx.R1 = ctx.R3 << 1;
                ctx.R7 = ctx.R0 + ctx.R1;
                ctx.R7 = Loads.SignedHalfword(ctx.R7 + ctx.R5);
                uint r7_6507 = ctx.R7;
                uint r6_6508 = ctx.R6;
                uint r12_3 = r7_6507 - r6_6508;
                ctx.N = (int)r12_3 < 0;
                ctx.Z = r12_3 == 0U;
                ctx.C = r7_6507 >= r6_6508;
                ctx.V = (int)((r7_6507 ^ r6_6508) & (r7_6507 ^ r12_3)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34220788U, true);
                    goto l_020A2AE4;
                }

                // On a match, the result is loaded again from 34540152 + 2i, the address just
                // compared, so R0 ends equal to R7. One extra cycle is charged with the fetch.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34220768U, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34220868U);
                ctx.R0 = 34540152U;
                ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
                // This exit restores R3–R7 and the return address from the six words pushed at
                // entry, raises SP by 24, and charges the branch to that address.
                uint SP_0 = ctx.R13;
                uint __addr_0 = SP_0;
                ctx.R3 = Memory.Read32(__addr_0);
                ctx.R4 = Memory.Read32(__addr_0 + 4U);
                ctx.R5 = Memory.Read32(__addr_0 + 8U);
                ctx.R6 = Memory.Read32(__addr_0 + 12U);
                ctx.R7 = Memory.Read32(__addr_0 + 16U);
                uint addrS0_2 = Memory.Read32(__addr_0 + 20U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_0, 6, false);
                ctx.R13 = SP_0 + 24U;
                Scheduler.Cycles += CPUTiming.JumpCycles(addrS0_2, (addrS0_2 & 1U) != 0);
                uint r12_4;
                // A popped address other than the entry R14 is treated as a jump. If it matches a
                // block address in this method, execution continues at that label through switches
                // split by address range.
                if ((addrS0_2 & 4294967294U) != curFuncBase)
                {
                    r12_4 = addrS0_2 & 4294967294U;
                    if (r12_4 <= 34220690U)
                    {
                        switch (r12_4)
                        {
                            case 34220594U:
                                goto l_020A2A32;
                            case 34220596U:
                                goto l_020A2A34;
                            case 34220614U:
                                goto l_020A2A46;
                            case 34220616U:
                                goto l_020A2A48;
                            case 34220648U:
                                goto l_020A2A68;
                            case 34220650U:
                                goto l_020A2A6A;
                            case 34220656U:
                                goto l_020A2A70;
                            case 34220666U:
                                goto l_020A2A7A;
                            case 34220682U:
                                goto l_020A2A8A;
                            case 34220684U:
                                goto l_020A2A8C;
                            case 34220690U:
                                goto l_020A2A92;
                            default:
                                break;
                        }
                    }
                    else if (r12_4 <= 34220790U)
                    {
                        switch (r12_4)
                        {
                            case 34220728U:
                                goto l_020A2AB0;
                            case 34220730U:
                                goto l_020A2AB2;
                            case 34220736U:
                                goto l_020A2AB8;
                            case 34220764U:
                                goto l_020A2ACC;
                            case 34220788U:
                                goto l_020A2AE4;
                            case 34220790U:
                                goto l_020A2AE6;
                            default:
                                break;
                        }
                    }
                    else if (r12_4 <= 34220836U)
                    {
                        switch (r12_4)
                        {
                            case 34220796U:
                                goto l_020A2AEC;
                            case 34220820U:
                                goto l_020A2B04;
                            case 34220836U:
                                goto l_020A2B14;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        switch (r12_4)
                        {
                            case 34220838U:
                                goto l_020A2B16;
                            case 34220842U:
                                goto l_020A2B20;
                            case 34220846U:
                                goto l_020A2B26;
                            default:
                                break;
                        }
                    }

                    // Any other address from 2 bytes past the entry through the next 294 bytes
                    // throws JumpError, with 34220786 as the branch site. The entry address itself
                    // wraps to 0xFFFFFFFE in this test and so is not caught here.
                    if (r12_4 - 34220578U < 294U)
                    {
                        throw Recomp.JumpError("FUN_020A2A20", 34220786U, addrS0_2);
                    }

                    // R14 is read before IndirectJump runs, and TailJump is then given it together
                    // with the entry R14.
                    uint setLR_0587 = ctx.R14;
                    Recomp.IndirectJump(ctx, addrS0_2);
                    Recomp.TailJump(ctx, setLR_0587, curFuncBase);
                }

                // On a normal return, CPSR bit 5, the Thumb bit, is set from bit 0 of the return
                // address, as an ARM interworking return does.
                ctx.WriteCPSR(ctx.CPSR & 4294967263U | ((addrS0_2 & 1U) << 5), 255);
                return;
            l_020A2AE4:
                Scheduler.Cycles += CPUTiming.FetchCycles(34220768U, 1, true);
                // Next index for the 34540152 scan.
                ctx.R3 = ctx.R3 + 1U;
            l_020A2AE6:
                Scheduler.Cycles += CPUTiming.FetchCycles(34220768U, 2, true);
                uint r3_6509 = ctx.R3;
                uint r6_6510 = 24U;
                // Same signed test as the first loop: R3 = 24 gives 0 with N and V clear, which
                // ends the loop, and control goes to l_020A2B20 for -1.
                uint r12_5 = r3_6509 - r6_6510;
                ctx.N = (int)r12_5 < 0;
                ctx.C = r3_6509 >= r6_6510;
                ctx.V = (int)((r3_6509 ^ r6_6510) & (r3_6509 ^ r12_5)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34220764U, true);
                    goto l_020A2ACC;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34220768U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34220842U, true);
                goto l_020A2B20;
            l_020A2AEC:
                Scheduler.Cycles += CPUTiming.FetchCycles(34220768U, 2, true) + CPUTiming.FetchCycles(34220800U, 10, true);
                // The record pointer is used one last time here for the byte at offset 109. Its
                // scaled record word becomes the scan mask in R2, and R4 takes the halfword table
                // 34540104.
                ctx.R5 = ctx.R5 + 109U;
                ctx.R1 = Memory.Read8(ctx.R5);
                ctx.R0 = 176U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34220856U);
                ctx.R4 = 34540104U;
                ctx.R2 = ctx.R1;
                uint r2_6511 = ctx.R0 * ctx.R2;
                ctx.R2 = r2_6511;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34220852U);
                ctx.R0 = 35282672U;
                // R1 counts from 0, R5 points at the mask words at 34633240, and R3 = 0 - 1 =
                // 0xFFFFFFFF is the value to skip.
                ctx.R1 = 0U;
                ctx.R2 = Loads.Word(ctx.R0 + ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34220860U);
                ctx.R5 = 34633240U;
                ctx.R3 = ctx.R1 - 1U;
                Scheduler.Cycles += CPUTiming.JumpCycles(34220838U, true);
                goto l_020A2B16;
            l_020A2B04:
                Scheduler.Cycles += CPUTiming.FetchCycles(34220800U, 4, true);
                // Loop head of the scan that makes no call, polling events on each pass like the
                // other two.
                Recomp.NoteBlock(ctx, 34220820U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34220820U);
                }

                // The mask word for entry i, at 34633240 + 4i, is tested against the record word
                // in R2. A zero result skips the entry.
                ctx.R0 = ctx.R1 << 2;
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                uint r0_6513 = ctx.R0 & ctx.R2;
                ctx.Z = r0_6513 == 0U;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34220836U, true);
                    goto l_020A2B14;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34220800U, 2, true) + CPUTiming.FetchCycles(34220832U, 2, true);
                ctx.R0 = ctx.R1 << 1;
                // The halfword for entry i, at 34540104 + 2i, is sign-extended and compared with
                // 0xFFFFFFFF. Any other value leaves through l_020A2B26 with it in R0.
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                uint r0_6514 = ctx.R0;
                uint r3_6515 = ctx.R3;
                uint r12_6 = r0_6514 - r3_6515;
                ctx.N = (int)r12_6 < 0;
                ctx.Z = r12_6 == 0U;
                ctx.C = r0_6514 >= r3_6515;
                ctx.V = (int)((r0_6514 ^ r3_6515) & (r0_6514 ^ r12_6)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34220846U, true);
                    goto l_020A2B26;
                }

            l_020A2B14:
                Scheduler.Cycles += CPUTiming.FetchCycles(34220832U, 1, true);
                // Index step. Entries 0 to 23 are examined, and then control falls into
                // l_020A2B20.
                ctx.R1 = ctx.R1 + 1U;
            l_020A2B16:
                Scheduler.Cycles += CPUTiming.FetchCycles(34220832U, 2, true);
                uint r1_6516 = ctx.R1;
                uint r6_6517 = 24U;
                uint r12_7 = r1_6516 - r6_6517;
                ctx.N = (int)r12_7 < 0;
                ctx.C = r1_6516 >= r6_6517;
                ctx.V = (int)((r1_6516 ^ r6_6517) & (r1_6516 ^ r12_7)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34220820U, true);
                    goto l_020A2B04;
                }

            l_020A2B20:
                Scheduler.Cycles += CPUTiming.FetchCycles(34220832U, 2, true);
                // Not-found result: NOT of 0 gives 0xFFFFFFFF (-1) in R0, with N set and Z clear.
                // This is the same value every scan skips, so -1 is never returned as a found
                // entry.
                ctx.R0 = 0U;
                uint r0_6518 = ~ctx.R0;
                ctx.N = (int)r0_6518 < 0;
                ctx.Z = r0_6518 == 0U;
                ctx.R0 = r0_6518;
                uint addrS0_3;
            // Shared exit for a found value and for -1. It pops the six words, and if the popped
            // address is 34220846, the address of this exit block, the do-while repeats the pop.
            // Other block addresses continue at their labels.
            l_020A2B26:
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34220832U, 1, true);
                    uint SP_1 = ctx.R13;
                    uint __addr_1 = SP_1;
                    ctx.R3 = Memory.Read32(__addr_1);
                    ctx.R4 = Memory.Read32(__addr_1 + 4U);
                    ctx.R5 = Memory.Read32(__addr_1 + 8U);
                    ctx.R6 = Memory.Read32(__addr_1 + 12U);
                    ctx.R7 = Memory.Read32(__addr_1 + 16U);
                    addrS0_3 = Memory.Read32(__addr_1 + 20U);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_1, 6, false);
                    ctx.R13 = SP_1 + 24U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(addrS0_3, (addrS0_3 & 1U) != 0);
                    // Popping exactly the entry R14 is the plain return, which only writes the
                    // Thumb bit.
                    if ((addrS0_3 & 4294967294U) == curFuncBase)
                    {
                        goto l_020A2B6E;
                    }

                    r12_4 = addrS0_3 & 4294967294U;
                    if (r12_4 <= 34220690U)
                    {
                        if (r12_4 <= 34220648U)
                        {
                            if (r12_4 <= 34220596U)
                            {
                                switch (r12_4)
                                {
                                    case 34220594U:
                                        goto l_020A2A32;
                                    case 34220596U:
                                        goto l_020A2A34;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                switch (r12_4)
                                {
                                    case 34220614U:
                                        goto l_020A2A46;
                                    case 34220616U:
                                        goto l_020A2A48;
                                    case 34220648U:
                                        goto l_020A2A68;
                                    default:
                                        break;
                                }
                            }
                        }
                        else if (r12_4 <= 34220666U)
                        {
                            switch (r12_4)
                            {
                                case 34220650U:
                                    goto l_020A2A6A;
                                case 34220656U:
                                    goto l_020A2A70;
                                case 34220666U:
                                    goto l_020A2A7A;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            switch (r12_4)
                            {
                                case 34220682U:
                                    goto l_020A2A8A;
                                case 34220684U:
                                    goto l_020A2A8C;
                                case 34220690U:
                                    goto l_020A2A92;
                                default:
                                    break;
                            }
                        }
                    }
                    else if (r12_4 <= 34220790U)
                    {
                        if (r12_4 <= 34220736U)
                        {
                            switch (r12_4)
                            {
                                case 34220728U:
                                    goto l_020A2AB0;
                                case 34220730U:
                                    goto l_020A2AB2;
                                case 34220736U:
                                    goto l_020A2AB8;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            switch (r12_4)
                            {
                                case 34220764U:
                                    goto l_020A2ACC;
                                case 34220788U:
                                    goto l_020A2AE4;
                                case 34220790U:
                                    goto l_020A2AE6;
                                default:
                                    break;
                            }
                        }
                    }
                    else if (r12_4 <= 34220836U)
                    {
                        switch (r12_4)
                        {
                            case 34220796U:
                                goto l_020A2AEC;
                            case 34220820U:
                                goto l_020A2B04;
                            case 34220836U:
                                goto l_020A2B14;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        switch (r12_4)
                        {
                            case 34220838U:
                                goto l_020A2B16;
                            case 34220842U:
                                goto l_020A2B20;
                            default:
                                break;
                        }
                    }
                } while (r12_4 == 34220846U);
                // An address in this method's range that matches no block throws JumpError with
                // site 34220846. Any other address goes through IndirectJump and TailJump with the
                // current R14, and then the Thumb bit is written.
                if (r12_4 - 34220578U < 294U)
                {
                    throw Recomp.JumpError("FUN_020A2A20", 34220846U, addrS0_3);
                }

                uint setLR_1263 = ctx.R14;
                Recomp.IndirectJump(ctx, addrS0_3);
                Recomp.TailJump(ctx, setLR_1263, curFuncBase);
            // Mask 4294967263 clears only bit 5 before bit 0 of the popped address is ORed in. For
            // example, a popped 34220657 leaves bit 5 set.
            l_020A2B6E:
                ctx.WriteCPSR(ctx.CPSR & 4294967263U | ((addrS0_3 & 1U) << 5), 255);
            }
        }
    }
}
