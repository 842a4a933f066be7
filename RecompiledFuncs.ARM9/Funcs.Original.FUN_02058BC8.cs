/*
 * Runs a short ARM routine against a RecompContext. It saves R4–R6 and R14 on the emulated stack.
 * It then works on four 32-bit words spaced 8 bytes apart, in a table whose base is read from
 * offset 4 of the object in R0. When R1 is nonzero, each word has bits 8 and 9 cleared and
 * FUN_02058B24 is called with that word's address and 1; when R1 is zero, a loop clears those bits
 * and sets bit 9 in each word without calling it. Cycles build up in the scheduler, and events are
 * handled at block entries.
 */
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using M = NTRModern.ARM9.Memory;
using S = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02058BC8(RecompContext ctx) {
            // Records entry at 0x02058bc8 before any resume check, so a resumed run is noted the
            // same way as a fresh call.
            NoteEntry(33917896U); // 0x02058bc8
            // Keeps the caller's return address with bit 0 cleared; both epilogues compare the
            // popped return address against it to tell a normal return from a jump elsewhere.
            uint r9res = ctx.R14 & 4294967294U;
            // When execution is resuming inside this function, the first TakePendingResume address
            // that matches picks the label to continue from, skipping the prologue and any earlier
            // steps.
            if (HasPendingResume)
            {
                if (TakePendingResume(33917922U))
                {
                    goto L_02058bf4;
                }
                if (TakePendingResume(33917940U))
                {
                    goto L_02058c18;
                }
                if (TakePendingResume(33917958U))
                {
                    goto L_02058c3c;
                }
                if (TakePendingResume(33917976U))
                {
                    goto L_02058c5c;
                }
                if (TakePendingResume(33917978U))
                {
                    goto L_02058d10;
                }
                if (TakePendingResume(33917986U))
                {
                    goto L_02058c64;
                }
            }
            // 02058bc8 stmdb sp! ,{r4 ,r5 ,r6 ,r14 }
            S.Cycles += FetchCycles(33917888U, 4, true); NoteBlock(ctx, 33917896U); if (S.Cycles >= S.NextEvent) HandleEvents(ctx, 33917896U);
            {
                // Pushes R4, R5, R6 and R14 as four words from R13-16 upward, so R4 sits lowest;
                // both epilogues read them back in the same order.
                uint             r13carry1by = ctx.R13;
                uint             r13out1mo = r13carry1by - 16U;
                M.Write32(r13out1mo, ctx.R4);
                M.Write32(r13out1mo + 4U, ctx.R5);
                M.Write32(r13out1mo + 8U, ctx.R6);
                M.Write32(r13out1mo + 12U, ctx.R14);
                // The four stores count as one sequential burst, so SequentialSaving is taken off
                // the cycles already charged.
                S.Cycles -= SequentialSaving(r13out1mo, 4, true);
                ctx.R13 -= 16U;
            }
            // 02058bcc mov r4 ,r0
            ctx.R4 = ctx.R0;
            // 02058bd0 subs r0 ,r1 ,#0
            {
                // Compares R1 with zero only for the flags: Z is set exactly when R1 is 0, C is
                // always set and V is always clear, and the difference is not kept.
                uint rn21k = ctx.R1;
                uint mvl1p = 0U;
                uint r01k = rn21k - mvl1p;
                ctx.Z = r01k == 0U;
                ctx.C = rn21k >= mvl1p;
                ctx.V = (int)((rn21k ^ mvl1p) & (rn21k ^ r01k)) < 0;
            }
            // 02058bd4 beq 02058bf4
            if (ctx.Z)
            {
                // R1 of 0 takes the loop path at L_02058d10, which marks all four words and makes
                // no calls to FUN_02058B24.
                S.Cycles += JumpCycles(33917978U, true);
                goto L_02058d10;
            }
            S.Cycles += FetchCycles(33917888U, 8, true) + FetchCycles(33917920U, 1, true);
            // 02058bd8 ldr r1 ,[r4 ,#4]
            ctx.R1 = Word(ctx.R4 + 4U);
            // Charges the literal read of the mask loaded next. 0xFFFFFCFF clears bits 8 and 9 and
            // keeps all others; R5 holds it for the three later steps.
            S.Cycles += ReadWordCycles(33918008U);
            // 02058bdc ldr r5 ,DAT_02058bf0
            ctx.R5 = 4294966527U;
            // 02058be0 ldr r0 ,[r1 ,#0]
            ctx.R0 = Word(ctx.R1);
            // 02058be4 and r0 ,r0 ,r5
            ctx.R0 = ctx.R0 & ctx.R5;
            // 02058be8 str r0 ,[r1 ,#0]
            M.Write32(ctx.R1, ctx.R0);
            // 02058bec ldr r0 ,[r4 ,#4]
            ctx.R0 = Word(ctx.R4 + 4U);
            // 02058bf0 movs r1 ,#1
            {
                // R1 becomes 1, the second argument to FUN_02058B24, while R0 holds the table
                // base, which is the first word's address.
                uint r1bii = 1U;
                ctx.N = (int)r1bii < 0;
                ctx.Z = r1bii == 0U;
                ctx.R1 = r1bii;
            }
            // Charges the branch into FUN_02058B24 before the call.
            S.Cycles += JumpCycles(33917732U, true);
            // 02058bf4 bl "FUN_02058b24"
            ctx.R14 = 33917923U;
            // The call site stays on the active-call stack for the callee's duration; R14 carries
            // that address plus 1.
            PushActiveCall(33917922U);
            Funcs.FUN_02058B24(ctx);
            PopActiveCall();
            // If an unwind is under way and TryResumeAt does not accept this call site, the
            // function returns at once, leaving R13 and the saved registers as they are.
            if (IsUnwinding && !TryResumeAt(33917922U))
            {
                return;
            }
            // Resume target after the first call. The same clear-then-call pattern repeats for the
            // words at offsets 8, 16 and 24.
            L_02058bf4:
            S.Cycles += FetchCycles(33917920U, 9, true);
            // 02058bf8 ldr r1 ,[r4 ,#4]
            ctx.R1 = Word(ctx.R4 + 4U);
            // 02058bfc ldr r0 ,[r1 ,#8]
            ctx.R0 = Word(ctx.R1 + 8U);
            // 02058c00 and r0 ,r0 ,r5
            ctx.R0 = ctx.R0 & ctx.R5;
            // 02058c04 str r0 ,[r1 ,#8]
            M.Write32(ctx.R1 + 8U, ctx.R0);
            // 02058c08 ldr r0 ,[r4 ,#4]
            ctx.R0 = Word(ctx.R4 + 4U);
            // 02058c0c movs r1 ,#1
            ctx.R1 = 1U;
            // 02058c10 add r0 ,r0 ,#8
            {
                // R0 becomes the table base plus 8, the second word's address, passed to
                // FUN_02058B24 with R1 = 1.
                uint rn21j = ctx.R0;
                uint mvl1o = 8U;
                uint r01j = rn21j + mvl1o;
                ctx.N = (int)r01j < 0;
                ctx.Z = r01j == 0U;
                ctx.C = r01j < rn21j;
                ctx.V = (int)((rn21j ^ r01j) & (mvl1o ^ r01j)) < 0;
                ctx.R0 = r01j;
            }
            S.Cycles += JumpCycles(33917732U, true);
            // 02058c14 bl "FUN_02058b24"
            ctx.R14 = 33917941U;
            PushActiveCall(33917940U);
            Funcs.FUN_02058B24(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33917940U))
            {
                return;
            }
            L_02058c18:
            S.Cycles += FetchCycles(33917920U, 6, true) + FetchCycles(33917952U, 3, true);
            // 02058c1c ldr r1 ,[r4 ,#4]
            ctx.R1 = Word(ctx.R4 + 4U);
            // 02058c20 ldr r0 ,[r1 ,#16 ]
            ctx.R0 = Word(ctx.R1 + 16 );
            // 02058c24 and r0 ,r0 ,r5
            ctx.R0 = ctx.R0 & ctx.R5;
            // 02058c28 str r0 ,[r1 ,#16 ]
            M.Write32(ctx.R1 + 16 , ctx.R0);
            // 02058c2c ldr r0 ,[r4 ,#4]
            ctx.R0 = Word(ctx.R4 + 4U);
            // 02058c30 movs r1 ,#1
            ctx.R1 = 1U;
            // 02058c34 add r0 ,r0 ,#16
            {
                // Base plus 16 addresses the third word.
                uint rn21i = ctx.R0;
                uint mvl1n = 16U;
                uint r01i = rn21i + mvl1n;
                ctx.N = (int)r01i < 0;
                ctx.Z = r01i == 0U;
                ctx.C = r01i < rn21i;
                ctx.V = (int)((rn21i ^ r01i) & (mvl1n ^ r01i)) < 0;
                ctx.R0 = r01i;
            }
            S.Cycles += JumpCycles(33917732U, true);
            // 02058c38 bl "FUN_02058b24"
            ctx.R14 = 33917959U;
            PushActiveCall(33917958U);
            Funcs.FUN_02058B24(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33917958U))
            {
                return;
            }
            L_02058c3c:
            S.Cycles += FetchCycles(33917952U, 9, true);
            ctx.R1 = Word(ctx.R4 + 4U);
            // 02058c40 ldr r0 ,[r1 ,#24 ]
            ctx.R0 = Word(ctx.R1 + 24 );
            // 02058c44 and r0 ,r0 ,r5
            ctx.R0 = ctx.R0 & ctx.R5;
            // 02058c48 str r0 ,[r1 ,#24 ]
            M.Write32(ctx.R1 + 24 , ctx.R0);
            // 02058c4c ldr r0 ,[r4 ,#4]
            ctx.R0 = Word(ctx.R4 + 4U);
            // 02058c50 movs r1 ,#1
            ctx.R1 = 1U;
            // 02058c54 add r0 ,r0 ,#24
            {
                // Base plus 24 addresses the fourth and last word.
                uint rn21h = ctx.R0;
                uint mvl1m = 24U;
                uint r01h = rn21h + mvl1m;
                ctx.N = (int)r01h < 0;
                ctx.Z = r01h == 0U;
                ctx.C = r01h < rn21h;
                ctx.V = (int)((rn21h ^ r01h) & (mvl1m ^ r01h)) < 0;
                ctx.R0 = r01h;
            }
            S.Cycles += JumpCycles(33917732U, true);
            // 02058c58 bl "FUN_02058b24"
            ctx.R14 = 33917977U;
            PushActiveCall(33917976U);
            Funcs.FUN_02058B24(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33917976U))
            {
                return;
            }
            // 02058c5c ldmia sp! ,{r4 ,r5 ,r6 ,r14 }
            L_02058c5c:
            S.Cycles += 1 + FetchCycles(33917952U, 1, true);
            {
                // Restores R4–R6 and reads the saved return address, then drops the 16 bytes from
                // R13.
                uint r13adjem = ctx.R13;
                uint r13in2go = r13adjem;
                ctx.R4 = M.Read32(r13in2go);
                ctx.R5 = M.Read32(r13in2go + 4U);
                ctx.R6 = M.Read32(r13in2go + 8U);
                uint r14outtj = M.Read32(r13in2go + 12U);
                S.Cycles -= SequentialSaving(r13in2go, 4, false);
                ctx.R13 = r13adjem + 16U;
                S.Cycles += JumpCycles(r14outtj, (r14outtj & 1U) != 0U);
                // A popped return address that differs from the one at entry is treated as a jump:
                // the two addresses in the switch continue at labels in this function.
                if ((r14outtj & 4294967294U) != r9res)
                {
                    uint r14aot1 = r14outtj & 4294967294U;
                    switch (r14aot1)
                    {
                        case 33917978U:
                            goto L_02058d10;
                        case 33917986U:
                            goto L_02058c64;
                    }
                    // Any other address in this function's 114-byte range throws. For example,
                    // 33917923 masks to 33917922, and 33917922 − 33917898 = 24 < 114. Addresses
                    // outside the range go to IndirectJump and then TailJump.
                    if ((r14outtj & 4294967294U) - 33917898U < 114U)
                    {
                        throw JumpError("FUN_02058BC8", 33917976U, r14outtj);
                    }
                    uint r14tj8 = ctx.R14;
                    IndirectJump(ctx, r14outtj);
                    TailJump(ctx, r14tj8, r9res);
                }
                // Clears CPSR bit 5 (mask 0xFFFFFFDF) and copies bit 0 of the return address into
                // it, so the Thumb state follows the return address.
                ctx.WriteCPSR(ctx.CPSR & 4294967263 | (r14outtj & 1) << 5, 255);
            }
            // Normal return from the call path; the loop below is reached only through jumps to
            // L_02058d10 or L_02058c64.
            return;
            L_02058d10:
            S.Cycles += FetchCycles(33917952U, 3, true) + FetchCycles(33917984U, 1, true);
            // Zero-flag path: R5 becomes 2 << 8 = 0x200, R3 gets the same 0xFFFFFCFF mask, and R2
            // is the word index starting at 0.
            ctx.R5 = 2U;
            S.Cycles += ReadWordCycles(33918008U);
            ctx.R3 = 4294966527U;
            ctx.R2 = 0U;
            ctx.R5 = ctx.R5 << 8;
            L_02058c64:
            while (true)
            {
                // Each pass charges its fetches and checks the scheduler, so pending events can
                // run between iterations.
                S.Cycles += FetchCycles(33917984U, 9, true); NoteBlock(ctx, 33917986U); if (S.Cycles >= S.NextEvent) HandleEvents(ctx, 33917986U);
                ctx.R1 = Word(ctx.R4 + 4U);
                // R0 = R2 * 8, the byte offset of entry R2, so offsets 0, 8, 16 and 24 are visited
                // in turn.
                ctx.R0 = ctx.R2 << 3;
                ctx.R6 = Word(ctx.R1 + ctx.R0);
                ctx.R2 = ctx.R2 + 1U;
                // Clearing bits 8–9 and then ORing 0x200 leaves bit 9 set and bit 8 clear. For
                // example, 0x00000300 becomes 0x00000200, and all other bits are kept.
                ctx.R6 = ctx.R6 & ctx.R3;
                ctx.R6 = ctx.R6 | ctx.R5;
                M.Write32(ctx.R1 + ctx.R0, ctx.R6);
                uint rn21g = ctx.R2;
                uint mvl1l = 4U;
                uint r01g = rn21g - mvl1l;
                ctx.N = (int)r01g < 0;
                ctx.Z = r01g == 0U;
                ctx.C = rn21g >= mvl1l;
                ctx.V = (int)((rn21g ^ mvl1l) & (rn21g ^ r01g)) < 0;
                // N != V is a signed less-than, so the loop repeats while R2 < 4. After the fourth
                // word R2 is 4, and 4 − 4 = 0 leaves N and V both false, so control falls through
                // to the epilogue.
                if (ctx.N != ctx.V)
                {
                    S.Cycles += JumpCycles(33917986U, true);
                    goto L_02058c64;
                }
                S.Cycles += 1 + FetchCycles(33917984U, 1, true);
                {
                    // Same restore and return-address checks as the first epilogue, but JumpError
                    // reports this epilogue's own address.
                    uint r13adjel = ctx.R13;
                    uint r13in2gn = r13adjel;
                    ctx.R4 = M.Read32(r13in2gn);
                    ctx.R5 = M.Read32(r13in2gn + 4U);
                    ctx.R6 = M.Read32(r13in2gn + 8U);
                    uint r14outtk = M.Read32(r13in2gn + 12U);
                    S.Cycles -= SequentialSaving(r13in2gn, 4, false);
                    ctx.R13 = r13adjel + 16U;
                    S.Cycles += JumpCycles(r14outtk, (r14outtk & 1U) != 0U);
                    if ((r14outtk & 4294967294U) != r9res)
                    {
                        uint r14aot1 = r14outtk & 4294967294U;
                        switch (r14aot1)
                        {
                            case 33917978U:
                                goto L_02058d10;
                            case 33917986U:
                                goto L_02058c64;
                        }
                        if ((r14outtk & 4294967294U) - 33917898U < 114U)
                        {
                            throw JumpError("FUN_02058BC8", 33918004U, r14outtk);
                        }
                        uint r14tj9 = ctx.R14;
                        IndirectJump(ctx, r14outtk);
                        TailJump(ctx, r14tj9, r9res);
                    }
                    ctx.WriteCPSR(ctx.CPSR & 4294967263 | (r14outtk & 1) << 5, 255);
                }
                // Leaves the loop once the epilogue has run, ending the function.
                break;
            }
        }
    }

}
