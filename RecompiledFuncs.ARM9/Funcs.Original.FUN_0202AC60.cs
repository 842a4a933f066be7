/*
 * Runs a short chain of FUN_0202A620 calls chosen by the selector in R2 (1, 2 or 3), and returns
 * at once for any other selector. Every call gets R3 = R1, and R0 is either the caller's first
 * argument or, for later calls, that argument reloaded from R5. Cases 1 and 3 first read a word at
 * R1 and make a single call when its low three bits equal 5. Otherwise each further call runs only
 * while the previous one returned zero in R0. R4, R5, R6 and the link register are saved in a
 * 16-byte frame at entry, and every exit pops them and sends the popped return address through the
 * same label table, which also serves pending resumes at entry and unwinds after each call.
 */
#pragma warning disable 8981

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// ctx carries the emulated registers: R0 is the first argument forwarded to the calls,
            /// R1 is a pointer read here and passed on in R3, and R2 selects the case. On return R4
            /// to R6 and R13 hold their entry values, and R0 holds the result of the last call
            /// made, or is unchanged when no call ran.
            /// </summary>
            public static void FUN_0202AC60(RecompContext ctx)
            {
                Recomp.NoteEntry(33729632u);
                // r10 keeps the caller's link address with bit 0 cleared. Each return path
                // compares the popped return address with it, and only a match takes the plain
                // return that sets the T bit and leaves.
                uint r10 = ctx.R14 & ~1u;
                // The resume checks try each address in order and jump to the label of the first
                // one TakePendingResume accepts. The list holds the branch targets L0, L2, L5, L7,
                // L9, L11 and L13 and the points just after each call (L1, L3, L4, L6, L8, L10,
                // L12). If none is taken, a normal entry follows.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33729652u)) goto L0;
                    if (Recomp.TakePendingResume(33729672u)) goto L1;
                    if (Recomp.TakePendingResume(33729674u)) goto L2;
                    // Resuming at L3, L6, L7 or L12 goes straight to a test of ctx.R0, so the
                    // branch there depends on whatever R0 holds at the moment of resume.
                    if (Recomp.TakePendingResume(33729686u)) goto L3;
                    if (Recomp.TakePendingResume(33729702u)) goto L4;
                    if (Recomp.TakePendingResume(33729704u)) goto L5;
                    if (Recomp.TakePendingResume(33729716u)) goto L6;
                    if (Recomp.TakePendingResume(33729732u)) goto L7;
                    if (Recomp.TakePendingResume(33729748u)) goto L8;
                    if (Recomp.TakePendingResume(33729750u)) goto L9;
                    if (Recomp.TakePendingResume(33729770u)) goto L10;
                    if (Recomp.TakePendingResume(33729772u)) goto L11;
                    if (Recomp.TakePendingResume(33729784u)) goto L12;
                    if (Recomp.TakePendingResume(33729800u)) goto L13;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33729632u, 5, true); // Fetch (5S)
                Recomp.NoteBlock(ctx, 33729632u);
                // NextEvent is tested only here, once per entry. Later blocks add cycles without
                // checking for due events.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33729632u); // Event check at block entry
                // The four registers are stored upward from R13-16 in register order (R4 lowest,
                // R14 highest), and R13 is lowered afterwards. Example: R13 = 0x1000 writes 0x0FF0
                // to 0x0FFC and leaves R13 = 0x0FF0. Every pop below reads the same four words and
                // adds 16 back.
                uint r13_1 = ctx.R13;
                uint r13_2 = r13_1 - 16u;
                Memory.Write32(r13_2 + 0u, ctx.R4);
                Memory.Write32(r13_2 + 4u, ctx.R5);
                Memory.Write32(r13_2 + 8u, ctx.R6);
                Memory.Write32(r13_2 + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_2, 4, true); // StmdaW sequential saving (5→2 S-cycles)
                ctx.R13 = r13_1 - 16u;
                // R0 is copied to R5 because each call's result replaces R0, and later calls that
                // need the first argument again reload it from R5. R1 goes to R4, which is the
                // pointer read by Loads.Word and passed in R3.
                ctx.R5 = ctx.R0; // mov
                ctx.R4 = ctx.R1; // mov
                // Subtracting 1 and testing for zero is an equality test, so only R2 = 1 branches
                // to L0. The next test sends 2 to L5, and the compare with 3 sends 3 to L9.
                uint r2_1 = ctx.R2 - 1u;
                ctx.Z = r2_1 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33729652u, true); // Resolve BEQ → taken (3 cycles)
                    goto L0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33729632u, 2, true); // Fetch
                uint r2_4 = ctx.R2 - 2u;
                ctx.Z = r2_4 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33729704u, true); // Resolve BEQ → taken (3 cycles)
                    goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33729632u, 2, true); // Fetch
                // The compare with 3 sets all four flags as a subtraction would. Example: R2 = 7
                // gives r2_5 = 4, so C is set (7 >= 3), N and V are clear and Z is clear, so
                // execution falls through.
                uint cmp_a_4 = ctx.R2;
                uint cmp_c_4 = 3u;
                uint r2_5 = cmp_a_4 - cmp_c_4;
                ctx.N = ((int)r2_5) < 0;
                ctx.Z = r2_5 == 0;
                ctx.C = cmp_a_4 >= cmp_c_4;
                ctx.V = ((int)((cmp_a_4 ^ cmp_c_4) & (cmp_a_4 ^ r2_5))) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33729750u, true); // Resolve BEQ → taken (3 cycles)
                    goto L9;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33729632u, 1, true); // Fetch
                // Any other selector, including 0 and values above 3, restores the frame and
                // returns without calling anything. R0 to R3 keep their entry values, and the
                // flags hold the compare against 3.
                uint r13_2r = ctx.R13;
                uint r13_2r_addr = r13_2r;
                ctx.R4 = Memory.Read32(r13_2r_addr + 0u);
                ctx.R5 = Memory.Read32(r13_2r_addr + 4u);
                ctx.R6 = Memory.Read32(r13_2r_addr + 8u);
                uint r14_2 = Memory.Read32(r13_2r_addr + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_2r_addr, 4, false); // LdmiaW sequential saving (5→2 S-cycles)
                ctx.R13 = r13_2r + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_2, (r14_2 & 1u) != 0u); // Branch table
                // A popped address other than the entry link address is matched against this
                // function's branch targets and re-entered by goto, so a return into this
                // function's own body continues here instead of leaving.
                if ((r14_2 & (~1u)) != r10)
                {
                    uint r14_5 = r14_2 & (~1u);
                    // The seven targets are split into three address ranges (up to 33729704, up to
                    // 33729750, and above) before the switch picks the exact label.
                    if (r14_5 <= 33729704u)
                    {
                        switch (r14_5)
                        {
                            case 33729652u: goto L0;
                            case 33729674u: goto L2;
                            case 33729704u: goto L5;
                        }
                    }
                    else if (r14_5 <= 33729750u)
                    {
                        switch (r14_5)
                        {
                            case 33729732u: goto L7;
                            case 33729750u: goto L9;
                        }
                    }
                    else
                    {
                        switch (r14_5)
                        {
                            case 33729772u: goto L11;
                            case 33729800u: goto L13;
                        }
                    }
                    // One unsigned compare covers both bounds, because an address below 33729634
                    // wraps to a huge value and fails. Only addresses 33729634 to 33729801 that
                    // match no label raise JumpError. Example: 33729640 gives 6 < 168 and throws.
                    if ((r14_2 & (~1u)) - 33729634u < 168u) throw Recomp.JumpError("FUN_0202AC60", 33729650u, r14_2);
                    // Addresses outside this function go to IndirectJump with the popped value,
                    // then TailJump gets the prior ctx.R14 and r10. The pop kept the return
                    // address in a local, so ctx.R14 still holds whatever link value it had
                    // before.
                    uint tbl_lr_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_2);
                    Recomp.TailJump(ctx, tbl_lr_1, r10);
                }
                // The T bit comes from bit 0 of the popped return address. ctx.R14
                // may hold a stale link value.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((r14_2 & 1u) << 5), 255); // T bit = popped return address bit 0
                // The plain return: the link address matched, so only the T bit changes before
                // leaving, and R13 is back at its entry value.
                return;
                // Case 1 starts by reading the word at R4 and keeping only its low three bits.
                // Example: 0x2D (binary 101101) leaves 0b101 = 5 and takes the single-call path,
                // while 0x2C leaves 4 and branches to L2.
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33729632u, 5, true); // Fetch (5S)
                ctx.R1 = Loads.Word(ctx.R4);
                // R1 is unsigned, so the left shift by 29 followed by the right shift by 29 clears
                // bits 3 to 31 and leaves a value from 0 to 7.
                ctx.R1 <<= 29;
                ctx.R1 >>= 29;
                uint r1_2 = ctx.R1 - 5u;
                ctx.Z = r1_2 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33729674u, true); // Resolve BNE → taken (3 cycles)
                    goto L2;
                }
                // When the low bits equal 5, one call is made with R1 = 0, R2 = 1 and R3 = R4. On
                // a normal entry R0 is still the caller's first argument, since nothing has
                // written it yet. The function then exits with the callee's R0.
                Scheduler.Cycles += CPUTiming.FetchCycles(33729632u, 1, true) + CPUTiming.FetchCycles(33729664u, 4, true); // Fetch
                ctx.R1 = 0u; // mov
                ctx.R2 = 1u; // mov
                // Adding zero to R4 copies it into R3 while setting flags. Z is set only when R4
                // is 0, and C and V always come out clear because the sum equals R4.
                uint cmp_a_12 = ctx.R4;
                uint cmp_c_12 = 0u;
                uint r3_3 = cmp_a_12 + cmp_c_12;
                ctx.N = ((int)r3_3) < 0;
                ctx.Z = r3_3 == 0;
                ctx.C = r3_3 < cmp_a_12;
                ctx.V = ((int)((cmp_a_12 ^ r3_3) & (cmp_c_12 ^ r3_3))) < 0;
                ctx.R3 = r3_3; // adds
                // R14 gets the call-site address with bit 0 set (33729672 | 1 = 33729673), the
                // same bit the returns in this function copy into the T bit. PushActiveCall and
                // TryResumeAt use the even address.
                Scheduler.Cycles += CPUTiming.JumpCycles(33728032u, true); // bl → resolve external branch
                ctx.R14 = 33729673u;
                Recomp.PushActiveCall(33729672u);
                Funcs.FUN_0202A620(ctx);
                Recomp.PopActiveCall();
                // While unwinding, this function returns at once unless TryResumeAt accepts this
                // call site, in which case execution falls through to L1.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33729672u)) return;
                // L1 is the return path after case 1's single call. It matches the other pops and
                // differs only in the source address given to JumpError.
                L1:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33729664u, 1, true); // Fetch
                uint r13_4r = ctx.R13;
                uint r13_4r_addr = r13_4r;
                ctx.R4 = Memory.Read32(r13_4r_addr + 0u);
                ctx.R5 = Memory.Read32(r13_4r_addr + 4u);
                ctx.R6 = Memory.Read32(r13_4r_addr + 8u);
                uint r14_3 = Memory.Read32(r13_4r_addr + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_4r_addr, 4, false); // LdmiaW sequential saving (5→2 S-cycles)
                ctx.R13 = r13_4r + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_3, (r14_3 & 1u) != 0u); // Branch table
                if ((r14_3 & (~1u)) != r10)
                {
                    uint r14_6 = r14_3 & (~1u);
                    if (r14_6 <= 33729704u)
                    {
                        switch (r14_6)
                        {
                            case 33729652u: goto L0;
                            case 33729674u: goto L2;
                            case 33729704u: goto L5;
                        }
                    }
                    else if (r14_6 <= 33729750u)
                    {
                        switch (r14_6)
                        {
                            case 33729732u: goto L7;
                            case 33729750u: goto L9;
                        }
                    }
                    else
                    {
                        switch (r14_6)
                        {
                            case 33729772u: goto L11;
                            case 33729800u: goto L13;
                        }
                    }
                    // This is the same range check as after the selector tests; only the reported
                    // source address differs.
                    if ((r14_3 & (~1u)) - 33729634u < 168u) throw Recomp.JumpError("FUN_0202AC60", 33729672u, r14_3);
                    uint tbl_lr_2 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_3);
                    Recomp.TailJump(ctx, tbl_lr_2, r10);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((r14_3 & 1u) << 5), 255); // T bit = the return address bit 0
                return;
                // Case 1 when the low bits are not 5. The first call gets R1 = 1, R2 = 1 and R3 =
                // R4, with R0 unchanged. R6 is set to 1 so the second call at L3 can pass the same
                // R2.
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33729664u, 6, true); // Fetch (6S)
                ctx.R1 = 1u; // mov
                ctx.R2 = 1u; // mov
                uint cmp_a_15 = ctx.R4;
                uint cmp_c_14 = 0u;
                uint r3_7 = cmp_a_15 + cmp_c_14;
                // The flags come from two steps. Adding zero to R4 leaves C and V clear, then the
                // MOVS of 1 replaces N and Z, leaving both clear.
                ctx.C = r3_7 < cmp_a_15;
                ctx.V = ((int)((cmp_a_15 ^ r3_7) & (cmp_c_14 ^ r3_7))) < 0;
                ctx.R3 = r3_7; // adds
                uint cmp_a_16 = 1u;
                ctx.N = ((int)cmp_a_16) < 0;
                ctx.Z = cmp_a_16 == 0;
                ctx.R6 = 1u; // movs
                Scheduler.Cycles += CPUTiming.JumpCycles(33728032u, true); // bl → resolve external branch
                ctx.R14 = 33729687u;
                Recomp.PushActiveCall(33729686u);
                Funcs.FUN_0202A620(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33729686u)) return;
                // A nonzero R0 from the first call ends case 1 at L13 with that result. Comparing
                // with 0 always sets C and clears V, so Z alone picks the branch.
                L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(33729664u, 2, true); // Fetch (2I)
                uint cmp_a_17 = ctx.R0;
                uint cmp_c_15 = 0u;
                uint r1_9 = cmp_a_17 - cmp_c_15;
                ctx.N = ((int)r1_9) < 0;
                ctx.Z = r1_9 == 0;
                ctx.C = cmp_a_17 >= cmp_c_15;
                ctx.V = ((int)((cmp_a_17 ^ cmp_c_15) & (cmp_a_17 ^ r1_9))) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33729800u, true); // Resolve BNE → taken (3 cycles)
                    goto L13;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33729664u, 3, true) + CPUTiming.FetchCycles(33729696u, 3, true); // Fetch
                // R0 is reloaded from R5 because the first call's result replaced it. This second
                // call passes R1 = 2 and R2 = R6 = 1.
                ctx.R0 = ctx.R5;
                ctx.R1 = 2u;
                ctx.R2 = ctx.R6;
                uint cmp_a_19 = ctx.R4;
                uint cmp_c_17 = 0u;
                uint r3_9 = cmp_a_19 + cmp_c_17;
                ctx.N = ((int)r3_9) < 0;
                ctx.Z = r3_9 == 0;
                ctx.C = r3_9 < cmp_a_19;
                ctx.V = ((int)((cmp_a_19 ^ r3_9) & (cmp_c_17 ^ r3_9))) < 0;
                ctx.R3 = r3_9; // adds
                Scheduler.Cycles += CPUTiming.JumpCycles(33728032u, true); // bl → resolve external branch
                ctx.R14 = 33729703u;
                Recomp.PushActiveCall(33729702u);
                Funcs.FUN_0202A620(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33729702u)) return;
                // Case 1 exits here with the second call's R0.
                L4:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33729696u, 1, true); // Fetch
                uint r13_6r = ctx.R13;
                uint r13_6r_addr = r13_6r;
                ctx.R4 = Memory.Read32(r13_6r_addr + 0u);
                ctx.R5 = Memory.Read32(r13_6r_addr + 4u);
                ctx.R6 = Memory.Read32(r13_6r_addr + 8u);
                uint r14_4 = Memory.Read32(r13_6r_addr + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_6r_addr, 4, false); // LdmiaW sequential saving (5→2 S-cycles)
                ctx.R13 = r13_6r + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_4, (r14_4 & 1u) != 0u); // Branch table
                if ((r14_4 & (~1u)) != r10)
                {
                    uint r14_7 = r14_4 & (~1u);
                    if (r14_7 <= 33729704u)
                    {
                        switch (r14_7)
                        {
                            case 33729652u: goto L0;
                            case 33729674u: goto L2;
                            case 33729704u: goto L5;
                        }
                    }
                    else if (r14_7 <= 33729750u)
                    {
                        switch (r14_7)
                        {
                            case 33729732u: goto L7;
                            case 33729750u: goto L9;
                        }
                    }
                    else
                    {
                        switch (r14_7)
                        {
                            case 33729772u: goto L11;
                            case 33729800u: goto L13;
                        }
                    }
                    if ((r14_4 & (~1u)) - 33729634u < 168u) throw Recomp.JumpError("FUN_0202AC60", 33729702u, r14_4);
                    uint tbl_lr_3 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_4);
                    Recomp.TailJump(ctx, tbl_lr_3, r10);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((r14_4 & 1u) << 5), 255); // T bit = the return address bit 0
                return;
                // Case 2 makes up to three calls, each only if the previous one returned zero:
                // (R0, 1, 0, R4), then (R5, 0, 0, R4), then (R5, 2, 0, R4). R6 is set to 0 so the
                // second call can use it for both R1 and R2.
                L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(33729696u, 6, true); // Fetch (6S)
                ctx.R1 = 1u; // mov
                ctx.R2 = 0u; // mov
                uint cmp_a_25 = ctx.R4;
                uint cmp_c_22 = 0u;
                uint r3_16 = cmp_a_25 + cmp_c_22;
                ctx.C = r3_16 < cmp_a_25;
                ctx.V = ((int)((cmp_a_25 ^ r3_16) & (cmp_c_22 ^ r3_16))) < 0;
                ctx.R3 = r3_16; // adds
                uint cmp_a_26 = 0u;
                ctx.N = ((int)cmp_a_26) < 0;
                ctx.Z = cmp_a_26 == 0;
                ctx.R6 = 0u; // movs
                Scheduler.Cycles += CPUTiming.JumpCycles(33728032u, true); // bl → resolve external branch
                ctx.R14 = 33729717u;
                Recomp.PushActiveCall(33729716u);
                Funcs.FUN_0202A620(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33729716u)) return;
                // On a nonzero result the branch goes to L7, which tests R0 again and, finding it
                // still nonzero, exits at L13. Both the second and third calls are then skipped.
                L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33729696u, 2, true); // Fetch (2I)
                uint r0_12 = ctx.R0;
                ctx.Z = r0_12 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33729732u, true); // Resolve BNE → taken (3 cycles)
                    goto L7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33729696u, 4, true) + CPUTiming.FetchCycles(33729728u, 2, true); // Fetch
                // R1 and R2 both come from R6, which the MOVS at L5 set to 0.
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R6;
                ctx.R2 = ctx.R6;
                uint cmp_a_28 = ctx.R4;
                uint cmp_c_24 = 0u;
                uint r3_17 = cmp_a_28 + cmp_c_24;
                ctx.N = ((int)r3_17) < 0;
                ctx.Z = r3_17 == 0;
                ctx.C = r3_17 < cmp_a_28;
                ctx.V = ((int)((cmp_a_28 ^ r3_17) & (cmp_c_24 ^ r3_17))) < 0;
                ctx.R3 = r3_17; // adds
                Scheduler.Cycles += CPUTiming.JumpCycles(33728032u, true); // bl → resolve external branch
                ctx.R14 = 33729733u;
                Recomp.PushActiveCall(33729732u);
                Funcs.FUN_0202A620(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33729732u)) return;
                // L7 is reached either from L6 with a nonzero R0 or after the second call. Only a
                // zero R0 leads on to the third call.
                L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(33729728u, 2, true); // Fetch (2I)
                uint cmp_a_29 = ctx.R0;
                uint cmp_c_25 = 0u;
                uint r1_18 = cmp_a_29 - cmp_c_25;
                ctx.N = ((int)r1_18) < 0;
                ctx.Z = r1_18 == 0;
                ctx.C = cmp_a_29 >= cmp_c_25;
                ctx.V = ((int)((cmp_a_29 ^ cmp_c_25) & (cmp_a_29 ^ r1_18))) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33729800u, true); // Resolve BNE → taken (3 cycles)
                    goto L13;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33729728u, 6, true); // Fetch (6S)
                // This is the third call of case 2: R0 is reloaded from R5, R1 = 2 and R2 = 0.
                ctx.R0 = ctx.R5;
                ctx.R1 = 2u;
                ctx.R2 = 0u;
                uint cmp_a_31 = ctx.R4;
                uint cmp_c_28 = 0u;
                uint r3_18 = cmp_a_31 + cmp_c_28;
                ctx.N = ((int)r3_18) < 0;
                ctx.Z = r3_18 == 0;
                ctx.C = r3_18 < cmp_a_31;
                ctx.V = ((int)((cmp_a_31 ^ r3_18) & (cmp_c_28 ^ r3_18))) < 0;
                ctx.R3 = r3_18; // adds
                Scheduler.Cycles += CPUTiming.JumpCycles(33728032u, true); // bl → resolve external branch
                ctx.R14 = 33729749u;
                Recomp.PushActiveCall(33729748u);
                Funcs.FUN_0202A620(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33729748u)) return;
                // Case 2 exits here with the third call's R0.
                L8:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33729728u, 1, true); // Fetch
                uint r13_8r = ctx.R13;
                uint r13_8r_addr = r13_8r;
                ctx.R4 = Memory.Read32(r13_8r_addr + 0u);
                ctx.R5 = Memory.Read32(r13_8r_addr + 4u);
                ctx.R6 = Memory.Read32(r13_8r_addr + 8u);
                uint r14_11 = Memory.Read32(r13_8r_addr + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_8r_addr, 4, false); // LdmiaW sequential saving (5→2 S-cycles)
                ctx.R13 = r13_8r + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_11, (r14_11 & 1u) != 0u); // Branch table
                if ((r14_11 & (~1u)) != r10)
                {
                    uint r14_8 = r14_11 & (~1u);
                    if (r14_8 <= 33729704u)
                    {
                        switch (r14_8)
                        {
                            case 33729652u: goto L0;
                            case 33729674u: goto L2;
                            case 33729704u: goto L5;
                        }
                    }
                    else if (r14_8 <= 33729750u)
                    {
                        switch (r14_8)
                        {
                            case 33729732u: goto L7;
                            case 33729750u: goto L9;
                        }
                    }
                    else
                    {
                        switch (r14_8)
                        {
                            case 33729772u: goto L11;
                            case 33729800u: goto L13;
                        }
                    }
                    if ((r14_11 & (~1u)) - 33729634u < 168u) throw Recomp.JumpError("FUN_0202AC60", 33729748u, r14_11);
                    uint tbl_lr_4 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_11);
                    Recomp.TailJump(ctx, tbl_lr_4, r10);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((r14_11 & 1u) << 5), 255); // T bit = the return address bit 0
                return;
                // Case 3 repeats L0's low-three-bits test on the word at R4. A value of 5 makes
                // the same single call (R0, 0, 1, R4) as case 1, and any other value goes to L11.
                L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(33729728u, 5, true); // Fetch (5S)
                ctx.R1 = Loads.Word(ctx.R4);
                ctx.R1 <<= 29;
                ctx.R1 >>= 29;
                uint r1_21 = ctx.R1 - 5u;
                ctx.Z = r1_21 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33729772u, true); // Resolve BNE → taken (3 cycles)
                    goto L11;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33729760u, 5, true); // Fetch (5S)
                ctx.R1 = 0u; // mov
                ctx.R2 = 1u; // mov
                uint cmp_a_38 = ctx.R4;
                uint cmp_c_34 = 0u;
                uint r3_23 = cmp_a_38 + cmp_c_34;
                ctx.N = ((int)r3_23) < 0;
                ctx.Z = r3_23 == 0;
                ctx.C = r3_23 < cmp_a_38;
                ctx.V = ((int)((cmp_a_38 ^ r3_23) & (cmp_c_34 ^ r3_23))) < 0;
                ctx.R3 = r3_23; // adds
                Scheduler.Cycles += CPUTiming.JumpCycles(33728032u, true); // bl → resolve external branch
                ctx.R14 = 33729771u;
                Recomp.PushActiveCall(33729770u);
                Funcs.FUN_0202A620(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33729770u)) return;
                // This is the return path after case 3's single call, with that call's R0 as the
                // result.
                L10:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33729760u, 1, true); // Fetch
                uint r13_10r = ctx.R13;
                uint r13_10r_addr = r13_10r;
                ctx.R4 = Memory.Read32(r13_10r_addr + 0u);
                ctx.R5 = Memory.Read32(r13_10r_addr + 4u);
                ctx.R6 = Memory.Read32(r13_10r_addr + 8u);
                uint r14_12 = Memory.Read32(r13_10r_addr + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_10r_addr, 4, false); // LdmiaW sequential saving (5→2 S-cycles)
                ctx.R13 = r13_10r + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_12, (r14_12 & 1u) != 0u); // Branch table
                if ((r14_12 & (~1u)) != r10)
                {
                    uint r14_9 = r14_12 & (~1u);
                    if (r14_9 <= 33729704u)
                    {
                        switch (r14_9)
                        {
                            case 33729652u: goto L0;
                            case 33729674u: goto L2;
                            case 33729704u: goto L5;
                        }
                    }
                    else if (r14_9 <= 33729750u)
                    {
                        switch (r14_9)
                        {
                            case 33729732u: goto L7;
                            case 33729750u: goto L9;
                        }
                    }
                    else
                    {
                        switch (r14_9)
                        {
                            case 33729772u: goto L11;
                            case 33729800u: goto L13;
                        }
                    }
                    if ((r14_12 & (~1u)) - 33729634u < 168u) throw Recomp.JumpError("FUN_0202AC60", 33729770u, r14_12);
                    uint tbl_lr_5 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_12);
                    Recomp.TailJump(ctx, tbl_lr_5, r10);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((r14_12 & 1u) << 5), 255); // T bit = the return address bit 0
                return;
                // Case 3 when the low bits are not 5. The first call is (R0, 2, 1, R4), and if it
                // returns zero a second call (R5, 0, 1, R4) follows with R2 taken from R6. Case 1
                // used R1 = 1 then 2 at this point.
                L11:
                Scheduler.Cycles += CPUTiming.FetchCycles(33729760u, 6, true); // Fetch (6S)
                ctx.R1 = 2u; // mov
                ctx.R2 = 1u; // mov
                uint cmp_a_42 = ctx.R4;
                uint cmp_c_38 = 0u;
                uint r3_27 = cmp_a_42 + cmp_c_38;
                ctx.C = r3_27 < cmp_a_42;
                ctx.V = ((int)((cmp_a_42 ^ r3_27) & (cmp_c_38 ^ r3_27))) < 0;
                ctx.R3 = r3_27; // adds
                uint cmp_a_43 = 1u;
                ctx.N = ((int)cmp_a_43) < 0;
                ctx.Z = cmp_a_43 == 0;
                ctx.R6 = 1u; // movs
                Scheduler.Cycles += CPUTiming.JumpCycles(33728032u, true); // bl → resolve external branch
                ctx.R14 = 33729785u;
                Recomp.PushActiveCall(33729784u);
                Funcs.FUN_0202A620(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33729784u)) return;
                // A nonzero result from the first call skips the second call and exits at L13.
                L12:
                Scheduler.Cycles += CPUTiming.FetchCycles(33729760u, 2, true); // Fetch (2I)
                uint cmp_a_44 = ctx.R0;
                uint cmp_c_39 = 0u;
                uint r1_26 = cmp_a_44 - cmp_c_39;
                ctx.N = ((int)r1_26) < 0;
                ctx.Z = r1_26 == 0;
                ctx.C = cmp_a_44 >= cmp_c_39;
                ctx.V = ((int)((cmp_a_44 ^ cmp_c_39) & (cmp_a_44 ^ r1_26))) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33729800u, true); // Resolve BNE → taken (3 cycles)
                    goto L13;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33729760u, 2, true) + CPUTiming.FetchCycles(33729792u, 4, true); // Fetch
                // This is the second call of case 3: R0 comes from R5, R1 = 0, and R2 = R6 = 1.
                ctx.R0 = ctx.R5;
                ctx.R1 = 0u; // mov
                ctx.R2 = ctx.R6;
                uint cmp_a_46 = ctx.R4;
                uint cmp_c_41 = 0u;
                uint r3_28 = cmp_a_46 + cmp_c_41;
                ctx.N = ((int)r3_28) < 0;
                ctx.Z = r3_28 == 0;
                ctx.C = r3_28 < cmp_a_46;
                ctx.V = ((int)((cmp_a_46 ^ r3_28) & (cmp_c_41 ^ r3_28))) < 0;
                ctx.R3 = r3_28; // adds
                Scheduler.Cycles += CPUTiming.JumpCycles(33728032u, true); // bl → resolve external branch
                ctx.R14 = 33729801u;
                Recomp.PushActiveCall(33729800u);
                Funcs.FUN_0202A620(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33729800u)) return;
                // L13 is the shared exit for nonzero results and for the end of case 3. The loop
                // exists only so that a popped return address equal to L13's own address restarts
                // the pop through continue.
                L13:
                while (true)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33729792u, 1, true); // Fetch
                    uint r13_12r = ctx.R13;
                    uint r13_12r_addr = r13_12r;
                    ctx.R4 = Memory.Read32(r13_12r_addr + 0u);
                    ctx.R5 = Memory.Read32(r13_12r_addr + 4u);
                    ctx.R6 = Memory.Read32(r13_12r_addr + 8u);
                    uint r14_7 = Memory.Read32(r13_12r_addr + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_12r_addr, 4, false); // LdmiaW sequential saving (5→2 S-cycles)
                    ctx.R13 = r13_12r + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14_7, (r14_7 & 1u) != 0u); // Branch table
                    if ((r14_7 & (~1u)) != r10)
                    {
                        uint r14_10 = r14_7 & (~1u);
                        if (r14_10 <= 33729704u)
                        {
                            switch (r14_10)
                            {
                                case 33729652u: goto L0;
                                case 33729674u: goto L2;
                                case 33729704u: goto L5;
                            }
                        }
                        else if (r14_10 <= 33729750u)
                        {
                            switch (r14_10)
                            {
                                case 33729732u: goto L7;
                                case 33729750u: goto L9;
                            }
                        }
                        else if (r14_10 == 33729772u)
                        {
                            goto L11;
                        }
                        else if (r14_10 == 33729800u)
                        {
                            // continue pops another 16 bytes from the new R13, the same as jumping
                            // back to L13.
                            continue;
                        }
                        if ((r14_7 & (~1u)) - 33729634u < 168u) throw Recomp.JumpError("FUN_0202AC60", 33729800u, r14_7);
                        uint tbl_lr_6 = ctx.R14;
                        Recomp.IndirectJump(ctx, r14_7);
                        Recomp.TailJump(ctx, tbl_lr_6, r10);
                    }
                    // Every path out of this function that does not go through TailJump or
                    // JumpError ends with this T-bit write and a return.
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((r14_7 & 1u) << 5), 255); // T bit = the return address bit 0
                    return;
                }
            }
        }
    }
}
