/*
 * Runs a three-entry selection screen and returns the chosen index in R0, or -1 when the screen is
 * skipped, cancelled or abandoned. A non-zero R0 on entry skips the screen. Otherwise FUN_020D8F94
 * fills three 116-byte entries in the 640-byte frame, each entry's status word goes into a
 * three-word table at sp+56, and FUN_020430C8 fills a 48-byte record for each index from its
 * entry, or with 0 in place of the entry when the status is non-zero. A poll loop then reads
 * button bits from the halfword at 34771354, redraws whenever the cursor word at 35276832 differs
 * from the last drawn value kept at 34590188+32, and leaves on bit 0 or bit 1. A confirmed choice
 * calls FUN_020430C8 again for that index with the record at base + 528, runs a 12-call countdown
 * on the word at base + 556, and writes a 1 or 0 flag through the R1 pointer when that pointer is
 * non-zero; a non-zero word at 34809040+56, checked in the loop and again after the countdown,
 * abandons the screen.
 */
using System;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R0 as a skip flag, R1 as an optional pointer that later receives a 1 or 0 flag,
        /// and R2 as the mode word, and returns its result in R0. R3 to R7 come back from the
        /// six-word save area. The incoming R13 must leave room for 24 + 508 + 132 = 664 bytes
        /// below it, since the save area and the frame are both carved out of that space.
        /// </summary>
        public static void FUN_0204318C(RecompContext ctx)
        {
            // 33829260 is also the key for the first NoteBlock and HandleEvents below. It lies two
            // below 33829262, the start of the range that the epilogue treats as inside this
            // routine.
            Recomp.NoteEntry(33829260u);
            // This is captured before any call overwrites R14. The epilogue compares the popped
            // return address against it with bit 0, the Thumb bit, cleared.
            uint interworkTarget = ctx.R14 & ~1u;
            // While a suspended call chain is being rebuilt, jump straight to the block or return
            // point whose address was recorded. Every address here must match a PushActiveCall,
            // NoteBlock or TryResumeAt address below. Resuming skips the register save and frame
            // setup, so ctx.R13 is taken as it stands and must already point at this routine's
            // frame.
            if (Recomp.HasPendingResume)
            {
                // If HasPendingResume is set but no key below matches, control falls through to
                // the normal prologue and builds a fresh frame. The keys are listed in ascending
                // order, which is also the order of their labels in the body.
                if (Recomp.TakePendingResume(33829286u))
                {
                    goto L_020431A6;
                }
                if (Recomp.TakePendingResume(33829290u))
                {
                    goto L_020431AA;
                }
                if (Recomp.TakePendingResume(33829298u))
                {
                    goto L_020431B2;
                }
                if (Recomp.TakePendingResume(33829302u))
                {
                    goto L_020431B6;
                }
                if (Recomp.TakePendingResume(33829318u))
                {
                    goto L_020431C6;
                }
                if (Recomp.TakePendingResume(33829328u))
                {
                    goto L_020431D0;
                }
                if (Recomp.TakePendingResume(33829334u))
                {
                    goto L_020431D6;
                }
                if (Recomp.TakePendingResume(33829350u))
                {
                    goto L_020431E6;
                }
                if (Recomp.TakePendingResume(33829372u))
                {
                    goto L_020431FC;
                }
                if (Recomp.TakePendingResume(33829376u))
                {
                    goto L_02043200;
                }
                if (Recomp.TakePendingResume(33829378u))
                {
                    goto L_02043202;
                }
                if (Recomp.TakePendingResume(33829394u))
                {
                    goto L_02043212;
                }
                if (Recomp.TakePendingResume(33829406u))
                {
                    goto L_0204321E;
                }
                if (Recomp.TakePendingResume(33829414u))
                {
                    goto L_02043226;
                }
                if (Recomp.TakePendingResume(33829418u))
                {
                    goto L_0204322A;
                }
                if (Recomp.TakePendingResume(33829420u))
                {
                    goto L_0204322C;
                }
                if (Recomp.TakePendingResume(33829422u))
                {
                    goto L_0204322E;
                }
                if (Recomp.TakePendingResume(33829444u))
                {
                    goto L_02043244;
                }
                if (Recomp.TakePendingResume(33829460u))
                {
                    goto L_02043254;
                }
                if (Recomp.TakePendingResume(33829494u))
                {
                    goto L_02043276;
                }
                if (Recomp.TakePendingResume(33829496u))
                {
                    goto L_02043278;
                }
                if (Recomp.TakePendingResume(33829512u))
                {
                    goto L_02043288;
                }
                if (Recomp.TakePendingResume(33829516u))
                {
                    goto L_0204328C;
                }
                if (Recomp.TakePendingResume(33829524u))
                {
                    goto L_02043294;
                }
                if (Recomp.TakePendingResume(33829530u))
                {
                    goto L_0204329A;
                }
                if (Recomp.TakePendingResume(33829532u))
                {
                    goto L_0204329C;
                }
                if (Recomp.TakePendingResume(33829578u))
                {
                    goto L_020432CA;
                }
                if (Recomp.TakePendingResume(33829580u))
                {
                    goto L_020432CC;
                }
                if (Recomp.TakePendingResume(33829586u))
                {
                    goto L_020432D2;
                }
                if (Recomp.TakePendingResume(33829594u))
                {
                    goto L_020432DA;
                }
                if (Recomp.TakePendingResume(33829596u))
                {
                    goto L_020432DC;
                }
                if (Recomp.TakePendingResume(33829604u))
                {
                    goto L_020432E4;
                }
                if (Recomp.TakePendingResume(33829608u))
                {
                    goto L_020432E8;
                }
                if (Recomp.TakePendingResume(33829626u))
                {
                    goto L_020432FA;
                }
                if (Recomp.TakePendingResume(33829634u))
                {
                    goto L_02043302;
                }
                if (Recomp.TakePendingResume(33829660u))
                {
                    goto L_0204331C;
                }
                if (Recomp.TakePendingResume(33829666u))
                {
                    goto L_02043322;
                }
                if (Recomp.TakePendingResume(33829674u))
                {
                    goto L_0204332A;
                }
                if (Recomp.TakePendingResume(33829678u))
                {
                    goto L_0204332E;
                }
                if (Recomp.TakePendingResume(33829682u))
                {
                    goto L_02043332;
                }
                if (Recomp.TakePendingResume(33829684u))
                {
                    goto L_02043334;
                }
                if (Recomp.TakePendingResume(33829706u))
                {
                    goto L_0204334A;
                }
                if (Recomp.TakePendingResume(33829710u))
                {
                    goto L_0204334E;
                }
                if (Recomp.TakePendingResume(33829728u))
                {
                    goto L_02043360;
                }
                if (Recomp.TakePendingResume(33829742u))
                {
                    goto L_0204336E;
                }
                if (Recomp.TakePendingResume(33829744u))
                {
                    goto L_02043370;
                }
                if (Recomp.TakePendingResume(33829758u))
                {
                    goto L_0204337E;
                }
                if (Recomp.TakePendingResume(33829760u))
                {
                    goto L_02043380;
                }
                if (Recomp.TakePendingResume(33829766u))
                {
                    goto L_02043386;
                }
                if (Recomp.TakePendingResume(33829768u))
                {
                    goto L_02043388;
                }
                if (Recomp.TakePendingResume(33829784u))
                {
                    goto L_02043398;
                }
                if (Recomp.TakePendingResume(33829804u))
                {
                    goto L_020433AC;
                }
                if (Recomp.TakePendingResume(33829806u))
                {
                    goto L_020433AE;
                }
                if (Recomp.TakePendingResume(33829820u))
                {
                    goto L_020433BC;
                }
                if (Recomp.TakePendingResume(33829860u))
                {
                    goto L_020433E4;
                }
                if (Recomp.TakePendingResume(33829876u))
                {
                    goto L_020433F4;
                }
                if (Recomp.TakePendingResume(33829890u))
                {
                    goto L_02043402;
                }
                if (Recomp.TakePendingResume(33829910u))
                {
                    goto L_02043416;
                }
                if (Recomp.TakePendingResume(33829926u))
                {
                    goto L_02043426;
                }
                if (Recomp.TakePendingResume(33829952u))
                {
                    goto L_02043440;
                }
                if (Recomp.TakePendingResume(33829958u))
                {
                    goto L_02043446;
                }
                if (Recomp.TakePendingResume(33829960u))
                {
                    goto L_02043448;
                }
                if (Recomp.TakePendingResume(33829984u))
                {
                    goto L_02043460;
                }
                if (Recomp.TakePendingResume(33829988u))
                {
                    goto L_02043464;
                }
                if (Recomp.TakePendingResume(33830006u))
                {
                    goto L_02043476;
                }
                if (Recomp.TakePendingResume(33830010u))
                {
                    goto L_0204347A;
                }
                if (Recomp.TakePendingResume(33830018u))
                {
                    goto L_02043482;
                }
                if (Recomp.TakePendingResume(33830024u))
                {
                    goto L_02043488;
                }
                if (Recomp.TakePendingResume(33830026u))
                {
                    goto L_0204348A;
                }
                if (Recomp.TakePendingResume(33830032u))
                {
                    goto L_02043490;
                }
                if (Recomp.TakePendingResume(33830034u))
                {
                    goto L_02043492;
                }
            }
            // Cycle costs are grouped by 32-byte-aligned address (33829248, 33829280, ...). A run
            // that crosses a boundary is split, as in the 2 + 3 charged after the first test.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829248u, 8, true);
            Recomp.NoteBlock(ctx, 33829260u);
            // Events already due are serviced before the frame is built. The same check sits at
            // every loop head, so the polling and countdown loops let scheduled work run.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33829260u);
            }
            uint stackPointer = ctx.R13;
            uint saveAddress = stackPointer - 24u;
            // Six words go below the caller's sp in the order R3..R7, then LR. The epilogue reads
            // them back from the same addresses, and the LR slot becomes the program counter.
            NTRModern.ARM9.Memory.Write32(saveAddress, ctx.R3);
            NTRModern.ARM9.Memory.Write32(saveAddress + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(saveAddress + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(saveAddress + 12u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(saveAddress + 16u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(saveAddress + 20u, ctx.R14);
            // After the six-word store, the saving for that run of consecutive words starting at
            // saveAddress is subtracted.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(saveAddress, 6, true);
            ctx.R13 = stackPointer - 24u;
            // The 640-byte frame is taken in two steps, 508 and 132, because one Thumb SUB SP
            // immediate reaches only 508. Both steps are undone in the same order at the exit.
            ctx.R13 = ctx.R13 - (508u);
            // Frame layout: sp+0 is the fifth argument word for FUN_020CCAA0. sp+4 is the caller's
            // R1 (result pointer, may be zero) and sp+8 the caller's R2 (mode, tested against 0
            // and 1). sp+12 and sp+16 hold offsets for the countdown. sp+20..31 holds three words
            // copied from 34483792, and sp+32..55 is the block passed to FUN_020D896C,
            // FUN_020D8F94 and FUN_020D89A4. sp+56..67 is the three-word table, sp+68..291 a
            // 224-byte buffer, and sp+292..639 three 116-byte entries. 292 + 3*116 = 640, so the
            // last entry ends exactly at the frame top.
            ctx.R13 = ctx.R13 - (132u);
            // Each ReadWordCycles address is a literal-pool slot whose value appears as a constant
            // right after it. 33830040 goes with 35250668, 33830044 with 34809040, 33830060 with
            // 35276832 and 33830072 with 34771354. Changing a constant without its slot puts
            // timing out of step.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33830040u);
            // R3 is loaded before the R0 test so that the screen path at L_020431B6 can read the
            // base word through it without a second literal load. The skip path never reads R3,
            // and the incoming R3 is already in the save area, so the epilogue restores it either
            // way.
            ctx.R3 = 35250668u;
            // R1 and R2 are kept in the frame because the calls below may overwrite R0..R3. They
            // are read back from sp+4 (result pointer) and sp+8 (mode).
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R2);
            uint lhs1 = ctx.R0;
            uint rhs1 = 0u;
            uint result1 = lhs1 - rhs1;
            ctx.Z = result1 == 0u;
            ctx.C = lhs1 >= rhs1;
            ctx.V = ((((lhs1 ^ rhs1) & (lhs1 ^ result1))) & 0x80000000u) != 0;
            // A zero in R0 runs the selection screen. Any other value skips the screen: three
            // calls run and the routine returns R4 - 1 with R4 = 0, that is 0xFFFFFFFF (-1). This
            // path never touches the block at sp+32.
            if (ctx.Z)
            {
                // For a branch inside this routine, JumpCycles takes the target's resume key. Here
                // that is 33829302, the same key that makes TakePendingResume jump to L_020431B6.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33829302u, true);
                goto L_020431B6;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829248u, 2, true) + CPUTiming.FetchCycles(33829280u, 3, true);
            }
            // The skip path runs FUN_0205ED48(1, 0), then FUN_020789B8 with whatever R0
            // FUN_0205ED48 returned, then FUN_0203E43C(1, 0). Both abandon paths later repeat this
            // sequence before they reach the same exit.
            ctx.R0 = 1u;
            ctx.R1 = 0u;
            uint value1 = 0u;
            ctx.N = (int)value1 < 0;
            ctx.Z = value1 == 0u;
            ctx.R4 = value1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33942856u, true);
            // R14 is set to the call address plus 1, the Thumb return address. The even address
            // (33829286 here) is the key used by PushActiveCall, TryResumeAt and the resume table.
            ctx.R14 = 33829287u;
            Recomp.PushActiveCall(33829286u);
            Funcs.FUN_0205ED48(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding, TryResumeAt decides whether execution continues at this
            // return point. If it does not, this frame is abandoned by returning at once.
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829286u)) return;
                goto L_020431A6;
            }
            L_020431A6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829280u, 2, true);
            // For calls charged through JumpCycles, the first argument is the callee's entry
            // address. For FUN_020430C8 it is 33829064, the value FUN_020430C8 itself passes to
            // Recomp.NoteEntry.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34048440u, true);
            ctx.R14 = 33829291u;
            Recomp.PushActiveCall(33829290u);
            Funcs.FUN_020789B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829290u)) return;
                goto L_020431AA;
            }
            L_020431AA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829280u, 4, true);
            ctx.R0 = 1u;
            uint value2 = 0u;
            ctx.N = (int)value2 < 0;
            ctx.Z = value2 == 0u;
            ctx.R1 = value2;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33809468u, true);
            ctx.R14 = 33829299u;
            Recomp.PushActiveCall(33829298u);
            Funcs.FUN_0203E43C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829298u)) return;
                goto L_020431B2;
            }
            L_020431B2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829280u, 2, true);
            // L_020431B2 joins three paths: the skip path falls into it, and both abandon paths
            // jump to it after calling FUN_020D89A4. Because it is a branch target, it has its own
            // NoteBlock and appears in the epilogue's dispatch switch.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33829298u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33829298u);
            }
            uint lhs2 = ctx.R4;
            uint rhs2 = 1u;
            uint result2 = lhs2 - rhs2;
            ctx.N = (int)result2 < 0;
            ctx.Z = result2 == 0u;
            ctx.C = lhs2 >= rhs2;
            ctx.V = ((((lhs2 ^ rhs2) & (lhs2 ^ result2))) & 0x80000000u) != 0;
            // This is the shared early exit, returning R4 - 1. Every path that reaches it sets R4
            // to 0 before its calls. The result is -1 as long as those calls keep R4, which the
            // ARM calling convention requires of them.
            ctx.R0 = result2;
            // Exiting through L_02043492 and not L_02043490 keeps the -1. L_02043490 copies R4
            // into R0, so entering there would turn the result back into 0.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33830034u, true);
            goto L_02043492;
            L_020431B6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829280u, 5, true) + CPUTiming.FetchCycles(33829312u, 3, true);
            // 480 is built as 30 << 4 because a Thumb MOV immediate only reaches 255. Adding it to
            // the word at 35250668 gives the first argument.
            ctx.R0 = 30u;
            ctx.R1 = Loads.Word(ctx.R3);
            ctx.R0 = ctx.R0 << 4;
            uint lhs3 = ctx.R1;
            uint rhs3 = ctx.R0;
            uint result3 = lhs3 + rhs3;
            ctx.C = result3 < lhs3;
            ctx.V = ((((lhs3 ^ result3) & (rhs3 ^ result3))) & 0x80000000u) != 0;
            ctx.R0 = result3;
            // This call is FUN_0206BF14(base + 480, 1, 150). For example, a base word of 4096
            // gives R0 = 4096 + 480 = 4576.
            ctx.R1 = 1u;
            uint value3 = 150u;
            ctx.N = (int)value3 < 0;
            ctx.Z = value3 == 0u;
            ctx.R2 = value3;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33996564u, true);
            ctx.R14 = 33829319u;
            Recomp.PushActiveCall(33829318u);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829318u)) return;
                goto L_020431C6;
            }
            L_020431C6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829312u, 5, true);
            uint lhs4 = ctx.R0;
            uint rhs4 = 0u;
            uint result4 = lhs4 + rhs4;
            ctx.C = result4 < lhs4;
            ctx.V = ((((lhs4 ^ result4) & (rhs4 ^ result4))) & 0x80000000u) != 0;
            // The result of FUN_0206BF14 is kept in R6 as the base of a 48-byte-stride array.
            // Entry i uses R6 + i*48, so i = 2 gives R6 + 96.
            ctx.R6 = result4;
            // The block at sp+32 goes to FUN_020D896C with 1 before the first FUN_020D8F94 call.
            // Each later exit except the skip path hands the same address to FUN_020D89A4, so
            // every screen path that makes this call also makes that one.
            ctx.R0 = ctx.R13 + (32u);
            uint value4 = 1u;
            ctx.N = (int)value4 < 0;
            ctx.Z = value4 == 0u;
            ctx.R1 = value4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34441580u, true);
            ctx.R14 = 33829329u;
            Recomp.PushActiveCall(33829328u);
            Funcs.FUN_020D896C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829328u)) return;
                goto L_020431D0;
            }
            L_020431D0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829312u, 3, true);
            // The fill loop keeps its index i in R4 (0, 1, 2). R7 points at the first 116-byte
            // entry.
            ctx.R4 = 0u;
            ctx.R7 = ctx.R13 + (292u);
            // The loop is entered at its test, so the bound 3 is checked before the first body. R6
            // (record array) and R7 (entry array) stay fixed for all three passes.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33829422u, true);
            goto L_0204322E;
            L_020431D6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829312u, 5, true) + CPUTiming.FetchCycles(33829344u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33829334u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33829334u);
            }
            ctx.R0 = 116u;
            ctx.R5 = ctx.R4;
            // R5 = i*116 is the entry's offset. For example, i = 2 gives sp+292 + 232 = sp+524.
            uint product1 = ctx.R0 * ctx.R5;
            ctx.R5 = product1;
            // FUN_020D8F94 gets (sp+32, i, sp+292 + i*116): the shared block, the index and the
            // entry for this pass. For example, i = 1 passes sp+408 as the entry.
            ctx.R0 = ctx.R13 + (32u);
            ctx.R1 = ctx.R4;
            uint lhs5 = ctx.R7;
            uint rhs5 = ctx.R5;
            uint result5 = lhs5 + rhs5;
            ctx.N = (int)result5 < 0;
            ctx.Z = result5 == 0u;
            ctx.C = result5 < lhs5;
            ctx.V = ((((lhs5 ^ result5) & (rhs5 ^ result5))) & 0x80000000u) != 0;
            ctx.R2 = result5;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34443156u, true);
            ctx.R14 = 33829351u;
            Recomp.PushActiveCall(33829350u);
            Funcs.FUN_020D8F94(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829350u)) return;
                goto L_020431E6;
            }
            L_020431E6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829344u, 6, true);
            // After FUN_020D8F94, the word at sp+52 (offset 20 of the block at sp+32) is stored as
            // table[i] at sp+56 + i*4. Zero and non-zero take different paths, and the same table
            // later decides the redraw, the final call and the reported result.
            ctx.R1 = Loads.Word(ctx.R13 + 52u);
            ctx.R2 = ctx.R4 << 2;
            ctx.R0 = ctx.R13 + (56u);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R2, ctx.R1);
            uint test1 = ctx.R1;
            ctx.Z = test1 == 0u;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33829378u, true);
                goto L_02043202;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829344u, 5, true);
            }
            // If table[i] is zero, FUN_020430C8(i, R6 + i*48, entry i) runs with the filled entry.
            ctx.R1 = 48u;
            uint product2 = ctx.R4 * ctx.R1;
            ctx.R1 = product2;
            // R5 still holds i*116 from before FUN_020D8F94, and R7 still points at the entry
            // array. Both depend on that call preserving R4 to R7, as the ARM procedure call
            // standard requires of callees.
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R6 + ctx.R1;
            uint lhs6 = ctx.R7;
            uint rhs6 = ctx.R5;
            uint result6 = lhs6 + rhs6;
            ctx.N = (int)result6 < 0;
            ctx.Z = result6 == 0u;
            ctx.C = result6 < lhs6;
            ctx.V = ((((lhs6 ^ result6) & (rhs6 ^ result6))) & 0x80000000u) != 0;
            ctx.R2 = result6;
            L_020431FC:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829344u, 2, true);
            // L_020431FC is the join for the zero case and the 1-or-2 case, so it carries a
            // NoteBlock and is one of the epilogue's dispatch targets.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33829372u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33829372u);
            }
            // Both fill branches meet here with R0 = i, R1 = R6 + i*48, and R2 set to either the
            // entry pointer or 0.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33829064u, true);
            // Example: i = 1 with table[1] zero calls FUN_020430C8(1, R6 + 48, sp+408).
            // FUN_020430C8 stores R2 + 12, here sp+420, into word 1 of its table at 34606336. With
            // R2 = 0 it stores 34598116 there instead.
            ctx.R14 = 33829377u;
            Recomp.PushActiveCall(33829376u);
            Funcs.FUN_020430C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829376u)) return;
                goto L_02043200;
            }
            L_02043200:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829376u, 1, true) + CPUTiming.JumpCycles(33829420u, true);
            goto L_0204322C;
            L_02043202:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829376u, 3, true);
            // Here R1 is non-zero. R1 - 1 is compared unsigned with 1 (higher-than), so 1 and 2
            // continue and any other value goes to the error path. R1 = 3 gives 2 and R1 =
            // 0xFFFFFFFF gives 0xFFFFFFFE; both fail.
            ctx.R0 = ctx.R1 - 1u;
            uint lhs7 = ctx.R0;
            uint rhs7 = 1u;
            uint result7 = lhs7 - rhs7;
            ctx.Z = result7 == 0u;
            ctx.C = lhs7 >= rhs7;
            ctx.V = ((((lhs7 ^ rhs7) & (lhs7 ^ result7))) & 0x80000000u) != 0;
            if (ctx.C && !ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33829406u, true);
                goto L_0204321E;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829376u, 5, true);
            }
            // A table[i] of 1 or 2 calls FUN_01FF98E8(entry i, 0, 116) over the whole entry.
            // FUN_020430C8 then gets 0 in place of the entry pointer.
            uint lhs8 = ctx.R7;
            uint rhs8 = ctx.R5;
            uint result8 = lhs8 + rhs8;
            ctx.C = result8 < lhs8;
            ctx.V = ((((lhs8 ^ result8) & (rhs8 ^ result8))) & 0x80000000u) != 0;
            ctx.R0 = result8;
            ctx.R1 = 0u;
            uint value5 = 116u;
            ctx.N = (int)value5 < 0;
            ctx.Z = value5 == 0u;
            ctx.R2 = value5;
            // This callee is charged a fixed 2 cycles rather than going through JumpCycles.
            NTRModern.ARM9.Scheduler.Cycles += 2L;
            ctx.R14 = 33829395u;
            Recomp.PushActiveCall(33829394u);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829394u)) return;
                goto L_02043212;
            }
            L_02043212:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829376u, 6, true);
            // With R2 = 0, FUN_020430C8 takes its default path. It writes 0 to record offsets 32,
            // 36, 40 and 44, stores 1 at offset 16 of slots 1 to 15 of the block FUN_0206BF90
            // returns, and puts 34598116 into table slot i.
            ctx.R1 = 48u;
            uint product3 = ctx.R4 * ctx.R1;
            ctx.R1 = product3;
            ctx.R0 = ctx.R4;
            uint lhs9 = ctx.R6;
            uint rhs9 = ctx.R1;
            uint result9 = lhs9 + rhs9;
            ctx.C = result9 < lhs9;
            ctx.V = ((((lhs9 ^ result9) & (rhs9 ^ result9))) & 0x80000000u) != 0;
            ctx.R1 = result9;
            uint value6 = 0u;
            ctx.N = (int)value6 < 0;
            ctx.Z = value6 == 0u;
            ctx.R2 = value6;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33829372u, true);
            // The 1-or-2 case reaches FUN_020430C8 by jumping back to L_020431FC. Both cases
            // therefore share one call site and one resume key, 33829376.
            goto L_020431FC;
            // The error path calls FUN_0205CEA8(0, 70), then the loop below calls FUN_020249A8
            // forever. The only way out is through unwinding.
            L_0204321E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829376u, 1, true) + CPUTiming.FetchCycles(33829408u, 3, true);
            ctx.R0 = 0u;
            uint value7 = 70u;
            ctx.N = (int)value7 < 0;
            ctx.Z = value7 == 0u;
            ctx.R1 = value7;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33935016u, true);
            ctx.R14 = 33829415u;
            Recomp.PushActiveCall(33829414u);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829414u)) return;
                goto L_02043226;
            }
            L_02043226:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829408u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33829414u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33829414u);
            }
            // L_02043226 is both the loop head and a resume point. Its NoteBlock and HandleEvents
            // run on every pass, so the scheduler keeps advancing and due events are serviced
            // while this loop spins.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 33829419u;
            Recomp.PushActiveCall(33829418u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829418u)) return;
                goto L_0204322A;
            }
            L_0204322A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829408u, 1, true) + CPUTiming.JumpCycles(33829414u, true);
            goto L_02043226;
            L_0204322C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829408u, 1, true);
            // L_0204322C is the single place where the fill index advances. Both FUN_020430C8
            // paths reach it; the error path does not.
            ctx.R4 = ctx.R4 + 1u;
            L_0204322E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829408u, 2, true);
            uint lhs10 = ctx.R4;
            uint rhs10 = 3u;
            uint result10 = lhs10 - rhs10;
            ctx.N = (int)result10 < 0;
            ctx.V = ((((lhs10 ^ rhs10) & (lhs10 ^ result10))) & 0x80000000u) != 0;
            // N != V after R4 - 3 is a signed less-than, so the body runs for R4 = 0, 1 and 2.
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33829334u, true);
                goto L_020431D6;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829408u, 7, true) + CPUTiming.FetchCycles(33829440u, 2, true);
            }
            // After the fill, FUN_0206A638(base + 480, 1) runs, where base is the word at
            // 35250668. Then bit 0 is set in the byte at 34809040+4.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33830040u);
            ctx.R0 = 35250668u;
            // R4 = 1 is loaded before FUN_0206A638 and used after it as the mask OR-ed into the
            // byte at 34809040+4. This relies on the call preserving R4.
            ctx.R4 = 1u;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 30u;
            ctx.R0 = ctx.R0 << 4;
            uint lhs11 = ctx.R1;
            uint rhs11 = ctx.R0;
            uint result11 = lhs11 + rhs11;
            ctx.C = result11 < lhs11;
            ctx.V = ((((lhs11 ^ result11) & (rhs11 ^ result11))) & 0x80000000u) != 0;
            ctx.R0 = result11;
            uint value8 = 1u;
            ctx.N = (int)value8 < 0;
            ctx.Z = value8 == 0u;
            ctx.R1 = value8;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, true);
            ctx.R14 = 33829445u;
            Recomp.PushActiveCall(33829444u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829444u)) return;
                goto L_02043244;
            }
            L_02043244:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829440u, 8, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33830044u);
            ctx.R5 = 34809040u;
            // R6 = 0 is set before FUN_0205C7B4 and stored to 35276912 after it, again relying on
            // a preserved register across the call.
            ctx.R6 = 0u;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 4u);
            ctx.R0 = ctx.R0 | ctx.R4;
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 4u, (byte)ctx.R0);
            uint value9 = 0u;
            ctx.N = (int)value9 < 0;
            ctx.Z = value9 == 0u;
            ctx.R0 = value9;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, true);
            ctx.R14 = 33829461u;
            Recomp.PushActiveCall(33829460u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829460u)) return;
                goto L_02043254;
            }
            L_02043254:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829440u, 6, true) + CPUTiming.FetchCycles(33829472u, 11, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33830048u);
            ctx.R0 = 35276904u;
            ctx.R1 = 109u;
            // This sets up the screen state. The cursor word at 35276832 is filled from the byte
            // at 36168069 a few lines below, and 0 is written to 35276912.
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33830052u);
            ctx.R1 = 35276856u;
            // R0 keeps this 16 after the store, and the 16 - 17 below reuses it. The -1 sentinel
            // at 34590188+32 therefore depends on this value staying 16.
            ctx.R0 = 16u;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33830056u);
            ctx.R1 = 36168069u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33830060u);
            ctx.R4 = 35276832u;
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R1);
            uint lhs12 = ctx.R0;
            uint rhs12 = 17u;
            uint result12 = lhs12 - rhs12;
            ctx.N = (int)result12 < 0;
            ctx.Z = (result12 == 0u);
            ctx.C = (lhs12 >= rhs12);
            ctx.V = (((lhs12 ^ rhs12) & (lhs12 ^ result12)) & 0x80000000u) != 0;
            // 16 - 17 = 0xFFFFFFFF is stored at 34590188+32 as the last drawn cursor. It cannot
            // equal the starting cursor, which was loaded from a byte and so lies in 0..255, so
            // the first poll always redraws.
            ctx.R0 = result12;
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33830064u);
            ctx.R1 = 35276912u;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R6);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33830068u);
            ctx.R6 = 34590188u;
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 32u, ctx.R0);
            // One FUN_020249A8 call runs between writing the screen words and the first poll. The
            // same call ends each pass of the loop below that does not leave it.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 33829495u;
            Recomp.PushActiveCall(33829494u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829494u)) return;
                goto L_02043276;
            }
            L_02043276:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829472u, 1, true);
            // R7 now points at the table for cursor lookups. R5 (34809040), R6 (34590188) and R4
            // (35276832) stay fixed for the whole poll loop.
            ctx.R7 = ctx.R13 + (56u);
            L_02043278:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829472u, 3, true);
            // Every pass that continues comes back here through L_02043332. That includes passes
            // where bit 1 was pressed in mode 1, which first rejoin at L_020432E4.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33829496u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33829496u);
            }
            // This is the head of the poll loop. A non-zero word at 34809040+56 abandons the
            // screen: three calls run, the block at sp+32 is passed to FUN_020D89A4, and the
            // routine returns -1.
            ctx.R0 = Loads.Word(ctx.R5 + 56u);
            uint lhs13 = ctx.R0;
            uint rhs13 = 0u;
            uint result13 = lhs13 - rhs13;
            ctx.Z = result13 == 0u;
            ctx.C = lhs13 >= rhs13;
            ctx.V = ((((lhs13 ^ rhs13) & (lhs13 ^ result13))) & 0x80000000u) != 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33829532u, true);
                goto L_0204329C;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829472u, 1, true) + CPUTiming.FetchCycles(33829504u, 4, true);
            }
            // This abandon path sets R4 = 0 before the same three calls as the skip path.
            // L_020431B2 then returns 0 - 1.
            ctx.R0 = 1u;
            ctx.R1 = 0u;
            uint value10 = 0u;
            ctx.N = (int)value10 < 0;
            ctx.Z = value10 == 0u;
            ctx.R4 = value10;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33942856u, true);
            ctx.R14 = 33829513u;
            Recomp.PushActiveCall(33829512u);
            Funcs.FUN_0205ED48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829512u)) return;
                goto L_02043288;
            }
            L_02043288:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829504u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34048440u, true);
            ctx.R14 = 33829517u;
            Recomp.PushActiveCall(33829516u);
            Funcs.FUN_020789B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829516u)) return;
                goto L_0204328C;
            }
            L_0204328C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829504u, 4, true);
            ctx.R0 = 1u;
            uint value11 = 0u;
            ctx.N = (int)value11 < 0;
            ctx.Z = value11 == 0u;
            ctx.R1 = value11;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33809468u, true);
            ctx.R14 = 33829525u;
            Recomp.PushActiveCall(33829524u);
            Funcs.FUN_0203E43C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829524u)) return;
                goto L_02043294;
            }
            L_02043294:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829504u, 3, true);
            // Unlike the skip path, this path has passed sp+32 to FUN_020D896C, so it also passes
            // it to FUN_020D89A4 before joining L_020431B2.
            ctx.R0 = ctx.R13 + (32u);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34441636u, true);
            ctx.R14 = 33829531u;
            Recomp.PushActiveCall(33829530u);
            Funcs.FUN_020D89A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829530u)) return;
                goto L_0204329A;
            }
            L_0204329A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829504u, 1, true) + CPUTiming.JumpCycles(33829298u, true);
            goto L_020431B2;
            L_0204329C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829504u, 2, true) + CPUTiming.FetchCycles(33829536u, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33830072u);
            ctx.R0 = 34771354u;
            ctx.R1 = 3u;
            // Buttons come from the halfword at 34771354, and only bits 0 and 1 count. With
            // neither set the loop keeps polling. Bit 1 is tested first, so when both are set, bit
            // 1 wins.
            ctx.R0 = Loads.Halfword(ctx.R0);
            // Worked example: a halfword of 5 gives 5 & 3 = 1, so a button counts, then 5 & 2 = 0,
            // so bit 0 alone leads to L_020432DC. A halfword of 6 gives 2 on both tests and takes
            // the bit-1 branch. The shift pair by 16 keeps the low 16 bits and sets N, Z and C as
            // the Thumb shifts do.
            ctx.R1 = ctx.R1 & (ctx.R0);
            ctx.R1 = ctx.R1 << 16;
            uint shifted1 = ctx.R1 >> 16;
            ctx.N = (int)(shifted1) < 0;
            ctx.Z = shifted1 == 0u;
            ctx.C = (ctx.R1 & 32768u) != 0u;
            ctx.R1 = shifted1;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33829604u, true);
                goto L_020432E4;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829536u, 5, true);
            }
            // This point is reached only when R1 & 3 was non-zero. R0 still holds the full
            // halfword, so masking it with 2 tests bit 1 from the same reading.
            ctx.R1 = 2u;
            ctx.R0 = ctx.R0 & (ctx.R1);
            ctx.R0 = ctx.R0 << 16;
            uint shifted2 = ctx.R0 >> 16;
            ctx.Z = shifted2 == 0u;
            ctx.C = (ctx.R0 & 32768u) != 0u;
            ctx.R0 = shifted2;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33829596u, true);
                goto L_020432DC;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829536u, 3, true);
            }
            // If bit 1 is set and the mode word at sp+8 equals 1, FUN_020CCAA0(41, 0, 0, 16) runs
            // and polling continues, so that mode cannot be left through bit 1. Any other mode
            // calls FUN_020CCAA0(40, 0, 0, 16) and leaves the loop.
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            uint lhs14 = ctx.R0;
            uint rhs14 = 1u;
            uint result14 = lhs14 - rhs14;
            ctx.Z = result14 == 0u;
            ctx.C = lhs14 >= rhs14;
            ctx.V = ((((lhs14 ^ rhs14) & (lhs14 ^ result14))) & 0x80000000u) != 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33829580u, true);
                goto L_020432CC;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829536u, 3, true) + CPUTiming.FetchCycles(33829568u, 5, true);
            }
            ctx.R0 = 0u;
            // The word at sp+0 is the fifth argument for FUN_020CCAA0. All three calls pass zero
            // there.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 41u;
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            uint value12 = 16u;
            ctx.N = (int)value12 < 0;
            ctx.Z = value12 == 0u;
            ctx.R3 = value12;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34392736u, true);
            ctx.R14 = 33829579u;
            Recomp.PushActiveCall(33829578u);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829578u)) return;
                goto L_020432CA;
            }
            L_020432CA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829568u, 1, true) + CPUTiming.JumpCycles(33829604u, true);
            goto L_020432E4;
            L_020432CC:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829568u, 3, true);
            // The two leaving exits share L_020432D2: this branch brings 40 and L_020432DC brings
            // 39. Both have already put 0 in R1 and at sp+0, and FUN_020CCAA0 is then called with
            // R2 = 0 and R3 = 16.
            ctx.R1 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
            ctx.R0 = 40u;
            L_020432D2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829568u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33829586u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33829586u);
            }
            ctx.R2 = 0u;
            uint value13 = 16u;
            ctx.N = (int)value13 < 0;
            ctx.Z = value13 == 0u;
            ctx.R3 = value13;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34392736u, true);
            ctx.R14 = 33829595u;
            Recomp.PushActiveCall(33829594u);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829594u)) return;
                goto L_020432DA;
            }
            L_020432DA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829568u, 1, true) + CPUTiming.JumpCycles(33829684u, true);
            goto L_02043334;
            L_020432DC:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829568u, 2, true) + CPUTiming.FetchCycles(33829600u, 2, true);
            ctx.R1 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
            // Bit 0 alone calls FUN_020CCAA0(39, 0, 0, 16) and then leaves the loop.
            ctx.R0 = 39u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33829586u, true);
            goto L_020432D2;
            L_020432E4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829600u, 2, true);
            // FUN_02085FFC runs once per continuing pass, whether or not the cursor moved. No
            // argument registers are set for it here.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34103292u, true);
            ctx.R14 = 33829609u;
            Recomp.PushActiveCall(33829608u);
            Funcs.FUN_02085FFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829608u)) return;
                goto L_020432E8;
            }
            L_020432E8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829600u, 4, true);
            // The screen is redrawn only when the cursor word differs from the last drawn value at
            // 34590188+32. That value is updated after the redraw.
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R0 = Loads.Word(ctx.R6 + 32u);
            uint lhs15 = ctx.R1;
            uint rhs15 = ctx.R0;
            uint result15 = lhs15 - rhs15;
            ctx.N = (int)result15 < 0;
            ctx.Z = result15 == 0u;
            ctx.C = lhs15 >= rhs15;
            ctx.V = ((((lhs15 ^ rhs15) & (lhs15 ^ result15))) & 0x80000000u) != 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33829678u, true);
                goto L_0204332E;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829600u, 5, true);
            }
            // A redraw starts with FUN_02024700(4, 2, 0) here and ends with FUN_02024730(4, 2)
            // after FUN_020B3CA8. Between them, FUN_02019D10(sp+68, 224) prepares the buffer that
            // the later calls use.
            ctx.R0 = 4u;
            ctx.R1 = 2u;
            uint value14 = 0u;
            ctx.N = (int)value14 < 0;
            ctx.Z = value14 == 0u;
            ctx.R2 = value14;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33703680u, true);
            ctx.R14 = 33829627u;
            Recomp.PushActiveCall(33829626u);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829626u)) return;
                goto L_020432FA;
            }
            L_020432FA:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829600u, 3, true) + CPUTiming.FetchCycles(33829632u, 1, true);
            ctx.R0 = ctx.R13 + (68u);
            uint value15 = 224u;
            ctx.N = (int)value15 < 0;
            ctx.Z = value15 == 0u;
            ctx.R1 = value15;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33660176u, true);
            ctx.R14 = 33829635u;
            Recomp.PushActiveCall(33829634u);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829634u)) return;
                goto L_02043302;
            }
            L_02043302:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829632u, 5, true);
            // R2 holds the cursor and is used twice: times 4 to index the status table, and times
            // 116 in the zero branch to find the entry.
            ctx.R2 = Loads.Word(ctx.R4);
            ctx.R0 = ctx.R2 << 2;
            // This reads table[cursor] at sp+56 + cursor*4. Only a zero word adds
            // FUN_020B485C(sp+68, entry + 29) to the 224-byte buffer prepared at sp+68, which ends
            // exactly at sp+292. A non-zero word passes the buffer to FUN_020B3CA8 without it.
            ctx.R0 = Loads.Word(ctx.R7 + ctx.R0);
            uint lhs16 = ctx.R0;
            uint rhs16 = 0u;
            uint result16 = lhs16 - rhs16;
            ctx.N = (int)result16 < 0;
            ctx.Z = result16 == 0u;
            ctx.C = lhs16 >= rhs16;
            ctx.V = ((((lhs16 ^ rhs16) & (lhs16 ^ result16))) & 0x80000000u) != 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33829660u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829632u, 8, true);
                ctx.R1 = 116u;
                uint product4 = ctx.R2 * ctx.R1;
                ctx.R1 = product4;
                ctx.R2 = ctx.R13 + (292u);
                ctx.R1 = ctx.R2 + ctx.R1;
                // Worked example: cursor 1 gives sp+292 + 116 + 29 = sp+437.
                ctx.R0 = ctx.R13 + (68u);
                uint lhs17 = ctx.R1;
                uint rhs17 = 29u;
                uint result17 = lhs17 + rhs17;
                ctx.N = (int)result17 < 0;
                ctx.Z = result17 == 0u;
                ctx.C = result17 < lhs17;
                ctx.V = ((((lhs17 ^ result17) & (rhs17 ^ result17))) & 0x80000000u) != 0;
                ctx.R1 = result17;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34293852u, true);
                ctx.R14 = 33829661u;
                Recomp.PushActiveCall(33829660u);
                Funcs.FUN_020B485C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(33829660u)) return;
                    goto L_0204331C;
                }
            }
            L_0204331C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829632u, 2, true) + CPUTiming.FetchCycles(33829664u, 1, true);
            // FUN_020B3CA8(sp+68) runs whatever the status value is. Only the FUN_020B485C step
            // above depends on table[cursor].
            ctx.R0 = ctx.R13 + (68u);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34290856u, true);
            ctx.R14 = 33829667u;
            Recomp.PushActiveCall(33829666u);
            Funcs.FUN_020B3CA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829666u)) return;
                goto L_02043322;
            }
            L_02043322:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829664u, 4, true);
            ctx.R0 = 4u;
            uint value16 = 2u;
            ctx.N = (int)value16 < 0;
            ctx.Z = value16 == 0u;
            ctx.R1 = value16;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33703728u, true);
            ctx.R14 = 33829675u;
            Recomp.PushActiveCall(33829674u);
            Funcs.FUN_02024730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829674u)) return;
                goto L_0204332A;
            }
            L_0204332A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829664u, 2, true);
            ctx.R0 = Loads.Word(ctx.R4);
            // Recording the drawn cursor here, after FUN_02024730, is what stops the same value
            // from being redrawn on every pass.
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 32u, ctx.R0);
            L_0204332E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829664u, 2, true);
            // FUN_020249A8 closes each continuing pass, redraw or not. The same call later
            // separates the countdown steps and drives the error loop.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 33829683u;
            Recomp.PushActiveCall(33829682u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829682u)) return;
                goto L_02043332;
            }
            L_02043332:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829664u, 1, true) + CPUTiming.JumpCycles(33829496u, true);
            goto L_02043278;
            L_02043334:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829664u, 6, true) + CPUTiming.FetchCycles(33829696u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33830060u);
            ctx.R0 = 35276832u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33830040u);
            // R7 = 35250668 is needed only by the selection path, which reads the base word
            // through it. The no-selection path overwrites R7 with 1.
            ctx.R7 = 35250668u;
            // After leaving the loop, the result starts as the cursor word. If bit 1 is set when
            // the halfword is read again here, R4 becomes 2 - 3 = -1.
            ctx.R4 = Loads.Word(ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33830072u);
            ctx.R0 = 34771354u;
            ctx.R1 = Loads.Halfword(ctx.R0);
            // The cancel test reads the halfword afresh, so bit 1 held now overrides a cursor
            // taken on a bit-0 exit. In mode 1 this is the way a bit-1 press can still cancel,
            // because during polling it only calls FUN_020CCAA0 with 41.
            ctx.R0 = 2u;
            ctx.R1 = ctx.R1 & (ctx.R0);
            ctx.R1 = ctx.R1 << 16;
            uint shifted3 = ctx.R1 >> 16;
            ctx.N = (int)(shifted3) < 0;
            ctx.Z = shifted3 == 0u;
            ctx.C = (ctx.R1 & 32768u) != 0u;
            ctx.R1 = shifted3;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33829706u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829696u, 1, true);
                uint lhs18 = ctx.R0;
                uint rhs18 = 3u;
                uint result18 = lhs18 - rhs18;
                ctx.N = (int)result18 < 0;
                ctx.Z = (result18 == 0u);
                ctx.C = (lhs18 >= rhs18);
                ctx.V = (((lhs18 ^ rhs18) & (lhs18 ^ result18)) & 0x80000000u) != 0;
                ctx.R4 = result18;
            }
            L_0204334A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829696u, 2, true);
            // FUN_020789B8 runs for both outcomes before the -1 test, with R0 = 2 left over from
            // the mask.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34048440u, true);
            ctx.R14 = 33829711u;
            Recomp.PushActiveCall(33829710u);
            Funcs.FUN_020789B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829710u)) return;
                goto L_0204334E;
            }
            L_0204334E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829696u, 4, true);
            ctx.R5 = 0u;
            // R5 = ~0 = -1. Any R4 other than -1 counts as a selection.
            ctx.R5 = ~ctx.R5;
            uint lhs19 = ctx.R4;
            uint rhs19 = ctx.R5;
            uint result19 = (lhs19) - (rhs19);
            ctx.Z = (result19 == 0u);
            ctx.C = lhs19 >= rhs19;
            ctx.V = ((((lhs19 ^ rhs19) & (lhs19 ^ result19))) & 0x80000000u) != 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33829768u, true);
                goto L_02043388;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829696u, 5, true);
            }
            // R7 = 1 is later passed as R1 and written to 34809040+60 in the non-zero mode branch.
            // This path no longer needs R7 as the base pointer.
            ctx.R0 = 1u;
            ctx.R1 = 0u;
            uint value17 = 1u;
            ctx.N = (int)value17 < 0;
            ctx.Z = value17 == 0u;
            ctx.R7 = value17;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33942856u, true);
            ctx.R14 = 33829729u;
            Recomp.PushActiveCall(33829728u);
            Funcs.FUN_0205ED48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829728u)) return;
                goto L_02043360;
            }
            L_02043360:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829728u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            uint test2 = ctx.R0;
            ctx.Z = test2 == 0u;
            // With a non-zero mode, FUN_0203E43C(0, 1) runs while the word at 34809040+60 is
            // temporarily 1. With mode zero, FUN_0203E43C(0, -1) runs and that word is left alone.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33829744u, true);
                goto L_02043370;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829728u, 4, true);
            }
            ctx.R0 = 0u;
            uint lhs20 = ctx.R5;
            uint rhs20 = 0u;
            uint result20 = lhs20 + rhs20;
            ctx.N = ((int)result20) < 0;
            ctx.Z = result20 == 0u;
            ctx.C = result20 < lhs20;
            ctx.V = ((((lhs20 ^ result20) & (rhs20 ^ result20))) & 0x80000000u) != 0;
            ctx.R1 = result20;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33809468u, true);
            ctx.R14 = 33829743u;
            Recomp.PushActiveCall(33829742u);
            Funcs.FUN_0203E43C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829742u)) return;
                goto L_0204336E;
            }
            L_0204336E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829728u, 1, true) + CPUTiming.JumpCycles(33829760u, true);
            goto L_02043380;
            L_02043370:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829728u, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33830044u);
            // R6 is reloaded because it still holds 34590188 from the poll loop. R5's -1 is not
            // read on this branch, so R5 is free to hold the saved word.
            ctx.R6 = 34809040u;
            ctx.R0 = 0u;
            ctx.R5 = Loads.Word(ctx.R6 + 60u);
            uint lhs21 = ctx.R7;
            uint rhs21 = 0u;
            uint result21 = lhs21 + rhs21;
            ctx.N = ((int)result21) < 0;
            ctx.Z = result21 == 0u;
            ctx.C = result21 < lhs21;
            ctx.V = ((((lhs21 ^ result21) & (rhs21 ^ result21))) & 0x80000000u) != 0;
            ctx.R1 = result21;
            // The old word was saved in R5 first and is put back right after the call. Keep the
            // order save, write 1, call, restore.
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 60u, ctx.R7);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33809468u, true);
            ctx.R14 = 33829759u;
            Recomp.PushActiveCall(33829758u);
            Funcs.FUN_0203E43C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829758u)) return;
                goto L_0204337E;
            }
            L_0204337E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829728u, 1, true);
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 60u, ctx.R5);
            L_02043380:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829760u, 3, true);
            // The no-selection path also passes the sp+32 block to FUN_020D89A4, then returns R4
            // (-1) through L_02043490.
            ctx.R0 = ctx.R13 + (32u);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34441636u, true);
            ctx.R14 = 33829767u;
            Recomp.PushActiveCall(33829766u);
            Funcs.FUN_020D89A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829766u)) return;
                goto L_02043386;
            }
            L_02043386:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829760u, 1, true) + CPUTiming.JumpCycles(33830032u, true);
            // The no-selection path returns R4, which is -1 here.
            goto L_02043490;
            L_02043388:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829760u, 8, true);
            // A selection was made. 528 = 33 << 4, and FUN_0206BF14(base + 528, 1, 151) mirrors
            // the earlier call with 480 and 150.
            ctx.R0 = 33u;
            ctx.R1 = Loads.Word(ctx.R7);
            ctx.R0 = ctx.R0 << 4;
            uint lhs22 = ctx.R1;
            uint rhs22 = ctx.R0;
            uint result22 = lhs22 + rhs22;
            ctx.C = result22 < lhs22;
            ctx.V = ((((lhs22 ^ result22) & (rhs22 ^ result22))) & 0x80000000u) != 0;
            ctx.R0 = result22;
            ctx.R1 = 1u;
            uint value18 = 151u;
            ctx.N = (int)value18 < 0;
            ctx.Z = value18 == 0u;
            ctx.R2 = value18;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33996564u, true);
            ctx.R14 = 33829785u;
            Recomp.PushActiveCall(33829784u);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829784u)) return;
                goto L_02043398;
            }
            L_02043398:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829760u, 4, true) + CPUTiming.FetchCycles(33829792u, 1, true);
            // R4 still holds the selection index here. Example: selection 2 reads table[2] at
            // sp+64 and, when it is zero, passes the entry at sp+292 + 232 = sp+524.
            ctx.R1 = ctx.R4 << 2;
            ctx.R0 = ctx.R13 + (56u);
            // As in the fill loop, FUN_020430C8 gets the entry pointer only when table[selection]
            // is zero, and 0 otherwise.
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            uint test3 = ctx.R0;
            ctx.Z = test3 == 0u;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33829804u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829792u, 5, true);
                ctx.R0 = 116u;
                ctx.R1 = ctx.R13 + (292u);
                uint product5 = ctx.R4 * ctx.R0;
                ctx.R0 = product5;
                ctx.R2 = ctx.R1 + ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33829806u, true);
                goto L_020433AE;
            }
            L_020433AC:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829792u, 1, true);
            ctx.R2 = 0u;
            L_020433AE:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829792u, 7, true);
            ctx.R0 = ctx.R4;
            // From here on R4 holds 528 and the selection index is gone from registers. It is read
            // again from 35276832 wherever it is needed.
            ctx.R4 = 33u;
            ctx.R1 = Loads.Word(ctx.R7);
            ctx.R4 = ctx.R4 << 4;
            uint lhs23 = ctx.R1;
            uint rhs23 = ctx.R4;
            uint result23 = lhs23 + rhs23;
            ctx.N = (int)result23 < 0;
            ctx.Z = result23 == 0u;
            ctx.C = result23 < lhs23;
            ctx.V = ((((lhs23 ^ result23) & (rhs23 ^ result23))) & 0x80000000u) != 0;
            ctx.R1 = result23;
            // FUN_020430C8 writes slot R0 of its word table at 34606336, so this call rewrites the
            // slot the fill loop set for the same index. Its record pointer is base + 528 here,
            // whereas the fill loop used R6 + i*48 from the first FUN_0206BF14 result.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33829064u, true);
            ctx.R14 = 33829821u;
            Recomp.PushActiveCall(33829820u);
            Funcs.FUN_020430C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829820u)) return;
                goto L_020433BC;
            }
            L_020433BC:
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33829792u, 2, true) + CPUTiming.FetchCycles(33829824u, 16, true) + CPUTiming.FetchCycles(33829856u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33830076u);
            ctx.R5 = 34483792u;
            ctx.R3 = ctx.R13 + (20u);
            // This copies three words from 34483792 to sp+20..31, then picks word [cursor] of the
            // copy. For example, cursor 2 reads sp+28. The picked word is written at base + 556.
            uint loadBase = ctx.R5;
            uint loadAddress = loadBase;
            ctx.R0 = NTRModern.ARM9.Memory.Read32(loadAddress);
            ctx.R1 = NTRModern.ARM9.Memory.Read32(loadAddress + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(loadAddress, 2, false);
            ctx.R5 = loadBase + 8u;
            ctx.R2 = ctx.R3;
            uint storeBase = ctx.R3;
            uint storeAddress = storeBase;
            NTRModern.ARM9.Memory.Write32(storeAddress, ctx.R0);
            NTRModern.ARM9.Memory.Write32(storeAddress + 4u, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(storeAddress, 2, true);
            ctx.R3 = storeBase + 8u;
            // R5 has advanced by 8, so this loads the third source word into R0, and the base word
            // into R1 for the store below.
            ctx.R0 = Loads.Word(ctx.R5);
            ctx.R1 = Loads.Word(ctx.R7);
            NTRModern.ARM9.Memory.Write32(ctx.R3, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33830060u);
            ctx.R0 = 35276832u;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R0 << 2;
            // Example: cursor 0 picks sp+20, which holds the first word copied from 34483792.
            ctx.R2 = Loads.Word(ctx.R2 + ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 28u;
            // base is the word at 35250668, read again here. 556 = 528 + 28.
            NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            ctx.R0 = Loads.Word(ctx.R7);
            // FUN_0206A638(base + 528, 1) runs first, then FUN_0205C7B4(0), then FUN_0206A638(base
            // + 480, 0). R4 must stay 528 across the first two calls for the third to reach 480.
            ctx.R1 = 1u;
            uint lhs24 = ctx.R0;
            uint rhs24 = ctx.R4;
            uint result24 = lhs24 + rhs24;
            ctx.N = (int)result24 < 0;
            ctx.Z = result24 == 0u;
            ctx.C = result24 < lhs24;
            ctx.V = ((((lhs24 ^ result24) & (rhs24 ^ result24))) & 0x80000000u) != 0;
            ctx.R0 = result24;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, true);
            ctx.R14 = 33829861u;
            Recomp.PushActiveCall(33829860u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829860u)) return;
                goto L_020433E4;
            }
            L_020433E4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829856u, 8, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33830044u);
            ctx.R1 = 34809040u;
            // Bit 1 is set in the byte at 34809040+4, next to the bit 0 set after the fill.
            ctx.R0 = 2u;
            ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R1 + 4u);
            ctx.R0 = ctx.R0 | ctx.R2;
            NTRModern.ARM9.Memory.Write8(ctx.R1 + 4u, (byte)ctx.R0);
            uint value19 = 0u;
            ctx.N = (int)value19 < 0;
            ctx.Z = value19 == 0u;
            ctx.R0 = value19;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33933236u, true);
            ctx.R14 = 33829877u;
            Recomp.PushActiveCall(33829876u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829876u)) return;
                goto L_020433F4;
            }
            L_020433F4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829856u, 6, true) + CPUTiming.FetchCycles(33829888u, 1, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = Loads.Word(ctx.R7);
            // 528 - 48 = 480, so this is FUN_0206A638(base + 480, 0), the counterpart of the (base
            // + 480, 1) call made after the fill.
            ctx.R0 = ctx.R0 - 48u;
            uint lhs25 = ctx.R1;
            uint rhs25 = ctx.R0;
            uint result25 = lhs25 + rhs25;
            ctx.C = result25 < lhs25;
            ctx.V = ((((lhs25 ^ result25) & (rhs25 ^ result25))) & 0x80000000u) != 0;
            ctx.R0 = result25;
            uint value20 = 0u;
            ctx.N = (int)value20 < 0;
            ctx.Z = value20 == 0u;
            ctx.R1 = value20;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33990200u, true);
            ctx.R14 = 33829891u;
            Recomp.PushActiveCall(33829890u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829890u)) return;
                goto L_02043402;
            }
            L_02043402:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829888u, 10, true);
            ctx.R0 = ctx.R4;
            // Both sp+16 and sp+12 end up as 556, and R4 becomes 556 too. Each countdown pass
            // reads sp+16 for the value passed to FUN_020185E8, sp+12 for the value added back,
            // and uses R4 as the store offset.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R0);
            ctx.R0 = ctx.R0 + 28u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R0);
            ctx.R0 = ctx.R4;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
            ctx.R0 = ctx.R0 + 28u;
            // Both stack words end at 556, the offset updated in the countdown below. R5 = 10 is
            // the starting count.
            ctx.R5 = 10u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
            ctx.R4 = ctx.R4 + 28u;
            L_02043416:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829888u, 5, true) + CPUTiming.FetchCycles(33829920u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33829910u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33829910u);
            }
            // In each pass of the countdown, base is read again and the word at base + 556 becomes
            // its old value plus FUN_020185E8(10 - old, R5). R5 runs from 10 down to -1, giving 12
            // calls with FUN_020249A8 between them 11 times. After the loop the word is set to 10.
            ctx.R6 = Loads.Word(ctx.R7);
            // Worked example: a word of 3 at base + 556 on entry gives FUN_020185E8(7, 10) in the
            // first pass. The word is read again after the call rather than reusing the 3, so the
            // sum uses whatever the call left there.
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            ctx.R1 = Loads.Word(ctx.R6 + ctx.R0);
            ctx.R0 = 10u;
            ctx.R0 = ctx.R0 - ctx.R1;
            uint lhs26 = ctx.R5;
            uint rhs26 = 0u;
            uint result26 = lhs26 + rhs26;
            ctx.N = (int)result26 < 0;
            ctx.Z = result26 == 0u;
            ctx.C = result26 < lhs26;
            ctx.V = ((((lhs26 ^ result26) & (rhs26 ^ result26))) & 0x80000000u) != 0;
            ctx.R1 = result26;
            // This is the only call here charged with false. The epilogue passes the Thumb bit of
            // the target in the same position.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 33829927u;
            Recomp.PushActiveCall(33829926u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829926u)) return;
                goto L_02043426;
            }
            L_02043426:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829920u, 6, true);
            ctx.R1 = Loads.Word(ctx.R13 + 12u);
            ctx.R1 = Loads.Word(ctx.R6 + ctx.R1);
            ctx.R0 = ctx.R1 + ctx.R0;
            // R6 was refreshed from the base word at the top of this pass, so the sum is stored at
            // the current base + 556.
            NTRModern.ARM9.Memory.Write32(ctx.R6 + ctx.R4, ctx.R0);
            uint lhs27 = ctx.R5;
            uint rhs27 = 0u;
            uint result27 = lhs27 - rhs27;
            ctx.N = (int)result27 < 0;
            ctx.V = ((((lhs27 ^ rhs27) & (lhs27 ^ result27))) & 0x80000000u) != 0;
            // N == V after R5 - 0 is a signed greater-or-equal. The loop continues while R5 >= 0,
            // and R5 is decremented after this test.
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33829952u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829920u, 7, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33830040u);
                // The exit reloads the base through 35250668 rather than using R6, then stores 10
                // at base + 556, replacing whatever the last sum left there.
                ctx.R0 = 35250668u;
                ctx.R2 = 10u;
                ctx.R1 = Loads.Word(ctx.R0);
                // 556 = 139 << 2.
                ctx.R0 = 139u;
                ctx.R0 = ctx.R0 << 2;
                NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33829960u, true);
                goto L_02043448;
            }
            L_02043440:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829952u, 3, true);
            // R5 is decremented before the wait, so the next pass passes the lower count. Example:
            // after the call with R5 = 0, R5 becomes -1, one more call runs, and then the test
            // fails.
            uint lhs28 = ctx.R5;
            uint rhs28 = 1u;
            uint result28 = lhs28 - rhs28;
            ctx.N = (int)result28 < 0;
            ctx.Z = result28 == 0u;
            ctx.C = lhs28 >= rhs28;
            ctx.V = ((((lhs28 ^ rhs28) & (lhs28 ^ result28))) & 0x80000000u) != 0;
            ctx.R5 = result28;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 33829959u;
            Recomp.PushActiveCall(33829958u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33829958u)) return;
                goto L_02043446;
            }
            L_02043446:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829952u, 1, true) + CPUTiming.JumpCycles(33829910u, true);
            goto L_02043416;
            L_02043448:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829952u, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33830060u);
            ctx.R0 = 35276832u;
            // R4 is reloaded from 35276832. The index returned on the normal exit, and used for
            // the flag below, is the cursor word as it stands now.
            ctx.R4 = Loads.Word(ctx.R0);
            // The result pointer comes from sp+4. A zero pointer skips the write; otherwise it
            // receives 1 when table[cursor] is zero and 0 when it is not.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            uint test4 = ctx.R0;
            ctx.Z = test4 == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33829988u, true);
                goto L_02043464;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829952u, 6, true);
            }
            ctx.R1 = ctx.R4 << 2;
            ctx.R0 = ctx.R13 + (56u);
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            // R1 starts as 1 and is cleared only when table[cursor] is non-zero. Example: a status
            // of 0 from the fill writes 1; a status of 2 writes 0.
            ctx.R1 = 1u;
            uint test5 = ctx.R0;
            ctx.Z = test5 == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33829984u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829952u, 1, true);
                ctx.R1 = 0u;
            }
            L_02043460:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829984u, 2, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            L_02043464:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829984u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33830044u);
            ctx.R0 = 34809040u;
            // This repeats the poll-loop check: a non-zero word at 34809040+56 still returns -1
            // after a confirmed selection. By then the result pointer has already been written.
            ctx.R0 = Loads.Word(ctx.R0 + 56u);
            uint lhs29 = ctx.R0;
            uint rhs29 = 0u;
            uint result29 = lhs29 - rhs29;
            ctx.N = (int)result29 < 0;
            ctx.Z = result29 == 0u;
            ctx.C = lhs29 >= rhs29;
            ctx.V = ((((lhs29 ^ rhs29) & (lhs29 ^ result29))) & 0x80000000u) != 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33830026u, true);
                goto L_0204348A;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829984u, 5, true);
            }
            // A non-zero word here runs the same teardown as the poll loop's abandon path, with R4
            // = 0 so that L_020431B2 returns -1.
            ctx.R0 = 1u;
            ctx.R1 = 0u;
            uint value21 = 0u;
            ctx.N = (int)value21 < 0;
            ctx.Z = value21 == 0u;
            ctx.R4 = value21;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33942856u, true);
            ctx.R14 = 33830007u;
            Recomp.PushActiveCall(33830006u);
            Funcs.FUN_0205ED48(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33830006u)) return;
                goto L_02043476;
            }
            L_02043476:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829984u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34048440u, true);
            ctx.R14 = 33830011u;
            Recomp.PushActiveCall(33830010u);
            Funcs.FUN_020789B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33830010u)) return;
                goto L_0204347A;
            }
            L_0204347A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33829984u, 3, true) + CPUTiming.FetchCycles(33830016u, 1, true);
            ctx.R0 = 1u;
            uint value22 = 0u;
            ctx.N = (int)value22 < 0;
            ctx.Z = value22 == 0u;
            ctx.R1 = value22;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33809468u, true);
            ctx.R14 = 33830019u;
            Recomp.PushActiveCall(33830018u);
            Funcs.FUN_0203E43C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33830018u)) return;
                goto L_02043482;
            }
            L_02043482:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33830016u, 3, true);
            ctx.R0 = ctx.R13 + (32u);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34441636u, true);
            ctx.R14 = 33830025u;
            Recomp.PushActiveCall(33830024u);
            Funcs.FUN_020D89A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33830024u)) return;
                goto L_02043488;
            }
            L_02043488:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33830016u, 1, true) + CPUTiming.JumpCycles(33829298u, true);
            goto L_020431B2;
            L_0204348A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33830016u, 3, true);
            // On the normal exit, the block at sp+32 is passed to FUN_020D89A4 and the cursor in
            // R4 is returned.
            ctx.R0 = ctx.R13 + (32u);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34441636u, true);
            ctx.R14 = 33830033u;
            Recomp.PushActiveCall(33830032u);
            Funcs.FUN_020D89A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(33830032u)) return;
                goto L_02043490;
            }
            L_02043490:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33830016u, 1, true);
            // L_02043490 is reached from the normal exit and from the no-selection path. Copying
            // R4 to R0 makes R4 the returned value.
            uint lhs30 = ctx.R4;
            uint rhs30 = 0u;
            uint result30 = lhs30 + rhs30;
            ctx.N = (int)result30 < 0;
            ctx.Z = result30 == 0u;
            ctx.C = result30 < lhs30;
            ctx.V = ((((lhs30 ^ result30) & (rhs30 ^ result30))) & 0x80000000u) != 0;
            ctx.R0 = result30;
            L_02043492:
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33830016u, 3, true);
            // This undoes the 508 + 132 frame before the six saved words are read back.
            ctx.R13 = ctx.R13 + (508u);
            ctx.R13 = ctx.R13 + (132u);
            uint restoreBase = ctx.R13;
            uint restoreAddress = restoreBase;
            // Unlike FUN_020430C8, which stores a value into its saved-R3 slot, this routine's own
            // stack stores stay within the 640-byte frame. The saved R3 slot above the frame is
            // therefore not written by this routine.
            ctx.R3 = NTRModern.ARM9.Memory.Read32(restoreAddress);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(restoreAddress + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(restoreAddress + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(restoreAddress + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(restoreAddress + 16u);
            // The saved LR word is loaded straight into the program counter, as a Thumb POP with
            // PC does.
            uint poppedPc = NTRModern.ARM9.Memory.Read32(restoreAddress + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreAddress, 6, false);
            ctx.R13 = restoreBase + 24u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(poppedPc, (poppedPc & 1u) != 0u);
            // A popped address equal to the link address captured on entry (bit 0 cleared on both
            // sides) is an ordinary return to the C# caller. Any other popped value is treated as
            // a jump.
            if ((poppedPc & ~1u) == interworkTarget) goto L_InterworkReturn;
            {
                uint target = poppedPc & ~1u;
                // A popped target that is a block start in this routine re-enters that block
                // directly. The nested range tests only narrow the search before each two-case
                // switch, so adding a block means placing its address on the right side of every
                // bound.
                if (target <= 33829660u)
                {
                    if (target <= 33829420u)
                    {
                        if (target <= 33829372u)
                        {
                            if (target <= 33829302u)
                            {
                                // Only block starts are listed. A popped value equal to a call
                                // return point, such as 33829286, matches no case and reaches the
                                // range test below, which throws.
                                switch (target)
                                {
                                    case 33829298u: goto L_020431B2;
                                    case 33829302u: goto L_020431B6;
                                };
                            }
                            else
                            {
                                switch (target)
                                {
                                    case 33829334u: goto L_020431D6;
                                    case 33829372u: goto L_020431FC;
                                };
                            }
                        }
                        else if (target <= 33829406u)
                        {
                            switch (target)
                            {
                                case 33829378u: goto L_02043202;
                                case 33829406u: goto L_0204321E;
                            };
                        }
                        else
                        {
                            switch (target)
                            {
                                case 33829414u: goto L_02043226;
                                case 33829420u: goto L_0204322C;
                            };
                        }
                    }
                    else if (target <= 33829580u)
                    {
                        if (target <= 33829496u)
                        {
                            switch (target)
                            {
                                case 33829422u: goto L_0204322E;
                                case 33829496u: goto L_02043278;
                            };
                        }
                        else
                        {
                            switch (target)
                            {
                                case 33829532u: goto L_0204329C;
                                case 33829580u: goto L_020432CC;
                            };
                        }
                    }
                    else if (target <= 33829596u)
                    {
                        switch (target)
                        {
                            case 33829586u: goto L_020432D2;
                            case 33829596u: goto L_020432DC;
                        };
                    }
                    else
                    {
                        switch (target)
                        {
                            case 33829604u: goto L_020432E4;
                            case 33829660u: goto L_0204331C;
                        };
                    }
                }
                else if (target <= 33829806u)
                {
                    if (target <= 33829744u)
                    {
                        if (target <= 33829684u)
                        {
                            switch (target)
                            {
                                case 33829678u: goto L_0204332E;
                                case 33829684u: goto L_02043334;
                            };
                        }
                        else
                        {
                            switch (target)
                            {
                                case 33829706u: goto L_0204334A;
                                case 33829744u: goto L_02043370;
                            };
                        }
                    }
                    else if (target <= 33829768u)
                    {
                        switch (target)
                        {
                            case 33829760u: goto L_02043380;
                            case 33829768u: goto L_02043388;
                        };
                    }
                    else
                    {
                        switch (target)
                        {
                            case 33829804u: goto L_020433AC;
                            case 33829806u: goto L_020433AE;
                        };
                    }
                }
                else if (target <= 33829984u)
                {
                    if (target <= 33829952u)
                    {
                        switch (target)
                        {
                            case 33829910u: goto L_02043416;
                            case 33829952u: goto L_02043440;
                        };
                    }
                    else
                    {
                        switch (target)
                        {
                            case 33829960u: goto L_02043448;
                            case 33829984u: goto L_02043460;
                        };
                    }
                }
                else if (target <= 33830026u)
                {
                    switch (target)
                    {
                        case 33829988u: goto L_02043464;
                        case 33830026u: goto L_0204348A;
                    };
                }
                else
                {
                    // Above 33830026 only the two exit labels remain, so plain tests take the
                    // place of a switch. 33830032 returns R4, and 33830034 only unwinds the frame.
                    if (target == 33830032u) goto L_02043490;
                    if (target == 33830034u) goto L_02043492;
                }
                // Any other target from 33829262 to 33830079 (33829262 + 818 - 1) lies inside this
                // routine but is not one of the block starts listed above, so it cannot be entered
                // and this throws. Unsigned wrap-around also makes targets below 33829262 fail the
                // test and fall through to the indirect jump. For example, 33830040, a
                // constant-pool slot, throws here.
                if (target - 33829262u < 818u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0204318C", 33830038u, poppedPc);
                }
                // A target outside this routine leaves through IndirectJump. TailJump then carries
                // on toward the link value read here and the caller captured on entry.
                uint returnAddress = ctx.R14;
                // Example: a popped value of 33829260, this routine's own entry, gives 33829260 -
                // 33829262 = 4294967294 after wrap-around. It does not throw and leaves through
                // IndirectJump.
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, poppedPc);
                LibRecomp.ARM9.Recomp.TailJump(ctx, returnAddress, interworkTarget);
            }
            L_InterworkReturn:
            uint cpsr = ctx.CPSR;
            // Control also reaches here after IndirectJump and TailJump return, so both exits set
            // bit 5 of CPSR from bit 0 of poppedPc. An odd poppedPc sets bit 5, an even one clears
            // it, and the other CPSR bits are kept.
            uint thumbBit = poppedPc & 1U; ctx.WriteCPSR((cpsr & ~(1U << 5)) | (thumbBit << 5), 255);
        }
    }
}
