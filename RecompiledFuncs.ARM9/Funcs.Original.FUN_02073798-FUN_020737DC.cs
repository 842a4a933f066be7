/*
 * Two routines run Thumb code as C# over a shared RecompContext, taking arguments from its
 * registers and leaving results and flags there. FUN_02073798 scales R0 by 598, reads a halfword
 * from a table at 0x021a1dd8, and turns its distance from 667 into a result from 1 to 6 through a
 * byte jump table. FUN_020737DC maps an index in R0 through a second byte table to one of three
 * kinds of result: a constant, the index itself, or the low byte of a FUN_02086B18 call on one of
 * four addresses. Both charge their steps to Scheduler.Cycles and service due scheduler events at
 * entry. Both can restart at a label named by a pending resume, and both finish by comparing the
 * return address with the LR they saw at entry.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes an index in R0 and returns a value in R0, with R1 equal to it on exit. On a normal
        /// run R2 ends at 667 and R3 holds the scaled table offset.
        /// </summary>
        public static void FUN_02073798(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02073798);
            // Caller's return address with the Thumb bit cleared, captured at entry so the exit
            // can tell a plain return from a jump to some other address.
            uint lr_pc = ctx.R14 & ~1u;
            // When a resume is pending, execution restarts at the first listed label that
            // TakePendingResume accepts, skipping all setup, so registers must already hold what
            // that label expects.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020737be)) goto L_020737be;
                if (Recomp.TakePendingResume(0x020737c2)) goto L_020737c2;
                if (Recomp.TakePendingResume(0x020737c6)) goto L_020737c6;
                if (Recomp.TakePendingResume(0x020737ca)) goto L_020737ca;
                if (Recomp.TakePendingResume(0x020737ce)) goto L_020737ce;
                if (Recomp.TakePendingResume(0x020737d0)) goto L_020737d0;
            }
        	// Fetch cycles for the entry block are charged first, so the event check below already
        	// counts them.
        	Scheduler.Cycles += CPUTiming.FetchCycles(0x02073780, 4, true) + CPUTiming.FetchCycles(0x020737a0, 6, true);
            Recomp.NoteBlock(ctx, 0x02073798);
            // Scheduler events that are due by now are handled before the body continues.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02073798);
        	Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020737d4);
        	ctx.R2 = 598;
        	ctx.R3 = ctx.R0;
        	// Entries are 598 bytes apart: R0 = 2 gives offset 1196, so the halfword comes from
        	// 0x021a1dd8 + 1196 = 0x021a2284. The unsigned product wraps for large R0.
        	uint product = ctx.R2 * ctx.R3;
        	ctx.R3 = product;
        	Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020737d8);
        	ctx.R0 = 0x021a1dd8;
        	// R2 becomes 598 + 69 = 667, the value subtracted from the loaded halfword.
        	ctx.R2 += 69;
        	ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R3);
        	// R1 = 1 is the result kept when the distance falls outside the table.
        	ctx.R1 = 1;
        	ctx.R0 -= ctx.R2;
            uint delta = ctx.R0;
            uint limit = 4;
            // Z and C follow an ARM compare of delta with 4, so the branch below is taken only for
            // delta above 4 unsigned. A halfword of 667 gives delta 0 and uses the table, while
            // 600 wraps to 0xFFFFFFBD and keeps the result 1.
            uint diff = delta - limit;
            ctx.Z = diff == 0;
        	ctx.C = (delta >= limit);
            if (ctx.C && !ctx.Z)
            {
            	Scheduler.Cycles += CPUTiming.JumpCycles(0x020737d0, true);
                goto L_020737d0;
            }
    		Scheduler.Cycles += CPUTiming.FetchCycles(0x020737a0, 6, true);
            // Reads the table byte at 0x020737b8 + delta, so deltas 0 to 4 index five bytes. The
            // target is 0x020737ba plus that byte, which the shift pair leaves unchanged because
            // Read8 yields 0 to 255.
            ctx.R0 += 0x020737b2;
            ctx.R0 = Memory.Read8(ctx.R0 + 6);
            ctx.R0 <<= 16;
            ctx.R0 = (uint)((int)(ctx.R0) >> 16);
            uint switchTarget = 0x020737ba + ctx.R0;
        	Scheduler.Cycles += CPUTiming.JumpCycles(switchTarget, true);
            // Bit 0 is dropped before matching, so a byte of 4 or 5 lands on 0x020737be (result 2)
            // and a byte of 20 lands on 0x020737ce (result 6). Any other target raises SwitchError
            // with the address of the table dispatch.
            switch (switchTarget & ~1u)
            {
                case 0x020737be: goto L_020737be;
                case 0x020737c2: goto L_020737c2;
                case 0x020737c6: goto L_020737c6;
                case 0x020737ca: goto L_020737ca;
                case 0x020737ce: goto L_020737ce;
                default: throw Recomp.SwitchError("FUN_02073798", 0x020737b6, switchTarget);
            }
        // Each case loads its result into R1 and joins the shared exit; the last case falls
        // through to it without a jump charge.
        L_020737be:
        	Scheduler.Cycles += CPUTiming.FetchCycles(0x020737a0, 1, true) + CPUTiming.FetchCycles(0x020737c0, 1, true);
        	ctx.R1 = 2;
        	Scheduler.Cycles += CPUTiming.JumpCycles(0x020737d0, true);
            goto L_020737d0;
        L_020737c2:
        	Scheduler.Cycles += CPUTiming.FetchCycles(0x020737c0, 2, true);
        	ctx.R1 = 3;
        	Scheduler.Cycles += CPUTiming.JumpCycles(0x020737d0, true);
            goto L_020737d0;
        L_020737c6:
        	Scheduler.Cycles += CPUTiming.FetchCycles(0x020737c0, 2, true);
        	ctx.R1 = 4;
        	Scheduler.Cycles += CPUTiming.JumpCycles(0x020737d0, true);
            goto L_020737d0;
        L_020737ca:
        	Scheduler.Cycles += CPUTiming.FetchCycles(0x020737c0, 2, true);
        	ctx.R1 = 5;
        	Scheduler.Cycles += CPUTiming.JumpCycles(0x020737d0, true);
            goto L_020737d0;
        L_020737ce:
        	Scheduler.Cycles += CPUTiming.FetchCycles(0x020737c0, 1, true);
        	ctx.R1 = 6;
        // Shared exit, reached from every case and from the out-of-range branch; it copies R1 into
        // R0 and returns through R14.
        L_020737d0:
        	do
            {
	        	Scheduler.Cycles += CPUTiming.FetchCycles(0x020737c0, 2, true);
                uint value = ctx.R1;
                uint addend = 0;
                uint sum = value + addend;
                // Flags follow an add of zero: N comes from bit 31 and Z is set when R1 is 0,
                // while C and V come out false.
                ctx.N = (int)(sum) < 0;
                ctx.Z = (sum == 0);
				ctx.C = (sum < value);
                ctx.V = (int)(((value ^ sum) & (addend ^ sum))) < 0;
                ctx.R0 = sum;
                // R14 is not written in this method, so on a normal run this equals the entry LR
                // and the method simply returns.
                uint returnTarget = ctx.R14;
        		Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
                if ((returnTarget & ~1u) == lr_pc) goto L_020737d4;
                switch (returnTarget & ~1u)
                {
                    case 0x020737be: goto L_020737be;
                    case 0x020737c2: goto L_020737c2;
                    case 0x020737c6: goto L_020737c6;
                    case 0x020737ca: goto L_020737ca;
                    case 0x020737ce: goto L_020737ce;
                    case 0x020737d0: goto L_020737d0;
                    default:
                        // Addresses from 0x0207379a up to 0x020737db lie inside this routine but
                        // match no label, so they raise JumpError. Addresses outside go through
                        // IndirectJump, after which TailJump gets the saved R14 and the entry LR.
                        if ((returnTarget & ~1u) - 0x0207379au < 0x42u) throw Recomp.JumpError("FUN_02073798", 0x020737d2, returnTarget);
                        uint savedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, returnTarget);
                        Recomp.TailJump(ctx, savedLr, lr_pc);
                        goto L_020737d4;
                }
            } while (true);
        // Sets CPSR bit 5, the Thumb state bit, from bit 0 of R14, so an odd return address
        // continues in Thumb state.
        L_020737d4:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Takes an index in R0 and keeps R3 and the return address in an 8-byte stack frame. Every
        /// exit pops R3 and returns to the stacked address, because the calls below overwrite R14.
        /// </summary>
        public static void FUN_020737DC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020737dc);
            uint lr_pc = ctx.R14 & ~1u;
            // Resume labels include the point just after each FUN_02086B18 call, so a resumed run
            // picks up with that call's result in R0.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020737f8)) goto L_020737f8;
                if (Recomp.TakePendingResume(0x020737fc)) goto L_020737fc;
                if (Recomp.TakePendingResume(0x02073800)) goto L_02073800;
                if (Recomp.TakePendingResume(0x02073808)) goto L_02073808;
                if (Recomp.TakePendingResume(0x0207380e)) goto L_0207380e;
                if (Recomp.TakePendingResume(0x02073816)) goto L_02073816;
                if (Recomp.TakePendingResume(0x0207381c)) goto L_0207381c;
                if (Recomp.TakePendingResume(0x02073824)) goto L_02073824;
                if (Recomp.TakePendingResume(0x0207382a)) goto L_0207382a;
                if (Recomp.TakePendingResume(0x02073832)) goto L_02073832;
                if (Recomp.TakePendingResume(0x02073836)) goto L_02073836;
            }
        	Scheduler.Cycles += CPUTiming.FetchCycles(0x020737c0, 2, true) + CPUTiming.FetchCycles(0x020737e0, 1, true);
            Recomp.NoteBlock(ctx, 0x020737dc);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020737dc);
            uint sp = ctx.R13;
            uint pushAddr = sp - 8;
            // R3 goes to SP − 8 and the return address to SP − 4, the same order in which every
            // pop below reads them back.
            Memory.Write32(pushAddr, ctx.R3);
            Memory.Write32(pushAddr + 4, ctx.R14);
            // The two pushed words are accessed in sequence, so the amount from SequentialSaving
            // is taken off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
            ctx.R13 = sp - 8;
            uint index = ctx.R0;
            uint bound = 9;
            uint cmpResult = index - bound;
            ctx.N = (int)(cmpResult) < 0;
            ctx.Z = (cmpResult == 0);
			ctx.C = (index >= bound);
            ctx.V = (int)(((index ^ bound) & (index ^ cmpResult))) < 0;
            // Flags follow an ARM compare of R0 with 9, and the early exit is taken only for R0
            // above 9 unsigned. It returns the index unchanged, so R0 = 12 comes back as 12, while
            // R0 = 9 still uses the table.
            if (ctx.C && !ctx.Z)
            {
            	Scheduler.Cycles += CPUTiming.JumpCycles(0x02073836, true);
                goto L_02073836;
            }
    		Scheduler.Cycles += CPUTiming.FetchCycles(0x020737e0, 6, true);
            uint value = ctx.R0;
            uint addend = 0;
            uint sum = value + addend;
            ctx.V = (int)(((value ^ sum) & (addend ^ sum))) < 0;
            ctx.R1 = sum;
            ctx.R1 += 0x020737e8;
            // Reads the table byte at 0x020737ee + R0, which covers indexes 0 to 9. The target is
            // 0x020737f0 plus that byte.
            ctx.R1 = Memory.Read8(ctx.R1 + 6);
            ctx.R1 <<= 16;
            uint tableOffset = (uint)((int)(ctx.R1) >> 16);
            ctx.N = (int)(tableOffset) < 0;
			ctx.Z = (tableOffset == 0);
			ctx.C = ((ctx.R1 & 0x8000) != 0);
            ctx.R1 = tableOffset;
            uint switchTarget = 0x020737f0 + ctx.R1;
        	Scheduler.Cycles += CPUTiming.JumpCycles(switchTarget, true);
            // A byte of 8 selects 0x020737f8 and returns 2, and a byte of 70 selects 0x02073836
            // and returns the index. A target matching none of the seven labels raises
            // SwitchError.
            switch (switchTarget & ~1u)
            {
                case 0x020737f8: goto L_020737f8;
                case 0x020737fc: goto L_020737fc;
                case 0x02073800: goto L_02073800;
                case 0x0207380e: goto L_0207380e;
                case 0x0207381c: goto L_0207381c;
                case 0x0207382a: goto L_0207382a;
                case 0x02073836: goto L_02073836;
                default: throw Recomp.SwitchError("FUN_020737DC", 0x020737ec, switchTarget);
            }
        // Returns the constant 2: sets N and Z from it, pops R3 and the saved return address, and
        // frees the 8-byte frame.
        L_020737f8:
        	Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020737e0, 2, true);
            uint twoResult = 2;
            ctx.N = (int)(twoResult) < 0;
            ctx.Z = (twoResult == 0);
            ctx.R0 = twoResult;
            uint twoSp = ctx.R13;
            uint twoPopAddr = twoSp + 0;
            ctx.R3 = Memory.Read32(twoPopAddr + 0);
            uint twoReturn = Memory.Read32(twoPopAddr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(twoPopAddr, 2, false);
            ctx.R13 = twoSp + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(twoReturn, (twoReturn & 1u) != 0u);
            // Only a popped address that differs from the entry LR is dispatched. A label in this
            // method is re-entered, and an address from 0x020737de up to 0x02073847 that matches
            // no label raises JumpError. Any other address goes through IndirectJump and TailJump.
            if ((twoReturn & ~1u) != lr_pc)
            {
                switch (twoReturn & ~1u)
                {
                    case 0x020737f8: goto L_020737f8;
                    case 0x020737fc: goto L_020737fc;
                    case 0x02073800: goto L_02073800;
                    case 0x0207380e: goto L_0207380e;
                    case 0x0207381c: goto L_0207381c;
                    case 0x0207382a: goto L_0207382a;
                    case 0x02073836: goto L_02073836;
                    default:
                        if ((twoReturn & ~1u) - 0x020737deu < 0x6Au) throw Recomp.JumpError("FUN_020737DC", 0x020737fa, twoReturn);
                        uint twoSavedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, twoReturn);
                        Recomp.TailJump(ctx, twoSavedLr, lr_pc);
                        break;
                }
            }
            // The Thumb bit follows bit 0 of the popped address rather than of R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((twoReturn & 1u) << 5), 0xFF);
            return;
        // Returns 0 with Z set, using the same pop and dispatch as the case above.
        L_020737fc:
        	Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020737e0, 2, true);
            uint zeroResult = 0;
            ctx.N = (int)(zeroResult) < 0;
            ctx.Z = (zeroResult == 0);
            ctx.R0 = zeroResult;
            uint zeroSp = ctx.R13;
            uint zeroPopAddr = zeroSp + 0;
            ctx.R3 = Memory.Read32(zeroPopAddr + 0);
            uint zeroReturn = Memory.Read32(zeroPopAddr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(zeroPopAddr, 2, false);
            ctx.R13 = zeroSp + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(zeroReturn, (zeroReturn & 1u) != 0u);
            if ((zeroReturn & ~1u) != lr_pc)
            {
                switch (zeroReturn & ~1u)
                {
                    case 0x020737f8: goto L_020737f8;
                    case 0x020737fc: goto L_020737fc;
                    case 0x02073800: goto L_02073800;
                    case 0x0207380e: goto L_0207380e;
                    case 0x0207381c: goto L_0207381c;
                    case 0x0207382a: goto L_0207382a;
                    case 0x02073836: goto L_02073836;
                    default:
                        if ((zeroReturn & ~1u) - 0x020737deu < 0x6Au) throw Recomp.JumpError("FUN_020737DC", 0x020737fe, zeroReturn);
                        uint zeroSavedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, zeroReturn);
                        Recomp.TailJump(ctx, zeroSavedLr, lr_pc);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((zeroReturn & 1u) << 5), 0xFF);
            return;
        // Calls FUN_02086B18 with R0 = 0x020e5a58 and R1 = 4, then returns the low byte of its
        // result.
        L_02073800:
        	Scheduler.Cycles += CPUTiming.FetchCycles(0x02073800, 4, true);
        	Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02073838);
            ctx.R0 = 0x020e5a58;
            uint firstArg = 4;
            ctx.N = (int)(firstArg) < 0;
            ctx.Z = (firstArg == 0);
            ctx.R1 = firstArg;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02086b18, true);
            // R14 gets the next label's address with bit 0 set, so the callee returns in Thumb
            // state. PushActiveCall records that site for the duration of the call.
            ctx.R14 = 0x02073809;
            Recomp.PushActiveCall(0x02073808);
            Funcs.FUN_02086B18(ctx);
            Recomp.PopActiveCall();
            // During an unwind the method returns here at once, with its frame still on the stack,
            // unless TryResumeAt accepts this point; otherwise execution goes on to the label
            // below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02073808)) return;
        L_02073808:
        	Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02073800, 3, true);
            // Shifting left and then right by 24 keeps only the low byte, so a result of 0x1234
            // returns 0x34. N therefore stays clear, and Z is set only for a zero byte.
            ctx.R0 <<= 24;
            uint firstResult = ctx.R0 >> 24;
            ctx.N = (int)(firstResult) < 0;
            ctx.Z = (firstResult == 0);
            ctx.C = ((ctx.R0 & 0x800000) != 0);
            ctx.R0 = firstResult;
            uint firstSp = ctx.R13;
            uint firstPopAddr = firstSp + 0;
            ctx.R3 = Memory.Read32(firstPopAddr + 0);
            uint firstReturn = Memory.Read32(firstPopAddr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(firstPopAddr, 2, false);
            ctx.R13 = firstSp + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(firstReturn, (firstReturn & 1u) != 0u);
            if ((firstReturn & ~1u) != lr_pc)
            {
                switch (firstReturn & ~1u)
                {
                    case 0x020737f8: goto L_020737f8;
                    case 0x020737fc: goto L_020737fc;
                    case 0x02073800: goto L_02073800;
                    case 0x0207380e: goto L_0207380e;
                    case 0x0207381c: goto L_0207381c;
                    case 0x0207382a: goto L_0207382a;
                    case 0x02073836: goto L_02073836;
                    default:
                        // Same range test as the other exits, since all of them share one label
                        // set and one code span.
                        if ((firstReturn & ~1u) - 0x020737deu < 0x6Au) throw Recomp.JumpError("FUN_020737DC", 0x0207380c, firstReturn);
                        uint firstSavedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, firstReturn);
                        Recomp.TailJump(ctx, firstSavedLr, lr_pc);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((firstReturn & 1u) << 5), 0xFF);
            return;
        // Same call and byte result as the previous case, with R0 = 0x020e5a40.
        L_0207380e:
        	Scheduler.Cycles += CPUTiming.FetchCycles(0x02073800, 4, true);
        	Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207383c);
            ctx.R0 = 0x020e5a40;
            uint secondArg = 4;
            ctx.N = (int)(secondArg) < 0;
            ctx.Z = (secondArg == 0);
            ctx.R1 = secondArg;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02086b18, true);
            ctx.R14 = 0x02073817;
            Recomp.PushActiveCall(0x02073816);
            Funcs.FUN_02086B18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02073816)) return;
        L_02073816:
        	Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02073800, 3, true);
            ctx.R0 <<= 24;
            uint secondResult = ctx.R0 >> 24;
            ctx.N = (int)(secondResult) < 0;
            ctx.Z = (secondResult == 0);
            ctx.C = ((ctx.R0 & 0x800000) != 0);
            ctx.R0 = secondResult;
            uint secondSp = ctx.R13;
            uint secondPopAddr = secondSp + 0;
            ctx.R3 = Memory.Read32(secondPopAddr + 0);
            uint secondReturn = Memory.Read32(secondPopAddr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(secondPopAddr, 2, false);
            ctx.R13 = secondSp + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(secondReturn, (secondReturn & 1u) != 0u);
            if ((secondReturn & ~1u) != lr_pc)
            {
                switch (secondReturn & ~1u)
                {
                    case 0x020737f8: goto L_020737f8;
                    case 0x020737fc: goto L_020737fc;
                    case 0x02073800: goto L_02073800;
                    case 0x0207380e: goto L_0207380e;
                    case 0x0207381c: goto L_0207381c;
                    case 0x0207382a: goto L_0207382a;
                    case 0x02073836: goto L_02073836;
                    default:
                        if ((secondReturn & ~1u) - 0x020737deu < 0x6Au) throw Recomp.JumpError("FUN_020737DC", 0x0207381a, secondReturn);
                        uint secondSavedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, secondReturn);
                        Recomp.TailJump(ctx, secondSavedLr, lr_pc);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((secondReturn & 1u) << 5), 0xFF);
            return;
        // Same call again with R0 = 0x020e5a38; its fetch cost spans two instruction groups.
        L_0207381c:
        	Scheduler.Cycles += CPUTiming.FetchCycles(0x02073800, 2, true) + CPUTiming.FetchCycles(0x02073820, 2, true);
        	Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02073840);
            ctx.R0 = 0x020e5a38;
            uint thirdArg = 4;
            ctx.N = (int)(thirdArg) < 0;
            ctx.Z = (thirdArg == 0);
            ctx.R1 = thirdArg;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02086b18, true);
            ctx.R14 = 0x02073825;
            Recomp.PushActiveCall(0x02073824);
            Funcs.FUN_02086B18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02073824)) return;
        L_02073824:
        	Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02073820, 3, true);
            ctx.R0 <<= 24;
            uint thirdResult = ctx.R0 >> 24;
            ctx.N = (int)(thirdResult) < 0;
            ctx.Z = (thirdResult == 0);
            ctx.C = ((ctx.R0 & 0x800000) != 0);
            ctx.R0 = thirdResult;
            uint thirdSp = ctx.R13;
            uint thirdPopAddr = thirdSp + 0;
            ctx.R3 = Memory.Read32(thirdPopAddr + 0);
            uint thirdReturn = Memory.Read32(thirdPopAddr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(thirdPopAddr, 2, false);
            ctx.R13 = thirdSp + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(thirdReturn, (thirdReturn & 1u) != 0u);
            if ((thirdReturn & ~1u) != lr_pc)
            {
                switch (thirdReturn & ~1u)
                {
                    case 0x020737f8: goto L_020737f8;
                    case 0x020737fc: goto L_020737fc;
                    case 0x02073800: goto L_02073800;
                    case 0x0207380e: goto L_0207380e;
                    case 0x0207381c: goto L_0207381c;
                    case 0x0207382a: goto L_0207382a;
                    case 0x02073836: goto L_02073836;
                    default:
                        if ((thirdReturn & ~1u) - 0x020737deu < 0x6Au) throw Recomp.JumpError("FUN_020737DC", 0x02073828, thirdReturn);
                        uint thirdSavedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, thirdReturn);
                        Recomp.TailJump(ctx, thirdSavedLr, lr_pc);
                        break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((thirdReturn & 1u) << 5), 0xFF);
            return;
        // Fourth call case, with R0 = 0x020e5a50. Unlike the other three it has no pop of its own
        // and falls through into the shared exit.
        L_0207382a:
        	Scheduler.Cycles += CPUTiming.FetchCycles(0x02073820, 4, true);
        	Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02073844);
            ctx.R0 = 0x020e5a50;
            uint fourthArg = 4;
            ctx.N = (int)(fourthArg) < 0;
            ctx.Z = (fourthArg == 0);
            ctx.R1 = fourthArg;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02086b18, true);
            ctx.R14 = 0x02073833;
            Recomp.PushActiveCall(0x02073832);
            Funcs.FUN_02086B18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02073832)) return;
        L_02073832:
        	Scheduler.Cycles += CPUTiming.FetchCycles(0x02073820, 2, true);
            ctx.R0 <<= 24;
            uint fourthResult = ctx.R0 >> 24;
            ctx.N = (int)(fourthResult) < 0;
            ctx.Z = (fourthResult == 0);
            ctx.C = ((ctx.R0 & 0x800000) != 0);
            ctx.R0 = fourthResult;
        // Shared exit, reached from the fall-through above, from a table target of 0x02073836 and
        // from indexes above 9. It leaves R0 as it stands.
        L_02073836:
        	uint exitReturn;
        	do
            {
	        	Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02073820, 1, true);
                uint exitSp = ctx.R13;
                uint exitPopAddr = exitSp + 0;
                ctx.R3 = Memory.Read32(exitPopAddr + 0);
                exitReturn = Memory.Read32(exitPopAddr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(exitPopAddr, 2, false);
                ctx.R13 = exitSp + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(exitReturn, (exitReturn & 1u) != 0u);
                // A popped address equal to the entry LR ends the method; other addresses are
                // dispatched as in the earlier exits.
                if ((exitReturn & ~1u) == lr_pc) goto L_02073838;
                switch (exitReturn & ~1u)
                {
                    case 0x020737f8: goto L_020737f8;
                    case 0x020737fc: goto L_020737fc;
                    case 0x02073800: goto L_02073800;
                    case 0x0207380e: goto L_0207380e;
                    case 0x0207381c: goto L_0207381c;
                    case 0x0207382a: goto L_0207382a;
                    case 0x02073836: goto L_02073836;
                    default:
                        if ((exitReturn & ~1u) - 0x020737deu < 0x6Au) throw Recomp.JumpError("FUN_020737DC", 0x02073836, exitReturn);
                        uint exitSavedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, exitReturn);
                        Recomp.TailJump(ctx, exitSavedLr, lr_pc);
                        goto L_02073838;
                }
            } while (true);
        // Thumb state follows bit 0 of the return address popped from the frame.
        L_02073838:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((exitReturn & 1u) << 5), 0xFF);
        }
    }
}
