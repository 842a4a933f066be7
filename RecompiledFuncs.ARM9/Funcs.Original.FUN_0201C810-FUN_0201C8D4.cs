/*
 * Runs five ARM9 routines against a shared register context, charging modeled CPU cycles to the
 * scheduler as each block runs and handling due events once Cycles reaches NextEvent. FUN_0201C810
 * stores a series of values at the word addressed by R5 and calls FUN_01FF97FC after each one,
 * then clears bit 0 and sets bit 1 of the word at 34699236+124. FUN_0201C86C, FUN_0201C88C and
 * FUN_0201C8AC pack their arguments into one 32-bit word and store it at offsets 20, 24 and 28
 * from that same base. FUN_0201C8D4 calls FUN_01FF87E8 only while bit 3 of the +124 word is clear,
 * then sets that bit. Calls are wrapped in PushActiveCall and PopActiveCall, and the resume labels
 * let an unwound call continue just after that call. Each routine ends by comparing its return
 * target with the LR captured at entry.
 */
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Makes three rounds of store-then-call: 5648, 25 and 21 go to the word at R5, each
            /// followed by FUN_01FF97FC with R1 equal to R5 and R0, R2 set per round. Afterwards it
            /// updates the flag word and returns with R3 to R5 restored.
            /// </summary>
            public static void FUN_0201C810(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0201C810);
                // Entry LR with bit 0 cleared. The epilogue compares the popped return target
                // against it to choose between a plain return and an indirect jump.
                var __lr_m = ctx.R14 & ~(uint)1;
                // When a resume is pending, the matching TakePendingResume jumps to the label
                // after that call, so the stack push and earlier stores are not repeated. At most
                // one label is taken, because each goto leaves the block.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0201C822)) goto __resume_0201C822;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0201C830)) goto __resume_0201C830;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0201C842)) goto __resume_0201C842;
                }
                // The block's fetch cost is charged before any work is done, so the event check
                // below sees this block's cycles.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x0201C800u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x0201C820u, 1, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0201C810);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0201C810);
                { uint __addr = ctx.R13 - 16; NTRModern.ARM9.Memory.Write32(__addr + 0, ctx.R3); NTRModern.ARM9.Memory.Write32(__addr + 4, ctx.R4); NTRModern.ARM9.Memory.Write32(__addr + 8, ctx.R5); NTRModern.ARM9.Memory.Write32(__addr + 12, ctx.R14); }
                // The four registers were written upward from the old SP-16, with R3 lowest and
                // the saved R14 at SP-4. SP is lowered only after the SequentialSaving credit, so
                // the epilogue reads the registers back at SP+0 to SP+12.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13 - 16, 4, true);
                ctx.R13 = ctx.R13 - 16;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles((uint)0x0201C854u);
                ctx.R5 = 67109888u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles((uint)0x0201C858u);
                ctx.R0 = 5648u;
                {
                    // Copies R5 into R1 with a flag-setting add of zero. Because the result equals
                    // the input, C is false, and V is false because a^r is 0.
                    uint __a = (uint)(ctx.R5), __b = (uint)((uint)0), __r = unchecked(__a + __b);
                    ctx.C = __r < __a;
                    ctx.V = ((int)((__a ^ __r) & (__b ^ __r)) < 0);
                    ctx.R1 = (uint)__r;
                }
                NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles((uint)0x0201C85Cu);
                ctx.R0 = 34699112u;
                {
                    // Loads the third argument, 68, with N and Z updated; both are false for 68.
                    // The 2 cycles for this step are charged inline.
                    uint __mv = (uint)68;
                    ctx.N = (int)__mv < 0;
                    ctx.Z = __mv == 0;
                    ctx.R2 = __mv;
                    NTRModern.ARM9.Scheduler.Cycles += 2;
                }
                // Bit 0 of LR is set, so it reads 0x0201C823 for return point 0x0201C822. The
                // callee receives R0=34699112, R1=R5 and R2=68.
                ctx.R14 = 0x0201C823u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0201C822);
                Funcs.FUN_01FF97FC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // During an unwind, if TryResumeAt rejects this return point, the method exits at
                // once and leaves the remaining stores to a later resume.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0201C822)) return;
                __resume_0201C822:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x0201C820u, 7, true);
                // Second round: 25 is stored at R5, then FUN_01FF97FC is called with R0=34699184
                // and R2=48.
                ctx.R0 = 25u;
                NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles((uint)0x0201C860u);
                ctx.R0 = 34699184u;
                {
                    uint __a = (uint)(ctx.R5), __b = (uint)((uint)0), __r = unchecked(__a + __b);
                    ctx.C = __r < __a;
                    ctx.V = ((int)((__a ^ __r) & (__b ^ __r)) < 0);
                    ctx.R1 = (uint)__r;
                }
                {
                    uint __mv = (uint)48;
                    ctx.N = (int)__mv < 0;
                    ctx.Z = __mv == 0;
                    ctx.R2 = __mv;
                    NTRModern.ARM9.Scheduler.Cycles += 2;
                }
                ctx.R14 = 0x0201C831u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0201C830);
                Funcs.FUN_01FF97FC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0201C830)) return;
                __resume_0201C830:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x0201C820u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x0201C840u, 1, true);
                // 2 is stored at R5+64 and also kept in R4, because the flag update after the
                // third call ORs R4 into the word.
                ctx.R4 = 2u;
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 64, ctx.R4);
                ctx.R0 = 21u;
                NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles((uint)0x0201C864u);
                ctx.R0 = 34699232u;
                {
                    uint __a = (uint)(ctx.R5), __b = (uint)((uint)0), __r = unchecked(__a + __b);
                    ctx.C = __r < __a;
                    ctx.V = ((int)((__a ^ __r) & (__b ^ __r)) < 0);
                    ctx.R1 = (uint)__r;
                }
                {
                    uint __mv = (uint)128;
                    ctx.N = (int)__mv < 0;
                    ctx.Z = __mv == 0;
                    ctx.R2 = __mv;
                    NTRModern.ARM9.Scheduler.Cycles += 2;
                }
                ctx.R14 = 0x0201C843u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0201C842);
                Funcs.FUN_01FF97FC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0201C842)) return;
                __resume_0201C842:;
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x0201C840u, 8, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles((uint)0x0201C868u);
                ctx.R1 = 34699236u;
                ctx.R0 = 1u;
                // Read-modify-write of the word at 34699236+124 that clears bit 0 (R0=1) and sets
                // bit 1 (R4=2). For example, a loaded 5 becomes 4 and then 6.
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 124);
                ctx.R2 = ctx.R2 & ~ctx.R0;
                {
                    uint __a = (uint)(ctx.R2), __b = (uint)((uint)0), __r = unchecked(__a + __b);
                    ctx.C = __r < __a;
                    ctx.V = ((int)((__a ^ __r) & (__b ^ __r)) < 0);
                    ctx.R0 = (uint)__r;
                }
                ctx.R0 = ctx.R0 | ctx.R4;
                {
                    // Flag-setting move: only N and Z change, and the value in R0 is unchanged.
                    uint __mv = (uint)(ctx.R0);
                    ctx.N = (int)__mv < 0;
                    ctx.Z = __mv == 0;
                    ctx.R0 = __mv;
                }
                NTRModern.ARM9.Memory.Write32(ctx.R1 + 124, ctx.R0);
                // The epilogue takes the return target from the slot where R14 was saved, not from
                // the current R14.
                ctx.R3 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 0);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 8);
                uint __pc = NTRModern.ARM9.Memory.Read32(ctx.R13 + 12);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 4, false);
                ctx.R13 = ctx.R13 + 16;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__pc, (__pc & 1) != 0);
                // When the popped target matches the entry LR, the method returns to its C# caller
                // and only the CPSR update below runs.
                if ((__pc & ~(uint)1) != __lr_m)
                {
                    // Unsigned range test. Targets from 0x0201C812 to 0x0201C86B fall inside this
                    // routine and raise JumpError. Any address below 0x0201C812 wraps to a huge
                    // value and skips the throw.
                    if ((__pc & ~(uint)1) - 0x0201C812u < 90u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201C810", 0x0201C850u, __pc);
                    var __lr_tj = ctx.R14;
                    // Any other target runs through IndirectJump, and TailJump is then given the
                    // current LR together with the entry LR.
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __pc);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __lr_tj, __lr_m);
                }
                // Copies the return address bit 0 into CPSR bit 5. the return address=0x0201C823
                // sets that bit and an even return address clears it.
                ctx.WriteCPSR((uint)((ctx.CPSR & 0xFFFFFFDF) | (((__pc & 1) << 5) & 0xFF)), 0xFF);
            }

            /// <summary>
            /// Builds R0 | (R1 &lt;&lt; 16) | (flag &lt;&lt; 15), where flag is 1 if R2 is nonzero
            /// and 0 otherwise, and stores the result at 34699236+20. LR is never pushed, so the
            /// return goes through R14 directly.
            /// </summary>
            public static void FUN_0201C86C(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0201C86C);
                var __lr_m = ctx.R14 & ~(uint)1;
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0201C874)) goto __resume_0201C874;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0201C876)) goto __resume_0201C876;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x0201C860u, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0201C86C);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0201C86C);
                // Reduces R2 to 0 or 1. Zero takes the 0x0201C874 path, which writes 0; any
                // nonzero value is set to 1 and jumps past that to 0x0201C876.
                ctx.Z = ctx.R2 == 0u;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)0x0201C874u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x0201C860u, 2, true);
                    ctx.R2 = 1u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)0x0201C876u, true);
                    goto __resume_0201C876;
                }
                // This label is reached from the zero branch, from a pending resume, or from a
                // return target equal to 0x0201C874.
                __resume_0201C874:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x0201C860u, 1, true);
                ctx.R2 = 0u;
                __resume_0201C876:;
                // The loop lets a return target equal to one of this routine's own labels re-enter
                // it. A normal return leaves through the __ret label.
                do
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x0201C860u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x0201C880u, 3, true);
                    // R1's upper 16 bits are shifted out, and R0 is not masked, so R0's bits can
                    // overlap the others. Example: R0=0x12, R1=3 and R2=5 give 0x12 | 0x30000 |
                    // 0x8000 = 0x38012.
                    ctx.R1 = ctx.R1 << 16;
                    ctx.R2 = ctx.R2 << 15;
                    ctx.R0 = ctx.R0 | ctx.R1;
                    {
                        // Moves the shifted flag into R1 through an add of zero, which leaves C
                        // and V false.
                        uint __a = (uint)(ctx.R2), __b = (uint)((uint)0), __r = unchecked(__a + __b);
                        ctx.C = __r < __a;
                        ctx.V = ((int)((__a ^ __r) & (__b ^ __r)) < 0);
                        ctx.R1 = (uint)__r;
                    }
                    ctx.R1 = ctx.R1 | ctx.R0;
                    {
                        uint __mv = (uint)(ctx.R1);
                        ctx.N = (int)__mv < 0;
                        ctx.Z = __mv == 0;
                        ctx.R1 = __mv;
                    }
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles((uint)0x0201C888u);
                    ctx.R0 = 34699236u;
                    // Stores the packed word at base+20; FUN_0201C88C and FUN_0201C8AC use +24 and
                    // +28.
                    NTRModern.ARM9.Memory.Write32(ctx.R0 + 20, ctx.R1);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                    // The return target comes from R14 itself; a match with the entry LR returns
                    // normally.
                    if ((ctx.R14 & ~(uint)1) == __lr_m)
                    {
                        goto __ret_0201C86A;
                    }
                    else if ((ctx.R14 & ~(uint)1) == 0x0201C874u)
                    {
                        // A target equal to an internal label restarts the loop at that label with
                        // R14 unchanged.
                        goto __resume_0201C874;
                    }
                    else if ((ctx.R14 & ~(uint)1) == 0x0201C876u)
                    {
                        goto __resume_0201C876;
                    }
                    else if ((ctx.R14 & ~(uint)1) - 0x0201C86Eu < 30u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201C86C", 0x0201C884u, ctx.R14);
                    else
                    {
                        // Targets from 0x0201C86E to 0x0201C88B throw JumpError in the test above.
                        // Other targets pass through IndirectJump and TailJump, then leave through
                        // the CPSR write.
                        var __lr_tj = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, ctx.R14);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __lr_tj, __lr_m);
                        goto __ret_0201C86A;
                    }
                }
                while (true);
                __ret_0201C86A:;
                // The Thumb bit comes from R14 here, because this routine never saves LR on the
                // stack.
                ctx.WriteCPSR((uint)((ctx.CPSR & 0xFFFFFFDF) | (((ctx.R14 & 1) << 5) & 0xFF)), 0xFF);
            }

            /// <summary>
            /// Uses the same packing as FUN_0201C86C, R0 | (R1 &lt;&lt; 16) | (flag &lt;&lt; 15),
            /// but stores the word at 34699236+24.
            /// </summary>
            public static void FUN_0201C88C(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0201C88C);
                var __lr_m = ctx.R14 & ~(uint)1;
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0201C894)) goto __resume_0201C894;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0201C896)) goto __resume_0201C896;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x0201C880u, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0201C88C);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0201C88C);
                // A zero R2 goes through 0x0201C894 to become 0; any nonzero R2 becomes 1.
                ctx.Z = ctx.R2 == 0u;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)0x0201C894u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x0201C880u, 2, true);
                    ctx.R2 = 1u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)0x0201C896u, true);
                    goto __resume_0201C896;
                }
                __resume_0201C894:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x0201C880u, 1, true);
                ctx.R2 = 0u;
                __resume_0201C896:;
                do
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x0201C880u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x0201C8A0u, 3, true);
                    // Example: R0=0, R1=1 and R2=0 give 0x10000.
                    ctx.R1 = ctx.R1 << 16;
                    ctx.R2 = ctx.R2 << 15;
                    ctx.R0 = ctx.R0 | ctx.R1;
                    {
                        uint __a = (uint)(ctx.R2), __b = (uint)((uint)0), __r = unchecked(__a + __b);
                        ctx.C = __r < __a;
                        ctx.V = ((int)((__a ^ __r) & (__b ^ __r)) < 0);
                        ctx.R1 = (uint)__r;
                    }
                    ctx.R1 = ctx.R1 | ctx.R0;
                    {
                        uint __mv = (uint)(ctx.R1);
                        ctx.N = (int)__mv < 0;
                        ctx.Z = __mv == 0;
                        ctx.R1 = __mv;
                    }
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles((uint)0x0201C8A8u);
                    ctx.R0 = 34699236u;
                    // This store at base+24 is the routine's only memory write.
                    NTRModern.ARM9.Memory.Write32(ctx.R0 + 24, ctx.R1);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                    // Return targets are dispatched as in FUN_0201C86C; the internal range here is
                    // 0x0201C88E to 0x0201C8AB.
                    if ((ctx.R14 & ~(uint)1) == __lr_m)
                    {
                        goto __ret_0201C88A;
                    }
                    else if ((ctx.R14 & ~(uint)1) == 0x0201C894u)
                    {
                        goto __resume_0201C894;
                    }
                    else if ((ctx.R14 & ~(uint)1) == 0x0201C896u)
                    {
                        goto __resume_0201C896;
                    }
                    else if ((ctx.R14 & ~(uint)1) - 0x0201C88Eu < 30u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201C88C", 0x0201C8A4u, ctx.R14);
                    else
                    {
                        var __lr_tj = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, ctx.R14);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __lr_tj, __lr_m);
                        goto __ret_0201C88A;
                    }
                }
                while (true);
                __ret_0201C88A:;
                ctx.WriteCPSR((uint)((ctx.CPSR & 0xFFFFFFDF) | (((ctx.R14 & 1) << 5) & 0xFF)), 0xFF);
            }

            /// <summary>
            /// Packs six inputs (R0 to R3 and two stack words) into one word at 34699236+28. The
            /// routine makes no calls, so it has no resume check.
            /// </summary>
            public static void FUN_0201C8AC(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0201C8AC);
                var __lr_m = ctx.R14 & ~(uint)1;
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x0201C8A0u, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x0201C8C0u, 7, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0201C8AC);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0201C8AC);
                { uint __addr = ctx.R13 - 8; NTRModern.ARM9.Memory.Write32(__addr + 0, ctx.R4); NTRModern.ARM9.Memory.Write32(__addr + 4, ctx.R5); }
                // R4 and R5 are pushed at SP-8 and SP-4. After SP drops by 8, the caller's two
                // stack arguments are at SP+8 and SP+12.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13 - 8, 2, true);
                ctx.R13 = ctx.R13 - 8;
                // The first stack argument goes to bit 16 and up, R3 goes to bit 24 and up, and
                // the second stack argument is ORed in unshifted.
                ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8);
                ctx.R1 = ctx.R1 << 4;
                ctx.R5 = ctx.R4 << 16;
                ctx.R4 = ctx.R3 << 24;
                // Result = R0 | (R1 << 4) | (R2 << 6) | second | (R3 << 24) | (first << 16), with
                // no masking, so oversized inputs overlap. Example: R0=1, R1=2, R2=3, R3=4,
                // first=5, second=0 give 0x040500E1.
                ctx.R0 = ctx.R0 | ctx.R1;
                ctx.R2 = ctx.R2 << 6;
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12);
                ctx.R0 = ctx.R0 | ctx.R2;
                ctx.R0 = ctx.R0 | ctx.R3;
                ctx.R0 = ctx.R0 | ctx.R4;
                {
                    uint __a = (uint)(ctx.R5), __b = (uint)((uint)0), __r = unchecked(__a + __b);
                    ctx.C = __r < __a;
                    ctx.V = ((int)((__a ^ __r) & (__b ^ __r)) < 0);
                    ctx.R1 = (uint)__r;
                }
                ctx.R1 = ctx.R1 | ctx.R0;
                {
                    uint __mv = (uint)(ctx.R1);
                    ctx.N = (int)__mv < 0;
                    ctx.Z = __mv == 0;
                    ctx.R1 = __mv;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles((uint)0x0201C8D0u);
                ctx.R0 = 34699236u;
                // Stores the packed word at base+28.
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 28, ctx.R1);
                // Only R4 and R5 are restored here; the return target is R14, which was never
                // pushed.
                ctx.R4 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 0);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 4);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 2, false);
                ctx.R13 = ctx.R13 + 8;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
                if ((ctx.R14 & ~(uint)1) != __lr_m)
                {
                    // Targets from 0x0201C8AE to 0x0201C8D3 lie inside this routine and raise
                    // JumpError.
                    if ((ctx.R14 & ~(uint)1) - 0x0201C8AEu < 38u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201C8AC", 0x0201C8CCu, ctx.R14);
                    var __lr_tj = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, ctx.R14);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __lr_tj, __lr_m);
                }
                ctx.WriteCPSR((uint)((ctx.CPSR & 0xFFFFFFDF) | (((ctx.R14 & 1) << 5) & 0xFF)), 0xFF);
            }

            /// <summary>
            /// Calls FUN_01FF87E8 only while bit 3 of the word at 34699236+124 is clear, then sets
            /// that bit. It returns 34699364 in R0 on both paths.
            /// </summary>
            public static void FUN_0201C8D4(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0201C8D4);
                var __lr_m = ctx.R14 & ~(uint)1;
                // Resuming at 0x0201C8E8 goes straight to setting bit 3, and resuming at
                // 0x0201C8EE goes straight to the epilogue.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0201C8E8)) goto __resume_0201C8E8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0201C8EE)) goto __resume_0201C8EE;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x0201C8C0u, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0201C8D4);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0201C8D4);
                { uint __addr = ctx.R13 - 16; NTRModern.ARM9.Memory.Write32(__addr + 0, ctx.R3); NTRModern.ARM9.Memory.Write32(__addr + 4, ctx.R4); NTRModern.ARM9.Memory.Write32(__addr + 8, ctx.R5); NTRModern.ARM9.Memory.Write32(__addr + 12, ctx.R14); }
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13 - 16, 4, true);
                ctx.R13 = ctx.R13 - 16;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles((uint)0x0201C8F4u);
                ctx.R5 = 34699236u;
                ctx.R4 = 8u;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 124);
                {
                    // The AND only sets N and Z; R0 still holds the loaded word.
                    uint __mv = (uint)(ctx.R0 & ctx.R4);
                    ctx.N = (int)__mv < 0;
                    ctx.Z = __mv == 0;
                }
                // If bit 3 is already set, the call and the write are skipped. For example, 0xE
                // has bit 3 set, while 0x6 does not and goes on to the call.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((uint)0x0201C8EEu, true);
                    goto __resume_0201C8EE;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x0201C8E0u, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles((uint)0x0201C8F8u);
                ctx.R0 = 34699184u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles((uint)0x0201C8FCu);
                ctx.R1 = 34699364u;
                {
                    // This step charges 2 cycles and changes no registers.
                    NTRModern.ARM9.Scheduler.Cycles += 2;
                }
                // The callee receives R0=34699184 and R1=34699364.
                ctx.R14 = 0x0201C8E9u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0201C8E8);
                Funcs.FUN_01FF87E8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0201C8E8)) return;
                __resume_0201C8E8:;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x0201C8E0u, 3, true);
                // The word is reloaded after the call rather than reusing the earlier load, so the
                // value written back is the word as it stands after the call, with bit 3 set. For
                // example, 0x6 becomes 0xE.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 124);
                ctx.R0 = ctx.R0 | ctx.R4;
                {
                    uint __mv = (uint)(ctx.R0);
                    ctx.N = (int)__mv < 0;
                    ctx.Z = __mv == 0;
                    ctx.R0 = __mv;
                }
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 124, ctx.R0);
                __resume_0201C8EE:;
                uint __pc;
                do
                {
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles((uint)0x0201C8E0u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles((uint)0x0201C8FCu);
                // R0 holds 34699364 on every exit, the same address passed as R1 to the call.
                ctx.R0 = 34699364u;
                // Pops R3 to R5, and takes the return target from the saved-R14 slot.
                ctx.R3 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 0);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(ctx.R13 + 8);
                __pc = NTRModern.ARM9.Memory.Read32(ctx.R13 + 12);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13, 4, false);
                ctx.R13 = ctx.R13 + 16;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__pc, (__pc & 1) != 0);
                // A popped target of 0x0201C8EE runs the epilogue again and pops another 16 bytes.
                // Targets from 0x0201C8D6 to 0x0201C8FF throw JumpError.
                if ((__pc & ~(uint)1) == __lr_m)
                {
                    goto __ret_0201C8DA;
                }
                else if ((__pc & ~(uint)1) == 0x0201C8EEu)
                {
                    goto __resume_0201C8EE;
                }
                else if ((__pc & ~(uint)1) - 0x0201C8D6u < 42u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201C8D4", 0x0201C8F0u, __pc);
                else
                {
                    // Any other target goes through IndirectJump, and TailJump receives the
                    // current R14 and the entry LR.
                    var __lr_tj = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __pc);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __lr_tj, __lr_m);
                    goto __ret_0201C8DA;
                }
                }
                while (true);
                __ret_0201C8DA:;
                // The Thumb bit is taken from the popped target, as in FUN_0201C810.
                ctx.WriteCPSR((uint)((ctx.CPSR & 0xFFFFFFDF) | (((__pc & 1) << 5) & 0xFF)), 0xFF);
            }
        }
    }
}
