/*
 * Runs the ARM9 Thumb routine at 0x2092380 as a loop over a switch keyed by guest block addresses,
 * with guest registers, flags and stack kept in ctx and guest memory. R0 selects the path. 0
 * passes R1 to FUN_0208BCA8. 1 finds a matching entry, then runs 17 passes that may call helpers
 * and patch and restore fields of a 176-byte entry in the table at 0x21A5EE8. 2 finds a matching
 * entry and stores a computed value at 0x21A5C98+48. Any other value returns at once. Each helper
 * call goes through Call, which can end the routine early while an unwind is in progress, and a
 * pending resume can restart the routine at one of its block addresses.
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
        public static void FUN_02092380(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2092380);
            // Return address with the Thumb bit cleared; the exit block compares the popped return
            // address against it to recognise the normal return.
            uint lr = ctx.R14 & ~1u;
            // First block to run; it stays at the entry address unless a pending resume point is
            // claimed below.
            uint block = 0x2092380;
            uint lr2;
            if (Recomp.HasPendingResume)
            {
                uint[] resumePoints =
                {
                    0x2092394, 0x2092396, 0x209239C, 0x209239E, 0x20923A6, 0x20923B8, 0x20923BA, 0x20923BE,
                    0x20923D6, 0x20923E4, 0x20923E6, 0x209240A, 0x2092412, 0x2092444, 0x209244C, 0x209246A,
                    0x2092470, 0x2092472, 0x2092490, 0x209249C, 0x20924A2, 0x20924B6, 0x20924C8, 0x20924D0,
                    0x20924DC, 0x20924FA, 0x2092500, 0x2092504, 0x2092506, 0x2092508, 0x209255A, 0x209257E,
                    0x2092582, 0x20925BA, 0x20925E0, 0x20925F6, 0x2092602, 0x2092604, 0x209260E, 0x2092620,
                    0x2092622, 0x2092626, 0x2092640, 0x209264E,
                };
                foreach (uint point in resumePoints)
                {
                    // The scan stops at the first address that TakePendingResume accepts, and that
                    // address becomes the starting block.
                    if (Recomp.TakePendingResume(point))
                    {
                        block = point;
                        break;
                    }
                }
            }

            // Charges a taken branch to target and returns it, so blocks end with block =
            // Branch(next) followed by break.
            uint Branch(uint target)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(target, true);
                return target;
            }

            // Loop heads and the prologue call this so due scheduler events run before the block
            // body, but only once Cycles has reached NextEvent.
            void EnterBlock(uint address)
            {
                Recomp.NoteBlock(ctx, address);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, address); }
            }

            // Charges the jump, sets R14 to the return site with bit 0 set, and keeps the site on
            // the active-call stack while the helper runs. It returns false only when an unwind is
            // in progress and TryResumeAt rejects this site; every caller then returns
            // immediately, leaving the rest of the routine unrun.
            bool Call(uint target, uint site, Action<RecompContext> function, bool exchange = true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(target, exchange);
                ctx.R14 = site + 1;
                Recomp.PushActiveCall(site);
                function(ctx);
                Recomp.PopActiveCall();
                return !Recomp.IsUnwinding || Recomp.TryResumeAt(site);
            }

            void RestoreThumbState()
            {
                // Bit 5 of CPSR is the Thumb flag, taken from bit 0 of the popped return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((lr2 & 1) << 5), 0x000000FF);
            }

            // Each case runs one guest block and then either sets the next block and breaks to the
            // next pass, or returns; the loop ends only by return or a thrown error.
            while (true)
            {
                switch (block)
                {
                    case 0x2092380:
                    {
                        // Prologue: stores R3 to R7 and R14 in a 24-byte frame below SP, lowest
                        // register at the lowest address, then reserves 40 more bytes for locals.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092380, 5, true);
                        EnterBlock(0x2092380);
                        uint sp = ctx.R13;
                        uint addr = sp - 24;
                        Memory.Write32(addr + 0, ctx.R3);
                        Memory.Write32(addr + 4, ctx.R4);
                        Memory.Write32(addr + 8, ctx.R5);
                        Memory.Write32(addr + 12, ctx.R6);
                        Memory.Write32(addr + 16, ctx.R7);
                        Memory.Write32(addr + 20, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, true);
                        ctx.R13 = sp - 24;
                        // Locals: SP+0, +4, +8, +12 and +16 hold saved entry fields, +20 the
                        // outcome code (0, 1 or 2), +24 and +28 helper results, +32 the slot
                        // counter and +36 the FUN_02087190 result.
                        ctx.R13 = ctx.R13 - 40;
                        // R4 keeps the incoming R1 for the rest of the routine, and the paths read
                        // its fields at offsets 4, 7, 12, 16, 18 and 28 through it.
                        ctx.R4 = ctx.R1;
                        // Dispatch on R0: 0 goes to 0x2092396, 1 to 0x209239E, 2 to 0x2092604, and
                        // any other value goes to 0x2092394 and straight to the exit.
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z) { block = Branch(0x2092396); break; }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092380, 2, true);
                        ctx.Z = ctx.R0 - 1 == 0;
                        if (ctx.Z) { block = Branch(0x209239E); break; }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092380, 2, true);
                        // CMP R0,#2 sets all four flags as guest state, but only Z decides the
                        // branch.
                        uint selector = ctx.R0;
                        uint difference = selector - 2;
                        ctx.N = (int)difference < 0;
                        ctx.Z = difference == 0;
                        ctx.C = selector >= 2;
                        ctx.V = (int)((selector ^ 2) & (selector ^ difference)) < 0;
                        if (!ctx.Z) { block = Branch(0x2092394); break; }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092380, 1, true);
                        block = Branch(0x2092604);
                        break;
                    }
                    case 0x2092394:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092380, 1, true);
                        block = Branch(0x209264E);
                        break;
                    }
                    case 0x2092396:
                    {
                        // R0 = 0 path: the incoming R1, kept in R4, goes to FUN_0208BCA8 with
                        // flags as MOVS would leave them, and the routine then exits.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092380, 3, true);
                        uint value = ctx.R4;
                        ctx.N = (int)value < 0;
                        ctx.Z = value == 0;
                        ctx.C = false;
                        ctx.V = false;
                        ctx.R0 = value;
                        if (!Call(0x208BCA8, 0x209239C, Funcs.FUN_0208BCA8)) { return; }
                        block = 0x209239C;
                        break;
                    }
                    case 0x209239C:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092380, 1, true);
                        block = Branch(0x209264E);
                        break;
                    }
                    case 0x209239E:
                    {
                        // R0 = 1 path: starts a scan of entries 0 to 16 of the table at 0x21A5EE8
                        // (176 bytes each) for one whose first byte equals the byte at R4+7.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092380, 1, true) + CPUTiming.FetchCycles(0x20923A0, 3, true);
                        ctx.R1 = 0;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2092654);
                        ctx.R5 = 0x21A5EE8;
                        ctx.R2 = 176;
                        block = Branch(0x20923BA);
                        break;
                    }
                    case 0x20923A6:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20923A0, 6, true);
                        EnterBlock(0x20923A6);
                        // Entry offset is index*176; for example, index 3 reads the byte at
                        // 0x21A5EE8 + 528.
                        ctx.R3 = ctx.R1;
                        ctx.R3 = ctx.R2 * ctx.R3;
                        ctx.R0 = Memory.Read8(ctx.R4 + 7);
                        ctx.R3 = Memory.Read8(ctx.R5 + ctx.R3);
                        ctx.Z = ctx.R0 - ctx.R3 == 0;
                        // On a match the index goes to the word at 0x21A5C98+100; if no index
                        // matches, that word keeps its previous value and is still used below.
                        if (!ctx.Z) { block = Branch(0x20923B8); break; }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20923A0, 3, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2092658);
                        ctx.R0 = 0x21A5C98;
                        Memory.Write32(ctx.R0 + 100, ctx.R1);
                        block = Branch(0x20923BE);
                        break;
                    }
                    case 0x20923B8:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20923A0, 1, true);
                        ctx.R1 = ctx.R1 + 1;
                        block = 0x20923BA;
                        break;
                    }
                    case 0x20923BA:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20923A0, 2, true);
                        uint count = ctx.R1;
                        uint difference = count - 17;
                        ctx.N = (int)difference < 0;
                        ctx.V = (int)((count ^ 17) & (count ^ difference)) < 0;
                        // Signed R1 < 17 via N != V: R1 = 16 gives difference -1 with N=1 and V=0,
                        // so the scan continues; R1 = 17 gives 0 with N=V, so it falls through to
                        // 0x20923BE.
                        if (ctx.N != ctx.V) { block = Branch(0x20923A6); break; }
                        block = 0x20923BE;
                        break;
                    }
                    case 0x20923BE:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20923A0, 1, true) + CPUTiming.FetchCycles(0x20923C0, 11, true);
                        // Uses the halfword at R4+12 as an index into the 12-byte-stride table at
                        // 0x20EB644 (for example, 5 reads 0x20EB644+60) and stores that byte at
                        // 0x21A5C98+120 for the per-slot lookups later.
                        ctx.R1 = Loads.Halfword(ctx.R4 + 12);
                        ctx.R0 = 12;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2092658);
                        // R5 holds 0x21A5C98 from here on; later blocks address its words at +100,
                        // +104 and +120 through it.
                        ctx.R5 = 0x21A5C98;
                        uint index = ctx.R1;
                        ctx.C = false;
                        ctx.V = false;
                        ctx.R2 = index;
                        ctx.R2 = ctx.R0 * ctx.R2;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209265C);
                        ctx.R0 = 0x20EB644;
                        ctx.N = false;
                        ctx.Z = false;
                        ctx.R1 = 16;
                        ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
                        Memory.Write32(ctx.R5 + 120, ctx.R0);
                        ctx.R0 = Loads.Word(ctx.R5 + 100);
                        // FUN_02088EC0 receives the matched index from +100 in R0 and 16 in R1.
                        if (!Call(0x2088EC0, 0x20923D6, Funcs.FUN_02088EC0)) { return; }
                        block = 0x20923D6;
                        break;
                    }
                    case 0x20923D6:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20923C0, 5, true) + CPUTiming.FetchCycles(0x20923E0, 2, true);
                        // SP+32 is the slot counter for the loop at 0x20923E6, starting at 0;
                        // FUN_020878EC is then called with R4, 5 and 0.
                        ctx.R2 = 0;
                        Memory.Write32(ctx.R13 + 32, ctx.R2);
                        ctx.C = false;
                        ctx.V = false;
                        ctx.R0 = ctx.R4;
                        ctx.R1 = 5;
                        ctx.N = false;
                        ctx.Z = true;
                        ctx.R2 = 0;
                        if (!Call(0x20878EC, 0x20923E4, Funcs.FUN_020878EC)) { return; }
                        block = 0x20923E4;
                        break;
                    }
                    case 0x20923E4:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20923E0, 1, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2092654);
                        // R7 holds the table base 0x21A5EE8 for the whole loop, and each entry
                        // address is R7 + slot value*176.
                        ctx.R7 = 0x21A5EE8;
                        block = 0x20923E6;
                        break;
                    }
                    case 0x20923E6:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20923E0, 8, true);
                        EnterBlock(0x20923E6);
                        // Loop head: reads the word at 0x21A5E10 + counter*4; a value of
                        // 0xFFFFFFFF (compared against ~0) skips straight to the counter step.
                        ctx.R0 = Loads.Word(ctx.R13 + 32);
                        ctx.R1 = ctx.R0 << 2;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2092660);
                        ctx.R0 = 0x21A5E10;
                        ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
                        ctx.R1 = 0;
                        ctx.R1 = ~ctx.R1;
                        ctx.Z = ctx.R0 - ctx.R1 == 0;
                        if (ctx.Z) { block = Branch(0x2092470); break; }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20923E0, 5, true) + CPUTiming.FetchCycles(0x2092400, 3, true);
                        ctx.R1 = 176;
                        ctx.R1 = ctx.R0 * ctx.R1;
                        // The slot value is kept at 0x21A5C98+104 and used as the entry index. For
                        // example, value 2 addresses 0x21A5EE8+352. The slot is skipped if the
                        // entry's word at +8 has any bit of 0x1000003B set.
                        Memory.Write32(ctx.R5 + 104, ctx.R0);
                        uint table = ctx.R7;
                        uint offset = ctx.R1;
                        uint entry = table + offset;
                        ctx.C = entry < table;
                        ctx.V = (int)((table ^ entry) & (offset ^ entry)) < 0;
                        ctx.R1 = entry;
                        ctx.R2 = Loads.Word(ctx.R1 + 8);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2092664);
                        ctx.R1 = 0x1000003B;
                        uint masked = ctx.R1 & ctx.R2;
                        ctx.N = (int)masked < 0;
                        ctx.Z = masked == 0;
                        if (!ctx.Z) { block = Branch(0x2092470); break; }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092400, 2, true);
                        // FUN_020921A4 is entered with R0 = slot value, R1 = 0x1000003B and R2 =
                        // the entry's word at +8, and its result is kept at SP+28.
                        if (!Call(0x20921A4, 0x209240A, Funcs.FUN_020921A4)) { return; }
                        block = 0x209240A;
                        break;
                    }
                    case 0x209240A:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092400, 4, true);
                        Memory.Write32(ctx.R13 + 28, ctx.R0);
                        ctx.R0 = Loads.Word(ctx.R5 + 104);
                        // FUN_0209230C receives the slot value reloaded from +104, and its result
                        // goes to SP+24.
                        if (!Call(0x209230C, 0x2092412, Funcs.FUN_0209230C)) { return; }
                        block = 0x2092412;
                        break;
                    }
                    case 0x2092412:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092400, 7, true) + CPUTiming.FetchCycles(0x2092420, 2, true);
                        Memory.Write32(ctx.R13 + 24, ctx.R0);
                        ctx.R1 = Loads.Word(ctx.R5 + 104);
                        ctx.R0 = 176;
                        ctx.R0 = ctx.R1 * ctx.R0;
                        ctx.R2 = ctx.R7 + ctx.R0;
                        ctx.R2 = ctx.R2 + 168;
                        // R6 takes the entry's byte at +168; zero skips the slot, and so does a
                        // zero byte at entry+174.
                        ctx.R6 = Memory.Read8(ctx.R2);
                        ctx.Z = ctx.R6 == 0;
                        if (ctx.Z) { block = Branch(0x2092470); break; }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092420, 5, true);
                        ctx.R0 = ctx.R7 + ctx.R0;
                        ctx.R0 = ctx.R0 + 174;
                        ctx.R0 = Memory.Read8(ctx.R0);
                        ctx.C = ctx.R0 >= 1;
                        if (!ctx.C) { block = Branch(0x2092470); break; }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092420, 3, true);
                        // If the matched index at +100 equals this slot value, the record check is
                        // skipped. Otherwise the byte at offset 8 of record R6 in the
                        // 30-byte-stride table at 0x2107A3C must be 1; for example, R6 = 4 reads
                        // 0x2107A3C+128.
                        ctx.R0 = Loads.Word(ctx.R5 + 100);
                        uint current = ctx.R0;
                        uint other = ctx.R1;
                        uint delta = current - other;
                        ctx.Z = delta == 0;
                        ctx.V = (int)((current ^ other) & (current ^ delta)) < 0;
                        if (ctx.Z) { block = Branch(0x2092444); break; }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092420, 6, true) + CPUTiming.FetchCycles(0x2092440, 2, true);
                        ctx.R0 = 30;
                        ctx.R1 = ctx.R6;
                        ctx.R1 = ctx.R0 * ctx.R1;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2092668);
                        ctx.R0 = 0x2107A3C;
                        ctx.R0 = ctx.R0 + ctx.R1;
                        ctx.R0 = Memory.Read8(ctx.R0 + 8);
                        uint kind = ctx.R0;
                        uint kindDelta = kind - 1;
                        ctx.Z = kindDelta == 0;
                        ctx.V = (int)((kind ^ 1) & (kind ^ kindDelta)) < 0;
                        if (!ctx.Z) { block = Branch(0x2092470); break; }
                        block = 0x2092444;
                        break;
                    }
                    case 0x2092444:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092440, 4, true);
                        // Passes 1000 (250 << 2) to FUN_02087190; C takes bit 30 of 250, the last
                        // bit shifted out, which is clear.
                        ctx.R0 = 250;
                        uint shifted = ctx.R0 << 2;
                        ctx.N = (int)shifted < 0;
                        ctx.Z = shifted == 0;
                        ctx.C = (ctx.R0 & 0x40000000) != 0;
                        ctx.R0 = shifted;
                        if (!Call(0x2087190, 0x209244C, Funcs.FUN_02087190)) { return; }
                        block = 0x209244C;
                        break;
                    }
                    case 0x209244C:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092440, 10, true) + CPUTiming.FetchCycles(0x2092460, 5, true);
                        // Keeps the FUN_02087190 result at SP+36 and turns R6 from a record number
                        // into the record address 0x2107A3C + R6*30.
                        Memory.Write32(ctx.R13 + 36, ctx.R0);
                        ctx.R0 = 30;
                        ctx.R1 = ctx.R6;
                        ctx.R1 = ctx.R0 * ctx.R1;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2092668);
                        ctx.R0 = 0x2107A3C;
                        ctx.R6 = ctx.R0 + ctx.R1;
                        ctx.R0 = Loads.Word(ctx.R5 + 120);
                        ctx.R1 = Loads.Word(ctx.R13 + 24);
                        // Reads the halfword at record + 10 + 2*(word at +120) and multiplies it
                        // by SP+24; for example, +120 = 3 reads record+16. FUN_020185E8 then gets
                        // that product and 100, and exchange false changes only the charged jump
                        // cost.
                        ctx.R0 = ctx.R0 << 1;
                        uint record = ctx.R6;
                        uint slot = ctx.R0;
                        uint address = record + slot;
                        ctx.C = address < record;
                        ctx.V = (int)((record ^ address) & (slot ^ address)) < 0;
                        ctx.R0 = address;
                        ctx.R0 = Loads.Halfword(ctx.R0 + 10);
                        ctx.R0 = ctx.R1 * ctx.R0;
                        ctx.N = false;
                        ctx.Z = false;
                        ctx.R1 = 100;
                        if (!Call(0x20185E8, 0x209246A, Funcs.FUN_020185E8, false)) { return; }
                        block = 0x209246A;
                        break;
                    }
                    case 0x209246A:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092460, 3, true);
                        ctx.R1 = Loads.Word(ctx.R13 + 36);
                        uint roll = ctx.R1;
                        uint limit = ctx.R0;
                        uint difference = roll - limit;
                        ctx.N = (int)difference < 0;
                        ctx.V = (int)((roll ^ limit) & (roll ^ difference)) < 0;
                        // Goes on to 0x2092472 only when SP+36 is signed-less-than the
                        // FUN_020185E8 result; equal values give difference 0 and N = V, so the
                        // slot is skipped.
                        if (ctx.N != ctx.V) { block = Branch(0x2092472); break; }
                        block = 0x2092470;
                        break;
                    }
                    case 0x2092470:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092460, 1, true);
                        // Skipped slots jump to the counter step at 0x20925F6.
                        block = Branch(0x20925F6);
                        break;
                    }
                    case 0x2092472:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092460, 5, true);
                        ctx.R0 = 0;
                        // SP+20 is the outcome code, cleared here. The halfword at record+0
                        // selects the action, and any action above 3 leaves the outcome at 0.
                        Memory.Write32(ctx.R13 + 20, ctx.R0);
                        ctx.R0 = Loads.Halfword(ctx.R6);
                        uint action = ctx.R0;
                        uint actionDelta = action - 3;
                        ctx.Z = actionDelta == 0;
                        ctx.C = action >= 3;
                        // C set with Z clear is the unsigned "higher" test, so actions 0 to 3 fall
                        // through to the table jump.
                        if (ctx.C && !ctx.Z) { block = Branch(0x2092508); break; }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092460, 2, true) + CPUTiming.FetchCycles(0x2092480, 4, true);
                        uint half = ctx.R0;
                        uint doubled = half + half;
                        ctx.V = (int)((half ^ doubled) & (half ^ doubled)) < 0;
                        ctx.R0 = doubled;
                        // Table jump: the halfword at 0x2092488 + 2*action is sign-extended and
                        // added to 0x209248A; for example, action 2 reads the halfword at
                        // 0x209248C.
                        ctx.R0 = ctx.R0 + 0x2092482;
                        ctx.R0 = Loads.Halfword(ctx.R0 + 6);
                        ctx.R0 = ctx.R0 << 16;
                        uint jumpOffset = (uint)((int)ctx.R0 >> 16);
                        ctx.N = (int)jumpOffset < 0;
                        ctx.Z = jumpOffset == 0;
                        // The left shift leaves the low 16 bits zero, so the carry from the 16-bit
                        // arithmetic shift is always false here.
                        ctx.C = (ctx.R0 & 0x8000) != 0;
                        ctx.R0 = jumpOffset;
                        uint destination = 0x209248A + ctx.R0;
                        Scheduler.Cycles += CPUTiming.JumpCycles(destination, true);
                        uint landing = destination & ~1u;
                        // Only these four landings are accepted; any other computed destination
                        // throws SwitchError with site 0x2092486 and the raw destination.
                        if (landing == 0x2092490 || landing == 0x20924A2 || landing == 0x20924D0 || landing == 0x20924FA)
                        {
                            block = landing;
                            break;
                        }
                        throw Recomp.SwitchError("FUN_02092380", 0x2092486, destination);
                    }
                    case 0x2092490:
                    {
                        // Landing 0x2092490: FUN_02098B08 gets the entry's first byte; a nonzero
                        // result sets outcome 2 through 0x2092504, and zero leaves outcome 0.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092480, 6, true);
                        ctx.R1 = Loads.Word(ctx.R5 + 104);
                        ctx.R0 = 176;
                        uint product = ctx.R1 * ctx.R0;
                        ctx.R0 = product;
                        ctx.N = (int)product < 0;
                        ctx.Z = product == 0;
                        ctx.R0 = Memory.Read8(ctx.R7 + ctx.R0);
                        if (!Call(0x2098B08, 0x209249C, Funcs.FUN_02098B08)) { return; }
                        block = 0x209249C;
                        break;
                    }
                    case 0x209249C:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092480, 2, true);
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z) { block = Branch(0x2092508); break; }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20924A0, 1, true);
                        block = Branch(0x2092504);
                        break;
                    }
                    case 0x20924A2:
                    {
                        // Landing 0x20924A2: a nonzero halfword at entry+18 is set to 70 with
                        // outcome 1. When it is zero, FUN_02098B08 decides; a nonzero result sets
                        // it to 70 with outcome 2.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20924A0, 7, true);
                        ctx.R1 = Loads.Word(ctx.R5 + 104);
                        ctx.R0 = 176;
                        ctx.R0 = ctx.R1 * ctx.R0;
                        ctx.R0 = ctx.R7 + ctx.R0;
                        ctx.R1 = Loads.Halfword(ctx.R0 + 18);
                        uint timer = ctx.R1;
                        ctx.N = (int)timer < 0;
                        ctx.Z = timer == 0;
                        ctx.C = true;
                        ctx.V = false;
                        if (!ctx.Z) { block = Branch(0x20924C8); break; }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20924A0, 3, true);
                        ctx.R0 = Memory.Read8(ctx.R0);
                        if (!Call(0x2098B08, 0x20924B6, Funcs.FUN_02098B08)) { return; }
                        block = 0x20924B6;
                        break;
                    }
                    case 0x20924B6:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20924A0, 2, true);
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z) { block = Branch(0x2092508); break; }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20924A0, 3, true) + CPUTiming.FetchCycles(0x20924C0, 4, true);
                        ctx.R1 = Loads.Word(ctx.R5 + 104);
                        ctx.R0 = 176;
                        ctx.R0 = ctx.R1 * ctx.R0;
                        ctx.R1 = ctx.R7 + ctx.R0;
                        ctx.R0 = 70;
                        Memory.Write16(ctx.R1 + 18, (ushort)ctx.R0);
                        block = Branch(0x2092504);
                        break;
                    }
                    case 0x20924C8:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20924C0, 4, true);
                        ctx.R1 = 70;
                        // R0 still holds the entry address, so the 70 lands at entry+18; R0 = 1
                        // then becomes the outcome at 0x2092506.
                        Memory.Write16(ctx.R0 + 18, (ushort)ctx.R1);
                        ctx.R0 = 1;
                        block = Branch(0x2092506);
                        break;
                    }
                    case 0x20924D0:
                    {
                        // Landing 0x20924D0: a nonzero FUN_02098B08 result stores outcome 2 and
                        // copies R4's halfwords at +12, +4 and +28 to entry+20, +22 and +56.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20924C0, 6, true);
                        ctx.R1 = Loads.Word(ctx.R5 + 104);
                        ctx.R0 = 176;
                        uint product = ctx.R1 * ctx.R0;
                        ctx.R0 = product;
                        ctx.N = (int)product < 0;
                        ctx.Z = product == 0;
                        ctx.R0 = Memory.Read8(ctx.R7 + ctx.R0);
                        if (!Call(0x2098B08, 0x20924DC, Funcs.FUN_02098B08)) { return; }
                        block = 0x20924DC;
                        break;
                    }
                    case 0x20924DC:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20924C0, 2, true);
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z) { block = Branch(0x2092508); break; }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20924E0, 13, true);
                        ctx.R0 = 2;
                        Memory.Write32(ctx.R13 + 20, ctx.R0);
                        ctx.R1 = Loads.Word(ctx.R5 + 104);
                        ctx.R0 = 176;
                        ctx.R0 = ctx.R1 * ctx.R0;
                        ctx.R1 = Loads.Halfword(ctx.R4 + 12);
                        ctx.R0 = ctx.R7 + ctx.R0;
                        Memory.Write16(ctx.R0 + 20, (ushort)ctx.R1);
                        ctx.R1 = Loads.Halfword(ctx.R4 + 4);
                        Memory.Write16(ctx.R0 + 22, (ushort)ctx.R1);
                        ctx.R1 = Loads.Halfword(ctx.R4 + 28);
                        Memory.Write16(ctx.R0 + 56, (ushort)ctx.R1);
                        block = Branch(0x2092508);
                        break;
                    }
                    case 0x20924FA:
                    {
                        // Landing 0x20924FA: FUN_020904F8 gets the slot value; a zero result gives
                        // outcome 2 and a nonzero result leaves outcome 0.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20924E0, 3, true);
                        ctx.R0 = Loads.Word(ctx.R5 + 104);
                        if (!Call(0x20904F8, 0x2092500, Funcs.FUN_020904F8)) { return; }
                        block = 0x2092500;
                        break;
                    }
                    case 0x2092500:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092500, 2, true);
                        ctx.Z = ctx.R0 == 0;
                        if (!ctx.Z) { block = Branch(0x2092508); break; }
                        block = 0x2092504;
                        break;
                    }
                    case 0x2092504:
                    {
                        // Shared tail: 0x2092504 loads 2 and 0x2092506 stores R0 as the outcome,
                        // so entering at 0x2092506 stores whatever R0 holds (1 from 0x20924C8).
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092500, 1, true);
                        ctx.R0 = 2;
                        block = 0x2092506;
                        break;
                    }
                    case 0x2092506:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092500, 1, true);
                        Memory.Write32(ctx.R13 + 20, ctx.R0);
                        block = 0x2092508;
                        break;
                    }
                    case 0x2092508:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092500, 3, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 20);
                        ctx.Z = ctx.R0 - 2 == 0;
                        // Outcome 2 runs the field patch below; outcomes 0 and 1 go to 0x20925E0,
                        // where only a nonzero outcome calls FUN_020878EC.
                        if (!ctx.Z) { block = Branch(0x20925E0); break; }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092500, 9, true) + CPUTiming.FetchCycles(0x2092520, 11, true);
                        ctx.R1 = Loads.Word(ctx.R5 + 104);
                        ctx.R0 = 176;
                        ctx.R0 = ctx.R1 * ctx.R0;
                        ctx.R2 = ctx.R7 + ctx.R0;
                        ctx.R0 = ctx.R2;
                        ctx.R0 = ctx.R0 + 45;
                        ctx.R0 = Memory.Read8(ctx.R0);
                        // Saves the entry's byte at +45 and signed halfword at +46 in SP+16 and
                        // SP+12 before they are overwritten; 0x20925BA writes them back after
                        // FUN_02089334.
                        Memory.Write32(ctx.R13 + 16, ctx.R0);
                        ctx.R0 = 46;
                        ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
                        Memory.Write32(ctx.R13 + 12, ctx.R0);
                        ctx.R0 = ctx.R2;
                        ctx.R1 = Loads.Halfword(ctx.R6 + 2);
                        ctx.R0 = ctx.R0 + 45;
                        // The low byte of the record's halfword at +2 becomes entry+45, and that
                        // value picks the extra step: 1 goes to 0x209255A, 5 to 0x209257E, 9 to
                        // the code below, and anything else to 0x2092582.
                        Memory.Write8(ctx.R0, (byte)ctx.R1);
                        ctx.R0 = ctx.R2;
                        ctx.R0 = ctx.R0 + 45;
                        ctx.R0 = Memory.Read8(ctx.R0);
                        ctx.Z = ctx.R0 - 1 == 0;
                        if (ctx.Z) { block = Branch(0x209255A); break; }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092520, 2, true);
                        ctx.Z = ctx.R0 - 5 == 0;
                        if (ctx.Z) { block = Branch(0x209257E); break; }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092520, 2, true);
                        ctx.Z = ctx.R0 - 9 == 0;
                        if (!ctx.Z) { block = Branch(0x2092582); break; }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092520, 1, true) + CPUTiming.FetchCycles(0x2092540, 6, true);
                        // Value 9: entry+46 takes the record's byte at +7, and entry+174 is
                        // decremented unless it equals 255, so 3 becomes 2.
                        ctx.R0 = Memory.Read8(ctx.R6 + 7);
                        Memory.Write16(ctx.R2 + 46, (ushort)ctx.R0);
                        ctx.R0 = ctx.R2;
                        ctx.R0 = ctx.R0 + 174;
                        ctx.R0 = Memory.Read8(ctx.R0);
                        ctx.Z = ctx.R0 - 255 == 0;
                        if (ctx.Z) { block = Branch(0x2092582); break; }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092540, 7, true);
                        ctx.R0 = ctx.R2;
                        ctx.R0 = ctx.R0 + 174;
                        ctx.R0 = Memory.Read8(ctx.R0);
                        ctx.R2 = ctx.R2 + 174;
                        ctx.R0 = ctx.R0 - 1;
                        Memory.Write8(ctx.R2, (byte)ctx.R0);
                        block = Branch(0x2092582);
                        break;
                    }
                    case 0x209255A:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092540, 3, true) + CPUTiming.FetchCycles(0x2092560, 12, true);
                        // Value 1: entry+46 takes SP+28, then the byte at 0x21A1B8C + h*598 +
                        // SP+28*20 + 28 is decremented, where h is the entry's signed halfword at
                        // +2. For example, h = 1 and SP+28 = 2 address 0x21A1B8C + 598 + 40 + 28.
                        ctx.R0 = Loads.Word(ctx.R13 + 28);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x209266C);
                        ctx.R1 = 598;
                        Memory.Write16(ctx.R2 + 46, (ushort)ctx.R0);
                        ctx.R0 = 2;
                        ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
                        ctx.R1 = ctx.R0 * ctx.R1;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2092670);
                        ctx.R0 = 0x21A1B8C;
                        ctx.R2 = ctx.R0 + ctx.R1;
                        ctx.R1 = Loads.Word(ctx.R13 + 28);
                        ctx.R0 = 20;
                        ctx.R0 = ctx.R1 * ctx.R0;
                        ctx.R0 = ctx.R2 + ctx.R0;
                        ctx.R1 = Memory.Read8(ctx.R0 + 28);
                        // CMP #1 sets C for 1 to 255, so a zero byte is left at zero.
                        ctx.C = ctx.R1 >= 1;
                        if (!ctx.C) { block = Branch(0x2092582); break; }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092560, 3, true);
                        ctx.R1 = ctx.R1 - 1;
                        Memory.Write8(ctx.R0 + 28, (byte)ctx.R1);
                        block = Branch(0x2092582);
                        break;
                    }
                    case 0x209257E:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092560, 1, true) + CPUTiming.FetchCycles(0x2092580, 1, true);
                        ctx.R0 = 0;
                        // Value 5: entry+46 is cleared.
                        Memory.Write16(ctx.R2 + 46, (ushort)ctx.R0);
                        block = 0x2092582;
                        break;
                    }
                    case 0x2092582:
                    {
                        // Saves entry+48 (halfword), +61 and +54 (bytes) at SP+8, SP+4 and SP+0.
                        // It then sets +48 from the record's halfword at +4, +61 from the low byte
                        // of R4's signed halfword at +18, and +54 to 16 for the FUN_02089334 call
                        // with R0 = slot value and R1 = 0.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092580, 15, true) + CPUTiming.FetchCycles(0x20925A0, 13, true);
                        ctx.R3 = Loads.Word(ctx.R5 + 104);
                        ctx.R0 = 176;
                        ctx.R0 = ctx.R3 * ctx.R0;
                        ctx.R0 = ctx.R7 + ctx.R0;
                        ctx.R1 = Loads.Halfword(ctx.R0 + 48);
                        Memory.Write32(ctx.R13 + 8, ctx.R1);
                        ctx.R1 = ctx.R0;
                        ctx.R1 = ctx.R1 + 61;
                        ctx.R1 = Memory.Read8(ctx.R1);
                        Memory.Write32(ctx.R13 + 4, ctx.R1);
                        ctx.R1 = ctx.R0;
                        ctx.R1 = ctx.R1 + 54;
                        ctx.R1 = Memory.Read8(ctx.R1);
                        Memory.Write32(ctx.R13, ctx.R1);
                        ctx.R1 = Loads.Halfword(ctx.R6 + 4);
                        Memory.Write16(ctx.R0 + 48, (ushort)ctx.R1);
                        ctx.R1 = 18;
                        ctx.R2 = Loads.SignedHalfword(ctx.R4 + ctx.R1);
                        ctx.R1 = ctx.R0;
                        ctx.R1 = ctx.R1 + 61;
                        Memory.Write8(ctx.R1, (byte)ctx.R2);
                        ctx.R0 = ctx.R0 + 54;
                        ctx.R1 = 16;
                        Memory.Write8(ctx.R0, (byte)ctx.R1);
                        ctx.C = false;
                        ctx.V = false;
                        ctx.R0 = ctx.R3;
                        ctx.N = false;
                        ctx.Z = true;
                        ctx.R1 = 0;
                        if (!Call(0x2089334, 0x20925BA, Funcs.FUN_02089334)) { return; }
                        block = 0x20925BA;
                        break;
                    }
                    case 0x20925BA:
                    {
                        // Rebuilds the entry address from the slot value at +104 and returns +45,
                        // +46, +48, +61 and +54 to their values from before the patch; the
                        // decrements of entry+174 and of the 0x21A1B8C byte are not undone.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20925A0, 3, true) + CPUTiming.FetchCycles(0x20925C0, 16, true);
                        ctx.R1 = Loads.Word(ctx.R5 + 104);
                        ctx.R0 = 176;
                        ctx.R0 = ctx.R1 * ctx.R0;
                        ctx.R0 = ctx.R7 + ctx.R0;
                        ctx.R2 = ctx.R0;
                        ctx.R1 = Loads.Word(ctx.R13 + 16);
                        ctx.R2 = ctx.R2 + 45;
                        Memory.Write8(ctx.R2, (byte)ctx.R1);
                        ctx.R1 = Loads.Word(ctx.R13 + 12);
                        ctx.R2 = ctx.R0;
                        Memory.Write16(ctx.R0 + 46, (ushort)ctx.R1);
                        ctx.R1 = Loads.Word(ctx.R13 + 8);
                        ctx.R2 = ctx.R2 + 61;
                        Memory.Write16(ctx.R0 + 48, (ushort)ctx.R1);
                        ctx.R1 = Loads.Word(ctx.R13 + 4);
                        ctx.R0 = ctx.R0 + 54;
                        Memory.Write8(ctx.R2, (byte)ctx.R1);
                        ctx.R1 = Loads.Word(ctx.R13);
                        Memory.Write8(ctx.R0, (byte)ctx.R1);
                        block = 0x20925E0;
                        break;
                    }
                    case 0x20925E0:
                    {
                        // A nonzero outcome (1 or 2) calls FUN_020878EC with R4, 5 and the entry's
                        // first byte.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20925E0, 3, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 20);
                        ctx.Z = ctx.R0 == 0;
                        if (ctx.Z) { block = Branch(0x20925F6); break; }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20925E0, 8, true);
                        ctx.R3 = Loads.Word(ctx.R5 + 104);
                        ctx.R2 = 176;
                        ctx.R2 = ctx.R3 * ctx.R2;
                        ctx.R2 = Memory.Read8(ctx.R7 + ctx.R2);
                        ctx.C = false;
                        ctx.V = false;
                        ctx.R0 = ctx.R4;
                        ctx.N = false;
                        ctx.Z = false;
                        ctx.R1 = 5;
                        if (!Call(0x20878EC, 0x20925F6, Funcs.FUN_020878EC)) { return; }
                        block = 0x20925F6;
                        break;
                    }
                    case 0x20925F6:
                    {
                        // Counter step: SP+32 is incremented, and the loop returns to 0x20923E6
                        // while it is signed-less-than 17, so counters 0 to 16 are visited; 17
                        // gives N = V and leaves through 0x2092602.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x20925E0, 5, true);
                        ctx.R0 = Loads.Word(ctx.R13 + 32);
                        ctx.R0 = ctx.R0 + 1;
                        Memory.Write32(ctx.R13 + 32, ctx.R0);
                        uint next = ctx.R0;
                        uint remaining = next - 17;
                        ctx.N = (int)remaining < 0;
                        ctx.Z = remaining == 0;
                        ctx.C = next >= 17;
                        ctx.V = (int)((next ^ 17) & (next ^ remaining)) < 0;
                        if (ctx.N == ctx.V) { block = Branch(0x2092602); break; }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092600, 1, true);
                        block = Branch(0x20923E6);
                        break;
                    }
                    case 0x2092602:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092600, 1, true);
                        block = Branch(0x209264E);
                        break;
                    }
                    case 0x2092604:
                    {
                        // R0 = 2 path: scans entries 0 to 16 of 0x21A5EE8 for one whose first byte
                        // equals R4's signed halfword at +18 (offset kept in R2); a negative
                        // halfword sign-extends to a value no byte can equal.
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092600, 5, true);
                        ctx.R1 = 0;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2092654);
                        ctx.R6 = 0x21A5EE8;
                        ctx.R2 = 18;
                        ctx.R3 = 176;
                        block = Branch(0x2092622);
                        break;
                    }
                    case 0x209260E:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092600, 6, true);
                        EnterBlock(0x209260E);
                        ctx.R5 = ctx.R1;
                        ctx.R5 = ctx.R3 * ctx.R5;
                        ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R2);
                        ctx.R5 = Memory.Read8(ctx.R6 + ctx.R5);
                        ctx.Z = ctx.R0 - ctx.R5 == 0;
                        if (!ctx.Z) { block = Branch(0x2092620); break; }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092600, 3, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2092658);
                        ctx.R0 = 0x21A5C98;
                        // The matched index goes to 0x21A5C98+100 as in the R0 = 1 scan; with no
                        // match, the word already there is used.
                        Memory.Write32(ctx.R0 + 100, ctx.R1);
                        block = Branch(0x2092626);
                        break;
                    }
                    case 0x2092620:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092620, 1, true);
                        ctx.R1 = ctx.R1 + 1;
                        block = 0x2092622;
                        break;
                    }
                    case 0x2092622:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092620, 2, true);
                        uint count = ctx.R1;
                        uint difference = count - 17;
                        ctx.N = (int)difference < 0;
                        ctx.V = (int)((count ^ 17) & (count ^ difference)) < 0;
                        if (ctx.N != ctx.V) { block = Branch(0x209260E); break; }
                        block = 0x2092626;
                        break;
                    }
                    case 0x2092626:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092620, 13, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2092658);
                        // Reads the signed halfword at 0x21A5F4A + index*176, which is offset 98
                        // of the matched entry, multiplies it by R4's signed halfword at +16, and
                        // calls FUN_020185E8 with that product and 100.
                        ctx.R5 = 0x21A5C98;
                        ctx.R0 = 16;
                        ctx.R2 = Loads.Word(ctx.R5 + 100);
                        ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                        ctx.R0 = 176;
                        ctx.C = false;
                        ctx.V = false;
                        ctx.R3 = ctx.R2;
                        ctx.R3 = ctx.R0 * ctx.R3;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2092674);
                        ctx.R0 = 0x21A5F4A;
                        ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R3);
                        ctx.R0 = ctx.R1 * ctx.R0;
                        ctx.N = false;
                        ctx.Z = false;
                        ctx.R1 = 100;
                        if (!Call(0x20185E8, 0x2092640, Funcs.FUN_020185E8, false)) { return; }
                        block = 0x2092640;
                        break;
                    }
                    case 0x2092640:
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x2092640, 7, true);
                        // The FUN_020185E8 result is stored at 0x21A5C98+48, and FUN_0208A268 is
                        // then called with R4 and three zeros.
                        Memory.Write32(ctx.R5 + 48, ctx.R0);
                        ctx.C = false;
                        ctx.V = false;
                        ctx.R0 = ctx.R4;
                        ctx.R1 = 0;
                        ctx.R2 = 0;
                        ctx.N = false;
                        ctx.Z = true;
                        ctx.R3 = 0;
                        if (!Call(0x208A268, 0x209264E, Funcs.FUN_0208A268)) { return; }
                        block = 0x209264E;
                        break;
                    }
                    case 0x209264E:
                    {
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2092640, 2, true);
                        // Epilogue: drops the 40 bytes of locals, then reloads R3 to R7 and the
                        // return address from the 24-byte frame in the order the prologue stored
                        // them.
                        ctx.R13 = ctx.R13 + 40;
                        uint sp2 = ctx.R13;
                        uint addr2 = sp2;
                        ctx.R3 = Memory.Read32(addr2);
                        ctx.R4 = Memory.Read32(addr2 + 4);
                        ctx.R5 = Memory.Read32(addr2 + 8);
                        ctx.R6 = Memory.Read32(addr2 + 12);
                        ctx.R7 = Memory.Read32(addr2 + 16);
                        lr2 = Memory.Read32(addr2 + 20);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 6, false);
                        ctx.R13 = sp2 + 24;
                        Scheduler.Cycles += CPUTiming.JumpCycles(lr2, (lr2 & 1) != 0);
                        uint target = lr2 & ~1u;
                        // Returning to the address the routine was entered with is the normal
                        // exit, and the Thumb state is then set from the popped return address.
                        if (target == lr)
                        {
                            RestoreThumbState();
                            return;
                        }
                        uint[] returnTargets =
                        {
                            0x2092394, 0x2092396, 0x209239E, 0x20923A6, 0x20923B8, 0x20923BA, 0x20923BE, 0x20923E6,
                            0x2092444, 0x2092470, 0x2092472, 0x2092490, 0x20924A2, 0x20924C8, 0x20924D0, 0x20924FA,
                            0x2092504, 0x2092506, 0x2092508, 0x209255A, 0x209257E, 0x2092582, 0x20925E0, 0x20925F6,
                            0x2092602, 0x2092604, 0x209260E, 0x2092620, 0x2092622, 0x2092626, 0x209264E,
                        };
                        // A popped address that is a block of this routine continues in the same
                        // switch rather than leaving it.
                        if (Array.IndexOf(returnTargets, target) >= 0)
                        {
                            block = target;
                            break;
                        }
                        // Other addresses in 0x2092382 to 0x2092677 are not block starts and throw
                        // JumpError; addresses below 0x2092382 wrap to large unsigned values and
                        // pass this test.
                        if (target - 0x2092382 < 758) { throw Recomp.JumpError("FUN_02092380", 0x2092650, lr2); }
                        // Any other target leaves the routine: lr2 goes to IndirectJump, TailJump
                        // then gets the R14 value from before it and the entry lr, and Thumb state
                        // is restored before returning.
                        uint r14 = ctx.R14;
                        Recomp.IndirectJump(ctx, lr2);
                        Recomp.TailJump(ctx, r14, lr);
                        RestoreThumbState();
                        return;
                    }
                }
            }
        }
    }
}
