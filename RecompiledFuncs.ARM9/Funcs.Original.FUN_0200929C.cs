/*
 * Runs the ARM Thumb routine at 0x200929C against an emulated CPU context. It saves r3-r7 and LR
 * on the emulated stack, works on a state block at 0x2115CF8, and usually ends by calling a
 * completion callback stored in that block, with a status code in R0. A nonzero R2 clears two
 * words of the block and passes status 6. Otherwise bits 8-14 of R1 equal to 48 hand off to a
 * handler pointer at offset 32, and any other value lets the low byte of R1 pick a status directly
 * or, when zero, lets the word at offset 24 pick one of nine handlers through a halfword jump
 * table. Those handlers unpack bit fields at 0x2FFFDE8, 0x2FFFDEA and 0x2FFFDEC into records
 * reached through offsets 12 and 16, or change bits of the halfword at 0x2FFFDEA, while the word
 * at offset 28 holds the callback back during such a change. Blocks charge Scheduler.Cycles, and
 * calls can unwind and later resume at labels through HasPendingResume and TryResumeAt.
 */
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using NTRModern.ARM9;
using MemoryRead = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R1 and R2 as inputs and R14 as the caller's return address. R13 must point at
        /// emulated stack with 24 writable bytes below it. On the normal exit, R3-R7 are reloaded
        /// from that frame and R13 is back at its entry value. R0-R2 and the flags hold whatever
        /// the last step or callback left in them.
        /// </summary>
        public static void FUN_0200929C(LibRecomp.RecompContext ctx)
        {
            // Runs before the resume check, so it is reached on resumed entries as well as on
            // fresh calls.
            NoteEntry(0x200929cu);
            // Caller's return address with the Thumb bit cleared.
            uint retAddr = ctx.R14 & 0xFFFFFFFEu;
            // Each of the three pop sequences sets this before any path reaches L_return, where
            // its bit 0 decides the Thumb bit.
            uint exitTarget;
            // When a resume is pending, the listed addresses are tried in order. The first one
            // that TakePendingResume accepts jumps straight to its label and skips the prologue
            // push. The code after that label then relies on R13 already pointing at the saved
            // six-word frame.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x20092aeu)) goto L_20092ae;
                if (TakePendingResume(0x20092b8u)) goto L_20092b8;
                if (TakePendingResume(0x20092c8u)) goto L_20092c8;
                if (TakePendingResume(0x20092cau)) goto L_20092ca;
                if (TakePendingResume(0x20092e4u)) goto L_20092e4;
                if (TakePendingResume(0x20092e6u)) goto L_20092e6;
                if (TakePendingResume(0x20092e8u)) goto L_20092e8;
                if (TakePendingResume(0x20092eau)) goto L_20092ea;
                if (TakePendingResume(0x20092f0u)) goto L_20092f0;
                if (TakePendingResume(0x20092fau)) goto L_20092fa;
                if (TakePendingResume(0x2009326u)) goto L_2009326;
                if (TakePendingResume(0x2009334u)) goto L_2009334;
                if (TakePendingResume(0x2009340u)) goto L_2009340;
                if (TakePendingResume(0x200934cu)) goto L_200934c;
                if (TakePendingResume(0x2009354u)) goto L_2009354;
                if (TakePendingResume(0x2009358u)) goto L_2009358;
                if (TakePendingResume(0x2009366u)) goto L_2009366;
                if (TakePendingResume(0x2009372u)) goto L_2009372;
                if (TakePendingResume(0x2009376u)) goto L_2009376;
                if (TakePendingResume(0x200937eu)) goto L_200937e;
                if (TakePendingResume(0x2009382u)) goto L_2009382;
                if (TakePendingResume(0x2009390u)) goto L_2009390;
                if (TakePendingResume(0x200939cu)) goto L_200939c;
                if (TakePendingResume(0x20093a8u)) goto L_20093a8;
                if (TakePendingResume(0x20093b0u)) goto L_20093b0;
                if (TakePendingResume(0x20093beu)) goto L_20093be;
                if (TakePendingResume(0x20093cau)) goto L_20093ca;
                if (TakePendingResume(0x20093d0u)) goto L_20093d0;
                if (TakePendingResume(0x20093deu)) goto L_20093de;
                if (TakePendingResume(0x20093e4u)) goto L_20093e4;
                if (TakePendingResume(0x20093e8u)) goto L_20093e8;
                if (TakePendingResume(0x20093f6u)) goto L_20093f6;
                if (TakePendingResume(0x20093f8u)) goto L_20093f8;
                if (TakePendingResume(0x200940eu)) goto L_200940e;
                if (TakePendingResume(0x200941au)) goto L_200941a;
                if (TakePendingResume(0x200942cu)) goto L_200942c;
                if (TakePendingResume(0x200943cu)) goto L_200943c;
                if (TakePendingResume(0x200944cu)) goto L_200944c;
                if (TakePendingResume(0x200947au)) goto L_200947a;
                if (TakePendingResume(0x200947eu)) goto L_200947e;
                if (TakePendingResume(0x2009484u)) goto L_2009484;
                if (TakePendingResume(0x200949cu)) goto L_200949c;
                if (TakePendingResume(0x20094a2u)) goto L_20094a2;
                if (TakePendingResume(0x20094a6u)) goto L_20094a6;
                if (TakePendingResume(0x20094ceu)) goto L_20094ce;
                if (TakePendingResume(0x20094d4u)) goto L_20094d4;
                if (TakePendingResume(0x20094ecu)) goto L_20094ec;
                if (TakePendingResume(0x20094f2u)) goto L_20094f2;
                if (TakePendingResume(0x20094f4u)) goto L_20094f4;
                if (TakePendingResume(0x20094fcu)) goto L_20094fc;
                if (TakePendingResume(0x200951au)) goto L_200951a;
                if (TakePendingResume(0x200951eu)) goto L_200951e;
                if (TakePendingResume(0x2009522u)) goto L_2009522;
                if (TakePendingResume(0x2009526u)) goto L_2009526;
                if (TakePendingResume(0x2009528u)) goto L_2009528;
                if (TakePendingResume(0x2009538u)) goto L_2009538;
                if (TakePendingResume(0x2009548u)) goto L_2009548;
            }

            // Reached on a fresh call, or when no listed address was taken. The two halfwords at
            // 0x200929C and 0x200929E lie below 0x20092A0, so their fetches are charged against
            // the block at 0x2009280 and the next two against the block at 0x20092A0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009280u, 2, true) + CPUTiming.FetchCycles(0x20092a0u, 2, true);
            // The block is noted first. HandleEvents then runs only when the cycle count has
            // reached Scheduler.NextEvent, so due events are serviced before anything is pushed.
            NoteBlock(ctx, 0x200929cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x200929cu);

            // push {r3-r7, lr}
            uint spBase = ctx.R13;
            // Lowest register at the lowest address: R3 at frame, R7 at frame+16 and LR at
            // frame+20. All three pop sequences read back from these same offsets.
            uint frame = spBase - 24;
            MemoryRead.Write32(frame, ctx.R3);
            MemoryRead.Write32(frame + 4, ctx.R4);
            MemoryRead.Write32(frame + 8, ctx.R5);
            MemoryRead.Write32(frame + 12, ctx.R6);
            MemoryRead.Write32(frame + 16, ctx.R7);
            MemoryRead.Write32(frame + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
            // SP moves down only after all six stores. For example, an entry SP of 0x1000 gives a
            // frame at 0xFE8, which is where every later R13-based read looks.
            ctx.R13 = spBase - 24;

            // The word at 0x200954C is charged as a read, and R4 is set directly to 0x2115CF8. R4
            // stays the base of the state block for the whole method, and its offsets 4, 8, 12,
            // 16, 20, 24, 28 and 32 are used below.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200954cu);
            ctx.R4 = 0x2115cf8u;
            // R2 equal to zero takes the request path at L_20092CA with R1 untouched. Any nonzero
            // R2 falls through to clear offsets 28 and 4 and to report status 6.
            ctx.Z = (ctx.R2 == 0);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20092cau, true); goto L_20092ca; }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20092a0u, 3, true);
            // Offset 28 is written only when it is nonzero, so a word that is already clear sees
            // no store.
            ctx.R0 = Word(ctx.R4 + 28);
            ctx.Z = (ctx.R0 == 0);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20092aeu, true); }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x20092a0u, 2, true); ctx.R0 = 0; MemoryRead.Write32(ctx.R4 + 28, ctx.R0); }
        L_20092ae:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20092a0u, 3, true);
            // Offset 4 gets the same clear-if-set step. The sequence from here to the callback
            // matches the one from L_2009528 onward, except that the status is fixed at 6 and
            // offset 28 has just been cleared, not tested.
            ctx.R0 = Word(ctx.R4 + 4);
            ctx.Z = (ctx.R0 == 0);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20092b8u, true); }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x20092a0u, 2, true); ctx.R0 = 0; MemoryRead.Write32(ctx.R4 + 4, ctx.R0); }
        L_20092b8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20092a0u, 3, true);
            // A zero pointer at offset 8 skips to the epilogue through L_20092E4, so no callback
            // is made. A nonzero pointer is zeroed before it is called, so later runs do not call
            // it again unless something stores a pointer there once more.
            ctx.R2 = Word(ctx.R4 + 8);
            // CMP r2, #0
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = (ctx.R2 == 0);
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20092e4u, true); goto L_20092e4; }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20092a0u, 1, true) + CPUTiming.FetchCycles(0x20092c0u, 4, true);
            ctx.R0 = 0;
            MemoryRead.Write32(ctx.R4 + 8, ctx.R0);
            // The callback receives R1 equal to the word at offset 20 and R0 equal to 6.
            ctx.R1 = Word(ctx.R4 + 20);
            // MOVS r0, #6
            ctx.N = false;
            ctx.Z = false;
            ctx.R0 = 6;
            // BLX r2
            uint callbackA = ctx.R2;
            // LR is set to 0x20092C9, the halfword after the call with bit 0 set for Thumb.
            // JumpCycles is told the callee's state from bit 0 of the pointer, as BLX uses it.
            ctx.R14 = 0x20092c9u;
            Scheduler.Cycles += CPUTiming.JumpCycles(callbackA, (callbackA & 1) != 0);
            ctx.R14 = 0x20092c9u;
            LookupFunc(callbackA)(ctx);
            // If the callee is unwinding and TryResumeAt(0x20092C8) returns false, the method
            // returns at once with its frame still on the emulated stack. Otherwise it continues
            // at the label below.
            if (IsUnwinding && !TryResumeAt(0x20092c8u)) return;
        L_20092c8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20092c0u, 1, true);
            // Restore r3-r7 and return.
            uint popBaseA = ctx.R13;
            // The sixth word is the saved LR. It becomes the branch target rather than being
            // loaded into a register.
            ctx.R3 = MemoryRead.Read32(popBaseA);
            ctx.R4 = MemoryRead.Read32(popBaseA + 4);
            ctx.R5 = MemoryRead.Read32(popBaseA + 8);
            ctx.R6 = MemoryRead.Read32(popBaseA + 12);
            ctx.R7 = MemoryRead.Read32(popBaseA + 16);
            uint targetA = MemoryRead.Read32(popBaseA + 20);
            // The full popped value is kept, bit 0 included, so L_return can set the Thumb bit
            // from it.
            exitTarget = targetA;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBaseA, 6, false);
            // SP returns to its entry value. For example, a frame at 0xFE8 gives 0x1000.
            ctx.R13 = popBaseA + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(targetA, (targetA & 1) != 0);
            // The usual case is a saved LR that matches retAddr once bit 0 is ignored, and the
            // method simply returns to its caller.
            if ((targetA & 0xFFFFFFFEu) == retAddr) goto L_return;
            // A popped address that names one of this method's labels continues there instead of
            // leaving the method.
            switch (targetA & 0xFFFFFFFEu)
            {
                case 0x20092aeu: goto L_20092ae;
                case 0x20092b8u: goto L_20092b8;
                case 0x20092c8u: goto L_20092c8;
                case 0x20092cau: goto L_20092ca;
                case 0x20092e4u: goto L_20092e4;
                case 0x20092e6u: goto L_20092e6;
                case 0x20092e8u: goto L_20092e8;
                case 0x20092eau: goto L_20092ea;
                case 0x20092f0u: goto L_20092f0;
                case 0x20092fau: goto L_20092fa;
                case 0x2009326u: goto L_2009326;
                case 0x2009354u: goto L_2009354;
                case 0x2009358u: goto L_2009358;
                case 0x2009376u: goto L_2009376;
                case 0x2009382u: goto L_2009382;
                case 0x20093d0u: goto L_20093d0;
                case 0x20093deu: goto L_20093de;
                case 0x20093e4u: goto L_20093e4;
                case 0x20093e8u: goto L_20093e8;
                case 0x20093f6u: goto L_20093f6;
                case 0x20093f8u: goto L_20093f8;
                case 0x200942cu: goto L_200942c;
                case 0x200943cu: goto L_200943c;
                case 0x200944cu: goto L_200944c;
                case 0x200947eu: goto L_200947e;
                case 0x2009484u: goto L_2009484;
                case 0x20094a2u: goto L_20094a2;
                case 0x20094a6u: goto L_20094a6;
                case 0x20094d4u: goto L_20094d4;
                case 0x20094f2u: goto L_20094f2;
                case 0x20094f4u: goto L_20094f4;
                case 0x20094fcu: goto L_20094fc;
                case 0x200951au: goto L_200951a;
                case 0x200951eu: goto L_200951e;
                case 0x2009522u: goto L_2009522;
                case 0x2009526u: goto L_2009526;
                case 0x2009528u: goto L_2009528;
                case 0x2009538u: goto L_2009538;
                case 0x2009548u: goto L_2009548;
            }
            // The unsigned subtraction accepts only addresses from 0x200929E up to 0x200955B,
            // since 0x200929E plus 0x2BE is 0x200955C. An address in that range that is not a
            // label throws JumpError rather than landing mid-block. Lower addresses wrap to large
            // values and fail the test.
            if ((targetA & 0xFFFFFFFEu) - 0x200929eu < 0x2beu) throw JumpError("FUN_0200929C", 0x20092c8u, targetA);
            // Targets outside this method go through IndirectJump. TailJump then receives the LR
            // held before that jump together with this call's retAddr.
            uint savedLrA = ctx.R14;
            IndirectJump(ctx, targetA);
            TailJump(ctx, savedLrA, retAddr);
            goto L_return;

        L_20092ca:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20092c0u, 10, true);
            // R2 becomes 127 << 8, which is 0x7F00, the mask for bits 8-14.
            ctx.R2 = 127;
            ctx.R2 = ctx.R2 << 8;
            // R0 keeps the low byte of R1, through a shift left by 24 and then right by 24.
            // L_20092EA tests it when bits 8-14 are not 48.
            ctx.R0 = ctx.R1 << 24;
            // R1 ends up holding bits 8-14 shifted down to the bottom. For example, an input R1 of
            // 0x3005 gives R0 = 5 and R1 = 0x30, which is 48.
            ctx.R1 = ctx.R1 & ctx.R2;
            ctx.R1 = ctx.R1 >> 8;
            ctx.R1 = ctx.R1 << 24;
            ctx.R1 = ctx.R1 >> 24;
            ctx.R0 = ctx.R0 >> 24;
            // Only 48 leads to the handler at offset 32. Any other value, such as 0x31 from an
            // input of 0x3105, goes to L_20092EA.
            ctx.Z = (ctx.R1 == 48);
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20092eau, true); goto L_20092ea; }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20092c0u, 1, true) + CPUTiming.FetchCycles(0x20092e0u, 2, true);
            // When the handler word at offset 32 is zero, the method returns through L_20092E4
            // without calling anything and without touching offsets 4, 8 or 28.
            ctx.R0 = Word(ctx.R4 + 32);
            // CMP r0, #0
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = (ctx.R0 == 0);
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20092e6u, true); goto L_20092e6; }
        L_20092e4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20092e0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2009548u, true);
            goto L_2009548;
        L_20092e6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20092e0u, 1, true);
            // BLX r0
            uint handler = ctx.R0;
            // The handler is called with R0 equal to its own address, R1 = 48 and R2 = 0x7F00, as
            // the steps above left them. After it returns, the pop follows at once, and the
            // callback at offset 8 is not run on this path.
            ctx.R14 = 0x20092e9u;
            Scheduler.Cycles += CPUTiming.JumpCycles(handler, (handler & 1) != 0);
            ctx.R14 = 0x20092e9u;
            LookupFunc(handler)(ctx);
            if (IsUnwinding && !TryResumeAt(0x20092e8u)) return;
        L_20092e8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20092e0u, 1, true);
            // Restore r3-r7 and return.
            uint popBaseB = ctx.R13;
            // This is the same pop and dispatch as after L_20092C8, but JumpError reports
            // 0x20092E8 as the location.
            ctx.R3 = MemoryRead.Read32(popBaseB);
            ctx.R4 = MemoryRead.Read32(popBaseB + 4);
            ctx.R5 = MemoryRead.Read32(popBaseB + 8);
            ctx.R6 = MemoryRead.Read32(popBaseB + 12);
            ctx.R7 = MemoryRead.Read32(popBaseB + 16);
            uint targetB = MemoryRead.Read32(popBaseB + 20);
            exitTarget = targetB;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBaseB, 6, false);
            ctx.R13 = popBaseB + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(targetB, (targetB & 1) != 0);
            if ((targetB & 0xFFFFFFFEu) == retAddr) goto L_return;
            switch (targetB & 0xFFFFFFFEu)
            {
                case 0x20092aeu: goto L_20092ae;
                case 0x20092b8u: goto L_20092b8;
                case 0x20092c8u: goto L_20092c8;
                case 0x20092cau: goto L_20092ca;
                case 0x20092e4u: goto L_20092e4;
                case 0x20092e6u: goto L_20092e6;
                case 0x20092e8u: goto L_20092e8;
                case 0x20092eau: goto L_20092ea;
                case 0x20092f0u: goto L_20092f0;
                case 0x20092fau: goto L_20092fa;
                case 0x2009326u: goto L_2009326;
                case 0x2009354u: goto L_2009354;
                case 0x2009358u: goto L_2009358;
                case 0x2009376u: goto L_2009376;
                case 0x2009382u: goto L_2009382;
                case 0x20093d0u: goto L_20093d0;
                case 0x20093deu: goto L_20093de;
                case 0x20093e4u: goto L_20093e4;
                case 0x20093e8u: goto L_20093e8;
                case 0x20093f6u: goto L_20093f6;
                case 0x20093f8u: goto L_20093f8;
                case 0x200942cu: goto L_200942c;
                case 0x200943cu: goto L_200943c;
                case 0x200944cu: goto L_200944c;
                case 0x200947eu: goto L_200947e;
                case 0x2009484u: goto L_2009484;
                case 0x20094a2u: goto L_20094a2;
                case 0x20094a6u: goto L_20094a6;
                case 0x20094d4u: goto L_20094d4;
                case 0x20094f2u: goto L_20094f2;
                case 0x20094f4u: goto L_20094f4;
                case 0x20094fcu: goto L_20094fc;
                case 0x200951au: goto L_200951a;
                case 0x200951eu: goto L_200951e;
                case 0x2009522u: goto L_2009522;
                case 0x2009526u: goto L_2009526;
                case 0x2009528u: goto L_2009528;
                case 0x2009538u: goto L_2009538;
                case 0x2009548u: goto L_2009548;
            }
            // Uses the same range test as the first pop sequence, from 0x200929E up to 0x200955B.
            if ((targetB & 0xFFFFFFFEu) - 0x200929eu < 0x2beu) throw JumpError("FUN_0200929C", 0x20092e8u, targetB);
            uint savedLrB = ctx.R14;
            IndirectJump(ctx, targetB);
            TailJump(ctx, savedLrB, retAddr);
            goto L_return;

        L_20092ea:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20092e0u, 2, true);
            // R0 here is the low byte of the caller's R1. A nonzero value goes to L_20094FC, which
            // turns it into a status directly. Zero reads a kind from offset 24.
            ctx.Z = (ctx.R0 == 0);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20092f0u, true); }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x20092e0u, 1, true); Scheduler.Cycles += CPUTiming.JumpCycles(0x20094fcu, true); goto L_20094fc; }
        L_20092f0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20092e0u, 4, true);
            // Every jump-table target is reached through here, so the kind always comes from
            // offset 24.
            ctx.R0 = Word(ctx.R4 + 24);
            // R5 starts at 0 and is the status handed to the callback at L_2009528 unless a later
            // step replaces it. Some handlers also store R5 into records as a zero.
            ctx.R5 = 0;
            // CMP r0, #15
            uint kind = ctx.R0;
            // The kind is compared as an unsigned number. Kinds 0 to 15 use the jump table. For
            // example, kind 16 gives C set and Z clear and goes to L_20094F4, and a value that is
            // negative as a signed number counts as large.
            uint kindDiff = kind - 15;
            ctx.Z = (kindDiff == 0);
            ctx.C = (kind >= 15);
            if (!ctx.C || ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20092fau, true); }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x20092e0u, 1, true); Scheduler.Cycles += CPUTiming.JumpCycles(0x20094f4u, true); goto L_20094f4; }
        L_20092fa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20092e0u, 3, true) + CPUTiming.FetchCycles(0x2009300u, 3, true);
            // The entry for a kind is the halfword at 0x2009306 plus twice the kind. For example,
            // kind 3 reads 0x2009300 + 6 + 6 = 0x200930C, and kind 15 reads 0x2009324, the last
            // entry before L_2009326.
            uint kindIn = ctx.R0;
            uint kindDouble = kindIn + kindIn;
            ctx.V = (int)(kindIn ^ kindDouble) < 0;
            ctx.R0 = kindDouble;
            ctx.R0 = ctx.R0 + 0x2009300u;
            ctx.R0 = Halfword(ctx.R0 + 6);
            // Shifting left and then arithmetically right by 16 sign-extends the entry, so table
            // offsets are signed.
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            // Jump table on the request kind.
            uint kindTarget = 0x2009308u + ctx.R0;
            // The target is 0x2009308 plus the entry. Each entry must land on one of the nine
            // labels below.
            Scheduler.Cycles += CPUTiming.JumpCycles(kindTarget, true);
            switch (kindTarget & 0xFFFFFFFEu)
            {
                case 0x2009326u: goto L_2009326;
                case 0x2009358u: goto L_2009358;
                case 0x2009382u: goto L_2009382;
                case 0x20093d0u: goto L_20093d0;
                case 0x20093e8u: goto L_20093e8;
                case 0x20093f8u: goto L_20093f8;
                case 0x200944cu: goto L_200944c;
                case 0x20094a6u: goto L_20094a6;
                case 0x2009528u: goto L_2009528;
            }
            // Reached only when a table entry yields an address other than those nine labels.
            throw SwitchError("FUN_0200929C", 0x2009304u, kindTarget);

        L_2009326:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009320u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2009550u);
            // R7 holds the address of the packed word at 0x2FFFDE8, and R6 holds the record
            // pointer from offset 12. Both are used again after the calls below, which relies on
            // the ARM convention that callees preserve r4-r11.
            ctx.R7 = 0x2fffde8u;
            ctx.R6 = Word(ctx.R4 + 12);
            ctx.R0 = Word(ctx.R7);
            // Keeps bits 0-7. For example, 0x00123456 gives 0x56.
            ctx.R0 = ctx.R0 << 24;
            uint field1 = ctx.R0 >> 24;
            ctx.N = (int)field1 < 0;
            ctx.Z = (field1 == 0);
            ctx.C = (ctx.R0 & 0x800000u) != 0;
            ctx.R0 = field1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200955cu, true);
            ctx.R14 = 0x2009335u;
            PushActiveCall(0x2009334u);
            Funcs.FUN_0200955C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2009334u)) return;
        L_2009334:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009320u, 6, true);
            // The result of FUN_0200955C for bits 0-7 becomes word 0 of the record. The next two
            // fields become words 1 and 2.
            MemoryRead.Write32(ctx.R6, ctx.R0);
            ctx.R0 = Word(ctx.R7);
            // Keeps bits 8-12: shifting left by 19 puts bit 12 at bit 31, and shifting right by 27
            // keeps five bits. For example, 0x00123456 gives 0x14.
            ctx.R0 = ctx.R0 << 19;
            uint field2 = ctx.R0 >> 27;
            ctx.N = (int)field2 < 0;
            ctx.Z = (field2 == 0);
            ctx.C = (ctx.R0 & 0x4000000u) != 0;
            ctx.R0 = field2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200955cu, true);
            ctx.R14 = 0x2009341u;
            PushActiveCall(0x2009340u);
            Funcs.FUN_0200955C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2009340u)) return;
        L_2009340:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009340u, 6, true);
            MemoryRead.Write32(ctx.R6 + 4, ctx.R0);
            ctx.R0 = Word(ctx.R7);
            // Keeps bits 16-21, six bits. For example, 0x00123456 gives 0x12.
            ctx.R0 = ctx.R0 << 10;
            uint field3 = ctx.R0 >> 26;
            ctx.N = (int)field3 < 0;
            ctx.Z = (field3 == 0);
            ctx.C = (ctx.R0 & 0x2000000u) != 0;
            ctx.R0 = field3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200955cu, true);
            ctx.R14 = 0x200934du;
            PushActiveCall(0x200934cu);
            Funcs.FUN_0200955C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x200934cu)) return;
        L_200934c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009340u, 4, true);
            MemoryRead.Write32(ctx.R6 + 8, ctx.R0);
            // ADDS r0, r6, #0
            ctx.N = (int)ctx.R6 < 0;
            ctx.Z = (ctx.R6 == 0);
            ctx.C = false;
            ctx.V = false;
            // R0 is pointed at the record itself, whose first three words were just filled, before
            // FUN_020097F8 is called. The value it returns in R0 becomes word 3 at L_2009354.
            ctx.R0 = ctx.R6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20097f8u, true);
            ctx.R14 = 0x2009355u;
            PushActiveCall(0x2009354u);
            Funcs.FUN_020097F8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2009354u)) return;
        L_2009354:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009340u, 2, true);
            // L_2009354 is shared. The L_20093F8 path also arrives here with the sum of its flag
            // bits in R0, to be stored as word 3, so the event check runs on both paths.
            NoteBlock(ctx, 0x2009354u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2009354u);
            MemoryRead.Write32(ctx.R6 + 12, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2009528u, true);
            goto L_2009528;

        L_2009358:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009340u, 4, true) + CPUTiming.FetchCycles(0x2009360u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2009554u);
            // Reads the packed word at 0x2FFFDEC into the record from offset 12.
            ctx.R7 = 0x2fffdecu;
            ctx.R6 = Word(ctx.R4 + 12);
            ctx.R0 = Word(ctx.R7);
            // Keeps bits 0-5. For example, 0x00563412 gives 0x12.
            ctx.R0 = ctx.R0 << 26;
            uint field4 = ctx.R0 >> 26;
            ctx.N = (int)field4 < 0;
            ctx.Z = (field4 == 0);
            ctx.C = (ctx.R0 & 0x2000000u) != 0;
            ctx.R0 = field4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200955cu, true);
            ctx.R14 = 0x2009367u;
            PushActiveCall(0x2009366u);
            Funcs.FUN_0200955C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2009366u)) return;
        L_2009366:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009360u, 6, true);
            MemoryRead.Write32(ctx.R6, ctx.R0);
            ctx.R0 = Word(ctx.R7);
            // Keeps bits 8-14, seven bits. For example, 0x00563412 gives 0x34.
            ctx.R0 = ctx.R0 << 17;
            uint field5 = ctx.R0 >> 25;
            ctx.N = (int)field5 < 0;
            ctx.Z = (field5 == 0);
            ctx.C = (ctx.R0 & 0x1000000u) != 0;
            ctx.R0 = field5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200955cu, true);
            ctx.R14 = 0x2009373u;
            PushActiveCall(0x2009372u);
            Funcs.FUN_0200955C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2009372u)) return;
        L_2009372:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009360u, 2, true);
            MemoryRead.Write32(ctx.R6 + 4, ctx.R0);
            // The word is loaded here so that L_2009376 can extract its last field. The L_20093CA
            // path loads the same word as R7 + 4, since its R7 is 0x2FFFDE8.
            ctx.R0 = Word(ctx.R7);
        L_2009376:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009360u, 4, true);
            NoteBlock(ctx, 0x2009376u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2009376u);
            // Keeps bits 16-22, seven bits. For example, 0x00563412 gives 0x56.
            ctx.R0 = ctx.R0 << 9;
            uint field6 = ctx.R0 >> 25;
            ctx.N = (int)field6 < 0;
            ctx.Z = (field6 == 0);
            ctx.C = (ctx.R0 & 0x1000000u) != 0;
            ctx.R0 = field6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200955cu, true);
            ctx.R14 = 0x200937fu;
            PushActiveCall(0x200937eu);
            Funcs.FUN_0200955C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x200937eu)) return;
        L_200937e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009360u, 1, true) + CPUTiming.FetchCycles(0x2009380u, 1, true);
            // Word 2 goes to whichever record R6 holds: the offset 12 record on the L_2009358
            // path, or the offset 16 record on the L_2009382 path.
            MemoryRead.Write32(ctx.R6 + 8, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2009528u, true);
            goto L_2009528;

        L_2009382:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009380u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2009550u);
            // Fills the record at offset 12 exactly as L_2009326 does, including word 3 from
            // FUN_020097F8. It then fills a second record at offset 16 from the word at 0x2FFFDEC
            // with the same fields that L_2009358 uses.
            ctx.R7 = 0x2fffde8u;
            ctx.R6 = Word(ctx.R4 + 12);
            ctx.R0 = Word(ctx.R7);
            ctx.R0 = ctx.R0 << 24;
            uint field7 = ctx.R0 >> 24;
            ctx.N = (int)field7 < 0;
            ctx.Z = (field7 == 0);
            ctx.C = (ctx.R0 & 0x800000u) != 0;
            ctx.R0 = field7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200955cu, true);
            ctx.R14 = 0x2009391u;
            PushActiveCall(0x2009390u);
            Funcs.FUN_0200955C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2009390u)) return;
        L_2009390:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009380u, 6, true);
            MemoryRead.Write32(ctx.R6, ctx.R0);
            ctx.R0 = Word(ctx.R7);
            ctx.R0 = ctx.R0 << 19;
            uint field8 = ctx.R0 >> 27;
            ctx.N = (int)field8 < 0;
            ctx.Z = (field8 == 0);
            ctx.C = (ctx.R0 & 0x4000000u) != 0;
            ctx.R0 = field8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200955cu, true);
            ctx.R14 = 0x200939du;
            PushActiveCall(0x200939cu);
            Funcs.FUN_0200955C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x200939cu)) return;
        L_200939c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009380u, 2, true) + CPUTiming.FetchCycles(0x20093a0u, 4, true);
            MemoryRead.Write32(ctx.R6 + 4, ctx.R0);
            ctx.R0 = Word(ctx.R7);
            ctx.R0 = ctx.R0 << 10;
            uint field9 = ctx.R0 >> 26;
            ctx.N = (int)field9 < 0;
            ctx.Z = (field9 == 0);
            ctx.C = (ctx.R0 & 0x2000000u) != 0;
            ctx.R0 = field9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200955cu, true);
            ctx.R14 = 0x20093a9u;
            PushActiveCall(0x20093a8u);
            Funcs.FUN_0200955C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20093a8u)) return;
        L_20093a8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20093a0u, 4, true);
            MemoryRead.Write32(ctx.R6 + 8, ctx.R0);
            // ADDS r0, r6, #0
            ctx.N = (int)ctx.R6 < 0;
            ctx.Z = (ctx.R6 == 0);
            ctx.C = false;
            ctx.V = false;
            ctx.R0 = ctx.R6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20097f8u, true);
            ctx.R14 = 0x20093b1u;
            PushActiveCall(0x20093b0u);
            Funcs.FUN_020097F8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20093b0u)) return;
        L_20093b0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20093a0u, 7, true);
            // Word 3 of the first record is stored before R6 switches to the record at offset 16.
            // R7 still holds 0x2FFFDE8, so R7 + 4 addresses the word at 0x2FFFDEC.
            MemoryRead.Write32(ctx.R6 + 12, ctx.R0);
            ctx.R0 = Word(ctx.R7 + 4);
            ctx.R6 = Word(ctx.R4 + 16);
            ctx.R0 = ctx.R0 << 26;
            uint field10 = ctx.R0 >> 26;
            ctx.N = (int)field10 < 0;
            ctx.Z = (field10 == 0);
            ctx.C = (ctx.R0 & 0x2000000u) != 0;
            ctx.R0 = field10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200955cu, true);
            ctx.R14 = 0x20093bfu;
            PushActiveCall(0x20093beu);
            Funcs.FUN_0200955C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20093beu)) return;
        L_20093be:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20093a0u, 1, true) + CPUTiming.FetchCycles(0x20093c0u, 5, true);
            MemoryRead.Write32(ctx.R6, ctx.R0);
            ctx.R0 = Word(ctx.R7 + 4);
            ctx.R0 = ctx.R0 << 17;
            uint field11 = ctx.R0 >> 25;
            ctx.N = (int)field11 < 0;
            ctx.Z = (field11 == 0);
            ctx.C = (ctx.R0 & 0x1000000u) != 0;
            ctx.R0 = field11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200955cu, true);
            ctx.R14 = 0x20093cbu;
            PushActiveCall(0x20093cau);
            Funcs.FUN_0200955C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20093cau)) return;
        L_20093ca:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20093c0u, 3, true);
            MemoryRead.Write32(ctx.R6 + 4, ctx.R0);
            // Loads the word for the last field and joins L_2009376, which extracts bits 16-22 and
            // stores them as word 2 of the offset 16 record.
            ctx.R0 = Word(ctx.R7 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2009376u, true);
            goto L_2009376;

        L_20093d0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20093c0u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2009558u);
            // Reads the halfword at 0x2FFFDEA. R0 is the record pointer from offset 12, and only
            // its first word is written on this path.
            ctx.R1 = 0x2fffdeau;
            ctx.R0 = Word(ctx.R4 + 12);
            ctx.R1 = Halfword(ctx.R1);
            // Keeps bits 0-3. For example, 0x1234 gives 4, which stores 1. Any other value stores
            // R5, which is 0 on the jump-table path.
            ctx.R1 = ctx.R1 << 28;
            ctx.R1 = ctx.R1 >> 28;
            ctx.Z = (ctx.R1 == 4);
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20093e4u, true); goto L_20093e4; }
        L_20093de:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20093c0u, 1, true) + CPUTiming.FetchCycles(0x20093e0u, 2, true);
            NoteBlock(ctx, 0x20093deu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20093deu);
            // L_20093E8 also ends here when its bit is set. In both cases the callback then runs
            // with status 0.
            ctx.R1 = 1;
            MemoryRead.Write32(ctx.R0, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2009528u, true);
            goto L_2009528;
        L_20093e4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20093e0u, 2, true);
            NoteBlock(ctx, 0x20093e4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20093e4u);
            // R5 is still the 0 set at L_20092F0 when this label is reached through the jump
            // table.
            MemoryRead.Write32(ctx.R0, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2009528u, true);
            goto L_2009528;

        L_20093e8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20093e0u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2009558u);
            ctx.R1 = 0x2fffdeau;
            ctx.R0 = Word(ctx.R4 + 12);
            ctx.R1 = Halfword(ctx.R1);
            // Shifting left by 25 brings bit 6 to bit 31. For example, 0x0040 gives 1 and stores 1
            // through L_20093DE, while a clear bit stores R5 through L_20093F6 and L_20093E4.
            ctx.R1 = ctx.R1 << 25;
            uint bit6 = ctx.R1 >> 31;
            ctx.Z = (bit6 == 0);
            ctx.R1 = bit6;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20093f6u, true); }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x20093e0u, 1, true); Scheduler.Cycles += CPUTiming.JumpCycles(0x20093deu, true); goto L_20093de; }
        L_20093f6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20093e0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20093e4u, true);
            goto L_20093e4;

        L_20093f8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20093e0u, 4, true) + CPUTiming.FetchCycles(0x2009400u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2009554u);
            ctx.R7 = 0x2fffdecu;
            ctx.R6 = Word(ctx.R4 + 12);
            ctx.R0 = Word(ctx.R7);
            // Bits 0-2 of the word at 0x2FFFDEC go into word 0 as they are, without passing
            // through FUN_0200955C.
            ctx.R0 = ctx.R0 << 29;
            ctx.R0 = ctx.R0 >> 29;
            MemoryRead.Write32(ctx.R6, ctx.R0);
            ctx.R0 = Word(ctx.R7);
            // Keeps bits 8-13, six bits. For example, 0x00563412 gives 0x34.
            ctx.R0 = ctx.R0 << 18;
            uint field12 = ctx.R0 >> 26;
            ctx.N = (int)field12 < 0;
            ctx.Z = (field12 == 0);
            ctx.C = (ctx.R0 & 0x2000000u) != 0;
            ctx.R0 = field12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200955cu, true);
            ctx.R14 = 0x200940fu;
            PushActiveCall(0x200940eu);
            Funcs.FUN_0200955C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x200940eu)) return;
        L_200940e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009400u, 6, true);
            MemoryRead.Write32(ctx.R6 + 4, ctx.R0);
            ctx.R0 = Word(ctx.R7);
            ctx.R0 = ctx.R0 << 9;
            uint field13 = ctx.R0 >> 25;
            ctx.N = (int)field13 < 0;
            ctx.Z = (field13 == 0);
            ctx.C = (ctx.R0 & 0x1000000u) != 0;
            ctx.R0 = field13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200955cu, true);
            ctx.R14 = 0x200941bu;
            PushActiveCall(0x200941au);
            Funcs.FUN_0200955C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x200941au)) return;
        L_200941a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009400u, 3, true) + CPUTiming.FetchCycles(0x2009420u, 3, true);
            MemoryRead.Write32(ctx.R6 + 8, ctx.R0);
            // Word 3 starts from R5, which is 0. It then gains 1 for bit 7, 2 for bit 15 and 4 for
            // bit 23 of the word at 0x2FFFDEC.
            MemoryRead.Write32(ctx.R6 + 12, ctx.R5);
            ctx.R0 = Word(ctx.R7);
            // Tests bit 7. For example, 0x00808080 sets all three bits and leaves 7 in word 3,
            // while 0x00000080 leaves 1.
            ctx.R0 = ctx.R0 << 24;
            uint bit7 = ctx.R0 >> 31;
            ctx.Z = (bit7 == 0);
            ctx.R0 = bit7;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x200942cu, true); }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x2009420u, 3, true); ctx.R0 = Word(ctx.R6 + 12); ctx.R0 = ctx.R0 + 1; MemoryRead.Write32(ctx.R6 + 12, ctx.R0); }
        L_200942c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009420u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2009554u);
            ctx.R0 = 0x2fffdecu;
            ctx.R0 = Word(ctx.R0);
            ctx.R0 = ctx.R0 << 16;
            // Tests bit 15. When it is set, word 3 is reloaded, 2 is added and the sum is stored
            // back.
            uint bit15 = ctx.R0 >> 31;
            ctx.Z = (bit15 == 0);
            ctx.R0 = bit15;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x200943cu, true); }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x2009420u, 3, true); ctx.R0 = Word(ctx.R6 + 12); ctx.R0 = ctx.R0 + 2; MemoryRead.Write32(ctx.R6 + 12, ctx.R0); }
        L_200943c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009420u, 2, true) + CPUTiming.FetchCycles(0x2009440u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2009554u);
            ctx.R0 = 0x2fffdecu;
            ctx.R0 = Word(ctx.R0);
            ctx.R0 = ctx.R0 << 8;
            uint bit23 = ctx.R0 >> 31;
            ctx.Z = (bit23 == 0);
            ctx.R0 = bit23;
            // A clear bit 23 leaves word 3 as it is. A set bit 23 adds 4 in R0 and stores the sum
            // through L_2009354, which also runs that label's event check.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x2009528u, true); goto L_2009528; }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009440u, 3, true);
            ctx.R0 = Word(ctx.R6 + 12);
            ctx.R0 = ctx.R0 + 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2009354u, true);
            goto L_2009354;

        L_200944c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009440u, 3, true);
            // A nonzero word at offset 28, such as one left by an earlier pass whose FUN_020095E0
            // call returned nonzero, is cleared at L_20094A2. L_2009528 then runs the callback
            // with status 0.
            ctx.R1 = Word(ctx.R4 + 28);
            ctx.Z = (ctx.R1 == 0);
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20094a2u, true); goto L_20094a2; }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009440u, 5, true);
            // The first word of the record at offset 12 picks the direction. A value of 1 sets
            // bits 0-3 of the halfword at 0x2FFFDEA to 4, and any other value clears them.
            ctx.R0 = Word(ctx.R4 + 12);
            ctx.R0 = Word(ctx.R0);
            ctx.Z = (ctx.R0 == 1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2009558u);
            ctx.R0 = 0x2fffdeau;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x2009484u, true); goto L_2009484; }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009440u, 2, true) + CPUTiming.FetchCycles(0x2009460u, 3, true);
            // If bits 0-3 already hold 4, nothing changes, and the callback runs at L_2009528 with
            // status 0.
            ctx.R2 = Halfword(ctx.R0);
            ctx.R2 = ctx.R2 << 28;
            ctx.R2 = ctx.R2 >> 28;
            ctx.Z = (ctx.R2 == 4);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x2009528u, true); goto L_2009528; }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009460u, 10, true);
            // Offset 28 was 0 here, so it becomes 1 with C and V clear. It stays 1 if FUN_020095E0
            // returns nonzero, which makes L_2009528 return without calling the callback.
            uint countA = ctx.R1;
            uint countASum = countA + 1;
            ctx.C = countASum < countA;
            ctx.V = (int)((countA ^ countASum) & (1 ^ countASum)) < 0;
            ctx.R1 = countASum;
            MemoryRead.Write32(ctx.R4 + 28, ctx.R1);
            // Keeps bits 4-15 and sets bits 0-3 to 4. For example, 0x1239 becomes 0x1234.
            ctx.R2 = Halfword(ctx.R0);
            ctx.R1 = 15;
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R1 = 4;
            uint modeSet = ctx.R1 | ctx.R2;
            ctx.N = (int)modeSet < 0;
            ctx.Z = (modeSet == 0);
            ctx.R1 = modeSet;
            MemoryRead.Write16(ctx.R0, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20095e0u, true);
            ctx.R14 = 0x200947bu;
            PushActiveCall(0x200947au);
            Funcs.FUN_020095E0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x200947au)) return;
        L_200947a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009460u, 2, true);
            // A nonzero result ends this pass with offset 28 still at 1. Zero falls into
            // L_200947E.
            ctx.Z = (ctx.R0 == 0);
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x2009528u, true); goto L_2009528; }
        L_200947e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009460u, 1, true) + CPUTiming.FetchCycles(0x2009480u, 2, true);
            NoteBlock(ctx, 0x200947eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x200947eu);
            // R5 is still 0 here, so offset 28 is cleared, and R5 then becomes 3 so that L_2009528
            // calls the callback with status 3. A zero result on the L_2009484, L_20094A6 and
            // L_20094D4 branches also lands here.
            MemoryRead.Write32(ctx.R4 + 28, ctx.R5);
            ctx.R5 = 3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2009528u, true);
            goto L_2009528;
        L_2009484:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009480u, 4, true);
            // If bits 0-3 are already 0, nothing needs changing. For example, 0x1230 goes straight
            // to L_2009528.
            ctx.R2 = Halfword(ctx.R0);
            ctx.R2 = ctx.R2 << 28;
            uint modeBits = ctx.R2 >> 28;
            ctx.Z = (modeBits == 0);
            ctx.R2 = modeBits;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x2009528u, true); goto L_2009528; }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009480u, 8, true);
            uint countB = ctx.R1;
            uint countBSum = countB + 1;
            ctx.C = countBSum < countB;
            ctx.V = (int)((countB ^ countBSum) & (1 ^ countBSum)) < 0;
            ctx.R1 = countBSum;
            MemoryRead.Write32(ctx.R4 + 28, ctx.R1);
            // Clears bits 0-3, so 0x1234 becomes 0x1230, then counts in offset 28 and calls
            // FUN_020095E0 as the other branch does.
            ctx.R2 = Halfword(ctx.R0);
            ctx.R1 = 15;
            uint modeCleared = ctx.R2 & ~ctx.R1;
            ctx.N = (int)modeCleared < 0;
            ctx.Z = (modeCleared == 0);
            ctx.R2 = modeCleared;
            MemoryRead.Write16(ctx.R0, (ushort)ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20095e0u, true);
            ctx.R14 = 0x200949du;
            PushActiveCall(0x200949cu);
            Funcs.FUN_020095E0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x200949cu)) return;
        L_200949c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009480u, 2, true);
            ctx.Z = (ctx.R0 == 0);
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x2009528u, true); goto L_2009528; }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20094a0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200947eu, true);
            goto L_200947e;
        L_20094a2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20094a0u, 2, true);
            NoteBlock(ctx, 0x20094a2u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20094a2u);
            // Writes R5, which is 0 on these paths, into offset 28, so L_2009528 finds it clear
            // and runs the callback.
            MemoryRead.Write32(ctx.R4 + 28, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2009528u, true);
            goto L_2009528;

        L_20094a6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20094a0u, 3, true);
            // Works like L_200944C but on bit 6 (value 64) of the halfword at 0x2FFFDEA rather
            // than bits 0-3. A record word 0 equal to 1 sets the bit, any other value clears it,
            // and a bit that already matches skips the change.
            ctx.R1 = Word(ctx.R4 + 28);
            ctx.Z = (ctx.R1 == 0);
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20094f2u, true); goto L_20094f2; }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20094a0u, 5, true);
            ctx.R0 = Word(ctx.R4 + 12);
            ctx.R0 = Word(ctx.R0);
            ctx.Z = (ctx.R0 == 1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2009558u);
            ctx.R0 = 0x2fffdeau;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x20094d4u, true); goto L_20094d4; }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20094a0u, 4, true);
            ctx.R2 = Halfword(ctx.R0);
            ctx.R2 = ctx.R2 << 25;
            uint flagA = ctx.R2 >> 31;
            ctx.Z = (flagA == 0);
            ctx.R2 = flagA;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x2009528u, true); goto L_2009528; }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20094a0u, 1, true) + CPUTiming.FetchCycles(0x20094c0u, 7, true);
            uint countC = ctx.R1;
            uint countCSum = countC + 1;
            ctx.C = countCSum < countC;
            ctx.V = (int)((countC ^ countCSum) & (1 ^ countCSum)) < 0;
            ctx.R1 = countCSum;
            MemoryRead.Write32(ctx.R4 + 28, ctx.R1);
            ctx.R2 = Halfword(ctx.R0);
            // Sets bit 6. For example, 0x1234 becomes 0x1274.
            ctx.R1 = 64;
            uint flagSet = ctx.R1 | ctx.R2;
            ctx.N = (int)flagSet < 0;
            ctx.Z = (flagSet == 0);
            ctx.R1 = flagSet;
            MemoryRead.Write16(ctx.R0, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20095e0u, true);
            ctx.R14 = 0x20094cfu;
            PushActiveCall(0x20094ceu);
            Funcs.FUN_020095E0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20094ceu)) return;
        L_20094ce:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20094c0u, 2, true);
            ctx.Z = (ctx.R0 == 0);
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x2009528u, true); goto L_2009528; }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20094c0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200947eu, true);
            goto L_200947e;
        L_20094d4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20094c0u, 4, true);
            ctx.R2 = Halfword(ctx.R0);
            ctx.R2 = ctx.R2 << 25;
            uint flagB = ctx.R2 >> 31;
            ctx.Z = (flagB == 0);
            ctx.R2 = flagB;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x2009528u, true); goto L_2009528; }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20094c0u, 2, true) + CPUTiming.FetchCycles(0x20094e0u, 6, true);
            uint countD = ctx.R1;
            uint countDSum = countD + 1;
            ctx.C = countDSum < countD;
            ctx.V = (int)((countD ^ countDSum) & (1 ^ countDSum)) < 0;
            ctx.R1 = countDSum;
            MemoryRead.Write32(ctx.R4 + 28, ctx.R1);
            ctx.R2 = Halfword(ctx.R0);
            // Clears bit 6. For example, 0x1274 becomes 0x1234.
            ctx.R1 = 64;
            uint flagCleared = ctx.R2 & ~ctx.R1;
            ctx.N = (int)flagCleared < 0;
            ctx.Z = (flagCleared == 0);
            ctx.R2 = flagCleared;
            MemoryRead.Write16(ctx.R0, (ushort)ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20095e0u, true);
            ctx.R14 = 0x20094edu;
            PushActiveCall(0x20094ecu);
            Funcs.FUN_020095E0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20094ecu)) return;
        L_20094ec:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20094e0u, 2, true);
            ctx.Z = (ctx.R0 == 0);
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x2009528u, true); goto L_2009528; }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20094e0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200947eu, true);
            goto L_200947e;
        L_20094f2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20094e0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20094a2u, true);
            goto L_20094a2;

        L_20094f4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20094e0u, 4, true);
            // Kinds above 15 end up here. Offset 28 is cleared, and status 4 is reported.
            ctx.R0 = 0;
            ctx.R5 = 4;
            MemoryRead.Write32(ctx.R4 + 28, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2009528u, true);
            goto L_2009528;

        L_20094fc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20094e0u, 2, true) + CPUTiming.FetchCycles(0x2009500u, 2, true);
            // Offset 28 is cleared first, so on this path the test at L_2009528 never holds the
            // callback back.
            ctx.R1 = 0;
            MemoryRead.Write32(ctx.R4 + 28, ctx.R1);
            // CMP r0, #4
            uint selector = ctx.R0;
            // Selectors above 4 give status 6 at L_2009526. For example, 5 leaves C set and Z
            // clear.
            uint selectorDiff = selector - 4;
            ctx.Z = (selectorDiff == 0);
            ctx.C = (selector >= 4);
            if (ctx.C && !ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x2009526u, true); goto L_2009526; }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009500u, 6, true);
            // The entry is the signed halfword at 0x2009510 plus twice the selector. For example,
            // selector 1 reads 0x2009512 and selector 4 reads 0x2009518, just before L_200951A.
            ctx.R0 = ctx.R0 + ctx.R0;
            ctx.R0 = ctx.R0 + 0x200950au;
            ctx.R0 = Halfword(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            // Jump table on the selector.
            uint selectorTarget = 0x2009512u + ctx.R0;
            // The target is 0x2009512 plus the entry, and it must be one of the four status labels
            // below.
            Scheduler.Cycles += CPUTiming.JumpCycles(selectorTarget, true);
            switch (selectorTarget & 0xFFFFFFFEu)
            {
                case 0x200951au: goto L_200951a;
                case 0x200951eu: goto L_200951e;
                case 0x2009522u: goto L_2009522;
                case 0x2009526u: goto L_2009526;
            }
            // Reached only when a table entry yields an address other than those four labels.
            throw SwitchError("FUN_0200929C", 0x200950eu, selectorTarget);
        // The four labels set R5 to 4, 5, 1 or 6, and all of them join L_2009528.
        L_200951a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009500u, 2, true);
            ctx.R5 = 4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2009528u, true);
            goto L_2009528;
        L_200951e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009500u, 1, true) + CPUTiming.FetchCycles(0x2009520u, 1, true);
            ctx.R5 = 5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2009528u, true);
            goto L_2009528;
        L_2009522:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009520u, 2, true);
            ctx.R5 = 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2009528u, true);
            goto L_2009528;
        L_2009526:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009520u, 1, true);
            ctx.R5 = 6;
        L_2009528:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009520u, 3, true);
            // This is the common end of the request path. A nonzero word at offset 28 returns at
            // once and leaves offsets 4 and 8, and the callback, for a later pass.
            ctx.R0 = Word(ctx.R4 + 28);
            // CMP r0, #0
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = (ctx.R0 == 0);
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x2009548u, true); goto L_2009548; }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009520u, 3, true);
            // Offset 4 is cleared if set, in the same way as before the first callback.
            ctx.R0 = Word(ctx.R4 + 4);
            ctx.Z = (ctx.R0 == 0);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x2009538u, true); }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x2009520u, 2, true); ctx.R0 = 0; MemoryRead.Write32(ctx.R4 + 4, ctx.R0); }
        L_2009538:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009520u, 3, true);
            // A nonzero callback at offset 8 is zeroed and then called with R1 equal to the word
            // at offset 20. A zero pointer goes straight to the pop.
            ctx.R2 = Word(ctx.R4 + 8);
            // CMP r2, #0
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = (ctx.R2 == 0);
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x2009548u, true); }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2009520u, 1, true) + CPUTiming.FetchCycles(0x2009540u, 4, true);
                ctx.R0 = 0;
                MemoryRead.Write32(ctx.R4 + 8, ctx.R0);
                // R0 carries the status: 0 by default, or 1, 3, 4, 5 or 6 from the steps above.
                // For example, a kind above 15 passes 4.
                ctx.R1 = Word(ctx.R4 + 20);
                // MOVS r0, r5
                ctx.N = (int)ctx.R5 < 0;
                ctx.Z = (ctx.R5 == 0);
                ctx.C = false;
                ctx.V = false;
                ctx.R0 = ctx.R5;
                // BLX r2
                uint callbackB = ctx.R2;
                // The BLX handling is the same as for the first callback, with LR at 0x2009549 and
                // resumption at 0x2009548.
                ctx.R14 = 0x2009549u;
                Scheduler.Cycles += CPUTiming.JumpCycles(callbackB, (callbackB & 1) != 0);
                ctx.R14 = 0x2009549u;
                LookupFunc(callbackB)(ctx);
                if (IsUnwinding && !TryResumeAt(0x2009548u)) return;
            }
        L_2009548:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2009540u, 1, true);
            // Restore r3-r7 and return.
            uint popBaseC = ctx.R13;
            // This third copy of the pop and dispatch reports 0x2009548 in JumpError. The branches
            // that go through L_20092E4 with a zero pointer also arrive here.
            ctx.R3 = MemoryRead.Read32(popBaseC);
            ctx.R4 = MemoryRead.Read32(popBaseC + 4);
            ctx.R5 = MemoryRead.Read32(popBaseC + 8);
            ctx.R6 = MemoryRead.Read32(popBaseC + 12);
            ctx.R7 = MemoryRead.Read32(popBaseC + 16);
            uint targetC = MemoryRead.Read32(popBaseC + 20);
            exitTarget = targetC;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBaseC, 6, false);
            ctx.R13 = popBaseC + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(targetC, (targetC & 1) != 0);
            if ((targetC & 0xFFFFFFFEu) == retAddr) goto L_return;
            switch (targetC & 0xFFFFFFFEu)
            {
                case 0x20092aeu: goto L_20092ae;
                case 0x20092b8u: goto L_20092b8;
                case 0x20092c8u: goto L_20092c8;
                case 0x20092cau: goto L_20092ca;
                case 0x20092e4u: goto L_20092e4;
                case 0x20092e6u: goto L_20092e6;
                case 0x20092e8u: goto L_20092e8;
                case 0x20092eau: goto L_20092ea;
                case 0x20092f0u: goto L_20092f0;
                case 0x20092fau: goto L_20092fa;
                case 0x2009326u: goto L_2009326;
                case 0x2009354u: goto L_2009354;
                case 0x2009358u: goto L_2009358;
                case 0x2009376u: goto L_2009376;
                case 0x2009382u: goto L_2009382;
                case 0x20093d0u: goto L_20093d0;
                case 0x20093deu: goto L_20093de;
                case 0x20093e4u: goto L_20093e4;
                case 0x20093e8u: goto L_20093e8;
                case 0x20093f6u: goto L_20093f6;
                case 0x20093f8u: goto L_20093f8;
                case 0x200942cu: goto L_200942c;
                case 0x200943cu: goto L_200943c;
                case 0x200944cu: goto L_200944c;
                case 0x200947eu: goto L_200947e;
                case 0x2009484u: goto L_2009484;
                case 0x20094a2u: goto L_20094a2;
                case 0x20094a6u: goto L_20094a6;
                case 0x20094d4u: goto L_20094d4;
                case 0x20094f2u: goto L_20094f2;
                case 0x20094f4u: goto L_20094f4;
                case 0x20094fcu: goto L_20094fc;
                case 0x200951au: goto L_200951a;
                case 0x200951eu: goto L_200951e;
                case 0x2009522u: goto L_2009522;
                case 0x2009526u: goto L_2009526;
                case 0x2009528u: goto L_2009528;
                case 0x2009538u: goto L_2009538;
                case 0x2009548u: goto L_2009548;
            }
            if ((targetC & 0xFFFFFFFEu) - 0x200929eu < 0x2beu) throw JumpError("FUN_0200929C", 0x2009548u, targetC);
            uint savedLrC = ctx.R14;
            IndirectJump(ctx, targetC);
            // No goto follows TailJump, so execution falls straight into L_return with exitTarget
            // taken from this pop.
            TailJump(ctx, savedLrC, retAddr);
        // Bit 5 of CPSR, the Thumb bit, follows bit 0 of the popped return address; for example,
        // 0x02001235 leaves it set.
        L_return:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((exitTarget & 1) << 5), 0xff);
        }
    }
}
