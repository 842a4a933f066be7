/*
 * Four ARM9 routines run against a RecompContext register file, guest Memory and a cycle-counting
 * Scheduler. FUN_0203134C compares three words of a record at r1 with its arguments, and leaves at
 * once if they match. If not, it stores them, then searches a table of 20-byte entries reached
 * from r0 for the entry that points back at r1, and passes that entry to FUN_020313C8. The other
 * three routines each write four words at r1: the low and high end of two coordinates, built from
 * centres and half-sizes. Each of these three returns 1 in r0, and FUN_02031430 merges a whole
 * array into one box. Every routine charges fetch cycles, services due scheduler events, and ends
 * by popping a saved return address. That address is compared with the entry return address to
 * choose between a plain return, a jump to one of the routine's own labels, a JumpError, or a
 * hand-off to IndirectJump and TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using NTRModern.ARM9;

#pragma warning disable CS8500 // Taking the address of managed variables
#pragma warning disable CS9077 // The '[SkipLocalsInit]' attribute has no effect on constructors

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes r0 as a base, r1 as a record pointer, r2 and r3 as two values, and a fifth
        /// argument from the stack. If the record's words at +4, +8 and +0xC already equal r2, r3
        /// and that fifth value, it returns with r0 untouched. Otherwise it stores them, searches
        /// the table, and calls FUN_020313C8 with r0 set to the record and r1 to the first entry
        /// whose word at +0x10 equals the record pointer.
        /// </summary>
        public static void FUN_0203134C(RecompContext ctx)
        {
        Recomp.NoteEntry(0x0203134c);
        // The caller's return address with bit 0 cleared; each exit compares the popped address
        // against it to tell a plain return from a jump elsewhere in guest code.
        uint lr = ctx.R14 & 0xFFFFFFFE;
        // When an unwind is being resumed, control re-enters at the label for the recorded address
        // instead of running the prologue again; the checks go in address order and the first one
        // taken wins.
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(0x02031374))
            {
                goto loc_02031374;
            }
            if (Recomp.TakePendingResume(0x02031394))
            {
                goto loc_02031394;
            }
            if (Recomp.TakePendingResume(0x020313b4))
            {
                goto loc_020313b4;
            }
            if (Recomp.TakePendingResume(0x020313b8))
            {
                goto loc_020313b8;
            }
            if (Recomp.TakePendingResume(0x020313bc))
            {
                goto loc_020313bc;
            }
        }
        // Fetch cost is charged per 32-byte aligned span: five instructions from the span at
        // 0x02031340 (0x0203134C to 0x0203135C) and one from the span at 0x02031360.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02031340, 5, false) + CPUTiming.FetchCycles(0x02031360, 1, false);
        Recomp.NoteBlock(ctx, 0x0203134c);
        // Pending scheduler events are serviced once the cycle count reaches the next event time,
        // before this block touches memory.
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x0203134c);
        }
        // Pushes r4 and R14 as a two-word frame with r4 at the lower address, so every later pop
        // at SP restores r4 first and then the return address.
        uint sp_00000004 = ctx.R13;
        //  stmdb       SP!,{r4,r14}
        uint addr_00000004 = sp_00000004 - 8;
        Memory.Write32(addr_00000004, ctx.R4);
        Memory.Write32(addr_00000004 + 4, ctx.R14);
        // The two stores are billed as one sequential burst, so the saving is subtracted from the
        // running cycle count.
        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_00000004, 2, true);
        ctx.R13 = sp_00000004 - 8;
        //  ldr         r12,[r1,#0x4]
        ctx.R12 = Word(ctx.R1 + 0x4u);
        //  cmp         r12,r2
        uint ctx_1 = ctx.R12 - ctx.R2;
        // Only Z is set here because the two conditional steps read nothing else; if the words at
        // +4 and r2 differ, the second load and compare are skipped and Z stays false.
        ctx.Z = ctx_1 == 0;
        //  ldreq       r12,[r1,#0x8]
        if (ctx.Z) {
        // Reached only when the word at r1+4 equals r2.
        ctx.R12 = Word(ctx.R1 + 0x8u);
        }
        //  cmpeq       r12,r3
        if (ctx.Z) {
        uint ctx_2 = ctx.R12 - ctx.R3;
        ctx.Z = ctx_2 == 0;
        }
        //  bne         LAB_02031374
        if (!(ctx.Z))
        {
            // Any mismatch in the first two words goes straight to the update path without reading
            // +0xC.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02031374);
            goto loc_02031374;
        }
        // Both words matched; the last check compares the word at +0xC with the fifth argument,
        // read from SP+8, just above the two registers pushed above.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02031360, 4, false);
        //  ldr         lr,[r1,#0xc]
        ctx.R14 = Word(ctx.R1 + 0xcu);
        //  ldr         r12,[SP, #0x8]=>local_4
        ctx.R12 = Word(ctx.R13 + 0x8u);
        //  cmp         lr,r12
        uint ctx_3 = ctx.R14;
        uint ctx_4 = ctx.R12;
        uint ctx_5 = ctx_3 - ctx_4;
        ctx.N = (int)ctx_5 < 0;
        ctx.Z = ctx_5 == 0;
        ctx.C = ctx_3 >= ctx_4;
        // Signed overflow is set when the operands differ in sign and the result's sign differs
        // from the first operand; e.g. 0x80000000 minus 1 gives 0x7FFFFFFF with V set, so N != V
        // still reports less-than.
        ctx.V = (int)((ctx_3 ^ ctx_4) & (ctx_3 ^ ctx_5)) < 0;
        //  ldmeqia     SP!,{r4,pc}
        if (ctx.Z)
        {
            // Unchanged record: pop r4 and the return address and leave; r0 still holds the
            // caller's first argument.
            Scheduler.Cycles += 1;
            uint sp_00000014 = ctx.R13;
            uint addr_00000014 = sp_00000014;
            ctx.R4 = Memory.Read32(addr_00000014);
            uint val_00000018 = Memory.Read32(addr_00000014 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_00000014, 2, false);
            ctx.R13 = sp_00000014 + 8;
            // Unknown jump
            Scheduler.Cycles += CPUTiming.JumpCycles(val_00000018, (val_00000018 & 1) != 0);
            // A popped address other than the entry return address is treated as a jump; known
            // labels in this routine are dispatched by a two-level switch split at 0x02031394.
            if ((val_00000018 & ~1u) != lr)
            {
                uint target_00000018 = val_00000018 & ~1u;
                if (target_00000018 <= 0x02031394)
                {
                    switch (target_00000018)
                    {
                    case 0x02031374: goto loc_02031374;
                    case 0x02031394: goto loc_02031394;
                    }
                }
                else
                {
                    switch (target_00000018)
                    {
                    case 0x020313b8: goto loc_020313b8;
                    case 0x020313bc: goto loc_020313bc;
                    }
                }
                // Unsigned wrap makes this one range test for 0x0203134E up to 0x020313C7, the
                // bytes of this routine. E.g. 0x02031350 gives 2 and throws, while any address
                // below 0x0203134E wraps to a huge value and passes on.
                if ((val_00000018 & ~1u) - 0x0203134e < 0x7A)
                {
                    throw Recomp.JumpError("FUN_0203134C", 0x02031370, val_00000018);
                }
                // Any other target goes to IndirectJump, and TailJump then receives the R14
                // captured before that call together with the entry return address.
                uint val_lr_00000018 = ctx.R14;
                Recomp.IndirectJump(ctx, val_00000018);
                Recomp.TailJump(ctx, val_lr_00000018, lr);
            }
            // Bit 0 of the return address selects the instruction set on return: a set bit sets the
            // T bit, bit 5 of the CPSR. Only the low control byte is written.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((val_00000018 & 0x1u) << 5) & ~((uint)0xFFFFFF00)), 0xFFu);
            return;
        }
        // Record update path: r2 and r3 are stored at +4 and +8 as one burst, then the fifth
        // argument is stored at +0xC.
        loc_02031374:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02031360, 3, false) + CPUTiming.FetchCycles(0x02031380, 5, false);
        uint backup_15 = ctx.R1 + 0x4u;
        Memory.Write32(backup_15, (uint)(ctx.R2));
        Memory.Write32(backup_15 + 4, (uint)(ctx.R3));
        Scheduler.Cycles -= CPUTiming.SequentialSaving(backup_15, 2, true);
        ctx.R12 = Word(ctx.R13 + 0x8u);
        // r2 = r0 + 0x1000, so the loads at +0xD3C and +0xD38 below reach r0 + 0x1D3C (the entry
        // count) and r0 + 0x1D38 (the table base).
        ctx.R2 = ctx.R0 + 0x1000;
        Memory.Write32(ctx.R1 + 0xcu, (uint)(ctx.R12));
        ctx.R4 = Word(ctx.R2 + 0xd3c);
        // r14 becomes the entry index starting at 0, and r0 becomes the 20-byte stride; only the
        // matching path overwrites r0.
        ctx.R14 = 0;
        ctx.R0 = 0x00000014;
        // The search enters at the loop test, so a count of zero or less ends it without reading
        // the table.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020313bc);
        goto loc_020313bc;
        // Loop body, once per index below the count. The entry address is index * 20 + table base,
        // with the base re-read on every pass; e.g. index 3 gives base + 60, and the word at its
        // +0x10 is compared with the record pointer r1.
        loc_02031394:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02031380, 3, false) + CPUTiming.FetchCycles(0x020313a0, 2, false);
        Recomp.NoteBlock(ctx, 0x02031394);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x02031394);
        }
        //  ldr         r3,[r2,#0xd38]
        ctx.R3 = Word(ctx.R2 + 0xd38);
        //  mla         r12,r14,r0,r3
        ctx.R12 = ctx.R14 * ctx.R0 + ctx.R3;
        //  ldr         r3,[r12,#0x10]
        ctx.R3 = Word(ctx.R12 + 0x10u);
        //  cmp         r3,r1
        uint ctx_9 = ctx.R3;
        uint ctx_10 = ctx.R1;
        uint ctx_11 = ctx_9 - ctx_10;
        ctx.N = (int)ctx_11 < 0;
        ctx.Z = ctx_11 == 0;
        ctx.C = ctx_9 >= ctx_10;
        ctx.V = (int)((ctx_9 ^ ctx_10) & (ctx_9 ^ ctx_11)) < 0;
        //  bne         LAB_020313b8
        if (!(ctx.Z))
        {
            // No match: go and advance the index.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020313b8);
            goto loc_020313b8;
        }
        // Match: FUN_020313C8 receives the record in r0 and the matching entry's address in r1.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020313a0, 3, false);
        //  mov         r0,r1
        ctx.R0 = ctx.R1;
        //  mov         r1,r12
        ctx.R1 = ctx.R12;
        //  bl          FUN_020313c8
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020313c8);
        // R14 is set to the return point and the call is bracketed by the active-call stack, so an
        // unwind can later resume at 0x020313B4.
        ctx.R14 = 0x020313b4;
        Recomp.PushActiveCall(0x020313b4);
        Funcs.FUN_020313C8(ctx);
        Recomp.PopActiveCall();
        // If the callee left an unwind in progress that does not resume at this return point, this
        // frame returns at once without popping its own frame.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020313b4))
        {
            return;
        }
        // Post-call exit: pops r4 and the return address; r0 keeps whatever the callee left, and
        // the search ends after the first match.
        loc_020313b4:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020313a0, 1, false);
        uint sp_000000f0 = ctx.R13;
        uint addr_000000f0 = sp_000000f0;
        ctx.R4 = Memory.Read32(addr_000000f0);
        uint val_000000f4 = Memory.Read32(addr_000000f0 + 4);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_000000f0, 2, false);
        ctx.R13 = sp_000000f0 + 8;
        // Unknown jump
        Scheduler.Cycles += CPUTiming.JumpCycles(val_000000f4, (val_000000f4 & 1) != 0);
        uint val_lr_000000f4;
        // Same exit dispatch as the unchanged-record path, with a JumpError here reporting
        // 0x020313B4.
        if ((val_000000f4 & ~1u) != lr)
        {
            uint target_000000f4 = val_000000f4 & ~1u;
            if (target_000000f4 <= 0x02031394)
            {
                switch (target_000000f4)
                {
                case 0x02031374: goto loc_02031374;
                case 0x02031394: goto loc_02031394;
                }
            }
            else
            {
                switch (target_000000f4)
                {
                case 0x020313b8: goto loc_020313b8;
                case 0x020313bc: goto loc_020313bc;
                }
            }
            if ((val_000000f4 & ~1u) - 0x0203134e < 0x7A)
            {
                throw Recomp.JumpError("FUN_0203134C", 0x020313b4, val_000000f4);
            }
            val_lr_000000f4 = ctx.R14;
            Recomp.IndirectJump(ctx, val_000000f4);
            Recomp.TailJump(ctx, val_lr_000000f4, lr);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((val_000000f4 & 0x1u) << 5) & ~((uint)0xFFFFFF00)), 0xFFu);
        return;
        // Advance the index and fall into the loop test.
        loc_020313b8:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020313a0, 1, false);
        //  add         r14,r14,#0x1
        ctx.R14 = ctx.R14 + 0x1;
        loc_020313bc:
        uint val_000000fc;
        // The loop test and final pop are written as a do-while. A return to the entry return
        // address breaks out to the CPSR write below, while a return to one of this routine's
        // labels jumps back into it.
        do
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020313a0, 1, false) + CPUTiming.FetchCycles(0x020313c0, 1, false);
            //  cmp         r14,r4
            uint ctx_6 = ctx.R14;
            uint ctx_7 = ctx.R4;
            uint ctx_8 = ctx_6 - ctx_7;
            ctx.N = (int)ctx_8 < 0;
            ctx.Z = ctx_8 == 0;
            ctx.C = ctx_6 >= ctx_7;
            ctx.V = (int)((ctx_6 ^ ctx_7) & (ctx_6 ^ ctx_8)) < 0;
            //  blt         LAB_02031394
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02031394);
                goto loc_02031394;
            }
            // The index reached the count with no match: pop and return, leaving r0 = 0x14, the
            // stride.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020313c0, 1, false);
            uint sp_000000f8 = ctx.R13;
            uint addr_000000f8 = sp_000000f8;
            ctx.R4 = Memory.Read32(addr_000000f8);
            val_000000fc = Memory.Read32(addr_000000f8 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_000000f8, 2, false);
            ctx.R13 = sp_000000f8 + 8;
            // Unknown jump
            Scheduler.Cycles += CPUTiming.JumpCycles(val_000000fc, (val_000000fc & 1) != 0);
            if ((val_000000fc & ~1u) == lr)
            {
                break;
            }
            uint target_000000fc = val_000000fc & ~1u;
            if (target_000000fc <= 0x02031394)
            {
                switch (target_000000fc)
                {
                case 0x02031374: goto loc_02031374;
                case 0x02031394: goto loc_02031394;
                }
            }
            else
            {
                switch (target_000000fc)
                {
                case 0x020313b8: goto loc_020313b8;
                case 0x020313bc: goto loc_020313bc;
                }
            }
            if ((val_000000fc & ~1u) - 0x0203134e < 0x7A)
            {
                // Same in-routine range test; this exit reports 0x020313C4.
                throw Recomp.JumpError("FUN_0203134C", 0x020313c4, val_000000fc);
            }
            uint val_lr_000000fc = ctx.R14;
            Recomp.IndirectJump(ctx, val_000000fc);
            Recomp.TailJump(ctx, val_lr_000000fc, lr);
        }
        while (true);
        // Reached only through the break above.
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((val_000000fc & 0x1u) << 5) & ~((uint)0xFFFFFF00)), 0xFFu);
        return;
        }
        /// <summary>
        /// Fills a four-word box at r1 around the point whose coordinates are the words at r0+4 and
        /// r0+0xC, using the low 20 bits of r3 as the half-size on both axes, and returns 1 in r0.
        /// </summary>
        public static void FUN_020313FC(RecompContext ctx)
        {
        Recomp.NoteEntry(0x020313fc);
        uint lr = ctx.R14 & 0xFFFFFFFE;
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020313e0, 1, false) + CPUTiming.FetchCycles(0x02031400, 8, false) + CPUTiming.FetchCycles(0x02031420, 4, false);
        // Shifting r3 left 12 and back right 12 keeps its low 20 bits. E.g. r3 = 0x00100005
        // becomes 0x00005000, then a half-size of 5, so a first coordinate of 100 stores 95 at +0
        // and 105 at +4. The second coordinate fills +8 and +0xC the same way, and all sums wrap
        // modulo 2^32.
        Recomp.NoteBlock(ctx, 0x020313fc);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x020313fc);
        }
        //  ldr         r2,[r0,#0x4]
        ctx.R2 = Word(ctx.R0 + 0x4u);
        //  mov         r5,r3,LSL #0xc
        ctx.R5 = ((uint)(ctx.R3)) << 12;
        //  sub         r4=>local_8,r2,r5,LSR #0xc
        ctx.R4 = ctx.R2 - ((ctx.R5) >> 12);
        //  add         r3=>local_4,r2,r5,LSR #0xc
        ctx.R3 = ctx.R2 + ((ctx.R5) >> 12);
        //  ldr         r0,[r0,#0xc]
        ctx.R0 = Word(ctx.R0 + 0xcu);
        //  str         r4,[r1]
        Memory.Write32(ctx.R1, (uint)(ctx.R4));
        //  sub         r2,r0,r5,LSR #0xc
        ctx.R2 = ctx.R0 - ((ctx.R5) >> 12);
        //  add         r0,r0,r5,LSR #0xc
        ctx.R0 = ctx.R0 + ((ctx.R5) >> 12);
        //  str         r0,[r1,#0xc]
        Memory.Write32(ctx.R1 + 0xcu, (uint)(ctx.R0));
        //  str         r2,[r1,#0x8]
        Memory.Write32(ctx.R1 + 0x8u, (uint)(ctx.R2));
        //  str         r3,[r1,#0x4]
        Memory.Write32(ctx.R1 + 0x4u, (uint)(ctx.R3));
        //  mov         r0,#0x1
        ctx.R0 = 0x00000001;
        //  ldmia       SP!,{r3,r4,r5,pc}
        uint sp_0000003c = ctx.R13;
        // Pops r3, r4, r5 and the return address, four words the stack must already hold at entry,
        // and releases 16 bytes.
        uint addr_0000003c = sp_0000003c;
        ctx.R3 = Memory.Read32(addr_0000003c);
        ctx.R4 = Memory.Read32(addr_0000003c + 4);
        ctx.R5 = Memory.Read32(addr_0000003c + 8);
        uint val_0000004c = Memory.Read32(addr_0000003c + 0xc);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0000003c, 4, false);
        ctx.R13 = sp_0000003c + 0x10;
        // Unknown jump
        Scheduler.Cycles += CPUTiming.JumpCycles(val_0000004c, (val_0000004c & 1) != 0);
        // This routine has no labels to jump to, so any other address either lies inside it
        // (0x020313FE to 0x0203142F, which throws) or is handed to IndirectJump and TailJump.
        if ((val_0000004c & ~1u) != lr)
        {
            if ((val_0000004c & ~1u) - 0x020313fe < 0x32)
            {
                throw Recomp.JumpError("FUN_020313FC", 0x0203142c, val_0000004c);
            }
            uint val_lr_0000004c = ctx.R14;
            Recomp.IndirectJump(ctx, val_0000004c);
            Recomp.TailJump(ctx, val_lr_0000004c, lr);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 & 0x1u) << 5) & ~((uint)0xFFFFFF00)), 0xFFu);
        return;
        }
        /// <summary>
        /// Computes one box covering an array of centre and half-size entries. The count is the low
        /// 20 bits of the word at r0+0x10, and 20-byte entries start at r0+0x14, each holding a
        /// first coordinate at +0, a second at +8 and their half-sizes at +0xC and +0x10. The first
        /// entry seeds the four words at r1, each further entry widens them, and r0 returns 1.
        /// </summary>
        public static void FUN_02031430(RecompContext ctx)
        {
        Recomp.NoteEntry(0x02031430);
        uint lr = ctx.R14 & 0xFFFFFFFE;
        // Only the loop body and the loop test can be resume targets.
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(0x02031468))
            {
                goto loc_02031468;
            }
            if (Recomp.TakePendingResume(0x020314dc))
            {
                goto loc_020314dc;
            }
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02031420, 4, false) + CPUTiming.FetchCycles(0x02031440, 8, false) + CPUTiming.FetchCycles(0x02031460, 2, false);
        // The first entry is read even when the count is 0 or 1, so r1 always receives a box; e.g.
        // first coordinate 10 with half-size 2 stores 8 at +0 and 12 at +4.
        Recomp.NoteBlock(ctx, 0x02031430);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x02031430);
        }
        //  add         r2,r0,#0x14
        ctx.R2 = ctx.R0 + 0x14u;
        //  ldr         r14,[r0,#0x14]
        ctx.R14 = Word(ctx.R0 + 0x14u);
        //  ldr         r12,[r2,#0xc]
        ctx.R12 = Word(ctx.R2 + 0xcu);
        //  ldr         r4,[r2,#0x8]
        ctx.R4 = Word(ctx.R2 + 0x8u);
        //  sub         r5,r14,r12
        ctx.R5 = ctx.R14 - ctx.R12;
        //  add         r14,r14,r12
        ctx.R14 = ctx.R14 + ctx.R12;
        //  ldr         r3,[r2,#0x10]
        ctx.R3 = Word(ctx.R2 + 0x10u);
        //  stmia       r1,{r5,r14}
        uint backup_16 = ctx.R1;
        // The low and high ends of the first coordinate are stored as one sequential burst, billed
        // like the other multi-word transfers.
        Memory.Write32(backup_16, (uint)(ctx.R5));
        Memory.Write32(backup_16 + 4, (uint)(ctx.R14));
        Scheduler.Cycles -= CPUTiming.SequentialSaving(backup_16, 2, true);
        //  sub         r12,r4,r3
        ctx.R12 = ctx.R4 - ctx.R3;
        //  add         r3,r4,r3
        ctx.R3 = ctx.R4 + ctx.R3;
        //  str         r3,[r1,#0xc]
        Memory.Write32(ctx.R1 + 0xcu, (uint)(ctx.R3));
        //  str         r12,[r1,#0x8]
        Memory.Write32(ctx.R1 + 0x8u, (uint)(ctx.R12));
        //  mov         r3,#0x1
        ctx.R3 = 0x00000001;
        // r3 = 1 counts the entries already merged; the loop test runs before any further entry is
        // read.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020314dc);
        goto loc_020314dc;
        loc_02031468:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x02031460, 6, false) + CPUTiming.FetchCycles(0x02031480, 8, false) + CPUTiming.FetchCycles(0x020314a0, 8, false) + CPUTiming.FetchCycles(0x020314c0, 7, false);
        // Loop body: r2 steps 20 bytes to the next entry, then each bound is merged, low ends
        // keeping the signed minimum and high ends the signed maximum.
        Recomp.NoteBlock(ctx, 0x02031468);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x02031468);
        }
        //  add         r12,r2,#0x14
        uint ctx_9 = ctx.R2 + 0x14u;
        //  mov         r2,r12
        uint ctx_10 = ctx_9;
        ctx.R2 = ctx_10;
        //  ldr         r12,[r2,#0x0]
        ctx.R12 = Word(ctx_10);
        //  ldr         r4,[r2,#0xc]
        ctx.R4 = Word(ctx.R2 + 0xcu);
        //  ldr         r5,[r1,#0x0]
        ctx.R5 = Word(ctx.R1);
        //  sub         r4,r12,r4
        ctx.R4 = ctx.R12 - ctx.R4;
        //  cmp         r5,r4
        uint ctx_11 = ctx.R5;
        uint ctx_12 = ctx.R4;
        uint ctx_13 = ctx_11 - ctx_12;
        ctx.N = (int)ctx_13 < 0;
        ctx.V = (int)((ctx_11 ^ ctx_12) & (ctx_11 ^ ctx_13)) < 0;
        //  movge       r5,r4
        if (ctx.N == ctx.V) {
        // movge replaces the stored low end when it is greater than or equal to the entry's; e.g.
        // stored 8 and entry low 17 gives 8 >= 17 false, so 8 stays.
        ctx.R5 = ctx.R4;
        }
        //  ldr         r12,[r2,#0x0]
        ctx.R12 = Word(ctx.R2);
        //  ldr         r4,[r2,#0xc]
        ctx.R4 = Word(ctx.R2 + 0xcu);
        //  str         r5,[r1,#0x0]
        Memory.Write32(ctx.R1, (uint)(ctx.R5));
        //  add         r4,r12,r4
        ctx.R4 = ctx.R12 + ctx.R4;
        //  ldr         r14,[r1,#0x4]
        ctx.R14 = Word(ctx.R1 + 0x4u);
        //  ldr         r12,[r2,#0x8]
        ctx.R12 = Word(ctx.R2 + 0x8u);
        //  cmp         r14,r4
        uint ctx_14 = ctx.R14;
        uint ctx_15 = ctx.R4;
        uint ctx_16 = ctx_14 - ctx_15;
        ctx.N = (int)ctx_16 < 0;
        ctx.Z = ctx_16 == 0;
        ctx.V = (int)((ctx_14 ^ ctx_15) & (ctx_14 ^ ctx_16)) < 0;
        //  movle       r14,r4
        if ((ctx.Z || ctx.N != ctx.V)) {
        // movle keeps the larger high end: stored 12 and entry high 23 gives 12 <= 23, so 23 is
        // written back.
        ctx.R14 = ctx.R4;
        }
        //  ldr         r4,[r2,#0x10]
        ctx.R4 = Word(ctx.R2 + 0x10u);
        //  str         r14,[r1,#0x4]
        Memory.Write32(ctx.R1 + 0x4u, (uint)(ctx.R14));
        //  sub         r4,r12,r4
        ctx.R4 = ctx.R12 - ctx.R4;
        //  ldr         r5,[r1,#0x8]
        ctx.R5 = Word(ctx.R1 + 0x8u);
        //  ldr         r12,[r2,#0x8]
        ctx.R12 = Word(ctx.R2 + 0x8u);
        //  cmp         r5,r4
        uint ctx_17 = ctx.R5;
        uint ctx_18 = ctx.R4;
        uint ctx_19 = ctx_17 - ctx_18;
        ctx.N = (int)ctx_19 < 0;
        ctx.V = (int)((ctx_17 ^ ctx_18) & (ctx_17 ^ ctx_19)) < 0;
        //  movge       r5,r4
        if (ctx.N == ctx.V) {
        ctx.R5 = ctx.R4;
        }
        //  ldr         r4,[r2,#0x10]
        ctx.R4 = Word(ctx.R2 + 0x10u);
        //  ldr         r14,[r1,#0xc]
        ctx.R14 = Word(ctx.R1 + 0xcu);
        //  add         r4,r12,r4
        ctx.R4 = ctx.R12 + ctx.R4;
        //  cmp         r14,r4
        uint ctx_20 = ctx.R14;
        uint ctx_21 = ctx.R4;
        uint ctx_22 = ctx_20 - ctx_21;
        ctx.N = (int)ctx_22 < 0;
        ctx.Z = ctx_22 == 0;
        ctx.V = (int)((ctx_20 ^ ctx_21) & (ctx_20 ^ ctx_22)) < 0;
        //  movle       r14,r4
        if ((ctx.Z || ctx.N != ctx.V)) {
        ctx.R14 = ctx.R4;
        }
        //  str         r5,[r1,#0x8]
        Memory.Write32(ctx.R1 + 0x8u, (uint)(ctx.R5));
        //  str         r14,[r1,#0xc]
        Memory.Write32(ctx.R1 + 0xcu, (uint)(ctx.R14));
        //  add         r3,r3,#0x1
        ctx.R3 = ctx.R3 + 0x1;
        // Loop test: the count is re-read from r0+0x10 on every pass and compared unsigned, so a
        // count of 0 or 1 ends right after the seed entry.
        loc_020314dc:
        uint val_00000054;
        do
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020314c0, 1, false) + CPUTiming.FetchCycles(0x020314e0, 3, false);
            //  ldr         r4,[r0,#0x10]
            ctx.R4 = Word(ctx.R0 + 0x10u);
            //  mov         r4,r4,LSL #0xc
            ctx.R4 = ((uint)(ctx.R4)) << 12;
            //  cmp         r3,r4,LSR #0xc
            uint ctx_23 = ctx.R3;
            uint ctx_24 = ((ctx.R4) >> 12);
            uint ctx_25 = ctx_23 - ctx_24;
            ctx.N = (int)ctx_25 < 0;
            ctx.Z = ctx_25 == 0;
            ctx.C = ctx_23 >= ctx_24;
            ctx.V = (int)((ctx_23 ^ ctx_24) & (ctx_23 ^ ctx_25)) < 0;
            //  blo         LAB_02031468
            if (!(ctx.C))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02031468);
                goto loc_02031468;
            }
            // All entries merged: set r0 = 1, then pop r3, r4, r5 and the return address.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020314e0, 2, false);
            //  mov         r0,#0x1
            ctx.R0 = 0x00000001;
            uint sp_00000044 = ctx.R13;
            uint addr_00000044 = sp_00000044;
            ctx.R3 = Memory.Read32(addr_00000044);
            ctx.R4 = Memory.Read32(addr_00000044 + 4);
            ctx.R5 = Memory.Read32(addr_00000044 + 8);
            val_00000054 = Memory.Read32(addr_00000044 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_00000044, 4, false);
            ctx.R13 = sp_00000044 + 16;
            // Unknown jump
            Scheduler.Cycles += CPUTiming.JumpCycles(val_00000054, (val_00000054 & 1) != 0);
            if ((val_00000054 & ~1u) == lr)
            {
                break;
            }
            uint target_00000054 = val_00000054 & ~1u;
            // The routine's two labels are checked directly, before the in-routine range test that
            // covers 0x02031432 to 0x020314F3.
            if (target_00000054 == 0x02031468)
            {
                goto loc_02031468;
            }
            if (target_00000054 == 0x020314dc)
            {
                goto loc_020314dc;
            }
            if ((val_00000054 & ~1u) - 0x02031432 < 0xC2)
            {
                throw Recomp.JumpError("FUN_02031430", 0x020314f0, val_00000054);
            }
            uint val_lr_00000054 = ctx.R14;
            Recomp.IndirectJump(ctx, val_00000054);
            Recomp.TailJump(ctx, val_lr_00000054, lr);
        }
        while (true);
        // Reached only through the break above.
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((val_00000054 & 0x1u) << 5) & ~((uint)0xFFFFFF00)), 0xFFu);
        return;
        }
        /// <summary>
        /// Fills the same four-word layout at r1 from one record. The first centre is the word at
        /// r0+4 plus the word at r0+0x14, and the second is r0+0xC plus r0+0x1C. Half-sizes come
        /// from r0+0x20 and r0+0x28, and r0 returns 1.
        /// </summary>
        public static void FUN_020314F4(RecompContext ctx)
        {
        Recomp.NoteEntry(0x020314f4);
        uint lr = ctx.R14 & 0xFFFFFFFE;
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020314e0, 3, false) + CPUTiming.FetchCycles(0x02031500, 8, false) + CPUTiming.FetchCycles(0x02031520, 7, false);
        // E.g. 100 at +4, 5 at +0x14 and 8 at +0x20 store 97 at +0 and 113 at +4; all arithmetic
        // wraps modulo 2^32.
        Recomp.NoteBlock(ctx, 0x020314f4);
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x020314f4);
        }
        //  ldr         r4,[r0,#0x4]
        ctx.R4 = Word(ctx.R0 + 0x4u);
        //  ldr         r14,[r0,#0x14]
        ctx.R14 = Word(ctx.R0 + 0x14u);
        //  ldr         r12,[r0,#0xc]
        ctx.R12 = Word(ctx.R0 + 0xcu);
        //  ldr         r3,[r0,#0x1c]
        ctx.R3 = Word(ctx.R0 + 0x1cu);
        //  ldr         r2,[r0,#0x20]
        ctx.R2 = Word(ctx.R0 + 0x20u);
        //  add         r4,r4,r14
        ctx.R4 = ctx.R4 + ctx.R14;
        //  add         r14,r12,r3
        ctx.R14 = ctx.R12 + ctx.R3;
        //  sub         r12,r4,r2
        ctx.R12 = ctx.R4 - ctx.R2;
        //  add         r3,r4,r2
        ctx.R3 = ctx.R4 + ctx.R2;
        //  ldr         r0,[r0,#0x28]
        ctx.R0 = Word(ctx.R0 + 0x28u);
        //  str         r12,[r1,#0x0]
        Memory.Write32(ctx.R1, (uint)(ctx.R12));
        //  sub         r2,r14,r0
        ctx.R2 = ctx.R14 - ctx.R0;
        //  add         r0,r14,r0
        ctx.R0 = ctx.R14 + ctx.R0;
        //  str         r0,[r1,#0xc]
        Memory.Write32(ctx.R1 + 0xcu, (uint)(ctx.R0));
        //  str         r2,[r1,#0x8]
        Memory.Write32(ctx.R1 + 0x8u, (uint)(ctx.R2));
        //  str         r3,[r1,#0x4]
        Memory.Write32(ctx.R1 + 0x4u, (uint)(ctx.R3));
        //  mov         r0,#0x1
        ctx.R0 = 0x00000001;
        //  ldmia       SP!,{r3,r4,r5,pc}
        uint sp_0000005c = ctx.R13;
        // Pops r3, r4, r5 and the return address; r0 = 1 is set before the pop and is not touched
        // by it.
        uint addr_0000005c = sp_0000005c;
        ctx.R3 = Memory.Read32(addr_0000005c);
        ctx.R4 = Memory.Read32(addr_0000005c + 4);
        ctx.R5 = Memory.Read32(addr_0000005c + 8);
        uint val_0000006c = Memory.Read32(addr_0000005c + 12);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0000005c, 4, false);
        ctx.R13 = sp_0000005c + 16;
        // Unknown jump
        Scheduler.Cycles += CPUTiming.JumpCycles(val_0000006c, (val_0000006c & 1) != 0);
        if ((val_0000006c & ~1u) != lr)
        {
            // Range test over 0x020314F6 to 0x0203153B, this routine's bytes; a target there
            // throws, since the routine has no labels to dispatch to.
            if ((val_0000006c & ~1u) - 0x020314f6 < 0x46)
            {
                throw Recomp.JumpError("FUN_020314F4", 0x02031538, val_0000006c);
            }
            uint val_lr_0000006c = ctx.R14;
            Recomp.IndirectJump(ctx, val_0000006c);
            Recomp.TailJump(ctx, val_lr_0000006c, lr);
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((val_0000006c & 0x1u) << 5) & ~((uint)0xFFFFFF00)), 0xFFu);
        return;
        }
    }
}
