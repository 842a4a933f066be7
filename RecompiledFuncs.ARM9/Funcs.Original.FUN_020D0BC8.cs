/*
 * Runs a Thumb routine against a RecompContext: guest registers live in ctx, guest memory is
 * reached through Memory and Loads, and each step adds its cost to Scheduler.Cycles. Depending on
 * what FUN_020D09E0 reports, the routine fills stack buffers at SP+360 and SP+616 from the string
 * passed in R1 or from fixed guest pointers, using helper calls and an inline byte copy. It then
 * prepares further buffers through a chain of helpers. Next it walks a table of halfword-linked
 * nodes at a fixed guest address, comparing each entry's string byte by byte against a cursor into
 * SP+360. Each helper call is wrapped in PushActiveCall/PopActiveCall, so an unwind can leave the
 * function and a later entry can resume at the label after that call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R0 as the address that receives a packed 32-bit result and R1 as a pointer to a
        /// zero-terminated byte string. It returns R0 = 1 when the table search consumes the whole
        /// cursor string and 0 otherwise, and restores R3–R7.
        /// </summary>
        public static void FUN_020D0BC8(RecompContext ctx)
        {
            Recomp.NoteEntry(34409416u);
            // Bit 0 of LR is dropped so the value can be compared with the popped return address
            // in the epilogue; a mismatch there sends control to the dispatch block instead of a
            // plain return.
            uint returnAddr = (ctx.R14 & 4294967294u);
            // A pending resume jumps straight to the matching label and skips the prologue, so it
            // relies on ctx.R13 and the frame in guest memory being as they were. The candidates
            // include every return address pushed with PushActiveCall below, plus the internal
            // branch targets.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34409434u)) goto L0;
                if (Recomp.TakePendingResume(34409452u)) goto L1;
                if (Recomp.TakePendingResume(34409460u)) goto L2;
                if (Recomp.TakePendingResume(34409470u)) goto L3;
                if (Recomp.TakePendingResume(34409474u)) goto L4;
                if (Recomp.TakePendingResume(34409482u)) goto L5;
                if (Recomp.TakePendingResume(34409484u)) goto L6;
                if (Recomp.TakePendingResume(34409490u)) goto L7;
                if (Recomp.TakePendingResume(34409500u)) goto L8;
                if (Recomp.TakePendingResume(34409508u)) goto L9;
                if (Recomp.TakePendingResume(34409512u)) goto L10;
                if (Recomp.TakePendingResume(34409524u)) goto L11;
                if (Recomp.TakePendingResume(34409532u)) goto L12;
                if (Recomp.TakePendingResume(34409542u)) goto L13;
                if (Recomp.TakePendingResume(34409548u)) goto L14;
                if (Recomp.TakePendingResume(34409552u)) goto L15;
                if (Recomp.TakePendingResume(34409562u)) goto L16;
                if (Recomp.TakePendingResume(34409570u)) goto L17;
                if (Recomp.TakePendingResume(34409580u)) goto L18;
                if (Recomp.TakePendingResume(34409588u)) goto L19;
                if (Recomp.TakePendingResume(34409596u)) goto L20;
                if (Recomp.TakePendingResume(34409610u)) goto L21;
                if (Recomp.TakePendingResume(34409622u)) goto L22;
                if (Recomp.TakePendingResume(34409640u)) goto L23;
                if (Recomp.TakePendingResume(34409652u)) goto L24;
                if (Recomp.TakePendingResume(34409660u)) goto L25;
                if (Recomp.TakePendingResume(34409670u)) goto L26;
                if (Recomp.TakePendingResume(34409684u)) goto L27;
                if (Recomp.TakePendingResume(34409690u)) goto L28;
                if (Recomp.TakePendingResume(34409712u)) goto L29;
                if (Recomp.TakePendingResume(34409742u)) goto L30;
                if (Recomp.TakePendingResume(34409768u)) goto L31;
                if (Recomp.TakePendingResume(34409770u)) goto L32;
                if (Recomp.TakePendingResume(34409782u)) goto L33;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34409408u, 9, true);
            Recomp.NoteBlock(ctx, 34409416u);
            // Pending scheduler events run once the cycle count reaches NextEvent. The same check
            // is repeated at the loop heads L9, L23 and L25, so a long loop still lets events run.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34409416u);
            uint spBefore = ctx.R13;
            uint pushBase = spBefore - 24u;
            // Stores R3–R7 and LR as one 24-byte block, lowest register at the lowest address; the
            // epilogue reads them back in the same layout.
            Memory.Write32(pushBase, ctx.R3); Memory.Write32(pushBase + 4u, ctx.R4); Memory.Write32(pushBase + 8u, ctx.R5); Memory.Write32(pushBase + 12u, ctx.R6); Memory.Write32(pushBase + 16u, ctx.R7); Memory.Write32(pushBase + 20u, ctx.R14);
            // Subtracting SequentialSaving lowers the charge for the six consecutive stores
            // compared with six separate accesses.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 6, true);
            ctx.R13 = (spBefore - 24u);
            // The frame below the saved registers is 508 + 364 = 872 bytes. It holds the output
            // pointer at [SP], scalar slots from SP+4 to SP+28, and regions at SP+32, SP+288,
            // SP+360 and SP+616 that are passed to helpers; these two subtractions must stay
            // mirrored by the two additions in the epilogue.
            ctx.R13 = (ctx.R13 - 508u);
            ctx.R13 = (ctx.R13 - 364u);
            // R5 holds the string pointer from R1 through the first stage, because R0–R2 are
            // reused for each helper's arguments and results.
            ctx.R5 = ctx.R1;
            // Spills the R0 argument; it is the address the packed result word is stored to just
            // before returning.
            Memory.Write32(ctx.R13, ctx.R0);
            { uint dst_1 = ctx.R5; uint val_1 = 0u;
            // A flag-setting move written as an add of zero: R0 = R5, N and Z follow the value,
            // and C and V always come out false because adding zero can neither carry nor
            // overflow. The same pattern recurs below for register copies.
            uint res_1 = dst_1 + val_1; ctx.N = (int)res_1 < 0; ctx.Z = res_1 == 0u; ctx.C = res_1 < dst_1; ctx.V = (int)((dst_1 ^ res_1) & (val_1 ^ res_1)) < 0; ctx.R0 = res_1; }
            // SP+360 is the destination of the byte-copy loop at L9; the zero path overwrites R4
            // before reading it.
            ctx.R4 = (ctx.R13 + 360u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34408928u, true);
            ctx.R14 = 34409435u;
            Recomp.PushActiveCall(34409434u);
            Funcs.FUN_020D09E0(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind and TryResumeAt does not accept this call's return
            // address, the function returns at once and leaves its frame in guest memory; the same
            // guard follows every helper call.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34409434u)) return;
        L0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409408u, 2, true);
            uint cmp_1 = ctx.R0;
            ctx.Z = cmp_1 == 0u;
            // A nonzero result takes the path at L6; zero falls through and fills SP+616 starting
            // from fixed guest pointers.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34409484u, true); goto L6; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34409408u, 1, true) + CPUTiming.FetchCycles(34409440u, 6, true);
            ctx.R6 = (ctx.R13 + 616u);
            // The literal is a known constant, so only the load's timing is charged and the value
            // is assigned directly.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34409808u);
            ctx.R1 = 34679361u;
            { uint dst_2 = ctx.R6; uint val_2 = 0u;
            uint res_2 = dst_2 + val_2; ctx.C = res_2 < dst_2; ctx.V = (int)((dst_2 ^ res_2) & (val_2 ^ res_2)) < 0; ctx.R0 = res_2; }
            ctx.R2 = 0u;
            { uint _mv = 0u << 0; ctx.N = (int)_mv < 0; ctx.Z = _mv == 0; ctx.R4 = _mv; }
            Scheduler.Cycles += CPUTiming.JumpCycles(33740368u, true);
            ctx.R14 = 34409453u;
            Recomp.PushActiveCall(34409452u);
            Funcs.FUN_0202D650(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34409452u)) return;
        L1: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409440u, 4, true) + CPUTiming.ReadWordCycles(34409812u);
            ctx.R1 = 34679344u;
            { uint dst_3 = ctx.R6; uint val_3 = 0u;
            uint res_3 = dst_3 + val_3; ctx.N = (int)res_3 < 0; ctx.Z = res_3 == 0u; ctx.C = res_3 < dst_3; ctx.V = (int)((dst_3 ^ res_3) & (val_3 ^ res_3)) < 0; ctx.R0 = res_3; }
            Scheduler.Cycles += CPUTiming.JumpCycles(33619460u, true);
            ctx.R14 = 34409461u;
            Recomp.PushActiveCall(34409460u);
            // FUN_0200FE04 receives the SP+616 buffer and a second fixed pointer; a zero result
            // skips the truncation at L3.
            Funcs.FUN_0200FE04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34409460u)) return;
        L2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409440u, 2, true);
            uint cmp_2 = ctx.R0;
            ctx.Z = cmp_2 == 0u;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34409474u, true); goto L4; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34409440u, 3, true);
            uint dst_6 = ctx.R6;
            uint val_6 = 0u;
            uint res_6 = dst_6 + val_6; ctx.N = (int)res_6 < 0; ctx.Z = res_6 == 0u; ctx.C = res_6 < dst_6; ctx.V = (int)((dst_6 ^ res_6) & (val_6 ^ res_6)) < 0; ctx.R0 = res_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(33619232u, true);
            ctx.R14 = 34409471u;
            Recomp.PushActiveCall(34409470u);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34409470u)) return;
        L3: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409440u, 1, true) + CPUTiming.FetchCycles(34409472u, 1, true);
            // Clears the byte at index result − 1 of SP+616, using the zero in R4. For example, a
            // FUN_0200FD20 result of 5 zeroes SP+616+4.
            ctx.R0 = (ctx.R0 - 1u);
            Memory.Write8(ctx.R6 + ctx.R0, (byte)ctx.R4);
        L4: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409472u, 4, true);
            // SP+360 as R0 and the caller's string as R1 go to FUN_0200FD34; this path then joins
            // the common tail at L15.
            ctx.R0 = (ctx.R13 + 360u);
            uint dst_7 = ctx.R5;
            uint val_7 = 0u;
            uint res_7 = dst_7 + val_7; ctx.N = (int)res_7 < 0; ctx.Z = res_7 == 0u; ctx.C = res_7 < dst_7; ctx.V = (int)((dst_7 ^ res_7) & (val_7 ^ res_7)) < 0; ctx.R1 = res_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(33619252u, true);
            ctx.R14 = 34409483u;
            Recomp.PushActiveCall(34409482u);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34409482u)) return;
        L5: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409472u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34409552u, true);
            goto L15;
        L6: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409472u, 3, true);
            uint dst_8 = ctx.R5;
            uint val_8 = 0u;
            uint res_8 = dst_8 + val_8; ctx.N = (int)res_8 < 0; ctx.Z = res_8 == 0u; ctx.C = res_8 < dst_8; ctx.V = (int)((dst_8 ^ res_8) & (val_8 ^ res_8)) < 0; ctx.R0 = res_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408928u, true);
            ctx.R14 = 34409491u;
            Recomp.PushActiveCall(34409490u);
            // The second FUN_020D09E0 call uses the same string; its result chooses between the
            // inline copy at L8 and the helper call at L11.
            Funcs.FUN_020D09E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34409490u)) return;
        L7: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409472u, 2, true);
            uint cmp_3 = ctx.R0;
            ctx.Z = cmp_3 == 0u;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34409524u, true); goto L11; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34409472u, 3, true);
            uint dst_9 = ctx.R5;
            uint val_9 = 0u;
            uint res_9 = dst_9 + val_9; ctx.N = (int)res_9 < 0; ctx.Z = res_9 == 0u; ctx.C = res_9 < dst_9; ctx.V = (int)((dst_9 ^ res_9) & (val_9 ^ res_9)) < 0; ctx.R0 = res_9;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408900u, true);
            ctx.R14 = 34409501u;
            Recomp.PushActiveCall(34409500u);
            Funcs.FUN_020D09C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34409500u)) return;
        L8: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409472u, 2, true) + CPUTiming.FetchCycles(34409504u, 2, true);
            // R0 becomes R5 + FUN_020D09C4's result + 1, so copying starts one byte past the
            // returned index. With a result of 3, it begins at string[4]. R2 is the shared index
            // into source and destination.
            ctx.R0 = (ctx.R0 + 1u);
            ctx.R2 = 0u;
            ctx.R0 = (ctx.R5 + ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34409512u, true);
            goto L10;
        L9: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409504u, 2, true);
            Recomp.NoteBlock(ctx, 34409508u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34409508u);
            // Loop body: stores the byte just read into SP+360 at the same index and advances.
            Memory.Write8(ctx.R4 + ctx.R2, (byte)ctx.R1);
            ctx.R2 = (ctx.R2 + 1u);
        L10: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409504u, 3, true);
            // Reads the next source byte; the sign extension from sbyte does not affect the zero
            // test that ends the copy.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R2);
            uint cmp_4 = ctx.R1;
            ctx.Z = cmp_4 == 0u;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34409508u, true); goto L9; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34409504u, 3, true);
            ctx.R0 = 0u;
            // Writes the terminator where the source ended, so a suffix of n bytes occupies SP+360
            // through SP+360+n−1 and is followed by a zero.
            Memory.Write8(ctx.R4 + ctx.R2, (byte)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34409532u, true);
            goto L12;
        L11: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409504u, 4, true);
            // When FUN_020D09E0 returns zero on this path, FUN_0200FD34 gets the whole string for
            // SP+360 instead of a suffix.
            ctx.R0 = (ctx.R13 + 360u);
            uint dst_10 = ctx.R5;
            uint val_10 = 0u;
            uint res_10 = dst_10 + val_10; ctx.N = (int)res_10 < 0; ctx.Z = res_10 == 0u; ctx.C = res_10 < dst_10; ctx.V = (int)((dst_10 ^ res_10) & (val_10 ^ res_10)) < 0; ctx.R1 = res_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(33619252u, true);
            ctx.R14 = 34409533u;
            Recomp.PushActiveCall(34409532u);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34409532u)) return;
        L12: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409504u, 2, true) + CPUTiming.FetchCycles(34409536u, 3, true);
            // Both branches of L6 pass SP+616 and the string to FUN_0200FD34, then call
            // FUN_020D09C4 on SP+616.
            ctx.R4 = (ctx.R13 + 616u);
            ctx.R0 = ctx.R4;
            uint dst_11 = ctx.R5;
            uint val_11 = 0u;
            uint res_11 = dst_11 + val_11; ctx.N = (int)res_11 < 0; ctx.Z = res_11 == 0u; ctx.C = res_11 < dst_11; ctx.V = (int)((dst_11 ^ res_11) & (val_11 ^ res_11)) < 0; ctx.R1 = res_11;
            Scheduler.Cycles += CPUTiming.JumpCycles(33619252u, true);
            ctx.R14 = 34409543u;
            Recomp.PushActiveCall(34409542u);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34409542u)) return;
        L13: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409536u, 3, true);
            uint dst_12 = ctx.R4;
            uint val_12 = 0u;
            uint res_12 = dst_12 + val_12; ctx.N = (int)res_12 < 0; ctx.Z = res_12 == 0u; ctx.C = res_12 < dst_12; ctx.V = (int)((dst_12 ^ res_12) & (val_12 ^ res_12)) < 0; ctx.R0 = res_12;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408900u, true);
            ctx.R14 = 34409549u;
            Recomp.PushActiveCall(34409548u);
            Funcs.FUN_020D09C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34409548u)) return;
        L14: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409536u, 2, true);
            ctx.R1 = 0u;
            // Cuts SP+616 at the index FUN_020D09C4 returned; for a result of 3, bytes 0–2 stay
            // and byte 3 becomes zero.
            Memory.Write8(ctx.R4 + ctx.R0, (byte)ctx.R1);
        L15: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409536u, 5, true);
            // Common tail: SP+32 goes to FUN_0200FD34 with SP+616 as R1, and then to FUN_0200FDE0
            // with a fixed guest pointer.
            ctx.R4 = (ctx.R13 + 32u);
            uint dst_13 = ctx.R4;
            uint val_13 = 0u;
            uint res_13 = dst_13 + val_13; ctx.N = (int)res_13 < 0; ctx.Z = res_13 == 0u; ctx.C = res_13 < dst_13; ctx.V = (int)((dst_13 ^ res_13) & (val_13 ^ res_13)) < 0; ctx.R0 = res_13;
            ctx.R1 = (ctx.R13 + 616u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33619252u, true);
            ctx.R14 = 34409563u;
            Recomp.PushActiveCall(34409562u);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34409562u)) return;
        L16: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409536u, 3, true) + CPUTiming.FetchCycles(34409568u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34409816u);
            ctx.R1 = 34679346u;
            { uint dst_4 = ctx.R4; uint val_4 = 0u;
            uint res_4 = dst_4 + val_4; ctx.N = (int)res_4 < 0; ctx.Z = res_4 == 0u; ctx.C = res_4 < dst_4; ctx.V = (int)((dst_4 ^ res_4) & (val_4 ^ res_4)) < 0; ctx.R0 = res_4; }
            Scheduler.Cycles += CPUTiming.JumpCycles(33619424u, true);
            ctx.R14 = 34409571u;
            Recomp.PushActiveCall(34409570u);
            Funcs.FUN_0200FDE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34409570u)) return;
        L17: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409568u, 5, true);
            // R5 = SP+24 is passed to FUN_02006CEC with SP+32 as R1; the words at SP+24 and SP+28
            // are read back afterward.
            ctx.R5 = (ctx.R13 + 24u);
            ctx.R0 = ctx.R5;
            uint dst_14 = ctx.R4;
            uint val_14 = 0u;
            uint res_14 = dst_14 + val_14; ctx.N = (int)res_14 < 0; ctx.Z = res_14 == 0u; ctx.C = res_14 < dst_14; ctx.V = (int)((dst_14 ^ res_14) & (val_14 ^ res_14)) < 0; ctx.R1 = res_14;
            Scheduler.Cycles += CPUTiming.JumpCycles(33582316u, true);
            ctx.R14 = 34409581u;
            Recomp.PushActiveCall(34409580u);
            Funcs.FUN_02006CEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34409580u)) return;
        L18: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409568u, 4, true);
            // SP+288 is passed to FUN_02006C5C, FUN_02006D5C, FUN_020D09FC and finally
            // FUN_02006DD8; R4 keeps this address until the call after L21.
            ctx.R4 = (ctx.R13 + 288u);
            uint dst_15 = ctx.R4;
            uint val_15 = 0u;
            uint res_15 = dst_15 + val_15; ctx.N = (int)res_15 < 0; ctx.Z = res_15 == 0u; ctx.C = res_15 < dst_15; ctx.V = (int)((dst_15 ^ res_15) & (val_15 ^ res_15)) < 0; ctx.R0 = res_15;
            Scheduler.Cycles += CPUTiming.JumpCycles(33582172u, true);
            ctx.R14 = 34409589u;
            Recomp.PushActiveCall(34409588u);
            Funcs.FUN_02006C5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34409588u)) return;
        L19: ;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34409568u, 4, true);
            uint dst_16 = ctx.R4;
            uint val_16 = 0u;
            uint res_16 = dst_16 + val_16; ctx.N = (int)res_16 < 0; ctx.Z = res_16 == 0u; ctx.C = res_16 < dst_16; ctx.V = (int)((dst_16 ^ res_16) & (val_16 ^ res_16)) < 0; ctx.R0 = res_16;
            uint ldmBase = ctx.R5;
            uint ldmAddr = ldmBase;
            // A two-word load with writeback: R1 and R2 come from SP+24 and SP+28, and R5 advances
            // by 8. R5 is reset to 0 at L22 before it is read again.
            ctx.R1 = Memory.Read32(ldmAddr);
            ctx.R2 = Memory.Read32(ldmAddr + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ldmAddr, 2, false);
            ctx.R5 = (ldmBase + 8u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33582428u, true);
            ctx.R14 = 34409597u;
            Recomp.PushActiveCall(34409596u);
            Funcs.FUN_02006D5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34409596u)) return;
        L20: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409568u, 2, true) + CPUTiming.FetchCycles(34409600u, 5, true);
            // The word at SP+28 is kept in slot SP+4. It is R1 for FUN_020D09FC, and its low 16
            // bits become the low half of the result word written at L33.
            ctx.R0 = Loads.Word(ctx.R13 + 28u);
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            // SP+360 is passed as both R0 and R1 to FUN_0202D204, and slot SP+20 keeps its address
            // as the cursor that the table search advances.
            ctx.R0 = (ctx.R13 + 360u);
            uint dst_17 = ctx.R0;
            uint val_17 = 0u;
            uint res_17 = dst_17 + val_17; ctx.N = (int)res_17 < 0; ctx.Z = res_17 == 0u; ctx.C = res_17 < dst_17; ctx.V = (int)((dst_17 ^ res_17) & (val_17 ^ res_17)) < 0; ctx.R1 = res_17;
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33739268u, true);
            ctx.R14 = 34409611u;
            Recomp.PushActiveCall(34409610u);
            Funcs.FUN_0202D204(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34409610u)) return;
        L21: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409600u, 6, true);
            ctx.R0 = 0u;
            // Slot SP+8 is the 16-bit index of the entry being tried within the current node; it
            // starts at 0.
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            uint dst_18 = ctx.R4;
            uint val_18 = 0u;
            uint res_18 = dst_18 + val_18; ctx.N = (int)res_18 < 0; ctx.Z = res_18 == 0u; ctx.C = res_18 < dst_18; ctx.V = (int)((dst_18 ^ res_18) & (val_18 ^ res_18)) < 0; ctx.R0 = res_18;
            Scheduler.Cycles += CPUTiming.JumpCycles(34408956u, true);
            ctx.R14 = 34409623u;
            Recomp.PushActiveCall(34409622u);
            Funcs.FUN_020D09FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34409622u)) return;
        L22: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409600u, 5, true) + CPUTiming.FetchCycles(34409632u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34409820u);
            // Table setup: the halfword at base+6 gives the offset of the first node. That node's
            // first halfword is its entry count, saved in SP+12. R4 points at its first 4-byte
            // entry at node+2, and SP+16 holds node+6, the entry after it. R5 = 0 is the result
            // unless a complete match occurs.
            ctx.R0 = 36126072u;
            ctx.R5 = 0u;
            ctx.R1 = Loads.Halfword(ctx.R0 + 6u);
            ctx.R2 = (ctx.R0 + ctx.R1);
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
            ctx.R4 = (ctx.R2 + 2u);
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            ctx.R0 = (ctx.R2 + 6u);
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
        L23: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409632u, 6, true);
            Recomp.NoteBlock(ctx, 34409640u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34409640u);
            // Each entry begins with a halfword offset from the table base to a zero-terminated
            // byte string. R6 points at it, and FUN_0200FD20's result on it is kept in R3 to
            // compare with the matched length.
            ctx.R1 = Loads.Halfword(ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34409820u);
            ctx.R0 = 36126072u;
            ctx.R6 = (ctx.R0 + ctx.R1);
            { uint dst_5 = ctx.R6; uint val_5 = 0u;
            uint res_5 = dst_5 + val_5; ctx.N = (int)res_5 < 0; ctx.Z = res_5 == 0u; ctx.C = res_5 < dst_5; ctx.V = (int)((dst_5 ^ res_5) & (val_5 ^ res_5)) < 0; ctx.R0 = res_5; }
            Scheduler.Cycles += CPUTiming.JumpCycles(33619232u, true);
            ctx.R14 = 34409653u;
            Recomp.PushActiveCall(34409652u);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34409652u)) return;
        L24: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409632u, 4, true);
            ctx.R3 = ctx.R0;
            ctx.R2 = Loads.Word(ctx.R13 + 20u);
            // R1 counts matched bytes, while R2 walks from the cursor saved in SP+20.
            ctx.R1 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34409670u, true);
            goto L26;
        L25: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409632u, 2, true);
            Recomp.NoteBlock(ctx, 34409660u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34409660u);
            uint cmp_5 = (ctx.R7 - ctx.R0);
            ctx.Z = cmp_5 == 0u;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34409684u, true); goto L27; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34409664u, 3, true);
            ctx.R1 = (ctx.R1 + 1u);
            ctx.R6 = (ctx.R6 + 1u);
            ctx.R2 = (ctx.R2 + 1u);
        L26: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409664u, 4, true);
            ctx.R0 = 0u;
            // The comparison loop stops when the entry string ends (R7 is zero), when the cursor
            // string ends (R0 is zero), or when the bytes differ; otherwise R1, R6 and R2 all
            // advance. For example, comparing entry bytes "ab" with cursor bytes "abc" ends with
            // R1 = 2.
            ctx.R7 = (uint)(sbyte)Memory.Read8(ctx.R6 + ctx.R0);
            uint cmp_6 = ctx.R7;
            ctx.Z = cmp_6 == 0u;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34409684u, true); goto L27; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34409664u, 3, true);
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R0);
            uint cmp_7 = ctx.R0;
            ctx.Z = cmp_7 == 0u;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34409660u, true); goto L25; }
        L27: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409664u, 2, true);
            uint lhs_1 = ctx.R3;
            uint rhs_1 = 0u;
            uint diff_1 = lhs_1 - rhs_1; ctx.Z = diff_1 == 0u; ctx.V = (int)((lhs_1 ^ rhs_1) & (lhs_1 ^ diff_1)) < 0;
            // A zero R3 ends the search with result 0 at L31.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34409690u, true); goto L28; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34409664u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34409768u, true);
            goto L31;
        L28: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409664u, 2, true);
            uint cmp_8 = (ctx.R3 - ctx.R1);
            ctx.Z = cmp_8 == 0u;
            // Unless R3 equals the matched count R1, the next entry of the node is tried at L30.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34409742u, true); goto L30; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34409664u, 1, true) + CPUTiming.FetchCycles(34409696u, 6, true);
            // On a full match the cursor in SP+20 moves past the matched bytes. If it now points
            // at a zero byte, the cursor string is used up, R5 becomes 1, and the current entry is
            // reported.
            ctx.R0 = Loads.Word(ctx.R13 + 20u);
            ctx.R0 = (ctx.R0 + ctx.R1);
            ctx.R1 = 0u;
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
            uint lhs_2 = ctx.R0;
            uint rhs_2 = 0u;
            uint diff_2 = lhs_2 - rhs_2; ctx.Z = diff_2 == 0u; ctx.V = (int)((lhs_2 ^ rhs_2) & (lhs_2 ^ diff_2)) < 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34409712u, true); goto L29; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34409696u, 2, true);
            ctx.R5 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34409770u, true);
            goto L32;
        L29: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409696u, 8, true) + CPUTiming.FetchCycles(34409728u, 6, true);
            // Descends to a child node: the index slot takes R5, which is 0 here because R5 only
            // changes on the way to L32.
            Memory.Write32(ctx.R13 + 8u, ctx.R5);
            ctx.R0 = Loads.Halfword(ctx.R4 + 2u);
            ctx.R0 = ctx.R0 << 16;
            // For a halfword h, (h << 16) >> 17 equals h >> 1, which drops bit 0. For example, h =
            // 0x0A35 gives a child offset of 0x051A from the table base.
            ctx.R1 = ctx.R0 >> 17;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34409820u);
            ctx.R0 = 36126072u;
            ctx.R2 = (ctx.R0 + ctx.R1);
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
            ctx.R4 = (ctx.R2 + 2u);
            // The child is set up like the root node: count in SP+12, R4 at its first entry, and
            // SP+16 at the entry after it.
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            ctx.R0 = (ctx.R2 + 6u);
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R2 + 2u);
            uint lhs_3 = ctx.R0;
            uint rhs_3 = 6u;
            // The child is searched only if the string offset at its first entry is at least 6,
            // compared unsigned. A smaller value stops the search with R5 still 0 and R4 on that
            // entry.
            uint diff_3 = lhs_3 - rhs_3; ctx.C = lhs_3 >= rhs_3; ctx.V = (int)((lhs_3 ^ rhs_3) & (lhs_3 ^ diff_3)) < 0;
            if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(34409640u, true); goto L23; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34409728u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34409770u, true);
            goto L32;
        L30: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409728u, 8, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            ctx.R0 = (ctx.R0 + 1u);
            ctx.R0 = ctx.R0 << 16;
            // Increments the entry index and keeps only its low 16 bits, so 0xFFFF wraps to 0.
            // Once the index reaches the node's count, the search ends with result 0; with a count
            // of 3, indices 1 and 2 are tried after 0, and an increment to 3 ends it.
            ctx.R1 = (ctx.R0 >> 16);
            Memory.Write32(ctx.R13 + 8u, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            uint lhs_4 = ctx.R1;
            uint rhs_4 = ctx.R0;
            uint diff_4 = lhs_4 - rhs_4; ctx.C = lhs_4 >= rhs_4; ctx.V = (int)((lhs_4 ^ rhs_4) & (lhs_4 ^ diff_4)) < 0;
            if (ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(34409768u, true); goto L31; }
            Scheduler.Cycles += CPUTiming.FetchCycles(34409728u, 1, true) + CPUTiming.FetchCycles(34409760u, 4, true);
            // R4 takes the next entry from SP+16, and SP+16 moves on by the 4-byte entry size
            // before the loop repeats.
            ctx.R4 = Loads.Word(ctx.R13 + 16u);
            ctx.R0 = ctx.R4;
            ctx.R0 = (ctx.R0 + 4u);
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34409640u, true);
            goto L23;
        L31: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409760u, 1, true);
            // Search failed: the result is 0, and R4 still points at the entry last examined.
            ctx.R5 = 0u;
        L32: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(34409760u, 6, true);
            ctx.R0 = Loads.Halfword(ctx.R4 + 2u);
            ctx.R0 = ctx.R0 << 16;
            uint shifted = ctx.R0 >> 17;
            ctx.N = (int)shifted < 0;
            ctx.Z = shifted == 0u;
            ctx.C = (ctx.R0 & 65536u) != 0u;
            // R4 receives the second halfword of that entry shifted right by one, a 15-bit value.
            // Reading it after FUN_02006DD8 relies on R4 being callee-saved.
            ctx.R4 = shifted;
            ctx.R0 = (ctx.R13 + 288u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33582552u, true);
            ctx.R14 = 34409783u;
            Recomp.PushActiveCall(34409782u);
            Funcs.FUN_02006DD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34409782u)) return;
        L33: ;
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34409760u, 5, true) + CPUTiming.FetchCycles(34409792u, 7, true);
            // Packs the result: (R4 << 17) >> 1 puts the 15-bit value in bits 16–30, and the low
            // half of slot SP+4 fills bits 0–15. For example, R4 = 0x0123 with SP+4 = 0x00050007
            // stores 0x01230007 through the pointer saved at [SP].
            ctx.R0 = ctx.R4 << 17;
            ctx.R1 = ctx.R0 >> 1;
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (ctx.R0 >> 16);
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13);
            Memory.Write32(ctx.R0, ctx.R1);
            uint dst_20 = ctx.R5;
            uint val_20 = 0u;
            // R0 = R5 is the return value: 1 after a complete match, 0 otherwise.
            uint res_20 = dst_20 + val_20; ctx.N = (int)res_20 < 0; ctx.Z = res_20 == 0u; ctx.C = res_20 < dst_20; ctx.V = (int)((dst_20 ^ res_20) & (val_20 ^ res_20)) < 0; ctx.R0 = res_20;
            // Releases the 872-byte frame, then pops R3–R7 and the saved return address in the
            // layout used by the prologue.
            ctx.R13 = (ctx.R13 + 508u);
            ctx.R13 = (ctx.R13 + 364u);
            uint spAfter = ctx.R13;
            uint popAddr = spAfter;
            ctx.R3 = Memory.Read32(popAddr);
            ctx.R4 = Memory.Read32(popAddr + 4u);
            ctx.R5 = Memory.Read32(popAddr + 8u);
            ctx.R6 = Memory.Read32(popAddr + 12u);
            ctx.R7 = Memory.Read32(popAddr + 16u);
            uint popPc = Memory.Read32(popAddr + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 6, false);
            ctx.R13 = (spAfter + 24u);
            Scheduler.Cycles += CPUTiming.JumpCycles(popPc, (popPc & 1u) != 0u);
            // Normally the popped address equals returnAddr and the function just returns.
            // Otherwise a tree of range tests looks the target up among this function's branch
            // labels and jumps there.
            if ((popPc & 4294967294u) != returnAddr)
            {
                uint savedLr;
                uint target = popPc & 4294967294u;
                if (target <= 34409640u)
                {
                    if (target <= 34409512u)
                    {
                        if (target <= 34409484u)
                        {
                            switch (target)
                            {
                                case 34409474u: goto L4;
                                case 34409484u: goto L6;
                            }
                        }
                        else
                        {
                            switch (target)
                            {
                                case 34409508u: goto L9;
                                case 34409512u: goto L10;
                            }
                        }
                    }
                    else if (target <= 34409532u)
                    {
                        switch (target)
                        {
                            case 34409524u: goto L11;
                            case 34409532u: goto L12;
                        }
                    }
                    else
                    {
                        switch (target)
                        {
                            case 34409552u: goto L15;
                            case 34409640u: goto L23;
                        }
                    }
                }
                else if (target <= 34409690u)
                {
                    if (target <= 34409670u)
                    {
                        switch (target)
                        {
                            case 34409660u: goto L25;
                            case 34409670u: goto L26;
                        }
                    }
                    else
                    {
                        switch (target)
                        {
                            case 34409684u: goto L27;
                            case 34409690u: goto L28;
                        }
                    }
                }
                else if (target <= 34409742u)
                {
                    switch (target)
                    {
                        case 34409712u: goto L29;
                        case 34409742u: goto L30;
                    }
                }
                else
                {
                    switch (target)
                    {
                        case 34409768u: goto L31;
                        case 34409770u: goto L32;
                    }
                }
                // A target inside this span that matches no label throws JumpError. Any other
                // target goes through IndirectJump, and then TailJump continues with the LR saved
                // before the jump and this function's return address.
                if ((popPc & 4294967294u) - 34409418u < 406u) throw Recomp.JumpError("FUN_020D0BC8", 34409804u, popPc);
                savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, popPc);
                Recomp.TailJump(ctx, savedLr, returnAddr);
            }
            // The Thumb bit (CPSR bit 5) is restored from bit 0 of the return address, so the
            // caller continues in the instruction set it was called from.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((popPc & 1u) << 5), 255);
        }
    }
}
