/*
 * Runs a guest Thumb routine on the emulated registers in ctx and guest memory, charging scheduler
 * cycles per block and polling for due events. The routine takes a base pointer in R0 and a
 * starting value in R1, which it keeps in R4 and at sp+36. It has two phases over three slots of
 * three words at sp+44. The first phase fills each slot by searching a 12×6 table of 20-byte
 * records for a per-slot key. The second phase feeds each filled slot to FUN_02071A78. It then
 * makes three more calls and returns through the saved link value. Every call site and loop head
 * is also a resume point, so an unwind can leave the function and re-enter it at the matching
 * label.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 to be the base pointer and R1 a starting value. R14 holds the return address,
        /// with bit 0 selecting Thumb state on return.
        /// </summary>
        public static void FUN_0207254C(RecompContext ctx)
        {
            Recomp.NoteEntry(34022732);
            // Return address with the Thumb bit cleared, compared in the epilogue to tell a plain
            // return from a jump back into this function.
            uint savedTag = ctx.R14 & 0xFFFFFFFEu;
            // On re-entry after an unwind, each TakePendingResume is tried in turn. The first one
            // that claims its address skips the prologue and jumps to that label, so the stack
            // frame built earlier must still be in place.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34022748)) goto L0;
                if (Recomp.TakePendingResume(34022750)) goto L1;
                if (Recomp.TakePendingResume(34022768)) goto L2;
                if (Recomp.TakePendingResume(34022822)) goto L3;
                if (Recomp.TakePendingResume(34022842)) goto L4;
                if (Recomp.TakePendingResume(34022884)) goto L5;
                if (Recomp.TakePendingResume(34022890)) goto L6;
                if (Recomp.TakePendingResume(34022898)) goto L7;
                if (Recomp.TakePendingResume(34022904)) goto L8;
                if (Recomp.TakePendingResume(34022912)) goto L9;
                if (Recomp.TakePendingResume(34022956)) goto L10;
                if (Recomp.TakePendingResume(34023008)) goto L11;
                if (Recomp.TakePendingResume(34023028)) goto L12;
                if (Recomp.TakePendingResume(34023032)) goto L13;
                if (Recomp.TakePendingResume(34023040)) goto L14;
            }
            // Charges the fetch cost of the block before running it. If the cycle count has
            // reached the next scheduled event, events are handled here, which is why this address
            // is also a resume point.
            Scheduler.Cycles += CPUTiming.FetchCycles(34022720, 8, true);
            Recomp.NoteBlock(ctx, 34022732);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34022732);
            // Pushes R3–R7 and R14 as 24 bytes below SP, lowest register at the lowest address,
            // matching the pop order in the epilogue.
            uint spilled0 = ctx.R13;
            uint cs0 = spilled0 - 24;
            Memory.Write32(cs0, ctx.R3);
            Memory.Write32(cs0 + 4, ctx.R4);
            Memory.Write32(cs0 + 8, ctx.R5);
            Memory.Write32(cs0 + 12, ctx.R6);
            Memory.Write32(cs0 + 16, ctx.R7);
            Memory.Write32(cs0 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(cs0, 6, true);
            ctx.R13 = spilled0 - 24;
            // Reserves 56 bytes of locals. Offsets 0–32 hold loop temporaries, 36 the running
            // value, 40 R4+0x600, and 44–55 the three slot words.
            ctx.R13 -= 56;
            // R4 keeps the base pointer for the whole routine. The flag writes reproduce the guest
            // add-with-zero.
            uint add0S = ctx.R0;
            uint add0V = 0;
            uint add0R = add0S + add0V;
            ctx.C = (uint)add0R < add0S;
            ctx.V = (int)((add0S ^ add0R) & (add0V ^ add0R)) < 0;
            ctx.R4 = add0R;
            Memory.Write32(ctx.R13 + 36, ctx.R1);
            // Passes the 12-byte slot area at sp+44 and its length to FUN_02019D10 before any slot
            // is read.
            ctx.R0 = ctx.R13 + 44;
            uint mov0 = (uint)12u;
            ctx.N = (int)mov0 < 0; ctx.Z = mov0 == 0;
            ctx.R1 = mov0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33_660_176, true);
            ctx.R14 = 34022749;
            Recomp.PushActiveCall(34022748);
            FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind that this resume point does not claim, the function
            // returns at once and leaves its frame for a later resume at L0.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34022748)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34022720, 1, true);
            // R5 is the slot index for the first phase, running 0, 1, 2.
            ctx.R5 = 0;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34022720, 1, true) + CPUTiming.FetchCycles(34022752, 6, true);
            Recomp.NoteBlock(ctx, 34022750);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34022750);
            // Builds R4 + 0x600 + R5*0x50; for R5 = 1 that is R4+0x650. FUN_02071A30 is called on
            // it only when the sum is nonzero.
            ctx.R0 = 6;
            ctx.R0 = ctx.R0 << 8;
            uint add1S = ctx.R4;
            uint add1V = ctx.R0;
            uint add1R = add1S + add1V;
            ctx.R1 = add1R;
            ctx.R0 = 0x50;
            uint mul0A = ctx.R5;
            uint mul0B = ctx.R0;
            uint mul0R = mul0A * mul0B;
            uint movMul0 = (uint)mul0R;
            ctx.R0 = movMul0;
            uint add2S = ctx.R1;
            uint add2V = ctx.R0;
            uint add2R = add2S + add2V;
            ctx.N = (int)add2R < 0; ctx.Z = add2R == 0; ctx.C = (uint)add2R < add2S; ctx.V = (int)((add2S ^ add2R) & (add2V ^ add2R)) < 0;
            ctx.R0 = add2R;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34022768, true); goto L2; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34022752, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34_019_888, true);
            ctx.R14 = 34022769;
            Recomp.PushActiveCall(34022768);
            FUN_02071A30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34022768)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34022752, 8, true) + CPUTiming.FetchCycles(34022784, 11, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 << 2;
            // R7 becomes 0x6F0 after the shift below. The current running value is stored at R4 +
            // 0x6F0 + R5*4, then advanced by 0x82<<10 = 0x20800. Slots 0, 1 and 2 thus get the
            // start, start+0x20800 and start+0x41000.
            ctx.R7 = 0x6f;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            uint add3S = ctx.R4;
            uint add3V = ctx.R0;
            uint add3R = add3S + add3V;
            ctx.R1 = add3R;
            ctx.R0 = Loads.Word(ctx.R13 + 36);
            ctx.R7 = ctx.R7 << 4;
            Memory.Write32(ctx.R1 + ctx.R7, ctx.R0);
            ctx.R1 = 0x82;
            ctx.R1 = ctx.R1 << 0xa;
            uint add4S = ctx.R0;
            uint add4V = ctx.R1;
            uint add4R = add4S + add4V;
            ctx.R0 = add4R;
            Memory.Write32(ctx.R13 + 36, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 << 1;
            ctx.R1 = ctx.R7;
            uint add5S = ctx.R4;
            uint add5V = ctx.R0;
            uint add5R = add5S + add5V;
            ctx.R0 = add5R;
            // The slot's key is the halfword at R4 + 0x5F8 + R5*2; sp+0 keeps R4 + R5*2 for reuse
            // in L4. A zero key skips the search, leaving the slot as FUN_02019D10 left it.
            ctx.R1 = ctx.R1 - 248;
            Memory.Write32(ctx.R13, ctx.R0);
            uint add6S = ctx.R0;
            uint add6V = ctx.R1;
            uint add6R = add6S + add6V;
            ctx.R0 = add6R;
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint cmp0 = ctx.R0;
            ctx.Z = cmp0 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34022912, true); goto L9; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34022784, 5, true) + CPUTiming.FetchCycles(34022816, 3, true);
            ctx.R0 = ctx.R4;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            uint add7S = ctx.R0;
            uint add7V = 0x58;
            uint add7R = add7S + add7V;
            ctx.R0 = add7R;
            // R6 = 1 means "not yet found" and keeps both search loops running. R2 counts groups
            // from 0. sp+16 holds R4+0x58, the first record.
            ctx.R6 = 1;
            ctx.R2 = 0;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            // R7 is cut to 0x5F8 so L4 can reload the key from sp+0 plus R7.
            ctx.R7 = ctx.R7 - 248;
            Scheduler.Cycles += CPUTiming.JumpCycles(34022904, true);
            goto L8;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34022816, 10, true);
            Recomp.NoteBlock(ctx, 34022822);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34022822);
            // Group R2 is 120 bytes (six 20-byte records). sp+8 gets R4 + R2*120 and sp+4 gets the
            // group's first record at R4 + 0x58 + R2*120.
            ctx.R0 = 0x78;
            ctx.R1 = ctx.R2;
            uint mul1A = ctx.R0;
            uint mul1B = ctx.R1;
            uint mul1R = mul1A * mul1B;
            uint movMul1 = (uint)mul1R;
            ctx.R1 = movMul1;
            uint add8S = ctx.R4;
            uint add8V = ctx.R1;
            uint add8R = add8S + add8V;
            ctx.R0 = add8R;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            ctx.R3 = 0;
            uint add9S = ctx.R0;
            uint add9V = ctx.R1;
            uint add9R = add9S + add9V;
            ctx.R0 = add9R;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34022890, true);
            goto L6;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34022816, 3, true) + CPUTiming.FetchCycles(34022848, 11, true);
            Recomp.NoteBlock(ctx, 34022842);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34022842);
            // R3 is the record index within the group; its byte offset R3*20 is kept at sp+20.
            ctx.R0 = 0x14;
            uint mul2A = ctx.R3;
            uint mul2B = ctx.R0;
            uint mul2R = mul2A * mul2B;
            uint movMul2 = (uint)mul2R;
            ctx.R0 = movMul2;
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            uint addaS = ctx.R0;
            uint addaV = ctx.R7;
            uint addaR = addaS + addaV;
            ctx.R0 = addaR;
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R12 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            uint addbS = ctx.R1;
            uint addbV = ctx.R0;
            uint addbR = addbS + addbV;
            ctx.R0 = addbR;
            // The +90 (0x5A) lands 2 bytes into the record at R4 + 0x58 + R2*120 + R3*20. So the
            // key is compared with each record's second halfword; for R2 = 1, R3 = 2 that is
            // R4+0xDA.
            ctx.R0 = ctx.R0 + 90;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = ctx.R12;
            uint subcS = ctx.R0;
            uint subcV = ctx.R1;
            uint subcR = subcS - subcV;
            ctx.Z = subcR == 0;
            // A mismatch just advances R3; a match falls through to record the hit.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34022884, true); goto L5; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34022848, 5, true) + CPUTiming.FetchCycles(34022880, 2, true);
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            uint adddS = ctx.R1;
            uint adddV = ctx.R0;
            uint adddR = adddS + adddV;
            ctx.R6 = adddR;
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R1 = ctx.R13 + 44;
            // Stores the matching record's address into slot R5 (sp+44 + R5*4). Clearing R6 then
            // ends both the record and group loops.
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R6);
            ctx.R6 = 0;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34022880, 3, true);
            ctx.R0 = ctx.R3;
            uint adddc = ctx.R0;
            uint adddv = 1;
            uint adddr = adddc + adddv;
            ctx.R0 = adddr;
            ctx.R0 = ctx.R0 << 16;
            // The shift pair keeps the counter to 16 bits.
            ctx.R3 = ctx.R0 >> 16;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34022880, 2, true);
            uint lsr0 = ctx.R3;
            uint lsr1 = 0x6;
            ctx.C = (uint)lsr0 >= lsr1;
            // The record loop stops after 6 records or once a match cleared R6.
            if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(34022898, true); goto L7; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34022880, 2, true);
            ctx.R0 = ctx.R6;
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) goto L7;
            Scheduler.Cycles += CPUTiming.JumpCycles(34022842, true);
            goto L4;
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34022880, 3, true);
            ctx.R0 = ctx.R2;
            uint adddd = ctx.R0;
            uint adddg = 1;
            uint adddh = adddd + adddg;
            ctx.R0 = adddh;
            ctx.R0 = ctx.R0 << 16;
            ctx.R2 = ctx.R0 >> 16;
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34022880, 2, true);
            uint lsr2 = ctx.R2;
            uint lsr3 = 0xc;
            // The group loop stops after 12 groups or on a match, so at most 72 records are
            // checked per slot.
            ctx.C = (uint)lsr2 >= lsr3;
            if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(34022912, true); goto L9; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34022880, 2, true);
            ctx.R0 = ctx.R6;
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) goto L9;
            Scheduler.Cycles += CPUTiming.JumpCycles(34022822, true);
            goto L3;
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34022912, 5, true);
            ctx.R0 = ctx.R5;
            uint adddk = ctx.R0;
            uint adddl = 1;
            uint adddm = adddk + adddl;
            ctx.R0 = adddm;
            ctx.R0 = ctx.R0 << 16;
            ctx.R5 = ctx.R0 >> 16;
            uint lsr4 = ctx.R5;
            uint lsr5 = 0x3;
            ctx.C = (uint)lsr4 >= lsr5;
            // Repeats the first phase until all three slots are done.
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(34022750, true); goto L1; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34022912, 11, true) + CPUTiming.FetchCycles(34022944, 6, true);
            // Second-phase constants: sp+40 = R4+0x600, sp+32 = 0x64C, sp+28 = 0x618, and sp+24
            // ends as 0x6F0. R5 restarts at 0.
            ctx.R0 = 6;
            ctx.R0 = ctx.R0 << 8;
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            uint addeS = ctx.R4;
            uint addeV = ctx.R0;
            uint addeR = addeS + addeV;
            ctx.R0 = addeR;
            Memory.Write32(ctx.R13 + 40, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R5 = 0;
            Memory.Write32(ctx.R13 + 32, ctx.R0);
            uint addfS = ctx.R0;
            uint addfV = 0x4c;
            uint addfR = addfS + addfV;
            ctx.R0 = addfR;
            Memory.Write32(ctx.R13 + 32, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            uint add10S = ctx.R0;
            uint add10V = 0x18;
            uint add10R = add10S + add10V;
            ctx.R0 = add10R;
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            uint add11S = ctx.R0;
            uint add11V = 0xf0;
            uint add11R = add11S + add11V;
            ctx.R0 = add11R;
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34022944, 5, true);
            Recomp.NoteBlock(ctx, 34022956);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34022956);
            // Loads slot R5; a zero slot is skipped, so only slots that got a record address (or
            // were nonzero already) are processed.
            ctx.R7 = ctx.R5;
            ctx.R7 = ctx.R7 << 2;
            ctx.R0 = ctx.R13 + 44;
            uint add12S = ctx.R0;
            uint add12V = ctx.R7;
            uint add12R = add12S + add12V;
            ctx.R0 = add12R;
            ctx.R0 = Loads.Word(ctx.R0);
            uint cmp1 = ctx.R0;
            ctx.Z = cmp1 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34023008, true); goto L11; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34022944, 5, true) + CPUTiming.FetchCycles(34022976, 16, true);
            // The record's first halfword is the index used here, not R5. R6 = index*0x50 picks
            // the 80-byte block, matching the 0x50 stride of the first phase.
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R2 = 0x50;
            ctx.R6 = ctx.R1;
            uint mul3A = ctx.R2;
            uint mul3B = ctx.R6;
            uint mul3R = mul3A * mul3B;
            uint movMul3 = (uint)mul3R;
            ctx.R6 = movMul3;
            ctx.R2 = ctx.R0 + 4;
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            uint add13S = ctx.R4;
            uint add13V = ctx.R6;
            uint add13R = add13S + add13V;
            ctx.R3 = add13R;
            // Writes the record address plus 4 to R4 + 0x64C + index*0x50, then R4 itself to R4 +
            // 0x618 + index*0x50. For index 2 these are R4+0x6EC and R4+0x6B8.
            Memory.Write32(ctx.R3 + ctx.R0, ctx.R2);
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            ctx.R1 = ctx.R1 << 2;
            uint add14S = ctx.R4;
            uint add14V = ctx.R1;
            uint add14R = add14S + add14V;
            ctx.R2 = add14R;
            Memory.Write32(ctx.R3 + ctx.R0, ctx.R4);
            ctx.R1 = Loads.Word(ctx.R13 + 24);
            ctx.R0 = Loads.Word(ctx.R13 + 40);
            uint add15S = ctx.R1;
            uint add15V = ctx.R2;
            uint add15R = add15S + add15V;
            ctx.R1 = add15R;
            // Reloads the running value the first phase stored at R4 + 0x6F0 + index*4.
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R2 = ctx.R13 + 44;
            uint add16S = ctx.R2;
            uint add16V = ctx.R7;
            uint add16R = add16S + add16V;
            ctx.R2 = add16R;
            ctx.R2 = Loads.Word(ctx.R2);
            uint add17S = ctx.R0;
            uint add17V = ctx.R6;
            uint add17R = add17S + add17V;
            ctx.N = (int)add17R < 0; ctx.Z = add17R == 0; ctx.C = (uint)add17R < add17S; ctx.V = (int)((add17S ^ add17R) & (add17V ^ add17R)) < 0;
            ctx.R0 = add17R;
            // The call gets R0 = R4 + 0x600 + index*0x50, R1 = that stored value, and R2 = the
            // record's second halfword (the matched key).
            ctx.R2 = Loads.Halfword(ctx.R2 + 2);
            Scheduler.Cycles += CPUTiming.JumpCycles(34_019_960, true);
            ctx.R14 = 34023009;
            Recomp.PushActiveCall(34023008);
            FUN_02071A78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34023008)) return;
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34023008, 5, true);
            ctx.R0 = ctx.R5;
            uint adde4 = ctx.R0;
            uint adde5 = 1;
            uint adde6 = adde4 + adde5;
            ctx.R0 = adde6;
            ctx.R0 = ctx.R0 << 16;
            ctx.R5 = ctx.R0 >> 16;
            uint lsr6 = ctx.R5;
            uint lsr7 = 0x3;
            ctx.C = (uint)lsr6 >= lsr7;
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(34022956, true); goto L10; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34023008, 5, true);
            // Calls FUN_020339F4 with R0 = R4+0x20 and R1 = 1.
            ctx.R0 = ctx.R4;
            uint adde7 = ctx.R0;
            uint adde8 = 0x20;
            uint adde9 = adde7 + adde8;
            ctx.C = (uint)adde9 < adde7;
            ctx.V = (int)((adde7 ^ adde9) & (adde8 ^ adde9)) < 0;
            ctx.R0 = adde9;
            uint movImm0 = (uint)1u;
            ctx.N = (int)movImm0 < 0; ctx.Z = movImm0 == 0;
            ctx.R1 = movImm0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33_765_876, true);
            ctx.R14 = 34023029;
            Recomp.PushActiveCall(34023028);
            FUN_020339F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34023028)) return;
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34023008, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33_726_812, true);
            ctx.R14 = 34023033;
            Recomp.PushActiveCall(34023032);
            // FUN_0202A15C gets whatever registers FUN_020339F4 left, since nothing is set between
            // the two calls.
            FUN_0202A15C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34023032)) return;
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34023008, 4, true);
            uint ldrplStore0 = ctx.R4;
            uint ldrplLoad0 = ldrplStore0 + 0x0;
            ctx.N = (int)ldrplLoad0 < 0; ctx.Z = ldrplLoad0 == 0; ctx.C = ldrplLoad0 < ldrplStore0; ctx.V = (int)((ldrplStore0 ^ ldrplLoad0) & (0x0 ^ ldrplLoad0)) < 0;
            ctx.R0 = ldrplLoad0;
            // Reads the word at [R4] as a table pointer and calls the function stored at offset
            // 0x40, with R0 = R4. Bit 0 of the target picks the cycle cost as for a Thumb jump.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 0x40);
            uint j0 = ctx.R1;
            ctx.R14 = 34023041u;
            Scheduler.Cycles += CPUTiming.JumpCycles(j0, (j0 & 1u) != 0);
            ctx.R14 = 34023041u;
            Recomp.LookupFunc(j0)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34023040)) return;
            L14:
            do {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34023040, 2, true);
            // Drops the 56-byte locals, then restores R3–R7 and the saved return address from the
            // 24-byte save area before moving SP past it.
            ctx.R13 += 56;
            uint spilled1 = ctx.R13;
            uint cs1 = spilled1;
            ctx.R3 = Memory.Read32(cs1 + 0);
            ctx.R4 = Memory.Read32(cs1 + 4);
            ctx.R5 = Memory.Read32(cs1 + 8);
            ctx.R6 = Memory.Read32(cs1 + 12);
            ctx.R7 = Memory.Read32(cs1 + 16);
            uint spilled2 = Memory.Read32(cs1 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(cs1, 6, false);
            ctx.R13 = spilled1 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(spilled2, (spilled2 & 1u) != 0);
            // The normal case: the popped address equals the caller's return address, so control
            // goes to pop.
            if ((spilled2 & 0xFFFFFFFEu) == savedTag) goto pop;
            // A popped address matching a label here resumes inside this function, as when an
            // unwind targeted one of its own points.
            switch(spilled2 & 0xFFFFFFFEu) {
            case 34022750: goto L1;
            case 34022768: goto L2;
            case 34022822: goto L3;
            case 34022842: goto L4;
            case 34022884: goto L5;
            case 34022890: goto L6;
            case 34022898: goto L7;
            case 34022904: goto L8;
            case 34022912: goto L9;
            case 34022956: goto L10;
            case 34023008: goto L11;
            case 34023040: goto L14;
            }
            // Any other address inside the function's range that is not a known label cannot be
            // resumed and raises a jump error.
            if ((spilled2 & 0xFFFFFFFEu) >= 34022734u && (spilled2 & 0xFFFFFFFEu) <= 34023042u)
                throw Recomp.JumpError("FUN_0207254C", 34023042, spilled2);
            uint spilled3 = ctx.R14;
            // Addresses outside the function run through IndirectJump and then TailJump, with the
            // caller's R14 and the saved tag.
            Recomp.IndirectJump(ctx, spilled2);
            Recomp.TailJump(ctx, spilled3, savedTag);
            pop:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((spilled2 & 1u) << 5), 0xFF);
            } while (false);
        }
    }
}
