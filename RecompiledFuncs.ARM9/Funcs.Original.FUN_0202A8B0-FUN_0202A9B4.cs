/*
 * Emulates five ARM Thumb routines on a RecompContext's registers and flags, on emulated memory
 * through Loads and Memory, and on the Scheduler's cycle count. FUN_0202A8D0 sets bit 31 of the
 * word at R0+12 and sets bit 30 from R1. FUN_0202A8B0 returns 0 while that bit 31 is set, and
 * otherwise compares the word's low 30 bits with R1. FUN_0202A8FC passes its arguments, one of
 * them on the stack, to FUN_0202A90C; that method rounds a size up to 16, calls FUN_0202A770 and,
 * on a nonzero result, fills fields at that address and updates a table entry. FUN_0202A9B4 wraps
 * FUN_02029EF0 and returns its own entry R0. Every method charges cycles per block, runs due
 * events on entry, can restart at a branch target when a resume is pending, and returns through
 * R14 or a popped address, taking the CPSR Thumb bit from that address's bit 0.
 */
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Classifies the word at R0+12 against R1 and returns the result in R0. It returns 0 when
        /// bit 31 of the word is set or its low 30 bits are below R1, 1 when they equal R1, and 2
        /// when they exceed it, all compared unsigned. Example: word 0x00000005 with R1 = 3 returns
        /// 2, while 0x80000005 returns 0 whatever R1 holds.
        /// </summary>
        public static void FUN_0202A8B0(LibRecomp.RecompContext ctx)
        {
            NoteEntry(0x0202A8B0);
            // Caller's return address with the Thumb bit cleared; every exit compares R14 against
            // it to choose between a plain return and a jump elsewhere.
            var _returnTarget = ctx.R14 & ~1u;
            // A pending resume for one of this method's branch targets skips the entry block and
            // continues at that label, so each label below needs a matching check here.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0202A8BE))
                    goto resume_0x0202A8BE;
                if (TakePendingResume(0x0202A8C2))
                    goto resume_0x0202A8C2;
                if (TakePendingResume(0x0202A8CA))
                    goto resume_0x0202A8CA;
            }
            // Charges the entry block's fetch cycles and lets scheduler events that are already
            // due run before any register is touched.
            Scheduler.Cycles += FetchCycles(0x0202A8A0u, 3, true);
            NoteBlock(ctx, 0x0202A8B0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x0202A8B0);
            ctx.R0 = Loads.Word(ctx.R0 + 0x0000000Cu);
            {
                // A logical shift right by 31 leaves only bit 31 in R2 and sets Z when that bit is
                // clear; C takes bit 30, the last bit shifted out.
                var shifted = ctx.R0 >> 31;
                ctx.Z = shifted == 0u;
                ctx.C = (ctx.R0 & 0x40000000u) != 0;
                ctx.R2 = shifted;
            }
            // Bit 31 set: the comparison is skipped and the method returns 0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0202A8BE, true);
                goto resume_0x0202A8BE;
            }
            Scheduler.Cycles += FetchCycles(0x0202A8A0u, 4, true);
            {
                // Shifting left and then right by 2 clears bits 31 and 30, so only the low 30 bits
                // are compared with R1.
                ctx.R0 = ctx.R0 << 2;
            }
            {
                ctx.R0 = ctx.R0 >> 2;
            }
            {
                // Only C and V are updated here; C set means the masked value is at least R1,
                // unsigned.
                var lhs = ctx.R0;
                var rhs = ctx.R1;
                var diff = lhs - rhs;
                ctx.C = lhs >= rhs;
                ctx.V = (((lhs ^ rhs) & (lhs ^ diff)) >> 31) != 0;
            }
            if (ctx.C)
            {
                Scheduler.Cycles += JumpCycles(0x0202A8C2, true);
                goto resume_0x0202A8C2;
            }
        // Result-0 path, reached both when bit 31 was set and when the masked value is below R1.
        resume_0x0202A8BE:
            Scheduler.Cycles += FetchCycles(0x0202A8A0u, 1, true) + FetchCycles(0x0202A8C0u, 1, true);
            ctx.R0 = 0u;
            ctx.N = unchecked((int)ctx.R0) < 0;
            ctx.Z = ctx.R0 == 0u;
            // Charges the branch back through R14; R14's bit 0 selects the Thumb cost.
            Scheduler.Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);

            // If R14 no longer equals the entry return target, an address of one of this method's
            // labels continues there. Any other address inside the method's span raises JumpError,
            // and anything outside it goes through IndirectJump and then TailJump.
            if ((ctx.R14 & ~1u) != _returnTarget)
            {
                switch (ctx.R14 & ~1u)
                {
                    case 0x0202A8BE: goto resume_0x0202A8BE;
                    case 0x0202A8C2: goto resume_0x0202A8C2;
                    case 0x0202A8CA: goto resume_0x0202A8CA;
                }

                if ((ctx.R14 & ~1u) is >= 0x0202A8B2u and <= 0x0202A8CDu)
                {
                    throw JumpError(nameof(FUN_0202A8B0), 0x0202A8C0, ctx.R14);
                }

                var r14 = ctx.R14;
                IndirectJump(ctx, ctx.R14);
                TailJump(ctx, r14, _returnTarget);
            }

            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        resume_0x0202A8C2:
            Scheduler.Cycles += FetchCycles(0x0202A8C0u, 2, true);
            {
                // Recompares the same operands: equal (Z set) returns 1, otherwise the value is
                // above R1 and the code goes on to return 2.
                var lhs = ctx.R0;
                var rhs = ctx.R1;
                var diff = lhs - rhs;
                ctx.Z = (diff == 0);
                ctx.C = lhs >= rhs;
                ctx.V = (((lhs ^ rhs) & (lhs ^ diff)) >> 31) != 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0202A8CA, true);
                goto resume_0x0202A8CA;
            }
            {
                Scheduler.Cycles += FetchCycles(0x0202A8C0u, 2, true);
                ctx.R0 = 1;
                ctx.N = unchecked((int)ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0u;
            }
            Scheduler.Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);

            if ((ctx.R14 & ~1u) != _returnTarget)
            {
                switch (ctx.R14 & ~1u)
                {
                    case 0x0202A8BE: goto resume_0x0202A8BE;
                    case 0x0202A8C2: goto resume_0x0202A8C2;
                    case 0x0202A8CA: goto resume_0x0202A8CA;
                }

                if ((ctx.R14 & ~1u) is >= 0x0202A8B2u and <= 0x0202A8CDu)
                {
                    throw JumpError(nameof(FUN_0202A8B0), 0x0202A8C8, ctx.R14);
                }

                var r14 = ctx.R14;
                IndirectJump(ctx, ctx.R14);
                TailJump(ctx, r14, _returnTarget);
            }

            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
        resume_0x0202A8CA:
            while (true)
            {
                Scheduler.Cycles += FetchCycles(0x0202A8C0u, 2, true);
                ctx.R0 = 2;
                ctx.N = unchecked((int)ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0u;
                Scheduler.Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);

                if ((ctx.R14 & ~1u) != _returnTarget)
                {
                    if ((ctx.R14 & ~1u) == 0x0202A8BE)
                    {
                        goto resume_0x0202A8BE;
                    }

                    if ((ctx.R14 & ~1u) == 0x0202A8C2)
                    {
                        goto resume_0x0202A8C2;
                    }

                    if ((ctx.R14 & ~1u) == 0x0202A8CA)
                    {
                        continue;
                    }

                    if ((ctx.R14 & ~1u) is >= 0x0202A8B2u and <= 0x0202A8CDu)
                    {
                        throw JumpError(nameof(FUN_0202A8B0), 0x0202A8CC, ctx.R14);
                    }

                    var r14 = ctx.R14;
                    IndirectJump(ctx, ctx.R14);
                    TailJump(ctx, r14, _returnTarget);
                }

                break;
            }

            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Sets bit 31 of the word at R0+12, then sets bit 30 if R1 is nonzero or clears it if R1
        /// is zero, leaving every other bit as it was. R0 is unchanged and R1 ends up holding the
        /// stored word. Example: word 0x00000010 with R1 = 5 becomes 0x80000010 and then
        /// 0xC0000010. A later FUN_0202A8B0 on the same R0 therefore returns 0.
        /// </summary>
        public static void FUN_0202A8D0(LibRecomp.RecompContext ctx)
        {
            NoteEntry(0x0202A8D0);
            var _returnTarget = ctx.R14 & ~1u;
            // A pending resume at 0x0202A8E4 skips the first store, so R3 must already hold the 0
            // or 1 chosen here earlier.
            if (!HasPendingResume || !TakePendingResume(0x0202A8E4))
            {
                Scheduler.Cycles += FetchCycles(0x0202A8C0u, 8, true) + FetchCycles(0x0202A8E0u, 1, true);
                NoteBlock(ctx, 0x0202A8D0);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x0202A8D0);
                ctx.R3 = Loads.Word(ctx.R0 + 0x0000000Cu);
                Scheduler.Cycles += ReadWordCycles(0x0202A8F4);
                {
                    // Masking with 0x7FFFFFFF and then OR-ing R2 + 1, which is 0x80000000, forces
                    // bit 31 on whatever its previous value.
                    ctx.R2 = 0x7FFFFFFF;
                    ctx.R3 = ctx.R3 & ctx.R2;
                    ctx.R2 = ctx.R2 + 1u;
                    ctx.R2 = ctx.R2 | ctx.R3;
                }
                // R3 defaults to 1 and is cleared below only when R1 is zero; its bit 0 becomes
                // bit 30 of the word.
                ctx.R3 = 1;
                {
                    Memory.Write32(ctx.R0 + 12, ctx.R2);
                }
                {
                    var value = ctx.R1;
                    var diff = value - 0u;
                    ctx.Z = (diff == 0);
                    ctx.V = (((value ^ 0u) & (value ^ diff)) >> 31) != 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x0202A8E4, true);
                    goto resume_0x0202A8E4;
                }
                {
                    Scheduler.Cycles += FetchCycles(0x0202A8E0u, 1, true);
                    ctx.R3 = 0u;
                }
            }
        resume_0x0202A8E4:
            while (true)
            {
                Scheduler.Cycles += FetchCycles(0x0202A8E0u, 8, true);
                // The word is reloaded from memory rather than reused from R2, so this step builds
                // on the value with bit 31 already set.
                ctx.R2 = Loads.Word(ctx.R0 + 12);
                Scheduler.Cycles += ReadWordCycles(0x0202A8F8);
                {
                    // 0xBFFFFFFF clears bit 30 so the new value of that bit can be OR-ed in.
                    ctx.R1 = 0xBFFFFFFF;
                    ctx.R2 = ctx.R2 & ctx.R1;
                }
                {
                    // R3 << 31 and then >> 1 moves R3's bit 0 to bit 30 (1 gives 0x40000000, 0
                    // gives 0). C is always cleared because the shifted value's bit 0 is zero.
                    ctx.R1 = ctx.R3 << 31;
                    var shifted = ctx.R1 >> 1;
                    ctx.C = (ctx.R1 & 1u) != 0;
                    ctx.R1 = shifted;
                }
                {
                    ctx.R1 = ctx.R1 | ctx.R2;
                    ctx.N = unchecked((int)ctx.R1) < 0;
                    ctx.Z = ctx.R1 == 0u;
                }
                {
                    Memory.Write32(ctx.R0 + 12, ctx.R1);
                }
                Scheduler.Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);

                if ((ctx.R14 & ~1u) != _returnTarget)
                {
                    if ((ctx.R14 & ~1u) == 0x0202A8E4)
                    {
                        continue;
                    }

                    // The span checked runs to 0x0202A8FB, which covers this method's literal
                    // words as well as its code.
                    if ((ctx.R14 & ~1u) is >= 0x0202A8D2u and <= 0x0202A8FBu)
                    {
                        throw JumpError(nameof(FUN_0202A8D0), 0x0202A8F2, ctx.R14);
                    }

                    var r14 = ctx.R14;
                    IndirectJump(ctx, ctx.R14);
                    TailJump(ctx, r14, _returnTarget);
                }

                break;
            }

            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Calls FUN_0202A90C with R0 kept, R1 and R2 zeroed, R3 set to the entry R1, and the entry
        /// R2 in the stack word at SP, then returns that call's R0. The pushed R3 slot is
        /// overwritten with R2 before the call, so the closing pop loads that slot into R3 rather
        /// than the entry R3.
        /// </summary>
        public static void FUN_0202A8FC(LibRecomp.RecompContext ctx)
        {
            NoteEntry(0x0202A8FC);
            var _returnTarget = ctx.R14 & ~1u;
            if (!HasPendingResume || !TakePendingResume(0x0202A90A))
            {
                Scheduler.Cycles += FetchCycles(0x0202A8E0u, 2, true) + FetchCycles(0x0202A900u, 5, true);
                NoteBlock(ctx, 0x0202A8FC);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x0202A8FC);
                {
                    // Pushes R3 and R14 below SP, lowest address first, and moves SP down 8 bytes.
                    var frame = ctx.R13 - 0x00000008u;
                    Memory.Write32(frame, ctx.R3);
                    Memory.Write32(frame + 4, ctx.R14);
                    Scheduler.Cycles -= SequentialSaving(frame, 2, true);
                    ctx.R13 = frame;
                }
                {
                    // Adding 0 copies R1 into R3 and clears C and V, as a flag-setting move would.
                    var lhs = ctx.R1;
                    var sum = lhs + 0u;
                    ctx.C = sum < lhs;
                    ctx.V = (((lhs ^ sum) & (0u ^ sum)) >> 31) != 0;
                    ctx.R3 = sum;
                }
                {
                    // FUN_0202A90C reads this word at SP+16 after pushing its own 16-byte frame,
                    // so R2 reaches it as a stack argument.
                    Memory.Write32(ctx.R13, ctx.R2);
                }
                ctx.R1 = 0u;
                {
                    ctx.R2 = 0u;
                    ctx.N = unchecked((int)ctx.R2) < 0;
                    ctx.Z = ctx.R2 == 0u;
                }
                Scheduler.Cycles += JumpCycles(0x0202A90C, true);
                // 0x0202A90B is the resume address 0x0202A90A with the Thumb bit set; the
                // unflagged address is pushed as the active call and is the one TryResumeAt
                // checks.
                ctx.R14 = 0x0202A90B;
                PushActiveCall(0x0202A90A);
                Funcs.FUN_0202A90C(ctx);
                PopActiveCall();
                // If an unwind is under way and TryResumeAt doesn't accept this return address,
                // the method exits at once without popping its frame.
                if (IsUnwinding && !TryResumeAt(0x0202A90A))
                    return;
            }
            // Pops the reused slot into R3 and the saved return address, then moves SP up 8 bytes.
            Scheduler.Cycles += 1 + FetchCycles(0x0202A900u, 1, true);
            var stackPointer = ctx.R13;
            ctx.R3 = Memory.Read32(stackPointer);
            var returnAddress = Memory.Read32(stackPointer + 4);
            Scheduler.Cycles -= SequentialSaving(stackPointer, 2, false);
            ctx.R13 = stackPointer + 8;
            Scheduler.Cycles += JumpCycles(returnAddress, (returnAddress & 1) != 0);

            // The return goes through the popped address, not R14, so a callee that changed R14
            // doesn't alter where this method returns.
            if ((returnAddress & ~1u) != _returnTarget)
            {
                if ((returnAddress & ~1u) is >= 0x0202A8FEu and <= 0x0202A90Bu)
                {
                    throw JumpError(nameof(FUN_0202A8FC), 0x0202A90A, returnAddress);
                }

                var r14 = ctx.R14;
                IndirectJump(ctx, returnAddress);
                TailJump(ctx, r14, _returnTarget);
            }

            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((returnAddress & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Rounds R3 up to a multiple of 16 and calls FUN_0202A770 with R0 = (word at R0+16) +
        /// R1*32, R1 = a fixed address, R2 = the rounded size and R3 = the entry R2. A zero result
        /// returns 0. For a nonzero result p it fills the fields from p+16 to p+20 and updates a
        /// table entry, returning p+16. The caller's stack argument decides whether bit 13 of the
        /// halfword at p+20 is set and which bits of the word at p+8 are packed below it.
        /// </summary>
        public static void FUN_0202A90C(LibRecomp.RecompContext ctx)
        {
            NoteEntry(0x0202A90C);
            var _returnTarget = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0202A920))
                    goto resume_0x0202A920;
                if (TakePendingResume(0x0202A930))
                    goto resume_0x0202A930;
                if (TakePendingResume(0x0202A962))
                    goto resume_0x0202A962;
                if (TakePendingResume(0x0202A974))
                    goto resume_0x0202A974;
                if (TakePendingResume(0x0202A99C))
                    goto resume_0x0202A99C;
            }
            Scheduler.Cycles += FetchCycles(0x0202A900u, 7, true);
            NoteBlock(ctx, 0x0202A90C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x0202A90C);
            {
                // Saves R4 to R6 and R14; from here on the caller's stack argument lies at SP+16.
                var frame = ctx.R13 - 0x00000010u;
                Memory.Write32(frame, ctx.R4);
                Memory.Write32(frame + 4, ctx.R5);
                Memory.Write32(frame + 8, ctx.R6);
                Memory.Write32(frame + 12, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(frame, 4, true);
                ctx.R13 = frame;
            }
            {
                // R6 and R5 keep the entry R2 and R3 across the call below; R4 to R6 are restored
                // from the frame at exit.
                ctx.R6 = ctx.R2;
                ctx.R5 = ctx.R3;
            }
            ctx.R2 = 15;
            // R4 carries the return value and stays 0 unless the call yields a nonzero address.
            ctx.R4 = 0;
            {
                // A size with any of its low four bits set becomes the next multiple of 16: 0x23
                // becomes 0x20 + 0x10 = 0x30, while 0x40 is left alone.
                var masked = ctx.R2 & ctx.R5;
                ctx.Z = (masked == 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0202A920, true);
                goto resume_0x0202A920;
            }
            Scheduler.Cycles += FetchCycles(0x0202A900u, 3, true);
            {
                ctx.R2 = 15;
                ctx.R5 = ctx.R5 & ~ctx.R2;
                ctx.R5 = ctx.R5 + 16;
            }
        resume_0x0202A920:
            Scheduler.Cycles += FetchCycles(0x0202A920u, 8, true);
            // R0 becomes the word at R0+16 plus R1*32; for example, base 0x1000 with R1 = 3 gives
            // 0x1060.
            ctx.R2 = Loads.Word(ctx.R0 + 16);
            {
                ctx.R0 = ctx.R1 << 5;
                ctx.R0 = ctx.R2 + ctx.R0;
            }
            Scheduler.Cycles += ReadWordCycles(0x0202A9A0);
            ctx.R1 = 0x0212C298;
            ctx.R2 = ctx.R5;
            {
                var lhs = ctx.R6;
                var sum = lhs + 0u;
                ctx.N = unchecked((int)sum) < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (((lhs ^ sum) & (0u ^ sum)) >> 31) != 0;
                ctx.R3 = sum;
            }
            Scheduler.Cycles += JumpCycles(0x0202A770, true);
            // 0x0202A931 is the resume address 0x0202A930 with the Thumb bit set.
            ctx.R14 = 0x0202A931;
            PushActiveCall(0x0202A930);
            Funcs.FUN_0202A770(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0202A930))
                return;
        resume_0x0202A930:
            Scheduler.Cycles += FetchCycles(0x0202A920u, 2, true);
            // A zero result skips every field write and reaches the exit with R4 still 0.
            ctx.R1 = ctx.R0;
            {
                ctx.Z = (ctx.R1 == 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0202A99C, true);
                goto resume_0x0202A99C;
            }
            Scheduler.Cycles += FetchCycles(0x0202A920u, 6, true) + FetchCycles(0x0202A940u, 7, true);
            {
                // R4 = p+16 is both the base for the field writes below and the value finally
                // returned.
                ctx.R4 = ctx.R1;
                ctx.R0 = 1;
                ctx.R4 = ctx.R4 + 16;
            }
            {
                // Writes halfword 1 at p+16; the next steps clear bit 14 of the halfword at p+20
                // and zero the byte at p+18.
                Memory.Write16(ctx.R1 + 16, (System.UInt16)(ctx.R0));
            }
            {
                ctx.R3 = Loads.Halfword(ctx.R4 + 4);
            }
            Scheduler.Cycles += ReadWordCycles(0x0202A9A4);
            {
                ctx.R2 = 0xFFFFBFFF;
                ctx.R3 = ctx.R3 & ctx.R2;
            }
            {
                Memory.Write16(ctx.R4 + 4, (System.UInt16)(ctx.R3));
            }
            ctx.R3 = 0;
            {
                Memory.Write8(ctx.R4 + 2, (System.Byte)(ctx.R3));
            }
            // Reads the caller's stack argument just above this 16-byte frame; a zero value
            // branches to the path that clears bit 13 instead of setting it.
            ctx.R3 = Loads.Word(ctx.R13 + 16);
            {
                ctx.Z = (ctx.R3 == 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0202A962, true);
                goto resume_0x0202A962;
            }
            Scheduler.Cycles += FetchCycles(0x0202A940u, 9, true) + FetchCycles(0x0202A960u, 1, true);
            ctx.R2 = Loads.Halfword(ctx.R4 + 4);
            {
                // R0 still holds 1, so 1 << 13 sets bit 13 of the halfword at p+20.
                ctx.R0 = ctx.R0 << 13;
                ctx.R0 = ctx.R0 | ctx.R2;
            }
            {
                Memory.Write16(ctx.R4 + 4, (System.UInt16)(ctx.R0));
            }
            {
                // R1 now reads the word at p+8, since R1 still holds p. R0 keeps only bits 13 to
                // 15 of the halfword, and the shift by 13 makes the packed field start at bit 3 of
                // that word.
                ctx.R1 = Loads.Word(ctx.R1 + 0x00000008u);
                ctx.R0 = Loads.Halfword(ctx.R4 + 4);
            }
            Scheduler.Cycles += ReadWordCycles(0x0202A9A8);
            {
                ctx.R2 = 0xFFFFE000;
                ctx.R1 = ctx.R1 << 13;
                ctx.R0 = ctx.R0 & ctx.R2;
            }
            Scheduler.Cycles += JumpCycles(0x0202A974, true);
            goto resume_0x0202A974;
        resume_0x0202A962:
            Scheduler.Cycles += FetchCycles(0x0202A960u, 9, true);
            ctx.R3 = Loads.Halfword(ctx.R4 + 4);
            // On the fall-through path R2 still holds 0xFFFFBFFF, and the arithmetic shift right
            // by 1 gives 0xFFFFDFFF, which clears bit 13.
            ctx.R0 = (System.UInt32)((System.Int32)ctx.R2 >> 1);
            Scheduler.Cycles += ReadWordCycles(0x0202A9A8);
            ctx.R2 = 0xFFFFE000;
            ctx.R0 = ctx.R0 & ctx.R3;
            {
                Memory.Write16(ctx.R4 + 4, (System.UInt16)(ctx.R0));
            }
            {
                ctx.R0 = Loads.Halfword(ctx.R4 + 4);
                ctx.R1 = Loads.Word(ctx.R1 + 8);
                ctx.R0 = ctx.R0 & ctx.R2;
                // Shifting by 12 instead of 13 makes the packed field start at bit 4 of the word
                // at p+8.
                ctx.R1 = ctx.R1 << 12;
            }
        resume_0x0202A974:
            Scheduler.Cycles += FetchCycles(0x0202A960u, 6, true) + FetchCycles(0x0202A980u, 13, true);
            {
                // R2 >> 19 turns 0xFFFFE000 into 0x1FFF, so the halfword's low 13 bits take a
                // 13-bit field of the word at p+8 while bits 13 to 15 are kept. Example: word
                // 0x1000 gives 0x200 when bit 13 is set and 0x100 when it is clear.
                ctx.R3 = ctx.R1 >> 16;
                ctx.R1 = ctx.R2 >> 19;
                ctx.R1 = ctx.R1 & ctx.R3;
                ctx.R0 = ctx.R0 | ctx.R1;
            }
            {
                Memory.Write16(ctx.R4 + 4, (System.UInt16)(ctx.R0));
            }
            Scheduler.Cycles += ReadWordCycles(0x0202A9AC);
            // The word at the first fixed address has its low byte copied to p+19 and also indexes
            // a table of 36-byte entries that starts at the second address.
            ctx.R0 = 0x0212C280;
            Scheduler.Cycles += ReadWordCycles(0x0202A9B0);
            ctx.R2 = 0x0212C2C0;
            ctx.R1 = Loads.Word(ctx.R0);
            {
                Memory.Write8(ctx.R4 + 3, (System.Byte)(ctx.R1));
            }
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 36;
            {
                ctx.R0 = ctx.R1 * ctx.R0;
            }
            {
                ctx.R2 = ctx.R2 + ctx.R0;
            }
            // Subtracts the rounded size from the entry's word at +20 and stores the result back.
            ctx.R0 = Loads.Word(ctx.R2 + 20);
            {
                ctx.R1 = ctx.R0 - ctx.R5;
            }
            {
                Memory.Write32(ctx.R2 + 20, ctx.R1);
            }
            {
                // The word at +32 is replaced only when it is strictly greater, unsigned, than the
                // new +20 value, so this code keeps it as a running minimum. Example: +20 = 0x1000
                // and a size of 0x30 give 0xFD0, which replaces a +32 of 0x1000 but leaves a +32
                // of 0xF00.
                ctx.R0 = Loads.Word(ctx.R2 + 32);
                var lhs = ctx.R0;
                var rhs = ctx.R1;
                var diff = lhs - rhs;
                ctx.Z = (diff == 0);
                ctx.C = lhs >= rhs;
            }
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0202A99C, true);
                goto resume_0x0202A99C;
            }
            Scheduler.Cycles += FetchCycles(0x0202A980u, 1, true);
            {
                Memory.Write32(ctx.R2 + 32, ctx.R1);
            }
        // Common exit: R0 takes R4, which is 0 on failure and p+16 on success, and R4 to R6 are
        // then restored.
        resume_0x0202A99C:
            uint returnAddress;
            while (true)
            {
                Scheduler.Cycles += 1 + FetchCycles(0x0202A980u, 2, true);
                {
                    var lhs = ctx.R4;
                    var sum = lhs + 0u;
                    ctx.N = unchecked((int)sum) < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < lhs;
                    ctx.V = (((lhs ^ sum) & (0u ^ sum)) >> 31) != 0;
                    ctx.R0 = sum;
                }
                var stackPointer = ctx.R13;
                ctx.R4 = Memory.Read32(stackPointer);
                ctx.R5 = Memory.Read32(stackPointer + 4);
                ctx.R6 = Memory.Read32(stackPointer + 8);
                returnAddress = Memory.Read32(stackPointer + 12);
                Scheduler.Cycles -= SequentialSaving(stackPointer, 4, false);
                ctx.R13 = stackPointer + 16;
                Scheduler.Cycles += JumpCycles(returnAddress, (returnAddress & 1) != 0);

                // A popped address matching one of this method's labels continues there, and one
                // inside the span raises JumpError. Any other address goes through IndirectJump
                // and TailJump.
                if ((returnAddress & ~1u) != _returnTarget)
                {
                    switch (returnAddress & ~1u)
                    {
                        case 0x0202A920: goto resume_0x0202A920;
                        case 0x0202A962: goto resume_0x0202A962;
                        case 0x0202A974: goto resume_0x0202A974;
                        case 0x0202A99C: continue;
                    }

                    if ((returnAddress & ~1u) is >= 0x0202A90Eu and <= 0x0202A9B3u)
                    {
                        throw JumpError(nameof(FUN_0202A90C), 0x0202A99E, returnAddress);
                    }

                    var r14 = ctx.R14;
                    IndirectJump(ctx, returnAddress);
                    TailJump(ctx, r14, _returnTarget);
                }

                break;
            }

            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((returnAddress & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Saves R4 and R14 and calls FUN_02029EF0 with the other registers untouched. It then
        /// returns its own entry R0, discarding whatever the callee left in R0, and restores R4
        /// from the stack.
        /// </summary>
        public static void FUN_0202A9B4(LibRecomp.RecompContext ctx)
        {
            NoteEntry(0x0202A9B4);
            var _returnTarget = ctx.R14 & ~1u;
            if (!HasPendingResume || !TakePendingResume(0x0202A9BC))
            {
                Scheduler.Cycles += FetchCycles(0x0202A9A0u, 4, true);
                NoteBlock(ctx, 0x0202A9B4);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x0202A9B4);
                {
                    var frame = ctx.R13 - 0x00000008u;
                    Memory.Write32(frame, ctx.R4);
                    Memory.Write32(frame + 4, ctx.R14);
                    Scheduler.Cycles -= SequentialSaving(frame, 2, true);
                    ctx.R13 = frame;
                }
                {
                    // Adding 0 copies the entry R0 into R4, which survives the call and becomes
                    // the return value.
                    var lhs = ctx.R0;
                    var sum = lhs + 0u;
                    ctx.N = unchecked((int)sum) < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < lhs;
                    ctx.V = (((lhs ^ sum) & (0u ^ sum)) >> 31) != 0;
                    ctx.R4 = sum;
                }
                Scheduler.Cycles += JumpCycles(0x02029EF0, true);
                ctx.R14 = 0x0202A9BD;
                PushActiveCall(0x0202A9BC);
                Funcs.FUN_02029EF0(ctx);
                PopActiveCall();
                // If an unwind is under way and TryResumeAt doesn't accept 0x0202A9BC, the method
                // exits without restoring R4 or popping its frame.
                if (IsUnwinding && !TryResumeAt(0x0202A9BC))
                    return;
            }
            Scheduler.Cycles += 1 + FetchCycles(0x0202A9A0u, 2, true);
            {
                var lhs = ctx.R4;
                var sum = lhs + 0u;
                ctx.N = unchecked((int)sum) < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < lhs;
                ctx.V = (((lhs ^ sum) & (0u ^ sum)) >> 31) != 0;
                ctx.R0 = sum;
            }
            var stackPointer = ctx.R13;
            ctx.R4 = Memory.Read32(stackPointer);
            var returnAddress = Memory.Read32(stackPointer + 4);
            Scheduler.Cycles -= SequentialSaving(stackPointer, 2, false);
            ctx.R13 = stackPointer + 8;
            Scheduler.Cycles += JumpCycles(returnAddress, (returnAddress & 1) != 0);

            // Only addresses inside this method's span raise JumpError; any other popped address
            // goes through IndirectJump and TailJump.
            if ((returnAddress & ~1u) != _returnTarget)
            {
                if ((returnAddress & ~1u) is >= 0x0202A9B6u and <= 0x0202A9BFu)
                {
                    throw JumpError(nameof(FUN_0202A9B4), 0x0202A9BE, returnAddress);
                }

                var r14 = ctx.R14;
                IndirectJump(ctx, returnAddress);
                TailJump(ctx, r14, _returnTarget);
            }

            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((returnAddress & 1u) << 5), 0xFF);
        }
    }
}
