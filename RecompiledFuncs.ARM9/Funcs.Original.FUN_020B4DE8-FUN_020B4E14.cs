/*
 * Two guest CPU routines that work on a shared RecompContext register file, the global Cycles
 * counter and guest memory. FUN_020B4DE8 maps the value in R0 to a result of 0 or 1 in R0 through
 * a byte jump table. FUN_020B4E14 calls it with its R1 argument and, on a nonzero result, updates
 * halfword fields at offsets 136 to 144 of the structure addressed by its R0. Each routine charges
 * fetch and jump cycles as it runs and services pending events at entry. When HasPendingResume is
 * set, each can resume at a recorded block, and each exits by comparing its return address with
 * the R14 it was entered with.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x020B4DE8, 0x020B4E13  size=0x2C
        public static void FUN_020B4DE8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B4DE8u);
            // funcEnd is the caller's return address with bit 0 cleared; reaching it again on
            // return means a normal exit to the caller.
            uint funcEnd = ctx.R14 & ~1u;
            uint returnTarget;
            // A resume restarts directly at the recorded block, skipping the entry cycle charge;
            // only the two in-function block starts are accepted.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B4E0Cu)) goto block_00000001_3178ec90;
                if (Recomp.TakePendingResume(0x020B4E0Eu)) goto block_00000002_c78775e4;
            }
            Cycles += CPUTiming.FetchCycles(0x020B4DE0u, 4, true);   // B4DE0-B4DE7
            Recomp.NoteBlock(ctx, 0x020B4DE8u);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020B4DE8u);
            // Rebases the argument to 29; R1 starts at 1, which is the result for any value
            // outside 29..44.
            ctx.R0 = ctx.R0 - 29u;
            ctx.R1 = 1u;
            uint cmpLeft = ctx.R0;
            uint cmpRight = 15u;
            uint cmpResult = cmpLeft - cmpRight;
            ctx.Z = cmpResult == 0u;
            ctx.C = cmpLeft >= cmpRight;
            // C set with Z clear is an unsigned greater-than, so values above 44 skip the table.
            // Because the subtraction wraps, so do values below 29: for R0 = 10, 10 - 29 =
            // 0xFFFFFFED, which is above 15, so the result is 1.
            if (ctx.C && !ctx.Z) { Cycles += CPUTiming.JumpCycles(0x020B4E0Eu, true); goto block_00000002_c78775e4; }
            Cycles += CPUTiming.FetchCycles(0x020B4DE0u, 6, true);
            // The table entry is the byte at 0x020B4DFC plus the index; for example, R0 = 30 gives
            // index 1 and reads 0x020B4DFD.
            ctx.R0 = ctx.R0 + 0x020B4DF6u;
            ctx.R0 = Read8(ctx.R0 + 6u);
            // The shift pair sign-extends from 16 bits, but a byte read is at most 255, so the
            // value passes through unchanged.
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            {
                // The entry is an offset from 0x020B4DFE. An entry of 14 lands on the block that
                // clears R1 (result 0), 16 lands on the shared return (result 1), and any other
                // value throws.
                uint targetAddress = 0x020B4DFEu + ctx.R0;
                Cycles += CPUTiming.JumpCycles(targetAddress, true);
                switch (targetAddress & ~1u)
                {
                    case 0x020B4E0Cu: goto block_00000001_3178ec90;
                    case 0x020B4E0Eu: goto block_00000002_c78775e4;
                    default: throw Recomp.SwitchError("FUN_020B4DE8", 0x020B4DFAu, targetAddress);
                }
            }
            block_00000001_3178ec90:
            Cycles += CPUTiming.FetchCycles(0x020B4E00u, 1, true);
            ctx.R1 = 0u;
            block_00000002_c78775e4:
            do
            {
                Cycles += CPUTiming.FetchCycles(0x020B4E00u, 2, true);
                // Adding zero copies R1 into R0, sets N and Z from it, and clears C and V.
                uint addLeft = ctx.R1;
                uint addRight = 0u;
                uint addResult = addLeft + addRight;
                ctx.N = (int)addResult < 0;
                ctx.Z = addResult == 0u;
                ctx.C = addResult < addLeft;
                ctx.V = (int)((addLeft ^ addResult) & (addRight ^ addResult)) < 0;
                ctx.R0 = addResult;
                Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1u) != 0);
                // Returning to the entry-time R14 is the normal exit; a return address at one of
                // this function's block starts re-enters that block instead.
                if ((ctx.R14 & ~1u) == funcEnd) goto block_00000003_a7fab774;
                returnTarget = ctx.R14 & ~1u;
                if (returnTarget == 0x020B4E0Cu) goto block_00000001_3178ec90;
            } while (returnTarget == 0x020B4E0Eu);
            // Any other address from 0x020B4DEA to 0x020B4E11 is rejected, while addresses outside
            // that range go through IndirectJump and then TailJump.
            if ((ctx.R14 & ~1u) - 0x020B4DEAu < 40u)
                throw Recomp.JumpError("FUN_020B4DE8", 0x020B4E10u, ctx.R14);
            {
                uint returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, returnAddress, funcEnd);
            }
            // On exit, CPSR bit 5 is set from bit 0 of the return address, so the caller continues
            // in the mode that address encodes.
            block_00000003_a7fab774:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        public static void FUN_020B4E14(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B4E14u);
            uint funcEnd = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B4E20u)) goto block_00000004_6504c82f;
                if (Recomp.TakePendingResume(0x020B4E56u)) goto block_00000006_0be454c4;
            }
            Cycles += CPUTiming.FetchCycles(0x020B4E00u, 6, true);
            Recomp.NoteBlock(ctx, 0x020B4E14u);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020B4E14u);
            // Saves four registers in a 16-byte frame; R4 keeps the value and R5 keeps the
            // structure address across the call.
            ctx.R13 = ctx.R13 - 16u;
            Write32(ctx.R13 + 0u, ctx.R3);
            Write32(ctx.R13 + 4u, ctx.R4);
            Write32(ctx.R13 + 8u, ctx.R5);
            Write32(ctx.R13 + 12u, ctx.R14);
            // Subtracts the cycles saved because the four stores hit consecutive addresses.
            Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0u, 4, true);
            ctx.R4 = ctx.R1;
            ctx.R5 = ctx.R0;
            uint addLeft = ctx.R4;
            uint addRight = 0u;
            uint addResult = addLeft + addRight;
            ctx.N = (int)addResult < 0;
            ctx.Z = addResult == 0u;
            ctx.C = addResult < addLeft;
            ctx.V = (int)((addLeft ^ addResult) & (addRight ^ addResult)) < 0;
            ctx.R0 = addResult;
            Cycles += CPUTiming.JumpCycles(0x020B4DE8u, true);
            // The return address has bit 0 set, so the callee's exit sets the matching mode bit,
            // and 0x020B4E20 becomes the resume point.
            ctx.R14 = 0x020B4E21u;
            Recomp.PushActiveCall(0x020B4E20u);
            Funcs.FUN_020B4DE8(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume at the next block, the function leaves
            // at once without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B4E20u)) return;
            block_00000004_6504c82f:
            Cycles += CPUTiming.FetchCycles(0x020B4E20u, 2, true);   // B4E20-B4E23 (fall)
            uint cmpLeft = ctx.R0;
            uint cmpRight = 0u;
            uint cmpResult = cmpLeft - cmpRight;
            ctx.N = (int)cmpResult < 0;
            ctx.Z = cmpResult == 0u;
            ctx.C = cmpLeft >= cmpRight;
            ctx.V = (int)((cmpLeft ^ cmpRight) & (cmpLeft ^ cmpResult)) < 0;
            // A zero result from FUN_020B4DE8 skips all writes and leaves R0 at 0.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x020B4E56u, true);
                goto block_00000006_0be454c4;
            }
            Cycles += CPUTiming.FetchCycles(0x020B4E20u, 14, true) + CPUTiming.FetchCycles(0x020B4E40u, 2, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 144u;
            ctx.R3 = Loads.Halfword(ctx.R1);
            ctx.R1 = 1u;
            ctx.R0 = ctx.R5;
            // Clearing and then setting bit 0 leaves it set regardless of its previous value, so
            // 0x0002 becomes 0x0003.
            ctx.R3 = ctx.R3 & ~ctx.R1;
            ctx.R2 = 1u;
            ctx.R1 = ctx.R5;
            ctx.R3 = ctx.R3 | ctx.R2;
            ctx.R1 = ctx.R1 + 144u;
            Write16(ctx.R1, (ushort)ctx.R3);
            ctx.R1 = 140u;
            // The field is read sign-extended and compared with all 32 bits of the value, so
            // 0xFFFF at +140 matches R1 = 0xFFFFFFFF but not R1 = 0xFFFF.
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
            ctx.R0 = ctx.R0 + 144u;
            uint subLeft = ctx.R1;
            uint subRight = ctx.R4;
            uint subResult = subLeft - subRight;
            ctx.N = (int)subResult < 0;
            ctx.Z = subResult == 0u;
            ctx.C = subLeft >= subRight;
            ctx.V = (int)((subLeft ^ subRight) & (subLeft ^ subResult)) < 0;
            // When the value already equals the field, only bit 0 has been changed, and R0 holds
            // the address of offset +144.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x020B4E56u, true);
                goto block_00000006_0be454c4;
            }
            Cycles += CPUTiming.FetchCycles(0x020B4E40u, 9, true);
            ctx.R1 = ctx.R5;
            ctx.R5 = ctx.R5 + 136u;
            Write16(ctx.R5, (ushort)ctx.R2);
            uint offsetBase = ctx.R1;
            uint offsetImm = 138u;
            uint offsetSum = offsetBase + offsetImm;
            ctx.C = offsetSum < offsetBase;
            ctx.V = (int)((offsetBase ^ offsetSum) & (offsetImm ^ offsetSum)) < 0;
            ctx.R1 = offsetSum;
            Write16(ctx.R1, (ushort)ctx.R4);
            ctx.R2 = Loads.Halfword(ctx.R0);
            ctx.R1 = 2u;
            // Bit 1 of the flags halfword is cleared only after offsets +136 and +138 have been
            // written.
            uint bicResult = ctx.R2 & ~ctx.R1;
            ctx.N = (int)bicResult < 0;
            ctx.Z = bicResult == 0u;
            ctx.R2 = bicResult;
            Write16(ctx.R0, (ushort)ctx.R2);
            block_00000006_0be454c4:
            Cycles += 1L + CPUTiming.FetchCycles(0x020B4E40u, 1, true);
            // Restores R3 to R5 and pops the return address; R0 keeps whatever the path that
            // reached this point left in it.
            ctx.R3 = Read32(ctx.R13 + 0u);
            ctx.R4 = Read32(ctx.R13 + 4u);
            ctx.R5 = Read32(ctx.R13 + 8u);
            var ldret = Read32(ctx.R13 + 12u);
            Cycles -= CPUTiming.SequentialSaving(ctx.R13 + 0u, 4, false);
            ctx.R13 = ctx.R13 + 16u;
            Cycles += CPUTiming.JumpCycles(ldret, (ldret & 1u) != 0);
            if ((ldret & ~1u) != funcEnd)
            {
                // A return into this epilogue runs it again and pops another frame; other
                // addresses from 0x020B4E16 to 0x020B4E57 throw.
                if ((ldret & ~1u) == 0x020B4E56u) goto block_00000006_0be454c4;
                if ((ldret & ~1u) - 0x020B4E16u < 66u)
                    throw Recomp.JumpError("FUN_020B4E14", 0x020B4E56u, ldret);
                {
                    uint returnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, ldret);
                    Recomp.TailJump(ctx, returnAddress, funcEnd);
                }
            }
            // The mode bit is taken from the popped return address, not from R14.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ldret & 1u) << 5), 0xFF);
        }
    }
}
