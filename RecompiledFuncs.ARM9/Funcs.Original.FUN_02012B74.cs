/*
 * Runs one Thumb routine as a block-dispatch loop over the shared RecompContext: each case is a
 * basic block keyed by its guest address, and __block picks the next one until the return is
 * reached. With R3 pointing at a record, it saves R3–R5 and LR on the guest stack, calls
 * FUN_02012A78 on that record, and returns at once if the record's byte at offset 5 is then above
 * 9. Otherwise it takes a limit from the signed halfword at R0+2, caps it at 32, and calls
 * FUN_020123A8 with the record and that limit. It then writes zero bytes from offset 5 while the
 * count byte at offset 4 is below the limit, subtracts count−1 from the halfword at record+2, and
 * adds 48 to each of the first count bytes. Cycles are charged to the scheduler per block, and an
 * unwind during a call either resumes at the return block or leaves the method early.
 */
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes the guest register state in ctx and changes it in place; the results are the
            /// changed registers, flags, stack words and record bytes, with R3–R5 restored from the
            /// stack on a normal return.
            /// </summary>
            public static void FUN_02012B74(LibRecomp.RecompContext ctx) {
                // Reports the routine's entry address before any block runs.
                LibRecomp.ARM9.Recomp.NoteEntry(33631092u);
                /* Thumb */
                uint __returnThumb = ctx.R14 & 4294967294u;
                uint __block = 33631092u;
                // Holds the return address popped by the exit block; both ways the loop can end
                // set it first, and the CPSR write after the loop reads its bit 0.
                uint __popLR1c0706 = 0u;
                // When an earlier unwind left a resume point, each resumable block address is
                // tried in turn and the first one taken becomes the starting block; if none is
                // taken the routine starts at the entry.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33631106u)) {
                        __block = 33631106u;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33631118u)) {
                        __block = 33631118u;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33631126u)) {
                        __block = 33631126u;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33631134u)) {
                        __block = 33631134u;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33631150u)) {
                        __block = 33631150u;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33631172u)) {
                        __block = 33631172u;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(33631188u)) {
                        __block = 33631188u;
                    }
                }
                // Each case runs one basic block and sets __block to its successor; 0 ends the
                // loop, and a case that leaves __block unchanged before continue reruns itself as
                // a loop.
                while (__block != 0u) {
                    switch (__block) {
                        case 33631092u: {
                            // Charges the fetch cycles of this block's instructions to the
                            // scheduler before running them.
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33631072u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33631104u, 1, true);
                            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33631092u);
                            // Pending scheduler events are serviced once the cycle count reaches
                            // the next event; the two loop heads do the same check.
                            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33631092u);
                            }
                            /* Thumb PUSH {R3, R4, R5, LR} */
                            uint __sp24ba2f = ctx.R13;
                            // The four words go below the current stack pointer in ascending order
                            // R3, R4, R5, LR, the same offsets the exit block reads them back
                            // from.
                            uint __addr4c4f95 = __sp24ba2f - 16u;
                            NTRModern.ARM9.Memory.Write32(__addr4c4f95, ctx.R3);
                            NTRModern.ARM9.Memory.Write32(__addr4c4f95 + 4u, ctx.R4);
                            NTRModern.ARM9.Memory.Write32(__addr4c4f95 + 8u, ctx.R5);
                            NTRModern.ARM9.Memory.Write32(__addr4c4f95 + 12u, ctx.R14);
                            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__addr4c4f95, 4, true);
                            ctx.R13 = __sp24ba2f - 16u;
                            // The incoming R3 is kept in R5 for the whole routine and is the
                            // record base every later access uses.
                            ctx.R5 = ctx.R3;
                            ctx.R3 = 2u;
                            // The limit comes from R0, not from the record; a halfword holding -5
                            // loads as 0xFFFFFFFB, and a negative limit later skips the
                            // zero-writing loop entirely.
                            ctx.R4 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R0 + ctx.R3);
                            {
                                // Adding zero copies the record base into R0 as the first argument
                                // and sets N and Z from it; C and V always come out false.
                                uint __left1c06eb = ctx.R5;
                                uint __right1c06ec = 0u;
                                uint __result1c06ed = __left1c06eb + __right1c06ec;
                                ctx.N = ((__result1c06ed & 2147483648u) != 0);
                                ctx.Z = (__result1c06ed == 0);
                                ctx.C = (__result1c06ed < __left1c06eb);
                                ctx.V = (((__left1c06eb ^ __result1c06ed) & (__right1c06ec ^ __result1c06ed) & 2147483648u) != 0);
                                ctx.R0 = __result1c06ed;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33630840u, true);
                            // The return address is the next block's address with bit 0 set,
                            // marking a Thumb return, and is set before the call as a
                            // branch-with-link would.
                            ctx.R14 = 33631107u;
                            // The resume address is recorded for the duration of the call; after
                            // it, an unwind that cannot resume here leaves the method without
                            // restoring the stack or CPSR.
                            LibRecomp.ARM9.Recomp.PushActiveCall(33631106u);
                            Funcs.FUN_02012A78(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33631106u)) {
                                return;
                            }
                            __block = 33631106u;
                            continue;
                        }
                        case 33631106u: {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33631104u, 3, true);
                            // Byte 5 of the record is read after FUN_02012A78 returns, so any
                            // value that call stored there is what gets tested.
                            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 5u);
                            {
                                uint __left1c06ee = ctx.R0;
                                uint __right1c06ef = 9u;
                                uint __result1c06f0 = __left1c06ee - __right1c06ef;
                                ctx.N = ((__result1c06f0 & 2147483648u) != 0);
                                ctx.Z = (__result1c06f0 == 0);
                                // C is set when no borrow occurs, so C && !Z below means R0 is
                                // unsigned greater than 9: 10 goes straight to the exit, while 9
                                // continues.
                                ctx.C = (__left1c06ee >= __right1c06ef);
                                ctx.V = (((__left1c06ee ^ __right1c06ef) & (__left1c06ee ^ __result1c06f0) & 2147483648u) != 0);
                            }
                            if (ctx.C && !ctx.Z) {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33631188u, true);
                                __block = 33631188u;
                                continue;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33631104u, 2, true);
                            {
                                uint __left1c06f1 = ctx.R4;
                                uint __right1c06f2 = 32u;
                                uint __result1c06f3 = __left1c06f1 - __right1c06f2;
                                ctx.N = ((__result1c06f3 & 2147483648u) != 0);
                                ctx.Z = (__result1c06f3 == 0);
                                ctx.V = (((__left1c06f1 ^ __right1c06f2) & (__left1c06f1 ^ __result1c06f3) & 2147483648u) != 0);
                            }
                            // Z or N != V is a signed less-or-equal against 32, so the limit is
                            // capped: 40 becomes 32, while 20 or a negative value is left alone.
                            if (ctx.Z || ctx.N != ctx.V) {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33631118u, true);
                            } else {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33631104u, 1, true);
                                ctx.R4 = 32u;
                            }
                            __block = 33631118u;
                            continue;
                        }
                        case 33631118u: {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33631104u, 4, true);
                            // FUN_020123A8 receives the record base in R0 and the capped limit in
                            // R1.
                            ctx.R0 = ctx.R5;
                            {
                                uint __left1c06f4 = ctx.R4;
                                uint __right1c06f5 = 0u;
                                uint __result1c06f6 = __left1c06f4 + __right1c06f5;
                                ctx.N = ((__result1c06f6 & 2147483648u) != 0);
                                ctx.Z = (__result1c06f6 == 0);
                                ctx.C = (__result1c06f6 < __left1c06f4);
                                ctx.V = (((__left1c06f4 ^ __result1c06f6) & (__right1c06f5 ^ __result1c06f6) & 2147483648u) != 0);
                                ctx.R1 = __result1c06f6;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33629096u, true);
                            ctx.R14 = 33631127u;
                            LibRecomp.ARM9.Recomp.PushActiveCall(33631126u);
                            Funcs.FUN_020123A8(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33631126u)) {
                                return;
                            }
                            __block = 33631126u;
                            continue;
                        }
                        case 33631126u: {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33631104u, 3, true);
                            // Byte 4 of the record holds the count of bytes stored from offset 5
                            // onward.
                            ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 4u);
                            {
                                uint __left1c06f7 = ctx.R2;
                                uint __right1c06f8 = ctx.R4;
                                uint __result1c06f9 = __left1c06f7 - __right1c06f8;
                                ctx.N = ((__result1c06f9 & 2147483648u) != 0);
                                // Only N and V are updated here; Z and C keep their earlier values
                                // and are not used by the test below.
                                ctx.V = (((__left1c06f7 ^ __right1c06f8) & (__left1c06f7 ^ __result1c06f9) & 2147483648u) != 0);
                            }
                            // N == V means count >= limit as signed values, so the zero-writing
                            // loop is skipped; count 5 with limit 3 goes straight to the halfword
                            // update.
                            if (ctx.N == ctx.V) {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33631150u, true);
                                __block = 33631150u;
                                continue;
                            }
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33631104u, 1, true);
                            // R1 stays 0 through the following loop and is the byte value written
                            // on each pass.
                            ctx.R1 = 0u;
                            __block = 33631134u;
                            continue;
                        }
                        case 33631134u: {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33631104u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33631136u, 7, true);
                            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33631134u);
                            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33631134u);
                            }
                            // The count is incremented and stored before the zero is written at
                            // offset 5 plus the old count held in R2, so with count 2 and limit 4
                            // the bytes at offsets 7 and 8 become 0 and the count ends at 4.
                            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 4u);
                            ctx.R0 = ctx.R0 + 1u;
                            NTRModern.ARM9.Memory.Write8(ctx.R5 + 4u, (byte)(ctx.R0));
                            ctx.R0 = ctx.R5 + ctx.R2;
                            NTRModern.ARM9.Memory.Write8(ctx.R0 + 5u, (byte)(ctx.R1));
                            // The count is re-read so R2 holds the updated value both for the loop
                            // test and for the block that follows.
                            ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 4u);
                            {
                                uint __left1c06fd = ctx.R2;
                                uint __right1c06fe = ctx.R4;
                                uint __result1c06ff = __left1c06fd - __right1c06fe;
                                ctx.N = ((__result1c06ff & 2147483648u) != 0);
                                ctx.V = (((__left1c06fd ^ __right1c06fe) & (__left1c06fd ^ __result1c06ff) & 2147483648u) != 0);
                            }
                            // Loops while the new count is still signed-less than the limit;
                            // __block stays the same, so continue reruns this block.
                            if (ctx.N != ctx.V) {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33631134u, true);
                                continue;
                            }
                            __block = 33631150u;
                            continue;
                        }
                        case 33631150u: {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33631136u, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33631168u, 2, true);
                            ctx.R0 = 2u;
                            // R2 here always equals the current count, whether arriving from the
                            // count test or from the zero-writing loop.
                            ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R5 + ctx.R0);
                            ctx.R0 = ctx.R2 - 1u;
                            ctx.R0 = ctx.R0 << 16;
                            // Shifting left then arithmetically right by 16 sign-extends the low
                            // half of count−1; with count 0 this gives -1, so the halfword grows
                            // by 1, and with count 4 and a halfword of 10 the stored value is 7.
                            ctx.R0 = unchecked((uint)(((int)(ctx.R0)) >> 16));
                            ctx.R0 = ctx.R1 - ctx.R0;
                            // Only the low 16 bits of the difference are stored back at record+2.
                            NTRModern.ARM9.Memory.Write16(ctx.R5 + 2u, (ushort)(ctx.R0));
                            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 4u);
                            ctx.R2 = 0u;
                            {
                                uint __left1c0700 = ctx.R0;
                                uint __right1c0701 = 0u;
                                uint __result1c0702 = __left1c0700 - __right1c0701;
                                ctx.N = ((__result1c0702 & 2147483648u) != 0);
                                ctx.Z = (__result1c0702 == 0);
                                ctx.C = (__left1c0700 >= __right1c0701);
                                ctx.V = (((__left1c0700 ^ __right1c0701) & (__left1c0700 ^ __result1c0702) & 2147483648u) != 0);
                            }
                            // The count is a byte, so this signed test sends only a count of 0 to
                            // the exit; any other count runs the add loop from index 0.
                            if (ctx.Z || ctx.N != ctx.V) {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33631188u, true);
                                __block = 33631188u;
                                continue;
                            }
                            __block = 33631172u;
                            continue;
                        }
                        case 33631172u: {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33631168u, 8, true);
                            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33631172u);
                            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33631172u);
                            }
                            // Each pass adds 48 to the byte at offset 5 plus the index and keeps
                            // the low 8 bits: a byte of 3 becomes 51, and 250 wraps to 42.
                            ctx.R1 = ctx.R5 + ctx.R2;
                            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R1 + 5u);
                            ctx.R2 = ctx.R2 + 1u;
                            ctx.R0 = ctx.R0 + 48u;
                            NTRModern.ARM9.Memory.Write8(ctx.R1 + 5u, (byte)(ctx.R0));
                            // The count is reloaded on every pass, and the loop ends once the
                            // index reaches it.
                            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 4u);
                            {
                                uint __left1c0703 = ctx.R2;
                                uint __right1c0704 = ctx.R0;
                                uint __result1c0705 = __left1c0703 - __right1c0704;
                                ctx.N = ((__result1c0705 & 2147483648u) != 0);
                                ctx.Z = (__result1c0705 == 0);
                                ctx.C = (__left1c0703 >= __right1c0704);
                                ctx.V = (((__left1c0703 ^ __right1c0704) & (__left1c0703 ^ __result1c0705) & 2147483648u) != 0);
                            }
                            if (ctx.N != ctx.V) {
                                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33631172u, true);
                                continue;
                            }
                            __block = 33631188u;
                            continue;
                        }
                        case 33631188u: {
                            // An extra cycle is charged along with the fetch of the pop
                            // instruction.
                            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33631168u, 1, true);
                            uint __spPop = ctx.R13;
                            // Registers are restored from the offsets the entry block wrote, and
                            // the stack pointer then moves back up by 16.
                            ctx.R3 = NTRModern.ARM9.Memory.Read32(__spPop);
                            ctx.R4 = NTRModern.ARM9.Memory.Read32(__spPop + 4u);
                            ctx.R5 = NTRModern.ARM9.Memory.Read32(__spPop + 8u);
                            __popLR1c0706 = NTRModern.ARM9.Memory.Read32(__spPop + 12u);
                            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__spPop, 4, false);
                            ctx.R13 = __spPop + 16u;
                            // The jump cost uses bit 0 of the popped address as the target's Thumb
                            // state.
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__popLR1c0706, (__popLR1c0706 & 1u) != 0);
                            // A popped address equal to the entry LR, ignoring bit 0, is the
                            // normal return and ends the loop.
                            if ((__popLR1c0706 & ~1u) == __returnThumb) {
                                __block = 0u;
                                continue;
                            }
                            uint __target = __popLR1c0706 & ~1u;
                            // A popped address that lands on one of this routine's known block
                            // starts continues there instead of leaving.
                            switch (__target) {
                                case 33631118u:
                                case 33631134u:
                                case 33631150u:
                                case 33631172u:
                                case 33631188u:
                                    __block = __target;
                                    continue;
                            }
                            // Unsigned wraparound makes this one comparison cover both bounds: any
                            // other target from 33631094 up to but not including 33631190 lies
                            // inside the routine without being a block start, and raises a jump
                            // error.
                            if (__target - 33631094u < 96u) {
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_02012B74", 33631188u, __popLR1c0706);
                            }
                            // R14 is captured before the indirect jump so TailJump receives the
                            // value it held after the pop, together with the entry return address.
                            uint __ind1c0707 = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __popLR1c0706);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, __ind1c0707, __returnThumb);
                            // After the tail jump the routine ends as if it had returned normally,
                            // so the CPSR write below still runs.
                            __block = 0u;
                            continue;
                        }
                    }
                }
                // CPSR bit 5 is the Thumb state bit; it is set from bit 0 of the popped return
                // address and all other bits are kept.
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((__popLR1c0706 & 1u) << 5), 255);
            }
        }
    }
}
