/*
 * Draws a zero-terminated string of 16-bit character codes into packed pixel fields on the
 * emulated ARM9. ctx holds the guest registers and Memory the guest address space. After saving
 * R4–R7 and the link register and reserving a 1276-byte frame, it calls FUN_02023E28, takes a
 * destination base from FUN_02026C94 and a selector from FUN_02023F04; a selector of 0–4 indexes
 * an in-code halfword table that picks one of four drawing loops or the exit. Each loop walks the
 * string: code 64 followed by 120 or 121 and three decimal digits moves a pen, code 10 starts a
 * new line, and any other code goes to a function pointer reached through the second argument,
 * which supplies glyph metrics and a pixel-data pointer. The loops copy the glyph's nonzero 1-,
 * 2-, 3- or 4-bit source values into 2-bit or 4-bit destination fields. Every path leaves through
 * one epilogue that returns the FUN_02026C94 result in R0, and labels named by guest addresses let
 * execution resume partway through.
 */
namespace RecompiledFuncs.ARM9;
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>FUN_02023F70 | 0x2023f70 | ARM9</summary>
        /// <param name="ctx">The recompiler context</param>
        public static void FUN_02023F70(RecompContext ctx) {
            // Records entry at the routine's guest address before any resume dispatch or prologue
            // work runs.
            Recomp.NoteEntry(0x2023f70U);
            // Caller's return address with the Thumb bit cleared. The epilogue compares the popped
            // return address with it to tell a normal return from a jump elsewhere.
            uint sp4 = ctx.R14 & ~1U;
            // When a resume is pending, each TakePendingResume test matches one guest address that
            // follows a call or starts a block, and the goto enters at that label. Entering this
            // way skips the register saves and frame allocation below, so the frame at ctx.R13 and
            // the argument slots at sp+0..sp+12 are taken as already in place. If no address
            // matches, execution falls through to a normal entry.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x2023f8cU)) goto l_0x2023f8c;
                if (Recomp.TakePendingResume(0x2023f94U)) goto l_0x2023f94;
                if (Recomp.TakePendingResume(0x2023f9cU)) goto l_0x2023f9c;
                if (Recomp.TakePendingResume(0x2023fa2U)) goto l_0x2023fa2;
                if (Recomp.TakePendingResume(0x2023fb8U)) goto l_0x2023fb8;
                if (Recomp.TakePendingResume(0x2023fd6U)) goto l_0x2023fd6;
                if (Recomp.TakePendingResume(0x2023fe4U)) goto l_0x2023fe4;
                if (Recomp.TakePendingResume(0x2023feeU)) goto l_0x2023fee;
                if (Recomp.TakePendingResume(0x2024000U)) goto l_0x2024000;
                if (Recomp.TakePendingResume(0x202401aU)) goto l_0x202401a;
                if (Recomp.TakePendingResume(0x202401eU)) goto l_0x202401e;
                if (Recomp.TakePendingResume(0x202403eU)) goto l_0x202403e;
                if (Recomp.TakePendingResume(0x2024048U)) goto l_0x2024048;
                if (Recomp.TakePendingResume(0x2024058U)) goto l_0x2024058;
                if (Recomp.TakePendingResume(0x202406eU)) goto l_0x202406e;
                if (Recomp.TakePendingResume(0x2024082U)) goto l_0x2024082;
                if (Recomp.TakePendingResume(0x202409aU)) goto l_0x202409a;
                if (Recomp.TakePendingResume(0x20240e8U)) goto l_0x20240e8;
                if (Recomp.TakePendingResume(0x20240f2U)) goto l_0x20240f2;
                if (Recomp.TakePendingResume(0x20240fcU)) goto l_0x20240fc;
                if (Recomp.TakePendingResume(0x202410eU)) goto l_0x202410e;
                if (Recomp.TakePendingResume(0x2024116U)) goto l_0x2024116;
                if (Recomp.TakePendingResume(0x2024118U)) goto l_0x2024118;
                if (Recomp.TakePendingResume(0x2024136U)) goto l_0x2024136;
                if (Recomp.TakePendingResume(0x2024144U)) goto l_0x2024144;
                if (Recomp.TakePendingResume(0x202414cU)) goto l_0x202414c;
                if (Recomp.TakePendingResume(0x202415eU)) goto l_0x202415e;
                if (Recomp.TakePendingResume(0x2024178U)) goto l_0x2024178;
                if (Recomp.TakePendingResume(0x202417cU)) goto l_0x202417c;
                if (Recomp.TakePendingResume(0x2024198U)) goto l_0x2024198;
                if (Recomp.TakePendingResume(0x20241a2U)) goto l_0x20241a2;
                if (Recomp.TakePendingResume(0x20241aeU)) goto l_0x20241ae;
                if (Recomp.TakePendingResume(0x20241c4U)) goto l_0x20241c4;
                if (Recomp.TakePendingResume(0x20241d8U)) goto l_0x20241d8;
                if (Recomp.TakePendingResume(0x20241eeU)) goto l_0x20241ee;
                if (Recomp.TakePendingResume(0x2024244U)) goto l_0x2024244;
                if (Recomp.TakePendingResume(0x2024252U)) goto l_0x2024252;
                if (Recomp.TakePendingResume(0x202425cU)) goto l_0x202425c;
                if (Recomp.TakePendingResume(0x202426eU)) goto l_0x202426e;
                if (Recomp.TakePendingResume(0x2024276U)) goto l_0x2024276;
                if (Recomp.TakePendingResume(0x2024278U)) goto l_0x2024278;
                if (Recomp.TakePendingResume(0x2024296U)) goto l_0x2024296;
                if (Recomp.TakePendingResume(0x20242a4U)) goto l_0x20242a4;
                if (Recomp.TakePendingResume(0x20242b0U)) goto l_0x20242b0;
                if (Recomp.TakePendingResume(0x20242c2U)) goto l_0x20242c2;
                if (Recomp.TakePendingResume(0x20242dcU)) goto l_0x20242dc;
                if (Recomp.TakePendingResume(0x20242e0U)) goto l_0x20242e0;
                if (Recomp.TakePendingResume(0x20242fcU)) goto l_0x20242fc;
                if (Recomp.TakePendingResume(0x2024306U)) goto l_0x2024306;
                if (Recomp.TakePendingResume(0x2024312U)) goto l_0x2024312;
                if (Recomp.TakePendingResume(0x2024328U)) goto l_0x2024328;
                if (Recomp.TakePendingResume(0x202433cU)) goto l_0x202433c;
                if (Recomp.TakePendingResume(0x2024352U)) goto l_0x2024352;
                if (Recomp.TakePendingResume(0x20243aaU)) goto l_0x20243aa;
                if (Recomp.TakePendingResume(0x20243b8U)) goto l_0x20243b8;
                if (Recomp.TakePendingResume(0x20243c2U)) goto l_0x20243c2;
                if (Recomp.TakePendingResume(0x20243d4U)) goto l_0x20243d4;
                if (Recomp.TakePendingResume(0x20243dcU)) goto l_0x20243dc;
                if (Recomp.TakePendingResume(0x20243deU)) goto l_0x20243de;
                if (Recomp.TakePendingResume(0x20243fcU)) goto l_0x20243fc;
                if (Recomp.TakePendingResume(0x202440aU)) goto l_0x202440a;
                if (Recomp.TakePendingResume(0x2024412U)) goto l_0x2024412;
                if (Recomp.TakePendingResume(0x2024424U)) goto l_0x2024424;
                if (Recomp.TakePendingResume(0x202443eU)) goto l_0x202443e;
                if (Recomp.TakePendingResume(0x2024442U)) goto l_0x2024442;
                if (Recomp.TakePendingResume(0x202445eU)) goto l_0x202445e;
                if (Recomp.TakePendingResume(0x2024468U)) goto l_0x2024468;
                if (Recomp.TakePendingResume(0x2024474U)) goto l_0x2024474;
                if (Recomp.TakePendingResume(0x202448aU)) goto l_0x202448a;
                if (Recomp.TakePendingResume(0x202449eU)) goto l_0x202449e;
                if (Recomp.TakePendingResume(0x20244b4U)) goto l_0x20244b4;
                if (Recomp.TakePendingResume(0x202450aU)) goto l_0x202450a;
                if (Recomp.TakePendingResume(0x2024518U)) goto l_0x2024518;
                if (Recomp.TakePendingResume(0x2024522U)) goto l_0x2024522;
                if (Recomp.TakePendingResume(0x2024534U)) goto l_0x2024534;
                if (Recomp.TakePendingResume(0x202453cU)) goto l_0x202453c;
            }
            // Charges instruction-fetch cycles for the opening block, then lets the scheduler run
            // any due events before guest state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2023f60U, 8, true) + CPUTiming.FetchCycles(0x2023f80U, 6, true);
            Recomp.NoteBlock(ctx, 0x2023f70U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x2023f70U);
            }
            // Pushes R4–R7 and the link register as five words just below the incoming stack
            // pointer, lowest register at the lowest address, as a Thumb PUSH lays them out. The
            // epilogue pops them in the same order from the same place.
            uint entrySp = ctx.R13;
            uint saveBase = entrySp - 20U;
            Memory.Write32(saveBase, ctx.R4);
            Memory.Write32(saveBase + 4U, ctx.R5);
            Memory.Write32(saveBase + 8U, ctx.R6);
            Memory.Write32(saveBase + 12U, ctx.R7);
            Memory.Write32(saveBase + 16U, ctx.R14);
            // Removes from the cycle count the amount CPUTiming.SequentialSaving reports for the
            // five sequential stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(saveBase, 5, true);
            // Reserves 1276 bytes of locals (508 + 508 + 260) below the saved registers, so the
            // frame spans 1296 bytes from the incoming stack pointer. The epilogue adds back the
            // same three amounts in the same order.
            ctx.R13 = entrySp - 20U;
            ctx.R13 = ctx.R13 - 508U;
            ctx.R13 = ctx.R13 - 508U;
            ctx.R13 = ctx.R13 - 260U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20242acU);
            // 1296 plus the new stack pointer equals the incoming stack pointer, so the word
            // loaded here is the first argument the caller left on its stack. It is the pointer to
            // the 16-bit character codes that R4 walks through for the rest of the routine.
            ctx.R4 = 1296U;
            // The first argument is kept in R5 because every call overwrites R0. The flags mirror
            // a MOVS; no branch reads them before they are set again.
            ctx.R5 = ctx.R0;
            ctx.N = (int)ctx.R5 < 0;
            ctx.Z = ctx.R5 == 0U;
            ctx.C = false;
            ctx.V = false;
            ctx.R4 = ctx.R4 + ctx.R13;
            ctx.R4 = Loads.Word(ctx.R4);
            // Spills the second, third and fourth arguments to sp+4, sp+8 and sp+12 and stores the
            // string pointer at sp+0. Later code reloads them from these slots because each call
            // clobbers R1–R3.
            Memory.Write32(ctx.R13 + 4U, ctx.R1);
            Memory.Write32(ctx.R13, ctx.R4);
            Memory.Write32(ctx.R13 + 8U, ctx.R2);
            Memory.Write32(ctx.R13 + 12U, ctx.R3);
            // Calls FUN_02023E28 with R0–R3 still holding the caller's first four arguments. Each
            // direct call sets R14 to the return address with bit 0 set for Thumb, registers the
            // call site, and afterwards checks IsUnwinding: if unwinding is under way and cannot
            // resume at this site, the routine returns at once.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2023e28U, true);
            ctx.R14 = 0x2023f8dU;
            Recomp.PushActiveCall(0x2023f8cU);
            Funcs.FUN_02023E28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2023f8cU)) return;
        l_0x2023f8c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2023f80U, 4, true);
            // Loads the word at offset 4 of the first argument and negates it as a Thumb NEG
            // would: C is set only when the operand is zero and V only for 0x80000000. Example: 5
            // becomes 0xFFFFFFFB. The negated value is FUN_02026C94's argument.
            ctx.R0 = Loads.Word(ctx.R5 + 4U);
            {
                uint operand = ctx.R0;
                uint result = 0U - operand;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0U;
                ctx.C = operand == 0U;
                ctx.V = (int)(operand & result) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2026c94U, true);
            ctx.R14 = 0x2023f95U;
            Recomp.PushActiveCall(0x2023f94U);
            Funcs.FUN_02026C94(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2023f94U)) return;
        l_0x2023f94:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2023f80U, 4, true);
            // The FUN_02026C94 result at sp+156 is both the base from which each drawing path
            // offsets its destination bytes and the value the epilogue returns in R0.
            Memory.Write32(ctx.R13 + 156U, ctx.R0);
            // FUN_02023F04 receives the second argument; its result selects the drawing path.
            ctx.R0 = Loads.Word(ctx.R13 + 4U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2023f04U, true);
            ctx.R14 = 0x2023f9dU;
            Recomp.PushActiveCall(0x2023f9cU);
            Funcs.FUN_02023F04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2023f9cU)) return;
        l_0x2023f9c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2023f80U, 2, true);
            {
                // Unsigned compare with 4. The else branch, taken when C is set and Z clear, means
                // the value is above 4 and leaves through the epilogue; only 0 through 4 reach the
                // table. Example: 5 gives C true and Z false and exits; 4 gives Z true and
                // continues.
                uint value = ctx.R0;
                uint result = value - 4U;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0U;
                ctx.C = value >= 4U;
                ctx.V = (int)((value ^ 4U) & (value ^ result)) < 0;
            }
            if (!ctx.C || ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2023fa2U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023fa0U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202453cU, true);
                goto l_0x202453c;
            }
        l_0x2023fa2:;
            // Doubles the selector into a halfword offset and reads the halfword at 0x2023fae + 2
            // × R0 in guest memory; shifting left 16 and then arithmetically right 16 sign-extends
            // it. Adding 0x2023fb0 yields the branch target.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2023fa0U, 6, true);
            {
                uint doubled = ctx.R0 + ctx.R0;
                ctx.V = (int)(ctx.R0 ^ doubled) < 0;
                ctx.R0 = doubled;
            }
            ctx.R0 = ctx.R0 + 0x2023fa8U;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6U);
            ctx.R0 = ctx.R0 << 16;
            {
                uint extended = (uint)((int)ctx.R0 >> 16);
                ctx.N = (int)extended < 0;
                ctx.Z = extended == 0U;
                ctx.C = (ctx.R0 & 0x8000U) != 0U;
                ctx.R0 = extended;
            }
            uint tableTarget = 0x2023fb0U + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(tableTarget, true);
            // Only the five listed targets can be taken; bit 0 is masked off before matching.
            switch (tableTarget & ~1U) {
                case 0x2023fb8U:
                    goto l_0x2023fb8;
                case 0x2024118U:
                    goto l_0x2024118;
                case 0x2024278U:
                    goto l_0x2024278;
                case 0x20243deU:
                    goto l_0x20243de;
                case 0x202453cU:
                    goto l_0x202453c;
            }
            // Raised only when the table yields an address outside the five cases; it names the
            // table jump's address and the computed target.
            throw Recomp.SwitchError("FUN_02023F70", 0x2023facU, tableTarget);
        l_0x2023fb8:;
            // Path for a 1-bit source into 2-bit destination fields. It sets up per-call state on
            // the stack, then enters the character loop at 0x202410e.
            Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x2023fa0U, 4, true) + CPUTiming.FetchCycles(0x2023fc0U, 10, true);
            // Takes bits 3–5 of the first argument's first word into R2: shifting left 26 moves
            // bit 5 to bit 31, and shifting right 29 keeps the top three bits. Example: a word of
            // 0x10 gives field 2.
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R1 = 2U;
            ctx.R0 = ctx.R0 << 26;
            ctx.C = (ctx.R0 & 0x10000000U) != 0U;
            ctx.R2 = ctx.R0 >> 29;
            // Destination row stride (sp+148) is 8 << field pixels, and the destination base
            // (sp+152) is the sp+156 result plus 2 << field bytes. Example: field 2 gives a stride
            // of 32 and a base offset of 8.
            ctx.R0 = 8U;
            ctx.C = Shifter.LSLCarry(ctx.R0, ctx.R2 & 0xFFU, ctx.C);
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R2 & 0xFFU);
            Memory.Write32(ctx.R13 + 148U, ctx.R0);
            ctx.R1 = Shifter.LSL(ctx.R1, ctx.R2 & 0xFFU);
            ctx.R0 = Loads.Word(ctx.R13 + 156U);
            ctx.R0 = ctx.R0 + ctx.R1;
            // R1 becomes the second argument plus 4, or stays zero when that argument is zero. The
            // word at R1 points to a structure whose word at offset 8 points to the byte saved at
            // sp+28.
            ctx.R1 = Loads.Word(ctx.R13 + 4U);
            Memory.Write32(ctx.R13 + 152U, ctx.R0);
            ctx.R0 = ctx.R1;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0U;
            ctx.C = false;
            ctx.V = false;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2023fd6U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023fc0U, 1, true);
                uint basePtr = ctx.R0;
                uint result = basePtr + 4U;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0U;
                ctx.C = result < basePtr;
                ctx.V = (int)((basePtr ^ result) & (4U ^ result)) < 0;
                ctx.R1 = result;
            }
        l_0x2023fd6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2023fc0U, 5, true) + CPUTiming.FetchCycles(0x2023fe0U, 2, true);
            ctx.R0 = Loads.Word(ctx.R1);
            ctx.R0 = Loads.Word(ctx.R0 + 8U);
            ctx.R0 = Memory.Read8(ctx.R0);
            // sp+28 is the per-row multiplier for the source index: glyph row r starts at source
            // element r times this byte. Example: 16 makes row 2 start at element 32.
            Memory.Write32(ctx.R13 + 28U, ctx.R0);
            // FUN_02024548 on the second argument returns the number of glyph rows drawn for each
            // character, kept at sp+24.
            ctx.R0 = Loads.Word(ctx.R13 + 4U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024548U, true);
            ctx.R14 = 0x2023fe5U;
            Recomp.PushActiveCall(0x2023fe4U);
            Funcs.FUN_02024548(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2023fe4U)) return;
        l_0x2023fe4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2023fe0U, 5, true);
            Memory.Write32(ctx.R13 + 24U, ctx.R0);
            // R7 is the column pen and sp+192 the row pen; both start at zero. This path keeps the
            // row pen in memory because R5 and R6 hold the destination and source indices inside
            // the pixel loops.
            ctx.R0 = 0U;
            ctx.R7 = 0U;
            Memory.Write32(ctx.R13 + 192U, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202410eU, true);
            goto l_0x202410e;
        l_0x2023fee:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2023fe0U, 2, true);
            // Loop heads record the block and check for due events, so events are serviced on each
            // pass through the string rather than only when the routine ends.
            Recomp.NoteBlock(ctx, 0x2023feeU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x2023feeU);
            }
            // R0 holds the code loaded at 0x202410e. Code 64 starts an escape: the cursor moves
            // onto the next code, and 120 or 121 choose a pen adjustment. Any other follower stays
            // under the cursor and is handled as an ordinary code on the next pass, so only the 64
            // itself is consumed.
            ctx.Z = ctx.R0 == 64U;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202403eU, true);
                goto l_0x202403e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2023fe0U, 4, true);
            ctx.R4 = ctx.R4 + 2U;
            ctx.R0 = Loads.Halfword(ctx.R4);
            ctx.Z = ctx.R0 == 120U;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024000U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023fe0U, 2, true);
                ctx.Z = ctx.R0 == 121U;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202401eU, true);
                    goto l_0x202401e;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2023fe0U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202410eU, true);
                goto l_0x202410e;
            }
        l_0x2024000:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024000U, 13, true);
            // Reads the three codes after the selector as decimal digits, each minus 48, and
            // combines them as hundreds, tens and units. Example: codes 49, 50, 51 give 1 × 100 +
            // 2 × 10 + 3 = 123, which is subtracted from the column pen. Codes outside the digit
            // range are not checked and wrap as unsigned values.
            ctx.R2 = Loads.Halfword(ctx.R4 + 2U);
            ctx.R3 = Loads.Halfword(ctx.R4 + 4U);
            ctx.R1 = Loads.Halfword(ctx.R4 + 6U);
            ctx.R2 = ctx.R2 - 48U;
            ctx.R0 = 100U;
            ctx.R0 = ctx.R2 * ctx.R0;
            ctx.R3 = ctx.R3 - 48U;
            ctx.R2 = 10U;
            ctx.R2 = ctx.R3 * ctx.R2;
            ctx.R1 = ctx.R1 - 48U;
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R7 = ctx.R7 - ctx.R0;
        l_0x202401a:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024000U, 2, true);
            Recomp.NoteBlock(ctx, 0x202401aU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x202401aU);
            }
            // R4 points at the selector code here, so adding 8 skips it and the three digit codes
            // and lands on the next code to process. The 120 and 121 escapes both pass through
            // this step.
            ctx.R4 = ctx.R4 + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202410eU, true);
            goto l_0x202410e;
        l_0x202401e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024000U, 1, true) + CPUTiming.FetchCycles(0x2024020U, 15, true);
            // Same three-digit decoding as the 120 case, but the result is subtracted from the row
            // pen at sp+192 before joining the shared skip step.
            ctx.R2 = Loads.Halfword(ctx.R4 + 2U);
            ctx.R3 = Loads.Halfword(ctx.R4 + 4U);
            ctx.R1 = Loads.Halfword(ctx.R4 + 6U);
            ctx.R2 = ctx.R2 - 48U;
            ctx.R0 = 100U;
            ctx.R0 = ctx.R2 * ctx.R0;
            ctx.R3 = ctx.R3 - 48U;
            ctx.R2 = 10U;
            ctx.R2 = ctx.R3 * ctx.R2;
            ctx.R1 = ctx.R1 - 48U;
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 192U);
            ctx.R0 = ctx.R0 - ctx.R1;
            Memory.Write32(ctx.R13 + 192U, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202401aU, true);
            goto l_0x202401a;
        l_0x202403e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024020U, 1, true) + CPUTiming.FetchCycles(0x2024040U, 1, true);
            {
                uint value = ctx.R0;
                // Code 10 ends a line; every other code is drawn as a glyph starting at 0x2024058.
                uint result = value - 10U;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0U;
                ctx.C = value >= 10U;
                ctx.V = (int)((value ^ 10U) & (value ^ result)) < 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024058U, true);
                goto l_0x2024058;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024040U, 3, true);
            // FUN_02023F14 on the second argument returns a value that, plus the fourth argument
            // saved at sp+12, is added to the row pen; the column pen resets to zero and the
            // cursor steps past the code. Example: a result of 12 and a fourth argument of 2 move
            // the row pen down 14 rows.
            ctx.R0 = Loads.Word(ctx.R13 + 4U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2023f14U, true);
            ctx.R14 = 0x2024049U;
            Recomp.PushActiveCall(0x2024048U);
            Funcs.FUN_02023F14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024048U)) return;
        l_0x2024048:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024040U, 8, true);
            ctx.R1 = Loads.Word(ctx.R13 + 12U);
            ctx.R7 = 0U;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 192U);
            ctx.R4 = ctx.R4 + 2U;
            ctx.R0 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R13 + 192U, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202410eU, true);
            goto l_0x202410e;
        l_0x2024058:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024040U, 4, true) + CPUTiming.FetchCycles(0x2024060U, 7, true);
            // Sets up the glyph call: 256 goes into the first stack slot, R0 is the second
            // argument, R2 the character code, R1 the address of a two-word result at sp+244, and
            // R3 a scratch area at sp+1020, which ends exactly at the 1276-byte frame limit 256
            // bytes later.
            ctx.R0 = 1U;
            ctx.R0 = ctx.R0 << 8;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4U);
            ctx.R2 = Loads.Halfword(ctx.R4);
            // The callee address is the word at offset 12 of the structure whose address is the
            // first word of the second argument.
            ctx.R5 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R13 + 244U;
            ctx.R5 = Loads.Word(ctx.R5 + 12U);
            ctx.R3 = ctx.R13 + 1020U;
            {
                // Moves the cursor past the character before the call, with flags as an ADDS would
                // leave them.
                uint cursor = ctx.R4;
                uint result = cursor + 2U;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0U;
                ctx.C = result < cursor;
                ctx.V = (int)((cursor ^ result) & (2U ^ result)) < 0;
                ctx.R4 = result;
            }
            ctx.R14 = 0x202406fU;
            // The jump cost is charged with bit 0 of the callee address as the Thumb flag.
            // LookupFunc resolves the guest address to a routine; this indirect call does not push
            // an active-call record as the direct calls do.
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R5, (ctx.R5 & 1U) != 0U);
            Recomp.LookupFunc(ctx.R5).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202406eU)) return;
        l_0x202406e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024060U, 9, true) + CPUTiming.FetchCycles(0x2024080U, 1, true);
            // The callee filled sp+244 with a pointer to glyph metric bytes and sp+248 with the
            // pixel-data pointer, which is copied to sp+140. R3 is the row counter and starts at
            // zero.
            ctx.R0 = Loads.Word(ctx.R13 + 248U);
            ctx.R1 = Loads.Word(ctx.R13 + 244U);
            ctx.R3 = 0U;
            Memory.Write32(ctx.R13 + 140U, ctx.R0);
            // Metric byte 0 is read as signed and added to the column pen to give the glyph's
            // first column (sp+20); a byte of 0xFE places it two pixels left of the pen. Byte 1 is
            // the glyph width in pixels (sp+16).
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R3);
            ctx.R0 = ctx.R7 + ctx.R0;
            Memory.Write32(ctx.R13 + 20U, ctx.R0);
            ctx.R0 = Memory.Read8(ctx.R1 + 1U);
            Memory.Write32(ctx.R13 + 16U, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20240fcU, true);
            goto l_0x20240fc;
        l_0x2024082:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024080U, 12, true);
            Recomp.NoteBlock(ctx, 0x2024082U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x2024082U);
            }
            // Per row: the destination pixel index R5 is column start + stride × (row pen + row),
            // and the source index R6 is row × the sp+28 multiplier; sp+144 counts columns.
            // Example: start 5, stride 32, row pen 0 and row 2 give 5 + 64 = 69.
            ctx.R0 = Loads.Word(ctx.R13 + 192U);
            ctx.R6 = ctx.R3;
            ctx.R1 = ctx.R0 + ctx.R3;
            ctx.R0 = Loads.Word(ctx.R13 + 148U);
            ctx.R1 = ctx.R0 * ctx.R1;
            ctx.R0 = Loads.Word(ctx.R13 + 20U);
            ctx.R5 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.Word(ctx.R13 + 28U);
            ctx.R6 = ctx.R0 * ctx.R6;
            ctx.R0 = 0U;
            Memory.Write32(ctx.R13 + 144U, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20240f2U, true);
            goto l_0x20240f2;
        l_0x202409a:;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2024080U, 3, true) + CPUTiming.FetchCycles(0x20240a0U, 12, true);
            Recomp.NoteBlock(ctx, 0x202409aU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x202409aU);
            }
            // Reads source bit R6, most significant bit first within each byte: byte R6 >> 3,
            // shifted right by 7 − (R6 & 7), masked with 1. Example: R6 = 10 reads byte 1 shifted
            // by 5. The bit is kept at sp+160, and a zero bit leaves the destination untouched.
            ctx.R0 = Loads.Word(ctx.R13 + 140U);
            ctx.R1 = ctx.R6 >> 3;
            ctx.R2 = Memory.Read8(ctx.R0 + ctx.R1);
            ctx.R0 = 7U;
            ctx.R1 = ctx.R6;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R0 = ctx.R0 - ctx.R1;
            ctx.C = false;
            ctx.R1 = ctx.R2;
            ctx.R1 = Shifter.ASR(ctx.R1, ctx.R0 & 0xFFU);
            ctx.R0 = 1U;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            ctx.Z = ctx.R0 == 0U;
            Memory.Write32(ctx.R13 + 160U, ctx.R0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20240e8U, true);
            } else {
                Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x20240a0U, 4, true) + CPUTiming.FetchCycles(0x20240c0U, 16, true) + CPUTiming.FetchCycles(0x20240e0U, 4, true);
                // Writes the bit into a 2-bit destination field, four per byte, lowest field
                // first. Shifting left 30 then right 29 gives (R5 & 3) × 2; the byte is R5 >> 2
                // from the sp+152 base. The old field is cleared with ~(3 << shift) and the value
                // ORed in. Example: R5 = 69 gives shift 2, byte 17, clear mask 0x0C and 0x04 set.
                ctx.R0 = ctx.R5 << 30;
                ctx.R0 = ctx.R0 >> 29;
                ctx.R0 = ctx.R0 << 24;
                ctx.R0 = ctx.R0 >> 24;
                Memory.Write32(ctx.R13 + 164U, ctx.R0);
                ctx.C = (ctx.R5 & 2U) != 0U;
                ctx.R0 = ctx.R5 >> 2;
                Memory.Write32(ctx.R13 + 168U, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 164U);
                ctx.R1 = 3U;
                ctx.R1 = Shifter.LSL(ctx.R1, ctx.R0 & 0xFFU);
                ctx.R0 = ctx.R1 << 24;
                ctx.C = (ctx.R0 & 0x800000U) != 0U;
                ctx.R0 = ctx.R0 >> 24;
                ctx.R2 = ~ctx.R0;
                ctx.R1 = Loads.Word(ctx.R13 + 152U);
                ctx.R0 = Loads.Word(ctx.R13 + 168U);
                ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0);
                ctx.R1 = Loads.Word(ctx.R13 + 160U);
                ctx.R2 = ctx.R2 & ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 164U);
                ctx.R1 = Shifter.LSL(ctx.R1, ctx.R0 & 0xFFU);
                ctx.R2 = ctx.R2 | ctx.R1;
                ctx.R1 = Loads.Word(ctx.R13 + 152U);
                ctx.R0 = Loads.Word(ctx.R13 + 168U);
                Memory.Write8(ctx.R1 + ctx.R0, (byte)ctx.R2);
            }
        l_0x20240e8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20240e0U, 5, true);
            // Moves to the next destination pixel, column and source bit together.
            ctx.R0 = Loads.Word(ctx.R13 + 144U);
            ctx.R5 = ctx.R5 + 1U;
            ctx.R0 = ctx.R0 + 1U;
            Memory.Write32(ctx.R13 + 144U, ctx.R0);
            ctx.R6 = ctx.R6 + 1U;
        l_0x20240f2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20240e0U, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 144U);
            ctx.R0 = Loads.Word(ctx.R13 + 16U);
            // Unsigned compare: columns run while the counter is below the width at sp+16, so a
            // width of zero draws nothing for the row.
            ctx.C = ctx.R1 >= ctx.R0;
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202409aU, true);
                goto l_0x202409a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20240e0U, 1, true);
            ctx.R3 = ctx.R3 + 1U;
        l_0x20240fc:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20240e0U, 2, true) + CPUTiming.FetchCycles(0x2024100U, 1, true);
            ctx.R0 = Loads.Word(ctx.R13 + 24U);
            // Rows run while R3 is below the sp+24 count from FUN_02024548.
            ctx.C = ctx.R3 >= ctx.R0;
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024082U, true);
                goto l_0x2024082;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024100U, 6, true);
            // After the glyph, the column pen moves by signed metric byte 2 plus the third
            // argument saved at sp+8. Example: an advance of 6 and a spacing of 1 add 7; a byte of
            // 0xFF counts as −1.
            ctx.R1 = Loads.Word(ctx.R13 + 244U);
            ctx.R0 = 2U;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8U);
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R7 = ctx.R7 + ctx.R0;
        l_0x202410e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024100U, 3, true);
            // Loop head of this path: a zero code ends the string and leaves through the epilogue;
            // any other code goes to the escape and glyph dispatch at 0x2023fee.
            ctx.R0 = Loads.Halfword(ctx.R4);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0U;
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024116U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024100U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2023feeU, true);
                goto l_0x2023fee;
            }
        l_0x2024116:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024100U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202453cU, true);
            goto l_0x202453c;
        l_0x2024118:;
            // Path for a 2-bit source into 2-bit destination fields. Setup matches the 1-bit path,
            // with the stride at sp+132, destination base at sp+136, row multiplier at sp+44 and
            // row count at sp+40.
            Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x2024100U, 4, true) + CPUTiming.FetchCycles(0x2024120U, 10, true);
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R1 = 2U;
            ctx.R0 = ctx.R0 << 26;
            ctx.C = (ctx.R0 & 0x10000000U) != 0U;
            ctx.R2 = ctx.R0 >> 29;
            ctx.R0 = 8U;
            ctx.C = Shifter.LSLCarry(ctx.R0, ctx.R2 & 0xFFU, ctx.C);
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R2 & 0xFFU);
            Memory.Write32(ctx.R13 + 132U, ctx.R0);
            ctx.R1 = Shifter.LSL(ctx.R1, ctx.R2 & 0xFFU);
            ctx.R0 = Loads.Word(ctx.R13 + 156U);
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R13 + 4U);
            Memory.Write32(ctx.R13 + 136U, ctx.R0);
            ctx.R0 = ctx.R1;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0U;
            ctx.C = false;
            ctx.V = false;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024136U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024120U, 1, true);
                uint basePtr = ctx.R0;
                uint result = basePtr + 4U;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0U;
                ctx.C = result < basePtr;
                ctx.V = (int)((basePtr ^ result) & (4U ^ result)) < 0;
                ctx.R1 = result;
            }
        l_0x2024136:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024120U, 5, true) + CPUTiming.FetchCycles(0x2024140U, 2, true);
            ctx.R0 = Loads.Word(ctx.R1);
            ctx.R0 = Loads.Word(ctx.R0 + 8U);
            ctx.R0 = Memory.Read8(ctx.R0);
            Memory.Write32(ctx.R13 + 44U, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024548U, true);
            ctx.R14 = 0x2024145U;
            Recomp.PushActiveCall(0x2024144U);
            Funcs.FUN_02024548(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024144U)) return;
        l_0x2024144:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024140U, 4, true);
            Memory.Write32(ctx.R13 + 40U, ctx.R0);
            // Here R5 is the column pen and R7 the row pen, both in registers, while R6 becomes
            // the destination index. Code 120 therefore adjusts R5 and code 121 adjusts R7.
            ctx.R5 = 0U;
            ctx.R7 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202426eU, true);
            goto l_0x202426e;
        l_0x202414c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024140U, 2, true);
            Recomp.NoteBlock(ctx, 0x202414cU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x202414cU);
            }
            // Same escape handling as the 1-bit path: 64 then 120 or 121 with three decimal
            // digits; any other follower is handled as an ordinary code.
            ctx.Z = ctx.R0 == 64U;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024198U, true);
                goto l_0x2024198;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024140U, 4, true);
            ctx.R4 = ctx.R4 + 2U;
            ctx.R0 = Loads.Halfword(ctx.R4);
            ctx.Z = ctx.R0 == 120U;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202415eU, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024140U, 2, true);
                ctx.Z = ctx.R0 == 121U;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x202417cU, true);
                    goto l_0x202417c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024140U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202426eU, true);
                goto l_0x202426e;
            }
        l_0x202415e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024140U, 1, true) + CPUTiming.FetchCycles(0x2024160U, 12, true);
            ctx.R2 = Loads.Halfword(ctx.R4 + 2U);
            ctx.R3 = Loads.Halfword(ctx.R4 + 4U);
            ctx.R1 = Loads.Halfword(ctx.R4 + 6U);
            ctx.R2 = ctx.R2 - 48U;
            ctx.R0 = 100U;
            ctx.R0 = ctx.R2 * ctx.R0;
            ctx.R3 = ctx.R3 - 48U;
            ctx.R2 = 10U;
            ctx.R2 = ctx.R3 * ctx.R2;
            ctx.R1 = ctx.R1 - 48U;
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R5 = ctx.R5 - ctx.R0;
        l_0x2024178:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024160U, 2, true);
            Recomp.NoteBlock(ctx, 0x2024178U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x2024178U);
            }
            ctx.R4 = ctx.R4 + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202426eU, true);
            goto l_0x202426e;
        l_0x202417c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024160U, 2, true) + CPUTiming.FetchCycles(0x2024180U, 12, true);
            ctx.R2 = Loads.Halfword(ctx.R4 + 2U);
            ctx.R3 = Loads.Halfword(ctx.R4 + 4U);
            ctx.R1 = Loads.Halfword(ctx.R4 + 6U);
            ctx.R2 = ctx.R2 - 48U;
            ctx.R0 = 100U;
            ctx.R0 = ctx.R2 * ctx.R0;
            ctx.R3 = ctx.R3 - 48U;
            ctx.R2 = 10U;
            ctx.R2 = ctx.R3 * ctx.R2;
            ctx.R1 = ctx.R1 - 48U;
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R7 = ctx.R7 - ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024178U, true);
            goto l_0x2024178;
        l_0x2024198:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024180U, 2, true);
            {
                uint value = ctx.R0;
                uint result = value - 10U;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0U;
                ctx.C = value >= 10U;
                ctx.V = (int)((value ^ 10U) & (value ^ result)) < 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20241aeU, true);
                goto l_0x20241ae;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024180U, 2, true) + CPUTiming.FetchCycles(0x20241a0U, 1, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2023f14U, true);
            ctx.R14 = 0x20241a3U;
            Recomp.PushActiveCall(0x20241a2U);
            Funcs.FUN_02023F14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20241a2U)) return;
        l_0x20241a2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20241a0U, 6, true);
            // Code 10 resets the column pen R5 and adds the FUN_02023F14 result plus the fourth
            // argument to the row pen R7.
            ctx.R1 = Loads.Word(ctx.R13 + 12U);
            ctx.R5 = 0U;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R7 = ctx.R7 + ctx.R0;
            ctx.R4 = ctx.R4 + 2U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202426eU, true);
            goto l_0x202426e;
        l_0x20241ae:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20241a0U, 9, true) + CPUTiming.FetchCycles(0x20241c0U, 2, true);
            // Glyph call as in the 1-bit path, with the result pair at sp+236 and sp+240 and the
            // 256-byte scratch area at sp+764; the callee address is held in R6.
            ctx.R0 = 1U;
            ctx.R0 = ctx.R0 << 8;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4U);
            ctx.R2 = Loads.Halfword(ctx.R4);
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R13 + 236U;
            ctx.R6 = Loads.Word(ctx.R6 + 12U);
            ctx.R3 = ctx.R13 + 764U;
            {
                uint cursor = ctx.R4;
                uint result = cursor + 2U;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0U;
                ctx.C = result < cursor;
                ctx.V = (int)((cursor ^ result) & (2U ^ result)) < 0;
                ctx.R4 = result;
            }
            ctx.R14 = 0x20241c5U;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R6, (ctx.R6 & 1U) != 0U);
            Recomp.LookupFunc(ctx.R6).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20241c4U)) return;
        l_0x20241c4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20241c0U, 10, true);
            // Source data pointer goes to sp+120, the first column (pen R5 plus signed byte 0) to
            // sp+36, and the width to sp+32.
            ctx.R0 = Loads.Word(ctx.R13 + 240U);
            ctx.R1 = Loads.Word(ctx.R13 + 236U);
            ctx.R3 = 0U;
            Memory.Write32(ctx.R13 + 120U, ctx.R0);
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R3);
            ctx.R0 = ctx.R5 + ctx.R0;
            Memory.Write32(ctx.R13 + 36U, ctx.R0);
            ctx.R0 = Memory.Read8(ctx.R1 + 1U);
            Memory.Write32(ctx.R13 + 32U, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202425cU, true);
            goto l_0x202425c;
        l_0x20241d8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20241c0U, 4, true) + CPUTiming.FetchCycles(0x20241e0U, 7, true);
            Recomp.NoteBlock(ctx, 0x20241d8U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x20241d8U);
            }
            // Per row: destination index R6 is column start + stride × (row pen R7 + row), the
            // source element index at sp+128 is row × the sp+44 multiplier, and sp+124 counts
            // columns.
            ctx.R0 = Loads.Word(ctx.R13 + 132U);
            ctx.R1 = ctx.R7 + ctx.R3;
            ctx.R1 = ctx.R0 * ctx.R1;
            ctx.R0 = Loads.Word(ctx.R13 + 36U);
            ctx.R6 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.Word(ctx.R13 + 44U);
            ctx.R0 = ctx.R3 * ctx.R0;
            Memory.Write32(ctx.R13 + 128U, ctx.R0);
            ctx.R0 = 0U;
            Memory.Write32(ctx.R13 + 124U, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024252U, true);
            goto l_0x2024252;
        l_0x20241ee:;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20241e0U, 9, true) + CPUTiming.FetchCycles(0x2024200U, 10, true);
            Recomp.NoteBlock(ctx, 0x20241eeU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x20241eeU);
            }
            // Reads 2-bit source element n at bit 2n, highest pair first: byte 2n >> 3, shifted
            // right by 6 − (2n & 7), masked with 3. Example: n = 5 gives bit 10, byte 1, shift 4.
            // The value is kept at sp+172, and zero leaves the destination unchanged.
            ctx.R0 = Loads.Word(ctx.R13 + 128U);
            ctx.R2 = ctx.R0 << 1;
            ctx.R0 = Loads.Word(ctx.R13 + 120U);
            ctx.R1 = ctx.R2 >> 3;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
            ctx.R1 = ctx.R2;
            Memory.Write32(ctx.R13 + 196U, ctx.R0);
            ctx.R0 = 7U;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R0 = 6U;
            ctx.C = ctx.R0 >= ctx.R1;
            ctx.R0 = ctx.R0 - ctx.R1;
            ctx.R1 = Loads.Word(ctx.R13 + 196U);
            ctx.R1 = Shifter.ASR(ctx.R1, ctx.R0 & 0xFFU);
            ctx.R0 = 3U;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            ctx.Z = ctx.R0 == 0U;
            Memory.Write32(ctx.R13 + 172U, ctx.R0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024244U, true);
            } else {
                Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x2024200U, 6, true) + CPUTiming.FetchCycles(0x2024220U, 16, true) + CPUTiming.FetchCycles(0x2024240U, 2, true);
                // Same 2-bit destination write as the 1-bit path, using R6 as the destination
                // index, sp+176 for the shift and sp+200 for the byte offset from the sp+136 base.
                ctx.R0 = ctx.R6 << 30;
                ctx.R0 = ctx.R0 >> 29;
                ctx.R0 = ctx.R0 << 24;
                ctx.R0 = ctx.R0 >> 24;
                Memory.Write32(ctx.R13 + 176U, ctx.R0);
                ctx.C = (ctx.R6 & 2U) != 0U;
                ctx.R0 = ctx.R6 >> 2;
                Memory.Write32(ctx.R13 + 200U, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 176U);
                ctx.R1 = 3U;
                ctx.R1 = Shifter.LSL(ctx.R1, ctx.R0 & 0xFFU);
                ctx.R0 = ctx.R1 << 24;
                ctx.C = (ctx.R0 & 0x800000U) != 0U;
                ctx.R0 = ctx.R0 >> 24;
                ctx.R2 = ~ctx.R0;
                ctx.R1 = Loads.Word(ctx.R13 + 136U);
                ctx.R0 = Loads.Word(ctx.R13 + 200U);
                ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0);
                ctx.R1 = Loads.Word(ctx.R13 + 172U);
                ctx.R2 = ctx.R2 & ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 176U);
                ctx.R1 = Shifter.LSL(ctx.R1, ctx.R0 & 0xFFU);
                ctx.R2 = ctx.R2 | ctx.R1;
                ctx.R1 = Loads.Word(ctx.R13 + 136U);
                ctx.R0 = Loads.Word(ctx.R13 + 200U);
                Memory.Write8(ctx.R1 + ctx.R0, (byte)ctx.R2);
            }
        l_0x2024244:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024240U, 7, true);
            // Advances the column counter, destination index and source element index together.
            ctx.R0 = Loads.Word(ctx.R13 + 124U);
            ctx.R6 = ctx.R6 + 1U;
            ctx.R0 = ctx.R0 + 1U;
            Memory.Write32(ctx.R13 + 124U, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 128U);
            ctx.R0 = ctx.R0 + 1U;
            Memory.Write32(ctx.R13 + 128U, ctx.R0);
        l_0x2024252:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024240U, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 124U);
            ctx.R0 = Loads.Word(ctx.R13 + 32U);
            ctx.C = ctx.R1 >= ctx.R0;
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20241eeU, true);
                goto l_0x20241ee;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024240U, 1, true);
            ctx.R3 = ctx.R3 + 1U;
        l_0x202425c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024240U, 2, true) + CPUTiming.FetchCycles(0x2024260U, 1, true);
            // Row loop bound is the sp+40 count. Afterwards the column pen R5 moves by signed
            // metric byte 2 plus the third argument.
            ctx.R0 = Loads.Word(ctx.R13 + 40U);
            ctx.C = ctx.R3 >= ctx.R0;
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20241d8U, true);
                goto l_0x20241d8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024260U, 6, true);
            ctx.R1 = Loads.Word(ctx.R13 + 236U);
            ctx.R0 = 2U;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8U);
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R5 = ctx.R5 + ctx.R0;
        l_0x202426e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024260U, 3, true);
            // Loop head for the 2-bit source path; zero ends the string.
            ctx.R0 = Loads.Halfword(ctx.R4);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0U;
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024276U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024260U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202414cU, true);
                goto l_0x202414c;
            }
        l_0x2024276:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024260U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202453cU, true);
            goto l_0x202453c;
        l_0x2024278:;
            // Path for a 3-bit source into 4-bit destination fields. The destination base adds 4
            // << field bytes instead of 2 << field; stride is at sp+112, base at sp+116, row
            // multiplier at sp+60 and row count at sp+56.
            Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x2024260U, 4, true) + CPUTiming.FetchCycles(0x2024280U, 10, true);
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R1 = 4U;
            ctx.R0 = ctx.R0 << 26;
            ctx.C = (ctx.R0 & 0x10000000U) != 0U;
            ctx.R2 = ctx.R0 >> 29;
            ctx.R0 = 8U;
            ctx.C = Shifter.LSLCarry(ctx.R0, ctx.R2 & 0xFFU, ctx.C);
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R2 & 0xFFU);
            Memory.Write32(ctx.R13 + 112U, ctx.R0);
            ctx.R1 = Shifter.LSL(ctx.R1, ctx.R2 & 0xFFU);
            ctx.R0 = Loads.Word(ctx.R13 + 156U);
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R13 + 4U);
            Memory.Write32(ctx.R13 + 116U, ctx.R0);
            ctx.R0 = ctx.R1;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0U;
            ctx.C = false;
            ctx.V = false;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024296U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024280U, 1, true);
                uint basePtr = ctx.R0;
                uint result = basePtr + 4U;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0U;
                ctx.C = result < basePtr;
                ctx.V = (int)((basePtr ^ result) & (4U ^ result)) < 0;
                ctx.R1 = result;
            }
        l_0x2024296:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024280U, 5, true) + CPUTiming.FetchCycles(0x20242a0U, 2, true);
            ctx.R0 = Loads.Word(ctx.R1);
            ctx.R0 = Loads.Word(ctx.R0 + 8U);
            ctx.R0 = Memory.Read8(ctx.R0);
            Memory.Write32(ctx.R13 + 60U, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024548U, true);
            ctx.R14 = 0x20242a5U;
            Recomp.PushActiveCall(0x20242a4U);
            Funcs.FUN_02024548(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20242a4U)) return;
        l_0x20242a4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20242a0U, 4, true);
            Memory.Write32(ctx.R13 + 56U, ctx.R0);
            // R5 is the column pen and R7 the row pen, as in the 2-bit path.
            ctx.R5 = 0U;
            ctx.R7 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20243d4U, true);
            goto l_0x20243d4;
        l_0x20242b0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20242a0U, 2, true);
            Recomp.NoteBlock(ctx, 0x20242b0U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x20242b0U);
            }
            // Same escape handling: 64 then 120 adjusts R5, 121 adjusts R7, each by three decimal
            // digits.
            ctx.Z = ctx.R0 == 64U;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20242fcU, true);
                goto l_0x20242fc;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20242a0U, 4, true);
            ctx.R4 = ctx.R4 + 2U;
            ctx.R0 = Loads.Halfword(ctx.R4);
            ctx.Z = ctx.R0 == 120U;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20242c2U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20242a0U, 2, true);
                ctx.Z = ctx.R0 == 121U;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20242e0U, true);
                    goto l_0x20242e0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20242c0U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20243d4U, true);
                goto l_0x20243d4;
            }
        l_0x20242c2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20242c0U, 13, true);
            ctx.R2 = Loads.Halfword(ctx.R4 + 2U);
            ctx.R3 = Loads.Halfword(ctx.R4 + 4U);
            ctx.R1 = Loads.Halfword(ctx.R4 + 6U);
            ctx.R2 = ctx.R2 - 48U;
            ctx.R0 = 100U;
            ctx.R0 = ctx.R2 * ctx.R0;
            ctx.R3 = ctx.R3 - 48U;
            ctx.R2 = 10U;
            ctx.R2 = ctx.R3 * ctx.R2;
            ctx.R1 = ctx.R1 - 48U;
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R5 = ctx.R5 - ctx.R0;
        l_0x20242dc:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20242c0U, 2, true);
            Recomp.NoteBlock(ctx, 0x20242dcU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x20242dcU);
            }
            ctx.R4 = ctx.R4 + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20243d4U, true);
            goto l_0x20243d4;
        l_0x20242e0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20242e0U, 14, true);
            ctx.R2 = Loads.Halfword(ctx.R4 + 2U);
            ctx.R3 = Loads.Halfword(ctx.R4 + 4U);
            ctx.R1 = Loads.Halfword(ctx.R4 + 6U);
            ctx.R2 = ctx.R2 - 48U;
            ctx.R0 = 100U;
            ctx.R0 = ctx.R2 * ctx.R0;
            ctx.R3 = ctx.R3 - 48U;
            ctx.R2 = 10U;
            ctx.R2 = ctx.R3 * ctx.R2;
            ctx.R1 = ctx.R1 - 48U;
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R7 = ctx.R7 - ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20242dcU, true);
            goto l_0x20242dc;
        l_0x20242fc:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20242e0U, 2, true);
            {
                uint value = ctx.R0;
                uint result = value - 10U;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0U;
                ctx.C = value >= 10U;
                ctx.V = (int)((value ^ 10U) & (value ^ result)) < 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024312U, true);
                goto l_0x2024312;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024300U, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2023f14U, true);
            ctx.R14 = 0x2024307U;
            Recomp.PushActiveCall(0x2024306U);
            Funcs.FUN_02023F14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024306U)) return;
        l_0x2024306:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024300U, 6, true);
            // Code 10 resets the column pen and moves the row pen by the FUN_02023F14 result plus
            // the fourth argument.
            ctx.R1 = Loads.Word(ctx.R13 + 12U);
            ctx.R5 = 0U;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R7 = ctx.R7 + ctx.R0;
            ctx.R4 = ctx.R4 + 2U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20243d4U, true);
            goto l_0x20243d4;
        l_0x2024312:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024300U, 7, true) + CPUTiming.FetchCycles(0x2024320U, 4, true);
            // Glyph call with the result pair at sp+228 and sp+232 and the scratch area at sp+508.
            ctx.R0 = 1U;
            ctx.R0 = ctx.R0 << 8;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4U);
            ctx.R2 = Loads.Halfword(ctx.R4);
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R13 + 228U;
            ctx.R6 = Loads.Word(ctx.R6 + 12U);
            ctx.R3 = ctx.R13 + 508U;
            {
                uint cursor = ctx.R4;
                uint result = cursor + 2U;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0U;
                ctx.C = result < cursor;
                ctx.V = (int)((cursor ^ result) & (2U ^ result)) < 0;
                ctx.R4 = result;
            }
            ctx.R14 = 0x2024329U;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R6, (ctx.R6 & 1U) != 0U);
            Recomp.LookupFunc(ctx.R6).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024328U)) return;
        l_0x2024328:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024320U, 10, true);
            // Source pointer goes to sp+100, the first column to sp+52 and the width to sp+48.
            ctx.R0 = Loads.Word(ctx.R13 + 232U);
            ctx.R1 = Loads.Word(ctx.R13 + 228U);
            ctx.R3 = 0U;
            Memory.Write32(ctx.R13 + 100U, ctx.R0);
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R3);
            ctx.R0 = ctx.R5 + ctx.R0;
            Memory.Write32(ctx.R13 + 52U, ctx.R0);
            ctx.R0 = Memory.Read8(ctx.R1 + 1U);
            Memory.Write32(ctx.R13 + 48U, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20243c2U, true);
            goto l_0x20243c2;
        l_0x202433c:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024320U, 2, true) + CPUTiming.FetchCycles(0x2024340U, 9, true);
            Recomp.NoteBlock(ctx, 0x202433cU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x202433cU);
            }
            // Per row: destination index R6 from the sp+112 stride, source element index at sp+108
            // from the sp+60 multiplier, column counter at sp+104.
            ctx.R0 = Loads.Word(ctx.R13 + 112U);
            ctx.R1 = ctx.R7 + ctx.R3;
            ctx.R1 = ctx.R0 * ctx.R1;
            ctx.R0 = Loads.Word(ctx.R13 + 52U);
            ctx.R6 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.Word(ctx.R13 + 60U);
            ctx.R0 = ctx.R3 * ctx.R0;
            Memory.Write32(ctx.R13 + 108U, ctx.R0);
            ctx.R0 = 0U;
            Memory.Write32(ctx.R13 + 104U, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20243b8U, true);
            goto l_0x20243b8;
        l_0x2024352:;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2024340U, 7, true) + CPUTiming.FetchCycles(0x2024360U, 13, true);
            Recomp.NoteBlock(ctx, 0x2024352U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x2024352U);
            }
            // Reads 3-bit source element n at bit 3n, computed as n + 2n: byte 3n >> 3, shifted
            // right by 5 − (3n & 7), masked with 7. Example: n = 1 gives bit 3, byte 0, shift 2.
            // The value is kept at sp+180.
            ctx.R0 = Loads.Word(ctx.R13 + 108U);
            ctx.R1 = ctx.R0 << 1;
            ctx.R2 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.Word(ctx.R13 + 100U);
            ctx.R1 = ctx.R2 >> 3;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R1);
            ctx.R1 = ctx.R2;
            Memory.Write32(ctx.R13 + 204U, ctx.R0);
            ctx.R0 = 7U;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R0 = 5U;
            ctx.C = ctx.R0 >= ctx.R1;
            ctx.R0 = ctx.R0 - ctx.R1;
            ctx.R1 = Loads.Word(ctx.R13 + 204U);
            ctx.R1 = Shifter.ASR(ctx.R1, ctx.R0 & 0xFFU);
            ctx.R0 = 7U;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            ctx.Z = ctx.R0 == 0U;
            Memory.Write32(ctx.R13 + 180U, ctx.R0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20243aaU, true);
            } else {
                Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x2024360U, 3, true) + CPUTiming.FetchCycles(0x2024380U, 16, true) + CPUTiming.FetchCycles(0x20243a0U, 5, true);
                // Writes into a 4-bit destination field, two per byte, low nibble first. Shifting
                // left 31 then right 29 gives (R6 & 1) × 4, the byte is R6 >> 1, and the clear
                // mask is ~(15 << shift). Example: R6 = 7 gives shift 4 and byte 3, replacing the
                // high nibble.
                ctx.R0 = ctx.R6 << 31;
                ctx.R0 = ctx.R0 >> 29;
                ctx.R0 = ctx.R0 << 24;
                ctx.R0 = ctx.R0 >> 24;
                Memory.Write32(ctx.R13 + 184U, ctx.R0);
                ctx.C = (ctx.R6 & 1U) != 0U;
                ctx.R0 = ctx.R6 >> 1;
                Memory.Write32(ctx.R13 + 208U, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 184U);
                ctx.R1 = 15U;
                ctx.R1 = Shifter.LSL(ctx.R1, ctx.R0 & 0xFFU);
                ctx.R0 = ctx.R1 << 24;
                ctx.C = (ctx.R0 & 0x800000U) != 0U;
                ctx.R0 = ctx.R0 >> 24;
                ctx.R2 = ~ctx.R0;
                ctx.R1 = Loads.Word(ctx.R13 + 116U);
                ctx.R0 = Loads.Word(ctx.R13 + 208U);
                ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0);
                ctx.R1 = Loads.Word(ctx.R13 + 180U);
                ctx.R2 = ctx.R2 & ctx.R0;
                ctx.R0 = Loads.Word(ctx.R13 + 184U);
                ctx.R1 = Shifter.LSL(ctx.R1, ctx.R0 & 0xFFU);
                ctx.R2 = ctx.R2 | ctx.R1;
                ctx.R1 = Loads.Word(ctx.R13 + 116U);
                ctx.R0 = Loads.Word(ctx.R13 + 208U);
                Memory.Write8(ctx.R1 + ctx.R0, (byte)ctx.R2);
            }
        l_0x20243aa:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20243a0U, 7, true);
            // Advances the column counter, destination index and source element index together.
            ctx.R0 = Loads.Word(ctx.R13 + 104U);
            ctx.R6 = ctx.R6 + 1U;
            ctx.R0 = ctx.R0 + 1U;
            Memory.Write32(ctx.R13 + 104U, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 108U);
            ctx.R0 = ctx.R0 + 1U;
            Memory.Write32(ctx.R13 + 108U, ctx.R0);
        l_0x20243b8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20243a0U, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 104U);
            ctx.R0 = Loads.Word(ctx.R13 + 48U);
            ctx.C = ctx.R1 >= ctx.R0;
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024352U, true);
                goto l_0x2024352;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20243c0U, 1, true);
            ctx.R3 = ctx.R3 + 1U;
        l_0x20243c2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20243c0U, 3, true);
            // Row loop bound is the sp+56 count; afterwards the column pen moves by signed metric
            // byte 2 plus the third argument.
            ctx.R0 = Loads.Word(ctx.R13 + 56U);
            ctx.C = ctx.R3 >= ctx.R0;
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202433cU, true);
                goto l_0x202433c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20243c0U, 6, true);
            ctx.R1 = Loads.Word(ctx.R13 + 228U);
            ctx.R0 = 2U;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8U);
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R5 = ctx.R5 + ctx.R0;
        l_0x20243d4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20243c0U, 3, true);
            // Loop head for the 3-bit source path.
            ctx.R0 = Loads.Halfword(ctx.R4);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0U;
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20243dcU, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20243c0U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20242b0U, true);
                goto l_0x20242b0;
            }
        l_0x20243dc:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20243c0U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202453cU, true);
            goto l_0x202453c;
        l_0x20243de:;
            // Path for a 4-bit source into 4-bit destination fields: stride at sp+92, base at
            // sp+96 (sp+156 plus 4 << field bytes), row multiplier at sp+76 and row count at
            // sp+72.
            Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x20243c0U, 1, true) + CPUTiming.FetchCycles(0x20243e0U, 13, true);
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R1 = 4U;
            ctx.R0 = ctx.R0 << 26;
            ctx.C = (ctx.R0 & 0x10000000U) != 0U;
            ctx.R2 = ctx.R0 >> 29;
            ctx.R0 = 8U;
            ctx.C = Shifter.LSLCarry(ctx.R0, ctx.R2 & 0xFFU, ctx.C);
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R2 & 0xFFU);
            Memory.Write32(ctx.R13 + 92U, ctx.R0);
            ctx.R1 = Shifter.LSL(ctx.R1, ctx.R2 & 0xFFU);
            ctx.R0 = Loads.Word(ctx.R13 + 156U);
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R13 + 4U);
            Memory.Write32(ctx.R13 + 96U, ctx.R0);
            ctx.R0 = ctx.R1;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0U;
            ctx.C = false;
            ctx.V = false;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20243fcU, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20243e0U, 1, true);
                uint basePtr = ctx.R0;
                uint result = basePtr + 4U;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0U;
                ctx.C = result < basePtr;
                ctx.V = (int)((basePtr ^ result) & (4U ^ result)) < 0;
                ctx.R1 = result;
            }
        l_0x20243fc:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20243e0U, 2, true) + CPUTiming.FetchCycles(0x2024400U, 5, true);
            ctx.R0 = Loads.Word(ctx.R1);
            ctx.R0 = Loads.Word(ctx.R0 + 8U);
            ctx.R0 = Memory.Read8(ctx.R0);
            Memory.Write32(ctx.R13 + 76U, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024548U, true);
            ctx.R14 = 0x202440bU;
            Recomp.PushActiveCall(0x202440aU);
            Funcs.FUN_02024548(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202440aU)) return;
        l_0x202440a:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024400U, 4, true);
            Memory.Write32(ctx.R13 + 72U, ctx.R0);
            // R5 is the column pen and R7 the row pen, as in the 2- and 3-bit paths.
            ctx.R5 = 0U;
            ctx.R7 = 0U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024534U, true);
            goto l_0x2024534;
        l_0x2024412:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024400U, 2, true);
            Recomp.NoteBlock(ctx, 0x2024412U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x2024412U);
            }
            // Same escape handling as the other paths.
            ctx.Z = ctx.R0 == 64U;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202445eU, true);
                goto l_0x202445e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024400U, 4, true);
            ctx.R4 = ctx.R4 + 2U;
            ctx.R0 = Loads.Halfword(ctx.R4);
            ctx.Z = ctx.R0 == 120U;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024424U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024400U, 1, true) + CPUTiming.FetchCycles(0x2024420U, 1, true);
                ctx.Z = ctx.R0 == 121U;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2024442U, true);
                    goto l_0x2024442;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024420U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024534U, true);
                goto l_0x2024534;
            }
        l_0x2024424:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024420U, 13, true);
            ctx.R2 = Loads.Halfword(ctx.R4 + 2U);
            ctx.R3 = Loads.Halfword(ctx.R4 + 4U);
            ctx.R1 = Loads.Halfword(ctx.R4 + 6U);
            ctx.R2 = ctx.R2 - 48U;
            ctx.R0 = 100U;
            ctx.R0 = ctx.R2 * ctx.R0;
            ctx.R3 = ctx.R3 - 48U;
            ctx.R2 = 10U;
            ctx.R2 = ctx.R3 * ctx.R2;
            ctx.R1 = ctx.R1 - 48U;
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R5 = ctx.R5 - ctx.R0;
        l_0x202443e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024420U, 1, true) + CPUTiming.FetchCycles(0x2024440U, 1, true);
            Recomp.NoteBlock(ctx, 0x202443eU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x202443eU);
            }
            ctx.R4 = ctx.R4 + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024534U, true);
            goto l_0x2024534;
        l_0x2024442:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024440U, 14, true);
            ctx.R2 = Loads.Halfword(ctx.R4 + 2U);
            ctx.R3 = Loads.Halfword(ctx.R4 + 4U);
            ctx.R1 = Loads.Halfword(ctx.R4 + 6U);
            ctx.R2 = ctx.R2 - 48U;
            ctx.R0 = 100U;
            ctx.R0 = ctx.R2 * ctx.R0;
            ctx.R3 = ctx.R3 - 48U;
            ctx.R2 = 10U;
            ctx.R2 = ctx.R3 * ctx.R2;
            ctx.R1 = ctx.R1 - 48U;
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R7 = ctx.R7 - ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x202443eU, true);
            goto l_0x202443e;
        l_0x202445e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024440U, 1, true) + CPUTiming.FetchCycles(0x2024460U, 1, true);
            {
                uint value = ctx.R0;
                uint result = value - 10U;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0U;
                ctx.C = value >= 10U;
                ctx.V = (int)((value ^ 10U) & (value ^ result)) < 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024474U, true);
                goto l_0x2024474;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024460U, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4U);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2023f14U, true);
            ctx.R14 = 0x2024469U;
            Recomp.PushActiveCall(0x2024468U);
            Funcs.FUN_02023F14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2024468U)) return;
        l_0x2024468:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024460U, 6, true);
            // Code 10 resets the column pen and moves the row pen by the FUN_02023F14 result plus
            // the fourth argument.
            ctx.R1 = Loads.Word(ctx.R13 + 12U);
            ctx.R5 = 0U;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R7 = ctx.R7 + ctx.R0;
            ctx.R4 = ctx.R4 + 2U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024534U, true);
            goto l_0x2024534;
        l_0x2024474:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024460U, 6, true) + CPUTiming.FetchCycles(0x2024480U, 5, true);
            // Glyph call with the result pair at sp+220 and sp+224 and the scratch area at sp+252.
            ctx.R0 = 1U;
            ctx.R0 = ctx.R0 << 8;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 4U);
            ctx.R2 = Loads.Halfword(ctx.R4);
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R13 + 220U;
            ctx.R6 = Loads.Word(ctx.R6 + 12U);
            ctx.R3 = ctx.R13 + 252U;
            {
                uint cursor = ctx.R4;
                uint result = cursor + 2U;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0U;
                ctx.C = result < cursor;
                ctx.V = (int)((cursor ^ result) & (2U ^ result)) < 0;
                ctx.R4 = result;
            }
            ctx.R14 = 0x202448bU;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R6, (ctx.R6 & 1U) != 0U);
            Recomp.LookupFunc(ctx.R6).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202448aU)) return;
        l_0x202448a:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024480U, 10, true);
            // Unlike the other paths, this one keeps the metrics pointer in R2, uses R0 as the row
            // counter and R1 as the destination index, and leaves R2, R3, R6 and R12 as scratch.
            // Source pointer goes to sp+80, the first column to sp+68 and the width to sp+64.
            ctx.R0 = Loads.Word(ctx.R13 + 224U);
            ctx.R2 = Loads.Word(ctx.R13 + 220U);
            Memory.Write32(ctx.R13 + 80U, ctx.R0);
            ctx.R0 = 0U;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R0);
            ctx.R1 = ctx.R5 + ctx.R1;
            Memory.Write32(ctx.R13 + 68U, ctx.R1);
            ctx.R1 = Memory.Read8(ctx.R2 + 1U);
            Memory.Write32(ctx.R13 + 64U, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024522U, true);
            goto l_0x2024522;
        l_0x202449e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024480U, 1, true) + CPUTiming.FetchCycles(0x20244a0U, 10, true);
            Recomp.NoteBlock(ctx, 0x202449eU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x202449eU);
            }
            // Per row: destination index R1 is column start + stride × (row pen + R0), the source
            // element index at sp+88 is R0 × the sp+76 multiplier, and sp+84 counts columns.
            ctx.R1 = Loads.Word(ctx.R13 + 92U);
            ctx.R2 = ctx.R7 + ctx.R0;
            ctx.R2 = ctx.R1 * ctx.R2;
            ctx.R1 = Loads.Word(ctx.R13 + 68U);
            ctx.R1 = ctx.R1 + ctx.R2;
            ctx.R2 = Loads.Word(ctx.R13 + 76U);
            ctx.R2 = ctx.R0 * ctx.R2;
            Memory.Write32(ctx.R13 + 88U, ctx.R2);
            ctx.R2 = 0U;
            Memory.Write32(ctx.R13 + 84U, ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2024518U, true);
            goto l_0x2024518;
        l_0x20244b4:;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20244a0U, 6, true) + CPUTiming.FetchCycles(0x20244c0U, 13, true);
            Recomp.NoteBlock(ctx, 0x20244b4U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x20244b4U);
            }
            // Reads 4-bit source element n at bit 4n: byte 4n >> 3, shifted right by 4 − (4n & 7),
            // masked with 15, so even elements come from the high nibble. Example: n = 3 gives bit
            // 12, byte 1, shift 0, the low nibble. Kept at sp+188.
            ctx.R2 = Loads.Word(ctx.R13 + 88U);
            ctx.R6 = ctx.R2 << 2;
            ctx.R2 = Loads.Word(ctx.R13 + 80U);
            ctx.R3 = ctx.R6 >> 3;
            ctx.R2 = Memory.Read8(ctx.R2 + ctx.R3);
            ctx.R3 = ctx.R6;
            Memory.Write32(ctx.R13 + 212U, ctx.R2);
            ctx.R2 = 7U;
            ctx.R3 = ctx.R3 & ctx.R2;
            ctx.R2 = 4U;
            ctx.C = ctx.R2 >= ctx.R3;
            ctx.R2 = ctx.R2 - ctx.R3;
            ctx.R3 = Loads.Word(ctx.R13 + 212U);
            ctx.R3 = Shifter.ASR(ctx.R3, ctx.R2 & 0xFFU);
            ctx.R2 = 15U;
            ctx.R2 = ctx.R2 & ctx.R3;
            ctx.R2 = ctx.R2 << 24;
            ctx.R2 = ctx.R2 >> 24;
            ctx.Z = ctx.R2 == 0U;
            Memory.Write32(ctx.R13 + 188U, ctx.R2);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202450aU, true);
            } else {
                Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x20244c0U, 3, true) + CPUTiming.FetchCycles(0x20244e0U, 16, true) + CPUTiming.FetchCycles(0x2024500U, 5, true);
                // Same nibble write as the 3-bit path, with the shift held in R12 and the byte
                // offset at sp+216 from the sp+96 base.
                ctx.R2 = ctx.R1 << 31;
                ctx.R2 = ctx.R2 >> 29;
                ctx.R2 = ctx.R2 << 24;
                ctx.R2 = ctx.R2 >> 24;
                ctx.R12 = ctx.R2;
                ctx.C = (ctx.R1 & 1U) != 0U;
                ctx.R2 = ctx.R1 >> 1;
                Memory.Write32(ctx.R13 + 216U, ctx.R2);
                ctx.R3 = 15U;
                ctx.R2 = ctx.R12;
                ctx.R3 = Shifter.LSL(ctx.R3, ctx.R2 & 0xFFU);
                ctx.R2 = ctx.R3 << 24;
                ctx.C = (ctx.R2 & 0x800000U) != 0U;
                ctx.R2 = ctx.R2 >> 24;
                ctx.R6 = ~ctx.R2;
                ctx.R3 = Loads.Word(ctx.R13 + 96U);
                ctx.R2 = Loads.Word(ctx.R13 + 216U);
                ctx.R2 = Memory.Read8(ctx.R3 + ctx.R2);
                ctx.R3 = ctx.R12;
                ctx.R6 = ctx.R6 & ctx.R2;
                ctx.R2 = Loads.Word(ctx.R13 + 188U);
                ctx.R2 = Shifter.LSL(ctx.R2, ctx.R3 & 0xFFU);
                ctx.R6 = ctx.R6 | ctx.R2;
                ctx.R3 = Loads.Word(ctx.R13 + 96U);
                ctx.R2 = Loads.Word(ctx.R13 + 216U);
                Memory.Write8(ctx.R3 + ctx.R2, (byte)ctx.R6);
            }
        l_0x202450a:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024500U, 7, true);
            // Advances the destination index, column counter and source element index together.
            ctx.R2 = Loads.Word(ctx.R13 + 84U);
            ctx.R1 = ctx.R1 + 1U;
            ctx.R2 = ctx.R2 + 1U;
            Memory.Write32(ctx.R13 + 84U, ctx.R2);
            ctx.R2 = Loads.Word(ctx.R13 + 88U);
            ctx.R2 = ctx.R2 + 1U;
            Memory.Write32(ctx.R13 + 88U, ctx.R2);
        l_0x2024518:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024500U, 4, true);
            ctx.R3 = Loads.Word(ctx.R13 + 84U);
            ctx.R2 = Loads.Word(ctx.R13 + 64U);
            ctx.C = ctx.R3 >= ctx.R2;
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20244b4U, true);
                goto l_0x20244b4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024520U, 1, true);
            // Moves to the next glyph row.
            ctx.R0 = ctx.R0 + 1U;
        l_0x2024522:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024520U, 3, true);
            // Row loop bound is the sp+72 count; afterwards the column pen moves by signed metric
            // byte 2 plus the third argument.
            ctx.R1 = Loads.Word(ctx.R13 + 72U);
            ctx.C = ctx.R0 >= ctx.R1;
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202449eU, true);
                goto l_0x202449e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024520U, 6, true);
            ctx.R1 = Loads.Word(ctx.R13 + 220U);
            ctx.R0 = 2U;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8U);
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R5 = ctx.R5 + ctx.R0;
        l_0x2024534:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2024520U, 3, true);
            // Loop head for the 4-bit source path; zero ends the string.
            ctx.R0 = Loads.Halfword(ctx.R4);
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0U;
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202453cU, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2024520U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2024412U, true);
                goto l_0x2024412;
            }
        l_0x202453c:;
            // Epilogue: loads the sp+156 result into R0, releases the 1276-byte locals, pops R4–R7
            // and the saved return address, and routes control by that address.
            uint returnTarget;
            while (true) {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2024520U, 2, true) + CPUTiming.FetchCycles(0x2024540U, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 156U);
                ctx.R13 = ctx.R13 + 508U;
                ctx.R13 = ctx.R13 + 508U;
                ctx.R13 = ctx.R13 + 260U;
                uint frame = ctx.R13;
                ctx.R4 = Memory.Read32(frame);
                ctx.R5 = Memory.Read32(frame + 4U);
                ctx.R6 = Memory.Read32(frame + 8U);
                ctx.R7 = Memory.Read32(frame + 12U);
                returnTarget = Memory.Read32(frame + 16U);
                // Removes the cycle amount SequentialSaving reports for the five loads, matching
                // the adjustment made for the stores at entry.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, false);
                ctx.R13 = frame + 20U;
                // The jump cost uses bit 0 of the popped address as the Thumb flag; the address is
                // then compared with that bit cleared.
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1U) != 0U);
                uint returnAddress = returnTarget & ~1U;
                // The address the routine was entered with means a normal return.
                if (returnAddress == sp4) {
                    goto l_return;
                }
                // A popped address naming the epilogue itself runs the epilogue again on the stack
                // as it now stands.
                if (returnAddress == 0x202453cU) {
                    continue;
                }
                // A popped address inside the routine resumes at the matching label; any unlisted
                // address leaves the loop with returnTarget still set.
                switch (returnAddress) {
                    case 0x2023fa2U: goto l_0x2023fa2;
                    case 0x2023fb8U: goto l_0x2023fb8;
                    case 0x2023fd6U: goto l_0x2023fd6;
                    case 0x2023feeU: goto l_0x2023fee;
                    case 0x2024000U: goto l_0x2024000;
                    case 0x202401aU: goto l_0x202401a;
                    case 0x202401eU: goto l_0x202401e;
                    case 0x202403eU: goto l_0x202403e;
                    case 0x2024058U: goto l_0x2024058;
                    case 0x202406eU: goto l_0x202406e;
                    case 0x2024082U: goto l_0x2024082;
                    case 0x202409aU: goto l_0x202409a;
                    case 0x20240e8U: goto l_0x20240e8;
                    case 0x20240f2U: goto l_0x20240f2;
                    case 0x20240fcU: goto l_0x20240fc;
                    case 0x202410eU: goto l_0x202410e;
                    case 0x2024116U: goto l_0x2024116;
                    case 0x2024118U: goto l_0x2024118;
                    case 0x2024136U: goto l_0x2024136;
                    case 0x202414cU: goto l_0x202414c;
                    case 0x202415eU: goto l_0x202415e;
                    case 0x2024178U: goto l_0x2024178;
                    case 0x202417cU: goto l_0x202417c;
                    case 0x2024198U: goto l_0x2024198;
                    case 0x20241aeU: goto l_0x20241ae;
                    case 0x20241c4U: goto l_0x20241c4;
                    case 0x20241d8U: goto l_0x20241d8;
                    case 0x20241eeU: goto l_0x20241ee;
                    case 0x2024244U: goto l_0x2024244;
                    case 0x2024252U: goto l_0x2024252;
                    case 0x202425cU: goto l_0x202425c;
                    case 0x202426eU: goto l_0x202426e;
                    case 0x2024276U: goto l_0x2024276;
                    case 0x2024278U: goto l_0x2024278;
                    case 0x2024296U: goto l_0x2024296;
                    case 0x20242b0U: goto l_0x20242b0;
                    case 0x20242c2U: goto l_0x20242c2;
                    case 0x20242dcU: goto l_0x20242dc;
                    case 0x20242e0U: goto l_0x20242e0;
                    case 0x20242fcU: goto l_0x20242fc;
                    case 0x2024312U: goto l_0x2024312;
                    case 0x2024328U: goto l_0x2024328;
                    case 0x202433cU: goto l_0x202433c;
                    case 0x2024352U: goto l_0x2024352;
                    case 0x20243aaU: goto l_0x20243aa;
                    case 0x20243b8U: goto l_0x20243b8;
                    case 0x20243c2U: goto l_0x20243c2;
                    case 0x20243d4U: goto l_0x20243d4;
                    case 0x20243dcU: goto l_0x20243dc;
                    case 0x20243deU: goto l_0x20243de;
                    case 0x20243fcU: goto l_0x20243fc;
                    case 0x2024412U: goto l_0x2024412;
                    case 0x2024424U: goto l_0x2024424;
                    case 0x202443eU: goto l_0x202443e;
                    case 0x2024442U: goto l_0x2024442;
                    case 0x202445eU: goto l_0x202445e;
                    case 0x2024474U: goto l_0x2024474;
                    case 0x202448aU: goto l_0x202448a;
                    case 0x202449eU: goto l_0x202449e;
                    case 0x20244b4U: goto l_0x20244b4;
                    case 0x202450aU: goto l_0x202450a;
                    case 0x2024518U: goto l_0x2024518;
                    case 0x2024522U: goto l_0x2024522;
                    case 0x2024534U: goto l_0x2024534;
                }
                break;
            }
            // Any other address from 0x2023f72 up to 0x2024545 has no label here, so JumpError is
            // raised. The unsigned subtraction makes addresses below 0x2023f72 wrap to large
            // values and fail the test. Example: 0x2024000 − 0x2023f72 = 142, below 1492, so it
            // throws.
            if ((returnTarget & ~1U) - 0x2023f72U < 1492U) {
                throw Recomp.JumpError("FUN_02023F70", 0x2024544U, returnTarget);
            }
            // Addresses outside the routine are reached through IndirectJump; TailJump then
            // receives the link register captured before that jump and the entry return address.
            uint linkRegister = ctx.R14;
            Recomp.IndirectJump(ctx, returnTarget);
            Recomp.TailJump(ctx, linkRegister, sp4);
        l_return:;
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address, so execution
            // resumes in the instruction set the return address names.
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((returnTarget & 1U) << 5), 255);
        }
    }
}
