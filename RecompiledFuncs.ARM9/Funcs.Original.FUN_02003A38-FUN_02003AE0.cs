/*
 * Two Thumb routines run as C# against the emulated ARM9 registers in ctx, charging fetch, load
 * and jump cycles to Cycles and calling HandleEvents at block starts once Cycles reaches
 * NextEvent. FUN_02003A38 saves R3-R7 and LR, calls FUN_02004984, and every exit path hands the
 * value it returned to FUN_02004998. In between, it treats the word at R0+12 as a kind in the top
 * byte and a counter in the low 24 bits: for kinds 0x10, 0x20 and 0x30 it decrements the counter,
 * and at zero it calls FUN_02003B00, clears R0+8 and the kind byte, and calls FUN_02003494.
 * FUN_02003AE0 links the item in R1 after the one whose address is stored at R0+140, or stores R1
 * at R0+136 when that address is zero. Both functions split their bodies into numbered labels so a
 * pending resume can restart them mid-body, and both end by comparing the jump target with the
 * entry LR to return, continue at a label, or hand off through IndirectJump and TailJump.
 */
using System.Runtime.CompilerServices;

using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // .text:0x02003A38: FUN_02003A38
        public static void FUN_02003A38(RecompContext ctx)
        {
            NoteEntry(0x02003A38u);
            // The caller's LR with the Thumb bit cleared; ReturnFromFrame compares each popped
            // target against it to tell a plain return from any other jump.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;

            // -1 is the entry point, 0..11 are the resume points and branch targets.
            int label = -1;
            // With a resume pending, the first TakePendingResume that matches picks the starting
            // label, so the push in case -1 is skipped and the registers and frame are taken as
            // they stand in ctx.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02003A42u)) label = 0;
                else if (TakePendingResume(0x02003A5Eu)) label = 1;
                else if (TakePendingResume(0x02003A60u)) label = 2;
                else if (TakePendingResume(0x02003A7Eu)) label = 3;
                else if (TakePendingResume(0x02003A94u)) label = 4;
                else if (TakePendingResume(0x02003A98u)) label = 5;
                else if (TakePendingResume(0x02003AA8u)) label = 6;
                else if (TakePendingResume(0x02003AAEu)) label = 7;
                else if (TakePendingResume(0x02003AB0u)) label = 8;
                else if (TakePendingResume(0x02003ABCu)) label = 9;
                else if (TakePendingResume(0x02003ACEu)) label = 10;
                else if (TakePendingResume(0x02003AD4u)) label = 11;
            }

            // Each case runs one basic block and sets label to the next one; breaking out of the
            // switch loops back, and the function leaves only through a return.
            while (true)
            {
                switch (label)
                {
                    case -1:
                    {
                        Cycles += CPUTiming.FetchCycles(0x02003A20u, 4, true) + CPUTiming.FetchCycles(0x02003A40u, 1, true);
                        NoteBlock(ctx, 0x02003A38u);
                        if (Cycles >= NextEvent)
                        {
                            HandleEvents(ctx, 0x02003A38u);
                        }
                        // Frame layout: R3 at sp-24 up through LR at sp-4; ReturnFromFrame reads
                        // the same six offsets from the lowered sp, so both must stay in step.
                        uint sp = ctx.R13;
                        uint frame = sp - 24u;
                        Write32(frame, ctx.R3);
                        Write32(frame + 4u, ctx.R4);
                        Write32(frame + 8u, ctx.R5);
                        Write32(frame + 12u, ctx.R6);
                        Write32(frame + 16u, ctx.R7);
                        Write32(frame + 20u, ctx.R14);
                        Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                        ctx.R13 = sp - 24u;
                        ctx.R5 = ctx.R0;
                        // R4 keeps the second argument for the kind check in case 0.
                        ctx.R4 = MoveWithFlags(ctx.R1);
                        Cycles += CPUTiming.JumpCycles(0x02004984u, false);
                        // An odd return address marks Thumb code; the even value given to
                        // PushActiveCall is the one the resume table above lists.
                        ctx.R14 = 0x02003A43u;
                        PushActiveCall(0x02003A42u);
                        Funcs.FUN_02004984(ctx);
                        PopActiveCall();
                        // If an unwind is in progress and TryResumeAt does not accept this site,
                        // return at once without running the rest of the body.
                        if (IsUnwinding && !TryResumeAt(0x02003A42u))
                        {
                            return;
                        }
                        label = 0;
                        break;
                    }
                    case 0:
                    {
                        Cycles += CPUTiming.FetchCycles(0x02003A40u, 6, true);
                        Cycles += CPUTiming.ReadWordCycles(0x02003AD8u);
                        // Literal-pool constant, charged by the ReadWordCycles above; R6 gets the
                        // word at its offset 4, later compared with R5+8 and passed to
                        // FUN_02003B00.
                        ctx.R1 = 0x02113AA0u;
                        // R7 keeps FUN_02004984's result for the later FUN_02004998 calls; R3 = 0
                        // is the flag that only case 4 sets.
                        ctx.R7 = ctx.R0;
                        ctx.R3 = 0u;
                        ctx.R6 = Loads.Word(ctx.R1 + 4u);
                        // A zero second argument skips the kind comparison.
                        ctx.Z = ctx.R4 == 0u;
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x02003A60u, true);
                            label = 2;
                            break;
                        }
                        Cycles += CPUTiming.FetchCycles(0x02003A40u, 6, true);
                        ctx.R1 = 255u;
                        ctx.R2 = Loads.Word(ctx.R5 + 12u);
                        // 0xFF000000 masked with the word at R5+12 keeps only its top byte; for
                        // example, 0x20000005 gives 0x20000000.
                        ctx.R1 = ctx.R1 << 24;
                        ctx.R1 = ctx.R1 & ctx.R2;
                        uint left = ctx.R4;
                        uint right = ctx.R1;
                        uint difference = left - right;
                        // All four flags are set as a compare would set them, though only Z picks
                        // the branch.
                        ctx.N = (difference & 0x80000000u) != 0u;
                        ctx.Z = difference == 0u;
                        ctx.C = left >= right;
                        ctx.V = (((left ^ right) & (left ^ difference)) & 0x80000000u) != 0u;
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x02003A60u, true);
                            label = 2;
                            break;
                        }
                        // On a mismatch, R0 still holds FUN_02004984's result, so it goes straight
                        // to FUN_02004998 and the function returns without writing anything.
                        Cycles += CPUTiming.FetchCycles(0x02003A40u, 2, true);
                        Cycles += CPUTiming.JumpCycles(0x02004998u, false);
                        ctx.R14 = 0x02003A5Fu;
                        PushActiveCall(0x02003A5Eu);
                        Funcs.FUN_02004998(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x02003A5Eu))
                        {
                            return;
                        }
                        label = 1;
                        break;
                    }
                    case 1:
                    {
                        Cycles += 1L + CPUTiming.FetchCycles(0x02003A40u, 1, true);
                        // ReturnFromFrame pops the frame; false means leave the function, and true
                        // gives the label to continue at.
                        if (!ReturnFromFrame(0x02003A5Eu, out label))
                        {
                            return;
                        }
                        break;
                    }
                    case 2:
                    {
                        Cycles += CPUTiming.FetchCycles(0x02003A60u, 8, true);
                        ctx.R1 = 255u;
                        ctx.R2 = 1u;
                        ctx.R0 = Loads.Word(ctx.R5 + 12u);
                        ctx.R1 = ctx.R1 << 24;
                        ctx.R1 = ctx.R1 & ctx.R0;
                        // R2 = 1 << 28 = 0x10000000, so kind 0x10 branches to case 3.
                        ctx.R2 = ctx.R2 << 28;
                        // These compares update only Z, leaving N, C and V as they were.
                        ctx.Z = ctx.R1 - ctx.R2 == 0u;
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x02003A7Eu, true);
                            label = 3;
                            break;
                        }
                        Cycles += CPUTiming.FetchCycles(0x02003A60u, 3, true);
                        // 0x10000000 << 1 = 0x20000000, so kind 0x20 goes to case 5.
                        ctx.R2 = ctx.R2 << 1;
                        ctx.Z = ctx.R1 - ctx.R2 == 0u;
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x02003A98u, true);
                            label = 5;
                            break;
                        }
                        Cycles += CPUTiming.FetchCycles(0x02003A60u, 4, true);
                        ctx.R0 = 3u;
                        // 3 << 28 = 0x30000000; kind 0x30 falls through to case 3 like 0x10, and
                        // any other kind exits through case 6 without writing anything.
                        ctx.R0 = ctx.R0 << 28;
                        ctx.Z = ctx.R1 - ctx.R0 == 0u;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x02003AA8u, true);
                            label = 6;
                            break;
                        }
                        label = 3;
                        break;
                    }
                    case 3:
                    {
                        Cycles += CPUTiming.FetchCycles(0x02003A60u, 1, true) + CPUTiming.FetchCycles(0x02003A80u, 2, true);
                        // Kinds 0x10 and 0x30 touch the counter only when the word at R5+8 equals
                        // R6; otherwise they reach case 8 with R3 still 0 and exit.
                        ctx.R0 = Loads.Word(ctx.R5 + 8u);
                        ctx.Z = ctx.R0 - ctx.R6 == 0u;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x02003AB0u, true);
                            label = 8;
                            break;
                        }
                        Cycles += CPUTiming.FetchCycles(0x02003A80u, 8, true);
                        ctx.R0 = Loads.Word(ctx.R5 + 12u);
                        // Decrements the low 24 bits and rejoins the kind byte. 0x10000003 becomes
                        // 0x10000002. 0x10000001 becomes 0x10000000 and goes on to case 4.
                        // 0x10000000 becomes 0x10FFFFFF, because the borrow out of the low bits is
                        // masked off.
                        ctx.R2 = ctx.R0 - 1u;
                        Cycles += CPUTiming.ReadWordCycles(0x02003ADCu);
                        ctx.R0 = 0x00FFFFFFu;
                        ctx.R2 = ctx.R2 & ctx.R0;
                        ctx.R1 = ctx.R1 | ctx.R2;
                        Write32(ctx.R5 + 12u, ctx.R1);
                        // R0 is the 0x00FFFFFF mask here, so Z tests only the stored counter.
                        ctx.Z = (ctx.R0 & ctx.R1) == 0u;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x02003AB0u, true);
                            label = 8;
                            break;
                        }
                        label = 4;
                        break;
                    }
                    case 4:
                    {
                        Cycles += CPUTiming.FetchCycles(0x02003A80u, 2, true);
                        // Both counter paths branch here, so this is its own block and polls for
                        // events again.
                        NoteBlock(ctx, 0x02003A94u);
                        if (Cycles >= NextEvent)
                        {
                            HandleEvents(ctx, 0x02003A94u);
                        }
                        // R3 = 1 records that the counter reached zero, which makes case 8 run the
                        // follow-up calls.
                        ctx.R3 = 1u;
                        Cycles += CPUTiming.JumpCycles(0x02003AB0u, true);
                        label = 8;
                        break;
                    }
                    case 5:
                    {
                        Cycles += CPUTiming.FetchCycles(0x02003A80u, 4, true) + CPUTiming.FetchCycles(0x02003AA0u, 3, true);
                        // R0 still holds the word read from R5+12 in case 2, so kind 0x20
                        // decrements with no R5+8 check; the same wrap rule as case 3 applies.
                        ctx.R2 = ctx.R0 - 1u;
                        Cycles += CPUTiming.ReadWordCycles(0x02003ADCu);
                        ctx.R0 = 0x00FFFFFFu;
                        ctx.R2 = ctx.R2 & ctx.R0;
                        ctx.R1 = ctx.R1 | ctx.R2;
                        Write32(ctx.R5 + 12u, ctx.R1);
                        ctx.Z = (ctx.R0 & ctx.R1) == 0u;
                        if (!ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x02003AB0u, true);
                            label = 8;
                            break;
                        }
                        Cycles += CPUTiming.FetchCycles(0x02003AA0u, 1, true);
                        // The counter reached zero, so go through case 4 to set R3.
                        Cycles += CPUTiming.JumpCycles(0x02003A94u, true);
                        label = 4;
                        break;
                    }
                    case 6:
                    {
                        Cycles += CPUTiming.FetchCycles(0x02003AA0u, 3, true);
                        // For an unmatched kind, FUN_02004984's saved result goes to FUN_02004998
                        // and the frame is popped in case 7.
                        ctx.R0 = MoveWithFlags(ctx.R7);
                        Cycles += CPUTiming.JumpCycles(0x02004998u, false);
                        ctx.R14 = 0x02003AAFu;
                        PushActiveCall(0x02003AAEu);
                        Funcs.FUN_02004998(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x02003AAEu))
                        {
                            return;
                        }
                        label = 7;
                        break;
                    }
                    case 7:
                    {
                        Cycles += 1L + CPUTiming.FetchCycles(0x02003AA0u, 1, true);
                        if (!ReturnFromFrame(0x02003AAEu, out label))
                        {
                            return;
                        }
                        break;
                    }
                    case 8:
                    {
                        Cycles += CPUTiming.FetchCycles(0x02003AA0u, 2, true);
                        // R3 is still 0 after a nonzero counter or a failed R5+8 check, and those
                        // paths skip straight to the final call.
                        ctx.Z = ctx.R3 == 0u;
                        if (ctx.Z)
                        {
                            Cycles += CPUTiming.JumpCycles(0x02003ACEu, true);
                            label = 10;
                            break;
                        }
                        Cycles += CPUTiming.FetchCycles(0x02003AA0u, 4, true);
                        // FUN_02003B00 receives R6 in R0 and the object in R1.
                        ctx.R0 = ctx.R6;
                        ctx.R1 = MoveWithFlags(ctx.R5);
                        Cycles += CPUTiming.JumpCycles(0x02003B00u, true);
                        ctx.R14 = 0x02003ABDu;
                        PushActiveCall(0x02003ABCu);
                        Funcs.FUN_02003B00(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x02003ABCu))
                        {
                            return;
                        }
                        label = 9;
                        break;
                    }
                    case 9:
                    {
                        Cycles += CPUTiming.FetchCycles(0x02003AA0u, 2, true) + CPUTiming.FetchCycles(0x02003AC0u, 7, true);
                        // After FUN_02003B00, the word at R5+8 is cleared and R5+12 is re-read
                        // from memory and stored back without its kind byte; then R5 is passed to
                        // FUN_02003494.
                        ctx.R0 = 0u;
                        Write32(ctx.R5 + 8u, ctx.R0);
                        ctx.R1 = Loads.Word(ctx.R5 + 12u);
                        Cycles += CPUTiming.ReadWordCycles(0x02003ADCu);
                        ctx.R0 = 0x00FFFFFFu;
                        ctx.R0 = ctx.R0 & ctx.R1;
                        Write32(ctx.R5 + 12u, ctx.R0);
                        ctx.R0 = MoveWithFlags(ctx.R5);
                        Cycles += CPUTiming.JumpCycles(0x02003494u, true);
                        ctx.R14 = 0x02003ACFu;
                        PushActiveCall(0x02003ACEu);
                        Funcs.FUN_02003494(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x02003ACEu))
                        {
                            return;
                        }
                        label = 10;
                        break;
                    }
                    case 10:
                    {
                        Cycles += CPUTiming.FetchCycles(0x02003AC0u, 3, true);
                        // Shared final exit: R7 goes to FUN_02004998, and case 11 then pops the
                        // frame.
                        ctx.R0 = MoveWithFlags(ctx.R7);
                        Cycles += CPUTiming.JumpCycles(0x02004998u, false);
                        ctx.R14 = 0x02003AD5u;
                        PushActiveCall(0x02003AD4u);
                        Funcs.FUN_02004998(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x02003AD4u))
                        {
                            return;
                        }
                        label = 11;
                        break;
                    }
                    case 11:
                    {
                        Cycles += 1L + CPUTiming.FetchCycles(0x02003AC0u, 1, true);
                        if (!ReturnFromFrame(0x02003AD4u, out label))
                        {
                            return;
                        }
                        break;
                    }
                }
            }

            uint MoveWithFlags(uint value)
            {
                ctx.N = (value & 0x80000000u) != 0u;
                ctx.Z = value == 0u;
                ctx.C = false;
                ctx.V = false;
                return value;
            }

            bool ReturnFromFrame(uint site, out int next)
            {
                // Restores the six words in the order case -1 pushed them, then raises sp by 24.
                uint sp = ctx.R13;
                ctx.R3 = Read32(sp);
                ctx.R4 = Read32(sp + 4u);
                ctx.R5 = Read32(sp + 8u);
                ctx.R6 = Read32(sp + 12u);
                ctx.R7 = Read32(sp + 16u);
                uint target = Read32(sp + 20u);
                Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
                ctx.R13 = sp + 24u;
                Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                uint address = target & 0xFFFFFFFEu;
                next = -1;
                // A target equal to the caller's return address is a plain return and falls
                // through to the CPSR write and false.
                if (address != returnAddress)
                {
                    // A popped LR that points at one of this function's branch targets continues
                    // at that label.
                    switch (address)
                    {
                        case 0x02003A60u: next = 2; return true;
                        case 0x02003A7Eu: next = 3; return true;
                        case 0x02003A94u: next = 4; return true;
                        case 0x02003A98u: next = 5; return true;
                        case 0x02003AA8u: next = 6; return true;
                        case 0x02003AB0u: next = 8; return true;
                        case 0x02003ACEu: next = 10; return true;
                    }
                    // Unsigned range check: address - 0x02003A3A < 0xA6 covers 0x02003A3A to
                    // 0x02003ADF. Addresses below the base wrap to large values; for example,
                    // 0x02003A38 gives 0xFFFFFFFE and goes to IndirectJump. Only in-range
                    // addresses that are not labels throw.
                    if (address - 0x02003A3Au < 0xA6u)
                    {
                        throw JumpError("FUN_02003A38", site, target);
                    }
                    // Other targets run through IndirectJump; TailJump then gets the LR as it was
                    // before that jump, along with this function's return address.
                    uint link = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, link, returnAddress);
                }
                // Clears CPSR bit 5, the Thumb state bit, then sets it from bit 0 of the return
                // address.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 255);
                return false;
            }
        }

        // .text:0x02003AE0: FUN_02003AE0
        public static void FUN_02003AE0(RecompContext ctx)
        {
            NoteEntry(0x02003AE0u);
            // Entry LR with the Thumb bit cleared, used at the end of each pass to spot a plain
            // return.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;

            // -1 is the entry point, 0 and 1 are the resume points and branch targets.
            int label = -1;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02003AF2u)) label = 0;
                else if (TakePendingResume(0x02003AF4u)) label = 1;
            }

            // The entry block runs only on a fresh call; a resume goes straight to the loop with
            // label already set.
            if (label < 0)
            {
                Cycles += CPUTiming.FetchCycles(0x02003AE0u, 5, true);
                NoteBlock(ctx, 0x02003AE0u);
                if (Cycles >= NextEvent)
                {
                    HandleEvents(ctx, 0x02003AE0u);
                }
                ctx.R2 = ctx.R0;
                // R3 = the address stored at R0+140, the item the new one is linked after.
                ctx.R2 = ctx.R2 + 140u;
                ctx.R3 = Loads.Word(ctx.R2);
                ctx.Z = ctx.R3 == 0u;
                // If that address is nonzero, case 0 stores R1 into that item's +16 field.
                if (!ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x02003AF2u, true);
                    label = 0;
                }
                else
                {
                    // If it is zero, R1 is stored at R0+136 instead, and case 0's store is
                    // skipped.
                    Cycles += CPUTiming.FetchCycles(0x02003AE0u, 4, true);
                    ctx.R2 = ctx.R0;
                    ctx.R2 = ctx.R2 + 136u;
                    Write32(ctx.R2, ctx.R1);
                    Cycles += CPUTiming.JumpCycles(0x02003AF4u, true);
                    label = 1;
                }
            }

            while (true)
            {
                if (label == 0)
                {
                    Cycles += CPUTiming.FetchCycles(0x02003AE0u, 1, true);
                    Write32(ctx.R3 + 16u, ctx.R1);
                }

                // Shared tail: item R1 gets +20 = the previous R0+140 value (0 if there was none)
                // and +16 = 0, then R1 is written to R0+140.
                Cycles += CPUTiming.FetchCycles(0x02003AE0u, 6, true);
                ctx.R2 = 0u;
                Write32(ctx.R1 + 20u, ctx.R3);
                Write32(ctx.R1 + 16u, ctx.R2);
                // Flags are set as an add-with-flags sets them: C on unsigned carry, V on signed
                // overflow, and R0 ends as R0+140.
                uint baseAddress = ctx.R0;
                uint sum = baseAddress + 140u;
                ctx.N = (sum & 0x80000000u) != 0u;
                ctx.Z = sum == 0u;
                ctx.C = sum < baseAddress;
                ctx.V = (((baseAddress ^ sum) & (140u ^ sum)) & 0x80000000u) != 0u;
                ctx.R0 = sum;
                Write32(ctx.R0, ctx.R1);

                // The body does not change R14, so on a fresh call the target equals returnAddress
                // and the loop ends after one pass.
                uint target = ctx.R14;
                Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                uint address = target & 0xFFFFFFFEu;
                if (address == returnAddress)
                {
                    break;
                }
                if (address == 0x02003AF2u)
                {
                    label = 0;
                }
                else if (address == 0x02003AF4u)
                {
                    label = 1;
                }
                else
                {
                    // The range is 0x02003AE2 to 0x02003AFF (0x02003AE2 + 0x1E = 0x02003B00); an
                    // address inside it that is not a label throws, reported at site 0x02003AFE.
                    if (address - 0x02003AE2u < 0x1Eu)
                    {
                        throw JumpError("FUN_02003AE0", 0x02003AFEu, target);
                    }
                    uint link = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, link, returnAddress);
                    break;
                }
            }

            // The Thumb bit is set from R14 bit 0 on both the plain-return break and the tail-jump
            // break.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 255);
        }
    }
}
