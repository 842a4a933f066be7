/*
 * Two translated ARM9 routines run block by block against a shared RecompContext, charging
 * CPUTiming cycles to Scheduler.Cycles and calling Recomp.HandleEvents once the count reaches
 * Scheduler.NextEvent. FUN_02086AD8 scans four signed bytes from a fixed table and calls
 * FUN_0209112C for each entry that is not -1, is signed-below 32, and whose 112-byte record has a
 * zero byte at offset 0xE. FUN_02086B18 sums R1 halfwords at R0, passes the total to FUN_02087174,
 * then returns the first index whose running sum is not below that call's R0 result, or 0. Both
 * emulate a push/pop frame in Memory and honour pending resume points, so an unwound call can
 * re-enter mid-routine.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// 34106072 is the decimal form of 0x02086AD8, as are the other large decimal block and
        /// resume addresses below. R0 is the value forwarded to every FUN_0209112C call, and R13
        /// must have 24 bytes free below it for the emulated frame.
        /// </summary>
        public static void FUN_02086AD8(RecompContext ctx)
        {
            Recomp.NoteEntry(34106072);
            // The caller's return address without the Thumb bit; the epilogue compares the popped
            // LR against it to decide whether it can simply return.
            uint retAddr = ctx.R14 & ~1u;
            // When an unwound call is being resumed, this jumps straight to the block it was in
            // rather than re-running the prologue, which would push the frame a second time.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34106082u))
                    goto L_02086ae2;
                if (Recomp.TakePendingResume(34106118u))
                    goto L_02086b06;
            }
            // Cycles are charged before the block runs, and events are serviced at block
            // boundaries once the running count reaches the next scheduled event.
            Scheduler.Cycles += CPUTiming.FetchCycles(34106048, 4, true) + CPUTiming.FetchCycles(34106080, 1, true);
            Recomp.NoteBlock(ctx, 34106072);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34106072);
            // Emulates pushing R3-R7 and LR: six words are written upward from SP-24 and SP is
            // lowered afterwards, so the saved LR sits at SP+20, where the epilogue pops it as its
            // jump target.
            uint _old_sp = ctx.R13;
            uint _save_addr = _old_sp - 0x18u;
            Memory.Write32(_save_addr + 0, ctx.R3);
            Memory.Write32(_save_addr + 4, ctx.R4);
            Memory.Write32(_save_addr + 8, ctx.R5);
            Memory.Write32(_save_addr + 12, ctx.R6);
            Memory.Write32(_save_addr + 16, ctx.R7);
            Memory.Write32(_save_addr + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_save_addr, 6, true);
            ctx.R13 = _old_sp - 24;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34106128);
            // R7 and R6 hold fixed base addresses loaded from literal words, which is what the
            // ReadWordCycles charges pay for. R5 keeps the caller's R0, and R4 is the loop index.
            // The loop needs all four to still hold these values after each FUN_0209112C call.
            ctx.R7 = 35261388;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34106132);
            ctx.R6 = 35256308;
            ctx.R5 = ctx.R0;
            ctx.R4 = 0;
        L_02086ae2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34106080, 5, true);
            Recomp.NoteBlock(ctx, 34106082);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34106082);
            // Loads byte R4 of the R6 table sign-extended, so 0xFF becomes 0xFFFFFFFF and matches
            // the all-ones value built in R1 for the -1 check.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R6 + ctx.R4);
            ctx.R1 = 0;
            ctx.R1 = ~ctx.R1;
            {
                uint a = ctx.R0;
                uint b = ctx.R1;
                uint _r = a - b;
                ctx.Z = _r == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34106118, true);
                goto L_02086b06;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34106080, 2, true);
            {
                uint a = ctx.R0;
                uint b = 32;
                uint _r = a - b;
                ctx.N = (int)_r < 0;
                // N == V after subtracting 32 means R0 >= 32 as signed values, so such entries are
                // skipped.
                ctx.V = ((a ^ b) & (a ^ _r)) >> 31 != 0;
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34106118, true);
                goto L_02086b06;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34106080, 6, true);
            // Indexes a table of 112-byte records at R7. For entry 3, R1 = R7 + 336, and the byte
            // tested is at R7 + 350.
            ctx.R1 = 112;
            ctx.R1 = ctx.R0 * ctx.R1;
            ctx.R1 = ctx.R7 + ctx.R1;
            ctx.R1 = Memory.Read8(ctx.R1 + 0xEu);
            {
                uint _r = ctx.R1;
                ctx.Z = _r == 0;
            }
            // A nonzero byte at record offset 0xE skips the call for this entry.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34106118, true);
                goto L_02086b06;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34106080, 2, true) + CPUTiming.FetchCycles(34106112, 3, true);
            // Arguments for FUN_0209112C: R0 is the table entry, R1 the value kept from the
            // caller, R2 is 0, and R3 becomes 0 - 1 = 0xFFFFFFFF, with the flags from that
            // subtraction left set.
            ctx.R2 = 0;
            ctx.R1 = ctx.R5;
            {
                uint lhs = ctx.R2;
                uint rhs = 1;
                uint _r = lhs - rhs;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ _r)) >> 31 != 0;
                ctx.R3 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34148652, true);
            // LR is 0x02086B07, the address of the next block with bit 0 set to mark a Thumb-state
            // return.
            ctx.R14 = 34106119;
            Recomp.PushActiveCall(34106118);
            Funcs.FUN_0209112C(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind, execution continues here only when the unwind can
            // resume at the next block; otherwise this method returns at once without popping its
            // emulated frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02086B06)) return;
        L_02086b06:
            Scheduler.Cycles += CPUTiming.FetchCycles(34106112, 3, true);
            // Loop tail: N != V after R4 - 4 means R4 < 4, so entries 0, 1, 2 and 3 are each
            // visited once.
            ctx.R4 = ctx.R4 + 1;
            {
                uint lhs = ctx.R4;
                uint rhs = 4;
                uint _r = lhs - rhs;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ _r)) >> 31 != 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34106082, true);
                goto L_02086ae2;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34106112, 1, true);
            // Emulates popping R3-R7 and PC: the saved LR becomes the jump target, and SP returns
            // to its value at entry.
            uint _sp = ctx.R13;
            uint _addr = _sp;
            ctx.R3 = Memory.Read32(_addr) & ~0u;
            ctx.R4 = Memory.Read32(_addr + 4) & ~0u;
            ctx.R5 = Memory.Read32(_addr + 8) & ~0u;
            ctx.R6 = Memory.Read32(_addr + 12) & ~0u;
            ctx.R7 = Memory.Read32(_addr + 16) & ~0u;
            uint _target = Memory.Read32(_addr + 20) & ~0u;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, false);
            ctx.R13 = _sp + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
            // The usual case: the popped LR equals the caller's return address, so control returns
            // normally.
            if ((_target & ~1u) == retAddr) goto ret_to_caller;
            // Any other target inside this routine must be one of its block labels, and any other
            // address within it throws JumpError. A target outside is run through IndirectJump,
            // then handed to TailJump with R14 and retAddr.
            switch (_target & ~1u)
            {
                case 0x02086AE2u:
                    goto L_02086ae2;
                case 0x02086B06u:
                    goto L_02086b06;
                default:
                    {
                        if ((_target & ~1u) >= 0x02086ADAu && (_target & ~1u) <= 0x02086B17u)
                        {
                            throw Recomp.JumpError("FUN_02086AD8", 34106124, _target);
                        }
                        {
                            uint _ret = ctx.R14;
                            Recomp.IndirectJump(ctx, _target);
                            Recomp.TailJump(ctx, _ret, retAddr);
                        }
                        break;
                    }
            }
        // Sets CPSR bit 5 (Thumb) from bit 0 of the return address, so execution continues in the
        // matching instruction set.
        ret_to_caller:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_target & 1) << 5), 255);
        }

        /// <summary>
        /// R0 must address an array of unsigned halfwords and R1 hold its element count; the
        /// selected index, or 0, is returned in R0.
        /// </summary>
        public static void FUN_02086B18(RecompContext ctx)
        {
            Recomp.NoteEntry(34106136);
            uint retAddr = ctx.R14 & ~1u;
            // Set by whichever epilogue runs; the shared exit uses its bit 0 to restore Thumb
            // state.
            uint _retTarget;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34106148u))
                    goto L_02086b24;
                if (Recomp.TakePendingResume(34106156u))
                    goto L_02086b2c;
                if (Recomp.TakePendingResume(34106164u))
                    goto L_02086b34;
                if (Recomp.TakePendingResume(34106170u))
                    goto L_02086b3a;
                if (Recomp.TakePendingResume(34106184u))
                    goto L_02086b48;
                if (Recomp.TakePendingResume(34106186u))
                    goto L_02086b4a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34106112, 4, true) + CPUTiming.FetchCycles(34106144, 2, true);
            Recomp.NoteBlock(ctx, 34106136);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34106136);
            uint _old_sp = ctx.R13;
            // Emulated push of R3, R4, R5 and LR into the 16 bytes below SP; both epilogues pop LR
            // from SP+12.
            uint _save_addr = _old_sp - 0x10u;
            Memory.Write32(_save_addr + 0, ctx.R3);
            Memory.Write32(_save_addr + 4, ctx.R4);
            Memory.Write32(_save_addr + 8, ctx.R5);
            Memory.Write32(_save_addr + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_save_addr, 4, true);
            ctx.R13 = _old_sp - 16;
            // R5 is the array base, R4 the count, R0 the running total and R2 the index. The
            // prologue jumps to the loop test first, so a count that is not above 0 as a signed
            // value skips the summing loop.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R0 = 0;
            ctx.R2 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34106156, true);
            goto L_02086b2c;
        L_02086b24:
            Scheduler.Cycles += CPUTiming.FetchCycles(34106144, 4, true);
            Recomp.NoteBlock(ctx, 34106148);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34106148);
            // Adds halfword R2 of the array, at byte offset R2*2, to the total; for weights 3, 5
            // and 2 the total becomes 10.
            ctx.R1 = ctx.R2 << 1;
            ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R1);
            ctx.R2 = ctx.R2 + 1;
            ctx.R0 = ctx.R0 + ctx.R1;
        L_02086b2c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34106144, 2, true);
            {
                uint lhs = ctx.R2;
                uint rhs = ctx.R4;
                uint _r = lhs - rhs;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ _r)) >> 31 != 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34106148, true);
                goto L_02086b24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34106144, 2, true);
            // FUN_02087174 receives the total in R0, and whatever it leaves in R0 is the threshold
            // the second loop compares against.
            Scheduler.Cycles += CPUTiming.JumpCycles(34107764, true);
            ctx.R14 = 34106165;
            Recomp.PushActiveCall(34106164);
            Funcs.FUN_02087174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02086B34)) return;
        L_02086b34:
            Scheduler.Cycles += CPUTiming.FetchCycles(34106144, 3, true);
            // Second pass: R2 is a fresh running sum and R3 the index, starting at the loop test
            // at L_02086b4a.
            ctx.R2 = 0;
            ctx.R3 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34106186, true);
            goto L_02086b4a;
        L_02086b3a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34106144, 3, true) + CPUTiming.FetchCycles(34106176, 2, true);
            Recomp.NoteBlock(ctx, 34106170);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34106170);
            ctx.R1 = ctx.R3 << 1;
            ctx.R1 = Loads.Halfword(ctx.R5 + ctx.R1);
            ctx.R2 = ctx.R2 + ctx.R1;
            {
                uint a = ctx.R0;
                uint b = ctx.R2;
                uint _r = a - b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.V = ((a ^ b) & (a ^ _r)) >> 31 != 0;
            }
            // Signed R0 > R2 means the sum has not reached the threshold yet, so the loop
            // advances. With weights 3, 5, 2 and threshold 6, the sums are 3 (continue) and 8
            // (stop), returning index 1.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34106184, true);
                goto L_02086b48;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34106176, 2, true);
            {
                // Adding 0 with flags copies the matching index into R0 as the result.
                uint a = ctx.R3;
                uint b = 0;
                uint _r = a + b;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < a;
                ctx.V = ((a ^ _r) & (b ^ _r)) >> 31 != 0;
                ctx.R0 = _r;
            }
            // Emulated pop of R3-R5 and PC for the early exit taken when a running sum reaches the
            // threshold.
            uint _sp = ctx.R13;
            uint _addr = _sp;
            ctx.R3 = Memory.Read32(_addr) & ~0u;
            ctx.R4 = Memory.Read32(_addr + 4) & ~0u;
            ctx.R5 = Memory.Read32(_addr + 8) & ~0u;
            uint _target = Memory.Read32(_addr + 12) & ~0u;
            _retTarget = _target;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
            ctx.R13 = _sp + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
            if ((_target & ~1u) == retAddr) goto ret_to_caller;
            switch (_target & ~1u)
            {
                case 0x02086B24u:
                    goto L_02086b24;
                case 0x02086B2Cu:
                    goto L_02086b2c;
                case 0x02086B3Au:
                    goto L_02086b3a;
                case 0x02086B48u:
                    goto L_02086b48;
                case 0x02086B4Au:
                    goto L_02086b4a;
                default:
                    {
                        // Same dispatch as in FUN_02086AD8: known labels resume inside this
                        // method, other addresses within 0x02086B1A..0x02086B51 throw, and outside
                        // targets go through IndirectJump and TailJump.
                        if ((_target & ~1u) >= 0x02086B1Au && (_target & ~1u) <= 0x02086B51u)
                        {
                            throw Recomp.JumpError("FUN_02086B18", 34106182, _target);
                        }
                        {
                            uint _ret = ctx.R14;
                            Recomp.IndirectJump(ctx, _target);
                            Recomp.TailJump(ctx, _ret, retAddr);
                        }
                        break;
                    }
            }
            goto ret_to_caller;
        L_02086b48:
            Scheduler.Cycles += CPUTiming.FetchCycles(34106176, 1, true);
            // Advances the index after a running sum that stayed below the threshold.
            ctx.R3 = ctx.R3 + 1;
        L_02086b4a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34106176, 2, true);
            {
                uint lhs = ctx.R3;
                uint rhs = ctx.R4;
                uint _r = lhs - rhs;
                ctx.N = (int)_r < 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ _r)) >> 31 != 0;
            }
            // Signed R3 < R4 adds another element; otherwise every element was added without
            // reaching the threshold.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34106170, true);
                goto L_02086b3a;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34106176, 2, true);
            // Result 0 when no running sum reached the threshold, including a non-positive count;
            // this is the same value a match at index 0 returns.
            ctx.R0 = 0;
            {
                uint _r = ctx.R0;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
            }
            // Emulated pop for the no-match exit, mirroring the early-exit epilogue above.
            uint _sp2 = ctx.R13;
            uint _addr2 = _sp2;
            ctx.R3 = Memory.Read32(_addr2) & ~0u;
            ctx.R4 = Memory.Read32(_addr2 + 4) & ~0u;
            ctx.R5 = Memory.Read32(_addr2 + 8) & ~0u;
            uint _target2 = Memory.Read32(_addr2 + 12) & ~0u;
            _retTarget = _target2;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr2, 4, false);
            ctx.R13 = _sp2 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_target2, (_target2 & 1) != 0);
            if ((_target2 & ~1u) == retAddr) goto ret_to_caller;
            switch (_target2 & ~1u)
            {
                case 0x02086B24u:
                    goto L_02086b24;
                case 0x02086B2Cu:
                    goto L_02086b2c;
                case 0x02086B3Au:
                    goto L_02086b3a;
                case 0x02086B48u:
                    goto L_02086b48;
                case 0x02086B4Au:
                    goto L_02086b4a;
                default:
                    {
                        if ((_target2 & ~1u) >= 0x02086B1Au && (_target2 & ~1u) <= 0x02086B51u)
                        {
                            throw Recomp.JumpError("FUN_02086B18", 34106192, _target2);
                        }
                        {
                            uint _ret = ctx.R14;
                            Recomp.IndirectJump(ctx, _target2);
                            Recomp.TailJump(ctx, _ret, retAddr);
                        }
                        break;
                    }
            }
        // Both epilogues arrive here; bit 0 of the popped return address selects Thumb (CPSR bit
        // 5) or ARM state.
        ret_to_caller:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_retTarget & 1) << 5), 255);
        }
    }
}
