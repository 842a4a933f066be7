/*
 * Runs three routines of Thumb guest code against a shared RecompContext register file, the
 * emulated memory and the cycle scheduler. FUN_0203E30C counts table slots whose entry matches the
 * value passed in R0. FUN_0203E378 steps an index up or down with wraparound, based on bits of a
 * fixed halfword and on R2, and sets a countdown halfword to 8 for each step it takes.
 * FUN_0203E3C8 calls FUN_0203E378, ticks both countdowns down, and writes the resulting flags, the
 * index plus one and the limit plus one into a record at R2. Each routine charges cycles per
 * block, services scheduler events when due, and can restart mid-body at the label after a call
 * when an unwind is resumed.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Counts matching slots. R6 is set to 0x21a1b8c + R1*0x256. Nine 0x14-byte slots are
        /// checked through halfwords at R6+0x14+i*0x14, and eighteen more through halfwords at
        /// R6+0xc8+i*0x14. A slot counts when its halfword is nonzero and the byte at offset 2 of a
        /// 16-byte stack area equals the original R0. That byte is read after FUN_0203C8C0 runs
        /// with R0 pointing at the area and R1 holding the halfword. The count is returned in R0.
        /// </summary>
        public static void FUN_0203E30C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0203e30c);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped address with it to decide whether this is a plain return.
            uint resumeReturn = ctx.R14 & ~1u;
            // When an unwind is being resumed, each candidate label address is offered to
            // TakePendingResume, and the first one accepted selects where to continue. This skips
            // the prologue, so registers and stack already in ctx are used as they stand.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203e320)) goto bl_0203e320;
                if (Recomp.TakePendingResume(0x0203e332)) goto bl_0203e332;
                if (Recomp.TakePendingResume(0x0203e33c)) goto bl_0203e33c;
                if (Recomp.TakePendingResume(0x0203e344)) goto bl_0203e344;
                if (Recomp.TakePendingResume(0x0203e358)) goto bl_0203e358;
                if (Recomp.TakePendingResume(0x0203e362)) goto bl_0203e362;
            }
            // Fetch cycles are charged before the block runs, so the event check on the next lines
            // sees them.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e300, 0xa, true);
            Recomp.NoteBlock(ctx, 0x0203e30c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203e30c);
            // Pushes R3–R7 and R14 as six words (0x18 bytes). The pops at the end reload these
            // same offsets, so the order here and there must stay matched. SequentialSaving then
            // credits back cycles for the sequential stores.
            uint tmp_24 = ctx.R13;
            ctx.R13 = tmp_24-0x18;
            Memory.Write32(ctx.R13, ctx.R3);
            Memory.Write32(ctx.R13+4, ctx.R4);
            Memory.Write32(ctx.R13+8, ctx.R5);
            Memory.Write32(ctx.R13+12, ctx.R6);
            Memory.Write32(ctx.R13+16, ctx.R7);
            Memory.Write32(ctx.R13+20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 0x6, true);
            ctx.R13 = tmp_24-0x18;
            // Reserves a 16-byte scratch area. R13 is passed as R0 to every FUN_0203C8C0 call, and
            // the area is released before the registers are popped.
            ctx.R13-=0x10;
            // R7 keeps the value to match for the whole function, because R0 is reused for
            // addresses and call arguments.
            ctx.R7 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203e370);
            ctx.R0 = 0x256;
            ctx.R4 = 0x0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203e374);
            ctx.R2 = 0x21a1b8c;
            // Example: R1=2 gives R0=0x4ac, so R6=0x21a1b8c+0x4ac=0x21a2038.
            uint tmp_28 = ctx.R1*ctx.R0;
            ctx.R0 = tmp_28;
            ctx.R6 = ctx.R2+ctx.R0;
            // Stores zero (R4) at offset 12 of the scratch area before the first call. R4 also
            // starts the match count at zero.
            Memory.Write32(ctx.R13+12, ctx.R4);
            ctx.R5 = 0x0;
            bl_0203e320:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e320, 0x6, true);
            Recomp.NoteBlock(ctx, 0x0203e320);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203e320);
            // Slot address for index R5. Example: R5=3 gives R0=R6+0x3c, and the halfword is read
            // from R6+0x50.
            ctx.R0 = 0x14;
            ctx.R0 = (uint)((int)(ctx.R5)*(ctx.R0));
            ctx.R0 = ctx.R6+ctx.R0;
            ctx.R1 = Loads.Halfword(ctx.R0+0x14);
            uint tmp_2a = 0x0;
            uint tmp_2b = ctx.R1-tmp_2a;
            ctx.N = (int)(tmp_2b) < 0;
            ctx.Z = tmp_2b == 0;
            ctx.C = ctx.R1 >= tmp_2a;
            ctx.V = (int)((ctx.R1^tmp_2a) & (ctx.R1^tmp_2b)) < 0;
            // A zero halfword means the slot is empty. It skips the call and goes straight to the
            // index step, so the slot never counts.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e33c, true);
                goto bl_0203e33c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e320, 0x3, true);
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c8c0, true);
            // The return address gets bit 0 set to mark Thumb state. If an unwind is underway and
            // cannot resume at this call site, the method returns at once and leaves ctx as it is.
            ctx.R14 = 0x0203e333;
            Recomp.PushActiveCall(0x0203e332);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203e332)) return;
            bl_0203e332:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e320, 0x4, true);
            ctx.R0 = ctx.R13;
            // Only Z is updated here, because the branch below tests Z alone.
            ctx.R0 = Memory.Read8(ctx.R0+0x2);
            uint tmp_38 = ((uint)ctx.R7)-ctx.R0;
            ctx.Z = tmp_38 == 0x0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e33c, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e320, 0x1, true);
                ctx.R4 = ctx.R4+0x1;
            }
            bl_0203e33c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e320, 0x2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e340, 0x1, true);
            // The index is incremented first. The N != V test is signed less-than, so the loop
            // runs while R5 < 9, covering indices 0..8.
            ctx.R5 = ctx.R5+0x1;
            uint tmp_3c = ctx.R5;
            uint tmp_3d = 0x9;
            uint tmp_3e = tmp_3c-tmp_3d;
            ctx.N = (int)(tmp_3e) < 0;
            ctx.V = (int)((tmp_3c^tmp_3d) & (tmp_3c^tmp_3e)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e320, true);
                goto bl_0203e320;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e340, 0x1, true);
            // Restarts the index for the second table, which starts at offset 0xc8.
            ctx.R5 = 0x0;
            bl_0203e344:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e340, 0x7, true);
            Recomp.NoteBlock(ctx, 0x0203e344);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203e344);
            ctx.R0 = 0x14;
            ctx.R0 = (uint)((int)(ctx.R5)*(ctx.R0));
            ctx.R0 = ctx.R6+ctx.R0;
            // Example: the last index, 17, reads the halfword at R6+0xc8+0x154 = R6+0x21c.
            ctx.R0 = ctx.R0+0xc8;
            ctx.R1 = Loads.Halfword(ctx.R0);
            uint tmp_3f = 0x0;
            uint tmp_40 = ctx.R1-tmp_3f;
            ctx.N = (int)(tmp_40) < 0;
            ctx.Z = tmp_40 == 0;
            ctx.C = ctx.R1 >= tmp_3f;
            ctx.V = (int)((ctx.R1^tmp_3f) & (ctx.R1^tmp_40)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e362, true);
                goto bl_0203e362;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e340, 0x3, true);
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c8c0, true);
            ctx.R14 = 0x0203e359;
            Recomp.PushActiveCall(0x0203e358);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203e358)) return;
            bl_0203e358:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e340, 0x4, true);
            ctx.R0 = ctx.R13;
            ctx.R0 = Memory.Read8(ctx.R0+0x2);
            uint tmp_48 = ((uint)ctx.R7)-ctx.R0;
            ctx.Z = tmp_48 == 0x0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e362, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e360, 0x1, true);
                ctx.R4 = ctx.R4+0x1;
            }
            bl_0203e362:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e360, 0x3, true);
            ctx.R5 = ctx.R5+0x1;
            uint tmp_4c = ctx.R5;
            // The second loop runs while R5 < 18, covering indices 0..17.
            uint tmp_4d = 0x12;
            uint tmp_4e = tmp_4c-tmp_4d;
            ctx.N = (int)(tmp_4e) < 0;
            ctx.V = (int)((tmp_4c^tmp_4d) & (tmp_4c^tmp_4e)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e344, true);
                goto bl_0203e344;
            }
            // R0 = R4 + 0, with flags set from the count. If no slot matched, R0 is 0 and Z is
            // set.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203e360, 0x3, true);
            uint tmp_4f = ctx.R4;
            uint tmp_50 = 0x0;
            uint tmp_55 = tmp_4f+tmp_50;
            ctx.N = (int)(tmp_55) < 0;
            ctx.Z = tmp_55 == 0;
            ctx.C = tmp_55 < tmp_4f;
            ctx.V = (int)((tmp_4f^tmp_55) & (tmp_50^tmp_55)) < 0;
            ctx.R0 = tmp_55;
            // Releases the scratch area, then pops the six saved words. The saved R14 goes into
            // tmp_53 rather than straight into a register.
            ctx.R13 = ctx.R13+0x10;
            uint tmp_51 = ctx.R13;
            uint tmp_52 = tmp_51;
            ctx.R3 = Memory.Read32(tmp_52);
            ctx.R4 = Memory.Read32(tmp_52+0x4);
            ctx.R5 = Memory.Read32(tmp_52+0x8);
            ctx.R6 = Memory.Read32(tmp_52+0xc);
            ctx.R7 = Memory.Read32(tmp_52+0x10);
            uint tmp_53 = Memory.Read32(tmp_52+0x14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_52, 0x6, false);
            ctx.R13 = tmp_51+0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_53, (tmp_53 & 1) != 0);
            // A popped address equal to the caller's return address is an ordinary return. The
            // Thumb bit comes from bit 0 of that address.
            if ((tmp_53 & ~1u) == resumeReturn)
            {
                // CPSR bit 5 is the Thumb state bit. Here it is taken from bit 0 of the return
                // address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(tmp_53) & 1u) << 5, 0xff);
                return;
            }
            // A popped address that names a label in this method resumes there. Any other address
            // inside 0x0203e30e..0x0203e377 throws JumpError. Addresses outside that range go
            // through IndirectJump and then TailJump, using the R14 captured just before.
            switch (tmp_53 & ~1u)
            {
                case 0x0203e320: goto bl_0203e320;
                case 0x0203e33c: goto bl_0203e33c;
                case 0x0203e344: goto bl_0203e344;
                case 0x0203e362: goto bl_0203e362;
                default:
                    if ((tmp_53 & ~1u) >= 0x0203e30e && (tmp_53 & ~1u) < 0x0203e378) throw Recomp.JumpError("FUN_0203E30C", 0x0203e36c, tmp_53);
                    else
                    {
                        uint tmp_54 = ctx.R14;
                        Recomp.IndirectJump(ctx, tmp_53);
                        Recomp.TailJump(ctx, tmp_54, resumeReturn);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(tmp_53) & 1u) << 5, 0xff);
                    return;
            }
        }

        /// <summary>
        /// Steps the index in R0 within 0..R1. It steps down, wrapping below zero to R1, when bit
        /// 0x20 of the halfword at 0x212919a is set or R2 is -1. It steps up, wrapping above R1 to
        /// 0, when bit 0x10 is set or R2 is 1. If both bits are set, both steps run. Each step sets
        /// its own countdown halfword to 8. The result is returned in R0.
        /// </summary>
        public static void FUN_0203E378(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0203e378);
            uint resumeReturn = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203e390)) goto bl_0203e390;
                if (Recomp.TakePendingResume(0x0203e396)) goto bl_0203e396;
                if (Recomp.TakePendingResume(0x0203e39c)) goto bl_0203e39c;
                if (Recomp.TakePendingResume(0x0203e3aa)) goto bl_0203e3aa;
                if (Recomp.TakePendingResume(0x0203e3b2)) goto bl_0203e3b2;
                if (Recomp.TakePendingResume(0x0203e3b8)) goto bl_0203e3b8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e360, 0x4, true) + CPUTiming.FetchCycles(0x0203e380, 0x5, true);
            Recomp.NoteBlock(ctx, 0x0203e378);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203e378);
            uint tmp_10 = ctx.R13;
            ctx.R13 = tmp_10-0x10;
            Memory.Write32(ctx.R13, ctx.R3);
            Memory.Write32(ctx.R13+4, ctx.R4);
            Memory.Write32(ctx.R13+8, ctx.R5);
            Memory.Write32(ctx.R13+12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 0x4, true);
            ctx.R13 = tmp_10-0x10;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203e3bc);
            ctx.R3 = 0x212919a;
            ctx.R4 = 0x20;
            // R3 keeps the whole halfword for the bit 0x10 test later. R5 keeps only bit 0x20; the
            // shift left then right by 16 truncates to 16 bits and sets Z.
            ctx.R3 = Loads.Halfword(ctx.R3);
            ctx.R5 = ctx.R3;
            ctx.R5 = (uint)((int)(ctx.R5)&(ctx.R4));
            ctx.R5 = ctx.R5<<16;
            uint tmp_17 = ctx.R5>>16;
            ctx.Z = tmp_17 == 0x0;
            ctx.R5 = tmp_17;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e390, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e380, 0x3, true);
                // With bit 0x20 clear, R4 becomes 0x20-0x21 = 0xFFFFFFFF. The down step then runs
                // only when R2 is -1; any other R2 skips both the decrement and its counter store.
                ctx.R4 = ctx.R4-0x21;
                uint tmp_18 = ((uint)ctx.R2)-ctx.R4;
                ctx.Z = tmp_18 == 0x0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e39c, true);
                    goto bl_0203e39c;
                }
            }
            bl_0203e390:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e380, 0x2, true);
            // Example: R0=0, R1=5 gives -1, which is negative, so R0 becomes 5.
            ctx.R0 = (uint)((int)(ctx.R0)-(0x1));
            ctx.N = (int)(ctx.R0) < 0;
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e396, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e380, 0x1, true);
                ctx.R0 = ctx.R1;
            }
            bl_0203e396:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e380, 0x3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203e3c0);
            // Sets the first countdown, at 0x219f8fc, to 8 whenever a down step happened.
            ctx.R4 = 0x219f8fc;
            ctx.R5 = 0x8;
            Memory.Write16(ctx.R4, (ushort)(ctx.R5));
            bl_0203e39c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e380, 0x2, true) + CPUTiming.FetchCycles(0x0203e3a0, 0x3, true);
            // The up step is tested independently of the down step, using bit 0x10 of the saved
            // halfword or R2 == 1.
            ctx.R4 = 0x10;
            ctx.R3 = (uint)((int)(ctx.R3)&(ctx.R4));
            ctx.R3 = ctx.R3<<16;
            uint tmp_1c = ctx.R3>>16;
            ctx.Z = tmp_1c == 0x0;
            ctx.R3 = tmp_1c;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e3aa, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e3a0, 0x2, true);
                uint tmp_1d = ((uint)ctx.R2);
                uint tmp_1e = 0x1;
                uint tmp_1f = tmp_1d-tmp_1e;
                ctx.N = (int)(tmp_1f) < 0;
                ctx.Z = tmp_1f == 0;
                ctx.C = tmp_1d >= tmp_1e;
                ctx.V = (int)((tmp_1d^tmp_1e) & (tmp_1d^tmp_1f)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e3b8, true);
                    goto bl_0203e3b8;
                }
            }
            bl_0203e3aa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e3a0, 0x3, true);
            // The branch keeps R0 when R0 <= R1 (signed); otherwise R0 wraps to 0. Example: R0=5,
            // R1=5 gives 6, which becomes 0.
            ctx.R0 = ctx.R0+0x1;
            uint tmp_20 = ctx.R0;
            uint tmp_21 = ctx.R1;
            uint tmp_22 = tmp_20-tmp_21;
            ctx.N = (int)(tmp_22) < 0;
            ctx.Z = tmp_22 == 0;
            ctx.C = tmp_20 >= tmp_21;
            ctx.V = (int)((tmp_20^tmp_21) & (tmp_20^tmp_22)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e3b2, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e3a0, 0x1, true);
                ctx.R0 = 0x0;
            }
            bl_0203e3b2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e3a0, 0x3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203e3c4);
            // Sets the second countdown, at 0x219f904, to 8 after an up step. R1 and R2 are left
            // holding 0x219f904 and 8, since only R3–R5 are restored below.
            ctx.R1 = 0x219f904;
            uint tmp_23 = 0x8;
            ctx.N = (int)(tmp_23) < 0;
            ctx.Z = tmp_23 == 0;
            ctx.R2 = tmp_23;
            Memory.Write16(ctx.R1, (ushort)(ctx.R2));
            bl_0203e3b8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203e3a0, 0x1, true);
            // Pops R3–R5 and the return address. R0 carries the stepped index back to the caller.
            uint tmp_29 = ctx.R13;
            uint tmp_2a = tmp_29;
            ctx.R3 = Memory.Read32(tmp_2a);
            ctx.R4 = Memory.Read32(tmp_2a+0x4);
            ctx.R5 = Memory.Read32(tmp_2a+0x8);
            uint tmp_2b = Memory.Read32(tmp_2a+0xc);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_2a, 0x4, false);
            ctx.R13 = tmp_29+0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_2b, (tmp_2b & 1) != 0);
            if ((tmp_2b & ~1u) == resumeReturn)
            {
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(ctx.R14) & 1u) << 5, 0xff);
                return;
            }
            switch (tmp_2b & ~1u)
            {
                case 0x0203e390: goto bl_0203e390;
                case 0x0203e396: goto bl_0203e396;
                case 0x0203e39c: goto bl_0203e39c;
                case 0x0203e3aa: goto bl_0203e3aa;
                case 0x0203e3b2: goto bl_0203e3b2;
                case 0x0203e3b8: goto bl_0203e3b8;
                default:
                    // Any address inside this method's range that is not a label throws JumpError.
                    // Outside addresses are dispatched through IndirectJump and TailJump.
                    if ((tmp_2b & ~1u) >= 0x0203e37a && (tmp_2b & ~1u) < 0x0203e3c8) throw Recomp.JumpError("FUN_0203E378", 0x0203e3b8, tmp_2b);
                    else
                    {
                        uint tmp_2c = ctx.R14;
                        Recomp.IndirectJump(ctx, tmp_2b);
                        Recomp.TailJump(ctx, tmp_2c, resumeReturn);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(ctx.R14) & 1u) << 5, 0xff);
                    return;
            }
        }

        /// <summary>
        /// Advances an index with FUN_0203E378 and then publishes status through the record pointer
        /// passed in R2. Word +0x20 receives the first countdown flag and +0x24 the second. Word
        /// +0x28 receives the new index plus one, and +0x2c receives R1 plus one.
        /// </summary>
        public static void FUN_0203E3C8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0203e3c8);
            uint resumeReturn = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203e3d8)) goto bl_0203e3d8;
                if (Recomp.TakePendingResume(0x0203e3ea)) goto bl_0203e3ea;
                if (Recomp.TakePendingResume(0x0203e3ec)) goto bl_0203e3ec;
                if (Recomp.TakePendingResume(0x0203e3fc)) goto bl_0203e3fc;
                if (Recomp.TakePendingResume(0x0203e3fe)) goto bl_0203e3fe;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e3c0, 0x8, true);
            Recomp.NoteBlock(ctx, 0x0203e3c8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203e3c8);
            uint tmp_44 = ctx.R13;
            ctx.R13 = tmp_44-0x18;
            Memory.Write32(ctx.R13, ctx.R3);
            Memory.Write32(ctx.R13+4, ctx.R4);
            Memory.Write32(ctx.R13+8, ctx.R5);
            Memory.Write32(ctx.R13+12, ctx.R6);
            Memory.Write32(ctx.R13+16, ctx.R7);
            Memory.Write32(ctx.R13+20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 0x6, true);
            ctx.R13 = tmp_44-0x18;
            // R5 keeps the record pointer. R2 is set to 0, so only the halfword bits read inside
            // FUN_0203E378 can trigger steps. R4, R5, R6 and R7 survive the call: FUN_0203E378
            // restores R3–R5 and does not write R6 or R7 on its normal path.
            ctx.R5 = ctx.R2;
            ctx.R2 = 0x0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203e414);
            ctx.R4 = 0x21324d0;
            uint tmp_45 = ctx.R1;
            uint tmp_46 = 0x0;
            uint tmp_47 = tmp_45+tmp_46;
            ctx.C = tmp_47 < tmp_45;
            ctx.V = (int)((tmp_45^tmp_47) & (tmp_46^tmp_47)) < 0;
            // R6 is a copy of R1; adding zero only sets the flags. R7 = 0 is the value stored as
            // the cleared flag.
            ctx.R6 = tmp_47;
            uint tmp_56 = 0x0;
            ctx.N = (int)(tmp_56) < 0;
            ctx.Z = tmp_56 == 0;
            ctx.R7 = tmp_56;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e378, true);
            ctx.R14 = 0x0203e3d9;
            Recomp.PushActiveCall(0x0203e3d8);
            Funcs.FUN_0203E378(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203e3d8)) return;
            bl_0203e3d8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e3c0, 0x4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203e418);
            ctx.R1 = 0x219f8fc;
            // If the first countdown is nonzero, it is decremented and 1 is written to R4+8;
            // otherwise 0 is written. Example: after a step sets it to 8, that call and the next
            // seven see 8..1 and write 1, and the ninth sees 0 and writes 0.
            ctx.R2 = Loads.Halfword(ctx.R1);
            uint tmp_48 = ctx.R2;
            ctx.Z = tmp_48 == 0x0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e3ea, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e3e0, 0x5, true);
                ctx.R2 = ctx.R2-0x1;
                Memory.Write16(ctx.R1, (ushort)(ctx.R2));
                ctx.R1 = 0x1;
                Memory.Write16(ctx.R4+0x8, (ushort)(ctx.R1));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e3ec, true);
                goto bl_0203e3ec;
            }
            bl_0203e3ea:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e3e0, 0x1, true);
            Memory.Write16(ctx.R4+0x8, (ushort)(ctx.R7));
            bl_0203e3ec:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e3e0, 0x4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203e41c);
            // The second countdown works the same way. Its flag is carried in R1 and stored at
            // R4+6 below.
            ctx.R1 = 0x219f904;
            ctx.R2 = Loads.Halfword(ctx.R1);
            uint tmp_4c = ctx.R2;
            ctx.Z = tmp_4c == 0x0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e3fc, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e3e0, 0x4, true);
                ctx.R2 = ctx.R2-0x1;
                Memory.Write16(ctx.R1, (ushort)(ctx.R2));
                ctx.R1 = 0x1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e3fe, true);
                goto bl_0203e3fe;
            }
            bl_0203e3fc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e3e0, 0x1, true);
            ctx.R1 = 0x0;
            bl_0203e3fe:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203e3e0, 0x1, true) + CPUTiming.FetchCycles(0x0203e400, 0x9, true);
            // Stores the second flag, then copies both halfword flags into R5+0x20 and R5+0x24 as
            // words. Example: R0=0 and R1=5 on entry, with no step taken, gives 1 at +0x28 and 6
            // at +0x2c.
            Memory.Write16(ctx.R4+0x6, (ushort)(ctx.R1));
            ctx.R1 = Loads.Halfword(ctx.R4+0x8);
            Memory.Write32(ctx.R5+0x20, ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R4+0x6);
            Memory.Write32(ctx.R5+0x24, ctx.R1);
            ctx.R1 = ctx.R0+0x1;
            Memory.Write32(ctx.R5+0x28, ctx.R1);
            uint tmp_50 = ctx.R6;
            uint tmp_51 = 0x1;
            ctx.R1 = tmp_50+tmp_51;
            ctx.N = (int)(ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0;
            ctx.C = ctx.R1 < tmp_50;
            ctx.V = (int)((tmp_50^ctx.R1) & (tmp_51^ctx.R1)) < 0;
            Memory.Write32(ctx.R5+0x2c, ctx.R1);
            // Pops the six words pushed in the prologue. The saved return address is held in
            // tmp_54 for the dispatch below.
            uint tmp_52 = ctx.R13;
            uint tmp_53 = tmp_52;
            ctx.R3 = Memory.Read32(tmp_53);
            ctx.R4 = Memory.Read32(tmp_53+0x4);
            ctx.R5 = Memory.Read32(tmp_53+0x8);
            ctx.R6 = Memory.Read32(tmp_53+0xc);
            ctx.R7 = Memory.Read32(tmp_53+0x10);
            uint tmp_54 = Memory.Read32(tmp_53+0x14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_53, 0x6, false);
            ctx.R13 = tmp_52+0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_54, (tmp_54 & 1) != 0);
            if ((tmp_54 & ~1u) == resumeReturn)
            {
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(tmp_54) & 1u) << 5, 0xff);
                return;
            }
            switch (tmp_54 & ~1u)
            {
                case 0x0203e3ea: goto bl_0203e3ea;
                case 0x0203e3ec: goto bl_0203e3ec;
                case 0x0203e3fc: goto bl_0203e3fc;
                case 0x0203e3fe: goto bl_0203e3fe;
                default:
                    // Any address inside this method's range that is not a label throws JumpError.
                    // Outside addresses are dispatched through IndirectJump and TailJump.
                    if ((tmp_54 & ~1u) >= 0x0203e3ca && (tmp_54 & ~1u) < 0x0203e420) throw Recomp.JumpError("FUN_0203E3C8", 0x0203e410, tmp_54);
                    else
                    {
                        uint tmp_55 = ctx.R14;
                        Recomp.IndirectJump(ctx, tmp_54);
                        Recomp.TailJump(ctx, tmp_55, resumeReturn);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(tmp_54) & 1u) << 5, 0xff);
                    return;
            }
        }
    }
}
