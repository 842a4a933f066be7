/*
 * Runs an ARM7 Thumb routine against the shared register context and emulated memory. It tests
 * mode bits in the halfword at R4+0x26, where R4 is the pointer read from 0x03803714, and may
 * refresh the halfword at R4+0x3a from FUN_03803814 or FUN_03803730 and flip bit 15 or bit 7 of
 * it. It then stores that value into the buffer based at R4+0x28, either as whole halfwords or as
 * bytes packed two per halfword, and advances the counter at R4+0x2c. Once the counter reaches the
 * limit at R4+0x30, it resets the counter and calls FUN_038019E8, sometimes after FUN_03801AA8.
 * All paths end in one epilogue that sets bit 6 in a word, restores R4–R6 and returns through the
 * popped address, with cycle costs charged to Scheduler.Cycles block by block.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// ctx carries the registers and flags. R0–R3 and the flags come back changed, while R4–R6
        /// are reloaded from the stack. R13 ends at its entry value because four words are pushed
        /// and four popped.
        /// </summary>
        public static void FUN_038035F8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x038035F8u);
            // Bit 0 of the entry R14 marks a Thumb return. Clearing it gives the plain address
            // that the epilogue compares against the popped return address to spot an ordinary
            // return.
            uint thumbReturn = ctx.R14 & ~1u;
            uint unsigned__r0, unsigned__r1, unsigned__2, unsigned__3;
            // When a resume is pending, the first address that TakePendingResume accepts jumps
            // straight to its label and skips the prologue. Most of these addresses are the points
            // just after a call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0380360au)) { goto s_0x0380360a; }
                if (Recomp.TakePendingResume(0x0380360eu)) { goto s_0x0380360e; }
                if (Recomp.TakePendingResume(0x0380361au)) { goto s_0x0380361a; }
                if (Recomp.TakePendingResume(0x0380362cu)) { goto s_0x0380362c; }
                if (Recomp.TakePendingResume(0x0380363au)) { goto s_0x0380363a; }
                if (Recomp.TakePendingResume(0x0380363eu)) { goto s_0x0380363e; }
                if (Recomp.TakePendingResume(0x0380364au)) { goto s_0x0380364a; }
                if (Recomp.TakePendingResume(0x0380364eu)) { goto s_0x0380364e; }
                if (Recomp.TakePendingResume(0x0380367au)) { goto s_0x0380367a; }
                if (Recomp.TakePendingResume(0x038036b0u)) { goto s_0x038036b0; }
                if (Recomp.TakePendingResume(0x038036b8u)) { goto s_0x038036b8; }
                if (Recomp.TakePendingResume(0x038036bcu)) { goto s_0x038036bc; }
                if (Recomp.TakePendingResume(0x038036d8u)) { goto s_0x038036d8; }
                if (Recomp.TakePendingResume(0x038036dcu)) { goto s_0x038036dc; }
                if (Recomp.TakePendingResume(0x038036deu)) { goto s_0x038036de; }
                if (Recomp.TakePendingResume(0x038036e6u)) { goto s_0x038036e6; }
                if (Recomp.TakePendingResume(0x038036f0u)) { goto s_0x038036f0; }
                if (Recomp.TakePendingResume(0x038036feu)) { goto s_0x038036fe; }
            }
            // The first block's cost is added before the event check, so HandleEvents runs once
            // the count, including this block, reaches NextEvent.
            Scheduler.Cycles += 18L;
            Recomp.NoteBlock(ctx, 0x038035F8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x038035F8u);
            }
            // R4, R5, R6 and R14 go into four words at the new R13, lowest register at the lowest
            // address. The epilogue reads them back from the same offsets, so the two layouts must
            // stay matched.
            uint __sp_3 = ctx.R13;
            ctx.R13 = unchecked(ctx.R13 - 0x10u);
            Memory.Write32(unchecked(ctx.R13 + 0u), ctx.R4);
            Memory.Write32(unchecked(ctx.R13 + 4u), ctx.R5);
            Memory.Write32(unchecked(ctx.R13 + 8u), ctx.R6);
            Memory.Write32(unchecked(ctx.R13 + 12u), ctx.R14);
            // Subtracts what CPUTiming.SequentialSaving returns for the four-word store from the
            // flat cost already added.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4);
            ctx.R13 = unchecked(__sp_3 - 0x10u);
            // R4 holds the pointer read from 0x03803714 for the rest of the method, and every
            // field below is addressed as R4 plus an offset.
            ctx.R4 = Loads.Word(0x03803714u);
            ctx.R0 = 0x00000004u;
            // Tests bit 2 (value 4): the AND leaves 4 or 0, and subtracting 4 gives Z only when
            // the bit is set. For example, 0x0007 & 4 = 4 and 4 - 4 = 0, so Z is true.
            ctx.R1 = Loads.Halfword(unchecked(ctx.R4 + 0x26));
            ctx.R0 = ctx.R0 & ctx.R1;
            unsigned__r0 = ctx.R0;
            unsigned__2 = 0x00000004u;
            unsigned__3 = unchecked(unsigned__r0 - unsigned__2);
            // N, Z, C and V are set as a Thumb compare sets them, but only Z decides the branch
            // that follows.
            ctx.N = (int)unsigned__3 < 0;
            ctx.Z = unsigned__3 == 0;
            ctx.C = unsigned__r0 >= unsigned__2;
            ctx.V = (int)((unsigned__r0 ^ unsigned__2) & (unsigned__r0 ^ unsigned__3)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 6L;
                // Only the low 16 bits of the word from 0x03803718 reach R4+0x3a, because Write16
                // takes the value cast to ushort.
                ctx.R0 = Loads.Word(0x03803718u);
                Memory.Write16(unchecked(ctx.R4 + 0x3a), (ushort)ctx.R0);
            }
        s_0x0380360a:
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 4L;
            // R14 gets the address after the call with bit 0 set, as a Thumb BL leaves it.
            ctx.R14 = 0x0380360fu;
            // PushActiveCall records the call site until PopActiveCall. If an unwind is under way
            // afterwards and TryResumeAt does not accept 0x0380360e, the method returns without
            // running the epilogue.
            Recomp.PushActiveCall(0x0380360eu);
            RecompiledFuncs.ARM7.Funcs.FUN_03801B4C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380360eu)) { return; }
        s_0x0380360e:
            Scheduler.Cycles += 4L;
            unsigned__r0 = ctx.R0;
            unsigned__2 = 0x00000000u;
            unsigned__3 = unchecked(unsigned__r0 - unsigned__2);
            ctx.Z = unsigned__3 == 0;
            ctx.C = unsigned__r0 >= unsigned__2;
            ctx.V = (int)((unsigned__r0 ^ unsigned__2) & (unsigned__r0 ^ unsigned__3)) < 0;
            // A nonzero result from FUN_03801B4C skips the whole update of R4+0x3a and goes to the
            // buffer step at 0x0380364e.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto s_0x0380364e;
            }
            Scheduler.Cycles += 8L;
            // R0 = 2 is passed to FUN_03801A5C. R5 also gets 2 and later serves as the mask for
            // bit 1 of R4+0x26 in both follow-up tests.
            ctx.R0 = 0x00000002u;
            unsigned__2 = 0x00000002u;
            ctx.N = (int)unsigned__2 < 0;
            ctx.Z = unsigned__2 == 0;
            ctx.R5 = unsigned__2;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x0380361bu;
            Recomp.PushActiveCall(0x0380361au);
            RecompiledFuncs.ARM7.Funcs.FUN_03801A5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380361au)) { return; }
        s_0x0380361a:
            Scheduler.Cycles += 4L;
            unsigned__r0 = ctx.R0;
            ctx.Z = unsigned__r0 == 0;
            // A zero from FUN_03801A5C also skips the update. Only a zero from the first call and
            // a nonzero from this one reach the branch on bit 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto s_0x0380364e;
            }
            Scheduler.Cycles += 12L;
            ctx.R0 = Loads.Halfword(unchecked(ctx.R4 + 0x26));
            // R6 = 1 selects bit 0 of R4+0x26. When it is set, the value comes from FUN_03803814
            // and bit 15 may be flipped; when it is clear, the value comes from FUN_03803730 and
            // bit 7 may be flipped.
            ctx.R6 = 0x00000001u;
            ctx.R0 = ctx.R0 & ctx.R6;
            unsigned__r0 = ctx.R0;
            unsigned__2 = 0x00000001u;
            unsigned__3 = unchecked(unsigned__r0 - unsigned__2);
            ctx.N = (int)unsigned__3 < 0;
            ctx.Z = unsigned__3 == 0;
            ctx.C = unsigned__r0 >= unsigned__2;
            ctx.V = (int)((unsigned__r0 ^ unsigned__2) & (unsigned__r0 ^ unsigned__3)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto s_0x0380363a;
            }
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x0380362du;
            Recomp.PushActiveCall(0x0380362cu);
            RecompiledFuncs.ARM7.Funcs.FUN_03803814(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380362cu)) { return; }
        s_0x0380362c:
            Scheduler.Cycles += 10L;
            // Stores the low 16 bits of the callee's R0 at R4+0x3a, then rereads R4+0x26. If bit 1
            // is clear (the AND with R5 is zero), the update ends here.
            Memory.Write16(unchecked(ctx.R4 + 0x3a), (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(unchecked(ctx.R4 + 0x26));
            unsigned__3 = ctx.R0 & ctx.R5;
            ctx.Z = unsigned__3 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto s_0x0380364e;
            }
            Scheduler.Cycles += 8L;
            ctx.R1 = Loads.Halfword(unchecked(ctx.R4 + 0x3a));
            // With R6 at the 1 set before the call, R0 becomes 0x8000. The XOR at 0x0380364a uses
            // it to flip bit 15, so 0x1234 becomes 0x9234.
            ctx.R0 = unchecked(ctx.R6 << 0xf);
            Scheduler.Cycles += 4L;
            goto s_0x0380364a;
        s_0x0380363a:
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x0380363fu;
            Recomp.PushActiveCall(0x0380363eu);
            // This path runs only when bit 0 of R4+0x26 is clear.
            RecompiledFuncs.ARM7.Funcs.FUN_03803730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380363eu)) { return; }
        s_0x0380363e:
            Scheduler.Cycles += 10L;
            // Same store and bit 1 test as on the FUN_03803814 path.
            Memory.Write16(unchecked(ctx.R4 + 0x3a), (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(unchecked(ctx.R4 + 0x26));
            unsigned__3 = ctx.R0 & ctx.R5;
            ctx.Z = unsigned__3 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto s_0x0380364e;
            }
            Scheduler.Cycles += 6L;
            ctx.R1 = Loads.Halfword(unchecked(ctx.R4 + 0x3a));
            // Here the mask is 0x80, which flips bit 7 instead, so 0x0012 becomes 0x0092.
            ctx.R0 = 0x00000080u;
        s_0x0380364a:
            Scheduler.Cycles += 4L;
            // Both flip paths share this XOR: R1 holds the stored halfword, R0 the mask, and only
            // the low 16 bits go back to R4+0x3a.
            ctx.R0 = ctx.R0 ^ ctx.R1;
            Memory.Write16(unchecked(ctx.R4 + 0x3a), (ushort)ctx.R0);
        s_0x0380364e:
            Scheduler.Cycles += 12L;
            // Bit 0 of R4+0x26 again picks the buffer format. Set stores the whole halfword and
            // advances the counter by 2; clear packs bytes two per halfword and advances by 1. R0
            // is left at 1 for the odd test at 0x0380367a.
            ctx.R1 = Loads.Halfword(unchecked(ctx.R4 + 0x26));
            ctx.R0 = 0x00000001u;
            ctx.R1 = ctx.R1 & ctx.R0;
            unsigned__3 = unchecked(ctx.R1 - 0x00000001u);
            ctx.Z = unsigned__3 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 50L;
                // R4+0x28 is the buffer base and R4+0x2c the byte counter. Clearing bit 0 of the
                // counter gives a halfword-aligned offset, so a counter of 5 gives offset 4.
                ctx.R1 = Loads.Word(unchecked(ctx.R4 + 0x2c));
                ctx.R0 = 0x00000001u;
                ctx.R3 = Loads.Halfword(unchecked(ctx.R4 + 0x3a));
                ctx.R2 = Loads.Word(unchecked(ctx.R4 + 0x28));
                ctx.R1 = unchecked(ctx.R1 & ~ctx.R0);
                Memory.Write16(unchecked(ctx.R2 + ctx.R1), (ushort)ctx.R3);
                ctx.R0 = Loads.Halfword(unchecked(ctx.R4 + 0x3a));
                // The halfword also goes to the address read from 0x0380371c. The word 4 bytes
                // below that address gets base plus counter, using the counter from before this
                // step's increment.
                ctx.R2 = Loads.Word(0x0380371cu);
                Memory.Write16(ctx.R2, (ushort)ctx.R0);
                ctx.R1 = Loads.Word(unchecked(ctx.R4 + 0x28));
                ctx.R0 = Loads.Word(unchecked(ctx.R4 + 0x2c));
                ctx.R1 = unchecked(ctx.R1 + ctx.R0);
                ctx.R0 = unchecked(ctx.R2 - 0x00000004u);
                Memory.Write32(ctx.R0, ctx.R1);
                // Counter plus 2 is carried in R0 and written back at 0x038036bc, so 4 becomes 6.
                ctx.R0 = Loads.Word(unchecked(ctx.R4 + 0x2c));
                ctx.R0 = unchecked(ctx.R0 + 0x00000002u);
                Scheduler.Cycles += 4L;
                goto s_0x038036bc;
            }
        s_0x0380367a:
            Scheduler.Cycles += 8L;
            // On the fall-through path R0 is 1, so the AND tests whether the counter is odd. An
            // even counter goes to 0x038036b0 to start a new pair; an odd one completes the pair.
            ctx.R1 = Loads.Word(unchecked(ctx.R4 + 0x2c));
            unsigned__3 = ctx.R0 & ctx.R1;
            ctx.Z = unsigned__3 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                // Moves the low byte of R4+0x3a into the high byte: <<8 then AND 0xFF00 keeps bits
                // 8–15, and the <<16 >>16 pair keeps 16 bits. The OR then adds the first byte held
                // at R4+0x38, so first byte 0x12 and second 0x34 give 0x3412.
                Scheduler.Cycles += 64L;
                ctx.R2 = Loads.Halfword(unchecked(ctx.R4 + 0x3a));
                ctx.R0 = Loads.Halfword(unchecked(ctx.R4 + 0x38));
                ctx.R3 = unchecked(ctx.R2 << 0x8);
                ctx.R2 = 0x000000ffu;
                ctx.R2 = unchecked(ctx.R2 << 0x8);
                ctx.R2 = ctx.R2 & ctx.R3;
                ctx.R2 = unchecked(ctx.R2 << 0x10);
                ctx.R2 = unchecked(ctx.R2 >> 0x10);
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write16(unchecked(ctx.R4 + 0x38), (ushort)ctx.R0);
                ctx.R0 = 0x00000001u;
                ctx.R3 = Loads.Halfword(unchecked(ctx.R4 + 0x38));
                ctx.R2 = Loads.Word(unchecked(ctx.R4 + 0x28));
                // The finished pair is stored at the halfword-aligned offset, so a counter of 5
                // writes at base+4. It is then copied to the same two outside locations as in the
                // whole-halfword branch.
                ctx.R1 = unchecked(ctx.R1 & ~ctx.R0);
                Memory.Write16(unchecked(ctx.R2 + ctx.R1), (ushort)ctx.R3);
                ctx.R0 = Loads.Halfword(unchecked(ctx.R4 + 0x38));
                ctx.R2 = Loads.Word(0x0380371cu);
                Memory.Write16(ctx.R2, (ushort)ctx.R0);
                ctx.R1 = Loads.Word(unchecked(ctx.R4 + 0x28));
                ctx.R0 = Loads.Word(unchecked(ctx.R4 + 0x2c));
                ctx.R1 = unchecked(ctx.R1 + ctx.R0);
                ctx.R0 = unchecked(ctx.R2 - 0x00000004u);
                Memory.Write32(ctx.R0, ctx.R1);
                Scheduler.Cycles += 4L;
                goto s_0x038036b8;
            }
        s_0x038036b0:
            Scheduler.Cycles += 10L;
            // Keeps only the low byte of R4+0x3a (<<24 then >>24) and stores it at R4+0x38 as the
            // first half of a pair. Nothing reaches the buffer yet; 0xAB12 stores 0x0012.
            ctx.R0 = Loads.Halfword(unchecked(ctx.R4 + 0x3a));
            ctx.R0 = unchecked(ctx.R0 << 0x18);
            ctx.R0 = unchecked(ctx.R0 >> 0x18);
            Memory.Write16(unchecked(ctx.R4 + 0x38), (ushort)ctx.R0);
        s_0x038036b8:
            Scheduler.Cycles += 6L;
            // Both byte paths add 1 to the counter, so 4 becomes 5.
            ctx.R0 = Loads.Word(unchecked(ctx.R4 + 0x2c));
            ctx.R0 = unchecked(ctx.R0 + 0x00000001u);
        s_0x038036bc:
            Scheduler.Cycles += 14L;
            // Writes the new counter, then compares it unsigned with the limit at R4+0x30. C clear
            // means the counter is below the limit and the method goes to the epilogue. With a
            // limit of 8, a counter of 7 returns, while 8 is reset to 0 below.
            Memory.Write32(unchecked(ctx.R4 + 0x2c), ctx.R0);
            ctx.R1 = Loads.Word(unchecked(ctx.R4 + 0x2c));
            ctx.R0 = Loads.Word(unchecked(ctx.R4 + 0x30));
            unsigned__r1 = ctx.R1;
            unsigned__r0 = ctx.R0;
            unsigned__3 = unchecked(unsigned__r1 - unsigned__r0);
            ctx.C = unsigned__r1 >= unsigned__r0;
            ctx.V = (int)((unsigned__r1 ^ unsigned__r0) & (unsigned__r1 ^ unsigned__3)) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += 4L;
                goto s_0x038036fe;
            }
            Scheduler.Cycles += 0x10L;
            ctx.R2 = 0x00000000u;
            // At or past the limit, the counter is set to 0. Bit 4 (0x10) of the halfword at
            // R4+0x24 then picks the path: set calls FUN_038019E8 with R0=0x51 and R1=0, while
            // clear first calls FUN_03801AA8 with R0=2 and R1=0x42.
            Memory.Write32(unchecked(ctx.R4 + 0x2c), ctx.R2);
            ctx.R1 = Loads.Halfword(unchecked(ctx.R4 + 0x24));
            ctx.R0 = 0x00000010u;
            ctx.R0 = ctx.R0 & ctx.R1;
            unsigned__r0 = ctx.R0;
            unsigned__2 = 0x00000010u;
            unsigned__3 = unchecked(unsigned__r0 - unsigned__2);
            ctx.Z = unsigned__3 == 0;
            ctx.C = unsigned__r0 >= unsigned__2;
            ctx.V = (int)((unsigned__r0 ^ unsigned__2) & (unsigned__r0 ^ unsigned__3)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
                goto s_0x038036de;
            }
            Scheduler.Cycles += 4L;
            // Adding 0 to R2, which holds 0, sets R1 to 0 with flags as from an add.
            ctx.R0 = 0x00000051u;
            unsigned__r0 = ctx.R2;
            unsigned__2 = 0x00000000u;
            unsigned__3 = unchecked(unsigned__r0 + unsigned__2);
            ctx.N = (int)unsigned__3 < 0;
            ctx.Z = unsigned__3 == 0;
            ctx.C = unsigned__3 < unsigned__r0;
            ctx.V = (int)((unsigned__r0 ^ unsigned__3) & (unsigned__2 ^ unsigned__3)) < 0;
            ctx.R1 = unsigned__3;
        s_0x038036d8:
            Scheduler.Cycles += 4L;
            // 0x038036d8 is reached from two paths, so it runs its own NoteBlock and event check
            // before the call. Both paths set R0=0x51, with R1 either 0 or 4.
            Recomp.NoteBlock(ctx, 0x038036d8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x038036d8u);
            }
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x038036ddu;
            Recomp.PushActiveCall(0x038036dcu);
            RecompiledFuncs.ARM7.Funcs.FUN_038019E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038036dcu)) { return; }
        s_0x038036dc:
            Scheduler.Cycles += 2L;
            Scheduler.Cycles += 4L;
            // After FUN_038019E8 the method goes to the epilogue, skipping the writes at
            // 0x038036f0.
            goto s_0x038036fe;
        s_0x038036de:
            Scheduler.Cycles += 8L;
            ctx.R0 = 0x00000002u;
            unsigned__2 = 0x00000042u;
            ctx.N = (int)unsigned__2 < 0;
            ctx.Z = unsigned__2 == 0;
            ctx.R1 = unsigned__2;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x038036e7u;
            Recomp.PushActiveCall(0x038036e6u);
            RecompiledFuncs.ARM7.Funcs.FUN_03801AA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038036e6u)) { return; }
        s_0x038036e6:
            Scheduler.Cycles += 4L;
            unsigned__r0 = ctx.R0;
            unsigned__2 = 0x00000000u;
            unsigned__3 = unchecked(unsigned__r0 - unsigned__2);
            ctx.Z = unsigned__3 == 0;
            ctx.C = unsigned__r0 >= unsigned__2;
            ctx.V = (int)((unsigned__r0 ^ unsigned__2) & (unsigned__r0 ^ unsigned__3)) < 0;
            // A nonzero result from FUN_03801AA8 falls through to 0x038036f0, while zero calls
            // FUN_038019E8 with R0=0x51 and R1=4.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 4L;
            }
            else
            {
                Scheduler.Cycles += 6L;
                ctx.R0 = 0x00000051u;
                unsigned__2 = 0x00000004u;
                ctx.N = (int)unsigned__2 < 0;
                ctx.Z = unsigned__2 == 0;
                ctx.R1 = unsigned__2;
                Scheduler.Cycles += 4L;
                goto s_0x038036d8;
            }
        s_0x038036f0:
            Scheduler.Cycles += 20L;
            ctx.R0 = 0x00000004u;
            Memory.Write32(unchecked(ctx.R4 + 0x20), ctx.R0);
            ctx.R2 = Loads.Word(0x03803720u);
            ctx.R0 = Loads.Word(0x03803724u);
            ctx.R1 = Loads.Halfword(unchecked(ctx.R2 + 0x00000000u));
            ctx.R0 = ctx.R0 & ctx.R1;
            Memory.Write16(unchecked(ctx.R2 + 0x00000000u), (ushort)ctx.R0);
        s_0x038036fe:
            uint _h4;
            // The epilogue repeats only when the popped address is 0x038036fe. Other targets
            // inside the method leave through the switch gotos.
            do {
                Scheduler.Cycles += 30L;
                // Sets bit 6 (0x40) in the word at the address from 0x03803728 by
                // read-modify-write, then writes 0x40 as a full word to the address from
                // 0x0380372c.
                ctx.R2 = Loads.Word(0x03803728u);
                ctx.R1 = 0x00000040u;
                ctx.R0 = Loads.Word(unchecked(ctx.R2 + 0x00000000u));
                unsigned__3 = ctx.R0 | ctx.R1;
                ctx.N = (int)unsigned__3 < 0;
                ctx.Z = unsigned__3 == 0;
                ctx.R0 = unsigned__3;
                Memory.Write32(unchecked(ctx.R2 + 0x00000000u), ctx.R0);
                ctx.R0 = Loads.Word(0x0380372cu);
                Memory.Write32(unchecked(ctx.R0 + 0x00000000u), ctx.R1);
                uint _h0 = ctx.R13;
                uint _h1 = _h0;
                // R4, R5 and R6 come from the offsets they were pushed at, and the saved R14 goes
                // into R3. R13 rises by 12 and then 4, back to its entry value.
                ctx.R4 = Memory.Read32(unchecked(_h1 + 0x00u));
                ctx.R5 = Memory.Read32(unchecked(_h1 + 0x04u));
                ctx.R6 = Memory.Read32(unchecked(_h1 + 0x08u));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_h1, 3);
                ctx.R13 = unchecked(_h0 + (uint)0x0000000cu);
                uint _h2 = ctx.R13;
                uint _h3 = _h2;
                ctx.R3 = Memory.Read32(unchecked(_h3 + 0x00u));
                ctx.R13 = unchecked(_h2 + (uint)0x00000004u);
                _h4 = ctx.R3;
                // JumpCycles is charged with the Thumb flag from bit 0. When the target without
                // bit 0 equals thumbReturn, the method returns through s_return.
                Scheduler.Cycles += CPUTiming.JumpCycles(_h4, (_h4 & 1u) != 0u);
                if ((_h4 & ~1u) == thumbReturn)
                {
                    goto s_return;
                }
                // Any other target is matched by a two-level range split into small switches. For
                // example, 0x038036bc is above 0x038036b0 and at most 0x038036d8, so the third
                // switch sends it to its label.
                unsigned__r0 = _h4 & ~1u;
                if (unsigned__r0 <= 0x038036b0u)
                {
                    if (unsigned__r0 <= 0x0380364au)
                    {
                        switch (unsigned__r0)
                        {
                        case 0x0380360au:
                            goto s_0x0380360a;
                        case 0x0380363au:
                            goto s_0x0380363a;
                        case 0x0380364au:
                            goto s_0x0380364a;
                        }
                    }
                    else
                    {
                        switch (unsigned__r0)
                        {
                        case 0x0380364eu:
                            goto s_0x0380364e;
                        case 0x0380367au:
                            goto s_0x0380367a;
                        case 0x038036b0u:
                            goto s_0x038036b0;
                        }
                    }
                }
                else
                {
                    if (unsigned__r0 <= 0x038036d8u)
                    {
                        switch (unsigned__r0)
                        {
                        case 0x038036b8u:
                            goto s_0x038036b8;
                        case 0x038036bcu:
                            goto s_0x038036bc;
                        case 0x038036d8u:
                            goto s_0x038036d8;
                        }
                    }
                    else
                    {
                        switch (unsigned__r0)
                        {
                        case 0x038036deu:
                            goto s_0x038036de;
                        case 0x038036f0u:
                            goto s_0x038036f0;
                        }
                    }
                }
            } while (unsigned__r0 == 0x038036feu);
            // Unmatched targets in 0x038035fa..0x03803711 throw JumpError. The unchecked
            // subtraction wraps addresses below 0x038035fa to large values, so one compare covers
            // both ends; 0x03803600 gives 6 and throws.
            if (unchecked((ctx.R3 & ~1u) - 0x038035fau) < 0x118u)
            {
                throw LibRecomp.ARM7.Recomp.JumpError("FUN_038035F8", 0x03803710u, ctx.R3);
            }
            // Targets outside the method go to IndirectJump. R14 is read before that call, and the
            // value read is what TailJump receives together with thumbReturn.
            uint _returnAddress = ctx.R14;
            LibRecomp.ARM7.Recomp.IndirectJump(ctx, ctx.R3);
            LibRecomp.ARM7.Recomp.TailJump(ctx, _returnAddress, thumbReturn);
        // Copies bit 0 of the return address into CPSR bit 5, the Thumb bit.
        s_return:
            ctx.WriteCPSR(unchecked((ctx.CPSR & ~(uint)0x00000020u) | ((_h4 & 1u) << 5)), 0xff);
        }
    }
}
