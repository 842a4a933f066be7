/*
 * Runs one ARM7 guest routine against the register context ctx, charging scheduler cycles per
 * block and servicing due events at block starts. It saves R1–R7 and R14 in a 32-byte stack frame
 * whose low halfwords serve as scratch, writes 0 to the halfword at R2, and calls FUN_03802F48. A
 * zero result rewrites bit fields of the word at R0 and exits, while a non-zero one calls
 * FUN_03803008 twice and FUN_03802FF0 thirteen times, merging returned values into that word. A
 * second FUN_03802F48 result then picks the final write, and the epilogue pops the frame and
 * returns through the saved R14.
 */
namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes R0 as the address of a 32-bit word whose bit fields are rewritten, R1 as a
            /// signed value whose magnitude is passed to FUN_03803008, and R2 as the address of a
            /// result halfword. R4, R5 and R6 hold these for the whole body because R0–R3 are
            /// reused for call arguments and results.
            /// </summary>
            public static void FUN_0380314C(LibRecomp.RecompContext ctx)
            {
                // 58732876 is 0x380314C, the guest address of this routine's first block, written
                // in decimal.
                LibRecomp.ARM7.Recomp.NoteEntry(58732876u);
                // Holds the caller's return address with the Thumb bit cleared, captured before
                // R14 is overwritten by the first call. The epilogue compares its popped target
                // against it to detect a normal return.
                uint thumbEntryAddr = ctx.R14 & ~1u;
                // A pending resume re-enters at the label for a listed guest address and skips the
                // prologue. Candidates are tried in order and the first one TakePendingResume
                // accepts is used; with no match, execution starts from the top.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x380315E))
                        goto continue_380315E;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x3803162))
                        goto continue_3803162;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x3803174))
                        goto continue_3803174;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x380317E))
                        goto continue_380317E;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x3803188))
                        goto continue_3803188;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x3803196))
                        goto continue_3803196;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x38031C2))
                        goto continue_38031C2;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x38031DC))
                        goto continue_38031DC;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x38031F6))
                        goto continue_38031F6;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x38031FA))
                        goto continue_38031FA;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x380320A))
                        goto continue_380320A;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x380321C))
                        goto continue_380321C;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x3803220))
                        goto continue_3803220;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x3803236))
                        goto continue_3803236;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x3803252))
                        goto continue_3803252;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x3803256))
                        goto continue_3803256;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x380325E))
                        goto continue_380325E;
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x3803262))
                        goto continue_3803262;
                }
                // The entry block charges its cycle cost up front and, once Cycles reaches
                // NextEvent, lets HandleEvents run before this block changes any guest state.
                NTRModern.ARM7.Scheduler.Cycles += 16L;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x380314C);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x380314C);
                }
                // Pushes R1–R7 and R14 as eight ascending words below SP, so SP+28 holds the
                // return address. The slots of the saved R1 and R2 (SP to SP+7) are later read as
                // scratch halfwords at SP, SP+2 and SP+4.
                uint sp1 = ctx.R13;
                uint sp2 = sp1 - 32u;
                NTRModern.ARM7.Memory.Write32(sp2, ctx.R1);
                NTRModern.ARM7.Memory.Write32(sp2 + 4, ctx.R2);
                NTRModern.ARM7.Memory.Write32(sp2 + 8, ctx.R3);
                NTRModern.ARM7.Memory.Write32(sp2 + 12, ctx.R4);
                NTRModern.ARM7.Memory.Write32(sp2 + 16, ctx.R5);
                NTRModern.ARM7.Memory.Write32(sp2 + 20, ctx.R6);
                NTRModern.ARM7.Memory.Write32(sp2 + 24, ctx.R7);
                NTRModern.ARM7.Memory.Write32(sp2 + 28, ctx.R14);
                // SequentialSaving(sp2, 8) is subtracted from the charge for storing eight
                // consecutive words starting at sp2.
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(sp2, 8);
                ctx.R13 = sp1 - 32u;
                // Copies the arguments into R4–R6 before R0 is zeroed and reused. R6 keeps the
                // result address for the store at continue_3803252.
                ctx.R4 = ctx.R0;
                ctx.R5 = ctx.R1;
                ctx.R6 = ctx.R2;
                ctx.R0 = 0u;
                // Writes 0 to the result halfword first, so every path that bypasses
                // continue_3803252 leaves it at zero.
                NTRModern.ARM7.Memory.Write16(ctx.R6, (ushort)ctx.R0);
                uint cmpL1 = ctx.R5;
                uint cmpR1 = 0u;
                uint sub1 = cmpL1 - cmpR1;
                ctx.N = (int)sub1 < 0;
                ctx.Z = sub1 == 0u;
                ctx.C = cmpL1 >= cmpR1;
                ctx.V = (int)((cmpL1 ^ cmpR1) & (cmpL1 ^ sub1)) < 0;
                // Computes the absolute value of R1 into R5. For a signed non-negative R5 (N
                // equals V) the negation is skipped; otherwise R5 = 0 - R5. For example, R1 =
                // 0xFFFFFFFD (-3) gives N set and V clear, so R5 becomes 3.
                if (ctx.N == ctx.V)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                }
                else
                {
                    NTRModern.ARM7.Scheduler.Cycles += 2L;
                    uint cmpL2 = ctx.R5;
                    uint cmpR2 = 0u;
                    uint sub2 = cmpR2 - cmpL2;
                    ctx.N = (int)sub2 < 0;
                    ctx.Z = sub2 == 0u;
                    ctx.C = cmpR2 >= cmpL2;
                    ctx.V = (int)((cmpR2 ^ cmpL2) & (cmpR2 ^ sub2)) < 0;
                    ctx.R5 = sub2;
                }
                continue_380315E:
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                // R14 gets the return address with bit 0 set to mark Thumb state. The call is
                // bracketed by PushActiveCall and PopActiveCall using the same address without
                // that bit.
                ctx.R14 = 0x3803163;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x3803162);
                Funcs.FUN_03802F48(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                // If an unwind is in progress, this method returns unless TryResumeAt claims
                // 0x3803162; if it does, execution continues at the matching label as after a
                // normal return. The same check follows each call below.
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x3803162))
                    return;
                continue_3803162:
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                // Adding 0 copies FUN_03802F48's result into R7, where it is kept for the compare
                // at continue_380320A, and sets Z. Only Z and V are recomputed here. A non-zero
                // result takes the longer path at continue_3803188.
                uint cmpL3 = ctx.R0;
                uint cmpR3 = 0u;
                uint sum1 = cmpL3 + cmpR3;
                ctx.Z = sum1 == 0u;
                ctx.V = (int)((cmpL3 ^ sum1) & (cmpR3 ^ sum1)) < 0;
                ctx.R7 = sum1;
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                    goto continue_3803188;
                }
                // On a zero result, the word at R4 is loaded and ANDed with masks read from
                // 0x3803268, 0x380326C and 0x3803270. It is then ANDed with a fourth mask at
                // continue_3803174 before being stored at continue_380317E.
                NTRModern.ARM7.Scheduler.Cycles += 22L;
                ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R4);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x3803268);
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x380326C);
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x3803270);
                ctx.R1 = ctx.R1 & ctx.R0;
                continue_3803174:
                NTRModern.ARM7.Scheduler.Cycles += 12L;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x3803174);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x3803174);
                }
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x3803274);
                ctx.R1 = ctx.R1 & ctx.R0;
                // 6 << 24 gives 0x06000000, which is ORed into the masked word. C takes bit 8 of
                // the unshifted 6, which is 0.
                ctx.R0 = 6u;
                uint shl1 = ctx.R0 << 24;
                ctx.C = ((ctx.R0 & 0x100u) != 0);
                ctx.R0 = shl1;
                ctx.R0 = ctx.R0 | ctx.R1;
                continue_380317E:
                NTRModern.ARM7.Scheduler.Cycles += 12L;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x380317E);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x380317E);
                }
                // Stores the merged word back to R4's address and writes halfword 0 to the address
                // read from 0x3803278, then jumps straight to the epilogue.
                NTRModern.ARM7.Memory.Write32(ctx.R4, ctx.R0);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x3803278);
                uint t1 = 0u;
                ctx.N = (int)t1 < 0;
                ctx.Z = t1 == 0u;
                ctx.R1 = t1;
                NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)ctx.R1);
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                goto continue_3803262;
                continue_3803188:
                NTRModern.ARM7.Scheduler.Cycles += 14L;
                // Sets up FUN_03803008 with R0 = SP+4, R1 = the magnitude in R5, R2 = 0 and R3 =
                // SP+2. The halfwords at SP+4 and SP+2 are read later by this routine.
                ctx.R3 = ctx.R13;
                ctx.R0 = ctx.R13 + 4u;
                ctx.R1 = ctx.R5;
                ctx.R2 = 0u;
                uint add2L = ctx.R3;
                uint add2R = 0x00000002u;
                uint add2 = add2L + add2R;
                ctx.N = (int)add2 < 0;
                ctx.Z = add2 == 0u;
                ctx.C = add2 < add2L;
                ctx.V = (int)((add2L ^ add2) & (add2R ^ add2)) < 0;
                ctx.R3 = add2;
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                ctx.R14 = 0x3803197;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x3803196);
                Funcs.FUN_03803008(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x3803196))
                    return;
                continue_3803196:
                NTRModern.ARM7.Scheduler.Cycles += 54L;
                // Moves the low two bits of the returned R0 to bits 25–26. For example, R0 = 2
                // gives 2 << 30 = 0x80000000, then >> 5 = 0x04000000. The word at R4 is masked
                // with the constant at 0x3803274 before this field is ORed in and stored.
                ctx.R0 = ctx.R0 << 30;
                ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R4);
                ctx.R1 = LibRecomp.ARM7.Loads.Word(0x3803274);
                ctx.R0 = ctx.R0 >> 5;
                ctx.R1 = ctx.R1 & ctx.R2;
                ctx.R1 = ctx.R1 | ctx.R0;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x3803274);
                NTRModern.ARM7.Memory.Write32(ctx.R4, ctx.R1);
                // The same constant shifted left 12 masks the just-stored word. The halfword at
                // SP+4, masked with the constant at 0x380327C, is merged in before a second store
                // to R4.
                ctx.R0 = ctx.R0 << 12;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R1 = ctx.R13;
                ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R1 + 4);
                ctx.R1 = LibRecomp.ARM7.Loads.Word(0x380327C);
                ctx.R3 = ctx.R13;
                ctx.R1 = ctx.R1 & ctx.R2;
                ctx.R0 = ctx.R0 | ctx.R1;
                NTRModern.ARM7.Memory.Write32(ctx.R4, ctx.R0);
                // The second FUN_03803008 call passes R0 = SP+4, R1 = R5, R2 = 1 and R3 = SP (set
                // above), so it differs from the first call only in R2 and R3.
                ctx.R0 = ctx.R13 + 4u;
                uint add3L = ctx.R5;
                uint add3R = 0x00000000u;
                uint add3 = add3L + add3R;
                ctx.C = add3 < add3L;
                ctx.V = (int)((add3L ^ add3) & (add3R ^ add3)) < 0;
                ctx.R1 = add3;
                uint t2 = 0x00000001u;
                ctx.N = (int)t2 < 0;
                ctx.Z = t2 == 0u;
                ctx.R2 = t2;
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                ctx.R14 = 0x38031C3;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x38031C2);
                Funcs.FUN_03803008(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x38031C2))
                    return;
                continue_38031C2:
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                // Only Z is tested. A result of exactly 2 sets bit 1 of the two-bit field at bits
                // 25–26 of the word at R4; any other result skips this rewrite.
                uint cmpL4 = ctx.R0;
                uint cmpR4 = 0x00000002u;
                uint sub4 = cmpL4 - cmpR4;
                ctx.Z = sub4 == 0u;
                ctx.V = (int)((cmpL4 ^ cmpR4) & (cmpL4 ^ sub4)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                }
                else
                {
                    NTRModern.ARM7.Scheduler.Cycles += 26L;
                    ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R4);
                    ctx.R0 = LibRecomp.ARM7.Loads.Word(0x3803274);
                    ctx.R0 = ctx.R0 & ctx.R1;
                    // Extracts bits 25–26 with << 5 then >> 30, ORs in 2 and shifts the field back
                    // into place. For example, a field of 1 becomes 3, so bit 26 ends up set
                    // whatever the field held.
                    ctx.R1 = ctx.R1 << 5;
                    ctx.R2 = ctx.R1 >> 30;
                    ctx.R1 = 2u;
                    ctx.R1 = ctx.R1 | ctx.R2;
                    ctx.R1 = ctx.R1 << 30;
                    ctx.R1 = ctx.R1 >> 5;
                    ctx.R0 = ctx.R0 | ctx.R1;
                    NTRModern.ARM7.Memory.Write32(ctx.R4, ctx.R0);
                }
                continue_38031DC:
                NTRModern.ARM7.Scheduler.Cycles += 36L;
                ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R4);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x380326C);
                // R5 is no longer needed as the magnitude and becomes the counter for the
                // FUN_03802FF0 loop below.
                ctx.R5 = 0u;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R1 = ctx.R13;
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R1 + 4);
                // Places the low 12 bits of the halfword at SP+4 into bits 12–23. For example,
                // 0x0ABC << 20 = 0xABC00000, and >> 8 gives 0x00ABC000, which is ORed into the
                // word masked by the constant at 0x380326C.
                ctx.R1 = ctx.R1 << 20;
                uint lsr1 = ctx.R1 >> 8;
                ctx.C = ((ctx.R1 & 0x80u) != 0);
                ctx.R1 = lsr1;
                uint or1 = ctx.R0 | ctx.R1;
                ctx.N = (int)or1 < 0;
                ctx.Z = or1 == 0u;
                ctx.R0 = or1;
                NTRModern.ARM7.Memory.Write32(ctx.R4, ctx.R0);
                // Writes the low half of the constant at 0x3803280 to the address held at
                // 0x3803284. After the loop, the same address gets the constant at 0x3803288.
                ctx.R1 = LibRecomp.ARM7.Loads.Word(0x3803280);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x3803284);
                NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)ctx.R1);
                continue_38031F6:
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                // The loop body starts a block, so each iteration charges cycles and may run
                // HandleEvents before calling FUN_03802FF0.
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x38031F6);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x38031F6);
                }
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                ctx.R14 = 0x38031FB;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x38031FA);
                Funcs.FUN_03802FF0(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x38031FA))
                    return;
                continue_38031FA:
                NTRModern.ARM7.Scheduler.Cycles += 6L;
                // This is a signed counter compare. R5 reaches 1 through 12 after successive calls
                // and the loop repeats while R5 < 12, so FUN_03802FF0 is called 12 times here.
                ctx.R5 = ctx.R5 + 1u;
                uint cmpL5 = ctx.R5;
                uint cmpR5 = 0x0000000cu;
                uint sub5 = cmpL5 - cmpR5;
                ctx.N = (int)sub5 < 0;
                ctx.Z = sub5 == 0u;
                ctx.C = cmpL5 >= cmpR5;
                ctx.V = (int)((cmpL5 ^ cmpR5) & (cmpL5 ^ sub5)) < 0;
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                    goto continue_38031F6;
                }
                NTRModern.ARM7.Scheduler.Cycles += 14L;
                // After the loop, the constant at 0x3803288 is written and a 13th FUN_03802FF0
                // call follows.
                ctx.R1 = LibRecomp.ARM7.Loads.Word(0x3803288);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x3803284);
                NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)ctx.R1);
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                ctx.R14 = 0x380320B;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x380320A);
                Funcs.FUN_03802FF0(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x380320A))
                    return;
                continue_380320A:
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                // R7 still holds the first FUN_03802F48 result. When that result was 2, the word
                // at R4 is masked with the constant at 0x3803274, gets 0x06000000 ORed in, and is
                // stored again.
                uint cmpL6 = ctx.R7;
                uint cmpR6 = 0x00000002u;
                uint sub6 = cmpL6 - cmpR6;
                ctx.N = (int)sub6 < 0;
                ctx.Z = sub6 == 0u;
                ctx.C = cmpL6 >= cmpR6;
                ctx.V = (int)((cmpL6 ^ cmpR6) & (cmpL6 ^ sub6)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                }
                else
                {
                    NTRModern.ARM7.Scheduler.Cycles += 18L;
                    ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R4);
                    ctx.R0 = LibRecomp.ARM7.Loads.Word(0x3803274);
                    ctx.R1 = ctx.R1 & ctx.R0;
                    ctx.R0 = 6u;
                    uint shl2 = ctx.R0 << 24;
                    ctx.C = ((ctx.R0 & 0x100u) != 0);
                    ctx.R0 = shl2;
                    uint or2 = ctx.R0 | ctx.R1;
                    ctx.N = (int)or2 < 0;
                    ctx.Z = or2 == 0u;
                    ctx.R0 = or2;
                    NTRModern.ARM7.Memory.Write32(ctx.R4, ctx.R0);
                }
                continue_380321C:
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                ctx.R14 = 0x3803221;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x3803220);
                Funcs.FUN_03802F48(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x3803220))
                    return;
                continue_3803220:
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                // The new FUN_03802F48 result picks the exit: 0 goes to continue_3803256, 1 to
                // continue_3803236, 2 back to continue_3803174, and anything else to
                // continue_380325E.
                uint cmpL7 = ctx.R0;
                uint cmpR7 = 0x00000000u;
                uint sub7 = cmpL7 - cmpR7;
                ctx.Z = sub7 == 0u;
                ctx.C = cmpL7 >= cmpR7;
                ctx.V = (int)((cmpL7 ^ cmpR7) & (cmpL7 ^ sub7)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                    goto continue_3803256;
                }
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                uint sub9 = ctx.R0 - 1u;
                ctx.Z = sub9 == 0u;
                // Subtracting 1 into a temporary tests for a result of 1 without altering R0. On a
                // match, execution falls through to continue_3803236.
                if (ctx.Z)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                }
                else
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                    uint cmpL10 = ctx.R0;
                    uint cmpR10 = 0x00000002u;
                    uint sub10 = cmpL10 - cmpR10;
                    ctx.N = (int)sub10 < 0;
                    ctx.Z = sub10 == 0u;
                    ctx.C = cmpL10 >= cmpR10;
                    ctx.V = (int)((cmpL10 ^ cmpR10) & (cmpL10 ^ sub10)) < 0;
                    if (!ctx.Z)
                    {
                        NTRModern.ARM7.Scheduler.Cycles += 4L;
                        goto continue_380325E;
                    }
                    // For a result of 2, bit 24 is set in a copy of the word at R4 and control
                    // re-enters continue_3803174, which masks that copy with the constant at
                    // 0x3803274, ORs in 0x06000000 and stores it.
                    NTRModern.ARM7.Scheduler.Cycles += 12L;
                    ctx.R0 = 1u;
                    ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R4);
                    ctx.R0 = ctx.R0 << 24;
                    ctx.R1 = ctx.R1 | ctx.R0;
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                    goto continue_3803174;
                }
                continue_3803236:
                NTRModern.ARM7.Scheduler.Cycles += 34L;
                // For a result of 1, bit 24 of the word at R4 is set and stored, and halfword 1 is
                // written to the address read from 0x3803278. The scratch halfwords at SP+2 and SP
                // are then compared.
                ctx.R0 = 1u;
                ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R4);
                ctx.R0 = ctx.R0 << 24;
                ctx.R0 = ctx.R0 | ctx.R1;
                NTRModern.ARM7.Memory.Write32(ctx.R4, ctx.R0);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x3803278);
                ctx.R1 = 1u;
                NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R13;
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R0);
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 2);
                uint cmpL8 = ctx.R0;
                uint cmpR8 = ctx.R1;
                uint sub8 = cmpL8 - cmpR8;
                ctx.N = (int)sub8 < 0;
                ctx.Z = sub8 == 0u;
                ctx.C = cmpL8 >= cmpR8;
                ctx.V = (int)((cmpL8 ^ cmpR8) & (cmpL8 ^ sub8)) < 0;
                // The unsigned compare keeps the larger halfword in R0. For example, if SP+2 holds
                // 3 and SP holds 5, C is clear, so R0 takes 5 through the add of 0.
                if (ctx.C)
                {
                    NTRModern.ARM7.Scheduler.Cycles += 4L;
                }
                else
                {
                    NTRModern.ARM7.Scheduler.Cycles += 2L;
                    uint cmpL9 = ctx.R1;
                    uint cmpR9 = 0x00000000u;
                    uint add1 = cmpL9 + cmpR9;
                    ctx.N = (int)add1 < 0;
                    ctx.Z = add1 == 0u;
                    ctx.C = add1 < cmpL9;
                    ctx.V = (int)((cmpL9 ^ add1) & (cmpR9 ^ add1)) < 0;
                    ctx.R0 = add1;
                }
                continue_3803252:
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                // Stores the chosen value into the result halfword at R6's address, replacing the
                // 0 written at entry.
                NTRModern.ARM7.Memory.Write16(ctx.R6, (ushort)ctx.R0);
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                goto continue_3803262;
                continue_3803256:
                NTRModern.ARM7.Scheduler.Cycles += 12L;
                // For a result of 0, the word at R4 is masked with the constant at 0x3803270.
                // Control then reuses continue_380317E to store it and write halfword 0 to the
                // address at 0x3803278.
                ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R4);
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x3803270);
                ctx.R0 = ctx.R0 & ctx.R1;
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                goto continue_380317E;
                continue_380325E:
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                NTRModern.ARM7.Scheduler.Cycles += 4L;
                ctx.R14 = 0x3803263;
                LibRecomp.ARM7.Recomp.PushActiveCall(0x3803262);
                // Any result other than 0, 1 or 2 leads to a call to FUN_037F8400 with that result
                // still in R0, after which execution falls into the epilogue.
                Funcs.FUN_037F8400(ctx);
                LibRecomp.ARM7.Recomp.PopActiveCall();
                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x3803262))
                    return;
                uint branchTarget;
                uint bxTarget;
                // The epilogue restores R1–R7 from the frame, then pops the saved R14 into R3 as
                // the branch target. R0 keeps whatever the body left in it.
                continue_3803262:
                do
                {
                    NTRModern.ARM7.Scheduler.Cycles += 10L;
                    uint sp3 = ctx.R13;
                    uint sp4 = sp3;
                    ctx.R1 = NTRModern.ARM7.Memory.Read32(sp4);
                    ctx.R2 = NTRModern.ARM7.Memory.Read32(sp4 + 4);
                    ctx.R3 = NTRModern.ARM7.Memory.Read32(sp4 + 8);
                    ctx.R4 = NTRModern.ARM7.Memory.Read32(sp4 + 12);
                    ctx.R5 = NTRModern.ARM7.Memory.Read32(sp4 + 16);
                    ctx.R6 = NTRModern.ARM7.Memory.Read32(sp4 + 20);
                    ctx.R7 = NTRModern.ARM7.Memory.Read32(sp4 + 24);
                    // SequentialSaving(sp4, 7) is subtracted for the seven consecutive loads; the
                    // eighth word is popped separately into R3.
                    NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(sp4, 7);
                    ctx.R13 = sp3 + 28u;
                    uint sp5 = ctx.R13;
                    uint sp6 = sp5;
                    ctx.R3 = NTRModern.ARM7.Memory.Read32(sp6);
                    ctx.R13 = sp5 + 4u;
                    branchTarget = ctx.R3;
                    // The branch cost depends on the target address and on whether bit 0 selects
                    // Thumb state.
                    NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(branchTarget, (branchTarget & 1u) != 0u);
                    bxTarget = branchTarget & ~1u;
                    // A target equal to the caller's return address is the normal exit.
                    if (bxTarget == thumbEntryAddr)
                        goto return_thumb;
                    // A target at a known label inside this routine resumes there. A target of
                    // 0x3803262 re-runs the epilogue through the loop condition.
                    switch (bxTarget)
                    {
                        case 0x380315E:
                            goto continue_380315E;
                        case 0x3803174:
                            goto continue_3803174;
                        case 0x380317E:
                            goto continue_380317E;
                        case 0x3803188:
                            goto continue_3803188;
                        case 0x38031DC:
                            goto continue_38031DC;
                        case 0x38031F6:
                            goto continue_38031F6;
                        case 0x380321C:
                            goto continue_380321C;
                        case 0x3803236:
                            goto continue_3803236;
                        case 0x3803252:
                            goto continue_3803252;
                        case 0x3803256:
                            goto continue_3803256;
                        case 0x380325E:
                            goto continue_380325E;
                    }
                } while (bxTarget == 0x3803262u);
                // Unmatched targets from 0x380314E up to 0x3803267 (282 bytes, ending where the
                // constants at 0x3803268 begin) lie inside the routine without a label, so
                // JumpError is thrown.
                if (bxTarget - 0x380314Eu < 282u)
                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_0380314C", 0x3803266u, branchTarget);
                // Any other target is run by IndirectJump. TailJump then receives R14 as captured
                // before that jump, together with the entry return address.
                uint savedReturn = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, branchTarget);
                LibRecomp.ARM7.Recomp.TailJump(ctx, savedReturn, thumbEntryAddr);
                // Sets CPSR bit 5 from bit 0 of the return address and keeps the other bits.
                return_thumb:
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((branchTarget & 1u) << 5), 0xff);
            }
        }
    }
}
