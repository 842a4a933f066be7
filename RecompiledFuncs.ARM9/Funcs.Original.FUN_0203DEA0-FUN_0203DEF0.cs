/*
 * Three routines run Thumb code one instruction at a time on the register file in ctx, each step
 * following the instruction named in the comment above it. FUN_0203DEA0 counts how many indices
 * below a word read from memory make FUN_0203DE1C return nonzero. FUN_0203DECC fills a field of a
 * structure using FUN_0202D894 and FUN_0202E0AC. FUN_0203DEF0 searches indices 0 to 35 for the
 * first one FUN_020C9E24 reports as 2. All three share one frame pattern: charge cycles to
 * Scheduler.Cycles, handle due events, push registers and run the blocks. They then return through
 * a POP whose popped address decides whether to leave normally, re-enter a block or jump
 * elsewhere.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Returns in R0 the number of indices i, counting from 0 while i is below (signed) the
            /// word at 0x20E5B8C, for which FUN_0203DE1C(i, R7) leaves R0 nonzero. Example: if that
            /// word is 3 and the calls return 5, 0, 1, R0 ends as 2. A count of 0 or a negative
            /// count makes no calls and returns 0. R3 through R7 and R13 are restored from the
            /// frame before returning.
            /// </summary>
            public static void FUN_0203DEA0(LibRecomp.RecompContext ctx)
            {
                // Records the entry address 0x0203DEA0 (33808032) before any resume handling runs.
                LibRecomp.ARM9.Recomp.NoteEntry(33808032u);
                // Caller's return address with the Thumb bit cleared; the POP at the end compares
                // the popped address against it to recognise an ordinary return.
                uint __ret = ctx.R14 & ~1u;
                /* block 0203DEA0: 00000000 */
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    // On a pending resume the prologue is skipped and control lands straight in
                    // the matching block, so R13 must already point at the frame an earlier run
                    // pushed, because the POP later reads it. The four addresses are the loop
                    // body, the point after the call, the increment and the loop test.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33808046u)) goto __resume_0203DEA0_0203DEAE_counted;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33808054u)) goto __resume_0203DEA0_0203DEB6_counted;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33808060u)) goto __resume_0203DEA0_0203DEBC_counted;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33808062u)) goto __resume_0203DEA0_0203DEBE_counted;
                }
                // Charges fetch time for the 7 instructions of this block (PUSH, LDR, MOV, MOV,
                // LDR, MOV, B); the first argument is the 32-byte-aligned address of the code they
                // lie in.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808032u, 7, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33808032u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33808032u);
                // Adding 4294967272 is subtracting 24 in unsigned wraparound, room for six words,
                // with R3 at the lowest address and R14 at the highest.
                uint __sp = ctx.R13;
                /* PUSH : {r3,r4,r5,r6,r7,r14} */
                NTRModern.ARM9.Memory.Write32(__sp + 4294967272u, ctx.R3);
                NTRModern.ARM9.Memory.Write32(__sp + 4294967276u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(__sp + 4294967280u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(__sp + 4294967284u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(__sp + 4294967288u, ctx.R7);
                NTRModern.ARM9.Memory.Write32(__sp + 4294967292u, ctx.R14);
                // Subtracts what SequentialSaving returns for a six-word access starting at the
                // new stack top; R13 itself is lowered only after all six stores.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp + 4294967272u, 6, true);
                ctx.R13 = __sp + 4294967272u;
                // Charges a word read at 0x0203DEC8 for the literal load below, while the loaded
                // value 0x20E5B8C is set as a constant.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33808072u);
                /* LDR r0,=0x20e5b8c */
                ctx.R0 = 34495372u;
                /* MOV r4,#0 */
                ctx.R4 = 0u;
                /* MOV r5,#0 */
                ctx.R5 = 0u;
                /* LDR r6,[r0] */
                ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                /* MOV r7,r4 */
                ctx.R7 = ctx.R4;
                /* B 203debeh */
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33808062u, true);
                // Enters at the loop test, so a zero or negative count in R6 skips the body
                // entirely; R4 (count of nonzero results), R5 (index) and R7 all start at 0.
                goto __resume_0203DEA0_0203DEBE_counted;
                // Loop body: calls FUN_0203DE1C with R0 = index and R1 = R7, which was set to 0
                // before the loop.
                __resume_0203DEA0_0203DEAE_counted:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808032u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33808046u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33808046u);
                /* block 0203DEAE: 0000000E */
                /* MOV r0,r5 */
                ctx.R0 = ctx.R5;
                /* ADDS r1,r7,#0 */
                { uint __a = ctx.R7; uint __b = 0u; uint __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0; ctx.R1 = __r; }
                /* BL 203de1ch */
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33807900u, true);
                // Return address 0x0203DEB6 with bit 0 set, so the callee returns in Thumb state;
                // PushActiveCall gets the same address without that bit.
                ctx.R14 = 33808055u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33808054u);
                Funcs.FUN_0203DE1C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee left an unwind in progress, execution carries on at the label
                // below only when TryResumeAt accepts this call site. Otherwise the method returns
                // at once, with the frame still pushed and R3 to R7 not restored.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33808054u)) return;
                __resume_0203DEA0_0203DEB6_counted:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808032u, 2, true);
                /* CMP r0,#0 */
                { uint __a = ctx.R0; uint __b = 0u; uint __r = __a - __b; ctx.Z = __r == 0; }
                /* BEQ 203debch */
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33808060u, true);
                    goto __resume_0203DEA0_0203DEBC_counted;
                }
                // Reached only when R0 was nonzero, so R4 ends as the number of nonzero results.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808032u, 1, true);
                /* ADD r4,r4,#1 */
                ctx.R4 = ctx.R4 + 1u;
                // Both the zero and nonzero paths meet here to advance the index in R5.
                __resume_0203DEA0_0203DEBC_counted:;
                /* block 0203DEBC: 0000001C */
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808032u, 1, true);
                /* ADD r5,r5,#1 */
                ctx.R5 = ctx.R5 + 1u;
                __resume_0203DEA0_0203DEBE_counted:;
                /* block 0203DEBE: 0000001E */
                uint __target;
                // The do-while(false) only gives the return sequence a way out through break;
                // nothing loops through the while.
                do
                {
                    // The test block straddles a 32-byte boundary: CMP at 0x0203DEBE lies in the
                    // line starting 0x0203DEA0 and BLT at 0x0203DEC0 in the next, so each line is
                    // charged one fetch.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808032u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33808064u, 1, true);
                    /* CMP r5,r6 */
                    { uint __a = ctx.R5; uint __b = ctx.R6; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0; }
                    /* BLT 203deaeh */
                    if (ctx.N != ctx.V)
                    {
                        // N differing from V is signed less-than, so R5 and R6 compare as signed
                        // ints. With R6 = 0xFFFFFFFF (-1) the body never runs, where an unsigned
                        // compare would run it about four billion times.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33808046u, true);
                        goto __resume_0203DEA0_0203DEAE_counted;
                    }
                    // Loop exit: the count in R4 becomes the return value in R0, then the saved
                    // registers and return address come off the frame.
                    NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33808064u, 2, true);
                    /* block 0203DEC2: 00000022 */
                    /* ADDS r0,r4,#0 */
                    { uint __a = ctx.R4; uint __b = 0u; uint __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0; ctx.R0 = __r; }
                    /* POP {r3,r4,r5,r6,r7,r15} */
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 0 * 4);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 1 * 4);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 2 * 4);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 3 * 4);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 4 * 4);
                    { __target = NTRModern.ARM9.Memory.Read32(ctx.R13 + 5 * 4);
                        // The six words are read back in push order from R13, R3 at the lowest
                        // address and the return address at R13 + 20.
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 6, false);
                        // Releases the 24-byte frame.
                        ctx.R13 += 6 * 4;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                        // Popped address matches the caller's, so leave the loop and go to the
                        // CPSR write below.
                        if ((__target & ~1u) == __ret) break;
                        // A popped address inside this method can only be continued at a labelled
                        // block; the three listed re-enter the loop.
                        switch (__target & ~1u)
                        {
                            case 0x0203DEAE: goto __resume_0203DEA0_0203DEAE_counted;
                            case 0x0203DEBC: goto __resume_0203DEA0_0203DEBC_counted;
                            case 0x0203DEBE: goto __resume_0203DEA0_0203DEBE_counted;
                            default:
                                // Unsigned subtraction makes one compare cover both bounds,
                                // 0x0203DEA2 up to 0x0203DECB. For the entry 0x0203DEA0 the
                                // difference wraps to 0xFFFFFFFE and fails. An address in this
                                // span with no label cannot be resumed, so it throws.
                                if ((__target & ~1u) - 0x0203DEA2u < 42u)
                                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203DEA0", 0x0203DEC4, __target);
                                // Any other address is run through IndirectJump; TailJump then
                                // gets the R14 value from before that jump together with __ret.
                                uint __tail_0 = ctx.R14;
                                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __target);
                                LibRecomp.ARM9.Recomp.TailJump(ctx, __tail_0, __ret);
                                break;
                        }
                    }
                } while (false);
                // Copies bit 0 of the return address into CPSR bit 5 and keeps every other CPSR
                // bit.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__target & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Takes a base address in R0 and calls FUN_0202D894 with R0 = base + 4 and R2 = 0,
            /// while R1 passes through from the caller. It then calls FUN_0202E0AC(base + 4) twice
            /// and stores the first result shifted right by 2 at base + 0xA4. R0 after the second
            /// call is what the caller receives, and R4 is preserved through the two-word frame.
            /// </summary>
            public static void FUN_0203DECC(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(33808076u);
                uint __ret = ctx.R14 & ~1u;
                /* block 0203DECC: 00000000 */
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    // Each of the three resume addresses is a point right after a call; no branch
                    // targets exist in this method.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33808088u)) goto __resume_0203DECC_0203DED8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33808094u)) goto __resume_0203DECC_0203DEDE;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33808108u)) goto __resume_0203DECC_0203DEEC_counted;
                }
                // Six instructions in the entry block: PUSH, MOV, ADDS, MOVS and the two halves of
                // BL.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808064u, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33808076u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33808076u);
                uint __sp = ctx.R13;
                /* PUSH : {r4,r14} */
                NTRModern.ARM9.Memory.Write32(__sp + 4294967288u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(__sp + 4294967292u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp + 4294967288u, 2, true);
                ctx.R13 = __sp + 4294967288u;
                /* block 0203DECE: 00000002 */
                /* MOV r4,r0 */
                ctx.R4 = ctx.R0;
                /* ADDS r0,r4,#4 */
                { uint __a = ctx.R4; uint __b = 4u; uint __r = __a + __b; ctx.C = __r < __a; ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0; ctx.R0 = __r; }
                /* MOVS r2,#0 */
                { uint __n = 0u; ctx.N = (int)__n < 0; ctx.Z = __n == 0; ctx.R2 = __n; }
                /* BL 202d894h */
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33740948u, true);
                // R4 holds the base so each later step can rebuild base + 4 after the call
                // overwrites R0 with its result.
                ctx.R14 = 33808089u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33808088u);
                Funcs.FUN_0202D894(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // Same unwind rule as in FUN_0203DEA0: return now unless TryResumeAt takes this
                // call site.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33808088u)) return;
                __resume_0203DECC_0203DED8:;
                /* block 0203DED8: 0000000C */
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808064u, 3, true);
                /* ADDS r0,r4,#4 */
                { uint __a = ctx.R4; uint __b = 4u; uint __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0; ctx.R0 = __r; }
                /* BL 202e0ach */
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743020u, true);
                ctx.R14 = 33808095u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33808094u);
                Funcs.FUN_0202E0AC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33808094u)) return;
                __resume_0203DECC_0203DEDE:;
                /* block 0203DEDE: 00000012 */
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808064u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33808096u, 6, true);
                /* MOVS r1,r0,lsr #2 */
                ctx.R1 = ctx.R0 >> 2;
                /* MOV r0,r4 */
                ctx.R0 = ctx.R4;
                /* ADD r0,#0xa4 */
                ctx.R0 = ctx.R0 + 164u;
                /* STR r1,[r0] */
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                /* ADDS r0,r4,#4 */
                { uint __a = ctx.R4; uint __b = 4u; uint __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0; ctx.R0 = __r; }
                /* BL 202e0ach */
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743020u, true);
                // The first FUN_0202E0AC result has just been stored as R0 >> 2 at base + 0xA4,
                // for example 0x1000 becomes 0x400; this second call's result is left in R0 for
                // the caller.
                ctx.R14 = 33808109u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33808108u);
                Funcs.FUN_0202E0AC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33808108u)) return;
                // The normal path and a resume after the third call both arrive here to pop R4 and
                // the return address.
                __resume_0203DECC_0203DEEC_counted:;
                /* block 0203DEEC: 00000020 */
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33808096u, 1, true);
                /* POP {r4,r15} */
                ctx.R4 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 0 * 4);
                uint __target;
                { __target = NTRModern.ARM9.Memory.Read32(ctx.R13 + 1 * 4);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 2, false);
                    ctx.R13 += 2 * 4;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                    // There is no switch here because no address in this method can be re-entered
                    // from the POP. A popped address other than __ret throws if it lies in
                    // 0x0203DECE to 0x0203DEED, and is jumped to otherwise.
                    if ((__target & ~1u) != __ret)
                    {
                        if ((__target & ~1u) - 0x0203DECEu < 32u)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203DECC", 0x0203DEEC, __target);
                        uint __tail_0 = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, __target);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __tail_0, __ret);
                    }
                }
                // Bit 5 of CPSR is the ARM Thumb state bit, so the core stays in Thumb only when
                // the popped address had bit 0 set.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__target & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Returns in R0 the first index i from 0 to 35 for which FUN_020C9E24(11, i) returns
            /// 2, or 0xFFFFFFFF if none does. Example: results 0, 1, 2 for i = 0, 1, 2 stop the
            /// search at i = 2 and return 2, and later indices are not tried.
            /// </summary>
            public static void FUN_0203DEF0(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(33808112u);
                uint __ret = ctx.R14 & ~1u;
                /* block 0203DEF0: 00000000 */
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    // Resume addresses are the loop body, the point after the call, the increment,
                    // the loop test and the exit block.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33808124u)) goto __resume_0203DEF0_0203DEFC;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33808132u)) goto __resume_0203DEF0_0203DF04_counted;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33808140u)) goto __resume_0203DEF0_0203DF0C_counted;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33808142u)) goto __resume_0203DEF0_0203DF0E_counted;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33808146u)) goto __resume_0203DEF0_0203DF12_counted;
                }
                // Six instructions in the entry block: PUSH, MOV, MVN, MOV, MOV and B.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808096u, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33808112u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33808112u);
                uint __sp = ctx.R13;
                /* PUSH : {r4,r5,r6,r14} */
                NTRModern.ARM9.Memory.Write32(__sp + 4294967280u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(__sp + 4294967284u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(__sp + 4294967288u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(__sp + 4294967292u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp + 4294967280u, 4, true);
                ctx.R13 = __sp + 4294967280u;
                /* block 0203DEF2: 00000002 */
                /* MOV r4,#0 */
                ctx.R4 = 0u;
                /* MVN r4,r4 */
                ctx.R4 = ~ctx.R4;
                /* MOV r5,#0 */
                ctx.R5 = 0u;
                /* MOV r6,#0xb */
                ctx.R6 = 11u;
                /* B 203df0eh */
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33808142u, true);
                // R4 = ~0 = 0xFFFFFFFF is the not-found result, R5 is the index starting at 0 and
                // R6 the fixed first argument 11. Entry goes to the test, which passes for R5 = 0.
                goto __resume_0203DEF0_0203DF0E_counted;
                __resume_0203DEF0_0203DEFC:;
                // The body straddles the line boundary at 0x0203DF00: MOV and ADDS lie in the line
                // at 0x0203DEE0, the two BL halves in the line at 0x0203DF00.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808096u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33808128u, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33808124u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33808124u);
                /* block 0203DEFC: 0000000C */
                /* MOV r0,r6 */
                ctx.R0 = ctx.R6;
                /* ADDS r1,r5,#0 */
                { uint __a = ctx.R5; uint __b = 0u; uint __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0; ctx.R1 = __r; }
                /* BL 20c9e24h */
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34381348u, true);
                // Return address 0x0203DF04 with the Thumb bit set.
                ctx.R14 = 33808133u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33808132u);
                Funcs.FUN_020C9E24(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33808132u)) return;
                __resume_0203DEF0_0203DF04_counted:;
                /* block 0203DF04: 00000014 */
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808128u, 2, true);
                /* CMP r0,#2 */
                { uint __a = ctx.R0; uint __b = 2u; uint __r = __a - __b; ctx.Z = __r == 0; }
                /* BNE 203df0ch */
                if (!ctx.Z)
                {
                    // Any result other than 2 goes on to the next index; only Z was computed
                    // because BNE reads nothing else.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33808140u, true);
                    goto __resume_0203DEF0_0203DF0C_counted;
                }
                // Match: R4 takes the index and control goes straight to the exit block, so no
                // later index can overwrite it.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808128u, 2, true);
                /* MOV r4,r5 */
                ctx.R4 = ctx.R5;
                /* B 203df12h */
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33808146u, true);
                goto __resume_0203DEF0_0203DF12_counted;
                __resume_0203DEF0_0203DF0C_counted:;
                /* block 0203DF0C: 0000001C */
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808128u, 1, true);
                /* ADD r5,r5,#1 */
                ctx.R5 = ctx.R5 + 1u;
                // Signed less-than via N != V makes R5 = 35 the last index tried; R5 = 36 falls
                // through with R4 still 0xFFFFFFFF.
                __resume_0203DEF0_0203DF0E_counted:;
                /* block 0203DF0E: 0000001E */
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33808128u, 2, true);
                /* CMP r5,#0x24 */
                { uint __a = ctx.R5; uint __b = 36u; uint __r = __a - __b; ctx.N = (int)__r < 0; ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0; }
                /* BLT 203defch */
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33808124u, true);
                    goto __resume_0203DEF0_0203DEFC;
                }
                // Exit block, reached from the match branch, from the end of the loop or from a
                // resume.
                __resume_0203DEF0_0203DF12_counted:;
                uint __target;
                // ADDS r0,r4,#0 copies the result and also sets N, so a not-found 0xFFFFFFFF
                // returns with N set and Z clear.
                do
                {
                    /* block 0203DF12: 00000022 */
                    NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33808128u, 2, true);
                    /* ADDS r0,r4,#0 */
                    { uint __a = ctx.R4; uint __b = 0u; uint __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0; ctx.R0 = __r; }
                    /* POP {r4,r5,r6,r15} */
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 0 * 4);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 1 * 4);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 2 * 4);
                    { __target = NTRModern.ARM9.Memory.Read32(ctx.R13 + 3 * 4);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 4, false);
                        // Releases the 16-byte frame that held R4, R5, R6 and the return address.
                        ctx.R13 += 4 * 4;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
                        if ((__target & ~1u) == __ret) break;
                        // Four labelled blocks can be re-entered from a popped address, the exit
                        // block itself included.
                        switch (__target & ~1u)
                        {
                            case 0x0203DEFC: goto __resume_0203DEF0_0203DEFC;
                            case 0x0203DF0C: goto __resume_0203DEF0_0203DF0C_counted;
                            case 0x0203DF0E: goto __resume_0203DEF0_0203DF0E_counted;
                            case 0x0203DF12: goto __resume_0203DEF0_0203DF12_counted;
                            default:
                                // Covers 0x0203DEF2 to 0x0203DF15; inside that span only the
                                // labelled addresses are accepted.
                                if ((__target & ~1u) - 0x0203DEF2u < 36u)
                                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203DEF0", 0x0203DF14, __target);
                                uint __tail_0 = ctx.R14;
                                LibRecomp.ARM9.Recomp.IndirectJump(ctx, __target);
                                LibRecomp.ARM9.Recomp.TailJump(ctx, __tail_0, __ret);
                                break;
                        }
                    }
                } while (false);
                // The CPSR write also runs after the IndirectJump path, not only on an ordinary
                // return, because the default case breaks out to here.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__target & 1u) << 5), 0xFF);
            }
        }
    }
}
