/*
 * Runs a set of ARM7 routines against one shared RecompContext register file, guest memory reached
 * through Memory and Loads, and the Scheduler cycle counter. On a normal entry every routine calls
 * NoteEntry, charges cycles, and runs HandleEvents once Cycles reaches NextEvent. FUN_037FBEFC and
 * FUN_037FBF7C push a stack frame and then fall into polling or retry loops (FUN_037FBF34 and
 * FUN_037FBFA0) that pop that same frame. Those loops cycle through the static_1_ helpers, which
 * wait by calling FUN_037FBF70. Call sites record a resume address with PushActiveCall, and an
 * unwinding run can re-enter after the call through TakePendingResume.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Reads a pointer from the word at 0x037fbe88, loads the zero-extended halfword it
            /// points to into R0, and returns that value.
            /// </summary>
            public static void FUN_037FBE7C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037fbe7cu);
                // The entry link register with bit 0 cleared. The exit compares against it to
                // decide whether a plain return is enough. Bit 0 only marks Thumb state, so it is
                // masked out.
                uint funcu_return = ctx.R14 & ~1u;
                // The block's cycle cost is charged before its instructions run, so the event
                // check below sees the updated counter.
                Scheduler.Cycles += 10L;
                Recomp.NoteBlock(ctx, 0x037fbe7cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x037fbe7cu);
                ctx.R0 = Loads.Word(0x037fbe88u);
                ctx.R0 = Loads.Halfword((uint)ctx.R0);
                uint jumpu = ctx.R14;
                // The branch cost depends on the target address and on whether bit 0 asks for
                // Thumb state.
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpu, (jumpu & 1u) != 0u);
                // Only a link register that differs from the one seen at entry reaches the jump
                // path.
                if ((ctx.R14 & ~1u) != funcu_return) {
                    // The unsigned subtraction wraps any address below 0x037fbe7e to a huge value.
                    // Only targets from 0x037fbe7e to 0x037fbe87 throw: 0x037fbe80 gives 2 and
                    // throws, while 0x02000000 wraps and goes on to IndirectJump.
                    if ((ctx.R14 & ~1u) - 0x037fbe7eu < 10u) {
                        throw Recomp.JumpError("FUN_037FBE7C", 0x037fbe84u, jumpu);
                    }
                    uint jump_2u = ctx.R14;
                    Recomp.IndirectJump(ctx, jumpu);
                    Recomp.TailJump(ctx, jump_2u, funcu_return);
                }
                // Sets CPSR bit 5, the Thumb flag, from bit 0 of R14, so the return continues in
                // the instruction set that the link address asks for.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
            }

            /// <summary>
            /// Extracts a 7-bit field from R1 and pushes R3 and R14. If the field equals 16, it
            /// writes halfword 1 to an address read from 0x037fbebc. Otherwise it calls
            /// FUN_037FE6B0 with the field in R0. It then pops the frame and returns.
            /// </summary>
            public static void FUN_037FBE8C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037fbe8cu);
                uint funcu_return = ctx.R14 & ~1u;
                // When a pending resume names 0x037fbeb4, the push and the call are skipped and
                // control goes straight to the pop. The frame was already pushed on the first
                // pass.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037fbeb4u))
                {
                    Scheduler.Cycles += 18L;
                    Recomp.NoteBlock(ctx, 0x037fbe8cu);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x037fbe8cu);
                    // Descending push of two words: R3 goes to the lower address and R14 sits 4
                    // bytes above it. SequentialSaving refunds the cost of the second, sequential
                    // access.
                    uint push_addressu = ctx.R13;
                    uint push_start_addressu = push_addressu - 8u;
                    Memory.Write32((push_start_addressu + 0), ctx.R3);
                    Memory.Write32((push_start_addressu + 4), ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(push_start_addressu, 2);
                    ctx.R13 = push_addressu - 8u;
                    // Masking with 32512 keeps bits 8 to 14, and shifting left 8 then right 16
                    // moves them down to bits 0 to 6. For example, R1 = 0x1000 gives 0x10, which
                    // is 16, so Z is set.
                    ctx.R0 = ctx.R1 & 32512u;
                    ctx.R0 = ctx.R0 << 8;
                    ctx.R0 = ctx.R0 >> 16;
                    {
                        // Compare semantics: N, Z, C and V are set as for a subtraction. Only Z is
                        // read afterwards.
                        uint __left = ctx.R0;
                        uint __right = 16u;
                        uint __cmp = __left - __right;
                        ctx.N = (int)__cmp < 0;
                        ctx.Z = __cmp == 0u;
                        ctx.C = __left >= __right;
                        ctx.V = (int)((__left ^ __right) & (__left ^ __cmp)) < 0;
                    }
                    // Three conditional steps each test Z again. None of them touches the flags,
                    // so all three take the same branch.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 2L;
                        ctx.R0 = Loads.Word(0x037fbebcu);
                    }
                    if (ctx.Z)
                        ctx.R1 = 1u;
                    if (ctx.Z)
                        Memory.Write16((uint)ctx.R0, (ushort)ctx.R1);
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += 4L;
                    }
                    else
                    {
                        // Charges the skipped conditional steps and then the call.
                        Scheduler.Cycles += 2L;
                        Scheduler.Cycles += 4L;
                        // R14 holds the post-call address, so the callee returns to the epilogue.
                        // PushActiveCall records the same address as a resume point.
                        ctx.R14 = 0x037fbeb4u;
                        Recomp.PushActiveCall(0x037fbeb4u);
                        // R0 carries the extracted field, and R1 still holds the unmasked
                        // argument.
                        Funcs.FUN_037FE6B0(ctx);
                        Recomp.PopActiveCall();
                        // During an unwind that cannot resume here, the routine returns at once
                        // and leaves its 8-byte frame on the stack.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037fbeb4u)) return;
                    }
                }
                // The loop lets the pop run again when the popped link address points back into
                // this routine.
                while (true) {
                    Scheduler.Cycles += 6L;
                    uint pop_addressu = ctx.R13;
                    uint pop_start_addressu = pop_addressu;
                    ctx.R3 = Memory.Read32((pop_start_addressu + 0));
                    ctx.R14 = Memory.Read32((pop_start_addressu + 4));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_start_addressu, 2);
                    ctx.R13 = pop_addressu + 8u;
                    uint jump_3u = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(jump_3u, (jump_3u & 1u) != 0u);
                    if ((ctx.R14 & ~1u) != funcu_return) {
                        // A popped address equal to the post-call point pops another 8-byte frame
                        // instead of returning.
                        if ((ctx.R14 & ~1u) == 0x037fbeb4u)
                            continue;
                        
                        // Targets from 0x037fbe8e to 0x037fbebb lie inside this routine and are
                        // rejected.
                        if ((ctx.R14 & ~1u) - 0x037fbe8eu < 46u) {
                            throw Recomp.JumpError("FUN_037FBE8C", 0x037fbeb8u, jump_3u);
                        }
                        uint jump_4u = ctx.R14;
                        Recomp.IndirectJump(ctx, jump_3u);
                        Recomp.TailJump(ctx, jump_4u, funcu_return);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
            }

            /// <summary>
            /// Calls FUN_037FBEF0 with R0 = 12, R1 = argument &lt;&lt; 8 and R2 = 0, repeating
            /// until it returns zero. It then restores R4 to R6 and returns, with R0 equal to 0.
            /// </summary>
            public static void FUN_037FBEC0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037fbec0u);
                uint funcu_return = ctx.R14 & ~1u;
                // There are two resume points: the loop head at 0x037fbed0, and just after the
                // call at 0x037fbee0, where the zero test runs next.
                bool resumeAtLoop = false;
                bool resumeAfterCall = false;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x037fbed0u)) resumeAtLoop = true;
                    else if (Recomp.TakePendingResume(0x037fbee0u)) resumeAfterCall = true;
                }
                if (!resumeAtLoop && !resumeAfterCall)
                {
                    Scheduler.Cycles += 8L;
                    Recomp.NoteBlock(ctx, 0x037fbec0u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x037fbec0u);
                    uint push_addressu = ctx.R13;
                    uint push_start_addressu = push_addressu - 16u;
                    Memory.Write32(push_start_addressu, ctx.R4);
                    Memory.Write32((push_start_addressu + 4), ctx.R5);
                    Memory.Write32((push_start_addressu + 8), ctx.R6);
                    Memory.Write32((push_start_addressu + 12), ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(push_start_addressu, 4);
                    ctx.R13 = push_addressu - 16u;
                    // The arguments live in callee-saved R4 to R6 so they survive every call. For
                    // example, an entry R0 of 0x25 gives R6 = 0x2500 on each attempt.
                    ctx.R6 = (uint)(ctx.R0 << 8);
                    ctx.R5 = 12u;
                    ctx.R4 = 0u;
                }
                while (true)
                {
                    // The call is skipped only on the first pass after resuming at 0x037fbee0.
                    // That R0 already holds the callee's result.
                    if (!resumeAfterCall)
                    {
                        Scheduler.Cycles += 8L;
                        Recomp.NoteBlock(ctx, 0x037fbed0u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                            Recomp.HandleEvents(ctx, 0x037fbed0u);
                        ctx.R0 = ctx.R5;
                        ctx.R1 = ctx.R6;
                        ctx.R2 = ctx.R4;
                        Scheduler.Cycles += 4L;
                        ctx.R14 = 0x037fbee0u;
                        Recomp.PushActiveCall(0x037fbee0u);
                        Funcs.FUN_037FBEF0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037fbee0u)) return;
                    }
                    // The flag is cleared so that every later iteration makes the call.
                    resumeAfterCall = false;
                    Scheduler.Cycles += 4L;
                    {
                        // Comparing with 0 always sets C and clears V, so only Z matters here.
                        uint __left = ctx.R0;
                        uint __right = 0u;
                        uint __cmp = __left - __right;
                        ctx.N = (int)__cmp < 0;
                        ctx.Z = __cmp == 0u;
                        ctx.C = __left >= __right;
                        ctx.V = (int)((__left ^ __right) & (__left ^ __cmp)) < 0;
                    }
                    // A nonzero result retries with the same R4 to R6. No count limits the
                    // retries.
                    if (!ctx.Z) {
                        Scheduler.Cycles += 4L;
                        continue;
                    }
                    Scheduler.Cycles += 6L;
                    uint pop_addressu = ctx.R13;
                    uint pop_start_addressu = pop_addressu;
                    ctx.R4 = Memory.Read32((pop_start_addressu + 0));
                    ctx.R5 = Memory.Read32((pop_start_addressu + 4));
                    ctx.R6 = Memory.Read32((pop_start_addressu + 8));
                    ctx.R14 = Memory.Read32((pop_start_addressu + 12));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_start_addressu, 4);
                    ctx.R13 = pop_addressu + 16u;
                    uint jump_5u = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(jump_5u, (jump_5u & 1u) != 0u);
                    if ((ctx.R14 & ~1u) != funcu_return) {
                        // A popped address equal to the loop head re-enters the loop with R4 to R6
                        // just reloaded from the stack.
                        if ((ctx.R14 & ~1u) == 0x037fbed0u) continue;
                        // Rejects targets from 0x037fbec2 to 0x037fbeef.
                        if ((ctx.R14 & ~1u) - 0x037fbec2u < 46u) {
                            throw Recomp.JumpError("FUN_037FBEC0", 0x037fbeecu, jump_5u);
                        }
                        uint jump_6u = ctx.R14;
                        Recomp.IndirectJump(ctx, jump_5u);
                        Recomp.TailJump(ctx, jump_6u, funcu_return);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
            }

            /// <summary>
            /// Jumps through R12 to the address stored at 0x037fbef8. R0 to R3 and R14 are left
            /// untouched, so the target receives the caller's arguments and returns straight to the
            /// caller.
            /// </summary>
            public static void FUN_037FBEF0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037fbef0u);
                uint funcu_return = ctx.R14 & ~1u;
                Scheduler.Cycles += 6L;
                Recomp.NoteBlock(ctx, 0x037fbef0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x037fbef0u);
                ctx.R12 = Loads.Word(0x037fbef8u);
                uint jumpu = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpu, (jumpu & 1u) != 0u);
                if ((ctx.R12 & ~1u) != funcu_return) {
                    // Only targets from 0x037fbef2 to 0x037fbef7 throw.
                    if ((ctx.R12 & ~1u) - 0x037fbef2u < 6u) {
                        throw Recomp.JumpError("FUN_037FBEF0", 0x037fbef4u, jumpu);
                    }
                    // The link value, not the R12 target, is what TailJump receives as the return
                    // point.
                    uint jump_7u = ctx.R14;
                    Recomp.IndirectJump(ctx, jumpu);
                    Recomp.TailJump(ctx, jump_7u, funcu_return);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
            }

            /// <summary>
            /// Pushes R3, R4, R5 and R14, then checks the word that a pointer from 0x037fbf64
            /// addresses. If the word is nonzero, it exits through static_1_037FBF5C. If it is
            /// zero, it sets the word to 1, zeroes the halfword at R4+6 and enters FUN_037FBF34,
            /// which polls and then pops this frame.
            /// </summary>
            public static void FUN_037FBEFC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037fbefcu);
                uint funcu_return = ctx.R14 & ~1u;
                Scheduler.Cycles += 14L;
                Recomp.NoteBlock(ctx, 0x037fbefcu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x037fbefcu);
                uint push_addressu = ctx.R13;
                uint push_start_addressu = push_addressu - 16u;
                Memory.Write32(push_start_addressu, ctx.R3);
                Memory.Write32((push_start_addressu + 4), ctx.R4);
                Memory.Write32((push_start_addressu + 8), ctx.R5);
                Memory.Write32((push_start_addressu + 12), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(push_start_addressu, 4);
                ctx.R13 = push_addressu - 16u;
                ctx.R0 = Loads.Word(0x037fbf64u);
                // R0 keeps the pointer so the zero branch can store through it.
                ctx.R1 = Loads.Word((uint)ctx.R0);
                {
                    uint __left = ctx.R1;
                    uint __right = 0u;
                    uint __cmp = __left - __right;
                    ctx.N = (int)__cmp < 0;
                    ctx.Z = __cmp == 0u;
                    ctx.C = __left >= __right;
                    ctx.V = (int)((__left ^ __right) & (__left ^ __cmp)) < 0;
                }
                // The nonzero path writes no memory. static_1_037FBF5C only restores the 16-byte
                // frame and returns.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                    // The link value is captured first because the callee pops a new R14 from the
                    // stack.
                    uint funcu_return_0x037fbf0cu = ctx.R14;
                    Funcs.static_1_037FBF5C(ctx);
                    Recomp.TailJump(ctx, funcu_return_0x037fbf0cu, funcu_return);
                    return;
                }
                Scheduler.Cycles += 16L;
                ctx.R4 = Loads.Word(0x037fbf68u);
                ctx.R2 = 1u;
                ctx.R1 = 0u;
                // After the word is set to 1, a later entry that still finds it nonzero takes the
                // early exit.
                Memory.Write32((uint)ctx.R0, ctx.R2);
                Memory.Write16((ctx.R4 + 6), (ushort)ctx.R1);
                // R5 becomes the R0 argument that each poll passes to FUN_037FBF70.
                ctx.R5 = 1024u;
                Scheduler.Cycles += 4L;
                uint funcu_return_0x037fbf30u = ctx.R14;
                // FUN_037FBF34 depends on the R4, R5 and 16-byte frame set up here.
                Funcs.FUN_037FBF34(ctx);
                Recomp.TailJump(ctx, funcu_return_0x037fbf30u, funcu_return);
            }

            /// <summary>
            /// One wait step of the poll: calls FUN_037FBF70 with R0 = R5, which is 1024 on the
            /// FUN_037FBEFC path, then re-enters FUN_037FBF34 to test again.
            /// </summary>
            public static void static_1_037FBF2C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037fbf2cu);
                Scheduler.Cycles += 4L;
                Recomp.NoteBlock(ctx, 0x037fbf2cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x037fbf2cu);
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += 4L;
                // The link register is set to 0x037fbf34, the entry of FUN_037FBF34, which is also
                // the resume address after the call.
                ctx.R14 = 0x037fbf34u;
                Recomp.PushActiveCall(0x037fbf34u);
                Funcs.FUN_037FBF70(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037fbf34u)) return;
                Funcs.FUN_037FBF34(ctx);
            }

            /// <summary>
            /// Polls the halfword at R4+4 until it equals 127. It then stores two words at an
            /// address read from 0x037fbf6c, writes 191 to R4+6, and pops the 16-byte frame that
            /// FUN_037FBEFC pushed. Entering here without that frame and R4 would pop unrelated
            /// stack words.
            /// </summary>
            public static void FUN_037FBF34(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037fbf34u);
                uint funcu_return = ctx.R14 & ~1u;
                Scheduler.Cycles += 8L;
                Recomp.NoteBlock(ctx, 0x037fbf34u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x037fbf34u);
                ctx.R0 = Loads.Halfword((ctx.R4 + 4));
                {
                    uint __left = ctx.R0;
                    uint __right = 127u;
                    uint __cmp = __left - __right;
                    ctx.N = (int)__cmp < 0;
                    ctx.Z = __cmp == 0u;
                    ctx.C = __left >= __right;
                    ctx.V = (int)((__left ^ __right) & (__left ^ __cmp)) < 0;
                }
                // Any value other than 127 takes one wait step and checks again.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                    uint funcu_return_0x037fbf4cu = ctx.R14;
                    Funcs.static_1_037FBF2C(ctx);
                    Recomp.TailJump(ctx, funcu_return_0x037fbf4cu, funcu_return);
                    return;
                }
                Scheduler.Cycles += 22L;
                ctx.R1 = Loads.Word(0x037fbf6cu);
                // 4294967295 is 0xFFFFFFFF, and shifting it left 16 gives 0xFFFF0000, which is
                // stored 4 bytes higher.
                ctx.R0 = 4294967295u;
                Memory.Write32((uint)ctx.R1, ctx.R0);
                ctx.R0 = (uint)(ctx.R0 << 16);
                Memory.Write32((ctx.R1 + 4), ctx.R0);
                ctx.R0 = 191u;
                // The low 16 bits of 191 go to the halfword that FUN_037FBEFC zeroed before
                // polling.
                Memory.Write16((ctx.R4 + 6), (ushort)ctx.R0);
                uint pop_addressu = ctx.R13;
                uint pop_start_addressu = pop_addressu;
                // Pops in push order: R3, R4, R5, then R14. This restores the caller's R4 and R5.
                ctx.R3 = Memory.Read32((pop_start_addressu + 0));
                ctx.R4 = Memory.Read32((pop_start_addressu + 4));
                ctx.R5 = Memory.Read32((pop_start_addressu + 8));
                ctx.R14 = Memory.Read32((pop_start_addressu + 12));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_start_addressu, 4);
                ctx.R13 = pop_addressu + 16u;
                uint jump_8u = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(jump_8u, (jump_8u & 1u) != 0u);
                if ((ctx.R14 & ~1u) != funcu_return) {
                    // Rejects targets from 0x037fbf36 to 0x037fbf63.
                    if ((ctx.R14 & ~1u) - 0x037fbf36u < 46u) {
                        throw Recomp.JumpError("FUN_037FBF34", 0x037fbf60u, jump_8u);
                    }
                    uint jump_9u = ctx.R14;
                    Recomp.IndirectJump(ctx, jump_8u);
                    Recomp.TailJump(ctx, jump_9u, funcu_return);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
            }

            /// <summary>
            /// Early exit of FUN_037FBEFC: restores R3, R4, R5 and R14 from its frame and returns
            /// without writing memory.
            /// </summary>
            public static void static_1_037FBF5C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037fbf5cu);
                uint funcu_return = ctx.R14 & ~1u;
                Scheduler.Cycles += 6L;
                Recomp.NoteBlock(ctx, 0x037fbf5cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x037fbf5cu);
                uint pop_addressu = ctx.R13;
                uint pop_start_addressu = pop_addressu;
                ctx.R3 = Memory.Read32((pop_start_addressu + 0));
                ctx.R4 = Memory.Read32((pop_start_addressu + 4));
                ctx.R5 = Memory.Read32((pop_start_addressu + 8));
                ctx.R14 = Memory.Read32((pop_start_addressu + 12));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_start_addressu, 4);
                ctx.R13 = pop_addressu + 16u;
                uint jumpu = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpu, (jumpu & 1u) != 0u);
                if ((ctx.R14 & ~1u) != funcu_return) {
                    // Only targets from 0x037fbf5e to 0x037fbf63 throw.
                    if ((ctx.R14 & ~1u) - 0x037fbf5eu < 6u) {
                        throw Recomp.JumpError("static_1_037FBF5C", 0x037fbf60u, jumpu);
                    }
                    uint jump_10u = ctx.R14;
                    Recomp.IndirectJump(ctx, jumpu);
                    Recomp.TailJump(ctx, jump_10u, funcu_return);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
            }

            /// <summary>
            /// Jumps through R12 to the address stored at 0x037fbf78, keeping R0 and R14 for the
            /// target. Both wait helpers call it with R0 taken from R5.
            /// </summary>
            public static void FUN_037FBF70(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037fbf70u);
                uint funcu_return = ctx.R14 & ~1u;
                Scheduler.Cycles += 6L;
                Recomp.NoteBlock(ctx, 0x037fbf70u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x037fbf70u);
                ctx.R12 = Loads.Word(0x037fbf78u);
                uint jumpu = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpu, (jumpu & 1u) != 0u);
                if ((ctx.R12 & ~1u) != funcu_return) {
                    if ((ctx.R12 & ~1u) - 0x037fbf72u < 6u) {
                        throw Recomp.JumpError("FUN_037FBF70", 0x037fbf74u, jumpu);
                    }
                    uint jump_11u = ctx.R14;
                    Recomp.IndirectJump(ctx, jumpu);
                    Recomp.TailJump(ctx, jump_11u, funcu_return);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
            }

            /// <summary>
            /// Saves R4 to R8 and R14, keeps three arguments in R8, R7 and R6, and sets R5 = 1024
            /// and R4 = 0. It then falls into FUN_037FBFA0, which retries FUN_037FC03C and pops
            /// this 24-byte frame.
            /// </summary>
            public static void FUN_037FBF7C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037fbf7cu);
                uint funcu_return = ctx.R14 & ~1u;
                Scheduler.Cycles += 14L;
                Recomp.NoteBlock(ctx, 0x037fbf7cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x037fbf7cu);
                uint push_addressu = ctx.R13;
                uint push_start_addressu = push_addressu - 24u;
                Memory.Write32(push_start_addressu, ctx.R4);
                Memory.Write32((push_start_addressu + 4), ctx.R5);
                Memory.Write32((push_start_addressu + 8), ctx.R6);
                Memory.Write32((push_start_addressu + 12), ctx.R7);
                Memory.Write32((push_start_addressu + 16), ctx.R8);
                Memory.Write32((push_start_addressu + 20), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(push_start_addressu, 6);
                ctx.R13 = push_addressu - 24u;
                // The arguments are held in callee-saved registers so every retry passes the same
                // values.
                ctx.R8 = ctx.R0;
                ctx.R7 = ctx.R1;
                ctx.R6 = ctx.R2;
                ctx.R5 = 1024u;
                ctx.R4 = 0u;
                Scheduler.Cycles += 4L;
                // The link value is captured first because FUN_037FBFA0 pops a new R14.
                uint funcu_return_0x037fbf9cu = ctx.R14;
                Funcs.FUN_037FBFA0(ctx);
                Recomp.TailJump(ctx, funcu_return_0x037fbf9cu, funcu_return);
            }

            /// <summary>
            /// Wait step of the retry loop: calls FUN_037FBF70 with R0 = R5, then re-enters
            /// FUN_037FBFA0 for another attempt.
            /// </summary>
            public static void static_1_037FBF98(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037fbf98u);
                Scheduler.Cycles += 4L;
                Recomp.NoteBlock(ctx, 0x037fbf98u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x037fbf98u);
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += 4L;
                // The return point is FUN_037FBFA0's entry, so after the wait the next attempt
                // starts there.
                ctx.R14 = 0x037fbfa0u;
                Recomp.PushActiveCall(0x037fbfa0u);
                Funcs.FUN_037FBF70(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037fbfa0u)) return;
                Funcs.FUN_037FBFA0(ctx);
            }

            /// <summary>
            /// Calls FUN_037FC03C with the saved arguments and retries while the result is
            /// signed-positive. Otherwise it pops the 24-byte frame that FUN_037FBF7C pushed and
            /// returns the result in R0.
            /// </summary>
            public static void FUN_037FBFA0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037fbfa0u);
                uint funcu_return = ctx.R14 & ~1u;
                // Resuming at 0x037fbfb4 skips the call, and the result test runs on R0 as it is.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037fbfb4u))
                {
                    Scheduler.Cycles += 10L;
                    Recomp.NoteBlock(ctx, 0x037fbfa0u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 0x037fbfa0u);
                    ctx.R0 = ctx.R8;
                    ctx.R1 = ctx.R7;
                    ctx.R2 = ctx.R6;
                    // The fourth argument comes from R4, which the code here sets to 0 and never
                    // changes.
                    ctx.R3 = ctx.R4;
                    Scheduler.Cycles += 4L;
                    ctx.R14 = 0x037fbfb4u;
                    Recomp.PushActiveCall(0x037fbfb4u);
                    Funcs.FUN_037FC03C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037fbfb4u)) return;
                }

                Scheduler.Cycles += 4L;
                {
                    uint __left = ctx.R0;
                    uint __right = 0u;
                    uint __cmp = __left - __right;
                    ctx.N = (int)__cmp < 0;
                    ctx.Z = __cmp == 0u;
                    ctx.C = __left >= __right;
                    ctx.V = (int)((__left ^ __right) & (__left ^ __cmp)) < 0;
                }
                // Signed greater-than: Z clear and N equal to V. R0 = 5 retries, R0 = 0 returns,
                // and R0 = 0xFFFFFFFF (-1) sets N with V clear, so it also returns.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += 4L;
                    uint funcu_return_0x037fbfacu = ctx.R14;
                    Funcs.static_1_037FBF98(ctx);
                    Recomp.TailJump(ctx, funcu_return_0x037fbfacu, funcu_return);
                    return;
                }
                Scheduler.Cycles += 6L;
                uint pop_addressu = ctx.R13;
                uint pop_start_addressu = pop_addressu;
                // Pops R4 to R8 and R14 in the order FUN_037FBF7C pushed them.
                ctx.R4 = Memory.Read32((pop_start_addressu + 0));
                ctx.R5 = Memory.Read32((pop_start_addressu + 4));
                ctx.R6 = Memory.Read32((pop_start_addressu + 8));
                ctx.R7 = Memory.Read32((pop_start_addressu + 12));
                ctx.R8 = Memory.Read32((pop_start_addressu + 16));
                ctx.R14 = Memory.Read32((pop_start_addressu + 20));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_start_addressu, 6);
                ctx.R13 = pop_addressu + 24u;
                uint jump_12u = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(jump_12u, (jump_12u & 1u) != 0u);
                if ((ctx.R14 & ~1u) != funcu_return) {
                    // Rejects targets from 0x037fbfa2 to 0x037fbfc3.
                    if ((ctx.R14 & ~1u) - 0x037fbfa2u < 34u) {
                        throw Recomp.JumpError("FUN_037FBFA0", 0x037fbfc0u, jump_12u);
                    }
                    uint jump_13u = ctx.R14;
                    Recomp.IndirectJump(ctx, jump_12u);
                    Recomp.TailJump(ctx, jump_13u, funcu_return);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 255);
            }
        }
    }
}
