/*
 * Initialises a guest object passed in R0. It runs as a recompiled guest routine, keeping all its
 * state in guest registers, guest memory and a 200-byte guest stack frame, and it charges
 * Scheduler.Cycles for fetches, word reads and branches as it goes. It makes up to four attempts
 * to load a table entry chosen by arg1 & 127 into a stack buffer, and the attempt that succeeds
 * picks one of two builds. One build loads an item, through a cache table when the index is 1 or
 * 2, and fills object+48 and vector fields; the other fills a block from FUN_02026998 and stores
 * it at object+52. Both builds then adjust the FUN_020C41EC result, walk a linked list and run
 * closing steps that depend on object+48 and the stacked arguments, while every call is bracketed
 * so an unwind can resume at a labelled site or leave the frame.
 */
using NTRModern.ARM9;
using Loads = LibRecomp.ARM9.Loads;
using Mem = NTRModern.ARM9.Memory;
using Timings = LibRecomp.ARM9.CPUTiming;
using Recompiler = LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Builds the object at R0: picks a resource entry from arg1 &amp; 127, makes its
            /// render node and sets position, scale and display flags. Stacked arguments sit at
            /// SP+200, +204 and +208 once the 200-byte frame is in place.
            /// </summary>
            public static void FUN_020C42D0(LibRecomp.RecompContext ctx)
            {
                // Entry is recorded with the same address that the first NoteBlock and
                // HandleEvents calls use below. It happens before the return address is captured
                // and before any resume decision, so it runs on both a fresh entry and a resume.
                Recompiler.NoteEntry(34357968u);
                // Bit 0 is the Thumb bit. It is stripped so the popped return address can be
                // compared with it at the end regardless of state.
                uint savedFunctionLR = ctx.R14 & ~1u;
                // When resuming mid-function after an unwind, control jumps straight to the label
                // that follows the given guest address. The guest registers and stack must already
                // hold the state that point expects.
                if (Recompiler.HasPendingResume)
                {
                    // savedFunctionLR was taken from R14 before this dispatch even on a resume, so
                    // the epilogue's normal-return test compares against whatever R14 held at this
                    // entry. The candidates are tried in ascending address order and the first
                    // TakePendingResume that returns true picks the label, so at most one jump is
                    // taken. Every label up to L67_00 has an entry. Each address is either a call
                    // site, the same value given to PushActiveCall before that call, or a branch
                    // target that begins a block.
                    if (Recompiler.TakePendingResume(34358002u))
                    {
                        // Resuming at L0_01 skips the prologue. R13 must already point at this
                        // routine's frame, and R4 and R6 must hold the index and arg2 as set
                        // before the FUN_0209371C call, because the code after L0_01 reads them
                        // without setting them.
                        goto L0_01;
                    }
                    if (Recompiler.TakePendingResume(34358032u))
                    {
                        goto L1_01;
                    }
                    if (Recompiler.TakePendingResume(34358040u))
                    {
                        goto L2_01;
                    }
                    if (Recompiler.TakePendingResume(34358066u))
                    {
                        goto L3_01;
                    }
                    if (Recompiler.TakePendingResume(34358074u))
                    {
                        goto L4_01;
                    }
                    if (Recompiler.TakePendingResume(34358094u))
                    {
                        goto L5_01;
                    }
                    if (Recompiler.TakePendingResume(34358102u))
                    {
                        goto L6_01;
                    }
                    if (Recompiler.TakePendingResume(34358122u))
                    {
                        goto L7_01;
                    }
                    if (Recompiler.TakePendingResume(34358128u))
                    {
                        goto L8_01;
                    }
                    if (Recompiler.TakePendingResume(34358138u))
                    {
                        goto L9_01;
                    }
                    if (Recompiler.TakePendingResume(34358144u))
                    {
                        goto L10_01;
                    }
                    if (Recompiler.TakePendingResume(34358150u))
                    {
                        goto L11_01;
                    }
                    if (Recompiler.TakePendingResume(34358170u))
                    {
                        goto L12_01;
                    }
                    if (Recompiler.TakePendingResume(34358172u))
                    {
                        // L13_00 is a branch target rather than a call return: 34358172 is the
                        // address charged by JumpCycles when L11 skips FUN_0202F9FC. A resume here
                        // assumes R7 already holds the value to be stored at object+48.
                        goto L13_00;
                    }
                    if (Recompiler.TakePendingResume(34358192u))
                    {
                        // 34358192 is L14_00. It is reached both by falling through from the R4 ==
                        // 1 reuse test and by the backward branch from L24 when a key's slot is
                        // filled. On a resume, R0 and R1 must already hold the first two
                        // FUN_0202FB38 arguments.
                        goto L14_00;
                    }
                    if (Recompiler.TakePendingResume(34358198u))
                    {
                        goto L15_01;
                    }
                    if (Recompiler.TakePendingResume(34358200u))
                    {
                        goto L16_01;
                    }
                    if (Recompiler.TakePendingResume(34358212u))
                    {
                        goto L17_01;
                    }
                    if (Recompiler.TakePendingResume(34358224u))
                    {
                        goto L18_01;
                    }
                    if (Recompiler.TakePendingResume(34358228u))
                    {
                        goto L19_00;
                    }
                    if (Recompiler.TakePendingResume(34358232u))
                    {
                        goto L20_00;
                    }
                    if (Recompiler.TakePendingResume(34358242u))
                    {
                        goto L21_01;
                    }
                    if (Recompiler.TakePendingResume(34358252u))
                    {
                        // L22_00 is the test at the top of the eight-key search, so a resume here
                        // checks R2 against 8 again before any further key is read.
                        goto L22_00;
                    }
                    if (Recompiler.TakePendingResume(34358256u))
                    {
                        goto L23_00;
                    }
                    if (Recompiler.TakePendingResume(34358262u))
                    {
                        goto L24_01;
                    }
                    if (Recompiler.TakePendingResume(34358280u))
                    {
                        goto L25_01;
                    }
                    if (Recompiler.TakePendingResume(34358292u))
                    {
                        goto L26_01;
                    }
                    if (Recompiler.TakePendingResume(34358304u))
                    {
                        goto L27_01;
                    }
                    if (Recompiler.TakePendingResume(34358308u))
                    {
                        goto L28_00;
                    }
                    if (Recompiler.TakePendingResume(34358320u))
                    {
                        goto L29_01;
                    }
                    if (Recompiler.TakePendingResume(34358332u))
                    {
                        goto L30_01;
                    }
                    if (Recompiler.TakePendingResume(34358338u))
                    {
                        goto L31_00;
                    }
                    if (Recompiler.TakePendingResume(34358404u))
                    {
                        goto L32_01;
                    }
                    if (Recompiler.TakePendingResume(34358426u))
                    {
                        goto L33_01;
                    }
                    if (Recompiler.TakePendingResume(34358478u))
                    {
                        goto L34_01;
                    }
                    if (Recompiler.TakePendingResume(34358500u))
                    {
                        goto L35_01;
                    }
                    if (Recompiler.TakePendingResume(34358512u))
                    {
                        goto L36_01;
                    }
                    if (Recompiler.TakePendingResume(34358518u))
                    {
                        goto L37_01;
                    }
                    if (Recompiler.TakePendingResume(34358524u))
                    {
                        goto L38_01;
                    }
                    if (Recompiler.TakePendingResume(34358544u))
                    {
                        goto L39_01;
                    }
                    if (Recompiler.TakePendingResume(34358738u))
                    {
                        goto L40_00;
                    }
                    if (Recompiler.TakePendingResume(34358750u))
                    {
                        goto L41_01;
                    }
                    if (Recompiler.TakePendingResume(34358774u))
                    {
                        goto L42_01;
                    }
                    if (Recompiler.TakePendingResume(34358820u))
                    {
                        goto L43_01;
                    }
                    if (Recompiler.TakePendingResume(34358838u))
                    {
                        goto L44_01;
                    }
                    if (Recompiler.TakePendingResume(34358848u))
                    {
                        goto L45_01;
                    }
                    if (Recompiler.TakePendingResume(34358858u))
                    {
                        goto L46_01;
                    }
                    if (Recompiler.TakePendingResume(34358868u))
                    {
                        goto L47_01;
                    }
                    if (Recompiler.TakePendingResume(34358880u))
                    {
                        goto L48_00;
                    }
                    if (Recompiler.TakePendingResume(34358886u))
                    {
                        goto L49_01;
                    }
                    if (Recompiler.TakePendingResume(34358898u))
                    {
                        goto L50_01;
                    }
                    if (Recompiler.TakePendingResume(34358918u))
                    {
                        goto L51_01;
                    }
                    if (Recompiler.TakePendingResume(34358932u))
                    {
                        goto L52_01;
                    }
                    if (Recompiler.TakePendingResume(34358942u))
                    {
                        goto L53_01;
                    }
                    if (Recompiler.TakePendingResume(34358960u))
                    {
                        goto L54_00;
                    }
                    if (Recompiler.TakePendingResume(34358978u))
                    {
                        goto L55_01;
                    }
                    if (Recompiler.TakePendingResume(34358980u))
                    {
                        goto L56_00;
                    }
                    if (Recompiler.TakePendingResume(34358992u))
                    {
                        goto L57_01;
                    }
                    if (Recompiler.TakePendingResume(34358994u))
                    {
                        goto L58_01;
                    }
                    if (Recompiler.TakePendingResume(34359004u))
                    {
                        goto L59_00;
                    }
                    if (Recompiler.TakePendingResume(34359018u))
                    {
                        goto L60_01;
                    }
                    if (Recompiler.TakePendingResume(34359020u))
                    {
                        goto L61_00;
                    }
                    if (Recompiler.TakePendingResume(34359036u))
                    {
                        goto L62_01;
                    }
                    if (Recompiler.TakePendingResume(34359060u))
                    {
                        goto L63_01;
                    }
                    if (Recompiler.TakePendingResume(34359074u))
                    {
                        goto L64_01;
                    }
                    if (Recompiler.TakePendingResume(34359118u))
                    {
                        goto L65_01;
                    }
                    if (Recompiler.TakePendingResume(34359120u))
                    {
                        goto L66_00;
                    }
                    if (Recompiler.TakePendingResume(34359126u))
                    {
                        // The last candidate is the epilogue at L67_00. When a resume is pending
                        // but none of these addresses matches, execution falls through to the
                        // normal entry path below.
                        goto L67_00;
                    }
                }
                // Fetch cycles for the opening instructions are charged before the block is noted,
                // so a pending event sees the cost of reaching this point.
                Scheduler.Cycles += Timings.FetchCycles(34357952u, 8) + Timings.FetchCycles(34357984u, 9);
                // The same NoteBlock-then-event-check pair reappears at L14, L19, L21 and L54,
                // which are the labels reached by backward branches.
                Recompiler.NoteBlock(ctx, 34357968u);
                // Pending scheduler events run here, before any guest register or memory is
                // changed.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recompiler.HandleEvents(ctx, 34357968u);
                }
                // Pushes R4–R7 and the return address as five ascending words (20 bytes). The
                // epilogue pops them in the same order.
                uint pushBase = ctx.R13 - 20u;
                Mem.Write32(pushBase, ctx.R4);
                Mem.Write32(pushBase + 4u, ctx.R5);
                Mem.Write32(pushBase + 8u, ctx.R6);
                Mem.Write32(pushBase + 12u, ctx.R7);
                // R14 is stored as it stands, with bit 0 included. The epilogue reads this word
                // back as returnAddress and uses its bit 0 to set the CPSR state bit.
                Mem.Write32(pushBase + 16u, ctx.R14);
                // The five-word store is charged as one sequential burst, so the per-access saving
                // is taken back off the cycle count.
                Scheduler.Cycles -= Timings.SequentialSaving(pushBase, 5, true);
                // SP is lowered only after all five writes, so every store is addressed from
                // pushBase and R13 never shows a half-built frame.
                ctx.R13 = pushBase;
                // Reserves 180 bytes of locals. With the 20 pushed bytes, the caller's stacked
                // arguments now start at SP+200.
                ctx.R13 = ctx.R13 - 180u;
                // R5 keeps the object pointer for the whole routine. It is callee-saved, so calls
                // do not disturb it.
                ctx.R5 = ctx.R0;
                // arg1 is kept at SP+12 because it is needed again after several calls: bits 0–6
                // at SP+24 and SP+28, bit 7 at L50.
                Mem.Write32(ctx.R13 + 12u, ctx.R1);
                // R1 becomes object + 100 for the byte clear, and R0 = 0 is the value that both
                // clears write.
                ctx.R1 = ctx.R5;
                ctx.R0 = 0u;
                ctx.R1 = ctx.R1 + 100u;
                // Clears the byte at object+100 and the word at object+96 before anything else, so
                // no call below ever sees stale values there.
                Mem.Write8(ctx.R1, (byte)ctx.R0);
                Mem.Write32(ctx.R5 + 96u, ctx.R0);
                // arg1 is read back from SP+12 instead of R1, because R1 was just reused for the
                // object+100 address.
                ctx.R0 = Loads.Word(ctx.R13 + 12u);
                ctx.R1 = 127u;
                // For a moment R4 holds the whole arg1. The AND with R1 = 127 below reduces it to
                // the index.
                ctx.R4 = ctx.R0;
                {
                    // R6 keeps arg2 across the loading calls. It is the cache key on the R4 == 1
                    // path and the search value on the R4 == 2 path.
                    uint op1_17 = ctx.R2;
                    // Adding zero is a plain copy of arg2 into R6. A sum with zero can neither
                    // carry nor overflow, so C and V always end false, and N and Z are left as
                    // they were.
                    uint op2_17 = 0u;
                    uint res_17 = op1_17 + op2_17;
                    ctx.C = res_17 < op1_17;
                    ctx.V = (int)((op1_17 ^ res_17) & (op2_17 ^ res_17)) < 0;
                    ctx.R6 = res_17;
                }
                // arg3 (R3) is saved at SP+16 for FUN_020C3AC8 and FUN_01FF9A60 further down.
                Mem.Write32(ctx.R13 + 16u, ctx.R3);
                {
                    // R4 = arg1 & 127, so the index is always 0–127. For example, arg1 = 133 gives
                    // R4 = 5, and bit 7 is then tested at L50.
                    uint result_0 = ctx.R4 & ctx.R1;
                    ctx.N = (int)result_0 < 0;
                    ctx.Z = result_0 == 0u;
                    ctx.R4 = result_0;
                }
                // The call's branch cost is charged before R14 is set. The calls below are charged
                // the same way, each through JumpCycles with its own address argument.
                Scheduler.Cycles += Timings.JumpCycles(34158364u);
                // Every call follows this pattern. R14 gets the return address with bit 0 set, and
                // the call site is pushed as active. If the callee starts an unwind that cannot
                // resume at this site, this frame returns at once so the unwind reaches the
                // caller.
                ctx.R14 = 34358003u;
                // PushActiveCall gets the call site, and R14 gets the same address plus one. Here
                // 34358002 is pushed and R14 = 34358003. The call site is also the address that
                // TryResumeAt checks after the call.
                Recompiler.PushActiveCall(34358002u);
                Funcs.FUN_0209371C(ctx);
                Recompiler.PopActiveCall();
                // TryResumeAt is consulted only while an unwind is in progress. On a normal return
                // IsUnwinding is false and control falls into L0_01.
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358002u))
                {
                    return;
                }
            L0_01:
                Scheduler.Cycles += Timings.FetchCycles(34357984u, 7) + Timings.FetchCycles(34358016u, 8);
                // The result of FUN_0209371C is kept at SP+20. It goes to every FUN_0202E420 call,
                // to FUN_020C3AC8, and its word at +8 is the list head walked at L53.
                Mem.Write32(ctx.R13 + 20u, ctx.R0);
                // Constants such as the address below are charged as word reads through
                // ReadWordCycles before they are placed in a register. The same charge comes
                // before each large constant in the routine.
                Scheduler.Cycles += Timings.ReadWordCycles(34358780u);
                // Increments the global word at guest address 35288400 by one before any resource
                // is loaded.
                ctx.R0 = 35288400u;
                Scheduler.Cycles += Timings.ReadWordCycles(34358784u);
                // R2 = the base of the word table at 34655896 that all four load attempts index.
                // R1 is then set to the word at base + offset.
                ctx.R2 = 34655896u;
                ctx.R1 = Loads.Word(ctx.R0);
                // R7 = 0 marks that the first attempt uses the entry at R4 itself. Before L7 tests
                // it, R7 is only ever set to 0 or 4.
                ctx.R7 = 0u;
                ctx.R1 = ctx.R1 + 1u;
                Mem.Write32(ctx.R0, ctx.R1);
                // Byte offset of entry R4 in the word table at 34655896. For R4 = 5 this is 20,
                // stored at SP+24 so each retry can reload it.
                ctx.R0 = ctx.R4 << 2;
                Mem.Write32(ctx.R13 + 24u, ctx.R0);
                // The offset is read back from SP+24 right after being stored. The saved copy is
                // what the third attempt reloads at L4, because R0 to R3 are not preserved across
                // the calls in between.
                ctx.R1 = Loads.Word(ctx.R13 + 24u);
                // R0 = SP+116, the buffer that every load attempt fills and that FUN_020C3AC8
                // later receives through [SP]. This area runs up to SP+179, just below the saved
                // R4.
                ctx.R0 = ctx.R13 + 116u;
                // R1 = table[R4]. For R4 = 5 the word at 34655896 + 20 is read.
                ctx.R1 = Loads.Word(ctx.R2 + ctx.R1);
                {
                    // R2 takes arg2 from R6, since R2 was just used for the table base. The N and
                    // Z set here come from arg2 but are not tested before the call.
                    uint op1_21 = ctx.R6;
                    uint op2_21 = 0u;
                    uint res_21 = op1_21 + op2_21;
                    ctx.N = (int)res_21 < 0;
                    ctx.Z = res_21 == 0u;
                    ctx.C = res_21 < op1_21;
                    ctx.V = (int)((op1_21 ^ res_21) & (op2_21 ^ res_21)) < 0;
                    ctx.R2 = res_21;
                }
                // Every load call to FUN_0200FBC4 charges JumpCycles with 33618884, and every
                // check call to FUN_0202D504 charges it with 33740036.
                Scheduler.Cycles += Timings.JumpCycles(33618884u);
                ctx.R14 = 34358033u;
                Recompiler.PushActiveCall(34358032u);
                // First of up to four load attempts into the buffer at SP+116. The first uses
                // entry R4 with R2 = arg2.
                Funcs.FUN_0200FBC4(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358032u))
                {
                    return;
                }
            L1_01:
                Scheduler.Cycles += Timings.FetchCycles(34358016u, 4);
                // Each check after a load passes the same pair, R0 = SP+116 and R1 = 0, to
                // FUN_0202D504.
                ctx.R0 = ctx.R13 + 116u;
                {
                    uint result_1 = 0u;
                    ctx.N = (int)result_1 < 0;
                    ctx.Z = result_1 == 0u;
                    ctx.R1 = result_1;
                }
                Scheduler.Cycles += Timings.JumpCycles(33740036u);
                ctx.R14 = 34358041u;
                Recompiler.PushActiveCall(34358040u);
                // A nonzero R0 from FUN_0202D504 counts as success and stops the attempts.
                Funcs.FUN_0202D504(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358040u))
                {
                    return;
                }
            L2_01:
                Scheduler.Cycles += Timings.FetchCycles(34358016u, 2);
                {
                    uint result_2 = ctx.R0;
                    // Only Z is computed from R0, so only zero versus nonzero decides the branch.
                    ctx.Z = result_2 == 0u;
                }
                // Success with R7 still 0 sends control through L7 to the L8 path.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += Timings.JumpCycles(34358122u);
                    goto L7_01;
                }
                // On failure of the first attempt, fetch costs for the next instructions are
                // charged and the second attempt, at table entry R4 + 4, is set up.
                Scheduler.Cycles += Timings.FetchCycles(34358016u, 2) + Timings.FetchCycles(34358048u, 9);
                // R0 = R4 + 4 before the shift. The largest index, 127, gives (127 + 4) * 4 = 524,
                // so these reads can reach table word 131.
                ctx.R0 = ctx.R4 + 4u;
                // Offset of the entry four words further on. For R4 = 5 this is (5 + 4) * 4 = 36,
                // kept at SP+28.
                ctx.R0 = ctx.R0 << 2;
                Mem.Write32(ctx.R13 + 28u, ctx.R0);
                Scheduler.Cycles += Timings.ReadWordCycles(34358784u);
                ctx.R2 = 34655896u;
                // Reloads the offset from SP+28 and reads table[R4 + 4]. For R4 = 5 that is the
                // word at 34655896 + 36.
                ctx.R1 = Loads.Word(ctx.R13 + 28u);
                ctx.R0 = ctx.R13 + 116u;
                ctx.R1 = Loads.Word(ctx.R2 + ctx.R1);
                {
                    // R2 = arg2 again, so the second attempt differs from the first only in the
                    // table entry it passes.
                    uint op1_48 = ctx.R6;
                    uint op2_48 = 0u;
                    uint res_48 = op1_48 + op2_48;
                    ctx.C = res_48 < op1_48;
                    ctx.V = (int)((op1_48 ^ res_48) & (op2_48 ^ res_48)) < 0;
                    ctx.R2 = res_48;
                }
                {
                    uint result_3 = 4u;
                    ctx.N = (int)result_3 < 0;
                    ctx.Z = result_3 == 0u;
                    // R7 = 4 marks that the entry at R4 + 4 is being tried. A success here leads
                    // to the L36 path instead of L8.
                    ctx.R7 = result_3;
                }
                Scheduler.Cycles += Timings.JumpCycles(33618884u);
                ctx.R14 = 34358067u;
                // The second attempt's call site is 34358066, so its R14 is 34358067. The same
                // pairing of site and site + 1 holds at every call.
                Recompiler.PushActiveCall(34358066u);
                Funcs.FUN_0200FBC4(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358066u))
                {
                    return;
                }
            L3_01:
                Scheduler.Cycles += Timings.FetchCycles(34358048u, 4);
                // R0 = SP+116 and R1 = 0 again, to check the second attempt.
                ctx.R0 = ctx.R13 + 116u;
                {
                    uint result_4 = 0u;
                    ctx.N = (int)result_4 < 0;
                    ctx.Z = result_4 == 0u;
                    ctx.R1 = result_4;
                }
                Scheduler.Cycles += Timings.JumpCycles(33740036u);
                ctx.R14 = 34358075u;
                Recompiler.PushActiveCall(34358074u);
                Funcs.FUN_0202D504(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358074u))
                {
                    return;
                }
            L4_01:
                Scheduler.Cycles += Timings.FetchCycles(34358048u, 2);
                {
                    // Comparing with zero sets the same Z as the test at L2, so a nonzero R0 again
                    // means success. R7 is 4 here, so success leads on to L36.
                    uint op1_50 = ctx.R0;
                    uint op2_50 = 0u;
                    uint result_5 = op1_50 - op2_50;
                    ctx.Z = result_5 == 0u;
                    ctx.C = op1_50 >= op2_50;
                    ctx.V = (int)((op1_50 ^ op2_50) & (op1_50 ^ result_5)) < 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += Timings.JumpCycles(34358122u);
                    goto L7_01;
                }
                Scheduler.Cycles += Timings.FetchCycles(34358048u, 1) + Timings.FetchCycles(34358080u, 7);
                Scheduler.Cycles += Timings.ReadWordCycles(34358784u);
                ctx.R2 = 34655896u;
                // SP+24 still holds R4 * 4, so the third attempt reads the same table[R4] word as
                // the first.
                ctx.R1 = Loads.Word(ctx.R13 + 24u);
                ctx.R0 = ctx.R13 + 116u;
                ctx.R1 = Loads.Word(ctx.R2 + ctx.R1);
                // The third and fourth attempts repeat the first two with R2 = 1 instead of arg2.
                ctx.R2 = 1u;
                {
                    // R7 returns to 0 because this attempt uses the entry at R4 again.
                    uint result_6 = 0u;
                    ctx.N = (int)result_6 < 0;
                    ctx.Z = result_6 == 0u;
                    ctx.R7 = result_6;
                }
                Scheduler.Cycles += Timings.JumpCycles(33618884u);
                ctx.R14 = 34358095u;
                Recompiler.PushActiveCall(34358094u);
                Funcs.FUN_0200FBC4(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358094u))
                {
                    return;
                }
            L5_01:
                Scheduler.Cycles += Timings.FetchCycles(34358080u, 4);
                ctx.R0 = ctx.R13 + 116u;
                {
                    uint result_7 = 0u;
                    ctx.N = (int)result_7 < 0;
                    ctx.Z = result_7 == 0u;
                    ctx.R1 = result_7;
                }
                Scheduler.Cycles += Timings.JumpCycles(33740036u);
                ctx.R14 = 34358103u;
                Recompiler.PushActiveCall(34358102u);
                Funcs.FUN_0202D504(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358102u))
                {
                    return;
                }
            L6_01:
                Scheduler.Cycles += Timings.FetchCycles(34358080u, 2);
                {
                    uint op1_52 = ctx.R0;
                    uint op2_52 = 0u;
                    uint result_8 = op1_52 - op2_52;
                    ctx.Z = result_8 == 0u;
                    ctx.C = op1_52 >= op2_52;
                    ctx.V = (int)((op1_52 ^ op2_52) & (op1_52 ^ result_8)) < 0;
                }
                // When the third attempt succeeds, R7 is 0 and the L8 path follows. Otherwise the
                // fourth attempt runs, and whatever it returns, R7 stays 4 and the L36 path
                // follows.
                if (!ctx.Z)
                {
                    // On success only the branch cost is charged, and control falls into L7 with
                    // R7 = 0.
                    Scheduler.Cycles += Timings.JumpCycles(34358122u);
                }
                else
                {
                    // After the third attempt fails, the fourth is set up inside this branch. Its
                    // call site, 34358122, is also the address where L7 begins.
                    Scheduler.Cycles += Timings.FetchCycles(34358080u, 3) + Timings.FetchCycles(34358112u, 5);
                    Scheduler.Cycles += Timings.ReadWordCycles(34358784u);
                    ctx.R2 = 34655896u;
                    // SP+28 still holds (R4 + 4) * 4, so the fourth attempt reads the same word as
                    // the second, now with R2 = 1.
                    ctx.R1 = Loads.Word(ctx.R13 + 28u);
                    ctx.R0 = ctx.R13 + 116u;
                    ctx.R1 = Loads.Word(ctx.R2 + ctx.R1);
                    ctx.R2 = 1u;
                    {
                        uint result_9 = 4u;
                        ctx.N = (int)result_9 < 0;
                        ctx.Z = result_9 == 0u;
                        ctx.R7 = result_9;
                    }
                    Scheduler.Cycles += Timings.JumpCycles(33618884u);
                    ctx.R14 = 34358123u;
                    Recompiler.PushActiveCall(34358122u);
                    Funcs.FUN_0200FBC4(ctx);
                    Recompiler.PopActiveCall();
                    if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358122u))
                    {
                        return;
                    }
                }
            // L7 is also the resume target 34358122, the fourth attempt's call site, so a resume
            // there continues as if that call had just returned.
            L7_01:
                Scheduler.Cycles += Timings.FetchCycles(34358112u, 2);
                {
                    // When L7 is reached from the code above, R7 is either 0 or 4, so this compare
                    // only has to separate those two values.
                    uint op1_56 = ctx.R7;
                    uint op2_56 = 0u;
                    uint result_10 = op1_56 - op2_56;
                    ctx.N = (int)result_10 < 0;
                    ctx.Z = result_10 == 0u;
                    ctx.C = op1_56 >= op2_56;
                    ctx.V = (int)((op1_56 ^ op2_56) & (op1_56 ^ result_10)) < 0;
                }
                // R7 is 0 only when an entry at R4 was loaded, which selects L8. R7 is 4 after a
                // try at R4 + 4, which selects L36.
                if (ctx.Z)
                {
                    Scheduler.Cycles += Timings.JumpCycles(34358128u);
                    goto L8_01;
                }
                // R7 = 4 skips the whole L8 block and continues at L36.
                Scheduler.Cycles += Timings.FetchCycles(34358112u, 1);
                Scheduler.Cycles += Timings.JumpCycles(34358512u);
                goto L36_01;
            L8_01:
                Scheduler.Cycles += Timings.FetchCycles(34358112u, 3);
                // A nonzero word at object+48 is passed to FUN_020C4764 before it is overwritten
                // below.
                ctx.R0 = Loads.Word(ctx.R5 + 48u);
                {
                    uint op1_59 = ctx.R0;
                    uint op2_59 = 0u;
                    uint result_11 = op1_59 - op2_59;
                    ctx.N = (int)result_11 < 0;
                    ctx.Z = result_11 == 0u;
                    ctx.C = op1_59 >= op2_59;
                    ctx.V = (int)((op1_59 ^ op2_59) & (op1_59 ^ result_11)) < 0;
                }
                if (ctx.Z)
                {
                    // A zero word at object+48 charges only the branch to L9 and calls nothing.
                    Scheduler.Cycles += Timings.JumpCycles(34358138u);
                }
                else
                {
                    // R0 still holds the nonzero object+48 word when FUN_020C4764 is called.
                    Scheduler.Cycles += Timings.FetchCycles(34358112u, 2);
                    Scheduler.Cycles += Timings.JumpCycles(34359140u);
                    ctx.R14 = 34358139u;
                    Recompiler.PushActiveCall(34358138u);
                    Funcs.FUN_020C4764(ctx);
                    Recompiler.PopActiveCall();
                    if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358138u))
                    {
                        return;
                    }
                }
            L9_01:
                Scheduler.Cycles += Timings.FetchCycles(34358112u, 3);
                Scheduler.Cycles += Timings.ReadWordCycles(34358788u);
                // 4294966876 is -420 as a signed value. The block that FUN_02026E04 returns later
                // receives +420 in its first word.
                ctx.R0 = 4294966876u;
                Scheduler.Cycles += Timings.JumpCycles(33712536u);
                ctx.R14 = 34358145u;
                Recompiler.PushActiveCall(34358144u);
                // R7 receives the FUN_02026998 result. The block returned by FUN_02026E04 then
                // gets 420 (105 << 2) in word 0 and 1 in word 1.
                Funcs.FUN_02026998(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358144u))
                {
                    return;
                }
            L10_01:
                Scheduler.Cycles += Timings.FetchCycles(34358144u, 3);
                {
                    // Adding zero moves the FUN_02026998 result into R7, where it survives the
                    // FUN_02026E04 call.
                    uint op1_68 = ctx.R0;
                    uint op2_68 = 0u;
                    uint res_68 = op1_68 + op2_68;
                    ctx.N = (int)res_68 < 0;
                    ctx.Z = res_68 == 0u;
                    ctx.C = res_68 < op1_68;
                    ctx.V = (int)((op1_68 ^ res_68) & (op2_68 ^ res_68)) < 0;
                    ctx.R7 = res_68;
                }
                Scheduler.Cycles += Timings.JumpCycles(33713668u);
                ctx.R14 = 34358151u;
                Recompiler.PushActiveCall(34358150u);
                // FUN_02026E04 is entered with R0 still equal to the FUN_02026998 result, since
                // only R7 received a copy.
                Funcs.FUN_02026E04(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358150u))
                {
                    return;
                }
            L11_01:
                Scheduler.Cycles += Timings.FetchCycles(34358144u, 7);
                // 105 << 2 = 420. It becomes word 0 of the block whose address FUN_02026E04
                // returned in R0.
                ctx.R1 = 105u;
                ctx.R1 = ctx.R1 << 2;
                Mem.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                // Word 1 of that block is set to 1, completing the two-word setup.
                Mem.Write32(ctx.R0 + 4u, ctx.R1);
                {
                    // R7 is tested only after the block is written, so the block is filled whether
                    // or not FUN_02026998 returned zero.
                    uint result_12 = ctx.R7;
                    ctx.Z = result_12 == 0u;
                }
                // If FUN_02026998 returned zero, FUN_0202F9FC is skipped and object+48 is set to
                // zero.
                if (ctx.Z)
                {
                    Scheduler.Cycles += Timings.JumpCycles(34358172u);
                    goto L13_00;
                }
                Scheduler.Cycles += Timings.FetchCycles(34358144u, 3);
                {
                    // R0 = the FUN_02026998 result, passed on to FUN_0202F9FC.
                    uint op1_73 = ctx.R7;
                    uint op2_73 = 0u;
                    uint res_73 = op1_73 + op2_73;
                    ctx.N = (int)res_73 < 0;
                    ctx.Z = res_73 == 0u;
                    ctx.C = res_73 < op1_73;
                    ctx.V = (int)((op1_73 ^ res_73) & (op2_73 ^ res_73)) < 0;
                    ctx.R0 = res_73;
                }
                Scheduler.Cycles += Timings.JumpCycles(33749500u);
                ctx.R14 = 34358171u;
                Recompiler.PushActiveCall(34358170u);
                Funcs.FUN_0202F9FC(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358170u))
                {
                    return;
                }
            L12_01:
                Scheduler.Cycles += Timings.FetchCycles(34358144u, 1);
                // The FUN_0202F9FC result replaces R7, so object+48 receives that result and not
                // the FUN_02026998 value.
                ctx.R7 = ctx.R0;
            L13_00:
                Scheduler.Cycles += Timings.FetchCycles(34358144u, 2) + Timings.FetchCycles(34358176u, 1);
                // object+48 is written even when zero. L62 later tests it to decide whether the
                // final flag and FUN_02027068 steps run.
                Mem.Write32(ctx.R5 + 48u, ctx.R7);
                {
                    // R4 is still arg1 & 127 here. The value 1 uses a cache keyed by arg2, the
                    // value 2 searches an eight-entry list, and any other value loads without
                    // caching.
                    uint result_46 = ctx.R4 - 1u;
                    ctx.Z = result_46 == 0u;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += Timings.JumpCycles(34358232u);
                    goto L20_00;
                }
                // On the R4 == 1 path the key is arg2, taken from R6, and the cache table pointer
                // is read from 35288372.
                Scheduler.Cycles += Timings.FetchCycles(34358176u, 6);
                Scheduler.Cycles += Timings.ReadWordCycles(34358792u);
                ctx.R0 = 35288372u;
                // R4 is reused as the byte offset of slot arg2 in the table whose address is held
                // at guest word 35288372. For arg2 = 3 the offset is 12.
                ctx.R4 = ctx.R6 << 2;
                // R0 = the table base, loaded through the pointer word. R1 = the content of the
                // slot at base + R4.
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R0 + ctx.R4);
                {
                    uint op1_85 = ctx.R1;
                    uint op2_85 = 0u;
                    uint result_13 = op1_85 - op2_85;
                    ctx.Z = result_13 == 0u;
                    ctx.C = op1_85 >= op2_85;
                    ctx.V = (int)((op1_85 ^ op2_85) & (op1_85 ^ result_13)) < 0;
                }
                // An empty slot (zero) means nothing is cached yet, so the entry is loaded at L16.
                // A nonzero slot is reused directly.
                if (ctx.Z)
                {
                    Scheduler.Cycles += Timings.JumpCycles(34358200u);
                    goto L16_01;
                }
                Scheduler.Cycles += Timings.FetchCycles(34358176u, 1);
                {
                    // R0 = R7, the value just stored at object+48, as the first FUN_0202FB38
                    // argument. R1 keeps the cached slot value as the second.
                    uint op1_87 = ctx.R7;
                    uint op2_87 = 0u;
                    uint res_87 = op1_87 + op2_87;
                    ctx.C = res_87 < op1_87;
                    ctx.V = (int)((op1_87 ^ res_87) & (op2_87 ^ res_87)) < 0;
                    ctx.R0 = res_87;
                }
            // Shared by both cache paths. R0 holds the value at object+48 and R1 holds the cached
            // value; R2 = 0 completes the FUN_0202FB38 arguments.
            L14_00:
                Scheduler.Cycles += Timings.FetchCycles(34358176u, 3);
                Recompiler.NoteBlock(ctx, 34358192u);
                // This label is also reached by a backward branch, so events are checked here.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recompiler.HandleEvents(ctx, 34358192u);
                }
                {
                    uint result_14 = 0u;
                    ctx.N = (int)result_14 < 0;
                    ctx.Z = result_14 == 0u;
                    ctx.R2 = result_14;
                }
                Scheduler.Cycles += Timings.JumpCycles(33749816u);
                ctx.R14 = 34358199u;
                Recompiler.PushActiveCall(34358198u);
                Funcs.FUN_0202FB38(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358198u))
                {
                    return;
                }
            L15_01:
                Scheduler.Cycles += Timings.FetchCycles(34358176u, 1);
                // After FUN_0202FB38 the reuse path goes straight to L31, and nothing is written
                // to the cache table.
                Scheduler.Cycles += Timings.JumpCycles(34358338u);
                goto L31_00;
            L16_01:
                Scheduler.Cycles += Timings.FetchCycles(34358176u, 4) + Timings.FetchCycles(34358208u, 2);
                // R1 = the FUN_0209371C result from SP+20, R0 = the load buffer and R2 = R3 = 0.
                // The branches at L25 and L28 make the same FUN_0202E420 call.
                ctx.R1 = Loads.Word(ctx.R13 + 20u);
                ctx.R0 = ctx.R13 + 116u;
                ctx.R2 = 0u;
                {
                    uint result_15 = 0u;
                    ctx.N = (int)result_15 < 0;
                    ctx.Z = result_15 == 0u;
                    ctx.R3 = result_15;
                }
                Scheduler.Cycles += Timings.JumpCycles(33743904u);
                ctx.R14 = 34358213u;
                Recompiler.PushActiveCall(34358212u);
                Funcs.FUN_0202E420(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358212u))
                {
                    return;
                }
            L17_01:
                Scheduler.Cycles += Timings.FetchCycles(34358208u, 6);
                // R6 now holds the newly loaded value. It survives the next call, so it can be
                // stored into the cache slot afterwards.
                ctx.R6 = ctx.R0;
                // R0 = the object+48 word, the same first argument that the reuse path passes to
                // FUN_0202FB38.
                ctx.R0 = Loads.Word(ctx.R5 + 48u);
                {
                    // R1 = the newly loaded value from R6.
                    uint op1_94 = ctx.R6;
                    uint op2_94 = 0u;
                    uint res_94 = op1_94 + op2_94;
                    ctx.C = res_94 < op1_94;
                    ctx.V = (int)((op1_94 ^ res_94) & (op2_94 ^ res_94)) < 0;
                    ctx.R1 = res_94;
                }
                {
                    uint result_16 = 0u;
                    ctx.N = (int)result_16 < 0;
                    ctx.Z = result_16 == 0u;
                    ctx.R2 = result_16;
                }
                Scheduler.Cycles += Timings.JumpCycles(33749816u);
                ctx.R14 = 34358225u;
                Recompiler.PushActiveCall(34358224u);
                Funcs.FUN_0202FB38(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358224u))
                {
                    return;
                }
            L18_01:
                Scheduler.Cycles += Timings.FetchCycles(34358208u, 2);
                Scheduler.Cycles += Timings.ReadWordCycles(34358792u);
                ctx.R0 = 35288372u;
                // The table pointer is reloaded after the calls because R0 does not survive them.
                ctx.R0 = Loads.Word(ctx.R0);
            // At L19, R0 is the table base and R4 the slot's byte offset on both routes that lead
            // here: slot arg2 on the R4 == 1 path, slot i + 120 on the R4 == 2 path.
            L19_00:
                Scheduler.Cycles += Timings.FetchCycles(34358208u, 2);
                Recompiler.NoteBlock(ctx, 34358228u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recompiler.HandleEvents(ctx, 34358228u);
                }
                // Stores the loaded value in its slot, so a later call with the same key takes the
                // reuse branch at L14.
                Mem.Write32(ctx.R0 + ctx.R4, ctx.R6);
                Scheduler.Cycles += Timings.JumpCycles(34358338u);
                goto L31_00;
            L20_00:
                Scheduler.Cycles += Timings.FetchCycles(34358208u, 2);
                {
                    // R4 is still arg1 & 127 on this path, since only the R4 == 1 path reused R4
                    // as an offset.
                    uint op1_102 = ctx.R4;
                    uint op2_102 = 2u;
                    uint result_17 = op1_102 - op2_102;
                    ctx.Z = result_17 == 0u;
                    ctx.C = op1_102 >= op2_102;
                    ctx.V = (int)((op1_102 ^ op2_102) & (op1_102 ^ result_17)) < 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += Timings.JumpCycles(34358308u);
                    goto L28_00;
                }
                Scheduler.Cycles += Timings.FetchCycles(34358208u, 2) + Timings.FetchCycles(34358240u, 1);
                // Linear search of eight halfwords at 34655664 for arg2 (R6). R2 is the index,
                // starting at 0.
                ctx.R2 = 0u;
                Scheduler.Cycles += Timings.ReadWordCycles(34358796u);
                // R1 = 34655664, the base of the eight halfword keys. It stays in R1 for the whole
                // search.
                ctx.R1 = 34655664u;
                // The loop enters at its test, L22, so R2 is checked against 8 before the first
                // key is read.
                Scheduler.Cycles += Timings.JumpCycles(34358252u);
                goto L22_00;
            L21_01:
                Scheduler.Cycles += Timings.FetchCycles(34358240u, 4);
                Recompiler.NoteBlock(ctx, 34358242u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recompiler.HandleEvents(ctx, 34358242u);
                }
                // The index is doubled because the entries are halfwords. Index 3 reads the
                // halfword at byte 6.
                ctx.R0 = ctx.R2 << 1;
                // R0 = key[i]. A match exits to L23 with R2 still equal to i.
                ctx.R0 = Loads.Halfword(ctx.R1 + ctx.R0);
                {
                    uint op1_105 = ctx.R6;
                    uint op2_105 = ctx.R0;
                    uint result_18 = op1_105 - op2_105;
                    ctx.Z = result_18 == 0u;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += Timings.JumpCycles(34358256u);
                    goto L23_00;
                }
                Scheduler.Cycles += Timings.FetchCycles(34358240u, 1);
                // On a miss the index advances and the test at L22 runs again. After eight misses
                // R2 = 8.
                ctx.R2 = ctx.R2 + 1u;
            L22_00:
                Scheduler.Cycles += Timings.FetchCycles(34358240u, 2);
                {
                    // Only N and V are set, which is all that the signed test below reads.
                    uint op1_108 = ctx.R2;
                    uint op2_108 = 8u;
                    uint result_19 = op1_108 - op2_108;
                    ctx.N = (int)result_19 < 0;
                    ctx.V = (int)((op1_108 ^ op2_108) & (op1_108 ^ result_19)) < 0;
                }
                // N != V is a signed less-than, so the loop runs while R2 < 8.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += Timings.JumpCycles(34358242u);
                    goto L21_01;
                }
            // L23 is reached from a match with R2 between 0 and 7, or after the loop with R2 = 8.
            L23_00:
                Scheduler.Cycles += Timings.FetchCycles(34358240u, 2);
                {
                    uint op1_110 = ctx.R2;
                    uint op2_110 = 8u;
                    uint result_20 = op1_110 - op2_110;
                    ctx.Z = result_20 == 0u;
                    ctx.C = op1_110 >= op2_110;
                    ctx.V = (int)((op1_110 ^ op2_110) & (op1_110 ^ result_20)) < 0;
                }
                // R2 == 8 means arg2 was not found, and the uncached path at L28 is taken.
                if (!ctx.Z)
                {
                    // A match charges the branch to L24 and falls into it.
                    Scheduler.Cycles += Timings.JumpCycles(34358262u);
                }
                else
                {
                    Scheduler.Cycles += Timings.FetchCycles(34358240u, 1);
                    Scheduler.Cycles += Timings.JumpCycles(34358308u);
                    goto L28_00;
                }
            L24_01:
                Scheduler.Cycles += Timings.FetchCycles(34358240u, 5) + Timings.FetchCycles(34358272u, 2);
                Scheduler.Cycles += Timings.ReadWordCycles(34358792u);
                // R7 holds the address of the table pointer so that L27 can reload the pointer
                // after the calls.
                ctx.R7 = 35288372u;
                // A match at index i uses slot i + 120 of the same table. For i = 3 that is slot
                // 123, byte offset 492.
                ctx.R2 = ctx.R2 + 120u;
                // R0 = the table base. R4 becomes the slot's byte offset and keeps it through the
                // calls for the store at L19.
                ctx.R0 = Loads.Word(ctx.R7);
                ctx.R4 = ctx.R2 << 2;
                // R1 = the slot content. Zero means nothing is cached yet for this key.
                ctx.R1 = Loads.Word(ctx.R0 + ctx.R4);
                {
                    uint op1_116 = ctx.R1;
                    uint op2_116 = 0u;
                    uint result_21 = op1_116 - op2_116;
                    ctx.Z = result_21 == 0u;
                    ctx.C = op1_116 >= op2_116;
                    ctx.V = (int)((op1_116 ^ op2_116) & (op1_116 ^ result_21)) < 0;
                }
                if (ctx.Z)
                {
                    // An empty slot falls into L25 to load the entry.
                    Scheduler.Cycles += Timings.JumpCycles(34358280u);
                }
                else
                {
                    Scheduler.Cycles += Timings.FetchCycles(34358272u, 2);
                    // For a filled slot, R0 takes the object+48 word and control joins the reuse
                    // call at L14, with R1 still holding the cached value.
                    ctx.R0 = Loads.Word(ctx.R5 + 48u);
                    Scheduler.Cycles += Timings.JumpCycles(34358192u);
                    goto L14_00;
                }
            L25_01:
                Scheduler.Cycles += Timings.FetchCycles(34358272u, 6);
                ctx.R1 = Loads.Word(ctx.R13 + 20u);
                ctx.R0 = ctx.R13 + 116u;
                ctx.R2 = 0u;
                {
                    uint result_22 = 0u;
                    ctx.N = (int)result_22 < 0;
                    ctx.Z = result_22 == 0u;
                    ctx.R3 = result_22;
                }
                Scheduler.Cycles += Timings.JumpCycles(33743904u);
                ctx.R14 = 34358293u;
                Recompiler.PushActiveCall(34358292u);
                Funcs.FUN_0202E420(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358292u))
                {
                    return;
                }
            L26_01:
                Scheduler.Cycles += Timings.FetchCycles(34358272u, 6);
                // R6 = the new value, kept for the store at L19 after FUN_0202FB38.
                ctx.R6 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R5 + 48u);
                {
                    uint op1_123 = ctx.R6;
                    uint op2_123 = 0u;
                    uint res_123 = op1_123 + op2_123;
                    ctx.C = res_123 < op1_123;
                    ctx.V = (int)((op1_123 ^ res_123) & (op2_123 ^ res_123)) < 0;
                    ctx.R1 = res_123;
                }
                {
                    uint result_23 = 0u;
                    ctx.N = (int)result_23 < 0;
                    ctx.Z = result_23 == 0u;
                    ctx.R2 = result_23;
                }
                Scheduler.Cycles += Timings.JumpCycles(33749816u);
                ctx.R14 = 34358305u;
                Recompiler.PushActiveCall(34358304u);
                Funcs.FUN_0202FB38(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358304u))
                {
                    return;
                }
            L27_01:
                Scheduler.Cycles += Timings.FetchCycles(34358304u, 2);
                // R7 still holds 35288372, so this reloads the table base before the shared store
                // at L19.
                ctx.R0 = Loads.Word(ctx.R7);
                Scheduler.Cycles += Timings.JumpCycles(34358228u);
                goto L19_00;
            L28_00:
                Scheduler.Cycles += Timings.FetchCycles(34358304u, 6);
                // This uncached path makes the same FUN_0202E420 call as the cache paths, but
                // writes no slot afterward.
                ctx.R1 = Loads.Word(ctx.R13 + 20u);
                ctx.R0 = ctx.R13 + 116u;
                ctx.R2 = 0u;
                {
                    uint result_24 = 0u;
                    ctx.N = (int)result_24 < 0;
                    ctx.Z = result_24 == 0u;
                    ctx.R3 = result_24;
                }
                Scheduler.Cycles += Timings.JumpCycles(33743904u);
                ctx.R14 = 34358321u;
                Recompiler.PushActiveCall(34358320u);
                Funcs.FUN_0202E420(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358320u))
                {
                    return;
                }
            L29_01:
                Scheduler.Cycles += Timings.FetchCycles(34358304u, 6);
                // R4 keeps the result across FUN_0202FB38 so it can be passed to FUN_0202F410
                // afterwards.
                ctx.R4 = ctx.R0;
                // R0 = the object+48 word, R1 = the new value and R2 = 0. These are the same
                // FUN_0202FB38 arguments as on the cache paths.
                ctx.R0 = Loads.Word(ctx.R5 + 48u);
                {
                    uint op1_130 = ctx.R4;
                    uint op2_130 = 0u;
                    uint res_130 = op1_130 + op2_130;
                    ctx.C = res_130 < op1_130;
                    ctx.V = (int)((op1_130 ^ res_130) & (op2_130 ^ res_130)) < 0;
                    ctx.R1 = res_130;
                }
                {
                    uint result_25 = 0u;
                    ctx.N = (int)result_25 < 0;
                    ctx.Z = result_25 == 0u;
                    ctx.R2 = result_25;
                }
                Scheduler.Cycles += Timings.JumpCycles(33749816u);
                ctx.R14 = 34358333u;
                Recompiler.PushActiveCall(34358332u);
                Funcs.FUN_0202FB38(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358332u))
                {
                    return;
                }
            L30_01:
                Scheduler.Cycles += Timings.FetchCycles(34358304u, 2) + Timings.FetchCycles(34358336u, 1);
                {
                    // R0 = the FUN_0202E420 result held in R4, passed to FUN_0202F410.
                    uint op1_132 = ctx.R4;
                    uint op2_132 = 0u;
                    uint res_132 = op1_132 + op2_132;
                    ctx.N = (int)res_132 < 0;
                    ctx.Z = res_132 == 0u;
                    ctx.C = res_132 < op1_132;
                    ctx.V = (int)((op1_132 ^ res_132) & (op2_132 ^ res_132)) < 0;
                    ctx.R0 = res_132;
                }
                Scheduler.Cycles += Timings.JumpCycles(33747984u);
                ctx.R14 = 34358339u;
                Recompiler.PushActiveCall(34358338u);
                // FUN_0202F410 runs only on this uncached path; both cache paths skip it.
                Funcs.FUN_0202F410(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358338u))
                {
                    return;
                }
            L31_00:
                Scheduler.Cycles += Timings.FetchCycles(34358336u, 15) + Timings.FetchCycles(34358368u, 16) + Timings.FetchCycles(34358400u, 2);
                // Three routes arrive here: L15 after the reuse call, L19 after a cache store, and
                // the fall-through after FUN_0202F410.
                ctx.R0 = 0u;
                // Both paths meet here. object+52 and +56 are cleared, and +64 and +60 are set to
                // 4096 (1 << 12).
                Mem.Write32(ctx.R5 + 52u, ctx.R0);
                Mem.Write32(ctx.R5 + 56u, ctx.R0);
                ctx.R0 = 1u;
                ctx.R0 = ctx.R0 << 12;
                // R1 = the object+48 word. It is read once and reused for all three halfword reads
                // below.
                ctx.R1 = Loads.Word(ctx.R5 + 48u);
                // This build writes 4096 to +64 and +60, and L47 writes the same value on the
                // other build, so both builds leave these words equal to 4096.
                Mem.Write32(ctx.R5 + 64u, ctx.R0);
                Mem.Write32(ctx.R5 + 60u, ctx.R0);
                ctx.R0 = ctx.R1;
                // The word at (object+48)+160 points to a structure whose signed halfwords at 44,
                // 46 and 48 are widened to words at SP+44, SP+48 and SP+52. For example, halfword
                // 0xFFF0 becomes -16.
                ctx.R0 = ctx.R0 + 160u;
                // R2 = the pointer at (object+48)+160. It is loaded again before each halfword
                // read.
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R0 = 44u;
                ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
                // R4 = SP+44 survives the call below because R4 is callee-saved. The copy that
                // follows depends on this.
                ctx.R4 = ctx.R13 + 44u;
                Mem.Write32(ctx.R13 + 44u, ctx.R0);
                ctx.R0 = ctx.R1;
                ctx.R0 = ctx.R0 + 160u;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R0 = 46u;
                ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
                Mem.Write32(ctx.R13 + 48u, ctx.R0);
                ctx.R0 = ctx.R1;
                ctx.R0 = ctx.R0 + 160u;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R0 = 48u;
                ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
                // R1 advances to (object+48)+160 so the pointer can be loaded once more for the
                // +56 argument.
                ctx.R1 = ctx.R1 + 160u;
                Mem.Write32(ctx.R13 + 52u, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1);
                // R0 = SP+44, the vector just written, as the first FUN_02069B7C argument.
                ctx.R0 = ctx.R4;
                {
                    uint op1_149 = ctx.R1;
                    uint op2_149 = 56u;
                    uint res_149 = op1_149 + op2_149;
                    ctx.N = (int)res_149 < 0;
                    ctx.Z = res_149 == 0u;
                    ctx.C = res_149 < op1_149;
                    ctx.V = (int)((op1_149 ^ res_149) & (op2_149 ^ res_149)) < 0;
                    ctx.R1 = res_149;
                }
                // FUN_02069B7C takes the three-word vector at SP+44 and a pointer 56 bytes into
                // the same structure.
                Scheduler.Cycles += Timings.JumpCycles(33987452u);
                ctx.R14 = 34358405u;
                Recompiler.PushActiveCall(34358404u);
                Funcs.FUN_02069B7C(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358404u))
                {
                    return;
                }
            L32_01:
                Scheduler.Cycles += 1L + Timings.FetchCycles(34358400u, 11);
                ctx.R3 = ctx.R13 + 92u;
                // Copies the 12 bytes at SP+44 to SP+92: two words as a sequential pair, then the
                // third word alone.
                uint loadBase_32 = ctx.R4;
                ctx.R0 = Mem.Read32(loadBase_32);
                ctx.R1 = Mem.Read32(loadBase_32 + 4u);
                // Two adjacent word reads are charged as one sequential burst, like the register
                // push.
                Scheduler.Cycles -= Timings.SequentialSaving(loadBase_32, 2, false);
                // R4 moves on by 8, so the single load below reads SP+52.
                ctx.R4 = loadBase_32 + 8u;
                ctx.R2 = ctx.R3;
                uint storeBase_32 = ctx.R3;
                Mem.Write32(storeBase_32, ctx.R0);
                Mem.Write32(storeBase_32 + 4u, ctx.R1);
                Scheduler.Cycles -= Timings.SequentialSaving(storeBase_32, 2, true);
                ctx.R3 = storeBase_32 + 8u;
                ctx.R0 = Loads.Word(ctx.R4);
                // R1 = SP+92, the start of the copy.
                ctx.R1 = ctx.R2;
                Mem.Write32(ctx.R3, ctx.R0);
                ctx.R0 = ctx.R5;
                {
                    uint op1_164 = ctx.R0;
                    uint op2_164 = 68u;
                    uint res_164 = op1_164 + op2_164;
                    ctx.N = (int)res_164 < 0;
                    ctx.Z = res_164 == 0u;
                    ctx.C = res_164 < op1_164;
                    ctx.V = (int)((op1_164 ^ res_164) & (op2_164 ^ res_164)) < 0;
                    ctx.R0 = res_164;
                }
                // The FUN_02029164 calls pass false as the second JumpCycles argument. The
                // epilogue passes bit 0 of the return address in that position.
                Scheduler.Cycles += Timings.JumpCycles(33722724u, false);
                ctx.R14 = 34358427u;
                Recompiler.PushActiveCall(34358426u);
                // Passes object+68 and the copy at SP+92 to FUN_02029164.
                Funcs.FUN_02029164(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358426u))
                {
                    return;
                }
            L33_01:
                Scheduler.Cycles += Timings.FetchCycles(34358400u, 3) + Timings.FetchCycles(34358432u, 16) + Timings.FetchCycles(34358464u, 7);
                // Same steps for the halfwords at 50, 52 and 54. They go to SP+32..40, are copied
                // to SP+80, and are passed with object+80.
                ctx.R1 = Loads.Word(ctx.R5 + 48u);
                // R4 = SP+32, the destination vector, kept across the call for the copy at L34.
                ctx.R4 = ctx.R13 + 32u;
                ctx.R0 = ctx.R1;
                ctx.R0 = ctx.R0 + 160u;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R0 = 50u;
                // The second vector reads halfwords 50, 52 and 54 of the same structure, just
                // after the 44, 46 and 48 read for the first.
                ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
                Mem.Write32(ctx.R13 + 32u, ctx.R0);
                ctx.R0 = ctx.R1;
                ctx.R0 = ctx.R0 + 160u;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R0 = 52u;
                ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
                Mem.Write32(ctx.R13 + 36u, ctx.R0);
                ctx.R0 = ctx.R1;
                ctx.R0 = ctx.R0 + 160u;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R0 = 54u;
                ctx.R0 = Loads.SignedHalfword(ctx.R2 + ctx.R0);
                ctx.R1 = ctx.R1 + 160u;
                Mem.Write32(ctx.R13 + 40u, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1);
                ctx.R0 = ctx.R4;
                {
                    uint op1_182 = ctx.R1;
                    uint op2_182 = 56u;
                    uint res_182 = op1_182 + op2_182;
                    ctx.N = (int)res_182 < 0;
                    ctx.Z = res_182 == 0u;
                    ctx.C = res_182 < op1_182;
                    ctx.V = (int)((op1_182 ^ res_182) & (op2_182 ^ res_182)) < 0;
                    ctx.R1 = res_182;
                }
                Scheduler.Cycles += Timings.JumpCycles(33987452u);
                ctx.R14 = 34358479u;
                Recompiler.PushActiveCall(34358478u);
                Funcs.FUN_02069B7C(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358478u))
                {
                    return;
                }
            L34_01:
                Scheduler.Cycles += 1L + Timings.FetchCycles(34358464u, 9) + Timings.FetchCycles(34358496u, 2);
                // Copies SP+32..43 to SP+80..91, the same three-word copy as at L32.
                ctx.R3 = ctx.R13 + 80u;
                uint loadBase_34 = ctx.R4;
                ctx.R0 = Mem.Read32(loadBase_34);
                ctx.R1 = Mem.Read32(loadBase_34 + 4u);
                Scheduler.Cycles -= Timings.SequentialSaving(loadBase_34, 2, false);
                ctx.R4 = loadBase_34 + 8u;
                ctx.R2 = ctx.R3;
                uint storeBase_34 = ctx.R3;
                Mem.Write32(storeBase_34, ctx.R0);
                Mem.Write32(storeBase_34 + 4u, ctx.R1);
                Scheduler.Cycles -= Timings.SequentialSaving(storeBase_34, 2, true);
                ctx.R3 = storeBase_34 + 8u;
                ctx.R0 = Loads.Word(ctx.R4);
                ctx.R1 = ctx.R2;
                Mem.Write32(ctx.R3, ctx.R0);
                // R0 = object+80 and R1 = SP+80 for FUN_02029164.
                ctx.R0 = ctx.R5;
                {
                    uint op1_197 = ctx.R0;
                    uint op2_197 = 80u;
                    uint res_197 = op1_197 + op2_197;
                    ctx.N = (int)res_197 < 0;
                    ctx.Z = res_197 == 0u;
                    ctx.C = res_197 < op1_197;
                    ctx.V = (int)((op1_197 ^ res_197) & (op2_197 ^ res_197)) < 0;
                    ctx.R0 = res_197;
                }
                Scheduler.Cycles += Timings.JumpCycles(33722724u, false);
                ctx.R14 = 34358501u;
                Recompiler.PushActiveCall(34358500u);
                Funcs.FUN_02029164(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358500u))
                {
                    return;
                }
            L35_01:
                Scheduler.Cycles += Timings.FetchCycles(34358496u, 6);
                // object+72 becomes -(object+72 + object+84). For 100 and 20 the stored word is
                // -120, which is 4294967176 as unsigned.
                ctx.R1 = Loads.Word(ctx.R5 + 72u);
                // object+72 lies 4 bytes into the area at object+68, and object+84 lies 4 bytes
                // into the area at object+80. Both areas were just passed to FUN_02029164.
                ctx.R0 = Loads.Word(ctx.R5 + 84u);
                // The sum wraps modulo 2^32 before it is negated.
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R0 = 0u - ctx.R0;
                Mem.Write32(ctx.R5 + 72u, ctx.R0);
                // The L8 path ends here and skips the L36 node setup.
                Scheduler.Cycles += Timings.JumpCycles(34358880u);
                goto L48_00;
            L36_01:
                Scheduler.Cycles += Timings.FetchCycles(34358496u, 3);
                Scheduler.Cycles += Timings.ReadWordCycles(34358800u);
                // 4294967024 is -272 as a signed value. The FUN_02026E04 block later receives
                // +272.
                ctx.R0 = 4294967024u;
                Scheduler.Cycles += Timings.JumpCycles(33712536u);
                ctx.R14 = 34358519u;
                Recompiler.PushActiveCall(34358518u);
                Funcs.FUN_02026998(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358518u))
                {
                    return;
                }
            L37_01:
                Scheduler.Cycles += Timings.FetchCycles(34358496u, 3);
                {
                    // R4 = the FUN_02026998 result, kept across FUN_02026E04 and FUN_0202B040.
                    uint op1_204 = ctx.R0;
                    uint op2_204 = 0u;
                    uint res_204 = op1_204 + op2_204;
                    ctx.N = (int)res_204 < 0;
                    ctx.Z = res_204 == 0u;
                    ctx.C = res_204 < op1_204;
                    ctx.V = (int)((op1_204 ^ res_204) & (op2_204 ^ res_204)) < 0;
                    ctx.R4 = res_204;
                }
                Scheduler.Cycles += Timings.JumpCycles(33713668u);
                ctx.R14 = 34358525u;
                Recompiler.PushActiveCall(34358524u);
                // As at L10, FUN_02026E04 is entered with R0 still equal to the FUN_02026998
                // result.
                Funcs.FUN_02026E04(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358524u))
                {
                    return;
                }
            L38_01:
                Scheduler.Cycles += Timings.FetchCycles(34358496u, 2) + Timings.FetchCycles(34358528u, 5);
                // The FUN_02026E04 block gets 272 (17 << 4) and 1. R6 = 1 is kept so that 1 << 12
                // can be formed at +104.
                ctx.R1 = 17u;
                ctx.R1 = ctx.R1 << 4;
                ctx.R6 = 1u;
                Mem.Write32(ctx.R0, ctx.R1);
                Mem.Write32(ctx.R0 + 4u, ctx.R6);
                {
                    uint result_26 = ctx.R4;
                    ctx.Z = result_26 == 0u;
                }
                // If FUN_02026998 returned zero, all field setup is skipped and object+52 receives
                // zero.
                if (ctx.Z)
                {
                    Scheduler.Cycles += Timings.JumpCycles(34358738u);
                    goto L40_00;
                }
                Scheduler.Cycles += Timings.FetchCycles(34358528u, 3);
                {
                    // R0 = the node, passed to FUN_0202B040.
                    uint op1_209 = ctx.R4;
                    uint op2_209 = 0u;
                    uint res_209 = op1_209 + op2_209;
                    ctx.N = (int)res_209 < 0;
                    ctx.Z = res_209 == 0u;
                    ctx.C = res_209 < op1_209;
                    ctx.V = (int)((op1_209 ^ res_209) & (op2_209 ^ res_209)) < 0;
                    ctx.R0 = res_209;
                }
                Scheduler.Cycles += Timings.JumpCycles(33730624u);
                ctx.R14 = 34358545u;
                Recompiler.PushActiveCall(34358544u);
                Funcs.FUN_0202B040(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358544u))
                {
                    return;
                }
            L39_01:
                Scheduler.Cycles += Timings.FetchCycles(34358528u, 8) + Timings.FetchCycles(34358560u, 16) + Timings.FetchCycles(34358592u, 16) + Timings.FetchCycles(34358624u, 16) + Timings.FetchCycles(34358656u, 16) + Timings.FetchCycles(34358688u, 16) + Timings.FetchCycles(34358720u, 9);
                Scheduler.Cycles += Timings.ReadWordCycles(34358804u);
                ctx.R0 = 34587880u;
                // R1 = the node. It is advanced to node+92 a few steps on, so its +4 halfword
                // offset addresses node+96.
                ctx.R1 = ctx.R4;
                // Word 0 is written here and then overwritten at the end of this block, after
                // FUN_0202B040 has run and the fields are set.
                Mem.Write32(ctx.R4, ctx.R0);
                Scheduler.Cycles += Timings.ReadWordCycles(34358808u);
                // R0 = 34581984, which is stored at node+92.
                ctx.R0 = 34581984u;
                // R2 = 0 is the zero written into many node fields below.
                ctx.R2 = 0u;
                // node+92 = 34581984, and node+108 and node+116 are cleared.
                Mem.Write32(ctx.R4 + 92u, ctx.R0);
                Mem.Write32(ctx.R4 + 108u, ctx.R2);
                Mem.Write32(ctx.R4 + 116u, ctx.R2);
                ctx.R1 = ctx.R1 + 92u;
                // R3 = the halfword at node+96, read through R1 + 4.
                ctx.R3 = Loads.Halfword(ctx.R1 + 4u);
                ctx.R0 = 8u;
                // R7 = 3 serves both as the bit 0–1 mask below and as the value stored at
                // node+144.
                ctx.R7 = 3u;
                // Clears bit 3 of the halfword at node+96. The next steps copy bit 3 into bit 2
                // and then bit 2 into bit 0, but each copy reads a bit that has just been cleared.
                // So bits 0–3 always end as zero; for example 0x000F becomes 0x0000.
                ctx.R3 = ctx.R3 & ~ctx.R0;
                Mem.Write16(ctx.R1 + 4u, (ushort)ctx.R3);
                ctx.R0 = Loads.Halfword(ctx.R1 + 4u);
                ctx.R3 = 4u;
                ctx.R0 = ctx.R0 & ~ctx.R3;
                ctx.R3 = ctx.R4;
                ctx.R3 = ctx.R3 + 96u;
                ctx.R3 = Loads.Halfword(ctx.R3);
                // (h << 28) >> 31 isolates bit 3, and << 31 >> 29 moves it to bit 2 (value 4).
                ctx.R3 = ctx.R3 << 28;
                ctx.R3 = ctx.R3 >> 31;
                ctx.R3 = ctx.R3 << 31;
                ctx.R3 = ctx.R3 >> 29;
                ctx.R0 = ctx.R0 | ctx.R3;
                Mem.Write16(ctx.R1 + 4u, (ushort)ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R1 + 4u);
                ctx.R3 = 3u;
                ctx.R0 = ctx.R0 & ~ctx.R3;
                ctx.R3 = ctx.R4;
                ctx.R3 = ctx.R3 + 96u;
                ctx.R3 = Loads.Halfword(ctx.R3);
                // (h << 29) >> 31 isolates bit 2 as 0 or 1. The mask with 3 keeps it in bit 0.
                ctx.R3 = ctx.R3 << 29;
                ctx.R3 = ctx.R3 >> 31;
                ctx.R3 = ctx.R3 & ctx.R7;
                ctx.R0 = ctx.R0 | ctx.R3;
                Mem.Write16(ctx.R1 + 4u, (ushort)ctx.R0);
                // node+100 is cleared. Next come node+104 = 4096, node+112 = 0, the halfword at
                // node+98 = 0, node+124 = 0 and node+144 = 3.
                Mem.Write32(ctx.R4 + 100u, ctx.R2);
                ctx.R0 = ctx.R6 << 12;
                // node+104 = 4096, from R6 = 1 shifted left 12.
                Mem.Write32(ctx.R4 + 104u, ctx.R0);
                ctx.R0 = ctx.R4;
                Mem.Write32(ctx.R4 + 112u, ctx.R2);
                ctx.R0 = ctx.R0 + 98u;
                Mem.Write16(ctx.R0, (ushort)ctx.R2);
                ctx.R0 = ctx.R4;
                Mem.Write32(ctx.R4 + 124u, ctx.R2);
                ctx.R0 = ctx.R0 + 144u;
                Mem.Write32(ctx.R0, ctx.R7);
                Scheduler.Cycles += Timings.ReadWordCycles(34358812u);
                // R1 = 34655564, the same base later read at L43 and L63.
                ctx.R1 = 34655564u;
                ctx.R0 = ctx.R4;
                // node+132 and node+136 copy the words at offsets 64 and 76 from guest address
                // 34655564.
                ctx.R3 = Loads.Word(ctx.R1 + 64u);
                ctx.R0 = ctx.R0 + 132u;
                Mem.Write32(ctx.R0, ctx.R3);
                ctx.R0 = ctx.R4;
                ctx.R1 = Loads.Word(ctx.R1 + 76u);
                ctx.R0 = ctx.R0 + 136u;
                Mem.Write32(ctx.R0, ctx.R1);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 140u;
                // node+140 is cleared.
                Mem.Write32(ctx.R0, ctx.R2);
                ctx.R0 = ctx.R4;
                // The halfword at node+84 becomes 31 and the one at node+86 becomes 0.
                ctx.R1 = 31u;
                ctx.R0 = ctx.R0 + 84u;
                Mem.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 86u;
                Mem.Write16(ctx.R0, (ushort)ctx.R2);
                Scheduler.Cycles += Timings.ReadWordCycles(34358800u);
                ctx.R0 = 4294967024u;
                // Shifting 4294967024 right by 17 gives 32767. That value is stored as the
                // halfword at node+88.
                ctx.R1 = ctx.R0 >> 17;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 88u;
                Mem.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 90u;
                Mem.Write16(ctx.R0, (ushort)ctx.R2);
                // node+64, +60, +56 and +80 are all cleared from R2.
                Mem.Write32(ctx.R4 + 64u, ctx.R2);
                Mem.Write32(ctx.R4 + 60u, ctx.R2);
                Mem.Write32(ctx.R4 + 56u, ctx.R2);
                ctx.R0 = ctx.R4;
                Mem.Write32(ctx.R4 + 80u, ctx.R2);
                ctx.R0 = ctx.R0 + 148u;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = 1u;
                // In the word at node+148, bit 0 is cleared first and then bit 1 is set. Every
                // other bit is left as it was.
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 148u;
                Mem.Write32(ctx.R0, ctx.R1);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 148u;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = 2u;
                ctx.R1 = ctx.R1 | ctx.R0;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 148u;
                Mem.Write32(ctx.R0, ctx.R1);
                Scheduler.Cycles += Timings.ReadWordCycles(34358816u);
                ctx.R0 = 34656008u;
                // 34656008 replaces the 34587880 written to word 0 at the start of this block.
                Mem.Write32(ctx.R4, ctx.R0);
            // L40 is reached after the node setup or straight from L38 with R4 = 0.
            L40_00:
                Scheduler.Cycles += Timings.FetchCycles(34358720u, 5);
                // The second stacked argument at SP+204 chooses the flag passed to FUN_020C3AC8: 1
                // when it is zero, 0 otherwise.
                ctx.R0 = Loads.Word(ctx.R13 + 204u);
                ctx.R1 = 1u;
                // object+52 takes the node even when it is zero. L43 and the calls after it read
                // it back.
                Mem.Write32(ctx.R5 + 52u, ctx.R4);
                {
                    uint op1_233 = ctx.R0;
                    uint op2_233 = 0u;
                    uint result_27 = op1_233 - op2_233;
                    ctx.Z = result_27 == 0u;
                    ctx.C = op1_233 >= op2_233;
                    ctx.V = (int)((op1_233 ^ op2_233) & (op1_233 ^ result_27)) < 0;
                }
                // A zero argument keeps R1 = 1 and only charges the branch to L41.
                if (ctx.Z)
                {
                    Scheduler.Cycles += Timings.JumpCycles(34358750u);
                }
                else
                {
                    Scheduler.Cycles += Timings.FetchCycles(34358720u, 1);
                    ctx.R1 = 0u;
                }
            L41_01:
                Scheduler.Cycles += Timings.FetchCycles(34358720u, 1) + Timings.FetchCycles(34358752u, 11);
                ctx.R0 = ctx.R13 + 116u;
                // Stacked arguments for FUN_020C3AC8 are [SP] = buffer SP+116, [SP+4] = the flag,
                // and [SP+8] = the third stacked argument. In registers, R1 is arg3 and R3 is the
                // SP+20 value.
                Mem.Write32(ctx.R13, ctx.R0);
                Mem.Write32(ctx.R13 + 4u, ctx.R1);
                // SP+208 is this routine's third stacked argument, copied into the outgoing slot
                // [SP+8].
                ctx.R0 = Loads.Word(ctx.R13 + 208u);
                ctx.R1 = Loads.Word(ctx.R13 + 16u);
                Mem.Write32(ctx.R13 + 8u, ctx.R0);
                // R0 = object+52, the node just stored. Together with R2 = 1 below, this completes
                // the FUN_020C3AC8 register arguments.
                ctx.R0 = Loads.Word(ctx.R5 + 52u);
                ctx.R3 = Loads.Word(ctx.R13 + 20u);
                ctx.R2 = 1u;
                {
                    uint result_28 = 1u;
                    ctx.N = (int)result_28 < 0;
                    ctx.Z = result_28 == 0u;
                    // R4 = 1 survives the calls and later gives the 4096 stored at object+64 and
                    // +60.
                    ctx.R4 = result_28;
                }
                Scheduler.Cycles += Timings.JumpCycles(34355912u);
                ctx.R14 = 34358775u;
                Recompiler.PushActiveCall(34358774u);
                // FUN_020C3AC8 runs on this build only. R4 = 1 is already set and survives for the
                // writes at L47.
                Funcs.FUN_020C3AC8(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358774u))
                {
                    return;
                }
            L42_01:
                Scheduler.Cycles += Timings.FetchCycles(34358752u, 2);
                Scheduler.Cycles += Timings.ReadWordCycles(34358812u);
                // R0 = 34655564, the base that L43 reads at offset 8.
                ctx.R0 = 34655564u;
                // Execution falls straight into L43 here, so only the branch cost is charged.
                Scheduler.Cycles += Timings.JumpCycles(34358820u);
            L43_01:
                Scheduler.Cycles += Timings.FetchCycles(34358816u, 9);
                // R6 = SP+68, kept across FUN_020C3BF0 so it can be passed again to FUN_02029164.
                ctx.R6 = ctx.R13 + 68u;
                // The word at offset 8 of guest address 34655564 is stored at node+156.
                ctx.R1 = Loads.Word(ctx.R0 + 8u);
                // The node is read back from object+52 each time it is needed, because R0 and R1
                // are reused in between.
                ctx.R0 = Loads.Word(ctx.R5 + 52u);
                ctx.R0 = ctx.R0 + 156u;
                Mem.Write32(ctx.R0, ctx.R1);
                ctx.R1 = Loads.Word(ctx.R5 + 52u);
                {
                    uint op1_242 = ctx.R6;
                    uint op2_242 = 0u;
                    uint res_242 = op1_242 + op2_242;
                    ctx.N = (int)res_242 < 0;
                    ctx.Z = res_242 == 0u;
                    ctx.C = res_242 < op1_242;
                    ctx.V = (int)((op1_242 ^ res_242) & (op2_242 ^ res_242)) < 0;
                    ctx.R0 = res_242;
                }
                Scheduler.Cycles += Timings.JumpCycles(34356208u);
                ctx.R14 = 34358839u;
                Recompiler.PushActiveCall(34358838u);
                // FUN_020C3BF0 fills SP+68 from the node. That result is then passed to
                // FUN_02029164 with object+68.
                Funcs.FUN_020C3BF0(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358838u))
                {
                    return;
                }
            L44_01:
                Scheduler.Cycles += Timings.FetchCycles(34358816u, 5);
                // R0 = object+68 and R1 = SP+68.
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 68u;
                {
                    uint op1_245 = ctx.R6;
                    uint op2_245 = 0u;
                    uint res_245 = op1_245 + op2_245;
                    ctx.N = (int)res_245 < 0;
                    ctx.Z = res_245 == 0u;
                    ctx.C = res_245 < op1_245;
                    ctx.V = (int)((op1_245 ^ res_245) & (op2_245 ^ res_245)) < 0;
                    ctx.R1 = res_245;
                }
                Scheduler.Cycles += Timings.JumpCycles(33722724u, false);
                ctx.R14 = 34358849u;
                Recompiler.PushActiveCall(34358848u);
                Funcs.FUN_02029164(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358848u))
                {
                    return;
                }
            L45_01:
                Scheduler.Cycles += Timings.FetchCycles(34358848u, 5);
                // R6 = SP+56, kept for the FUN_02029164 call after FUN_020C3C1C.
                ctx.R6 = ctx.R13 + 56u;
                ctx.R1 = Loads.Word(ctx.R5 + 52u);
                {
                    uint op1_249 = ctx.R6;
                    uint op2_249 = 0u;
                    uint res_249 = op1_249 + op2_249;
                    ctx.N = (int)res_249 < 0;
                    ctx.Z = res_249 == 0u;
                    ctx.C = res_249 < op1_249;
                    ctx.V = (int)((op1_249 ^ res_249) & (op2_249 ^ res_249)) < 0;
                    ctx.R0 = res_249;
                }
                Scheduler.Cycles += Timings.JumpCycles(34356252u);
                ctx.R14 = 34358859u;
                Recompiler.PushActiveCall(34358858u);
                // FUN_020C3C1C fills SP+56 from the node. That result is passed with object+80.
                Funcs.FUN_020C3C1C(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358858u))
                {
                    return;
                }
            L46_01:
                Scheduler.Cycles += Timings.FetchCycles(34358848u, 5);
                // R0 = object+80 and R1 = SP+56.
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 80u;
                {
                    uint op1_252 = ctx.R6;
                    uint op2_252 = 0u;
                    uint res_252 = op1_252 + op2_252;
                    ctx.N = (int)res_252 < 0;
                    ctx.Z = res_252 == 0u;
                    ctx.C = res_252 < op1_252;
                    ctx.V = (int)((op1_252 ^ res_252) & (op2_252 ^ res_252)) < 0;
                    ctx.R1 = res_252;
                }
                Scheduler.Cycles += Timings.JumpCycles(33722724u, false);
                ctx.R14 = 34358869u;
                Recompiler.PushActiveCall(34358868u);
                Funcs.FUN_02029164(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358868u))
                {
                    return;
                }
            L47_01:
                Scheduler.Cycles += Timings.FetchCycles(34358848u, 6);
                ctx.R0 = 0u;
                // On the L36 path object+48 ends as zero and object+52 holds the node. As a
                // result, L62 skips its final flag and FUN_02027068 steps.
                Mem.Write32(ctx.R5 + 48u, ctx.R0);
                Mem.Write32(ctx.R5 + 56u, ctx.R0);
                ctx.R0 = ctx.R4 << 12;
                Mem.Write32(ctx.R5 + 64u, ctx.R0);
                Mem.Write32(ctx.R5 + 60u, ctx.R0);
            L48_00:
                Scheduler.Cycles += Timings.FetchCycles(34358880u, 3);
                {
                    // R0 = the object pointer, which R5 has held since entry on both builds.
                    uint op1_257 = ctx.R5;
                    uint op2_257 = 0u;
                    uint res_257 = op1_257 + op2_257;
                    ctx.N = (int)res_257 < 0;
                    ctx.Z = res_257 == 0u;
                    ctx.C = res_257 < op1_257;
                    ctx.V = (int)((op1_257 ^ res_257) & (op2_257 ^ res_257)) < 0;
                    ctx.R0 = res_257;
                }
                Scheduler.Cycles += Timings.JumpCycles(34357740u);
                ctx.R14 = 34358887u;
                Recompiler.PushActiveCall(34358886u);
                // FUN_020C41EC takes the object pointer. Its result in R4 is used for the rest of
                // the routine.
                Funcs.FUN_020C41EC(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358886u))
                {
                    return;
                }
            L49_01:
                Scheduler.Cycles += Timings.FetchCycles(34358880u, 6);
                ctx.R4 = ctx.R0;
                // R0 = arg3 from SP+16.
                ctx.R0 = Loads.Word(ctx.R13 + 16u);
                {
                    uint op1_260 = ctx.R4;
                    uint op2_260 = 0u;
                    uint res_260 = op1_260 + op2_260;
                    ctx.C = res_260 < op1_260;
                    ctx.V = (int)((op1_260 ^ res_260) & (op2_260 ^ res_260)) < 0;
                    ctx.R1 = res_260;
                }
                {
                    uint result_29 = 48u;
                    ctx.N = (int)result_29 < 0;
                    ctx.Z = result_29 == 0u;
                    ctx.R2 = result_29;
                }
                // FUN_01FF9A60 is charged a flat 2 cycles instead of a JumpCycles cost, as is
                // FUN_01FF877C at L51.
                Scheduler.Cycles += 2L;
                ctx.R14 = 34358899u;
                Recompiler.PushActiveCall(34358898u);
                // Called with arg3 from SP+16, the R4 result and 48.
                Funcs.FUN_01FF9A60(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358898u))
                {
                    return;
                }
            L50_01:
                Scheduler.Cycles += Timings.FetchCycles(34358880u, 4);
                // arg1 is read in full from SP+12, because R4 kept only its low seven bits and now
                // holds the FUN_020C41EC result.
                ctx.R0 = Loads.Word(ctx.R13 + 12u);
                // R6 = 128 is the bit-7 mask here and, shifted left by 5, the 4096 used at L51.
                ctx.R6 = 128u;
                {
                    // Bit 7 of arg1 (128) turns on the extra steps around FUN_01FF877C. Bits 0–6
                    // were already used as the table index.
                    uint result_30 = ctx.R0 & ctx.R6;
                    ctx.Z = result_30 == 0u;
                }
                if (ctx.Z)
                {
                    // With bit 7 clear, both FUN_02095118 calls and FUN_01FF877C are skipped and
                    // the walk setup at L53 follows.
                    Scheduler.Cycles += Timings.JumpCycles(34358942u);
                    goto L53_01;
                }
                Scheduler.Cycles += Timings.FetchCycles(34358880u, 3) + Timings.FetchCycles(34358912u, 3);
                // R7 = SP+104, kept across the calls for the second FUN_02095118 call at L52.
                ctx.R7 = ctx.R13 + 104u;
                ctx.R1 = ctx.R4;
                ctx.R0 = ctx.R7;
                {
                    uint op1_272 = ctx.R1;
                    uint op2_272 = 36u;
                    uint res_272 = op1_272 + op2_272;
                    ctx.N = (int)res_272 < 0;
                    ctx.Z = res_272 == 0u;
                    ctx.C = res_272 < op1_272;
                    ctx.V = (int)((op1_272 ^ res_272) & (op2_272 ^ res_272)) < 0;
                    ctx.R1 = res_272;
                }
                Scheduler.Cycles += Timings.JumpCycles(34165016u);
                ctx.R14 = 34358919u;
                Recompiler.PushActiveCall(34358918u);
                // FUN_02095118 is called with SP+104 and R4+36 here. At L52 it is called with the
                // same two pointers in reverse order.
                Funcs.FUN_02095118(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358918u))
                {
                    return;
                }
            L51_01:
                Scheduler.Cycles += Timings.FetchCycles(34358912u, 7);
                // R3 = 128 << 5 = 4096, and the same value is stored at [SP] as the stacked
                // argument. R2 is 4294963200, which is -4096 as a signed value.
                ctx.R3 = ctx.R6 << 5;
                Scheduler.Cycles += Timings.ReadWordCycles(34359132u);
                ctx.R2 = 4294963200u;
                // R0 and R1 both hold the FUN_020C41EC result, with R2 = -4096, R3 = 4096 and [SP]
                // = 4096.
                ctx.R0 = ctx.R4;
                {
                    uint op1_274 = ctx.R4;
                    uint op2_274 = 0u;
                    uint res_274 = op1_274 + op2_274;
                    ctx.N = (int)res_274 < 0;
                    ctx.Z = res_274 == 0u;
                    ctx.C = res_274 < op1_274;
                    ctx.V = (int)((op1_274 ^ res_274) & (op2_274 ^ res_274)) < 0;
                    ctx.R1 = res_274;
                }
                // [SP] is the outgoing stacked slot. FUN_020C3AC8 also used it, on the L36 build.
                Mem.Write32(ctx.R13, ctx.R3);
                Scheduler.Cycles += 2L;
                ctx.R14 = 34358933u;
                Recompiler.PushActiveCall(34358932u);
                Funcs.FUN_01FF877C(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358932u))
                {
                    return;
                }
            L52_01:
                Scheduler.Cycles += Timings.FetchCycles(34358912u, 5);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 36u;
                {
                    uint op1_277 = ctx.R7;
                    uint op2_277 = 0u;
                    uint res_277 = op1_277 + op2_277;
                    ctx.N = (int)res_277 < 0;
                    ctx.Z = res_277 == 0u;
                    ctx.C = res_277 < op1_277;
                    ctx.V = (int)((op1_277 ^ res_277) & (op2_277 ^ res_277)) < 0;
                    ctx.R1 = res_277;
                }
                Scheduler.Cycles += Timings.JumpCycles(34165016u);
                ctx.R14 = 34358943u;
                Recompiler.PushActiveCall(34358942u);
                Funcs.FUN_02095118(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358942u))
                {
                    return;
                }
            L53_01:
                Scheduler.Cycles += Timings.FetchCycles(34358912u, 1) + Timings.FetchCycles(34358944u, 8);
                // Adds the first stacked argument (SP+200) to the word at R4+44.
                ctx.R1 = Loads.Word(ctx.R4 + 44u);
                ctx.R0 = Loads.Word(ctx.R13 + 200u);
                ctx.R7 = 2u;
                ctx.R0 = ctx.R1 + ctx.R0;
                Mem.Write32(ctx.R4 + 44u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 20u);
                // 2 - 3 wraps to 0xFFFFFFFF. Each node's word at +36 is compared against this
                // value.
                ctx.R6 = ctx.R7 - 3u;
                // Walks the linked list that starts at word +8 of the SP+20 value. Each node links
                // to the next through +20, and a zero link ends the walk.
                ctx.R4 = Loads.Word(ctx.R0 + 8u);
                // The walk starts at its test, L61, so an empty list runs no iterations.
                Scheduler.Cycles += Timings.JumpCycles(34359020u);
                goto L61_00;
            L54_00:
                Scheduler.Cycles += Timings.FetchCycles(34358944u, 3);
                // This is the loop head of the list walk, so events are checked on every
                // iteration.
                Recompiler.NoteBlock(ctx, 34358960u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recompiler.HandleEvents(ctx, 34358960u);
                }
                // R2 = node+36, which is also the third FUN_02022D44 argument if that call runs.
                ctx.R2 = Loads.Word(ctx.R4 + 36u);
                {
                    uint op1_290 = ctx.R2;
                    uint op2_290 = ctx.R6;
                    uint result_31 = op1_290 - op2_290;
                    ctx.Z = result_31 == 0u;
                    ctx.C = op1_290 >= op2_290;
                    ctx.V = (int)((op1_290 ^ op2_290) & (op1_290 ^ result_31)) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += Timings.JumpCycles(34358994u);
                    // A node whose word +36 equals 0xFFFFFFFF gets FUN_02022C0C with its +24 and
                    // +28 words and 0.
                    goto L58_01;
                }
                Scheduler.Cycles += Timings.FetchCycles(34358944u, 4);
                // R1 = node+28, the buffer pointer, also kept for FUN_02022D44.
                ctx.R1 = Loads.Word(ctx.R4 + 28u);
                // Reads the signed byte at offset 2 of the buffer that node+28 points to. R7 is 2
                // here.
                ctx.R0 = (uint)(sbyte)Mem.Read8(ctx.R1 + ctx.R7);
                {
                    // Sign extension does not change this test: 0x80 reads as -128 and is still
                    // nonzero.
                    uint result_32 = ctx.R0;
                    ctx.Z = result_32 == 0u;
                }
                // FUN_02022D44 runs only when that byte is zero. It receives node words +24, +28,
                // +36 and +40.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += Timings.JumpCycles(34358978u);
                }
                else
                {
                    Scheduler.Cycles += Timings.FetchCycles(34358944u, 1);
                    Scheduler.Cycles += Timings.FetchCycles(34358976u, 1);
                    ctx.R0 = 1u;
                    Scheduler.Cycles += Timings.JumpCycles(34358980u);
                    goto L56_00;
                }
            L55_01:
                Scheduler.Cycles += Timings.FetchCycles(34358976u, 1);
                // A nonzero byte sets R0 = 0, which makes L56 go straight to L59 without calling
                // FUN_02022D44.
                ctx.R0 = 0u;
            L56_00:
                Scheduler.Cycles += Timings.FetchCycles(34358976u, 2);
                {
                    uint op1_298 = ctx.R0;
                    uint op2_298 = 0u;
                    uint op3_298 = op1_298 - op2_298;
                    ctx.N = (int)op3_298 < 0;
                    ctx.Z = op3_298 == 0u;
                    ctx.C = op1_298 >= op2_298;
                    ctx.V = (int)((op1_298 ^ op2_298) & (op1_298 ^ op3_298)) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += Timings.JumpCycles(34359004u);
                    goto L59_00;
                }
                Scheduler.Cycles += Timings.FetchCycles(34358976u, 4);
                // R0 = node+24 and R3 = node+40. R1 and R2 still hold node+28 and node+36 from the
                // loads above.
                ctx.R0 = Loads.Word(ctx.R4 + 24u);
                ctx.R3 = Loads.Word(ctx.R4 + 40u);
                Scheduler.Cycles += Timings.JumpCycles(33697092u);
                ctx.R14 = 34358993u;
                Recompiler.PushActiveCall(34358992u);
                // FUN_02022D44 runs only for nodes whose +36 word is not 0xFFFFFFFF and whose byte
                // is zero.
                Funcs.FUN_02022D44(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34358992u))
                {
                    return;
                }
            L57_01:
                Scheduler.Cycles += Timings.FetchCycles(34358976u, 1);
                Scheduler.Cycles += Timings.JumpCycles(34359004u);
                goto L59_00;
            L58_01:
                Scheduler.Cycles += Timings.FetchCycles(34358976u, 5);
                ctx.R0 = Loads.Word(ctx.R4 + 24u);
                ctx.R1 = Loads.Word(ctx.R4 + 28u);
                {
                    uint result_33 = 0u;
                    ctx.N = (int)result_33 < 0;
                    ctx.Z = result_33 == 0u;
                    ctx.R2 = result_33;
                }
                Scheduler.Cycles += Timings.JumpCycles(33696780u);
                ctx.R14 = 34359005u;
                Recompiler.PushActiveCall(34359004u);
                // FUN_02022C0C runs for nodes whose +36 word is 0xFFFFFFFF, in place of the byte
                // test and FUN_02022D44.
                Funcs.FUN_02022C0C(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34359004u))
                {
                    return;
                }
            L59_00:
                Scheduler.Cycles += Timings.FetchCycles(34358976u, 2) + Timings.FetchCycles(34359008u, 1);
                ctx.R1 = Loads.Word(ctx.R4 + 32u);
                {
                    uint op1_316 = ctx.R1;
                    uint op2_316 = 0u;
                    uint result_34 = op1_316 - op2_316;
                    ctx.Z = result_34 == 0u;
                    ctx.C = op1_316 >= op2_316;
                    ctx.V = (int)((op1_316 ^ op2_316) & (op1_316 ^ result_34)) < 0;
                }
                // Whichever branch was taken, FUN_02022BA8 runs next when node+32 is nonzero. It
                // receives node+24, node+32 and 0.
                if (ctx.Z)
                {
                    Scheduler.Cycles += Timings.JumpCycles(34359018u);
                }
                else
                {
                    Scheduler.Cycles += Timings.FetchCycles(34359008u, 4);
                    // R1 still holds node+32 from the test, so it goes to FUN_02022BA8 without a
                    // reload.
                    ctx.R0 = Loads.Word(ctx.R4 + 24u);
                    {
                        uint result_35 = 0u;
                        ctx.N = (int)result_35 < 0;
                        ctx.Z = result_35 == 0u;
                        ctx.R2 = result_35;
                    }
                    Scheduler.Cycles += Timings.JumpCycles(33696680u);
                    ctx.R14 = 34359019u;
                    Recompiler.PushActiveCall(34359018u);
                    Funcs.FUN_02022BA8(ctx);
                    Recompiler.PopActiveCall();
                    if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34359018u))
                    {
                        return;
                    }
                }
            L60_01:
                Scheduler.Cycles += Timings.FetchCycles(34359008u, 1);
                // R4 is callee-saved, so the node pointer survives the calls above and its +20
                // link can be followed here.
                ctx.R4 = Loads.Word(ctx.R4 + 20u);
            L61_00:
                Scheduler.Cycles += Timings.FetchCycles(34359008u, 2);
                {
                    // A nonzero R4 loops back to L54. A zero R4 falls through to the FUN_020247D8
                    // call.
                    uint result_36 = ctx.R4;
                    ctx.Z = result_36 == 0u;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += Timings.JumpCycles(34358960u);
                    goto L54_00;
                }
                Scheduler.Cycles += Timings.FetchCycles(34359008u, 6);
                {
                    uint op1_320 = ctx.R5;
                    uint op2_320 = 0u;
                    uint res_320 = op1_320 + op2_320;
                    ctx.C = res_320 < op1_320;
                    ctx.V = (int)((op1_320 ^ res_320) & (op2_320 ^ res_320)) < 0;
                    ctx.R0 = res_320;
                }
                ctx.R1 = 2u;
                ctx.R2 = 0u;
                {
                    uint result_38 = 0u;
                    ctx.N = (int)result_38 < 0;
                    ctx.Z = result_38 == 0u;
                    ctx.R6 = result_38;
                }
                Scheduler.Cycles += Timings.JumpCycles(33703896u);
                ctx.R14 = 34359037u;
                Recompiler.PushActiveCall(34359036u);
                // FUN_020247D8 is called with the object, 2 and 0. R6 = 0 is reused as the zero
                // arguments below.
                Funcs.FUN_020247D8(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34359036u))
                {
                    return;
                }
            L62_01:
                Scheduler.Cycles += Timings.FetchCycles(34359008u, 2) + Timings.FetchCycles(34359040u, 1);
                ctx.R0 = Loads.Word(ctx.R5 + 48u);
                {
                    uint op1_326 = ctx.R0;
                    uint op2_326 = 0u;
                    uint result_39 = op1_326 - op2_326;
                    ctx.N = (int)result_39 < 0;
                    ctx.Z = result_39 == 0u;
                    ctx.C = op1_326 >= op2_326;
                    ctx.V = (int)((op1_326 ^ op2_326) & (op1_326 ^ result_39)) < 0;
                }
                // When object+48 is zero (the L36 path, or a zero allocation on L8), control goes
                // straight to the epilogue.
                if (ctx.Z)
                {
                    Scheduler.Cycles += Timings.JumpCycles(34359126u);
                    goto L67_00;
                }
                Scheduler.Cycles += Timings.FetchCycles(34359040u, 9);
                // R4 = 1 gives the [SP+4] argument and, shifted left 12, R3 = 4096.
                ctx.R4 = 1u;
                // [SP] = 0, taken from R6.
                Mem.Write32(ctx.R13, ctx.R6);
                // FUN_020302FC gets (object+48)+24, 0, 0 and 4096, with [SP] = 0 and [SP+4] = 1.
                ctx.R0 = ctx.R0 + 24u;
                ctx.R1 = ctx.R6;
                {
                    uint op1_330 = ctx.R6;
                    uint op2_330 = 0u;
                    uint res_330 = op1_330 + op2_330;
                    ctx.V = (int)((op1_330 ^ res_330) & (op2_330 ^ res_330)) < 0;
                    ctx.R2 = res_330;
                }
                {
                    uint result_40 = ctx.R4 << 12;
                    ctx.N = (int)result_40 < 0;
                    ctx.Z = result_40 == 0u;
                    // The shift is by 12, so the carry out is bit 20 of R4.
                    ctx.C = (ctx.R4 & 0x100000u) != 0u;
                    ctx.R3 = result_40;
                }
                Mem.Write32(ctx.R13 + 4u, ctx.R4);
                Scheduler.Cycles += Timings.JumpCycles(33751804u);
                ctx.R14 = 34359061u;
                Recompiler.PushActiveCall(34359060u);
                Funcs.FUN_020302FC(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34359060u))
                {
                    return;
                }
            L63_01:
                Scheduler.Cycles += Timings.FetchCycles(34359040u, 6);
                Scheduler.Cycles += Timings.ReadWordCycles(34359136u);
                // 34655564 is the same base read at L39 and at L43.
                ctx.R0 = 34655564u;
                ctx.R1 = Loads.Word(ctx.R5 + 48u);
                // The word at offset 96 of guest address 34655564 sets R4: 1 when it is nonzero, 0
                // when it is zero.
                ctx.R0 = Loads.Word(ctx.R0 + 96u);
                // R1 = (object+48)+24, the same pointer that FUN_020302FC received.
                ctx.R1 = ctx.R1 + 24u;
                {
                    uint result_41 = ctx.R0;
                    ctx.Z = result_41 == 0u;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += Timings.JumpCycles(34359074u);
                }
                else
                {
                    Scheduler.Cycles += Timings.FetchCycles(34359072u, 1);
                    // R6 is still 0, so R4 becomes 0; otherwise R4 keeps the 1 set at L62.
                    ctx.R4 = ctx.R6;
                }
            L64_01:
                Scheduler.Cycles += Timings.FetchCycles(34359072u, 12);
                // R1 + 36 is (object+48)+60. Bit 2 of that halfword is replaced by bit 0 of R4.
                // For example, with 0x0004 and R4 = 0 the result is 0x0000.
                ctx.R0 = Loads.Halfword(ctx.R1 + 36u);
                ctx.R2 = 4u;
                ctx.R0 = ctx.R0 & ~ctx.R2;
                // For R4 = 1: 1 << 16 >> 16 = 1, then << 31 = 0x80000000, then >> 29 = 4, so
                // 0x0000 becomes 0x0004.
                ctx.R2 = ctx.R4 << 16;
                ctx.R2 = ctx.R2 >> 16;
                ctx.R2 = ctx.R2 << 31;
                ctx.R2 = ctx.R2 >> 29;
                ctx.R0 = ctx.R0 | ctx.R2;
                Mem.Write16(ctx.R1 + 36u, (ushort)ctx.R0);
                // A nonzero second stacked argument skips FUN_02027068. This is the same argument
                // that chose the FUN_020C3AC8 flag.
                ctx.R0 = Loads.Word(ctx.R13 + 204u);
                {
                    uint op1_310 = ctx.R0;
                    uint op2_310 = 0u;
                    uint result_42 = op1_310 - op2_310;
                    ctx.N = (int)result_42 < 0;
                    ctx.Z = result_42 == 0u;
                    ctx.C = op1_310 >= op2_310;
                    ctx.V = (int)((op1_310 ^ op2_310) & (op1_310 ^ result_42)) < 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += Timings.JumpCycles(34359126u);
                    goto L67_00;
                }
                Scheduler.Cycles += Timings.FetchCycles(34359072u, 3) + Timings.FetchCycles(34359104u, 5);
                // R0 = object+48 as the first FUN_02027068 argument. R1 is then taken from the
                // structure at (object+48)+148.
                ctx.R0 = Loads.Word(ctx.R5 + 48u);
                ctx.R1 = ctx.R0;
                {
                    uint op1_311 = ctx.R1;
                    uint op2_311 = 148u;
                    uint res_311 = op1_311 + op2_311;
                    ctx.C = res_311 < op1_311;
                    ctx.V = (int)((op1_311 ^ res_311) & (op2_311 ^ res_311)) < 0;
                    ctx.R1 = res_311;
                }
                ctx.R1 = Loads.Word(ctx.R1);
                // Bit 5 (32) of the halfword at +10, in the structure that (object+48)+148 points
                // to, selects R1 = 3. When the bit is clear, R1 = 1.
                ctx.R2 = Loads.Halfword(ctx.R1 + 10u);
                ctx.R1 = 32u;
                {
                    uint result_43 = ctx.R1 & ctx.R2;
                    ctx.Z = result_43 == 0u;
                }
                // When the bit is clear, only the branch cost is charged and L65 sets R1 = 1.
                if (ctx.Z)
                {
                    Scheduler.Cycles += Timings.JumpCycles(34359118u);
                }
                else
                {
                    Scheduler.Cycles += Timings.FetchCycles(34359104u, 2);
                    ctx.R1 = 3u;
                    Scheduler.Cycles += Timings.JumpCycles(34359120u);
                    goto L66_00;
                }
            L65_01:
                Scheduler.Cycles += Timings.FetchCycles(34359104u, 1);
                ctx.R1 = 1u;
            L66_00:
                Scheduler.Cycles += Timings.FetchCycles(34359104u, 3);
                {
                    // R2 = 3 is the third FUN_02027068 argument for both R1 values.
                    uint result_44 = 3u;
                    ctx.N = (int)result_44 < 0;
                    ctx.Z = result_44 == 0u;
                    ctx.R2 = result_44;
                }
                Scheduler.Cycles += Timings.JumpCycles(33714280u);
                ctx.R14 = 34359127u;
                Recompiler.PushActiveCall(34359126u);
                Funcs.FUN_02027068(ctx);
                Recompiler.PopActiveCall();
                if (Recompiler.IsUnwinding && !Recompiler.TryResumeAt(34359126u))
                {
                    return;
                }
            L67_00:
                Scheduler.Cycles += 1L + Timings.FetchCycles(34359104u, 2);
                // Frees the 180 bytes of locals, then pops R4–R7 and the return address in the
                // order they were pushed.
                ctx.R13 = ctx.R13 + 180u;
                uint popBase = ctx.R13;
                ctx.R4 = Mem.Read32(popBase);
                ctx.R5 = Mem.Read32(popBase + 4u);
                ctx.R6 = Mem.Read32(popBase + 8u);
                ctx.R7 = Mem.Read32(popBase + 12u);
                // The return address is kept in a local rather than written to a register, so the
                // exit code below can decide where it leads.
                uint returnAddress = Mem.Read32(popBase + 16u);
                // The five-word pop is charged as one sequential read burst, matching the push on
                // entry.
                Scheduler.Cycles -= Timings.SequentialSaving(popBase, 5, false);
                // SP returns to its value on entry: 180 + 20 bytes are released.
                ctx.R13 = popBase + 20u;
                // Bit 0 of the popped address says whether the branch returns to Thumb code.
                Scheduler.Cycles += Timings.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
                // A return address equal to the one saved on entry is the normal return.
                if ((returnAddress & ~1u) == savedFunctionLR) { goto L68_00; }
                // Each case address is a branch target inside this routine, mapped to the same
                // label as in the resume dispatch. For example, 34358128 is the L8_01 target that
                // L7 charges with JumpCycles.
                uint target_0 = returnAddress & ~1u;
                // A return address that lands inside this routine continues at the matching label.
                switch (target_0)
                {
                    // 34358122 is L7_01, so a return here re-runs the R7 test with the R7 just
                    // popped from the frame.
                    case 34358122u:
                    {
                        goto L7_01;
                    }
                    case 34358128u:
                    {
                        goto L8_01;
                    }
                    case 34358138u:
                    {
                        goto L9_01;
                    }
                    case 34358172u:
                    {
                        goto L13_00;
                    }
                    case 34358192u:
                    {
                        goto L14_00;
                    }
                    case 34358200u:
                    {
                        goto L16_01;
                    }
                    case 34358228u:
                    {
                        goto L19_00;
                    }
                    case 34358232u:
                    {
                        goto L20_00;
                    }
                    case 34358242u:
                    {
                        goto L21_01;
                    }
                    case 34358252u:
                    {
                        goto L22_00;
                    }
                    case 34358256u:
                    {
                        goto L23_00;
                    }
                    case 34358262u:
                    {
                        goto L24_01;
                    }
                    case 34358280u:
                    {
                        goto L25_01;
                    }
                    case 34358308u:
                    {
                        goto L28_00;
                    }
                    case 34358338u:
                    {
                        goto L31_00;
                    }
                    // 34358512 is L36_01. A return here enters the second build with R4 to R7 just
                    // restored from the frame.
                    case 34358512u:
                    {
                        goto L36_01;
                    }
                    case 34358738u:
                    {
                        goto L40_00;
                    }
                    case 34358750u:
                    {
                        goto L41_01;
                    }
                    case 34358820u:
                    {
                        goto L43_01;
                    }
                    case 34358880u:
                    {
                        goto L48_00;
                    }
                    case 34358942u:
                    {
                        goto L53_01;
                    }
                    case 34358960u:
                    {
                        goto L54_00;
                    }
                    case 34358978u:
                    {
                        goto L55_01;
                    }
                    case 34358980u:
                    {
                        goto L56_00;
                    }
                    case 34358994u:
                    {
                        goto L58_01;
                    }
                    case 34359004u:
                    {
                        goto L59_00;
                    }
                    case 34359018u:
                    {
                        goto L60_01;
                    }
                    case 34359020u:
                    {
                        goto L61_00;
                    }
                    case 34359074u:
                    {
                        goto L64_01;
                    }
                    case 34359118u:
                    {
                        goto L65_01;
                    }
                    case 34359120u:
                    {
                        goto L66_00;
                    }
                    // 34359126 is L67_00 itself, so a return there runs this epilogue again with
                    // SP already 200 bytes higher.
                    case 34359126u:
                    {
                        goto L67_00;
                    }
                }
                // The unsigned subtraction covers both bounds with one compare. An address below
                // 34357970 wraps to a huge value and falls through. Addresses from 34357970 up to
                // 34359139 without a label throw.
                if ((returnAddress & ~1u) - 34357970u < 1170u) { throw Recompiler.JumpError("FUN_020C42D0", 34359128u, returnAddress); }
                // Any other address leaves the routine through IndirectJump and then TailJump.
                // TailJump receives the R14 value from before the jump and the LR saved on entry.
                uint savedLR = ctx.R14;
                Recompiler.IndirectJump(ctx, returnAddress);
                Recompiler.TailJump(ctx, savedLR, savedFunctionLR);
            // Bit 5 of CPSR is the Thumb state bit. Here it is set from bit 0 of the return
            // address.
            L68_00:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnAddress & 1u) << 5), 0xff);
            }
        }
    }
}
