/*
 * Runs five guest ARM7 routines against a RecompContext register set. Each block's cycles are
 * charged to the shared Scheduler, and guest memory is read and written through Loads and Memory.
 * FUN_027F1F70 and static_2_027F1F7C share a body that ends by popping ten words off the guest
 * stack, so they need that frame to already be on R13. FUN_027F1FD8 and FUN_027F20F4 push and pop
 * their own four-word frame around calls to other Funcs routines. Those calls are bracketed by
 * PushActiveCall/PopActiveCall and followed by an unwind check, and a pending resume can send
 * entry straight to a label. Each method ends by comparing R14 with the return address captured at
 * entry; only a mismatch leads to a local label, a JumpError or an indirect tail jump.
 */
using System;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Compares R4 against the halfword at R6+0xa0 as an unsigned ARM compare. When R4 is lower
        /// it continues in static_2_027F1F54; otherwise it runs the same steps as
        /// static_2_027F1F7C. R6 and R8–R11 must already hold the caller's values, and the ten
        /// words at R13 must be a saved R3–R11,R14 frame.
        /// </summary>
        public static void FUN_027F1F70(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027F1F70);
            // Bit 0 only marks Thumb state, so it is cleared here; the final check compares the
            // popped R14 with this value to tell a plain return from an indirect jump.
            uint returnAddress = ctx.R14 & ~1u;
            NTRModern.ARM7.Scheduler.Cycles += 14;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027F1F70);
            // Cycles are charged up front; once the total reaches NextEvent, HandleEvents runs
            // before this block touches memory.
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027F1F70);
            }
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R6 + 0xa0);
            {
                uint left = ctx.R4;
                uint right = ctx.R0;
                uint result = left - right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                // C means no unsigned borrow. For example, R4 = 5 and R0 = 7 give C false and the
                // branch to L_027F1F54, while R4 = 7 and R0 = 7 give C and Z both true.
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
            }
            if (!ctx.C)
            {
                goto L_027F1F54;
            }
            // These 104 cycles match the figure static_2_027F1F7C charges at its entry for the
            // same steps.
            NTRModern.ARM7.Scheduler.Cycles += 104;
            // Two loads follow a pointer: the word at 0x027f1fc0 gives an address, and the word
            // stored there is the base whose halfword at +0x694 is tested.
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027f1fc0);
            ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0);
            ctx.R0 += 0x600;
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 0x94);
            {
                // Only bit 2 matters, and Z is set when it is clear. None of the guarded steps
                // below changes Z, so they all run together or are all skipped.
                uint rd = ctx.R0 & 4u;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0u;
            }
            if (!ctx.Z)
            {
                ctx.R0 = ctx.R9 + 0x3;
            }
            if (!ctx.Z)
            {
                // Clearing the low two bits of R9+3 rounds up to a multiple of four: R9 = 0x1005
                // gives 0x1008, and R9 = 0x1008 stays 0x1008.
                ctx.R2 = ctx.R0 & ~3u;
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R1 = LibRecomp.ARM7.Loads.Word(0x027f1fd0);
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027f1fd4);
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 14;
                // Only the low 16 bits of each literal word are kept; they land as two consecutive
                // halfwords at the aligned address.
                NTRModern.ARM7.Memory.Write16(ctx.R2, (ushort)ctx.R1);
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 14;
                NTRModern.ARM7.Memory.Write16(ctx.R2 + 0x2, (ushort)ctx.R0);
            }
            // The halfword later stored at R8+0x0a is R9+0x1c−R10. For example, R9 = 0x100 and R10
            // = 0x20 give 0xfc; a negative difference wraps when truncated to 16 bits.
            ctx.R0 = ctx.R9 + 0x1c;
            // These stores use R6 and R8, so they must stay ahead of the pop below, which
            // overwrites both registers.
            NTRModern.ARM7.Memory.Write16(ctx.R6 + 0xa4, (ushort)ctx.R11);
            ctx.R0 -= ctx.R10;
            NTRModern.ARM7.Memory.Write16(ctx.R8 + 0x0a, (ushort)ctx.R0);
            {
                // Pops R3–R11 and R14 from ten consecutive words at R13 and raises R13 by 0x28.
                // The cycle total is reduced by what CPUTiming.SequentialSaving reports for ten
                // sequential accesses.
                uint loadAddress = ctx.R13;
                uint address = loadAddress;
                ctx.R3 = NTRModern.ARM7.Memory.Read32(address);
                address += 4;
                ctx.R4 = NTRModern.ARM7.Memory.Read32(address);
                address += 4;
                ctx.R5 = NTRModern.ARM7.Memory.Read32(address);
                address += 4;
                ctx.R6 = NTRModern.ARM7.Memory.Read32(address);
                address += 4;
                ctx.R7 = NTRModern.ARM7.Memory.Read32(address);
                address += 4;
                ctx.R8 = NTRModern.ARM7.Memory.Read32(address);
                address += 4;
                ctx.R9 = NTRModern.ARM7.Memory.Read32(address);
                address += 4;
                ctx.R10 = NTRModern.ARM7.Memory.Read32(address);
                address += 4;
                ctx.R11 = NTRModern.ARM7.Memory.Read32(address);
                address += 4;
                ctx.R14 = NTRModern.ARM7.Memory.Read32(address);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(loadAddress, 10);
                ctx.R13 = loadAddress + 0x28;
            }
            {
                // The popped R14 is the jump target; its bit 0 tells JumpCycles whether the target
                // is Thumb code.
                uint target = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                // A target equal to the entry return address skips all dispatch and falls through
                // to the normal return.
                if ((target & ~1u) != returnAddress)
                {
                    switch (target & ~1u)
                    {
                    }
                    // The unsigned subtraction is a one-step range check. Targets below 0x027f1f72
                    // wrap to huge values and fail, so only addresses from 0x027f1f72 up to but
                    // not including 0x027f1fc0 raise JumpError.
                    if ((target & ~1u) - 0x027f1f72 < 0x4e)
                    {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_027F1F70", 0x027f1fbc, target);
                    }
                    else
                    {
                        // Any other target is run through IndirectJump, and TailJump then settles
                        // control using the R14 captured just before that jump and the entry
                        // return address.
                        uint targetReturnAddress = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, targetReturnAddress, returnAddress);
                    }
                }
            }
            // Copies bit 0 of R14 into CPSR bit 5, the ARM Thumb state bit, while keeping every
            // other CPSR bit in the value written.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        L_027F1F54:
            NTRModern.ARM7.Scheduler.Cycles += 22;
            {
                // On the lower-R4 path this method pops nothing itself; control passes to
                // static_2_027F1F54, and TailJump resolves the return afterwards.
                uint targetReturnAddress = ctx.R14;
                Funcs.static_2_027F1F54(ctx);
                LibRecomp.ARM7.Recomp.TailJump(ctx, targetReturnAddress, returnAddress);
            }
            return;
        }

        /// <summary>
        /// Entry at 0x027F1F7C for the steps FUN_027F1F70 runs after its compare: the optional
        /// aligned halfword pair gated by bit 2, the stores to R6+0xa4 and R8+0x0a, the ten-word
        /// pop and the return dispatch. The same register and stack preconditions apply.
        /// </summary>
        public static void static_2_027F1F7C(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027F1F7C);
            uint returnAddress = ctx.R14 & ~1u;
            NTRModern.ARM7.Scheduler.Cycles += 104;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027F1F7C);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027F1F7C);
            }
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027f1fc0);
            ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0);
            ctx.R0 += 0x600;
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 0x94);
            {
                // Bit 2 alone decides whether all six guarded steps below run, since none of them
                // alters Z.
                uint rd = ctx.R0 & 4u;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0u;
            }
            if (!ctx.Z)
            {
                ctx.R0 = ctx.R9 + 0x3;
            }
            if (!ctx.Z)
            {
                // Same rounding as in FUN_027F1F70: R9 = 0x1005 gives the store address 0x1008.
                ctx.R2 = ctx.R0 & ~3u;
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R1 = LibRecomp.ARM7.Loads.Word(0x027f1fd0);
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027f1fd4);
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 14;
                NTRModern.ARM7.Memory.Write16(ctx.R2, (ushort)ctx.R1);
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 14;
                NTRModern.ARM7.Memory.Write16(ctx.R2 + 0x2, (ushort)ctx.R0);
            }
            // R8+0x0a receives (R9+0x1c−R10) truncated to 16 bits.
            ctx.R0 = ctx.R9 + 0x1c;
            NTRModern.ARM7.Memory.Write16(ctx.R6 + 0xa4, (ushort)ctx.R11);
            ctx.R0 -= ctx.R10;
            NTRModern.ARM7.Memory.Write16(ctx.R8 + 0x0a, (ushort)ctx.R0);
            {
                // Reads the caller's saved R3–R11 and R14 in ascending address order, then
                // releases the 0x28 bytes.
                uint loadAddress = ctx.R13;
                uint address = loadAddress;
                ctx.R3 = NTRModern.ARM7.Memory.Read32(address);
                address += 4;
                ctx.R4 = NTRModern.ARM7.Memory.Read32(address);
                address += 4;
                ctx.R5 = NTRModern.ARM7.Memory.Read32(address);
                address += 4;
                ctx.R6 = NTRModern.ARM7.Memory.Read32(address);
                address += 4;
                ctx.R7 = NTRModern.ARM7.Memory.Read32(address);
                address += 4;
                ctx.R8 = NTRModern.ARM7.Memory.Read32(address);
                address += 4;
                ctx.R9 = NTRModern.ARM7.Memory.Read32(address);
                address += 4;
                ctx.R10 = NTRModern.ARM7.Memory.Read32(address);
                address += 4;
                ctx.R11 = NTRModern.ARM7.Memory.Read32(address);
                address += 4;
                ctx.R14 = NTRModern.ARM7.Memory.Read32(address);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(loadAddress, 10);
                ctx.R13 = loadAddress + 0x28;
            }
            {
                uint target = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) != returnAddress)
                {
                    switch (target & ~1u)
                    {
                    }
                    // The JumpError range here runs from 0x027f1f7e up to but not including
                    // 0x027f1fc0, so it is narrower than FUN_027F1F70's.
                    if ((target & ~1u) - 0x027f1f7e < 0x42)
                    {
                        throw LibRecomp.ARM7.Recomp.JumpError("static_2_027F1F7C", 0x027f1fbc, target);
                    }
                    else
                    {
                        uint targetReturnAddress = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, targetReturnAddress, returnAddress);
                    }
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Let P be the word that the word at 0x027f20b8 points to; R5 = P+0x344 is the base for
        /// several halfword fields. The method builds an address R6 and calls FUN_027EB7C4 and
        /// FUN_027EB86C with offsets from R6 chosen by the fields at R5+0xa0 and R5+0xa2. It then
        /// writes a derived halfword, may write an aligned halfword pair, clears R5+0xa4 and
        /// returns.
        /// </summary>
        public static void FUN_027F1FD8(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027F1FD8);
            uint returnAddress = ctx.R14 & ~1u;
            // A pending resume jumps to its label and skips the push, so R4–R6 and R13 must
            // already hold the values they had at that point. Two of the listed addresses lead to
            // branch labels rather than return points.
            if (LibRecomp.ARM7.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F2024))
                {
                    goto resume_027F2024;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F2038))
                {
                    goto resume_027F2038;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F203c))
                {
                    goto L_027F203C;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F2044))
                {
                    goto resume_027F2044;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F2078))
                {
                    goto resume_027F2078;
                }
            }
            NTRModern.ARM7.Scheduler.Cycles += 68;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027F1FD8);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027F1FD8);
            }
            {
                // Stores R4, R5, R6 and R14 in the four words below R13 in ascending order, then
                // lowers R13 by 0x10; the pop at the end reads them back in the same order.
                uint saveAddress = ctx.R13;
                uint address = saveAddress - 0x10;
                NTRModern.ARM7.Memory.Write32(address, ctx.R4);
                address += 4;
                NTRModern.ARM7.Memory.Write32(address, ctx.R5);
                address += 4;
                NTRModern.ARM7.Memory.Write32(address, ctx.R6);
                address += 4;
                NTRModern.ARM7.Memory.Write32(address, ctx.R14);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(saveAddress - 0x10, 4);
                ctx.R13 = saveAddress - 0x10;
            }
            ctx.R4 = LibRecomp.ARM7.Loads.Word(0x027f20b8);
            // R4 keeps the address loaded from 0x027f20b8; a later step reads the halfword 4 bytes
            // below it.
            ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R4);
            ctx.R5 = ctx.R0 + 0x344;
            ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 0x4ac);
            ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 0xa0);
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 0x96);
            ctx.R1 = ctx.R1 + 0x24;
            {
                uint left = ctx.R2;
                uint right = 0u;
                uint result = left - right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
            }
            // R6 = (word at P+0x4ac) + 0x24 + halfword at R5+0x96; for example, 0x1000 + 0x24 +
            // 0x10 = 0x1034. Later calls pass R6+1, R6+9, R6+0xa and R6+0xd.
            ctx.R6 = ctx.R1 + ctx.R0;
            // A zero count at R5+0xa0 skips both FUN_027EB7C4 calls and the first FUN_027EB86C
            // call, going straight to the join point.
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto L_027F2044;
            }
            NTRModern.ARM7.Scheduler.Cycles += 24;
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 0xa2);
            // R1 is loaded before the bit test, so both FUN_027EB7C4 paths receive the word at
            // R5+0x9c as their second argument.
            ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R5 + 0x9c);
            {
                uint rd = ctx.R0 & 1u;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0u;
            }
            // Bit 0 of R5+0xa2 picks the arguments. Clear goes to L_027F203C with R0 = R6+0xa and
            // R2 = count+1; set uses R0 = R6+9 and R2 = count+2. A count of 3 gives R2 = 4 or 5.
            ctx.R0 = ctx.R6 + 0xa;
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto L_027F203C;
            }
            NTRModern.ARM7.Scheduler.Cycles += 12;
            ctx.R0 -= 0x1;
            ctx.R2 = ctx.R2 + 0x2;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            {
                ctx.R14 = 0x027f2024;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027f2024);
                Funcs.FUN_027EB7C4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
            }
            // After the call, if an unwind is running and TryResumeAt rejects this return address,
            // the method returns at once without popping its frame.
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027f2024)) return;
        resume_027F2024:
            NTRModern.ARM7.Scheduler.Cycles += 22;
            // This relies on R4 surviving FUN_027EB7C4, as ARM's calling convention keeps R4–R11
            // across calls.
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 - 0x4);
            ctx.R0 = ctx.R6 + 0x9;
            // The halfword is zero-extended, so the arithmetic shift brings in zeros and the mask
            // keeps bits 8–15; 0x1234 gives 0x12.
            ctx.R1 = (uint)((int)ctx.R1 >> 8);
            ctx.R1 = ctx.R1 & 0xff;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            {
                ctx.R14 = 0x027f2038;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027f2038);
                Funcs.FUN_027EB86C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
            }
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027f2038)) return;
        resume_027F2038:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            goto L_027F2044;
        L_027F203C:
            NTRModern.ARM7.Scheduler.Cycles += 8;
            ctx.R2 = ctx.R2 + 0x1;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            {
                ctx.R14 = 0x027f2044;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027f2044);
                Funcs.FUN_027EB7C4(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
            }
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027f2044)) return;
        // Every path joins here. R4 and P are re-read, so this block does not depend on what the
        // calls left in R0–R3.
        resume_027F2044:
        L_027F2044:
            NTRModern.ARM7.Scheduler.Cycles += 78;
            ctx.R4 = LibRecomp.ARM7.Loads.Word(0x027f20b8);
            ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 0x96);
            ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R4);
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 0xa0);
            ctx.R2 = ctx.R2 + 0x26;
            ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 0x4ac);
            // The halfword written to (word at P+0x4ac)+0xa is field96 + 0x26 + count; for
            // example, 0x10 + 0x26 + 3 = 0x39, truncated to 16 bits.
            ctx.R1 = ctx.R2 + ctx.R1;
            NTRModern.ARM7.Memory.Write16(ctx.R0 + 0xa, (ushort)ctx.R1);
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 0xa0);
            ctx.R0 = ctx.R6 + 0x1;
            ctx.R1 = ctx.R1 + 0x8;
            // Count plus 8 is masked to a byte, so a count of 0xfa passes 0x02.
            ctx.R1 = ctx.R1 & 0xff;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            {
                ctx.R14 = 0x027f2078;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027f2078);
                Funcs.FUN_027EB86C(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
            }
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027f2078)) return;
        resume_027F2078:
            NTRModern.ARM7.Scheduler.Cycles += 84;
            ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R4);
            ctx.R0 = ctx.R0 + 0x600;
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 0x94);
            {
                // Bit 2 of the halfword at P+0x694 gates the eight steps below; none of them
                // changes Z, so they run together or not at all.
                uint rd = ctx.R0 & 4u;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0u;
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 0xa0);
            }
            if (!ctx.Z)
            {
                ctx.R1 = ctx.R6 + 0xd;
            }
            if (!ctx.Z)
            {
                ctx.R0 = ctx.R1 + ctx.R0;
            }
            if (!ctx.Z)
            {
                // The store address is R6+0xd+count with its low two bits cleared. For example,
                // 0x1034+0xd+3 = 0x1044 stays 0x1044, and with count 4 the sum 0x1045 also becomes
                // 0x1044.
                ctx.R2 = ctx.R0 & ~3u;
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R1 = LibRecomp.ARM7.Loads.Word(0x027f20bc);
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027f20c0);
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 14;
                NTRModern.ARM7.Memory.Write16(ctx.R2, (ushort)ctx.R1);
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 14;
                NTRModern.ARM7.Memory.Write16(ctx.R2 + 0x2, (ushort)ctx.R0);
            }
            ctx.R0 = 0x0;
            // The field at R5+0xa4 is cleared on every path before the frame is popped.
            NTRModern.ARM7.Memory.Write16(ctx.R5 + 0xa4, (ushort)ctx.R0);
            {
                // Restores R4, R5, R6 and R14 from the frame pushed at entry and raises R13 by
                // 0x10.
                uint loadAddress = ctx.R13;
                uint address = loadAddress;
                ctx.R4 = NTRModern.ARM7.Memory.Read32(address);
                address += 4;
                ctx.R5 = NTRModern.ARM7.Memory.Read32(address);
                address += 4;
                ctx.R6 = NTRModern.ARM7.Memory.Read32(address);
                address += 4;
                ctx.R14 = NTRModern.ARM7.Memory.Read32(address);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(loadAddress, 4);
                ctx.R13 = loadAddress + 0x10;
            }
            {
                uint target = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) != returnAddress)
                {
                    // A popped target equal to one of this method's branch labels continues at
                    // that label instead of leaving the method.
                    switch (target & ~1u)
                    {
                        case 0x027f203c:
                            goto L_027F203C;
                        case 0x027f2044:
                            goto L_027F2044;
                    }
                    // JumpError covers targets from 0x027f1fda up to but not including 0x027f20b8
                    // that matched no label.
                    if ((target & ~1u) - 0x027f1fda < 0xde)
                    {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_027F1FD8", 0x027f20b4, target);
                    }
                    else
                    {
                        uint targetReturnAddress = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, targetReturnAddress, returnAddress);
                    }
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Returns 1 in R0 when the halfword at P+0x1a8 is below 0x18 minus the halfword at P+0x53c
        /// (compared as signed 32-bit values), else 0. P is the word that the word at 0x027f20f0
        /// points to. The method uses no stack frame.
        /// </summary>
        public static void FUN_027F20C4(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027F20C4);
            uint returnAddress = ctx.R14 & ~1u;
            NTRModern.ARM7.Scheduler.Cycles += 52;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027F20C4);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027F20C4);
            }
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027f20f0);
            ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0);
            ctx.R1 = ctx.R0 + 0x500;
            ctx.R0 = ctx.R0 + 0x100;
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R1 + 0x3c);
            ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 0xa8);
            // 0x18−R1 wraps for R1 above 0x18; R1 = 0x20 gives −8 when read as signed.
            ctx.R0 = 0x18 - ctx.R1;
            {
                uint left = ctx.R2;
                uint right = ctx.R0;
                uint result = left - right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
            }
            // N != V is ARM's signed less-than. With R1 = 4 the limit is 0x14, so R2 = 0x10 gives
            // 1 and R2 = 0x14 gives 0. With a negative limit the non-negative halfword is never
            // lower, so the result is 0; exactly one of these two assignments runs.
            if (ctx.N != ctx.V)
            {
                ctx.R0 = 0x1;
            }
            if (ctx.N == ctx.V)
            {
                ctx.R0 = 0x0;
            }
            {
                uint target = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) != returnAddress)
                {
                    switch (target & ~1u)
                    {
                    }
                    // JumpError covers targets from 0x027f20c6 up to but not including 0x027f20f0.
                    if ((target & ~1u) - 0x027f20c6 < 0x2a)
                    {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_027F20C4", 0x027f20ec, target);
                    }
                    else
                    {
                        uint targetReturnAddress = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, targetReturnAddress, returnAddress);
                    }
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Takes arguments in R0 and R1 and calls FUN_037F87C8 with P+0x188 and 0x36, where P is
        /// the word that the word at 0x027f2168 points to. A zero result leads to FUN_027EBBB8 with
        /// 2 and a return of 0. Otherwise it calls FUN_027F29E8 on result+0x10 with the first
        /// argument, fills fields of the result and returns result+0x10.
        /// </summary>
        public static void FUN_027F20F4(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027F20F4);
            uint returnAddress = ctx.R14 & ~1u;
            // As in FUN_027F1FD8, a pending resume skips the push, and two addresses lead to
            // branch labels rather than return points.
            if (LibRecomp.ARM7.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F2114))
                {
                    goto resume_027F2114;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F2124))
                {
                    goto resume_027F2124;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F212c))
                {
                    goto L_027F212C;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F2140))
                {
                    goto resume_027F2140;
                }
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027F2160))
                {
                    goto L_027F2160;
                }
            }
            NTRModern.ARM7.Scheduler.Cycles += 50;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027F20F4);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
            {
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027F20F4);
            }
            {
                uint saveAddress = ctx.R13;
                uint address = saveAddress - 0x10;
                NTRModern.ARM7.Memory.Write32(address, ctx.R4);
                address += 4;
                NTRModern.ARM7.Memory.Write32(address, ctx.R5);
                address += 4;
                NTRModern.ARM7.Memory.Write32(address, ctx.R6);
                address += 4;
                NTRModern.ARM7.Memory.Write32(address, ctx.R14);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(saveAddress - 0x10, 4);
                ctx.R13 = saveAddress - 0x10;
            }
            ctx.R2 = LibRecomp.ARM7.Loads.Word(0x027f2168);
            // The incoming R1 and R0 are kept in R5 and R6 so they survive the calls below; the
            // caller's R4–R6 are already on the stack.
            ctx.R5 = ctx.R1;
            ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R2);
            ctx.R6 = ctx.R0;
            ctx.R0 = ctx.R1 + 0x188;
            ctx.R1 = 0x36;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            {
                ctx.R14 = 0x027f2114;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027f2114);
                Funcs.FUN_037F87C8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
            }
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027f2114)) return;
        resume_027F2114:
            NTRModern.ARM7.Scheduler.Cycles += 8;
            {
                // R4 takes the call's result and Z records whether it was zero; R4 is relied on to
                // survive the later calls.
                uint rd = ctx.R0;
                ctx.N = (int)rd < 0;
                ctx.Z = rd == 0u;
                ctx.R4 = rd;
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto L_027F212C;
            }
            NTRModern.ARM7.Scheduler.Cycles += 8;
            ctx.R0 = 0x2;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            {
                ctx.R14 = 0x027f2124;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027f2124);
                Funcs.FUN_027EBBB8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
            }
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027f2124)) return;
        resume_027F2124:
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // R4 is zero on this path, so the method returns 0 after FUN_027EBBB8.
            ctx.R0 = ctx.R4;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            goto L_027F2160;
        L_027F212C:
            NTRModern.ARM7.Scheduler.Cycles += 36;
            ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027f216c);
            ctx.R1 = ctx.R6;
            // Only the low 16 bits of the literal word at 0x027f216c are stored at R4+0xc.
            NTRModern.ARM7.Memory.Write16(ctx.R4 + 0xc, (ushort)ctx.R0);
            ctx.R0 = ctx.R4 + 0x10;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            {
                ctx.R14 = 0x027f2140;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x027f2140);
                Funcs.FUN_027F29E8(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
            }
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027f2140)) return;
        resume_027F2140:
            NTRModern.ARM7.Scheduler.Cycles += 88;
            // The second argument, saved in R5, is stored as a halfword at R4+0x3c.
            NTRModern.ARM7.Memory.Write16(ctx.R4 + 0x3c, (ushort)ctx.R5);
            ctx.R0 = 0x2;
            NTRModern.ARM7.Memory.Write16(ctx.R4 + 0x16, (ushort)ctx.R0);
            // 2 + 0x1c gives 0x1e, the value stored at R4+0x22.
            ctx.R0 = ctx.R0 + 0x1c;
            NTRModern.ARM7.Memory.Write16(ctx.R4 + 0x22, (ushort)ctx.R0);
            ctx.R0 = 0xa0;
            NTRModern.ARM7.Memory.Write16(ctx.R4 + 0x24, (ushort)ctx.R0);
            // R4+0x10 becomes the return value, the same address passed to FUN_027F29E8.
            ctx.R0 = ctx.R4 + 0x10;
        // Both result paths meet here, so R0 holds either 0 or R4+0x10 when the frame is popped.
        L_027F2160:
            NTRModern.ARM7.Scheduler.Cycles += 10;
            {
                uint loadAddress = ctx.R13;
                uint address = loadAddress;
                ctx.R4 = NTRModern.ARM7.Memory.Read32(address);
                address += 4;
                ctx.R5 = NTRModern.ARM7.Memory.Read32(address);
                address += 4;
                ctx.R6 = NTRModern.ARM7.Memory.Read32(address);
                address += 4;
                ctx.R14 = NTRModern.ARM7.Memory.Read32(address);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(loadAddress, 4);
                ctx.R13 = loadAddress + 0x10;
            }
            {
                uint target = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) != returnAddress)
                {
                    switch (target & ~1u)
                    {
                        case 0x027f212c:
                            goto L_027F212C;
                        case 0x027f2160:
                            goto L_027F2160;
                    }
                    // JumpError covers targets from 0x027f20f6 up to but not including 0x027f2168
                    // that matched neither label.
                    if ((target & ~1u) - 0x027f20f6 < 0x72)
                    {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_027F20F4", 0x027f2164, target);
                    }
                    else
                    {
                        uint targetReturnAddress = ctx.R14;
                        LibRecomp.ARM7.Recomp.IndirectJump(ctx, target);
                        LibRecomp.ARM7.Recomp.TailJump(ctx, targetReturnAddress, returnAddress);
                    }
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        }
    }
}
