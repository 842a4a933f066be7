/*
 * Fills R2 bytes starting at address R0 with the byte in R1, using only halfword and word stores.
 * A lone byte is written by reading the halfword that holds it, replacing that byte and writing
 * the halfword back. Order of work: an odd leading byte, then a halfword to reach a 4-byte
 * boundary, then a run of word stores, then a last halfword and a last byte. R0 advances as it
 * goes and R2 counts down the bytes still to fill. Example: R0=0x1001, R2=8 writes 1, 2, 4 and 1
 * bytes. Scheduler cycles are charged for each block, and every exit goes through the same
 * link-register return path.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_037FE878(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FE878);
            // Return address from entry with the Thumb bit cleared; each exit returns normally
            // only if R14 still matches it.
            uint mm3_lr = ctx.R14 & 0xFFFFFFFEu; // LR (return ptr)
            // On re-entry after a suspension, control resumes at the recorded label instead of
            // starting over.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037FE8A4)) goto loc_037FE8A4;
                if (Recomp.TakePendingResume(0x037FE8C4)) goto loc_037FE8C4;
                if (Recomp.TakePendingResume(0x037FE8D8)) goto loc_037FE8D8;
                if (Recomp.TakePendingResume(0x037FE8E4)) goto loc_037FE8E4;
                if (Recomp.TakePendingResume(0x037FE8EC)) goto loc_037FE8EC;
            }
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 0x037FE878);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FE878);
            // Compare R2 with 0; only Z is used, and a zero count returns at once without touching
            // memory.
            ctx.N = ((int)(ctx.R2 - 0x0) < 0);
            ctx.Z = ((uint)(ctx.R2 - 0x0) == 0x0u);
            ctx.C = ((uint)ctx.R2 >= (uint)0x0);
            ctx.V = ((ctx.R2 >> 31) != (0x0u >> 31) && (ctx.R2 >> 31) != (((uint)(ctx.R2 - 0x0)) >> 31));
            // The exit sequence below is repeated at each return point of this function.
            if (ctx.Z)
            {
                uint sr1 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(sr1, (sr1 & 0x1u) != 0);
                // If R14 no longer matches the entry value, the return is dispatched as a jump
                // instead.
                if ((sr1 & 0xFFFFFFFEu) != mm3_lr)
                {
                    switch (sr1 & 0xFFFFFFFEu)
                    {
                    case 0x037FE8A4: goto loc_037FE8A4;
                    case 0x037FE8C4: goto loc_037FE8C4;
                    case 0x037FE8D8: goto loc_037FE8D8;
                    case 0x037FE8E4: goto loc_037FE8E4;
                    case 0x037FE8EC: goto loc_037FE8EC;
                    default:
                        // A target inside this function's own address span that is not one of the
                        // five labels above cannot be entered, so it raises an error.
                        if ((sr1 & 0xFFFFFFFEu) >= 0x037FE87Au && (sr1 & 0xFFFFFFFEu) < 0x037FE90Cu) throw Recomp.JumpError("FUN_037FE878", 0x037FE87Cu, sr1);
                        break;
                    }
                    uint oldLr = ctx.R14;
                    Recomp.IndirectJump(ctx, sr1);
                    Recomp.TailJump(ctx, oldLr, mm3_lr);
                }
                // Sets or clears the Thumb state bit (CPSR bit 5) from bit 0 of the return address
                // before returning.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((uint)ctx.R14 & 0x1u) << 5), 0xFF);
                return;
            }
            Scheduler.Cycles += 4;
            // Checks whether R0 is odd, meaning it points at the high byte of a halfword.
            ctx.Z = ((uint)(ctx.R0 & 0x1u) == 0x0u);
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                // Leading odd byte: read H, splice, store.
                Scheduler.Cycles += 16;
                // Reads the aligned halfword holding the target byte and keeps its low byte, the
                // neighbour at the even address.
                ctx.R12 = Loads.Halfword((ctx.R0 - 0x1));
                ctx.R12 = ctx.R12 & 0xFFu;
                // The fill byte goes into the high half, which is the byte at R0 in little-endian
                // order.
                ctx.R3 = ((uint)ctx.R12 | (uint)(ctx.R1 << 8));
                Memory.Write16((ctx.R0 - 0x1), (ushort)ctx.R3);
                ctx.R0 = ctx.R0 + 0x1;
                uint i1 = ctx.R2, i2 = 0x1u, i3 = i1 - i2;
                // Subtracts one from the count and sets all four flags; if no bytes remain the
                // function returns.
                ctx.N = (int)i3 < 0; ctx.Z = i3 == 0; ctx.C = i1 >= i2; ctx.V = (int)((i1 ^ i2) & (i1 ^ i3)) < 0; ctx.R2 = i3;
                if (ctx.Z)
                {
                    uint sr2 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(sr2, (sr2 & 0x1u) != 0);
                    if ((sr2 & 0xFFFFFFFEu) != mm3_lr)
                    {
                        switch (sr2 & 0xFFFFFFFEu)
                        {
                        case 0x037FE8A4: goto loc_037FE8A4;
                        case 0x037FE8C4: goto loc_037FE8C4;
                        case 0x037FE8D8: goto loc_037FE8D8;
                        case 0x037FE8E4: goto loc_037FE8E4;
                        case 0x037FE8EC: goto loc_037FE8EC;
                        default:
                            if ((sr2 & 0xFFFFFFFEu) >= 0x037FE87Au && (sr2 & 0xFFFFFFFEu) < 0x037FE90Cu) throw Recomp.JumpError("FUN_037FE878", 0x037FE8A0u, sr2);
                            break;
                        }
                        uint oldLr = ctx.R14;
                        Recomp.IndirectJump(ctx, sr2);
                        Recomp.TailJump(ctx, oldLr, mm3_lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((uint)ctx.R14 & 0x1u) << 5), 0xFF);
                    return;
                }
            }
loc_037FE8A4:
            Scheduler.Cycles += 4;
            // C clear here means fewer than two bytes remain, so only the last odd byte can be
            // left.
            uint j1 = ctx.R2, j2 = 0x2u, j3 = j1 - j2;
            ctx.C = j1 >= j2; ctx.V = (int)((j1 ^ j2) & (j1 ^ j3)) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += 4;
                goto loc_037FE8EC;
            }
            Scheduler.Cycles += 6;
            // Copies the byte into both halves of a halfword, e.g. 0xAB becomes 0xABAB.
            ctx.R1 = ctx.R1 | (uint)(ctx.R1 << 8);
            // R0 bit 1 set means the address is halfword-aligned but not word-aligned, so one
            // halfword is stored first.
            ctx.Z = ((uint)(ctx.R0 & 0x2u) == 0x0u);
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 6;
                // The next address is computed before the store, then R0 is advanced past it.
                uint ret2 = ctx.R0 + 0x2;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ret2;
                uint j4 = ctx.R2, j5 = 0x2u, j6 = j4 - j5;
                // Subtracts two from the count; reaching exactly zero returns.
                ctx.N = (int)j6 < 0; ctx.Z = j6 == 0; ctx.C = j4 >= j5; ctx.V = (int)((j4 ^ j5) & (j4 ^ j6)) < 0; ctx.R2 = j6;
                if (ctx.Z)
                {
                    uint sr3 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(sr3, (sr3 & 0x1u) != 0);
                    if ((sr3 & 0xFFFFFFFEu) != mm3_lr)
                    {
                        switch (sr3 & 0xFFFFFFFEu)
                        {
                        case 0x037FE8A4: goto loc_037FE8A4;
                        case 0x037FE8C4: goto loc_037FE8C4;
                        case 0x037FE8D8: goto loc_037FE8D8;
                        case 0x037FE8E4: goto loc_037FE8E4;
                        case 0x037FE8EC: goto loc_037FE8EC;
                        default:
                            if ((sr3 & 0xFFFFFFFEu) >= 0x037FE87Au && (sr3 & 0xFFFFFFFEu) < 0x037FE90Cu) throw Recomp.JumpError("FUN_037FE878", 0x037FE8C0u, sr3);
                            break;
                        }
                        uint oldLr = ctx.R14;
                        Recomp.IndirectJump(ctx, sr3);
                        Recomp.TailJump(ctx, oldLr, mm3_lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((uint)ctx.R14 & 0x1u) << 5), 0xFF);
                    return;
                }
            }
loc_037FE8C4:
            Scheduler.Cycles += 6;
            // Widens the pattern to a full word, e.g. 0xABAB becomes 0xABABABAB.
            ctx.R1 = ctx.R1 | (uint)(ctx.R1 << 16);
            // R3 is the count rounded down to a multiple of 4, the bytes the word loop covers;
            // R2=7 gives R3=4.
            ctx.R3 = ctx.R2 & 0xFFFFFFFCu;
            ctx.Z = ((uint)ctx.R3 == 0x0u);
            // With fewer than four bytes left, the word loop is skipped.
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto loc_037FE8E4;
            }
            Scheduler.Cycles += 4;
            // R2 keeps only the 0 to 3 leftover bytes, and R12 is the address where word stores
            // end.
            ctx.R2 = ctx.R2 - ctx.R3;
            ctx.R12 = ctx.R3 + ctx.R0;
// The word loop polls for pending events on each pass, so a long fill still lets the scheduler
// run.
loc_037FE8D8:
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x037FE8D8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FE8D8);
            uint ret3 = ctx.R0 + 0x4;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ret3;
            // Unsigned compare of R0 with the end address; the loop repeats while R0 is below R12.
            ctx.C = ((uint)ctx.R0 >= (uint)ctx.R12);
            ctx.V = ((ctx.R0 >> 31) != (ctx.R12 >> 31) && (ctx.R0 >> 31) != (((uint)(ctx.R0 - ctx.R12)) >> 31));
            if (!ctx.C)
            {
                Scheduler.Cycles += 4;
                goto loc_037FE8D8;
            }
loc_037FE8E4:
            Scheduler.Cycles += 4;
            // Bit 1 of the leftover count means one more halfword store is needed.
            ctx.Z = ((uint)(ctx.R2 & 0x2u) == 0x0u);
            if (!ctx.Z)
            {
                uint ret4 = ctx.R0 + 0x2;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ret4;
            }
loc_037FE8EC:
            while (true)
            {
                Scheduler.Cycles += 4;
                // Bit 0 of the leftover count means one last byte; when it is clear the function
                // returns.
                uint low = ctx.R2 & 0x1u;
                ctx.N = ((int)low < 0);
                ctx.Z = ((uint)low == 0x0u);
                if (ctx.Z)
                {
                    uint sr4 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(sr4, (sr4 & 0x1u) != 0);
                    if ((sr4 & 0xFFFFFFFEu) != mm3_lr)
                    {
                        switch (sr4 & 0xFFFFFFFEu)
                        {
                        case 0x037FE8A4: goto loc_037FE8A4;
                        case 0x037FE8C4: goto loc_037FE8C4;
                        case 0x037FE8D8: goto loc_037FE8D8;
                        case 0x037FE8E4: goto loc_037FE8E4;
                        case 0x037FE8EC: goto loc_037FE8EC;
                        default:
                            if ((sr4 & 0xFFFFFFFEu) >= 0x037FE87Au && (sr4 & 0xFFFFFFFEu) < 0x037FE90Cu) throw Recomp.JumpError("FUN_037FE878", 0x037FE8F0u, sr4);
                            break;
                        }
                        uint oldLr = ctx.R14;
                        Recomp.IndirectJump(ctx, sr4);
                        Recomp.TailJump(ctx, oldLr, mm3_lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((uint)ctx.R14 & 0x1u) << 5), 0xFF);
                    return;
                }
                Scheduler.Cycles += 14;
                // Read-modify-write: the high byte at R0+1 is kept and the fill byte goes into the
                // low byte at R0.
                ctx.R3 = Loads.Halfword(ctx.R0);
                ctx.R3 = ctx.R3 & 0xFF00u;
                ctx.R1 = ctx.R1 & 0xFFu;
                ctx.R1 = ctx.R1 | ctx.R3;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                uint sr5 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(sr5, (sr5 & 0x1u) != 0);
                // Normal return when R14 still holds the entry return address.
                if ((sr5 & 0xFFFFFFFEu) == mm3_lr)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((uint)ctx.R14 & 0x1u) << 5), 0xFF);
                    return;
                }
                switch (sr5 & 0xFFFFFFFEu)
                {
                // A return target inside this function restarts at the matching label, which may
                // loop back here.
                case 0x037FE8A4: goto loc_037FE8A4;
                case 0x037FE8C4: goto loc_037FE8C4;
                case 0x037FE8D8: goto loc_037FE8D8;
                case 0x037FE8E4: goto loc_037FE8E4;
                case 0x037FE8EC: goto loc_037FE8EC;
                default:
                    if ((sr5 & 0xFFFFFFFEu) >= 0x037FE87Au && (sr5 & 0xFFFFFFFEu) < 0x037FE90Cu) throw Recomp.JumpError("FUN_037FE878", 0x037FE908u, sr5);
                    break;
                }
                // Any other target is run as an indirect jump followed by a tail jump; the Thumb
                // bit is then set from R14 before returning.
                uint oldLr2 = ctx.R14;
                Recomp.IndirectJump(ctx, sr5);
                Recomp.TailJump(ctx, oldLr2, mm3_lr);
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((uint)ctx.R14 & 0x1u) << 5), 0xFF);
                return;
            }
        }
    }
}
