/*
 * Two routines run ARM9 machine code against a RecompContext: they read and write its registers
 * and flags, access emulated memory through Memory and LibRecomp.ARM9.Loads, and charge cycle
 * costs to the scheduler as they go. Both save registers on the emulated stack and call
 * FUN_020077F4 on the object passed in R1. They continue their setup only when that call returns
 * zero in R0; FUN_02007910 then calls three more routines and fills fields of the object passed in
 * R2. Each call is bracketed by PushActiveCall and PopActiveCall, and the pending-resume checks at
 * entry let a later call re-enter at the block whose tag matches. Returns pop the saved link value
 * and either leave normally or hand control to Recomp's jump helpers.
 */
using LibRecomp;
using static LibRecomp.ARM9.CPUTiming;
using Memory = NTRModern.ARM9.Memory;
using Recomp = LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Stores the R2 and R3 arguments into the object at R1 and links R0 into it at offsets 8
        /// and 48. It then calls FUN_020077F4 with R1 = 2 and R2 = 1 and returns that call's R0
        /// unchanged, because no later step writes R0.
        /// </summary>
        public static void FUN_020078D8(RecompContext ctx)
        {
            Recomp.NoteEntry(33585368u);
            // The return tag is the incoming link value with bit 0 cleared, so a popped target
            // that differs only in bit 0 still counts as a normal return in the epilogue.
            var __retTag = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume skips the prologue and lands either after the call (block_1) or at
            // the epilogue (block_2), so the frame pushed on the earlier entry is what gets
            // popped.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33585398u)) goto block_1;
                if (Recomp.TakePendingResume(33585422u)) goto block_2;
            }

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x20078C0u, 4, true) + FetchCycles(0x20078E0u, 11, true);
            Recomp.NoteBlock(ctx, 33585368u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33585368u);

            // Pushes R3, R4, R5 and R14 upward from SP - 16, so R3 sits at the lowest word; the
            // epilogue pops the same four words in the same order, so the two layouts must stay
            // matched.
            var sp = ctx.R13;
            var frame = sp - 16u;
            Memory.Write32(frame, ctx.R3);
            Memory.Write32(frame + 4u, ctx.R4);
            Memory.Write32(frame + 8u, ctx.R5);
            Memory.Write32(frame + 12u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(frame, 4, true);
            ctx.R13 = sp - 16u;

            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R1 = ctx.R1 + 48u;
            // R2 is split into halves: with R2 = 0x12345678, 0x5678 goes to offset 52 and 0x1234
            // to offset 54 of the original R1 object, and R3 goes to offset 56.
            ctx.R0 = ctx.R2 >> 16;
            Memory.Write16(ctx.R1 + 4u, (ushort)ctx.R2);
            Memory.Write16(ctx.R1 + 6u, (ushort)ctx.R0);
            Memory.Write32(ctx.R1 + 8u, ctx.R3);
            {
                // Moves the object pointer into R0 by adding zero; C and V always end clear here,
                // because adding zero can neither carry nor overflow.
                var lhs = ctx.R4;
                var rhs = 0u;
                var result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
            }
            ctx.R1 = 2u;
            {
                // R2 = 1, with N and Z set from it, so both flags are clear when the callee
                // starts.
                var value = 1u;
                ctx.N = (int)(value) < 0;
                ctx.Z = value == 0;
                ctx.R2 = value;
            }
            // The original R0 goes to offsets 8 and 48; offset 48 does not overlap the halfwords
            // and R3 just written at 52 through 59.
            Memory.Write32(ctx.R4 + 8u, ctx.R5);
            Memory.Write32(ctx.R4 + 48u, ctx.R5);

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x20077F4u, true);
            // The link register gets the resume tag plus one, so bit 0 is set; PushActiveCall and
            // TryResumeAt use the even tag itself.
            ctx.R14 = 33585399u;
            Recomp.PushActiveCall(33585398u);
            Funcs.FUN_020077F4(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding toward some other tag, return at once without popping the
            // frame; otherwise fall through to block_1.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33585398u)) return;
            block_1:

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x20078E0u, 2, true);
            {
                // Tests the call's result: any nonzero value skips the extra setup and is returned
                // as is; zero continues below.
                var lhs = ctx.R0;
                var rhs = 0u;
                var result = lhs - rhs;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x200790Eu, true);
                goto block_2;
            }

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x20078E0u, 3, true) + FetchCycles(0x2007900u, 7, true);
            // Read-modify-write of the word at offset 12: bit 5 is set, bit 4 is cleared and the
            // other bits are kept; for example, 0x13 becomes 0x23.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 12u);

            ctx.R2 = ctx.R2 | 32u;

            ctx.R2 = ctx.R2 & ~16u;

            ctx.R1 = ctx.R4;
            {
                // R1 becomes the address of offset 32 of the same object, and that address is
                // stored at offset 4, so the object holds a pointer into itself.
                var lhs = ctx.R1;
                var rhs = 32u;
                var result = lhs + rhs;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R1 = result;
            }

            Memory.Write32(ctx.R4 + 12u, ctx.R2);

            // Offset 8 is written again with the original R0 after the call, so it holds that
            // value whatever FUN_020077F4 left there.
            Memory.Write32(ctx.R4 + 8u, ctx.R5);

            Memory.Write32(ctx.R4 + 4u, ctx.R1);
            block_2:

            uint target;
            // The loop pops the four saved words: R3, R4 and R5 get back their entry values, and
            // the saved R14 becomes the branch target.
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += 1 + FetchCycles(0x2007900u, 1, true);
                var top = ctx.R13;
                var addr = top;
                ctx.R3 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 4u);
                ctx.R5 = Memory.Read32(addr + 8u);
                target = Memory.Read32(addr + 12u);
                NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(addr, 4, false);
                ctx.R13 = top + 16u;
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles(target, (target & 1u) != 0u);
                // A target other than the return tag stays inside this method when it is block_2's
                // tag, which repeats the pop. Any other target from 0x20078DA to 0x200790F throws,
                // and anything else goes through IndirectJump and TailJump.
                if ((target & 0xFFFFFFFEu) != __retTag)
                {
                    if ((target & 0xFFFFFFFEu) == 33585422u) continue;
                    // The subtraction is unsigned, so a target below 33585370 wraps to a huge
                    // value and fails the test; only 33585370 through 33585423 throw.
                    if ((target & 0xFFFFFFFEu) - 33585370u < 54u)
                        throw Recomp.JumpError("FUN_020078D8", 0x200790Eu, target);
                    uint caller = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, caller, __retTag);
                }
                break;
            }
            // Bit 5 of CPSR is replaced by bit 0 of the return address, and the other bits are
            // kept.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((target & 1u) << 5), 255);
        }

        /// <summary>
        /// Reserves 168 bytes of locals and passes SP + 20 to FUN_020077F4 through offset 48 of the
        /// R1 object. If that call returns zero, it calls FUN_01FF9A60 on offset 20 of the R2
        /// object and sets its words at 280, 284, 360 and 364. Every path that does not return
        /// early then zeroes the words at 312 through 332. Returns FUN_020077F4's result in R0.
        /// </summary>
        public static void FUN_02007910(RecompContext ctx)
        {
            Recomp.NoteEntry(33585424u);
            var __retTag = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                // Four tags follow calls (block_1, block_2, block_10 and block_13). The other
                // three (block_7, block_16 and block_19) are branch targets that the epilogue's
                // switch can also reach.
                if (Recomp.TakePendingResume(33585454u)) goto block_1;
                if (Recomp.TakePendingResume(33585480u)) goto block_2;
                if (Recomp.TakePendingResume(33585522u)) goto block_7;
                if (Recomp.TakePendingResume(33585570u)) goto block_10;
                if (Recomp.TakePendingResume(33585594u)) goto block_13;
                if (Recomp.TakePendingResume(33585610u)) goto block_16;
                if (Recomp.TakePendingResume(33585644u)) goto block_19;
            }

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x2007900u, 8, true) + FetchCycles(0x2007920u, 7, true);
            Recomp.NoteBlock(ctx, 33585424u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33585424u);

            // Six registers are pushed (24 bytes), then SP drops another 168 bytes; the epilogue
            // undoes these two steps in reverse order.
            var sp = ctx.R13;
            var frame = sp - 24u;
            Memory.Write32(frame, ctx.R3);
            Memory.Write32(frame + 4u, ctx.R4);
            Memory.Write32(frame + 8u, ctx.R5);
            Memory.Write32(frame + 12u, ctx.R6);
            Memory.Write32(frame + 16u, ctx.R7);
            Memory.Write32(frame + 20u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(frame, 6, true);
            ctx.R13 = sp - 24u;
            ctx.R13 = ctx.R13 - 168u;

            ctx.R5 = ctx.R2;
            ctx.R2 = ctx.R1;
            ctx.R6 = ctx.R0;
            // The buffer at SP + 20 is the one whose address goes to offset 48; the words read
            // later at SP + 24, SP + 32 and SP + 36 are its offsets 4, 12 and 16.
            ctx.R0 = ctx.R13 + 20u;
            Memory.Write32(ctx.R1 + 48u, ctx.R0);
            ctx.R0 = ctx.R1;
            {
                var lhs = ctx.R2;
                var rhs = 48u;
                var result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R2 = result;
            }
            ctx.R7 = 0u;
            // R2 is R1 + 48, so this clears offset 52 of the R1 object; R7 stays 0 and is the zero
            // source for later stores until it is set to 8.
            Memory.Write32(ctx.R2 + 4u, ctx.R7);
            ctx.R1 = 3u;
            {
                var value = 1u;
                ctx.N = (int)(value) < 0;
                ctx.Z = value == 0;
                ctx.R2 = value;
            }

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x20077F4u, true);
            ctx.R14 = 33585455u;
            Recomp.PushActiveCall(33585454u);
            Funcs.FUN_020077F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33585454u)) return;
            block_1:

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x2007920u, 3, true);
            // The result is saved at the top of the locals; the epilogue reloads R0 from there, so
            // this word is what the routine returns.
            Memory.Write32(ctx.R13, ctx.R0);
            {
                var lhs = ctx.R0;
                var rhs = 0u;
                var result = lhs - rhs;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x20079ECu, true);
                goto block_19;
            }
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x2007920u, 6, true) + FetchCycles(0x2007940u, 4, true);

            Memory.Write32(ctx.R5 + 16u, ctx.R7);

            // R4 = 70 << 2 = 280, the base of the fields used below: 280, 284 (R4 + 4), 360 (R4 +
            // 80) and 364 (R4 + 84) in the R2 object.
            ctx.R4 = 70u;

            ctx.R1 = ctx.R5;

            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 36u);

            ctx.R4 = ctx.R4 << 2;

            Memory.Write32(ctx.R5 + ctx.R4, ctx.R2);

            ctx.R0 = ctx.R13 + 40u;

            {
                var lhs = ctx.R1;
                var rhs = 20u;
                var result = lhs + rhs;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R1 = result;
            }

            NTRModern.ARM9.Scheduler.Cycles += 2;
            ctx.R14 = 33585481u;
            Recomp.PushActiveCall(33585480u);
            // Called with R0 = SP + 40, R1 = R5 + 20 and R2 = the word at SP + 36; only two cycles
            // are charged for this jump.
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33585480u)) return;
            block_2:

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x2007940u, 6, true);
            // The word at offset 280 is used as an index: the byte at R5 + 20 + that word is
            // zeroed, so with 16 stored there, offset 36 is cleared.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R4);

            ctx.R0 = ctx.R5 + ctx.R0;

            Memory.Write8(ctx.R0 + 20u, (byte)ctx.R7);

            // A nonzero word at SP + 32 stores fixed values and skips to block_16; zero runs
            // block_7's lookup.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32u);

            ctx.Z = ctx.R0 == 0u;

            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x2007972u, true);
                goto block_7;
            }
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x2007940u, 6, true) + FetchCycles(0x2007960u, 9, true);

            // Offset 284 gets 280 - 24 = 256, offset 364 gets the halfwords at SP + 24 and SP + 26
            // joined low first, and offset 360 is cleared; R4 ends as 360, which no later line
            // reads.
            ctx.R1 = ctx.R4 - 24u;

            ctx.R0 = ctx.R4 + 4u;

            Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);

            ctx.R0 = ctx.R13 + 4u;

            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 20u);

            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 22u);

            ctx.R0 = ctx.R0 << 16;

            ctx.R1 = ctx.R1 | ctx.R0;

            ctx.R0 = ctx.R4;

            ctx.R0 = ctx.R0 + 84u;

            Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);

            ctx.R4 = ctx.R4 + 80u;

            Memory.Write32(ctx.R5 + ctx.R4, ctx.R7);
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x20079CAu, true);
            goto block_16;
            block_7:

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x2007960u, 7, true) + FetchCycles(0x2007980u, 7, true);

            // Offset 284 is cleared, the word at SP + 24 is copied to offset 364, and offset 360
            // is cleared.
            ctx.R0 = ctx.R4 + 4u;

            Memory.Write32(ctx.R5 + ctx.R0, ctx.R7);

            ctx.R1 = ctx.R4;

            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);

            ctx.R1 = ctx.R1 + 84u;

            Memory.Write32(ctx.R5 + ctx.R1, ctx.R0);

            ctx.R1 = ctx.R4;

            ctx.R1 = ctx.R1 + 80u;

            Memory.Write32(ctx.R5 + ctx.R1, ctx.R7);

            // The SP + 24 value times 8 is compared, unsigned, with the word at offset 8 of the
            // object that R6 + 32 points to; if it is not below that word, the lookup is skipped.
            // For example, 5 gives 40, so a limit of 40 or less jumps to block_16.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 32u);

            ctx.R1 = ctx.R0 << 3;

            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 8u);

            ctx.C = ctx.R1 >= ctx.R0;

            if (ctx.C)
            {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x20079CAu, true);
                goto block_16;
            }
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x2007980u, 9, true) + FetchCycles(0x20079A0u, 1, true);

            // Builds a pair at SP + 4: R6, then the word at offset 4 of that object plus the
            // scaled value. FUN_02007254 gets this pair, SP + 12 and 8 in R2.
            Memory.Write32(ctx.R13 + 4u, ctx.R6);

            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 4u);

            ctx.R2 = 8u;

            {
                var lhs = ctx.R0;
                var rhs = ctx.R1;
                var result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
            }

            Memory.Write32(ctx.R13 + 8u, ctx.R0);

            ctx.R0 = ctx.R13 + 4u;

            ctx.R1 = ctx.R13 + 12u;
            {
                var value = 8u;
                ctx.N = (int)(value) < 0;
                ctx.Z = value == 0;
                // R7 becomes 8; it is read again after FUN_02007F4C, shifted left by 7.
                ctx.R7 = value;
            }

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x2007254u, true);
            ctx.R14 = 33585571u;
            Recomp.PushActiveCall(33585570u);
            Funcs.FUN_02007254(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33585570u)) return;
            block_10:

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x20079A0u, 2, true);
            // A nonzero result from FUN_02007254 abandons the lookup.
            ctx.Z = ctx.R0 == 0u;

            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x20079CAu, true);
                goto block_16;
            }
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x20079A0u, 10, true);

            // Offset 360 gets the word at SP + 16 minus the word at SP + 12; FUN_02007F4C is then
            // called with R6 and the word at SP + 12.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);

            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);

            ctx.R1 = ctx.R1 - ctx.R0;

            ctx.R0 = ctx.R4;

            ctx.R0 = ctx.R0 + 80u;

            Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);

            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
            {
                var lhs = ctx.R6;
                var rhs = 0u;
                var result = lhs + rhs;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
            }

            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x2007F4Cu, true);
            ctx.R14 = 33585595u;
            Recomp.PushActiveCall(33585594u);
            Funcs.FUN_02007F4C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33585594u)) return;
            block_13:

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x20079A0u, 2, true);
            ctx.Z = ctx.R0 == 0u;

            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x20079CAu, true);
                goto block_16;
            }
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x20079A0u, 1, true) + FetchCycles(0x20079C0u, 5, true);

            ctx.R0 = ctx.R4 + 4u;

            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R0);

            // On a nonzero result, R7 << 7 is ORed into offset 284; if R7 still holds 8, that sets
            // 0x400.
            ctx.R0 = ctx.R7 << 7;

            ctx.R1 = ctx.R1 | ctx.R0;

            ctx.R0 = ctx.R4 + 4u;

            Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
            block_16:

            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x20079C0u, 11, true) + FetchCycles(0x20079E0u, 6, true);

            // Six words from offset 312 (78 << 2) through 332 are zeroed, using R2 = 0 as the
            // source.
            ctx.R1 = 78u;

            ctx.R1 = ctx.R1 << 2;

            ctx.R2 = 0u;

            Memory.Write32(ctx.R5 + ctx.R1, ctx.R2);

            ctx.R0 = ctx.R1;

            ctx.R0 = ctx.R0 + 4u;

            Memory.Write32(ctx.R5 + ctx.R0, ctx.R2);

            ctx.R0 = ctx.R1;

            ctx.R0 = ctx.R0 + 8u;

            Memory.Write32(ctx.R5 + ctx.R0, ctx.R2);

            ctx.R0 = ctx.R1;

            ctx.R0 = ctx.R0 + 12u;

            Memory.Write32(ctx.R5 + ctx.R0, ctx.R2);

            ctx.R0 = ctx.R1;

            ctx.R0 = ctx.R0 + 16u;

            Memory.Write32(ctx.R5 + ctx.R0, ctx.R2);

            {
                var lhs = ctx.R1;
                var rhs = 20u;
                var result = lhs + rhs;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R1 = result;
            }

            Memory.Write32(ctx.R5 + ctx.R1, ctx.R2);
            block_19:

            uint target;
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += 1 + FetchCycles(0x20079E0u, 3, true);

                // R0 is reloaded from the saved result before the locals are released; the six
                // saved words are then popped, and the saved R14 becomes the target.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);

                ctx.R13 = ctx.R13 + 168u;

                var top = ctx.R13;
                var addr = top;
                ctx.R3 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 4u);
                ctx.R5 = Memory.Read32(addr + 8u);
                ctx.R6 = Memory.Read32(addr + 12u);
                ctx.R7 = Memory.Read32(addr + 16u);
                target = Memory.Read32(addr + 20u);
                NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(addr, 6, false);
                ctx.R13 = top + 24u;
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles(target, (target & 1u) != 0u);
                // A target matching the caller's tag returns. The tags of block_7, block_16 and
                // block_19 re-enter this routine, other targets from 33585426 to 33585649 throw,
                // and the rest go through IndirectJump and TailJump.
                if ((target & 0xFFFFFFFEu) == __retTag) goto block_23;
                {
                    var resumeAt = (target & 0xFFFFFFFEu);
                    switch (resumeAt)
                    {
                        case 33585522u: goto block_7;
                        case 33585610u: goto block_16;
                        case 33585644u: goto block_19;
                    }
                }
                if ((target & 0xFFFFFFFEu) - 33585426u < 224u)
                    throw Recomp.JumpError("FUN_02007910", 0x20079F0u, target);
                uint caller = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, caller, __retTag);
                break;
            }
            block_23:
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((target & 1u) << 5), 255);
        }
    }
}
