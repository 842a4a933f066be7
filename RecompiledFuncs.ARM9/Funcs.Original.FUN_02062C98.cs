/*
 * Adds the value held in R0 to a pair of word slots in emulated memory and returns the outcome in
 * R0, charging ARM9 cycle costs to the shared scheduler as it goes. It first reads the word at
 * base+84; if that word is non-zero, the routine returns 0. Otherwise a two-pass loop compares R0
 * with the words at base+80 and base+84, and a match returns 0. With no match, the word at base+80
 * moves to base+84, R0 is stored at base+80, and 1 is returned. Every exit goes through the same
 * link-register dispatch, which either returns, resumes at a label here or hands control on
 * through an indirect jump.
 */
using System;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_02062C98(LibRecomp.RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(33959064u);
                // This is the entry return address with its low mode bit cleared. Every exit
                // compares the current R14 against it to tell a plain return from a jump
                // elsewhere.
                uint lr_63000 = ctx.R14 & 0xFFFFFFFEu;
                // When execution resumes partway through this routine, control jumps straight to
                // the matching label and skips the entry accounting. Each TakePendingResume call
                // is tried in turn with one label's address.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33959076u)) goto _L02062CDC;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33959082u)) goto _L02062CE2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33959094u)) goto _L02062CF6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33959096u)) goto _L02062CF8;
                }
                // Cycle costs accumulate in the shared scheduler counter. Once the counter reaches
                // NextEvent, pending events run before the block's work, so the order of these
                // calls matters for timing.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33959040u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33959064u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33959064u);
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33959116u);
                // 35242232 is the base address and the flag word sits at offset 84. The slot pair
                // used later starts at 35242312, which is base+80.
                ctx.R1 = 35242232u;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 84u);
                uint t1_50 = ctx.R1;
                uint t3_48 = 0u;
                uint r1_81 = (uint)(((int)t1_50 - (int)t3_48) & 0xFFFFFFFFu);
                // Subtracting zero only sets the flags. Z is true exactly when the word at base+84
                // is 0, and only that case goes on to the search.
                ctx.Z = (r1_81 == 0u);
                ctx.C = (t1_50 >= t3_48);
                ctx.V = (((int)(t1_50 ^ t3_48) & (int)(t1_50 ^ r1_81)) < 0);
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33959076u, true);
                    goto _L02062CDC;
                }
                else {
                    // For a non-zero word, R0 is set to 0 as the result and N and Z are updated
                    // from it before returning.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33959072u, 2, true);
                    uint t3_68 = 0u;
                    uint r0_241 = t3_68;
                    ctx.N = ((int)r0_241 < 0);
                    ctx.Z = (r0_241 == 0u);
                    ctx.R0 = r0_241;
                    uint i7 = ctx.R14;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(i7, (i7 & 1u) != 0u);
                    // If R14 still equals the entry address, this is a normal return. A different
                    // address that names a label here resumes at that label. An address elsewhere
                    // in this routine's span throws. Anything else goes through IndirectJump and
                    // then TailJump with the saved R14.
                    if ((i7 & 0xFFFFFFFEu) != lr_63000) {
                        switch (i7 & 0xFFFFFFFEu) {
                            case 33959076u: goto _L02062CDC;
                            case 33959082u: goto _L02062CE2;
                            case 33959094u: goto _L02062CF6;
                            case 33959096u: goto _L02062CF8;
                            default: break;
                        }
                        // The unsigned subtraction is a range test: addresses from 33959066 up to
                        // 33959127 fall inside this routine. For example, 33959070 gives 4, which
                        // is below 62, so it throws JumpError.
                        if ((i7 & 0xFFFFFFFEu) - 33959066u < 62u) {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_02062C98", 33959074u, i7);
                        }
                        uint lr_115 = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, i7);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, lr_115, lr_63000);
                    }
                    // Before returning, bit 5 of CPSR is cleared and then set from bit 0 of R14,
                    // so the processor's Thumb state follows the return address.
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
                _L02062CDC:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33959072u, 3, true);
                // R3 is the loop index and R2 points to the table at base+80. The loop runs while
                // R3 is below 2, so two words are checked.
                ctx.R3 = 0u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33959120u);
                ctx.R2 = 35242312u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33959096u, true);
                goto _L02062CF8;
                _L02062CE2:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33959072u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33959082u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33959082u);
                }
                // The index is scaled by 4 because the entries are words. For example, R3 = 1
                // reads 35242312 + 4, which is the word at base+84.
                ctx.R1 = ctx.R3 << 2;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2 + ctx.R1);
                uint t1_81 = ctx.R1;
                uint t2_74 = ctx.R0;
                uint r1_341 = (uint)(((int)t1_81 - (int)t2_74) & 0xFFFFFFFFu);
                ctx.Z = (r1_341 == 0u);
                ctx.C = (t1_81 >= t2_74);
                ctx.V = (((int)(t1_81 ^ t2_74) & (int)(t1_81 ^ r1_341)) < 0);
                // A mismatch advances the index. A match means the value is already present, so
                // nothing is written and 0 is returned.
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33959094u, true);
                    goto _L02062CF6;
                }
                else {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33959072u, 2, true);
                    uint t3_101 = 0u;
                    uint r0_335 = t3_101;
                    ctx.N = ((int)r0_335 < 0);
                    ctx.Z = (r0_335 == 0u);
                    ctx.R0 = r0_335;
                    uint i7 = ctx.R14;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(i7, (i7 & 1u) != 0u);
                    if ((i7 & 0xFFFFFFFEu) != lr_63000) {
                        switch (i7 & 0xFFFFFFFEu) {
                            case 33959076u: goto _L02062CDC;
                            case 33959082u: goto _L02062CE2;
                            case 33959094u: goto _L02062CF6;
                            case 33959096u: goto _L02062CF8;
                            default: break;
                        }
                        if ((i7 & 0xFFFFFFFEu) - 33959066u < 62u) {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_02062C98", 33959092u, i7);
                        }
                        uint lr_367 = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, i7);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, lr_367, lr_63000);
                    }
                    ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1u) << 5), 255);
                    return;
                }
                _L02062CF6:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33959072u, 1, true);
                // After the increment, control falls through into the bound check that the loop
                // entry also uses.
                ctx.R3 = ctx.R3 + 1u;
                _L02062CF8:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33959072u, 2, true);
                uint t1_120 = ctx.R3;
                uint t2_107 = 2u;
                uint r1_584 = (uint)(((int)t1_120 - (int)t2_107) & 0xFFFFFFFFu);
                ctx.N = ((int)r1_584 < 0);
                ctx.V = (((int)(t1_120 ^ t2_107) & (int)(t1_120 ^ r1_584)) < 0);
                // N != V is the signed less-than test. An R3 of 0 or 1 loops back to the compare,
                // and an R3 of 2 leaves the loop.
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33959082u, true);
                    goto _L02062CE2;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33959072u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33959104u, 6, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33959124u);
                // No match was found. 35242316 is base+84, and subtracting 4 gives base+80, so the
                // word at base+80 is copied into base+84, shifting the older entry to the second
                // slot.
                ctx.R2 = 35242316u;
                uint t2_138 = ctx.R2;
                uint t3_112 = 4u;
                uint r1_692 = (uint)(((int)t2_138 - (int)t3_112) & 0xFFFFFFFFu);
                ctx.C = (t2_138 >= t3_112);
                ctx.V = (((int)(t2_138 ^ t3_112) & (int)(t2_138 ^ r1_692)) < 0);
                ctx.R1 = r1_692;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
                NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33959116u);
                ctx.R1 = 35242232u;
                // R0 still holds the caller's value because the loop only reads it. The value is
                // written into the freed first slot at base+80.
                NTRModern.ARM9.Memory.Write32(ctx.R1 + 80u, ctx.R0);
                // A result of 1 reports that the value was stored.
                uint t3_128 = 1u;
                uint r0_640 = t3_128;
                ctx.N = ((int)r0_640 < 0);
                ctx.Z = (r0_640 == 0u);
                ctx.R0 = r0_640;
                uint i8 = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(i8, (i8 & 1u) != 0u);
                if ((i8 & 0xFFFFFFFEu) != lr_63000) {
                    switch (i8 & 0xFFFFFFFEu) {
                        case 33959076u: goto _L02062CDC;
                        case 33959082u: goto _L02062CE2;
                        case 33959094u: goto _L02062CF6;
                        case 33959096u: goto _L02062CF8;
                        default: break;
                    }
                    if ((i8 & 0xFFFFFFFEu) - 33959066u < 62u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02062C98", 33959114u, i8);
                    }
                    uint lr_646 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, i8);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, lr_646, lr_63000);
                }
                // The final exit restores Thumb state from R14 in the same way as the early exits.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1u) << 5), 255);
            }
        }
    }
}
