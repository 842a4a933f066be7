/*
 * Five routines run machine code that was translated block by block: each one keeps guest
 * registers and flags in the RecompContext and charges cycles to the Scheduler as it goes. Each
 * routine also lets a pending resume restart it at the return point after one of its calls. The
 * routines that branch inside themselves use a pc-driven switch, and their blocks hand off by
 * setting pc. Four of them check their arguments in R0/R1, return 5 in R0 when an argument is out
 * of range and 0 when they finish. FUN_027E9DC0 always returns 0 after copying sixteen halfwords.
 * Most of their reads and writes are halfword fields at fixed offsets from a base pointer, which
 * each routine loads from a literal word and then dereferences.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        // Function: FUN_027e9d08 @ 027E9D08
        public static void FUN_027E9D08(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E9D08);
            // The return address with its Thumb bit cleared is kept so the epilogue can tell a
            // plain return to the caller from any other value that was popped into R14.
            uint entryReturn = ctx.R14 & ~1u;
            uint pc = 0x027E9D08;
            // When the runtime is resuming, it sets pc to the return address of the matching call,
            // so that block runs next. If none of these addresses is pending, execution starts at
            // the entry block.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027E9D7C))
                {
                    pc = 0x027E9D7C;
                }
                else if (Recomp.TakePendingResume(0x027E9D8C))
                {
                    pc = 0x027E9D8C;
                }
                else if (Recomp.TakePendingResume(0x027E9D90))
                {
                    pc = 0x027E9D90;
                }
                else if (Recomp.TakePendingResume(0x027E9DA0))
                {
                    pc = 0x027E9DA0;
                }
                else if (Recomp.TakePendingResume(0x027E9DAC))
                {
                    pc = 0x027E9DAC;
                }
                else if (Recomp.TakePendingResume(0x027E9DB0))
                {
                    pc = 0x027E9DB0;
                }
            }
            // Each case is one basic block, and it picks its successor by setting pc. The loop
            // ends only when the epilogue sets pc to 0, which happens on a return to entryReturn
            // or after a tail jump.
            while (pc != 0)
            {
                switch (pc)
                {
                    case 0x027E9D08:
                    {
                        // The block's cycle cost is charged first. If that reaches the next
                        // scheduled event, events are handled before any guest state changes.
                        Scheduler.Cycles += 34L;
                        Recomp.NoteBlock(ctx, 0x027e9d08);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x027e9d08);
                        }
                        // Pushes R3, R4, R5 and R14 as one 16-byte frame, lowest register at the
                        // lowest address. The epilogue at 0x027E9DB0 pops the same four words in
                        // the same order.
                        uint r13 = ctx.R13;
                        uint r11 = r13 - 0x10;
                        Memory.Write32(r11, ctx.R3);
                        Memory.Write32(r11 + 4, ctx.R4);
                        Memory.Write32(r11 + 8, ctx.R5);
                        Memory.Write32(r11 + 12, ctx.R14);
                        // SequentialSaving returns cycles to be subtracted from the flat cost
                        // already charged, because the four words are stored as one sequential
                        // burst.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(r11, 4);
                        ctx.R13 = r13 - 0x10;
                        // R4 keeps the first argument across the calls below, since R0 is reused
                        // as scratch and as the result.
                        ctx.R4 = ctx.R0;
                        uint r16 = ctx.R4;
                        uint r17 = 0x0000000a;
                        uint r18 = r16 - r17;
                        ctx.N = (int)r18 < 0;
                        ctx.Z = r18 == 0;
                        ctx.C = r16 >= r17;
                        ctx.V = (int)((r16 ^ r17) & (r16 ^ r18)) < 0;
                        // The carry is clear only when R4 is below 10 as an unsigned value. For
                        // example, R0 = 7 returns 5 at once without touching memory, while R0 = 10
                        // or more goes on.
                        if (!ctx.C)
                        {
                            ctx.R0 = 0x00000005;
                        }
                        if (!ctx.C)
                        {
                            Scheduler.Cycles += 22L;
                            pc = 0x027E9DB0;
                            break;
                        }
                        Scheduler.Cycles += 76L;
                        // Loads a pointer from the literal word and dereferences it to get the
                        // base of the structure. The argument's low 16 bits are stored at base +
                        // 828.
                        ctx.R0 = Loads.Word(0x027e9db8);
                        uint r1 = ctx.R1;
                        ctx.Z = r1 == 0;
                        ctx.R0 = Loads.Word(ctx.R0);
                        ctx.R0 = ctx.R0 + 768;
                        Memory.Write16(ctx.R0 + 60, (ushort)ctx.R4);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += 2L;
                            ctx.R0 = Loads.Word(0x027e9dbc);
                        }
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += 14L;
                            Memory.Write16(ctx.R0, (ushort)ctx.R4);
                        }
                        // The base is loaded again because R0 was overwritten. R1 keeps the base
                        // for the offset arithmetic in the next block.
                        ctx.R0 = Loads.Word(0x027e9db8);
                        ctx.R1 = Loads.Word(ctx.R0);
                        ctx.R0 = ctx.R1 + 1024;
                        // Reads the halfword at base + 1188. When it is zero, both helper calls
                        // are skipped and the routine returns 0 through 0x027E9DAC.
                        ctx.R0 = Loads.Halfword(ctx.R0 + 164);
                        uint r25 = ctx.R0;
                        uint r30 = 0x00000000;
                        uint r31 = r25 - r30;
                        ctx.N = (int)r31 < 0;
                        ctx.Z = r31 == 0;
                        ctx.C = r25 >= r30;
                        ctx.V = (int)((r25 ^ r30) & (r25 ^ r31)) < 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 22L;
                            pc = 0x027E9DAC;
                            break;
                        }
                        Scheduler.Cycles += 38L;
                        // R5 becomes the word at base + 1196, plus 36, plus the halfword at base +
                        // 986. Both helper calls below write relative to R5, at offsets 6 and 7.
                        ctx.R0 = ctx.R1 + 768;
                        ctx.R2 = Loads.Word(ctx.R1 + 1196);
                        ctx.R1 = Loads.Halfword(ctx.R0 + 82);
                        ctx.R0 = Loads.Halfword(ctx.R0 + 218);
                        ctx.R2 = ctx.R2 + 36;
                        uint r36 = ctx.R1;
                        uint r37 = 0x00000001;
                        uint r38 = r36 - r37;
                        ctx.N = (int)r38 < 0;
                        ctx.Z = r38 == 0;
                        ctx.C = r36 >= r37;
                        ctx.V = (int)((r36 ^ r37) & (r36 ^ r38)) < 0;
                        ctx.R5 = ctx.R2 + ctx.R0;
                        // When the halfword at base + 850 is 1, the argument itself is written
                        // out. Any other value takes the 0x027E9D90 path, which writes 255 into
                        // both bytes instead.
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += 22L;
                            pc = 0x027E9D90;
                            break;
                        }
                        Scheduler.Cycles += 12L;
                        // The first FUN_027EB86C call gets R5 + 6 and the argument's low byte. For
                        // R4 = 0x1234 that byte is 0x34.
                        ctx.R0 = ctx.R5 + 6;
                        ctx.R1 = ctx.R4 & 255;
                        Scheduler.Cycles += 22L;
                        // R14 is set to the guest return address. The same address is pushed as
                        // the active call so that an unwind inside the callee can resume at the
                        // next block.
                        ctx.R14 = 0x027E9D7C;
                        Recomp.PushActiveCall(0x027E9D7C);
                        Funcs.FUN_027EB86C(ctx);
                        Recomp.PopActiveCall();
                        // If the callee left the runtime unwinding, the routine continues only
                        // when TryResumeAt accepts this return address. Otherwise it returns at
                        // once and leaves the unwind to its own caller.
                        if (Recomp.IsUnwinding)
                            if (!Recomp.TryResumeAt(0x027E9D7C))
                                return;
                        pc = 0x027E9D7C;
                        break;
                    }
                    case 0x027E9D7C:
                    {
                        Scheduler.Cycles += 16L;
                        // The arithmetic shift moves the second byte down, and the mask drops the
                        // sign-extended bits. For R4 = 0x1234 this gives 0x12, which is passed
                        // with R5 + 7.
                        ctx.R1 = (uint)((int)ctx.R4 >> 8);
                        ctx.R0 = ctx.R5 + 7;
                        ctx.R1 = ctx.R1 & 255;
                        Scheduler.Cycles += 22L;
                        ctx.R14 = 0x027E9D8C;
                        Recomp.PushActiveCall(0x027E9D8C);
                        Funcs.FUN_027EB86C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding)
                            if (!Recomp.TryResumeAt(0x027E9D8C))
                                return;
                        pc = 0x027E9D8C;
                        break;
                    }
                    case 0x027E9D8C:
                    {
                        // Adds the cost of the branch to the shared success exit. No registers
                        // change here.
                        Scheduler.Cycles += 4L;
                        Scheduler.Cycles += 22L;
                        pc = 0x027E9DAC;
                        break;
                    }
                    case 0x027E9D90:
                    {
                        Scheduler.Cycles += 16L;
                        // R4 is set to 255 and passed as the value for both R5 + 6 and R5 + 7. The
                        // original argument is no longer needed, since the epilogue restores R4
                        // from the stack.
                        ctx.R4 = 255;
                        ctx.R1 = ctx.R4;
                        ctx.R0 = ctx.R5 + 6;
                        Scheduler.Cycles += 22L;
                        ctx.R14 = 0x027E9DA0;
                        Recomp.PushActiveCall(0x027E9DA0);
                        Funcs.FUN_027EB86C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding)
                            if (!Recomp.TryResumeAt(0x027E9DA0))
                                return;
                        pc = 0x027E9DA0;
                        break;
                    }
                    case 0x027E9DA0:
                    {
                        Scheduler.Cycles += 12L;
                        ctx.R1 = ctx.R4;
                        ctx.R0 = ctx.R5 + 7;
                        Scheduler.Cycles += 22L;
                        ctx.R14 = 0x027E9DAC;
                        Recomp.PushActiveCall(0x027E9DAC);
                        Funcs.FUN_027EB86C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding)
                            if (!Recomp.TryResumeAt(0x027E9DAC))
                                return;
                        pc = 0x027E9DAC;
                        break;
                    }
                    case 0x027E9DAC:
                    {
                        Scheduler.Cycles += 4L;
                        // Every path that reaches this block returns 0. That includes the path
                        // where the halfword at base + 1188 was zero and no helper was called.
                        ctx.R0 = 0x00000000;
                        pc = 0x027E9DB0;
                        break;
                    }
                    case 0x027E9DB0:
                    {
                        Scheduler.Cycles += 10L;
                        // Pops the frame pushed at entry and moves R13 back up by 16 bytes. The
                        // saved R14 is then used as the jump target.
                        uint r46 = ctx.R13;
                        uint r47 = r46;
                        ctx.R3 = Memory.Read32(r47);
                        ctx.R4 = Memory.Read32(r47 + 4);
                        ctx.R5 = Memory.Read32(r47 + 8);
                        ctx.R14 = Memory.Read32(r47 + 12);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(r47, 4);
                        ctx.R13 = r46 + 16;
                        uint rJump0 = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(rJump0, (rJump0 & 1) != 0);
                        uint target0 = rJump0 & ~1u;
                        // A popped address equal to entryReturn is the normal return, so the
                        // dispatch loop ends.
                        if (target0 == entryReturn)
                        {
                            pc = 0;
                            break;
                        }
                        // A popped address that is one of this routine's own block starts keeps
                        // running inside the switch rather than leaving the routine.
                        if (target0 == 0x027E9D90 || target0 == 0x027E9DAC || target0 == 0x027E9DB0)
                        {
                            pc = target0;
                            break;
                        }
                        // The unsigned subtraction tests the range 0x027e9d0a to 0x027e9db7 in one
                        // comparison. An address in that range that is not a known block start
                        // cannot be dispatched, so it raises a JumpError.
                        if (target0 - 0x027e9d0a < 0xae)
                        {
                            throw Recomp.JumpError("FUN_027E9D08", 0x027e9db4, rJump0);
                        }
                        uint r41 = ctx.R14;
                        // Any other address is run through IndirectJump. TailJump then takes the
                        // saved R14 and entryReturn to finish the transfer, and pc 0 ends the
                        // loop.
                        Recomp.IndirectJump(ctx, rJump0);
                        Recomp.TailJump(ctx, r41, entryReturn);
                        pc = 0;
                        break;
                    }
                }
            }
            // Copies bit 0 of the final R14 into CPSR bit 5, the Thumb state bit. Execution
            // therefore continues in the instruction set that the return address selects.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        // Function: FUN_027e9dc0 @ 027E9DC0
        public static void FUN_027E9DC0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E9DC0);
            uint entryReturn = ctx.R14 & ~1u;
            // The setup runs only when the routine is not being resumed at the loop head
            // 0x027E9DD0. A resume keeps the R0, R2 and R3 values that are already in the context.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027E9DD0))
            {
                Scheduler.Cycles += 20L;
                Recomp.NoteBlock(ctx, 0x027e9dc0);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x027e9dc0);
                }
                // R3 points at base + 900, the destination, and R2 counts the halfwords copied so
                // far. R0 is the source pointer passed in by the caller.
                ctx.R1 = Loads.Word(0x027e9dec);
                ctx.R2 = 0x00000000;
                ctx.R1 = Loads.Word(ctx.R1);
                ctx.R3 = ctx.R1 + 900;
            }
            while (true)
            {
                // Each pass reads one halfword at R0 and writes it at R3, and both pointers move
                // forward by 2 bytes.
                Scheduler.Cycles += 36L;
                Recomp.NoteBlock(ctx, 0x027e9dd0);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x027e9dd0);
                }
                uint r13 = ctx.R0 + 2;
                uint r12 = ctx.R0;
                ctx.R0 = r13;
                ctx.R1 = Loads.Halfword(r12);
                // The count is raised before the comparison with 16, so the loop exits right after
                // the sixteenth halfword is stored. That makes 32 bytes in all, with R0 left 32
                // bytes past where it began.
                ctx.R2 = ctx.R2 + 1;
                uint r19 = ctx.R2;
                uint r20 = 0x00000010;
                uint r21 = r19 - r20;
                ctx.N = (int)r21 < 0;
                ctx.Z = r21 == 0;
                ctx.C = r19 >= r20;
                ctx.V = (int)((r19 ^ r20) & (r19 ^ r21)) < 0;
                uint r16 = ctx.R3 + 2;
                Memory.Write16(ctx.R3, (ushort)ctx.R1);
                ctx.R3 = r16;
                // While the count is below 16 the carry is clear, and the loop runs again with an
                // extra 22 cycles charged for the taken branch.
                if (!ctx.C)
                {
                    Scheduler.Cycles += 22L;
                    continue;
                }
                Scheduler.Cycles += 8L;
                // The result is always 0. The routine has no stack frame, so it returns straight
                // through the R14 it was called with.
                ctx.R0 = 0x00000000;
                uint rJump1 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(rJump1, (rJump1 & 1) != 0);
                if ((rJump1 & ~1u) != entryReturn)
                {
                    // A return address that equals the loop head re-enters the copy loop. Any
                    // other address inside 0x027e9dc2 to 0x027e9deb raises a JumpError.
                    if ((rJump1 & ~1u) == 0x027e9dd0)
                    {
                        continue;
                    }
                    if ((rJump1 & ~1u) - 0x027e9dc2 < 0x2a)
                    {
                        throw Recomp.JumpError("FUN_027E9DC0", 0x027e9de8, rJump1);
                    }
                    uint r15 = ctx.R14;
                    Recomp.IndirectJump(ctx, rJump1);
                    Recomp.TailJump(ctx, r15, entryReturn);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        // Function: FUN_027e9df0 @ 027E9DF0
        public static void FUN_027E9DF0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E9DF0);
            uint entryReturn = ctx.R14 & ~1u;
            uint pc = 0x027E9DF0;
            if (Recomp.HasPendingResume)
            {
                // Both resume points follow the single FUN_027EA768 call. One is its return
                // address, and the other is the shared epilogue.
                if (Recomp.TakePendingResume(0x027E9E94))
                {
                    pc = 0x027E9E94;
                }
                else if (Recomp.TakePendingResume(0x027E9E98))
                {
                    pc = 0x027E9E98;
                }
            }
            while (pc != 0)
            {
                switch (pc)
                {
                    case 0x027E9DF0:
                    {
                        Scheduler.Cycles += 46L;
                        Recomp.NoteBlock(ctx, 0x027e9df0);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x027e9df0);
                        }
                        // Pushes R3 and R14 as an 8-byte frame. It is popped at 0x027E9E98 on
                        // every path.
                        uint r13 = ctx.R13;
                        uint r11 = r13 - 0x8;
                        Memory.Write32(r11, ctx.R3);
                        Memory.Write32(r11 + 4, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(r11, 2);
                        ctx.R13 = r13 - 0x8;
                        // The literal word holds a pointer, which is dereferenced to get the base.
                        // The comparison of R0 with 1 sets flags that stay valid through the load
                        // below, since a load does not change flags.
                        ctx.R1 = Loads.Word(0x027e9ea0);
                        uint r18 = ctx.R0;
                        uint r19 = 0x00000001;
                        uint r20 = r18 - r19;
                        ctx.N = (int)r20 < 0;
                        ctx.Z = r20 == 0;
                        ctx.C = r18 >= r19;
                        ctx.V = (int)((r18 ^ r19) & (r18 ^ r20)) < 0;
                        ctx.R2 = Loads.Word(ctx.R1);
                        // C set and Z clear means R0 is above 1 as an unsigned value. For example,
                        // R0 = 2 or 0xFFFFFFFF returns 5 with no writes.
                        if (ctx.C && !ctx.Z)
                        {
                            ctx.R0 = 0x00000005;
                        }
                        // R1 = base + 836 serves as the second base for the fields at offsets 8
                        // and 124 below.
                        ctx.R1 = ctx.R2 + 836;
                        if (ctx.C && !ctx.Z)
                        {
                            Scheduler.Cycles += 22L;
                            pc = 0x027E9E98;
                            break;
                        }
                        Scheduler.Cycles += 168L;
                        ctx.R2 = ctx.R2 + 768;
                        ctx.R12 = Loads.Halfword(ctx.R2 + 58);
                        // Shifting left by 31 and then right by 29 moves bit 0 of R0 into bit 2.
                        // Bit 2 of the halfword at base + 826 is cleared by the mask and then set
                        // to that bit. For R0 = 1 the field gains 4, and for R0 = 0 that bit is
                        // cleared.
                        ctx.R3 = ctx.R0 << 31;
                        ctx.R12 = ctx.R12 & 0xfffffffb;
                        ctx.R3 = ctx.R12 | (ctx.R3 >> 29);
                        Memory.Write16(ctx.R2 + 58, (ushort)ctx.R3);
                        uint r25 = ctx.R0;
                        ctx.Z = r25 == 0;
                        // The halfword at base + 960 is read, changed and stored back. For R0 = 0
                        // it is masked with the word in literal 0x027e9ea4, and for R0 = 1 bit 5
                        // (value 32) is set.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 2L;
                            ctx.R3 = Loads.Halfword(ctx.R1 + 124);
                        }
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 2L;
                            ctx.R2 = Loads.Word(0x027e9ea4);
                        }
                        if (ctx.Z)
                        {
                            ctx.R2 = ctx.R3 & ctx.R2;
                        }
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += 2L;
                            ctx.R2 = Loads.Halfword(ctx.R1 + 124);
                        }
                        if (!ctx.Z)
                        {
                            ctx.R2 = ctx.R2 | 32;
                        }
                        Memory.Write16(ctx.R1 + 124, (ushort)ctx.R2);
                        // Reads the halfword at base + 844. Only when it equals 64 does the chain
                        // below run.
                        ctx.R2 = Loads.Halfword(ctx.R1 + 8);
                        uint r37 = ctx.R2 - 64;
                        ctx.Z = r37 == 0;
                        // The base is loaded again from the literal because R2 and R3 were reused.
                        // Every step in this chain is guarded by the same Z flag.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 2L;
                            ctx.R2 = Loads.Word(0x027e9ea0);
                        }
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 2L;
                            ctx.R3 = Loads.Word(ctx.R2);
                        }
                        if (ctx.Z)
                        {
                            ctx.R2 = ctx.R3 + 768;
                        }
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 2L;
                            ctx.R2 = Loads.Halfword(ctx.R2 + 46);
                        }
                        uint r45;
                        // Z is refreshed here by testing whether the halfword at base + 814 equals
                        // 1. If the first test already failed, Z stays clear, and the rest of the
                        // chain is skipped.
                        if (ctx.Z)
                        {
                            r45 = ctx.R2 - 1;
                            ctx.Z = r45 == 0;
                        }
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 2L;
                            ctx.R2 = Loads.Halfword(ctx.R1 + 124);
                        }
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 2L;
                            ctx.R1 = Loads.Word(ctx.R3 + 1196);
                        }
                        // When both tests pass, the updated halfword from base + 960 is copied to
                        // offset 46 of the structure whose address is stored at base + 1196.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 14L;
                            Memory.Write16(ctx.R1 + 46, (ushort)ctx.R2);
                        }
                        // Tests R0 again because the chain above may have cleared Z. The two
                        // branches below depend only on the argument.
                        uint r50 = ctx.R0;
                        uint r51 = 0x00000000;
                        uint r52 = r50 - r51;
                        ctx.N = (int)r52 < 0;
                        ctx.Z = r52 == 0;
                        ctx.C = r50 >= r51;
                        ctx.V = (int)((r50 ^ r51) & (r50 ^ r52)) < 0;
                        // For R0 = 0, the halfword at the address in literal 0x027e9ea8 is masked
                        // with the word in literal 0x027e9eac and stored back.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 2L;
                            ctx.R2 = Loads.Word(0x027e9ea8);
                        }
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 2L;
                            ctx.R0 = Loads.Word(0x027e9eac);
                        }
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 2L;
                            ctx.R1 = Loads.Halfword(ctx.R2);
                        }
                        if (ctx.Z)
                        {
                            ctx.R0 = ctx.R1 & ctx.R0;
                        }
                        // For R0 = 1, the same halfword gets bits 1 and 2 set (OR with 6). Z is
                        // not changed between these guarded steps, so exactly one branch writes
                        // the halfword.
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += 2L;
                            ctx.R1 = Loads.Word(0x027e9ea8);
                        }
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 14L;
                            Memory.Write16(ctx.R2, (ushort)ctx.R0);
                        }
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += 2L;
                            ctx.R0 = Loads.Halfword(ctx.R1);
                        }
                        if (!ctx.Z)
                        {
                            ctx.R0 = ctx.R0 | 6;
                        }
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += 14L;
                            Memory.Write16(ctx.R1, (ushort)ctx.R0);
                        }
                        // FUN_027EA768 is called after all the writes. R0 holds the halfword value
                        // just stored.
                        Scheduler.Cycles += 22L;
                        ctx.R14 = 0x027E9E94;
                        Recomp.PushActiveCall(0x027E9E94);
                        Funcs.FUN_027EA768(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding)
                            if (!Recomp.TryResumeAt(0x027E9E94))
                                return;
                        pc = 0x027E9E94;
                        break;
                    }
                    case 0x027E9E94:
                    {
                        Scheduler.Cycles += 4L;
                        // The result of FUN_027EA768 is discarded, and the routine returns 0 on
                        // this path.
                        ctx.R0 = 0x00000000;
                        pc = 0x027E9E98;
                        break;
                    }
                    case 0x027E9E98:
                    {
                        Scheduler.Cycles += 10L;
                        uint r55 = ctx.R13;
                        uint r56 = r55;
                        ctx.R3 = Memory.Read32(r56);
                        ctx.R14 = Memory.Read32(r56 + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(r56, 2);
                        ctx.R13 = r55 + 8;
                        // Restores R3 and takes the saved R14 as the jump target. Only entryReturn
                        // or the epilogue's own address stays within normal flow.
                        uint rJump2 = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(rJump2, (rJump2 & 1) != 0);
                        if ((rJump2 & ~1u) == entryReturn)
                        {
                            pc = 0;
                            break;
                        }
                        if ((rJump2 & ~1u) == 0x027e9e98)
                        {
                            pc = 0x027E9E98;
                            break;
                        }
                        // The range test covers 0x027e9df2 to 0x027e9e9f. Any return address there
                        // other than the epilogue raises a JumpError.
                        if ((rJump2 & ~1u) - 0x027e9df2 < 0xae)
                        {
                            throw Recomp.JumpError("FUN_027E9DF0", 0x027e9e9c, rJump2);
                        }
                        uint r50_2 = ctx.R14;
                        Recomp.IndirectJump(ctx, rJump2);
                        Recomp.TailJump(ctx, r50_2, entryReturn);
                        pc = 0;
                        break;
                    }
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        // Function: FUN_027e9eb0 @ 027E9EB0
        public static void FUN_027E9EB0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E9EB0);
            uint entryReturn = ctx.R14 & ~1u;
            Scheduler.Cycles += 32L;
            Recomp.NoteBlock(ctx, 0x027e9eb0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027e9eb0);
            }
            // The flags from comparing R0 with 1 guard every later step. The routine has no
            // branches and no stack frame.
            uint r25 = ctx.R0;
            uint r26 = 0x00000001;
            uint r27_1 = r25 - r26;
            ctx.N = (int)r27_1 < 0;
            ctx.Z = r27_1 == 0;
            ctx.C = r25 >= r26;
            ctx.V = (int)((r25 ^ r26) & (r25 ^ r27_1)) < 0;
            // This condition holds for R0 = 0 or 1, and the steps it guards store that value. Any
            // larger unsigned argument returns 5 instead.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += 2L;
                ctx.R1 = Loads.Word(0x027e9ed0);
            }
            // For R0 above 1, only R0 changes, and the routine returns 5 with no memory access.
            if (ctx.C && !ctx.Z)
            {
                ctx.R0 = 0x00000005;
            }
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += 2L;
                ctx.R1 = Loads.Word(ctx.R1);
            }
            if (!ctx.C || ctx.Z)
            {
                ctx.R1 = ctx.R1 + 768;
            }
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += 14L;
                // Stores the argument at base + 818. For R0 = 1 that halfword becomes 1.
                Memory.Write16(ctx.R1 + 50, (ushort)ctx.R0);
            }
            if (!ctx.C || ctx.Z)
            {
                // The result is cleared only after the argument has been stored, because R0 holds
                // the stored value until then.
                ctx.R0 = 0x00000000;
            }
            uint r25_2 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(r25_2, (r25_2 & 1) != 0);
            // Apart from the plain return, an address inside 0x027e9eb2 to 0x027e9ecf raises a
            // JumpError, and any other address is run through IndirectJump and TailJump.
            if ((r25_2 & ~1u) != entryReturn)
            {
                if ((r25_2 & ~1u) - 0x027e9eb2 < 0x1e)
                {
                    throw Recomp.JumpError("FUN_027E9EB0", 0x027e9ecc, r25_2);
                }
                uint r24 = ctx.R14;
                Recomp.IndirectJump(ctx, r25_2);
                Recomp.TailJump(ctx, r24, entryReturn);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        // Function: FUN_027e9ed4 @ 027E9ED4
        public static void FUN_027E9ED4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E9ED4);
            uint entryReturn = ctx.R14 & ~1u;
            uint pc = 0x027E9ED4;
            // The resume points are the return addresses of the two FUN_027EB16C calls and the
            // epilogue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027E9F00))
                {
                    pc = 0x027E9F00;
                }
                else if (Recomp.TakePendingResume(0x027E9F0C))
                {
                    pc = 0x027E9F0C;
                }
                else if (Recomp.TakePendingResume(0x027E9F10))
                {
                    pc = 0x027E9F10;
                }
            }
            while (pc != 0)
            {
                switch (pc)
                {
                    case 0x027E9ED4:
                    {
                        Scheduler.Cycles += 34L;
                        Recomp.NoteBlock(ctx, 0x027e9ed4);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x027e9ed4);
                        }
                        // Pushes R4 and R14. R4 is used here to keep the second argument across
                        // the first call.
                        uint r13 = ctx.R13;
                        uint r11 = r13 - 0x8;
                        Memory.Write32(r11, ctx.R4);
                        Memory.Write32(r11 + 4, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(r11, 2);
                        ctx.R13 = r13 - 0x8;
                        // R0 above 3 as an unsigned value returns 5 with neither call made. The
                        // second argument is copied to R4 in either case.
                        uint r17 = ctx.R0;
                        uint r18 = 0x00000003;
                        uint r19 = r17 - r18;
                        ctx.N = (int)r19 < 0;
                        ctx.Z = r19 == 0;
                        ctx.C = r17 >= r18;
                        ctx.V = (int)((r17 ^ r18) & (r17 ^ r19)) < 0;
                        // The copy is made before the range checks, so R4 holds the second
                        // argument on every later path.
                        ctx.R4 = ctx.R1;
                        if (ctx.C && !ctx.Z)
                        {
                            ctx.R0 = 0x00000005;
                        }
                        if (ctx.C && !ctx.Z)
                        {
                            Scheduler.Cycles += 22L;
                            pc = 0x027E9F10;
                            break;
                        }
                        // The second argument must be 63 or less. For example, R1 = 64 returns 5,
                        // and R1 = 63 goes on to the calls.
                        Scheduler.Cycles += 12L;
                        uint r24 = ctx.R4;
                        uint r25 = 0x0000003f;
                        uint r26 = r24 - r25;
                        ctx.N = (int)r26 < 0;
                        ctx.Z = r26 == 0;
                        ctx.C = r24 >= r25;
                        ctx.V = (int)((r24 ^ r25) & (r24 ^ r26)) < 0;
                        if (ctx.C && !ctx.Z)
                        {
                            ctx.R0 = 0x00000005;
                        }
                        if (ctx.C && !ctx.Z)
                        {
                            Scheduler.Cycles += 22L;
                            pc = 0x027E9F10;
                            break;
                        }
                        Scheduler.Cycles += 12L;
                        // The first call passes 0x13 in R0 and the first argument in R1. For R0 =
                        // 2 and R1 = 40 it gets (0x13, 2) and then (0x35, 40).
                        ctx.R1 = ctx.R0;
                        ctx.R0 = 0x00000013;
                        Scheduler.Cycles += 22L;
                        ctx.R14 = 0x027E9F00;
                        Recomp.PushActiveCall(0x027E9F00);
                        Funcs.FUN_027EB16C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding)
                            if (!Recomp.TryResumeAt(0x027E9F00))
                                return;
                        pc = 0x027E9F00;
                        break;
                    }
                    case 0x027E9F00:
                    {
                        // The second call passes 0x35 in R0 and the value saved in R4, which the
                        // callee is expected to preserve.
                        Scheduler.Cycles += 12L;
                        ctx.R1 = ctx.R4;
                        ctx.R0 = 0x00000035;
                        Scheduler.Cycles += 22L;
                        ctx.R14 = 0x027E9F0C;
                        Recomp.PushActiveCall(0x027E9F0C);
                        Funcs.FUN_027EB16C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding)
                            if (!Recomp.TryResumeAt(0x027E9F0C))
                                return;
                        pc = 0x027E9F0C;
                        break;
                    }
                    case 0x027E9F0C:
                    {
                        Scheduler.Cycles += 4L;
                        // Both calls' results are ignored, and success is reported as 0.
                        ctx.R0 = 0x00000000;
                        pc = 0x027E9F10;
                        break;
                    }
                    case 0x027E9F10:
                    {
                        Scheduler.Cycles += 10L;
                        uint r33 = ctx.R13;
                        uint r34 = r33;
                        // Restores R4 from the frame so the caller's value returns, then jumps
                        // through the popped R14.
                        ctx.R4 = Memory.Read32(r34);
                        ctx.R14 = Memory.Read32(r34 + 4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(r34, 2);
                        ctx.R13 = r33 + 8;
                        uint rJump3 = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(rJump3, (rJump3 & 1) != 0);
                        if ((rJump3 & ~1u) == entryReturn)
                        {
                            pc = 0;
                            break;
                        }
                        if ((rJump3 & ~1u) == 0x027e9f10)
                        {
                            pc = 0x027E9F10;
                            break;
                        }
                        // The range test covers 0x027e9ed6 to 0x027e9f17. Any return address there
                        // other than the epilogue raises a JumpError.
                        if ((rJump3 & ~1u) - 0x027e9ed6 < 0x42)
                        {
                            throw Recomp.JumpError("FUN_027E9ED4", 0x027e9f14, rJump3);
                        }
                        uint r17_2 = ctx.R14;
                        Recomp.IndirectJump(ctx, rJump3);
                        Recomp.TailJump(ctx, r17_2, entryReturn);
                        pc = 0;
                        break;
                    }
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
