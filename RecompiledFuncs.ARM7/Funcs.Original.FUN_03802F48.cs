/*
 * Runs a sequence of halfword writes and busy-wait polls on the ARM7 side, and returns a status of
 * 0, 1 or 2 in R0. FUN_03802F48 first saves R3, R4, R5 and LR and calls FUN_037FED9C with R0 =
 * 32768. It then runs one or two passes of the same pattern: wait for bit 128 of a polled halfword
 * to clear, write a value, and call FUN_03802FF0, which does its own write and wait. Every address
 * and written value comes from a literal-pool word read with Word. A resume chain at entry lets a
 * suspended call re-enter at a block boundary. Every path leaves through one epilogue that pops
 * the saved LR and dispatches on it.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// The result in R0 depends on two halfwords. The halfword behind Word(58732520) picks the
        /// branch. Bit 64 of the halfword behind Word(58732524) picks the status. If the first
        /// halfword is zero, the status is 0 when bit 64 is set and 1 when it is clear. If it is
        /// nonzero, a clear bit 64 gives 1. A set bit 64 runs a second pass, which ends with 0 if
        /// bit 64 is set again and 2 if it is clear.
        /// </summary>
        public static void FUN_03802F48(RecompContext ctx)
        {
            // 58732360 is the decimal form of 0x03802F48, the label address. Every number passed
            // to NoteBlock, TakePendingResume and PushActiveCall in this method is likewise a
            // label or call-site address.
            Recomp.NoteEntry((uint)58732360UL);
            // _retMask is the caller's return address with the Thumb bit cleared. The epilogue
            // compares the popped target against it to tell a normal return from a jump elsewhere.
            uint _retMask = ctx.R14 & unchecked((uint)-2);
            // Resume chain
            if (Recomp.HasPendingResume)
            {
                // Each TakePendingResume tests one address and consumes the pending entry on a
                // match. Control then re-enters after a call or at an interrupted block, skipping
                // the prologue push that already happened.
                if (Recomp.TakePendingResume((uint)58732370UL)) goto L_03802F52;
                if (Recomp.TakePendingResume((uint)58732374UL)) goto L_03802F56;
                if (Recomp.TakePendingResume((uint)58732394UL)) goto L_03802F6A;
                if (Recomp.TakePendingResume((uint)58732404UL)) goto L_03802F74;
                if (Recomp.TakePendingResume((uint)58732412UL)) goto L_03802F7C;
                if (Recomp.TakePendingResume((uint)58732430UL)) goto L_03802F8E;
                if (Recomp.TakePendingResume((uint)58732434UL)) goto L_03802F92;
                if (Recomp.TakePendingResume((uint)58732438UL)) goto L_03802F96;
                if (Recomp.TakePendingResume((uint)58732450UL)) goto L_03802FA2;
                if (Recomp.TakePendingResume((uint)58732466UL)) goto L_03802FB2;
                if (Recomp.TakePendingResume((uint)58732476UL)) goto L_03802FBC;
                if (Recomp.TakePendingResume((uint)58732484UL)) goto L_03802FC4;
                if (Recomp.TakePendingResume((uint)58732496UL)) goto L_03802FD0;
                if (Recomp.TakePendingResume((uint)58732498UL)) goto L_03802FD2;
            }
            // A block's cycle cost is charged before the block runs. Once Cycles reaches
            // NextEvent, HandleEvents runs the scheduled events before the block touches memory.
            NTRModern.ARM7.Scheduler.Cycles += (long)10;
            Recomp.NoteBlock(ctx, (uint)58732360UL);
            // L_03802F48
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, (uint)58732360UL);
            // Pushes R3, R4, R5 and LR as four words below SP, with the lowest register at the
            // lowest address. The epilogue pops them in the same order, reading the saved LR into
            // R3.
            uint ldtemp316 = ctx.R13;
            uint ldtemp317 = ldtemp316 - (uint)16;
            NTRModern.ARM7.Memory.Write32(ldtemp317 + (uint)0, (uint)ctx.R3);
            NTRModern.ARM7.Memory.Write32(ldtemp317 + (uint)4, (uint)ctx.R4);
            NTRModern.ARM7.Memory.Write32(ldtemp317 + (uint)8, (uint)ctx.R5);
            NTRModern.ARM7.Memory.Write32(ldtemp317 + (uint)12, (uint)ctx.R14);
            // SequentialSaving credits back cycles for the four sequential word stores.
            NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(ldtemp317, 4);
            ctx.R13 = ldtemp316 - (uint)16;
            // Shifting 2 left by 14 gives R0 = 32768, the argument for FUN_037FED9C. C takes bit
            // 18 of the unshifted value, the last bit shifted out, which is 0 here.
            ctx.R0 = (uint)2;
            uint shifttemp10 = ctx.R0 << 14;
            ctx.N = (int)shifttemp10 < 0;
            ctx.Z = shifttemp10 == 0;
            ctx.C = (ctx.R0 & (uint)262144) != 0;
            ctx.R0 = shifttemp10;
            NTRModern.ARM7.Scheduler.Cycles += (long)4;
            // LR is set to 58732371, the call site plus one, so bit 0 marks a Thumb return. The
            // active-call stack is pushed around the call so an unwind can locate this site.
            ctx.R14 = (uint)58732371UL;
            Recomp.PushActiveCall((uint)58732370UL);
            Funcs.FUN_037FED9C(ctx);
            Recomp.PopActiveCall();
            // If the callee began an unwind and this site cannot resume, the method returns at
            // once and skips its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)58732370UL)) return;
        L_03802F52:
            NTRModern.ARM7.Scheduler.Cycles += (long)6;
            // R2 holds the halfword address polled next and then written. R0 = 128 is the bit
            // tested.
            ctx.R2 = Word((uint)58732504UL);
            ctx.R0 = (uint)128;
        L_03802F56:
            NTRModern.ARM7.Scheduler.Cycles += (long)8;
            Recomp.NoteBlock(ctx, (uint)58732374UL);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, (uint)58732374UL);
            // Spins while bit 128 of the halfword at R2 is set. Each pass goes back through the
            // block's event check, so scheduled events keep running during the wait.
            ctx.R1 = Halfword(ctx.R2);
            uint andtemp8 = ctx.R1 & ctx.R0;
            ctx.Z = andtemp8 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += (long)4;
                goto L_03802F56;
            }
            NTRModern.ARM7.Scheduler.Cycles += (long)18;
            ctx.R0 = Word((uint)58732508UL);
            ctx.R1 = (uint)132;
            // Writes Word(58732508) to the halfword at R2, then 132 to the halfword at
            // Word(58732512). R5 becomes that second address minus 2, which is the next halfword
            // polled.
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            ctx.R0 = Word((uint)58732512UL);
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            uint subtemp34 = ctx.R0;
            uint subtemp35 = (uint)2;
            uint subtemp36 = subtemp34 - subtemp35;
            ctx.C = subtemp34 >= subtemp35;
            ctx.V = (((subtemp34 ^ subtemp35) & (subtemp34 ^ subtemp36)) >> 31) != 0;
            ctx.R5 = subtemp36;
            ctx.R0 = (uint)128;
        L_03802F6A:
            NTRModern.ARM7.Scheduler.Cycles += (long)8;
            Recomp.NoteBlock(ctx, (uint)58732394UL);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, (uint)58732394UL);
            // Same wait as above, now on the halfword at R5.
            ctx.R1 = Halfword(ctx.R5);
            uint andtemp9 = ctx.R1 & ctx.R0;
            ctx.N = (int)andtemp9 < 0;
            ctx.Z = andtemp9 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += (long)4;
                goto L_03802F6A;
            }
            // FUN_03802FF0 is called before and after Word(58732516) is written to the halfword at
            // R5. R5 is not touched by that routine, so it is still valid for the write.
            NTRModern.ARM7.Scheduler.Cycles += (long)4;
            NTRModern.ARM7.Scheduler.Cycles += (long)4;
            ctx.R14 = (uint)58732405UL;
            Recomp.PushActiveCall((uint)58732404UL);
            Funcs.FUN_03802FF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)58732404UL)) return;
        L_03802F74:
            NTRModern.ARM7.Scheduler.Cycles += (long)10;
            ctx.R0 = Word((uint)58732516UL);
            Memory.Write16(ctx.R5, (ushort)ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += (long)4;
            ctx.R14 = (uint)58732413UL;
            Recomp.PushActiveCall((uint)58732412UL);
            Funcs.FUN_03802FF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)58732412UL)) return;
        L_03802F7C:
            NTRModern.ARM7.Scheduler.Cycles += (long)12;
            // Reads the halfword behind Word(58732520). Zero falls through to the bit-64 test
            // here. Nonzero jumps to L_03802F96, which runs the same test but keeps the base
            // address in R4 for the second pass.
            ctx.R0 = Word((uint)58732520UL);
            ctx.R0 = Halfword(ctx.R0);
            uint cmptemp25 = ctx.R0;
            uint cmptemp26 = (uint)0;
            uint cmptemp27 = cmptemp25 - cmptemp26;
            ctx.Z = cmptemp27 == 0;
            ctx.C = cmptemp25 >= cmptemp26;
            ctx.V = (((cmptemp25 ^ cmptemp26) & (cmptemp25 ^ cmptemp27)) >> 31) != 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += (long)4;
                goto L_03802F96;
            }
            NTRModern.ARM7.Scheduler.Cycles += (long)14;
            ctx.R0 = Word((uint)58732524UL);
            ctx.R1 = Halfword(ctx.R0);
            ctx.R0 = (uint)64;
            uint andtemp10 = ctx.R0 & ctx.R1;
            ctx.Z = andtemp10 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += (long)4;
                goto L_03802F92;
            }
        L_03802F8E:
            NTRModern.ARM7.Scheduler.Cycles += (long)4;
            Recomp.NoteBlock(ctx, (uint)58732430UL);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, (uint)58732430UL);
            // Status 1: bit 64 was clear.
            uint movetemp20 = (uint)1;
            ctx.N = (int)movetemp20 < 0;
            ctx.Z = movetemp20 == 0;
            ctx.R0 = movetemp20;
            NTRModern.ARM7.Scheduler.Cycles += (long)4;
            goto L_03802FD2;
        L_03802F92:
            NTRModern.ARM7.Scheduler.Cycles += (long)4;
            Recomp.NoteBlock(ctx, (uint)58732434UL);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, (uint)58732434UL);
            // Status 0: bit 64 was set.
            uint movetemp21 = (uint)0;
            ctx.N = (int)movetemp21 < 0;
            ctx.Z = movetemp21 == 0;
            ctx.R0 = movetemp21;
            NTRModern.ARM7.Scheduler.Cycles += (long)4;
            goto L_03802FD2;
        L_03802F96:
            NTRModern.ARM7.Scheduler.Cycles += (long)14;
            // R4 keeps the base address from Word(58732524). A set bit 64 falls into the second
            // pass; a clear one returns status 1, with 2 extra cycles for the taken branch.
            ctx.R4 = Word((uint)58732524UL);
            ctx.R0 = (uint)64;
            ctx.R1 = Halfword(ctx.R4);
            uint andtemp11 = ctx.R0 & ctx.R1;
            ctx.Z = andtemp11 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += (long)4;
            }
            else
            {
                NTRModern.ARM7.Scheduler.Cycles += (long)2;
                NTRModern.ARM7.Scheduler.Cycles += (long)4;
                goto L_03802F8E;
            }
        L_03802FA2:
            NTRModern.ARM7.Scheduler.Cycles += (long)18;
            // The second pass writes Word(58732508) to the halfword at R5 again, and 132 at R4 +
            // 140. It then moves R4 to R4 + 138 and polls there. For a base B, the write goes to B
            // + 140 and the wait and later write use B + 138.
            ctx.R0 = Word((uint)58732508UL);
            ctx.R1 = (uint)132;
            Memory.Write16(ctx.R5, (ushort)ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + (uint)140;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            uint addtemp45 = ctx.R4;
            uint addtemp46 = (uint)138;
            uint addtemp47 = addtemp45 + addtemp46;
            ctx.C = addtemp47 < addtemp45;
            ctx.V = (((addtemp45 ^ addtemp47) & (addtemp46 ^ addtemp47)) >> 31) != 0;
            ctx.R4 = addtemp47;
            ctx.R0 = (uint)128;
        L_03802FB2:
            NTRModern.ARM7.Scheduler.Cycles += (long)8;
            Recomp.NoteBlock(ctx, (uint)58732466UL);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, (uint)58732466UL);
            ctx.R1 = Halfword(ctx.R4);
            uint andtemp12 = ctx.R1 & ctx.R0;
            ctx.N = (int)andtemp12 < 0;
            ctx.Z = andtemp12 == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += (long)4;
                goto L_03802FB2;
            }
            NTRModern.ARM7.Scheduler.Cycles += (long)4;
            NTRModern.ARM7.Scheduler.Cycles += (long)4;
            ctx.R14 = (uint)58732477UL;
            Recomp.PushActiveCall((uint)58732476UL);
            Funcs.FUN_03802FF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)58732476UL)) return;
        L_03802FBC:
            NTRModern.ARM7.Scheduler.Cycles += (long)10;
            ctx.R0 = Word((uint)58732516UL);
            Memory.Write16(ctx.R4, (ushort)ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += (long)4;
            ctx.R14 = (uint)58732485UL;
            Recomp.PushActiveCall((uint)58732484UL);
            Funcs.FUN_03802FF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)58732484UL)) return;
        L_03802FC4:
            NTRModern.ARM7.Scheduler.Cycles += (long)14;
            // Re-tests bit 64 through Word(58732524). Clear falls into status 2; set jumps to
            // status 0.
            ctx.R0 = Word((uint)58732524UL);
            ctx.R1 = Halfword(ctx.R0);
            ctx.R0 = (uint)64;
            uint andtemp13 = ctx.R0 & ctx.R1;
            ctx.Z = andtemp13 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += (long)4;
            }
            else
            {
                NTRModern.ARM7.Scheduler.Cycles += (long)2;
                NTRModern.ARM7.Scheduler.Cycles += (long)4;
                goto L_03802F92;
            }
        L_03802FD0:
            NTRModern.ARM7.Scheduler.Cycles += (long)2;
            // Status 2: the second pass finished with bit 64 clear.
            uint movetemp22 = (uint)2;
            ctx.N = (int)movetemp22 < 0;
            ctx.Z = movetemp22 == 0;
            ctx.R0 = movetemp22;
        L_03802FD2:
            uint target;
            // The epilogue pops R3, R4 and R5, then pops the saved LR into R3 and jumps to it. A
            // target equal to _retMask is a normal return. A target at one of this method's labels
            // re-enters there, and 58732498 runs the epilogue again.
            while (true)
            {
                NTRModern.ARM7.Scheduler.Cycles += (long)10;
                uint ldtemp320 = ctx.R13;
                uint ldtemp321 = ldtemp320;
                ctx.R3 = NTRModern.ARM7.Memory.Read32(ldtemp321);
                ctx.R4 = NTRModern.ARM7.Memory.Read32(ldtemp321 + (uint)4);
                ctx.R5 = NTRModern.ARM7.Memory.Read32(ldtemp321 + (uint)8);
                NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(ldtemp321, 3);
                ctx.R13 = ldtemp320 + (uint)12;
                uint ldtemp322 = ctx.R13;
                uint ldtemp323 = ldtemp322;
                ctx.R3 = NTRModern.ARM7.Memory.Read32(ldtemp323);
                ctx.R13 = ldtemp322 + (uint)4;
                target = ctx.R3;
                NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                uint jumpAddr = target & ~(uint)1;
                if (jumpAddr == _retMask)
                    break;
                switch (jumpAddr)
                {
                    case 58732374: goto L_03802F56;
                    case 58732394: goto L_03802F6A;
                    case 58732430: goto L_03802F8E;
                    case 58732434: goto L_03802F92;
                    case 58732438: goto L_03802F96;
                    case 58732450: goto L_03802FA2;
                    case 58732466: goto L_03802FB2;
                    case 58732496: goto L_03802FD0;
                    case 58732498: continue;
                }
                // Any other target from 58732362 to 58732503 lies inside this method with no
                // label, so it raises a jump error. Targets outside go through IndirectJump, and
                // TailJump then finishes the return toward the caller.
                if ((jumpAddr - 58732362) < 142)
                    throw Recomp.JumpError("FUN_03802F48", (uint)58732502UL, target);
                uint retAddr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, retAddr, _retMask);
                break;
            }
            // Mask 4294967263 keeps every CPSR bit except bit 5, which is then set from bit 0 of
            // the popped jump target in R3.
            ctx.WriteCPSR((ctx.CPSR & (uint)4294967263) | ((target & 1) << 5), 255);
        }
    }
}
