/*
 * Runs the ARM7 routine at 0x037FB9F8 as a block state machine. The variable block holds a guest
 * address, and each case either picks the next block and continues, or sets tval and site and
 * breaks to a shared exit. The routine first walks a linked list headed at 0x03805320, resetting
 * fields in each node. Then, if the halfword at 0x038053B8 is set, it searches a second list for
 * the first node whose halfword at +72 is 1. If that node differs from the one stored at
 * 0x038053BC, it optionally calls the routine stored at 0x038053C4. It then saves SPSR and
 * registers into the old node's record and loads them, including R13, from the new one.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_037FB9F8(RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(0x037FB9F8);
            // Masked return address of the caller. A final target equal to it is treated as a
            // plain return.
            var old = ctx.R14 & ~1u;

            var block = 0x037FB9F8u;
            // Each resumable label is tried in turn, and the first one TakePendingResume accepts
            // becomes the start block. If none matches, execution starts at the entry block.
            if (LibRecomp.ARM7.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FBA10)) block = 0x037FBA10;
                else if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FBA48)) block = 0x037FBA48;
                else if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FBA70)) block = 0x037FBA70;
                else if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FBA8C)) block = 0x037FBA8C;
                else if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FBA98)) block = 0x037FBA98;
                else if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FBABC)) block = 0x037FBABC;
                else if (LibRecomp.ARM7.Recomp.TakePendingResume(0x037FBAC0)) block = 0x037FBAC0;
            }

            // Cases move between blocks by setting block and continuing. A break leads to the exit
            // code below, with tval as the target and site as the address reported to JumpError.
            while (true)
            {
                uint tval;
                uint site;
                switch (block)
                {
                    case 0x037FB9F8:
                        NTRModern.ARM7.Scheduler.Cycles += 18;
                        LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FB9F8);
                        if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                            LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FB9F8);

                        // Loads the list head from 0x03805320. R3 = 0 and R2 = 1 are the values
                        // the next block stores into each node.
                        ctx.R12 = 0x03805320;
                        ctx.R3 = 0;
                        ctx.R12 = LibRecomp.ARM7.Loads.Word(ctx.R12);
                        ctx.R2 = 1;
                        ctx.Z = ctx.R12 == 0;
                        if (ctx.Z)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            block = 0x037FBA48;
                            continue;
                        }
                        block = 0x037FBA10;
                        continue;

                    case 0x037FBA10:
                        NTRModern.ARM7.Scheduler.Cycles += 18;
                        LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FBA10);
                        if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                            LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FBA10);

                        // For each node, the word at +72 becomes 1 and the words at +92, +96 and
                        // +100 become 0.
                        NTRModern.ARM7.Memory.Write32((ctx.R12 + 72), ctx.R2);
                        NTRModern.ARM7.Memory.Write32((ctx.R12 + 92), ctx.R3);
                        NTRModern.ARM7.Memory.Write32((ctx.R12 + 96), ctx.R3);
                        // The word at +100 is read before it is cleared because it holds the next
                        // node. A non-zero next node re-runs this block with R12 pointing at it.
                        ctx.R0 = LibRecomp.ARM7.Loads.Word((ctx.R12 + 100));
                        NTRModern.ARM7.Memory.Write32((ctx.R12 + 100), ctx.R3);
                        ctx.R12 = ctx.R0;
                        ctx.Z = (ctx.R12 == 0);
                        if (!ctx.Z)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            continue;
                        }
                        // At the end of the list, the words at 0x03805320 and 0x03805324 are
                        // zeroed and the halfword at 0x038053B8 is set to 1, which the next block
                        // tests. An empty list skips this step.
                        NTRModern.ARM7.Scheduler.Cycles += 20;
                        ctx.R12 = 0x03805320;
                        NTRModern.ARM7.Memory.Write32(ctx.R12, ctx.R3);
                        NTRModern.ARM7.Memory.Write32((ctx.R12 + 4), ctx.R3);
                        ctx.R12 = 0x038053B8;
                        ctx.R1 = 1;
                        NTRModern.ARM7.Memory.Write16((ctx.R12), (ushort)ctx.R1);
                        block = 0x037FBA48;
                        continue;

                    case 0x037FBA48:
                        // Unlike most blocks, this one charges cycles without its own NoteBlock or
                        // event check.
                        NTRModern.ARM7.Scheduler.Cycles += 14;
                        ctx.R12 = 0x038053B8;
                        ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R12);
                        {
                            uint ra_ = ctx.R1;
                            uint sb_ = 0;
                            uint result = ra_ - sb_;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.C = ra_ >= sb_;
                            ctx.V = (((ra_ ^ sb_) & (ra_ ^ result)) >> 31) != 0;
                        }
                        // If the halfword is zero, a word is popped from R13 as the exit target,
                        // reported with site 0x037FBA54.
                        if (ctx.Z)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 2;
                            var sp = ctx.R13;
                            ctx.R13 = sp + 4;
                            tval = LibRecomp.ARM7.Loads.Word(sp);
                            site = 0x037FBA54;
                            break;
                        }
                        // Clears the halfword so it must be set again before the next search. It
                        // then writes 210 to CPSR with mask 0x01 and checks events at 0x037FBA68.
                        NTRModern.ARM7.Scheduler.Cycles += 14;
                        ctx.R1 = 0;
                        NTRModern.ARM7.Memory.Write16((ctx.R12), (ushort)ctx.R1);
                        ctx.R3 = 210;
                        ctx.WriteCPSR(ctx.R3, 0x01);
                        LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FBA68);
                        if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                            LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FBA68);

                        // R2 = 0x038053C0 holds the head of the second list, and R1 receives its
                        // first node.
                        ctx.R2 = ctx.R12 + 8;
                        ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R2);
                        block = 0x037FBA70;
                        continue;

                    case 0x037FBA70:
                        NTRModern.ARM7.Scheduler.Cycles += 10;
                        LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FBA70);
                        if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                            LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FBA70);

                        // Walks the second list through the link at +76 until R1 is zero or the
                        // node's halfword at +72 equals 1. Both stop conditions leave Z set, and a
                        // non-matching node re-runs this block on the next node.
                        ctx.Z = ctx.R1 == 0;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 2;
                            ctx.R0 = LibRecomp.ARM7.Loads.Halfword((ctx.R1 + 72));
                        }
                        if (!ctx.Z)
                        {
                            {
                                uint ra_ = ctx.R0;
                                uint sb_ = 1;
                                uint result = ra_ - sb_;
                                ctx.Z = result == 0;
                            }
                        }
                        if (!ctx.Z)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 2;
                            ctx.R1 = LibRecomp.ARM7.Loads.Word((ctx.R1 + 76));
                        }
                        if (!ctx.Z)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            continue;
                        }
                        // Checks whether the walk ended on a node. A non-zero R1 is the matched
                        // node.
                        NTRModern.ARM7.Scheduler.Cycles += 4;
                        {
                            uint ra_ = ctx.R1;
                            uint sb_ = 0;
                            uint result = ra_ - sb_;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.C = ra_ >= sb_;
                            ctx.V = (((ra_ ^ sb_) & (ra_ ^ result)) >> 31) != 0;
                        }
                        if (!ctx.Z)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            block = 0x037FBA98;
                            continue;
                        }
                        block = 0x037FBA8C;
                        continue;

                    case 0x037FBA8C:
                        // Exit without switching records. It writes 146 to CPSR with mask 0x01,
                        // checks events at 0x037FBA94, then pops the exit target from R13.
                        NTRModern.ARM7.Scheduler.Cycles += 8;
                        LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FBA8C);
                        if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                            LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FBA8C);

                        ctx.R3 = 146;
                        ctx.WriteCPSR(ctx.R3, 0x01);
                        LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FBA94);
                        if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                            LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FBA94);

                        {
                            var sp = ctx.R13;
                            ctx.R13 = sp + 4;
                            tval = LibRecomp.ARM7.Loads.Word(sp);
                        }
                        site = 0x037FBA94;
                        break;

                    case 0x037FBA98:
                        NTRModern.ARM7.Scheduler.Cycles += 8;
                        // R0 is the node stored at 0x038053BC. If the matched node is that same
                        // node, nothing is switched and the 0x037FBA8C exit is taken.
                        ctx.R0 = LibRecomp.ARM7.Loads.Word((ctx.R12 + 4));
                        {
                            uint ra_ = ctx.R1;
                            uint sb_ = ctx.R0;
                            uint result = ra_ - sb_;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.C = ra_ >= sb_;
                            ctx.V = (((ra_ ^ sb_) & (ra_ ^ result)) >> 31) != 0;
                        }
                        if (ctx.Z)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            block = 0x037FBA8C;
                            continue;
                        }
                        NTRModern.ARM7.Scheduler.Cycles += 8;
                        // The word at 0x038053C4 is an optional routine address. Zero skips the
                        // call and goes straight to the record switch.
                        ctx.R3 = LibRecomp.ARM7.Loads.Word((ctx.R12 + 12));
                        {
                            uint ra_ = ctx.R3;
                            uint sb_ = 0;
                            uint result = ra_ - sb_;
                            ctx.N = (int)result < 0;
                            ctx.Z = result == 0;
                            ctx.C = ra_ >= sb_;
                            ctx.V = (((ra_ ^ sb_) & (ra_ ^ result)) >> 31) != 0;
                        }
                        if (ctx.Z)
                        {
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            block = 0x037FBAC0;
                            continue;
                        }
                        // R0, R1 and R12 are pushed so that block 0x037FBABC can restore them
                        // after the call. The callee sees R0 = the stored node and R1 = the
                        // matched node.
                        NTRModern.ARM7.Scheduler.Cycles += 6;
                        {
                            var sp = ctx.R13 - 12;
                            NTRModern.ARM7.Memory.Write32(sp, ctx.R0);
                            NTRModern.ARM7.Memory.Write32((sp + 4), ctx.R1);
                            NTRModern.ARM7.Memory.Write32((sp + 8), ctx.R12);
                            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(sp, 3);
                            ctx.R13 = sp;
                        }
                        ctx.R14 = 0x037FBABC;
                        var callee = ctx.R3;
                        NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(callee, (callee & 1) != 0);
                        ctx.R14 = 0x037FBABC;
                        // LookupFunc gives a method that runs synchronously on ctx. If the runtime
                        // is unwinding and TryResumeAt refuses 0x037FBABC, this method returns at
                        // once, leaving the three words pushed.
                        LibRecomp.ARM7.Recomp.LookupFunc(callee)(ctx);
                        if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x037FBABC)) return;
                        block = 0x037FBABC;
                        continue;

                    // Restores R0, R1 and R12 in the order they were pushed, then lowers the stack
                    // by 12 bytes.
                    case 0x037FBABC:
                        NTRModern.ARM7.Scheduler.Cycles += 4;
                        {
                            var sp = ctx.R13;
                            ctx.R0 = NTRModern.ARM7.Memory.Read32(sp);
                            ctx.R1 = NTRModern.ARM7.Memory.Read32((sp + 4));
                            ctx.R12 = NTRModern.ARM7.Memory.Read32((sp + 8));
                            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(sp, 3);
                            ctx.R13 = sp + 12;
                        }
                        block = 0x037FBAC0;
                        continue;

                    case 0x037FBAC0:
                    // Any block value not listed also lands here, though only the listed labels
                    // are ever assigned to block.
                    default:
                        NTRModern.ARM7.Scheduler.Cycles += 58;
                        // Stores the matched node R1 at 0x038053BC (R12 + 4) as the new current
                        // node.
                        NTRModern.ARM7.Memory.Write32((ctx.R12 + 4), ctx.R1);
                        // Both records share one layout: SPSR at +0, fifteen slots for R0–R14 at
                        // +4 through +60, ctx.R14 at +64 and R13 at +68. Here the SPSR goes to +0
                        // of the old record at R0.
                        ctx.R2 = ctx.SPSR;
                        NTRModern.ARM7.Memory.Write32(ctx.R0, ctx.R2);
                        {
                            // Two stacked words fill the old record's R0 and R1 slots at +4 and
                            // +8. The next pop supplies the R2 and R3 slot values and reloads R12
                            // and R14.
                            var sp = ctx.R13 + 4;
                            ctx.R2 = NTRModern.ARM7.Memory.Read32(sp);
                            ctx.R3 = NTRModern.ARM7.Memory.Read32((sp + 4));
                            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(sp, 2);
                            ctx.R13 = ctx.R13 + 8;
                        }
                        {
                            var dst = ctx.R0 + 4;
                            NTRModern.ARM7.Memory.Write32(dst, ctx.R2);
                            NTRModern.ARM7.Memory.Write32((dst + 4), ctx.R3);
                            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(dst, 2);
                            ctx.R0 = ctx.R0 + 8;
                        }
                        {
                            var sp = ctx.R13 + 4;
                            ctx.R2 = NTRModern.ARM7.Memory.Read32(sp);
                            ctx.R3 = NTRModern.ARM7.Memory.Read32((sp + 4));
                            ctx.R12 = NTRModern.ARM7.Memory.Read32((sp + 8));
                            ctx.R14 = NTRModern.ARM7.Memory.Read32((sp + 12));
                            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(sp, 4);
                            ctx.R13 = ctx.R13 + 16;
                        }
                        {
                            // Fills slots +12 to +60 with the popped R2 and R3, then R4–R7 and the
                            // user-bank R8–R14 from ReadUserRegister. R0 advances by 52 to point
                            // at +60.
                            var dst = ctx.R0 + 4;
                            NTRModern.ARM7.Memory.Write32(dst, ctx.R2);
                            NTRModern.ARM7.Memory.Write32((dst + 4), ctx.R3);
                            NTRModern.ARM7.Memory.Write32((dst + 8), ctx.R4);
                            NTRModern.ARM7.Memory.Write32((dst + 12), ctx.R5);
                            NTRModern.ARM7.Memory.Write32((dst + 16), ctx.R6);
                            NTRModern.ARM7.Memory.Write32((dst + 20), ctx.R7);
                            NTRModern.ARM7.Memory.Write32((dst + 24), ctx.ReadUserRegister(8));
                            NTRModern.ARM7.Memory.Write32((dst + 28), ctx.ReadUserRegister(9));
                            NTRModern.ARM7.Memory.Write32((dst + 32), ctx.ReadUserRegister(10));
                            NTRModern.ARM7.Memory.Write32((dst + 36), ctx.ReadUserRegister(11));
                            NTRModern.ARM7.Memory.Write32((dst + 40), ctx.ReadUserRegister(12));
                            NTRModern.ARM7.Memory.Write32((dst + 44), ctx.ReadUserRegister(13));
                            NTRModern.ARM7.Memory.Write32((dst + 48), ctx.ReadUserRegister(14));
                            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(dst, 13);
                            ctx.R0 = ctx.R0 + 52;
                        }
                        // Stores R14, taken from the stack, at +64, leaving R0 pointing at +64.
                        NTRModern.ARM7.Memory.Write32(((ctx.R0 + 4)), ctx.R14);
                        ctx.R0 = ctx.R0 + 4;
                        // Both the R13 stored at +68 of the old record and the R13 loaded from +68
                        // of the new record are handled while CPSR holds 211. The value 210 is
                        // written back before the SPSR and register loads.
                        ctx.R3 = 211;
                        ctx.WriteCPSR(ctx.R3, 0x01);
                        LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FBAEC);
                        if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                            LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FBAEC);

                        NTRModern.ARM7.Memory.Write32(((ctx.R0 + 4)), ctx.R13);
                        ctx.R0 = ctx.R0 + 4;
                        ctx.R13 = LibRecomp.ARM7.Loads.Word((ctx.R1 + 68));
                        ctx.R3 = 210;
                        ctx.WriteCPSR(ctx.R3, 0x01);
                        LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x037FBAFC);
                        if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                            LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x037FBAFC);

                        // The new record's +0 goes to SPSR with mask 0x09, and +64 goes to R14.
                        ctx.R2 = LibRecomp.ARM7.Loads.Word((ctx.R1));
                        ctx.WriteSPSR(ctx.R2, 0x09);
                        ctx.R14 = LibRecomp.ARM7.Loads.Word((ctx.R1 + 64));
                        {
                            // src is fixed before the loads because R1, the record pointer, is
                            // itself reloaded from +8. The loads fill R0–R7 and the user-bank
                            // R8–R14 from +4 to +60.
                            var src = ctx.R1 + 4;
                            ctx.R0 = NTRModern.ARM7.Memory.Read32(src);
                            ctx.R1 = NTRModern.ARM7.Memory.Read32((src + 4));
                            ctx.R2 = NTRModern.ARM7.Memory.Read32((src + 8));
                            ctx.R3 = NTRModern.ARM7.Memory.Read32((src + 12));
                            ctx.R4 = NTRModern.ARM7.Memory.Read32((src + 16));
                            ctx.R5 = NTRModern.ARM7.Memory.Read32((src + 20));
                            ctx.R6 = NTRModern.ARM7.Memory.Read32((src + 24));
                            ctx.R7 = NTRModern.ARM7.Memory.Read32((src + 28));
                            ctx.WriteUserRegister(8, NTRModern.ARM7.Memory.Read32((src + 32)));
                            ctx.WriteUserRegister(9, NTRModern.ARM7.Memory.Read32((src + 36)));
                            ctx.WriteUserRegister(10, NTRModern.ARM7.Memory.Read32((src + 40)));
                            ctx.WriteUserRegister(11, NTRModern.ARM7.Memory.Read32((src + 44)));
                            ctx.WriteUserRegister(12, NTRModern.ARM7.Memory.Read32((src + 48)));
                            ctx.WriteUserRegister(13, NTRModern.ARM7.Memory.Read32((src + 52)));
                            ctx.WriteUserRegister(14, NTRModern.ARM7.Memory.Read32((src + 56)));
                            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(src, 15);
                        }
                        {
                            // Stores R0–R3, R12 and R14 below the reloaded stack pointer and
                            // lowers R13 by 24. It then pops the exit target from R13, reported
                            // with site 0x037FBB14.
                            var sp = ctx.R13 - 20;
                            NTRModern.ARM7.Memory.Write32(sp, ctx.R0);
                            NTRModern.ARM7.Memory.Write32((sp + 4), ctx.R1);
                            NTRModern.ARM7.Memory.Write32((sp + 8), ctx.R2);
                            NTRModern.ARM7.Memory.Write32((sp + 12), ctx.R3);
                            NTRModern.ARM7.Memory.Write32((sp + 16), ctx.R12);
                            NTRModern.ARM7.Memory.Write32((sp + 20), ctx.R14);
                            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(sp, 6);
                            ctx.R13 = ctx.R13 - 24;
                        }
                        {
                            var sp = ctx.R13;
                            tval = NTRModern.ARM7.Memory.Read32(sp);
                            ctx.R13 = sp + 4;
                        }
                        site = 0x037FBB14;
                        break;
                }

                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tval, false);
                if ((tval & ~1u) != old)
                {
                    // A target that is one of this routine's block labels resumes that block in
                    // the same loop instead of leaving.
                    switch (tval & ~1u)
                    {
                        case 0x037FBA10: case 0x037FBA48: case 0x037FBA70: case 0x037FBA8C: case 0x037FBA98: case 0x037FBABC: case 0x037FBAC0:
                            block = tval & ~1u;
                            continue;
                    }
                    // Unsigned range check. Other targets from 0x037FB9FA up to 0x037FBB1F
                    // (0x037FB9FA + 294 = 0x037FBB20) fall inside this routine but off its labels,
                    // so JumpError reports them with the site of the pop. Lower addresses wrap to
                    // large values and pass the check.
                    if ((tval & ~1u) - 0x037FB9FA < 294)
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_037FB9F8", site, tval);
                    // Targets outside the routine go to IndirectJump, then TailJump with the
                    // pre-jump R14 and the masked return address.
                    var ra = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, tval);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, ra, old);
                }
                // Thumb bit from the return address bit 0.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tval & 1u) << 5, 0xFF);
                return;
            }
        }
    }
}
