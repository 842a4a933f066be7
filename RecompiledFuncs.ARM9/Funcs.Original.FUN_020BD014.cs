/*
 * Clears the first slot whose value equals the key in R1 in the ten-entry signed-byte table at
 * offset 0x810 of the object in R0, writing 0xFF (-1 as a signed byte). Then it sets the word at
 * offset 0x80c to 1, whether or not a slot matched. It scans the same table that FUN_020BCF68
 * searches, with the same sign extension and index bound.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020BD014(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020bd014);
            uint RET = ctx.R14 & 0xfffffffe;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020bd01e)) goto l020bd01e;
                if (Recomp.TakePendingResume(0x020bd032)) goto l020bd032;
                if (Recomp.TakePendingResume(0x020bd034)) goto l020bd034;
                if (Recomp.TakePendingResume(0x020bd038)) goto l020bd038;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd000, 5, true);
            Recomp.NoteBlock(ctx, 0x020bd014);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020bd014);
            }
            uint __local_sp = ctx.R13;
            uint __store_address_40 = __local_sp - 16;
            Memory.Write32(__store_address_40 + 0, ctx.R3);
            Memory.Write32(__store_address_40 + 4, ctx.R4);
            Memory.Write32(__store_address_40 + 8, ctx.R5);
            Memory.Write32(__store_address_40 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__store_address_40, 4, true);
            ctx.R13 = __local_sp - 16;
            // R2 is the table offset 0x810 and R5 the slot index; entry goes through the bound
            // test, so indices 0..9 are visited.
            ctx.R2 = 0x81;
            ctx.R5 = 0;
            ctx.R2 = ctx.R2 << 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bd034, true);
            goto l020bd034;
            l020bd01e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd000, 1, true) + CPUTiming.FetchCycles(0x020bd020, 3, true);
            Recomp.NoteBlock(ctx, 0x020bd01e);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020bd01e);
            }
            // Compare the key with slot R5, sign-extended; a mismatch advances the index.
            ctx.R4 = ctx.R0 + ctx.R5;
            ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R2);
            uint _tmp_41 = ctx.R1;
            uint _tmp_42 = ctx.R3;
            uint _tmp_43 = _tmp_41 - _tmp_42;
            ctx.Z = _tmp_43 == 0;
            ctx.V = (int)((_tmp_41 ^ _tmp_42) & (_tmp_41 ^ _tmp_43)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bd032, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd020, 6, true);
                // Match: ~0 stored as a byte gives 0xFF, and R1 is rebuilt as 0x810; R4 already
                // holds object + index, so the byte lands on the matched slot.
                ctx.R2 = 0;
                ctx.R1 = 0x81;
                ctx.R2 = ~ctx.R2;
                uint _tmp_44 = ctx.R1 << 4;
                ctx.C = (ctx.R1 & 0x10000000) != 0;
                ctx.R1 = _tmp_44;
                Memory.Write8(ctx.R4 + ctx.R1, (byte)ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bd038, true);
                goto l020bd038;
            }
            l020bd032:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd020, 1, true);
            ctx.R5 = ctx.R5 + 1;
            l020bd034:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bd020, 2, true);
            uint _tmp_45 = ctx.R5;
            uint _tmp_46 = 0xa;
            uint _tmp_47 = _tmp_45 - _tmp_46;
            ctx.N = (int)_tmp_47 < 0;
            ctx.C = _tmp_45 >= _tmp_46;
            ctx.V = (int)((_tmp_45 ^ _tmp_46) & (_tmp_45 ^ _tmp_47)) < 0;
            // Signed R5 < 10 keeps scanning; reaching 10 falls through with no slot cleared.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bd01e, true);
                goto l020bd01e;
            }
            l020bd038:
            do
            {
                // Reached after a clear or after a full unsuccessful scan, so the word at object +
                // 0x80c becomes 1 in both cases.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020bd020, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020bd040);
                ctx.R1 = 0x80c;
                uint _tmp_48 = 1;
                ctx.N = (int)_tmp_48 < 0;
                ctx.Z = _tmp_48 == 0;
                ctx.R2 = _tmp_48;
                Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
                uint _load_address_49 = ctx.R13;
                uint __load_address_50 = _load_address_49;
                // Restore R3–R5 and load the saved return address directly as the jump target,
                // dispatched the same way as in FUN_020BCF68's epilogue.
                ctx.R3 = Memory.Read32(__load_address_50 + 0);
                ctx.R4 = Memory.Read32(__load_address_50 + 4);
                ctx.R5 = Memory.Read32(__load_address_50 + 8);
                uint jump_address_51 = Memory.Read32(__load_address_50 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__load_address_50, 4, false);
                ctx.R13 = _load_address_49 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(jump_address_51, (jump_address_51 & 1) != 0);
                if ((jump_address_51 & ~1u) == RET)
                {
                    goto l020bd042;
                }
                switch (jump_address_51 & ~1u)
                {
                    case 0x020bd01e: goto l020bd01e;
                    case 0x020bd032: goto l020bd032;
                    case 0x020bd034: goto l020bd034;
                    case 0x020bd038: goto l020bd038;
                    default:
                    {
                        // Targets in [0x020bd016, 0x020bd044) that match no label raise an error;
                        // others leave through an indirect jump and then a tail jump.
                        if ((jump_address_51 & ~1u) - 0x020bd016 < 46)
                        {
                            throw Recomp.JumpError("FUN_020BD014", 0x020bd03e, jump_address_51);
                        }
                        uint jump_target_52 = ctx.R14;
                        Recomp.IndirectJump(ctx, jump_address_51);
                        Recomp.TailJump(ctx, jump_target_52, RET);
                        break;
                    }
                }
            }
            while (false);
            l020bd042:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
        }
    }
}
