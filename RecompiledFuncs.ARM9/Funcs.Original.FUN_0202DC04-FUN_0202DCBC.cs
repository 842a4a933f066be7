/*
 * Three Thumb routines that build a list node and link it into a shared doubly linked list. Each
 * runs against the registers in ctx and the emulated Memory, and charges its cycles to Scheduler.
 * FUN_0202DC04 saves R3-R5 and LR, then has FUN_0202DC6C initialise the object at R0 and append it
 * to the list kept in the block at 0x02132378. It then overwrites the object's first word, calls
 * FUN_0202E19C, lowers the word at +0x14 by 4 and picks one of two calls from bits 4-7 of the word
 * at +0x18. FUN_0202DC6C first calls FUN_0202DCBC, which unlinks a node from the list its +4 word
 * names and clears its link words. Every method can be re-entered partway through via
 * pending-resume labels, and each ends by matching the return address against the caller's.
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
        /// On entry R0 is the object to set up, R1 ends up at +0x10, R3 ends up at +0x14, and R2 is
        /// kept in R4 for the call chosen from +0x18. The object pointer comes back in R0.
        /// </summary>
        public static void FUN_0202DC04(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202dc04u);
            // Caller's return address with the Thumb bit masked off. The epilogue compares the
            // popped PC against it to decide whether this is an ordinary return.
            uint returnAddress = ctx.R14 & ~1u;
            // When a resume is pending, each resumable address is offered to TakePendingResume in
            // turn. The first one claimed jumps to its label, so the body carries on after the
            // call where it was suspended.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202dc10u)) goto resume_0x0202dc10;
                if (Recomp.TakePendingResume(0x0202dc20u)) goto resume_0x0202dc20;
                if (Recomp.TakePendingResume(0x0202dc38u)) goto resume_0x0202dc38;
                if (Recomp.TakePendingResume(0x0202dc40u)) goto resume_0x0202dc40;
                if (Recomp.TakePendingResume(0x0202dc44u)) goto resume_0x0202dc44;
                if (Recomp.TakePendingResume(0x0202dc52u)) goto resume_0x0202dc52;
                if (Recomp.TakePendingResume(0x0202dc54u)) goto resume_0x0202dc54;
                if (Recomp.TakePendingResume(0x0202dc62u)) goto resume_0x0202dc62;
            }
            // Fetch cycles for the entry block are charged before it runs, and any scheduler
            // events that have come due are serviced at this point.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dc00u, 6, true);
            Recomp.NoteBlock(ctx, 0x0202dc04u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202dc04u);
            // Push R3, R4, R5 and LR as four words below SP, lowest address first, in the same
            // order the epilogue pops them. SequentialSaving credits back cycles for the
            // sequential stores.
            uint v3 = ctx.R13;
            uint v101 = v3 - (uint)0x10;
            Memory.Write32(v101, ctx.R3);
            Memory.Write32(v101 + (uint)0x4, ctx.R4);
            Memory.Write32(v101 + (uint)0x8, ctx.R5);
            Memory.Write32(v101 + (uint)0xc, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v101, 4, true);
            ctx.R13 = v3 - (uint)0x10;
            // Argument shuffle: R4 keeps the caller's R2 for the later type-specific call, and R2
            // takes R3 so FUN_0202DC6C stores it at +0x14.
            ctx.R4 = ctx.R2;
            ctx.R2 = ctx.R3;
            uint v2 = ctx.R0;
            uint v106 = (uint)0x0;
            // Copies R0 into R5 with flags set as an add of zero. Only N and Z depend on the
            // value; C and V always come out clear.
            uint lhs104 = v2 + v106;
            {
                ctx.N = (int)lhs104 < 0;
                ctx.Z = lhs104 == 0;
                ctx.C = lhs104 < v2;
                ctx.V = (int)((v2 ^ lhs104) & (v106 ^ lhs104)) < 0;
            }
            ctx.R5 = lhs104;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dc6cu, true);
            // The link register gets the return address with bit 0 set so the callee returns in
            // Thumb state. The Push/PopActiveCall pair records this call site for unwinding.
            ctx.R14 = 0x0202dc11u;
            Recomp.PushActiveCall(0x0202dc10u);
            Funcs.FUN_0202DC6C(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way and this call site cannot be resumed, the method returns
            // at once so the unwind carries on outward.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202dc10u)) return;
        resume_0x0202dc10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dc00u, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202dc68u);
            // Store 0x020fafec as the object's first word, replacing the 0x020fafd8 that
            // FUN_0202DC6C wrote there.
            ctx.R0 = 0x020fafecu;
            ctx.R1 = ctx.R5;
            Memory.Write32(ctx.R5, ctx.R0);
            // Arguments for FUN_0202E19C: R0 is the word at +0x10 (the caller's R1), R1 is the
            // address of the object's +0x18 field, and R2 is 4.
            ctx.R0 = Loads.Word(ctx.R5 + (uint)0x10);
            uint v127 = ctx.R1;
            uint v131 = (uint)0x18;
            uint lhs130 = v127 + v131;
            {
                ctx.C = lhs130 < v127;
                ctx.V = (int)((v127 ^ lhs130) & (v131 ^ lhs130)) < 0;
            }
            ctx.R1 = lhs130;
            uint v134 = (uint)0x4;
            {
                ctx.N = (int)v134 < 0;
                ctx.Z = v134 == 0;
            }
            ctx.R2 = v134;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e19cu, true);
            ctx.R14 = 0x0202dc21u;
            Recomp.PushActiveCall(0x0202dc20u);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202dc20u)) return;
        resume_0x0202dc20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dc20u, 8, true);
            // Lower the +0x14 word, which holds the caller's R3, by 4. R1 picks up the +0x18 word
            // for the dispatch below.
            ctx.R0 = Loads.Word(ctx.R5 + (uint)0x14);
            ctx.R1 = Loads.Word(ctx.R5 + (uint)0x18);
            ctx.R0 = ctx.R0 - (uint)0x4;
            Memory.Write32(ctx.R5 + (uint)0x14, ctx.R0);
            // Masking with 0xf0 leaves only bits 4-7, so R0 is a multiple of 0x10 from 0 to 0xf0.
            // For example, a +0x18 word of 0x1234 gives 0x30.
            ctx.R0 = (uint)0xf0;
            ctx.R0 = ctx.R0 & ctx.R1;
            uint v11292 = ctx.R0;
            uint v11296 = (uint)0x20;
            uint lhs11295 = v11292 - v11296;
            {
                ctx.N = (int)lhs11295 < 0;
                ctx.Z = lhs11295 == 0;
                ctx.V = (int)((v11292 ^ v11296) & (v11292 ^ lhs11295)) < 0;
            }
            // Signed greater than 0x20: go on to test against 0x30.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dc38u, true);
                goto resume_0x0202dc38;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dc20u, 1, true);
            // Only reached when R0 is at most 0x20, so N == V here can only mean exactly 0x20,
            // which makes no call and goes to the epilogue.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dc62u, true);
                goto resume_0x0202dc62;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dc20u, 2, true);
            // Below 0x20, only 0x10 leads to a call; 0x00 goes straight to the epilogue.
            uint v11308 = ctx.R0 - (uint)0x10;
            {
                ctx.Z = v11308 == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dc54u, true);
                goto resume_0x0202dc54;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dc20u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dc62u, true);
                goto resume_0x0202dc62;
            }
        resume_0x0202dc38:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dc20u, 2, true);
            // R0 is above 0x20 here. Exactly 0x30 goes to the FUN_020051FC call; anything larger
            // goes to the epilogue.
            uint v11312 = ctx.R0;
            uint v11316 = (uint)0x30;
            uint lhs11315 = v11312 - v11316;
            {
                ctx.N = (int)lhs11315 < 0;
                ctx.Z = lhs11315 == 0;
                ctx.V = (int)((v11312 ^ v11316) & (v11312 ^ lhs11315)) < 0;
            }
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dc40u, true);
                goto resume_0x0202dc40;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dc20u, 1, true);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dc44u, true);
                goto resume_0x0202dc44;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dc20u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dc62u, true);
            goto resume_0x0202dc62;
        // Block for values above 0x30: it only costs fetch and jump cycles before reaching the
        // epilogue.
        resume_0x0202dc40:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dc40u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dc62u, true);
            goto resume_0x0202dc62;
        // Value 0x30: call FUN_020051FC with R0 set to the object plus 0x1c, R1 set to the
        // caller's original R2, and R2 set to the object plus 0x18.
        resume_0x0202dc44:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dc40u, 7, true);
            ctx.R0 = ctx.R5;
            ctx.R2 = ctx.R5;
            ctx.R0 = ctx.R0 + (uint)0x1c;
            ctx.R1 = ctx.R4;
            uint v11320 = ctx.R2;
            uint v11324 = (uint)0x18;
            uint lhs11323 = v11320 + v11324;
            {
                ctx.N = (int)lhs11323 < 0;
                ctx.Z = lhs11323 == 0;
                ctx.C = lhs11323 < v11320;
                ctx.V = (int)((v11320 ^ lhs11323) & (v11324 ^ lhs11323)) < 0;
            }
            ctx.R2 = lhs11323;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020051fcu, true);
            ctx.R14 = 0x0202dc53u;
            Recomp.PushActiveCall(0x0202dc52u);
            Funcs.FUN_020051FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202dc52u)) return;
        resume_0x0202dc52:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dc40u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dc62u, true);
            goto resume_0x0202dc62;
        // Value 0x10: same three arguments as the 0x30 case, but calls FUN_02005210. After it
        // returns, control falls straight into the epilogue.
        resume_0x0202dc54:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dc40u, 6, true) + CPUTiming.FetchCycles(0x0202dc60u, 1, true);
            ctx.R0 = ctx.R5;
            ctx.R2 = ctx.R5;
            ctx.R0 = ctx.R0 + (uint)0x1c;
            ctx.R1 = ctx.R4;
            uint v11328 = ctx.R2;
            uint v11332 = (uint)0x18;
            uint lhs11331 = v11328 + v11332;
            {
                ctx.N = (int)lhs11331 < 0;
                ctx.Z = lhs11331 == 0;
                ctx.C = lhs11331 < v11328;
                ctx.V = (int)((v11328 ^ lhs11331) & (v11332 ^ lhs11331)) < 0;
            }
            ctx.R2 = lhs11331;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005210u, true);
            ctx.R14 = 0x0202dc63u;
            Recomp.PushActiveCall(0x0202dc62u);
            Funcs.FUN_02005210(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202dc62u)) return;
            uint v11344;
        // Epilogue: return the object in R0, pop R3-R5, take the saved LR into v11344 and restore
        // SP. A popped address equal to the caller's ends the method. One that names a label here
        // resumes there, and the loop runs again when it names this epilogue itself.
        resume_0x0202dc62:
            do
            {
                Scheduler.Cycles += 1U + CPUTiming.FetchCycles(0x0202dc60u, 2, true);
                uint v11336 = ctx.R5;
                uint v11340 = (uint)0x0;
                uint lhs11339 = v11336 + v11340;
                {
                    ctx.N = (int)lhs11339 < 0;
                    ctx.Z = lhs11339 == 0;
                    ctx.C = lhs11339 < v11336;
                    ctx.V = (int)((v11336 ^ lhs11339) & (v11340 ^ lhs11339)) < 0;
                }
                ctx.R0 = lhs11339;
                uint v11342 = ctx.R13;
                uint v11343 = v11342;
                ctx.R3 = Memory.Read32(v11343);
                ctx.R4 = Memory.Read32(v11343 + (uint)0x4);
                ctx.R5 = Memory.Read32(v11343 + (uint)0x8);
                v11344 = Memory.Read32(v11343 + (uint)0xc);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(v11343, 4, false);
                ctx.R13 = v11342 + (uint)0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(v11344, (v11344 & 1u) != 0);
                if ((v11344 & ~1u) == returnAddress) goto return_0x0202dc04u;
                switch (v11344 & ~1u)
                {
                    case 0x0202dc38u: goto resume_0x0202dc38;
                    case 0x0202dc40u: goto resume_0x0202dc40;
                    case 0x0202dc44u: goto resume_0x0202dc44;
                    case 0x0202dc54u: goto resume_0x0202dc54;
                }
            }
            while ((v11344 & ~1u) == 0x0202dc62u);
            // Any other address inside the body, from 0x0202dc06 up to 0x0202dc6b, has no label to
            // land on and raises JumpError. Addresses outside that range go to IndirectJump and
            // then TailJump.
            if ((v11344 & ~1u) - (uint)0x0202dc06u < (uint)0x66u) throw Recomp.JumpError("FUN_0202DC04", 0x0202dc64u, v11344);
            uint v11345 = ctx.R14;
            Recomp.IndirectJump(ctx, v11344);
            Recomp.TailJump(ctx, v11345, returnAddress);
        return_0x0202dc04u:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (v11344 & 1u) << 5, 0xFF);
            return;
        }

        /// <summary>
        /// Initialises the object at R0 as a node and appends it to the list held in the block at
        /// 0x02132378, then returns the node in R0. Node layout: +0 a fixed word, +4 owner, +8
        /// previous node, +0xc next node, +0x10 taken from R1, +0x14 taken from R2.
        /// </summary>
        public static void FUN_0202DC6C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202dc6cu);
            uint returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202dc84u)) goto resume_0x0202dc84;
                if (Recomp.TakePendingResume(0x0202dc9cu)) goto resume_0x0202dc9c;
                if (Recomp.TakePendingResume(0x0202dca4u)) goto resume_0x0202dca4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dc60u, 10, true) + CPUTiming.FetchCycles(0x0202dc80u, 2, true);
            Recomp.NoteBlock(ctx, 0x0202dc6cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202dc6cu);
            // Same four-word push of R3, R4, R5 and LR as the other callers, undone by the
            // epilogue below.
            uint v3 = ctx.R13;
            uint v345 = v3 - (uint)0x10;
            Memory.Write32(v345, ctx.R3);
            Memory.Write32(v345 + (uint)0x4, ctx.R4);
            Memory.Write32(v345 + (uint)0x8, ctx.R5);
            Memory.Write32(v345 + (uint)0xc, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v345, 4, true);
            ctx.R13 = v3 - (uint)0x10;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202dcb0u);
            // R3 holds the word stored at +0. R5 keeps the node throughout, and R4 = 0 is reused
            // as the null link value.
            ctx.R3 = 0x020fafd8u;
            uint v1 = ctx.R0;
            uint v350 = (uint)0x0;
            uint lhs348 = v1 + v350;
            {
                ctx.C = lhs348 < v1;
                ctx.V = (int)((v1 ^ lhs348) & (v350 ^ lhs348)) < 0;
            }
            ctx.R5 = lhs348;
            uint v353 = (uint)0x0;
            {
                ctx.N = (int)v353 < 0;
                ctx.Z = v353 == 0;
            }
            ctx.R4 = v353;
            // Owner, next and previous are cleared before calling FUN_0202DCBC. With the owner
            // word now zero, that call takes its early exit and leaves the links as they are.
            Memory.Write32(ctx.R5 + (uint)0x4, ctx.R4);
            Memory.Write32(ctx.R5 + (uint)0xc, ctx.R4);
            Memory.Write32(ctx.R5 + (uint)0x8, ctx.R4);
            Memory.Write32(ctx.R5, ctx.R3);
            Memory.Write32(ctx.R5 + (uint)0x10, ctx.R1);
            Memory.Write32(ctx.R5 + (uint)0x14, ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dcbcu, true);
            ctx.R14 = 0x0202dc85u;
            Recomp.PushActiveCall(0x0202dc84u);
            Funcs.FUN_0202DCBC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202dc84u)) return;
        resume_0x0202dc84:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dc80u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202dcb4u);
            // Record the owner: 0x02132384 lies 0xc past the block at 0x02132378. So
            // FUN_0202DCBC's owner+4, +8 and +0xc land on the block's +0x10 (head), +0x14 (tail)
            // and +0x18 (count).
            ctx.R0 = 0x02132384u;
            Memory.Write32(ctx.R5 + (uint)0x4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202dcb8u);
            ctx.R0 = 0x02132378u;
            // Read the tail; a zero tail means the list is empty.
            ctx.R1 = Loads.Word(ctx.R0 + (uint)0x14);
            uint v464 = ctx.R1;
            {
                ctx.Z = v464 == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dc9cu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dc80u, 6, true);
                // Non-empty list: the old tail's next becomes this node, the node's prev becomes
                // the old tail, its next is cleared, and the block's tail becomes the node.
                Memory.Write32(ctx.R1 + (uint)0xc, ctx.R5);
                ctx.R1 = Loads.Word(ctx.R0 + (uint)0x14);
                Memory.Write32(ctx.R5 + (uint)0x8, ctx.R1);
                Memory.Write32(ctx.R5 + (uint)0xc, ctx.R4);
                Memory.Write32(ctx.R0 + (uint)0x14, ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dca4u, true);
                goto resume_0x0202dca4;
            }
        // Empty list: the node becomes both head and tail and has no neighbours.
        resume_0x0202dc9c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dc80u, 2, true) + CPUTiming.FetchCycles(0x0202dca0u, 2, true);
            Memory.Write32(ctx.R0 + (uint)0x14, ctx.R5);
            Memory.Write32(ctx.R0 + (uint)0x10, ctx.R5);
            Memory.Write32(ctx.R5 + (uint)0xc, ctx.R4);
            Memory.Write32(ctx.R5 + (uint)0x8, ctx.R4);
            uint v741;
        resume_0x0202dca4:
            do
            {
                // Both append paths join here: the count at +0x18 goes up by one and the node is
                // returned in R0. Appending to A<->B gives A<->B<->node and a count one higher.
                Scheduler.Cycles += 1U + CPUTiming.FetchCycles(0x0202dca0u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202dcb8u);
                ctx.R0 = 0x02132378u;
                ctx.R1 = Loads.Word(ctx.R0 + (uint)0x18);
                ctx.R1 = ctx.R1 + (uint)1;
                Memory.Write32(ctx.R0 + (uint)0x18, ctx.R1);
                uint v734 = ctx.R5;
                uint v737 = (uint)0x0;
                uint lhs735 = v734 + v737;
                {
                    ctx.N = (int)lhs735 < 0;
                    ctx.Z = lhs735 == 0;
                    ctx.C = lhs735 < v734;
                    ctx.V = (int)((v734 ^ lhs735) & (v737 ^ lhs735)) < 0;
                }
                ctx.R0 = lhs735;
                uint v739 = ctx.R13;
                uint v740 = v739;
                ctx.R3 = Memory.Read32(v740);
                ctx.R4 = Memory.Read32(v740 + (uint)0x4);
                ctx.R5 = Memory.Read32(v740 + (uint)0x8);
                v741 = Memory.Read32(v740 + (uint)0xc);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(v740, 4, false);
                ctx.R13 = v739 + (uint)0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(v741, (v741 & 1u) != 0);
                if ((v741 & ~1u) == returnAddress) goto return_0x0202dc6cu;
                switch (v741 & ~1u)
                {
                    case 0x0202dc9cu: goto resume_0x0202dc9c;
                }
            }
            while ((v741 & ~1u) == 0x0202dca4u);
            // Unlabelled addresses from 0x0202dc6e to 0x0202dcbb lie inside this body and raise
            // JumpError; any other address is treated as an indirect tail jump.
            if ((v741 & ~1u) - (uint)0x0202dc6eu < (uint)0x4eu) throw Recomp.JumpError("FUN_0202DC6C", 0x0202dcaeu, v741);
            uint v742 = ctx.R14;
            Recomp.IndirectJump(ctx, v741);
            Recomp.TailJump(ctx, v742, returnAddress);
        return_0x0202dc6cu:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (v741 & 1u) << 5, 0xFF);
            return;
        }

        /// <summary>
        /// Removes the node at R0 from the list its owner word names, keeping the owner's head,
        /// tail and count consistent, then zeroes the owner, prev and next words. It pushes
        /// nothing, so it returns through R14 directly and leaves R0 unchanged.
        /// </summary>
        public static void FUN_0202DCBC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202dcbcu);
            uint returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202dcd4u)) goto resume_0x0202dcd4;
                if (Recomp.TakePendingResume(0x0202dce6u)) goto resume_0x0202dce6;
                if (Recomp.TakePendingResume(0x0202dcf2u)) goto resume_0x0202dcf2;
                if (Recomp.TakePendingResume(0x0202dd04u)) goto resume_0x0202dd04;
                if (Recomp.TakePendingResume(0x0202dd0cu)) goto resume_0x0202dd0c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dca0u, 2, true) + CPUTiming.FetchCycles(0x0202dcc0u, 1, true);
            Recomp.NoteBlock(ctx, 0x0202dcbcu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202dcbcu);
            // Owner at +4. Zero means the node is not in any list, so the method skips straight to
            // the return.
            ctx.R2 = Loads.Word(ctx.R0 + (uint)0x4);
            uint lhs409 = ctx.R2;
            uint rhs409 = (uint)0x0;
            uint lhs408 = lhs409 - rhs409;
            {
                ctx.N = (int)lhs408 < 0;
                ctx.Z = lhs408 == 0;
                ctx.C = lhs409 >= rhs409;
                ctx.V = (int)((lhs409 ^ rhs409) & (lhs409 ^ lhs408)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dd0cu, true);
                goto resume_0x0202dd0c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dcc0u, 6, true);
            // Decrement the owner's count at +0xc before touching any links.
            ctx.R1 = Loads.Word(ctx.R2 + (uint)0xc);
            ctx.R1 = ctx.R1 - (uint)0x1;
            Memory.Write32(ctx.R2 + (uint)0xc, ctx.R1);
            // Previous node at +8. When it exists, its next is pointed at this node's next,
            // bypassing the node being removed.
            ctx.R2 = Loads.Word(ctx.R0 + (uint)0x8);
            uint v430 = ctx.R2;
            {
                ctx.Z = v430 == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dcd4u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dcc0u, 3, true);
                ctx.R1 = Loads.Word(ctx.R0 + (uint)0xc);
                Memory.Write32(ctx.R2 + (uint)0xc, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dce6u, true);
                goto resume_0x0202dce6;
            }
        resume_0x0202dcd4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dcc0u, 6, true) + CPUTiming.FetchCycles(0x0202dce0u, 1, true);
            // No previous node means this node was the head. The owner's head at +4 becomes this
            // node's next, and if that new head exists its prev is cleared.
            ctx.R2 = Loads.Word(ctx.R0 + (uint)0xc);
            ctx.R1 = Loads.Word(ctx.R0 + (uint)0x4);
            Memory.Write32(ctx.R1 + (uint)0x4, ctx.R2);
            ctx.R1 = Loads.Word(ctx.R0 + (uint)0x4);
            ctx.R2 = Loads.Word(ctx.R1 + (uint)0x4);
            uint v437 = ctx.R2;
            {
                ctx.Z = v437 == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dce6u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dce0u, 2, true);
                ctx.R1 = 0x0;
                Memory.Write32(ctx.R2 + (uint)0x8, ctx.R1);
            }
        resume_0x0202dce6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dce0u, 3, true);
            // Next node at +0xc. When it exists, its prev is set to this node's prev. For example,
            // removing B from A<->B<->C leaves A.next = C and C.prev = A.
            ctx.R2 = Loads.Word(ctx.R0 + (uint)0xc);
            uint v457 = ctx.R2;
            uint v459 = (uint)0x0;
            uint lhs458 = v457 - v459;
            {
                ctx.Z = lhs458 == 0;
                ctx.C = v457 >= v459;
                ctx.V = (int)((v457 ^ v459) & (v457 ^ lhs458)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dcf2u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dce0u, 3, true);
                ctx.R1 = Loads.Word(ctx.R0 + (uint)0x8);
                Memory.Write32(ctx.R2 + (uint)0x8, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dd04u, true);
                goto resume_0x0202dd04;
            }
        resume_0x0202dcf2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dce0u, 7, true);
            // No next node means this node was the tail. The owner's tail at +8 becomes this
            // node's prev, and if that exists its next is cleared, so removing B from A<->B leaves
            // A as tail with no next.
            ctx.R2 = Loads.Word(ctx.R0 + (uint)0x8);
            ctx.R1 = Loads.Word(ctx.R0 + (uint)0x4);
            Memory.Write32(ctx.R1 + (uint)0x8, ctx.R2);
            ctx.R1 = Loads.Word(ctx.R0 + (uint)0x4);
            ctx.R2 = Loads.Word(ctx.R1 + (uint)0x8);
            uint v471 = ctx.R2;
            uint v477 = (uint)0x0;
            uint lhs476 = v471 - v477;
            {
                ctx.Z = lhs476 == 0;
                ctx.C = v471 >= v477;
                ctx.V = (int)((v471 ^ v477) & (v471 ^ lhs476)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dd04u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dd00u, 2, true);
                ctx.R1 = 0x0;
                Memory.Write32(ctx.R2 + (uint)0xc, ctx.R1);
            }
        resume_0x0202dd04:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dd00u, 4, true);
            // Owner, prev and next are zeroed so the node reads as unlinked, and a second call on
            // it exits early.
            uint v493 = (uint)0x0;
            {
                ctx.N = (int)v493 < 0;
                ctx.Z = v493 == 0;
            }
            ctx.R1 = v493;
            Memory.Write32(ctx.R0 + (uint)0x4, ctx.R1);
            Memory.Write32(ctx.R0 + (uint)0x8, ctx.R1);
            Memory.Write32(ctx.R0 + (uint)0xc, ctx.R1);
            uint v506;
        // Returns through the live R14 rather than a stack slot. An address equal to the caller's
        // ends the method, and one naming a label in this method resumes there.
        resume_0x0202dd0c:
            do
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202dd00u, 1, true);
                v506 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(v506, (v506 & 1u) != 0);
                if ((v506 & ~1u) == returnAddress) goto return_0x0202dcbcu;
                switch (v506 & ~1u)
                {
                    case 0x0202dcd4u: goto resume_0x0202dcd4;
                    case 0x0202dce6u: goto resume_0x0202dce6;
                    case 0x0202dcf2u: goto resume_0x0202dcf2;
                    case 0x0202dd04u: goto resume_0x0202dd04;
                }
            }
            while ((v506 & ~1u) == 0x0202dd0cu);
            // Unlabelled addresses from 0x0202dcbe to 0x0202dd0d lie inside this body and raise
            // JumpError.
            if ((v506 & ~1u) - (uint)0x0202dcbeu < (uint)0x50u) throw Recomp.JumpError("FUN_0202DCBC", 0x0202dd0cu, v506);
            uint v507 = ctx.R14;
            Recomp.IndirectJump(ctx, v506);
            Recomp.TailJump(ctx, v507, returnAddress);
        return_0x0202dcbcu:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFF);
            return;
        }
    }
}
