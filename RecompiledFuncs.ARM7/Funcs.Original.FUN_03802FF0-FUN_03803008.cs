/*
 * Two ARM7 routines built on one wait pattern: poll a halfword until bit 128 clears. FUN_03802FF0
 * writes 0 to the halfword at Word(58732548), polls the halfword 2 bytes below it, and returns
 * through LR. FUN_03803008 saves R3–R7 and LR, reserves 32 more stack bytes, and writes 209 or 145
 * depending on R2. It then runs five rounds that write 0, read a byte, write R0 and read a second
 * byte, storing each combined and masked value in a five-word array at SP + 12. It ends by calling
 * FUN_03802FF0 and passing the first array word on to FUN_038030B4.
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
        /// On return, R0 = 128, R1 is the last polled halfword (with bit 128 clear) and R2 =
        /// Word(58732548) - 2. Both callers in this document reload R0 before using it again.
        /// </summary>
        public static void FUN_03802FF0(RecompContext ctx)
        {
            Recomp.NoteEntry((uint)58732528UL);
            uint _retMask = ctx.R14 & unchecked((uint)-2);
            // A pending resume at 58732538 skips the write and re-enters the wait loop directly,
            // using whatever R0 and R2 already hold.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume((uint)58732538UL))
            {
                NTRModern.ARM7.Scheduler.Cycles += (long)12;
                Recomp.NoteBlock(ctx, (uint)58732528UL);
                // L_03802ff0
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, (uint)58732528UL);
                ctx.R0 = Word((uint)58732548UL);
                ctx.R1 = (uint)0;
                // Stores 0 to the halfword at Word(58732548). R2 is set to that address minus 2,
                // the halfword polled below, with C and V set as SUBS would set them.
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                uint subtemp37 = ctx.R0;
                uint subtemp38 = (uint)2;
                uint subtemp39 = subtemp37 - subtemp38;
                ctx.C = subtemp37 >= subtemp38;
                ctx.V = (((subtemp37 ^ subtemp38) & (subtemp37 ^ subtemp39)) >> 31) != 0;
                ctx.R2 = subtemp39;
                ctx.R0 = (uint)128;
            }
            // L_03802ffa
            while (true)
            {
                NTRModern.ARM7.Scheduler.Cycles += (long)8;
                Recomp.NoteBlock(ctx, (uint)58732538UL);
                {
                    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, (uint)58732538UL);
                    ctx.R1 = Halfword(ctx.R2);
                    uint andtemp14 = ctx.R1 & ctx.R0;
                    ctx.N = (int)andtemp14 < 0;
                    ctx.Z = andtemp14 == 0;
                    if (!ctx.Z)
                    {
                        NTRModern.ARM7.Scheduler.Cycles += (long)4;
                        continue;
                    }
                    // LR decides the exit. A match with _retMask is the normal return, and LR at
                    // the loop start 58732538 restarts the poll. Any other address from 58732530
                    // to 58732545 raises a jump error, and anything else goes through IndirectJump
                    // and TailJump.
                    NTRModern.ARM7.Scheduler.Cycles += (long)2;
                    uint lr = ctx.R14;
                    NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 1) != 0);
                    if ((lr & ~(uint)1) != _retMask)
                    {
                        if ((lr & ~(uint)1) == 58732538) continue;
                        if ((((lr & ~(uint)1) - 58732530) < 16))
                            throw Recomp.JumpError("FUN_03802FF0", (uint)58732544UL, lr);
                        uint retAddr = ctx.R14;
                        Recomp.IndirectJump(ctx, lr);
                        Recomp.TailJump(ctx, retAddr, _retMask);
                    }
                    break;
                }
            }
            // Sets CPSR bit 5 from bit 0 of LR, so a return to an odd, Thumb address keeps Thumb
            // state.
            ctx.WriteCPSR((ctx.CPSR & (uint)4294967263) | ((ctx.R14 & 1) << 5), 255);
        }

        /// <summary>
        /// Inputs are R0 and R1, stored at SP and SP + 4, R2 as a selector, and R3, which is copied
        /// into R7. Below the 24 saved bytes, the 32-byte area holds R0 at SP, R1 at SP + 4, the
        /// value 1 or 2 at SP + 8, and five words from SP + 12 to SP + 28.
        /// </summary>
        public static void FUN_03803008(RecompContext ctx)
        {
            Recomp.NoteEntry((uint)58732552UL);
            uint _retMask = ctx.R14 & unchecked((uint)-2);
            // Resume chain
            if (Recomp.HasPendingResume)
            {
                // Resume points cover each wait loop, the two join points after the selector test,
                // the start of each loop round, and the return site of FUN_03802FF0.
                if (Recomp.TakePendingResume((uint)58732572UL)) goto L_0380301C;
                if (Recomp.TakePendingResume((uint)58732576UL)) goto L_03803020;
                if (Recomp.TakePendingResume((uint)58732582UL)) goto L_03803026;
                if (Recomp.TakePendingResume((uint)58732604UL)) goto L_0380303C;
                if (Recomp.TakePendingResume((uint)58732620UL)) goto L_0380304C;
                if (Recomp.TakePendingResume((uint)58732626UL)) goto L_03803052;
                if (Recomp.TakePendingResume((uint)58732650UL)) goto L_0380306A;
                if (Recomp.TakePendingResume((uint)58732692UL)) goto L_03803094;
            }
            NTRModern.ARM7.Scheduler.Cycles += (long)14;
            Recomp.NoteBlock(ctx, (uint)58732552UL);
            // L_03803008
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, (uint)58732552UL);
            uint ldtemp318 = ctx.R13;
            uint ldtemp319 = ldtemp318 - (uint)24;
            NTRModern.ARM7.Memory.Write32(ldtemp319 + (uint)0, (uint)ctx.R3);
            NTRModern.ARM7.Memory.Write32(ldtemp319 + (uint)4, (uint)ctx.R4);
            NTRModern.ARM7.Memory.Write32(ldtemp319 + (uint)8, (uint)ctx.R5);
            NTRModern.ARM7.Memory.Write32(ldtemp319 + (uint)12, (uint)ctx.R6);
            NTRModern.ARM7.Memory.Write32(ldtemp319 + (uint)16, (uint)ctx.R7);
            NTRModern.ARM7.Memory.Write32(ldtemp319 + (uint)20, (uint)ctx.R14);
            NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(ldtemp319, 6);
            ctx.R13 = ldtemp318 - (uint)24;
            // Reserves 32 more bytes. Neither this area nor the 24-byte save area is released in
            // this method before control passes to FUN_038030B4.
            ctx.R13 = ctx.R13 - (uint)32;
            ctx.R7 = ctx.R3;
            NTRModern.ARM7.Memory.Write32(ctx.R13, (uint)ctx.R0);
            NTRModern.ARM7.Memory.Write32(ctx.R13 + (uint)4, (uint)ctx.R1);
            // R2 == 0 gives R0 = 209 and R1 = 1; otherwise R0 = 145 and R1 = 2. R1 is stored at SP
            // + 8, and R0 is the value written after the first wait.
            uint cmptemp28 = ctx.R2;
            ctx.Z = cmptemp28 == 0;
            if (!ctx.Z)
                NTRModern.ARM7.Scheduler.Cycles += (long)4;
            else
            {
                NTRModern.ARM7.Scheduler.Cycles += (long)6;
                ctx.R0 = (uint)209;
                ctx.R1 = (uint)1;
                NTRModern.ARM7.Scheduler.Cycles += (long)4;
                goto L_03803020;
            }
        L_0380301C:
            NTRModern.ARM7.Scheduler.Cycles += (long)4;
            ctx.R0 = (uint)145;
            ctx.R1 = (uint)2;
        L_03803020:
            NTRModern.ARM7.Scheduler.Cycles += (long)8;
            NTRModern.ARM7.Memory.Write32(ctx.R13 + (uint)8, (uint)ctx.R1);
            ctx.R3 = Word((uint)58732856UL);
            ctx.R1 = (uint)128;
        L_03803026:
            while (true)
            {
                NTRModern.ARM7.Scheduler.Cycles += (long)8;
                Recomp.NoteBlock(ctx, (uint)58732582UL);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, (uint)58732582UL);
                ctx.R2 = Halfword(ctx.R3);
                uint andtemp24 = ctx.R2 & ctx.R1;
                ctx.Z = andtemp24 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += (long)4;
                    continue;
                }
                break;
            }
            NTRModern.ARM7.Scheduler.Cycles += (long)20;
            ctx.R1 = Word((uint)58732860UL);
            // Shifting left then right by 24 keeps the low byte of R0, so 209 and 145 pass
            // unchanged. Word(58732860) is written at Word(58732856), the byte at Word(58732864),
            // and R3 becomes Word(58732864) - 2 for the next wait.
            ctx.R0 = ctx.R0 << 24;
            Memory.Write16(ctx.R3, (ushort)ctx.R1);
            ctx.R1 = Word((uint)58732864UL);
            ctx.R0 = ctx.R0 >> 24;
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            ctx.R3 = ctx.R1 - (uint)2;
            ctx.R1 = (uint)128;
        L_0380303C:
            while (true)
            {
                NTRModern.ARM7.Scheduler.Cycles += (long)8;
                Recomp.NoteBlock(ctx, (uint)58732604UL);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, (uint)58732604UL);
                ctx.R2 = Halfword(ctx.R3);
                uint andtemp25 = ctx.R2 & ctx.R1;
                ctx.Z = andtemp25 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += (long)4;
                    continue;
                }
                break;
            }
            NTRModern.ARM7.Scheduler.Cycles += (long)12;
            // R0 is cut to its low 16 bits for the per-round writes. R3 returns to Word(58732856),
            // whose +2 halfword the loop reads and writes. R4 counts rounds from 0.
            ctx.R0 = ctx.R0 << 16;
            ctx.R3 = Word((uint)58732856UL);
            ctx.R4 = (uint)0;
            ctx.R1 = ctx.R13 + (uint)12;
            ctx.R0 = ctx.R0 >> 16;
        L_0380304C:
            NTRModern.ARM7.Scheduler.Cycles += (long)6;
            Recomp.NoteBlock(ctx, (uint)58732620UL);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, (uint)58732620UL);
            // Each round writes 0 at R3 + 2, waits, and reads the low byte there. It then writes
            // R0 back, waits again, and reads a second low byte.
            ctx.R2 = (uint)0;
            Memory.Write16(ctx.R3 + (uint)2, (ushort)ctx.R2);
            ctx.R2 = (uint)128;
        L_03803052:
            while (true)
            {
                NTRModern.ARM7.Scheduler.Cycles += (long)8;
                Recomp.NoteBlock(ctx, (uint)58732626UL);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, (uint)58732626UL);
                ctx.R5 = Halfword(ctx.R3);
                uint andtemp26 = ctx.R5 & ctx.R2;
                ctx.Z = andtemp26 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += (long)4;
                    continue;
                }
                break;
            }
            NTRModern.ARM7.Scheduler.Cycles += (long)20;
            // The first byte lands in bits 8–15: shifting left and right by 24 isolates it, then
            // shifting left 16 and right 8 moves it up by 8. R2 = R4 * 4 is computed before R4 is
            // incremented, so it is this round's word offset.
            ctx.R2 = Halfword(ctx.R3 + (uint)2);
            ctx.R2 = ctx.R2 << 24;
            ctx.R2 = ctx.R2 >> 24;
            ctx.R5 = ctx.R2 << 16;
            ctx.R2 = ctx.R4 << 2;
            ctx.R5 = ctx.R5 >> 8;
            Memory.Write32(ctx.R1 + ctx.R2, (uint)ctx.R5);
            Memory.Write16(ctx.R3 + (uint)2, (ushort)ctx.R0);
            ctx.R6 = (uint)128;
        L_0380306A:
            while (true)
            {
                NTRModern.ARM7.Scheduler.Cycles += (long)8;
                Recomp.NoteBlock(ctx, (uint)58732650UL);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, (uint)58732650UL);
                ctx.R5 = Halfword(ctx.R3);
                uint andtemp27 = ctx.R5 & ctx.R6;
                ctx.Z = andtemp27 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += (long)4;
                    continue;
                }
                break;
            }
            NTRModern.ARM7.Scheduler.Cycles += (long)34;
            // The second byte fills bits 0–7 and is OR-ed with the stored first byte. The result
            // is ANDed with Word(58732868) and shifted right 3 as a signed value. For example,
            // bytes 18 and 52 give 18 << 8 | 52 = 4660 before the mask and shift.
            ctx.R5 = Halfword(ctx.R3 + (uint)2);
            ctx.R4 = ctx.R4 + (uint)1;
            ctx.R5 = ctx.R5 << 24;
            ctx.R5 = ctx.R5 >> 24;
            ctx.R5 = ctx.R5 << 16;
            ctx.R6 = ctx.R5 >> 16;
            ctx.R5 = Word(ctx.R1 + ctx.R2);
            ctx.R6 = ctx.R6 | ctx.R5;
            ctx.R5 = Word((uint)58732868UL);
            ctx.R5 = ctx.R5 & ctx.R6;
            ctx.R5 = (uint)((int)ctx.R5 >> 3);
            Memory.Write32(ctx.R1 + ctx.R2, (uint)ctx.R5);
            // Loops while R4 < 5 (signed, N != V), filling indices 0 to 4. Those words span SP +
            // 12 to SP + 31, ending exactly at the top of the 32-byte area.
            uint subtemp40 = ctx.R4;
            uint subtemp41 = (uint)5;
            uint subtemp42 = subtemp40 - subtemp41;
            ctx.N = (int)subtemp42 < 0;
            ctx.Z = subtemp42 == 0;
            ctx.C = subtemp40 >= subtemp41;
            ctx.V = (((subtemp40 ^ subtemp41) & (subtemp40 ^ subtemp42)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM7.Scheduler.Cycles += (long)4;
                goto L_0380304C;
            }
            NTRModern.ARM7.Scheduler.Cycles += (long)10;
            // Writes Word(58732872) at R3, then FUN_03802FF0 performs its own write and wait.
            ctx.R0 = Word((uint)58732872UL);
            Memory.Write16(ctx.R3, (ushort)ctx.R0);
            NTRModern.ARM7.Scheduler.Cycles += (long)4;
            ctx.R14 = (uint)58732693UL;
            Recomp.PushActiveCall((uint)58732692UL);
            Funcs.FUN_03802FF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)58732692UL)) return;
        L_03803094:
            NTRModern.ARM7.Scheduler.Cycles += (long)16;
            // Sets up FUN_038030B4 with R0 = the first array word, R1 = the array at SP + 12, R2 =
            // 1, and R3 = R4 = 0. LR is not reloaded before the call, so it still holds this
            // method's return address, as for a tail branch.
            ctx.R3 = (uint)0;
            ctx.R4 = (uint)0;
            ctx.R1 = ctx.R13 + (uint)12;
            ctx.R0 = ctx.R4 << 2;
            ctx.R0 = Word(ctx.R1 + ctx.R0);
            uint addtemp48 = ctx.R4;
            uint addtemp49 = (uint)1;
            uint addtemp50 = addtemp48 + addtemp49;
            ctx.N = (int)addtemp50 < 0;
            ctx.Z = addtemp50 == 0;
            ctx.C = addtemp50 < addtemp48;
            ctx.V = (((addtemp48 ^ addtemp50) & (addtemp49 ^ addtemp50)) >> 31) != 0;
            ctx.R2 = addtemp50;
            NTRModern.ARM7.Scheduler.Cycles += (long)4;
            uint retAddr = ctx.R14;
            Funcs.FUN_038030B4(ctx);
            Recomp.TailJump(ctx, retAddr, _retMask);
        }
    }
}
